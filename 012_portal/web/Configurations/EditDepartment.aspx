<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_EditDepartment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/departments.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" Text="OK" OnClick="ButtonSave_Click" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <dx:ASPxLabel ID="ASPxLabelDepartments" runat="server" />
                <dx:ASPxTreeList ID="ASPxTreeList1" runat="server" KeyFieldName="idDepartment" ParentFieldName="idFather" OnProcessDragNode="ASPxTreeList1_ProcessDragNode"
                    OnNodeUpdating="ASPxTreeList_NodeUpdating" OnNodeDeleting="ASPxTreeList_NodeDeleting" OnHtmlRowPrepared="tlData_HtmlRowPrepared">
                    <Columns>
                        <dx:TreeListDataColumn Caption="Editar">
                            <DataCellTemplate>
                                <asp:ImageButton ID="ImageEditDepartment" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idDepartment") %>' OnCommand="ImageEditDepartment_Command" />
                            </DataCellTemplate>
                        </dx:TreeListDataColumn>
                    </Columns>
                </dx:ASPxTreeList>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
