<%@ Page Language="C#" %>
<html><body>Target 2</body></html>
