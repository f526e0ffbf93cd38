<%@ Page Language="C#" AutoEventWireup="false" Inherits="FormDatabase" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Base de dados</title>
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
            <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
            <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
            <dx:ASPxImage ID="imageClient" runat="server" Visible="false" ImageUrl="~/images/client.png" />
            <dx:ASPxComboBox ID="ASPxComboBoxDatabase" runat="server" />
            <dx:ASPxComboBox ID="ASPxComboBoxServers" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxServers_ValueChanged" />
            <dx:ASPxTextBox ID="ASPxTextBoxServer" runat="server" OnTextChanged="ASPxTextBoxServer_TextChanged" />
            <dx:ASPxTextBox ID="ASPxTextBoxLogin" runat="server" OnTextChanged="TextBoxLogin_TextChanged" />
            <dx:ASPxTextBox ID="ASPxTextBoxPassword" runat="server" Password="true" OnTextChanged="TextBoxPassword_TextChanged" />
            <dx:ASPxTextBox ID="ASPxTextBoxDatabase" runat="server" />
            <dx:ASPxButton ID="ButtonOk" runat="server" OnClick="cmdLogin_Click" />
        </div>
    </form>
</body>
</html>
