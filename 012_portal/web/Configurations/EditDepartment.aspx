<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_EditDepartment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // The node's delete button: once confirmed, the page method DeleteDepartment deletes the department; its answer is shown and the tree reloaded.
        function OnCustomButtonClick(s, e) {
            if (e.buttonID != 'btnDeleteDepartment' || !window.confirm('<%= deleteQ %>')) return;
            s.GetNodeValues(e.nodeKey, 'name', function (name) {
                var request = new XMLHttpRequest();
                request.open('POST', 'EditDepartment.aspx/DeleteDepartment');
                request.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
                request.onload = function () {
                    var result = JSON.parse(request.responseText).d;
                    if (result == 0) AlertSuccess('<div><%= deleteSuccess %></div>'); else if (result == -2) AlertError('<div><%= deleteError2 %></div>'); else AlertError('<div><%= deleteError %></div>');
                    window.setTimeout(function () { window.location='EditDepartment.aspx'; }, 1500);
                };
                request.send(JSON.stringify({ idDepartment: e.nodeKey, departmentName: name }));
            });
        }
    </script>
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
                    <ClientSideEvents CustomButtonClick="OnCustomButtonClick" />
                    <Columns>
                        <dx:TreeListDataColumn Caption="Editar">
                            <DataCellTemplate>
                                <asp:ImageButton ID="ImageEditDepartment" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idDepartment") %>' OnCommand="ImageEditDepartment_Command" />
                            </DataCellTemplate>
                        </dx:TreeListDataColumn>
                        <dx:TreeListCommandColumn Caption="Apagar">
                            <CustomButtons>
                                <dx:TreeListCommandColumnCustomButton ID="btnDeleteDepartment" Text="Apagar" />
                            </CustomButtons>
                        </dx:TreeListCommandColumn>
                    </Columns>
                </dx:ASPxTreeList>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
