<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Warnings_EditWarning" %>
<%@ Import Namespace="AccessLogic.Resources.Localization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <dx:ASPxButton ID="ButtonNew" runat="server" Text="+" OnClick="ButtonNew_Click" />
            <asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click" />
            <dx:ASPxGridView ID="ASPxGridViewWarnings" runat="server" KeyFieldName="idWarnings">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="title" Name="title" Caption="title" />
                    <dx:GridViewDataTextColumn FieldName="publishDate" Name="publishDate" Caption="publishDate" />
                    <dx:GridViewDataColumn Name="SeeWarning" Caption="SeeWarning">
                        <DataItemTemplate>
                            <asp:ImageButton ID="ImageButtonView" runat="server" AlternateText="View" ImageUrl="~/images/edit.png" OnCommand="ImageButtonView_Command"
                                CommandArgument='<%# Eval("idWarnings") %>' />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataColumn Name="DeleteWarning" Caption="DeleteWarning">
                        <DataItemTemplate>
                            <asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Delete" ImageUrl="~/images/delete.png" OnCommand="ImageButtonDelete_Command"
                                CommandArgument='<%# Eval("idWarnings") + ";" + Eval("title") + ";" + Eval("description") %>' OnClientClick='<%# "return Confirm(\"" + Resx.Delete + "?\", \"" + Resx.Confirm + "\");" %>' />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                </Columns>
            </dx:ASPxGridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
