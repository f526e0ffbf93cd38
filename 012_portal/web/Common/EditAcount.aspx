<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Common_EditAcount" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/account.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="LabelOldPass" runat="server" /><dx:ASPxTextBox ID="txtOldPass" runat="server" Password="true" /></div>
                <div><dx:ASPxLabel ID="LabelPassword" runat="server" /><dx:ASPxTextBox ID="txtNewPassword1" runat="server" Password="true" /></div>
                <div><dx:ASPxLabel ID="Label1" runat="server" /><dx:ASPxTextBox ID="txtNewPassword2" runat="server" Password="true" /></div>
                <dx:ASPxLabel ID="ASPxLabel7" runat="server" />
                <dx:ASPxLabel ID="lblErrMsg" runat="server" Visible="false" />
                <dx:ASPxButton ID="ASPxButtonSave" runat="server" OnClick="ButtonSave_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
