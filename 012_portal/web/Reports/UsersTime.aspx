<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="UsersTime" %>
<%@ Register Assembly="DevExpress.XtraReports" Namespace="DevExpress.XtraReports.Web" TagPrefix="dx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <Triggers><asp:PostBackTrigger ControlID="ReportToolbar1" /></Triggers>
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
                <dx:ASPxDropDownEdit ID="ddNodes" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxTreeList ID="TreeDeps" runat="server" KeyFieldName="id" ParentFieldName="idFather" SettingsSelection-Enabled="true" SettingsSelection-Recursive="true" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxLabel ID="ASPxLabelStart" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
                <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
                <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                    <DropDownWindowTemplate>
                        <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
                    </DropDownWindowTemplate>
                </dx:ASPxDropDownEdit>
                <dx:ASPxLabel ID="ASPxLabelEnd" runat="server" />
                <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" />
                <dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" />
            </asp:Panel>
            <asp:Panel ID="GridPanel" runat="server">
                <dx:ReportToolbar ID="ReportToolbar1" runat="server" ReportViewerID="ReportViewer1" />
                <dx:ReportViewer ID="ReportViewer1" runat="server" OnUnload="ReportViewer1_Unload" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
