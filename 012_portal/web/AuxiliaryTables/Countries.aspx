<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="AuxiliaryTables_Countries" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idCountry">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
            <dx:GridViewDataColumn Caption="Editar">
                <DataItemTemplate>
                    <asp:ImageButton ID="ImageCostCenterList" runat="server" AlternateText="Editar" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idCountry") %>' OnCommand="ImageCostCenterList_Command" />
                </DataItemTemplate>
            </dx:GridViewDataColumn>
            <dx:GridViewDataColumn Caption="Apagar">
                <DataItemTemplate>
                    <asp:ImageButton ID="ImageDeleteCountries" runat="server" AlternateText="Apagar" ImageUrl="~/images/delete.png" CommandArgument='<%# Eval("idCountry") + ";" + Eval("name") %>'
                        OnClientClick='<%# "return Confirm(\"" + AccessLogic.Resources.Localization.Resx.Delete + " " + Eval("name") + "?\", \"" + AccessLogic.Resources.Localization.Resx.Confirm + "\");" %>' OnCommand="ImageDeleteCountries_Command" />
                </DataItemTemplate>
            </dx:GridViewDataColumn>
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
