<%@ Page Language="C#" %>
<html><body>Target 1</body></html>
