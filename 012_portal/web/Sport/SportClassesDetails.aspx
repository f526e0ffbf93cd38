<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="SportClassesDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/sport.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <asp:Panel ID="MainGridPanel" runat="server">
                    <div><dx:ASPxLabel ID="ASPxLabelCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /><dx:ASPxLabel ID="ASPxLabelErroNome" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelStart" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEditStart" runat="server" />
                        <dx:ASPxLabel ID="ASPxLabelStop" runat="server" /><dx:ASPxTimeEdit ID="ASPxTimeEditStop" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" />
                        <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                            <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                        </dx:ASPxDropDownEdit></div>
                    <div><dx:ASPxLabel ID="ASPxLabelBalance" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditMax" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabelAccessZones" runat="server" /><dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" /></div>
                    <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" />
                        <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                            <DropDownWindowTemplate><dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsBehavior-AllowFocusedNode="true" /></DropDownWindowTemplate>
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
