<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_EditHoliday" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server">
        <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/holidays.png" AlternateText="" />
        <asp:Label ID="Label28" runat="server" />
        <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
        <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxYear_SelectedIndexChanged" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idHolidays">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="day" Caption="Dia" />
                        <dx:GridViewDataTextColumn FieldName="MonthText" Caption="Mês" />
                        <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                        <dx:GridViewDataColumn Caption="Editar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEditHoliday" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idHolidays") %>' OnCommand="ImageEditHoliday_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                        <dx:GridViewDataColumn Caption="Apagar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageDeleteHoliday" runat="server" AlternateText="Apagar" ImageUrl="~/images/delete.png" CommandArgument='<%# Eval("idHolidays") + ";" + Eval("name") %>'
                                    OnClientClick='<%# "return Confirm(\"" + AccessLogic.Resources.Localization.Resx.Delete + " " + Eval("name") + "?\", \"" + AccessLogic.Resources.Localization.Resx.Confirm + "\");" %>' OnCommand="ImageDeleteHoliday_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
</asp:Content>
