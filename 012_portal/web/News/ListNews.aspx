<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="News_ListNews" %>
<%@ Import Namespace="AccessLogic.Resources.Localization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/news.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idNews">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
                        <dx:GridViewDataTextColumn FieldName="start" Name="start" Caption="start" />
                        <dx:GridViewDataTextColumn FieldName="stop" Name="stop" Caption="stop" />
                        <dx:GridViewDataColumn Name="edit" Caption="edit">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageListNews" runat="server" AlternateText="Edit" ImageUrl="~/images/edit.png" OnCommand="ImageListNews_Command"
                                    CommandArgument='<%# Eval("idNews") + ";" + Eval("name") %>' />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                        <dx:GridViewDataColumn Name="delete" Caption="delete">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageDeleteNews" runat="server" AlternateText="Delete" ImageUrl="~/images/delete.png" OnCommand="ImageDeleteNews_Command"
                                    CommandArgument='<%# Eval("idNews") + ";" + Eval("name") %>' OnClientClick='<%# "return Confirm(\"" + Resx.Delete + "?\", \"" + Resx.Confirm + "\");" %>' />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
