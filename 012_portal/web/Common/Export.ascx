<%@ Control Language="C#" AutoEventWireup="true" Inherits="Export" %>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" OnRenderBrick="gridExport_RenderBrick" />
<asp:ImageButton ID="ImageButtonPDF" runat="server" AlternateText="PDF" ImageUrl="~/images/pdf.png" OnClick="ImageButtonPDF_Click1" />
<asp:ImageButton ID="ImageButtonXLS" runat="server" AlternateText="XLS" ImageUrl="~/images/xls.png" OnClick="ImageButtonXLS_Click1" />
