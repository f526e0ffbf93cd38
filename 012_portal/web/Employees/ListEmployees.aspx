<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="ListEmployees" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/employees.png" AlternateText="" />
        <asp:Label ID="Label1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
        <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="OK" OnClick="ASPxButtonConsult_Click" />
        <dx:ASPxButton ID="Button1" runat="server" Text="+" OnClick="ButtonNew_Click" />
        <asp:Button ID="Button2" runat="server" Text="*" OnClick="Button2_Click" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="GridPanel" runat="server">
                    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                    <uc:Export ID="btnExport" runat="server" />
                    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idEmployees" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="number" Caption="Número" />
                            <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                            <dx:GridViewDataTextColumn FieldName="profileName" Caption="Perfil" />
                            <dx:GridViewDataColumn Name="edit" Caption="Editar">
                                <DataItemTemplate>
                                    <asp:ImageButton ID="ImageEditUsers" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idEmployees") %>' OnCommand="ImageEditUsers_Command" />
                                </DataItemTemplate>
                            </dx:GridViewDataColumn>
                            <dx:GridViewDataColumn Name="btEnableDisable" Caption="Estado">
                                <DataItemTemplate>
                                    <asp:ImageButton ID="ImageButtonEnable" runat="server" AlternateText="Ativar" ImageUrl="~/images/enable.png" CommandArgument='<%# Eval("idEmployees") + ";" + Eval("name") %>' OnCommand="ImageButtonEnable_Command" />
                                    <asp:ImageButton ID="ImageButtonDisable" runat="server" AlternateText="Desativar" ImageUrl="~/images/disable.png" CommandArgument='<%# Eval("idEmployees") + ";" + Eval("name") %>' OnCommand="ImageButtonDisable_Command" />
                                </DataItemTemplate>
                            </dx:GridViewDataColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
