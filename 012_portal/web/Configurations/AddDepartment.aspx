<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_AddDepartment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/departments.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <div><dx:ASPxLabel ID="ASPxLabelName" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelCode" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDescription" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxDescription" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelCss" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCss" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelDepartment" runat="server" />
                    <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                        <DropDownWindowTemplate>
                            <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsBehavior-AllowFocusedNode="true" />
                        </DropDownWindowTemplate>
                    </dx:ASPxDropDownEdit>
                </div>
                <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="ButtonBack_Click" />
                <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonAdd_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
