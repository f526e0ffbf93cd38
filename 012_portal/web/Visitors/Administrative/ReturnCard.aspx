<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="ReturnCard" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/card.png" AlternateText="" />
                <asp:Label ID="Label1" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabelCard" runat="server" /><dx:ASPxTextBox ID="ASPxTextBoxCard" runat="server" />
                    <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" /></div>
                <div><dx:ASPxCheckBox ID="ASPxCheckBoxInactivateVisitors" runat="server" />
                    <dx:ASPxCheckBox ID="ASPxCheckBoxRemoveFromDevices" runat="server" />
                    <dx:ASPxCheckBox ID="ASPxCheckBoxDisassociateVisitor" runat="server" /></div>
                <dx:ASPxButton ID="ButtonReturn" runat="server" OnClick="ButtonReturn_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <asp:Panel ID="GridPanel" runat="server">
                    <dx:ASPxGridView ID="ASPxGridView1" runat="server">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="cardNumber" Caption="cardNumber" />
                            <dx:GridViewDataTextColumn FieldName="visitorNumber" Caption="visitorNumber" />
                            <dx:GridViewDataTextColumn FieldName="visitorName" Caption="visitorName" />
                            <dx:GridViewDataTextColumn FieldName="company" Caption="company" />
                        </Columns>
                    </dx:ASPxGridView>
                </asp:Panel>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
