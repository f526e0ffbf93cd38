<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="EmployeesDeviceComms" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/devices.png" AlternateText="" />
                <asp:Label ID="Label1" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" /><dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                    <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                </dx:ASPxDropDownEdit></div>
                <div><dx:ASPxLabel ID="ASPxLabel3" runat="server" /><dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
                    <Items>
                        <dx:ListEditItem Text="Todos" Value="0" Selected="true" />
                        <dx:ListEditItem Text="Pendentes" Value="1" />
                        <dx:ListEditItem Text="Concluídos" Value="2" />
                    </Items>
                </dx:ASPxRadioButtonList></div>
                <div><dx:ASPxLabel ID="ASPxLabel5" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabel2" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" /></div>
                <dx:ASPxButton ID="ButtonImport" runat="server" OnClick="ButtonImport_Click" />
                <asp:Panel ID="GridPanel" runat="server">
                    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                    <uc:Export ID="btnExport" runat="server" />
                    <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
                    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idCommandsDevices" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
                        <Columns>
                            <dx:GridViewCommandColumn ShowSelectCheckbox="true" Name="" Caption="" />
                            <dx:GridViewDataTextColumn FieldName="device" Name="device" Caption="Terminal" />
                            <dx:GridViewDataTextColumn FieldName="requestDate" Name="requestDate" Caption="Data do pedido" />
                            <dx:GridViewDataTextColumn FieldName="nameCommandsDevicesType" Name="nameCommandsDevicesType" Caption="Tipo do pedido" />
                            <dx:GridViewDataTextColumn FieldName="description" Name="description" Caption="Descrição" />
                            <dx:GridViewDataTextColumn FieldName="done" Name="done" Caption="Concluído">
                                <DataItemTemplate>
                                    <asp:Image ID="ImageHasDone" runat="server" AlternateText="Done" ImageUrl="~/images/ativado.png" />
                                    <asp:Image ID="ImageNotHasDone" runat="server" AlternateText="Pending" ImageUrl="~/images/desativado.png" />
                                </DataItemTemplate>
                            </dx:GridViewDataTextColumn>
                            <dx:GridViewDataTextColumn FieldName="conclusionDate" Name="conclusionDate" Caption="Data de conclusão" />
                            <dx:GridViewDataTextColumn FieldName="result" Name="result" Caption="Resultado" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:Panel>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
