<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="IntegrationExcelLC" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">function UploadFile(fileUpload) { if (fileUpload.value != '') document.getElementById('<%= ButtonUploadDocument.ClientID %>').click(); }</script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="ButtonUploadDocument" />
        </Triggers>
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/excel.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <asp:FileUpload ID="FileUploadDocument" runat="server" />
                <asp:Button ID="ButtonUploadDocument" runat="server" OnClick="UploadFile" />
                <asp:Label ID="Label1" runat="server" Visible="false" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxAddEmployee" runat="server" />
                <dx:ASPxCheckBox ID="ASPxCheckBoxUpdateEmployees" runat="server" />
                <dx:ASPxButton ID="ButtonImport" runat="server" Enabled="false" OnClick="ButtonImport_Click" />
                <dx:ASPxButton ID="ASPxButtonExportCurrentExcel" runat="server" OnClick="ASPxButtonExportCurrentExcel_Click" />
                <dx:ASPxButton ID="ASPxButtonExportTemplate" runat="server" OnClick="ASPxButtonExportTemplate_Click" />
            </asp:Panel>
            <asp:Panel ID="MainGridPanel" runat="server">
                <dx:ASPxGridView ID="ASPxGridView1" runat="server" Visible="false" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
