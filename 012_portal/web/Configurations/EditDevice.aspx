<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_EditDevice" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/devices.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idDevices">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn FieldName="ipAddress" Name="ipAddress" Caption="IP" />
                        <dx:GridViewDataTextColumn FieldName="serialNumber" Name="serialNumber" Caption="Número de série" />
                        <dx:GridViewDataTextColumn FieldName="lastCommunication" Name="lastCommunication" Caption="Última comunicação" />
                        <dx:GridViewDataTextColumn Name="Editar" Caption="Editar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEditDevice" runat="server" AlternateText="Edit" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idDevices") %>' OnCommand="ImageEditDevice_Command" />
                                <asp:ImageButton ID="ImageRestartDevice" runat="server" AlternateText="Restart" ImageUrl="~/images/restart.png" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' OnCommand="ImageRestartDevice_Command" />
                                <asp:ImageButton ID="ImageImportEmployees" runat="server" AlternateText="Employees" ImageUrl="~/images/employees.png" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' OnCommand="ImageImportEmployees_Command" />
                                <asp:ImageButton ID="ImageImportMovements" runat="server" AlternateText="Clockings" ImageUrl="~/images/movements.png" CommandArgument='<%# Eval("idDevices") + ";" + Eval("name") %>' OnCommand="ImageImportMovements_Command" />
                                <asp:ImageButton ID="ImageButtonOpenDoor1" runat="server" AlternateText="1" ImageUrl="~/images/door.png" CommandArgument='<%# Eval("idDevices") %>' OnCommand="ImageButtonOpenDoor1_Command" />
                                <asp:ImageButton ID="ImageButtonOpenDoor2" runat="server" AlternateText="2" ImageUrl="~/images/door.png" CommandArgument='<%# Eval("idDevices") %>' OnCommand="ImageButtonOpenDoor2_Command" />
                                <asp:ImageButton ID="ImageButtonOpenDoor3" runat="server" AlternateText="3" ImageUrl="~/images/door.png" CommandArgument='<%# Eval("idDevices") %>' OnCommand="ImageButtonOpenDoor3_Command" />
                                <asp:ImageButton ID="ImageButtonOpenDoor4" runat="server" AlternateText="4" ImageUrl="~/images/door.png" CommandArgument='<%# Eval("idDevices") %>' OnCommand="ImageButtonOpenDoor4_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
