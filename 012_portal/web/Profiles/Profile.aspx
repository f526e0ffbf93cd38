<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Profile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/profiles.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div><dx:ASPxLabel ID="ASPxLabelname" runat="server" /><dx:ASPxTextBox ID="TextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" /><dx:ASPxTextBox ID="TextBoxDescription" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel8" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxOnlyIsData" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel9" runat="server" /><dx:ASPxTreeView ID="ASPxTreeView1" runat="server" AllowCheckNodes="true" /></div>
                <dx:ASPxButton ID="ASPxButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonAdd" runat="server" OnClick="ButtonSaveProfile_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
