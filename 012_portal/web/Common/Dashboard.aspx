<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="time.track_portal.Common.DashboardSource" %>
<%-- The home page FormLogin goes to (Session "homeUrl"): the master's menu of the user's pages and the dashboard's widgets. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        var dataSourceBirthday = [<%= dataSourceBirthday %>];
        var dataSourceMoviments = [<%= dataSourceMoviments %>];
        var dataSourceDevices = [<%= dataSourceDevices %>];
        var dataSourceWarnings = [<%= dataSourceWarnings %>];
        var dataSourceAudit = [<%= dataSourceAudit %>];
        var dataSourceComms = [<%= dataSourceComms %>];
    </script>
</asp:Content>
