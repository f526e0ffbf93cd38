<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="AuthenticationPathShow" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/path.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idAuthenticationPath">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn Name="Editar" Caption="Editar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageAuthenticationPathShow" runat="server" AlternateText="Edit" ImageUrl="~/images/edit.png" CommandArgument='<%# Eval("idAuthenticationPath") %>' OnCommand="ImageAuthenticationPathShow_Command" />
                                <asp:ImageButton ID="ImageDeleteHoliday" runat="server" AlternateText="Delete" ImageUrl="~/images/delete.png" CommandArgument='<%# Eval("idAuthenticationPath") %>' OnCommand="ImageDeleteHoliday_Command"
                                    OnClientClick='<%# "return Confirm(\"" + AccessLogic.Resources.Localization.Resx.Delete + "?\", \"" + AccessLogic.Resources.Localization.Resx.Confirm + "\");" %>' />
                            </DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
