<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="Schedules_WeekScheduleDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" />
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditMonday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxMonday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditTuesday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxTuesday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditWednesday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxWednesday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditThursday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxThursday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditFriday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxFriday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditSaturday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxSaturday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditSunday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxSunday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEditHoliday" runat="server"><DropDownWindowTemplate><dx:ASPxListBox ID="listBoxHoliday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate></dx:ASPxDropDownEdit>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
                <dx:ASPxButton ID="ASPxButtonSaveAndSync" runat="server" Text="Guardar e enviar aos terminais" OnClick="ASPxButtonSaveAndSync_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
