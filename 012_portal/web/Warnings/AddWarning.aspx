<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Warnings_AddWarning" %>
<%@ Import Namespace="AccessLogic.Resources.Localization" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="btnUpload" /></Triggers>
        <ContentTemplate>
            <div><dx:ASPxTextBox ID="ASPxTextBoxTitle" runat="server" /></div>
            <div><dx:ASPxMemo ID="ASPxMemo1" runat="server" /></div>
            <div><dx:ASPxDateEdit ID="ASPxDateEditDatePublish" runat="server" /></div>
            <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                <DropDownWindowTemplate>
                    <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" SettingsSelection-Recursive="true" />
                </DropDownWindowTemplate>
            </dx:ASPxDropDownEdit>
            <div><dx:ASPxCheckBox ID="ASPxCheckBoxSendEmail" runat="server" /></div>
            <asp:FileUpload ID="FileUpload1" runat="server" />
            <asp:Button ID="btnUpload" runat="server" Text="&#8593;" OnClick="UploadFile" />
            <asp:Label ID="lblMessage" runat="server" Text="OK" Visible="false" />
            <dx:ASPxGridView ID="ASPxGridView1" runat="server">
                <Columns>
                    <dx:GridViewDataTextColumn FieldName="documentName" Name="documentName" Caption="documentName" />
                    <dx:GridViewDataColumn Name="download" Caption="download">
                        <DataItemTemplate>
                            <asp:ImageButton ID="ImageButtonDownload" runat="server" AlternateText="Download" ImageUrl="~/images/download.png" OnCommand="ImageButtonDownload_Command"
                                CommandArgument='<%# Eval("idWarningsDocuments") %>' />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                    <dx:GridViewDataColumn Name="delete" Caption="delete">
                        <DataItemTemplate>
                            <asp:ImageButton ID="ImageButtonDelete" runat="server" AlternateText="Delete" ImageUrl="~/images/delete.png" OnCommand="ImageButtonDelete_Command"
                                CommandArgument='<%# Eval("idWarningsDocuments") %>' OnClientClick='<%# "return Confirm(\"" + Resx.Delete + "?\", \"" + Resx.Confirm + "\");" %>' />
                        </DataItemTemplate>
                    </dx:GridViewDataColumn>
                </Columns>
            </dx:ASPxGridView>
            <dx:ASPxButton ID="ButtonBack" runat="server" Text="&lt;" OnClick="ButtonBack_Click" />
            <dx:ASPxButton ID="ButtonAddNewWarning" runat="server" Text="OK" OnClick="ButtonAddNewWarning_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
