<%@ Page Language="C#" AutoEventWireup="true" Inherits="SessionEnd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Portal</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Label28" runat="server" />
        <a href="<%= ResolveUrl("~/Common/FormLogin.aspx") %>">Login</a>
    </form>
</body>
</html>
