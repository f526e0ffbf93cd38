<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="Schedules_AccessScheduleDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></div>
                <div><dx:ASPxTimeEdit ID="ASPxTimeEditStart" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEditStop" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" />
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
