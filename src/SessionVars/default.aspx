<%@ Page Language="C#" Inherits="SessionVars._default" AutoEventWireup="false" %>
<html>
<body>
<form id="form1" runat="server">
<asp:Button id="btn1" runat="server" Text="Target 1" />
<asp:Button id="btn2" runat="server" Text="Target 2" />
<asp:Button id="btnGet" runat="server" Text="Get" />
<asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="default.aspx">Reload</asp:HyperLink>
<iframe id="target" runat="server"></iframe>
</form>
</body>
</html>
