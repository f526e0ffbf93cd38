<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="News_AddEditNews" %>
<%@ Register TagPrefix="dx" Namespace="DevExpress.Web.ASPxHtmlEditor" Assembly="DevExpress.Web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/news.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelType" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxType" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel3" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel4" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditStop" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelNewsBody" runat="server" /><dx:ASPxHtmlEditor ID="DemoHtmlEditor" runat="server" /></div>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
