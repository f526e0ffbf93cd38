<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="EmployeeContacts" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/contacts.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
        <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="OK" OnClick="ASPxButtonConsult_Click" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="GridPanel" runat="server">
                    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                    <uc:Export ID="btnExport" runat="server" />
                    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployees">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="number" Caption="Número" />
                            <dx:GridViewDataTextColumn FieldName="initials" Caption="Iniciais" />
                            <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                            <dx:GridViewDataTextColumn FieldName="phone" Caption="Telefone" />
                            <dx:GridViewDataTextColumn FieldName="mobile" Caption="Telemóvel" />
                            <dx:GridViewDataTextColumn FieldName="email" Caption="Email" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
