<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="DashboardCountPeople" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" />
    <dx:ASPxButton ID="ButtonImport" runat="server" Text="Atualizar" OnClick="ButtonImport_Click" />
    <div id="div_count_people" runat="server">
        <dx:ASPxLabel ID="ASPxLabelLotationValue" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEntriesValue" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelExitsValue" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelTotal" runat="server" />
        <dx:ASPxImage ID="ASPxImageGreen" runat="server" AlternateText="Green" />
        <dx:ASPxImage ID="ASPxImageRed" runat="server" AlternateText="Red" />
    </div>
    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
        <Columns>
            <dx:GridViewDataTextColumn FieldName="zone" Caption="Zona" />
            <dx:GridViewDataTextColumn FieldName="device" Caption="Terminal" />
            <dx:GridViewDataTextColumn FieldName="registerDate" Caption="Data" />
            <dx:GridViewDataTextColumn FieldName="numberEntryExit" Caption="Número" />
            <dx:GridViewDataTextColumn FieldName="movimentTypeImg" Caption="Tipo">
                <DataItemTemplate>
                    <asp:Image ID="ImageHasDone" runat="server" AlternateText="Entrada" />
                    <asp:Image ID="ImageNotHasDone" runat="server" AlternateText="Saída" />
                </DataItemTemplate>
            </dx:GridViewDataTextColumn>
        </Columns>
    </dx:ASPxGridView>
    <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" OnClick="ImageButtonXLS_Click" />
    <uc:Export ID="btnExport" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxDevice" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditnumberEntries" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditnumberExits" runat="server" />
    <dx:ASPxButton ID="ASPxButtonManualValues" runat="server" Text="Adicionar" OnClick="ASPxButtonManualValues_Click" />
</asp:Content>
