<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_AddHoliday" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/holidays.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div><dx:ASPxLabel ID="ASPxLabel4" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDate" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel5" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxFilter" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel2" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></div>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
