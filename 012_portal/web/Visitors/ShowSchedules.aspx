<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="ShowSchedules" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxRadioButtonList ID="radioButtonList" runat="server">
                    <Items>
                        <dx:ListEditItem Text="Horários colaboradores" Value="0" Selected="true" />
                        <dx:ListEditItem Text="Colaboradores sem horário" Value="2" />
                        <dx:ListEditItem Text="Horários grupos" Value="4" />
                        <dx:ListEditItem Text="Grupos sem horários" Value="5" />
                    </Items>
                </dx:ASPxRadioButtonList>
                <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="number" Caption="Número" />
                        <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn FieldName="phone" Caption="Telefone" />
                        <dx:GridViewDataTextColumn FieldName="mobile" Caption="Telemóvel" />
                        <dx:GridViewDataTextColumn FieldName="email" Caption="Email" />
                    </Columns>
                </dx:ASPxGridView>
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
