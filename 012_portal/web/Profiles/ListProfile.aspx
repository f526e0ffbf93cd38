<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="ListProfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/profiles.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click1" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" Grid="GridViewEditService" />
                <dx:ASPxGridViewExporter ID="ASPxGridViewExporter1" runat="server" GridViewID="GridViewEditService" />
                <dx:ASPxGridView ID="GridViewEditService" runat="server" KeyFieldName="idRoles">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn FieldName="description" Caption="Descrição" />
                        <dx:GridViewDataColumn Caption="Editar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEditProfile" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idRoles") + ";edit" %>' OnCommand="ImageEditProfile_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
