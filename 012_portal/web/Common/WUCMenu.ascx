<%@ Control Language="C#" AutoEventWireup="true" Inherits="Common_WUCMenu" %>
<dx:ASPxSiteMapDataSource ID="ASPxSiteMapDataSource1" runat="server" />
<dx:ASPxMenu ID="ASPxMenu1" runat="server" DataSourceID="ASPxSiteMapDataSource1" CssClass="menu" OnItemDataBound="ASPxMenu1_ItemDataBound" />
