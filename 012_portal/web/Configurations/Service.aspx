<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Configurations_Service" %>
<%@ Import Namespace="AccessLogic.Resources.Localization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/services.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
                <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
                <uc:Export ID="btnExport" runat="server" />
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idCloudService">
                    <Columns>
                        <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="name" />
                        <dx:GridViewDataTextColumn FieldName="time" Name="time" Caption="time" />
                        <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="date" />
                        <dx:GridViewDataTextColumn FieldName="activeText" Name="active" Caption="active" />
                        <dx:GridViewDataTextColumn FieldName="repeatText" Name="repeat" Caption="repeat" />
                        <dx:GridViewDataTextColumn FieldName="daysToRepeat" Name="daysToRepeat" Caption="daysToRepeat" />
                        <dx:GridViewDataTextColumn FieldName="numberDaysBack" Name="numberDaysBack" Caption="numberDaysBack" />
                        <dx:GridViewDataTextColumn FieldName="repeatTimeText" Name="repeatTime" Caption="repeatTime" />
                        <dx:GridViewDataTextColumn FieldName="timeToRepeat" Name="timeToRepeat" Caption="timeToRepeat" />
                        <dx:GridViewDataTextColumn FieldName="repeatDuration" Name="repeatDuration" Caption="repeatDuration" />
                        <dx:GridViewDataColumn Name="edit" Caption="edit">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageEditBreakType" runat="server" AlternateText="Edit" ImageUrl="~/images/edit.png" OnCommand="ImageEditBreakType_Command"
                                    CommandArgument='<%# Eval("idCloudService") %>' />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                        <dx:GridViewDataColumn Name="delete" Caption="delete">
                            <DataItemTemplate>
                                <asp:ImageButton ID="ImageDeleteDepartment" runat="server" AlternateText="Delete" ImageUrl="~/images/delete.png" OnCommand="ImageDeleteDepartment_Command"
                                    CommandArgument='<%# Eval("idCloudService") + ";" + Eval("name") %>' OnClientClick='<%# "return Confirm(\"" + Resx.Delete + "?\", \"" + Resx.Confirm + "\");" %>' />
                            </DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
