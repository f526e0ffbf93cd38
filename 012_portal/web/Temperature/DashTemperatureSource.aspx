<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="time.track_portal.Temperature.DashTemperatureSource" %>
<%-- The temperature dashboard's data: the readings of selectedDate between hours_selectedRange_startValue and _endValue. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        var dataSourceMoviments = [<%= dataSourceMoviments %>];
    </script>
</asp:Content>
