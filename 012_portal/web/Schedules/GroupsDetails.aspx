<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="GroupsDetails" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label1" runat="server" />
    <div><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
    <div><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /><dx:ASPxCheckBox ID="ASPxCheckBoxEnable" runat="server" /></div>
    <div><dx:ASPxSpinEdit ID="ASPxSpinEditDaillyEntries" runat="server" /><dx:ASPxSpinEdit ID="ASPxSpinEditWeekEntries" runat="server" /></div>
    <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                <SettingsSelection Enabled="true" />
            </dx:ASPxTreeList>
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxButton ID="ButtonBack" runat="server" Text="Voltar" OnClick="ButtonBack_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" Text="Guardar" OnClick="ButtonSave_Click" />
</asp:Content>
