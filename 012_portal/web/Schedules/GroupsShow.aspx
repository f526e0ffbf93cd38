<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="GroupsShow" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <dx:ASPxButton ID="ButtonNew" runat="server" Text="Novo" OnClick="ButtonNew_Click" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="code" Caption="Código" />
                        <dx:GridViewDataTextColumn FieldName="name" Caption="Nome" />
                        <dx:GridViewDataTextColumn Name="Ativo" Caption="Ativo">
                            <DataItemTemplate>
                                <asp:Image ID="ImageEnable" runat="server" AlternateText="Sim" />
                                <asp:Image ID="ImageDisable" runat="server" AlternateText="Não" />
                            </DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                        <dx:GridViewDataTextColumn Name="Editar" Caption="Editar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEdit" runat="server" AlternateText="Editar" CommandArgument='<%# Eval("idGroups") %>' OnCommand="ImageEdit_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                        <dx:GridViewDataTextColumn Name="Apagar" Caption="Apagar">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageDeleteSchedule" runat="server" AlternateText="Apagar" CommandArgument='<%# Eval("idGroups") + ";" + Eval("name") %>'
                                    OnClientClick='<%# "return Confirm(\"" + AccessLogic.Resources.Localization.Resx.Confirm + "?\", \"" + AccessLogic.Resources.Localization.Resx.Confirm + "\");" %>'
                                    OnCommand="ImageDeleteSchedule_Command" OnClick="ImageDeleteSchedule_Click" />
                            </DataItemTemplate>
                        </dx:GridViewDataTextColumn>
                    </Columns>
                </dx:ASPxGridView>
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" OnClick="ImageButtonXLS_Click" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
