<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="SportTeamClassesShow" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/sport.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" OnHtmlRowCreated="ASPxGridView1_HtmlRowCreated">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Caption="name" />
                        <dx:GridViewDataColumn Name="enable" Caption="enable">
                            <DataItemTemplate>
                                <asp:Image ID="ImageEnable" runat="server" ImageUrl="~/images/enable.png" AlternateText="enable" />
                                <asp:Image ID="ImageDisable" runat="server" ImageUrl="~/images/disable.png" AlternateText="disable" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                        <dx:GridViewDataColumn Name="edit" Caption="edit">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEdit" runat="server" ImageUrl="~/images/edit.png" AlternateText="edit" CommandArgument='<%# Eval("idSportTeamClasses") %>' OnCommand="ImageEdit_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                        <dx:GridViewDataColumn Name="delete" Caption="delete">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageDeleteSchedule" runat="server" ImageUrl="~/images/delete.png" AlternateText="delete" CommandArgument='<%# Eval("idSportTeamClasses") + ";" + Eval("name") %>'
                                    OnClientClick='<%# "return Confirm(\"" + delete + "\", \"" + yes + "\", \"" + no + "\");" %>' OnCommand="ImageDeleteSchedule_Command" />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
