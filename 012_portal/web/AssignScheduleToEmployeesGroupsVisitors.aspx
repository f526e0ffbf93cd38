<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="AssignScheduleToEmployeesGroupsVisitors" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <dx:ASPxRadioButtonList ID="radioButtonList" runat="server" AutoPostBack="true" OnValueChanged="radioButtonList_ValueChanged">
                    <Items>
                        <dx:ListEditItem Text="Colaboradores" Value="0" Selected="true" />
                        <dx:ListEditItem Text="Grupos" Value="1" />
                        <dx:ListEditItem Text="Visitantes" Value="2" />
                    </Items>
                </dx:ASPxRadioButtonList>
                <dx:ASPxLabel ID="ASPxLabel000" runat="server" />
                <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather">
                            <SettingsSelection Enabled="true" />
                        </dx:ASPxTreeList>
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                    <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxComboBox ID="ASPxComboBoxTimezone" runat="server" />
                <div><dx:ASPxDateEdit ID="ASPxDateEditStartDate" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditEndDate" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckBoxWithoutEndDate" runat="server" />
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" Text="Consultar" OnClick="ASPxButtonConsult_Click" />
                <dx:ASPxButton ID="ASPxButtonSave" runat="server" Text="Guardar" OnClick="ASPxButtonSave_Click" />
                <dx:ASPxButton ID="Button1" runat="server" Text="Guardar e enviar aos terminais" OnClick="ButtonSync_Click" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnRowUpdating="ASPxGridView1_RowUpdating">
                    <Columns>
                        <dx:GridViewCommandColumn Caption="" ShowSelectCheckbox="true" SelectAllCheckboxMode="AllPages" />
                        <dx:GridViewDataTextColumn FieldName="number" Caption="Número" />
                        <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                    </Columns>
                </dx:ASPxGridView>
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
