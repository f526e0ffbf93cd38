<%@ Page Language="C#" AutoEventWireup="false" Inherits="FormLogin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Login</title>
    <link runat="server" href="~/Common/portal.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <script type="text/javascript" src="<%= ResolveUrl("~/Common/alerts.js") %>"></script>
    <form id="form1" runat="server" defaultbutton="ButtonOk">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div class="languages">
            <asp:LinkButton ID="LinkButtonPT" runat="server" Text="PT" OnClick="LinkButtonPT_Click" />
            <asp:LinkButton ID="LinkButtonEN" runat="server" Text="EN" OnClick="LinkButtonEN_Click" />
            <asp:LinkButton ID="LinkButtonFR" runat="server" Text="FR" OnClick="LinkButtonFR_Click" />
            <asp:LinkButton ID="LinkButtonES" runat="server" Text="ES" OnClick="LinkButtonES_Click" />
        </div>
        <div class="login">
            <dx:ASPxImage ID="imageClient" runat="server" Visible="false" ImageUrl="~/images/client.png" />
            <dx:ASPxTextBox ID="ASPxTextBoxAccountID1" runat="server" Visible="false" NullText="Account" />
            <dx:ASPxTextBox ID="txtBoxLogin1" runat="server" CssClass="defTitle login_utilizador_text" OnTextChanged="TextBoxLogin_TextChanged" />
            <dx:ASPxTextBox ID="txtBoxPassword1" runat="server" Password="true" CssClass="defTitle login_password_text" OnTextChanged="TextBoxPassword_TextChanged" />
            <dx:ASPxButton ID="ButtonOk" runat="server" OnClick="cmdLogin_Click" />
        </div>
    </form>
</body>
</html>
