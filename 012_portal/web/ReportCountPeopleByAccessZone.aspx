<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="false" Inherits="ReportCountPeopleByAccessZone" %>
<%@ Register TagPrefix="dx" Namespace="DevExpress.XtraReports.Web" Assembly="DevExpress.XtraReports" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxAccessZones" runat="server" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server">
        <Items>
            <dx:ListEditItem Text="Entradas" Value="0" Selected="true" />
            <dx:ListEditItem Text="Saídas" Value="1" />
        </Items>
    </dx:ASPxRadioButtonList>
    <dx:ASPxLabel ID="ASPxLabelStart" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditStart" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelEnd" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditEnd" runat="server" />
    <dx:ASPxButton ID="ASPxButtonReport" runat="server" OnClick="ButtonGenerateReport_Click" />
    <dx:ReportToolbar ID="ReportToolbar1" runat="server" ReportViewerID="ReportViewer1" />
    <dx:ReportViewer ID="ReportViewer1" runat="server" OnUnload="ReportViewer1_Unload" />
</asp:Content>
