<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="DeviceAccess" %>
<%@ Register Assembly="DevExpress.XtraReports" Namespace="DevExpress.XtraReports.Web" TagPrefix="dxxr" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="MainPanel" runat="server">
                <asp:Image ID="ImageTitle" runat="server" ImageUrl="~/images/reports.png" AlternateText="" />
                <asp:Label ID="Label28" runat="server" />
                <div><dx:ASPxLabel ID="ASPxLabel1" runat="server" /><dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
                    <DropDownWindowTemplate><dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" /></DropDownWindowTemplate>
                </dx:ASPxDropDownEdit></div>
                <div><dx:ASPxLabel ID="ASPxLabelStart" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelEnd" runat="server" /><dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" /></div>
                <dx:ASPxCheckBox ID="ASPxCheckOrderByDate" runat="server" />
                <dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" />
                <asp:Panel ID="GridPanel" runat="server">
                    <dxxr:ReportToolbar ID="ReportToolbar1" runat="server" ReportViewerID="ReportViewer1" />
                    <dxxr:ReportViewer ID="ReportViewer1" runat="server" OnUnload="ReportViewer1_Unload" />
                </asp:Panel>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
