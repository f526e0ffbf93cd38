<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="VisitorsList" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/visitors.png" AlternateText="" />
                <asp:Label ID="Label1" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxDisable" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDisable_CheckedChanged" />
                <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <asp:Panel ID="GridPanel" runat="server">
                    <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated" OnHtmlRowPrepared="ASPxGridView1_HtmlRowPrepared">
                        <Columns>
                            <dx:GridViewDataTextColumn FieldName="number" Caption="number" />
                            <dx:GridViewDataTextColumn FieldName="name" Caption="name" />
                            <dx:GridViewDataColumn Name="btEnableDisable" Caption="enable">
                                <DataItemTemplate>
                                    <asp:ImageButton ID="ImageButtonEnable" runat="server" ImageUrl="~/images/enable.png" AlternateText="enable" CommandArgument='<%# Eval("idVisitors") %>' OnCommand="ImageButtonEnable_Command" />
                                    <asp:ImageButton ID="ImageButtonDisable" runat="server" ImageUrl="~/images/disable.png" AlternateText="disable" CommandArgument='<%# Eval("idVisitors") %>' OnCommand="ImageButtonDisable_Command" />
                                </DataItemTemplate>
                            </dx:GridViewDataColumn>
                            <dx:GridViewDataColumn Name="edit" Caption="edit">
                                <DataItemTemplate>
                                    <asp:ImageButton ID="ImageEditUsers" runat="server" ImageUrl="~/images/edit.png" AlternateText="edit" CommandArgument='<%# Eval("idVisitors") %>' OnCommand="ImageEditUsers_Command" />
                                </DataItemTemplate>
                            </dx:GridViewDataColumn>
                        </Columns>
                    </dx:ASPxGridView>
                </asp:Panel>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
