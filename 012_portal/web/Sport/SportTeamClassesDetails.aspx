<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="SportTeamClassesDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/sport.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <asp:Panel ID="MainGridPanel" runat="server">
                    <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /><dx:ASPxLabel ID="ASPxLabelErroNome" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelSunday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditSunday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxSunday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelMonday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditMonday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxMonday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelTuesday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditTuesday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxTuesday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelWednesday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditWednesday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxWednesday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelThursday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditThursday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxThursday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelFriday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditFriday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxFriday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelSaturday" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEditSaturday" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBoxSaturday" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <dx:ASPxCheckBox ID="ASPxCheckBoxAtive" runat="server" />
                    <dx:ASPxTextBox ID="ASPxTextBoxHidden" runat="server" Visible="false" />
                    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
                </asp:Panel>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
