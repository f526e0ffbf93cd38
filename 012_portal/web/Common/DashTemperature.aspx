<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Common_DashTemperature" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // The readings of the chosen day (Temperature/DashTemperatureSource), in the filter the session keeps.
        function LoadDataUpdateCharts() {
            window.open('<%= ResolveUrl("~/Temperature/DashTemperatureSource.aspx") %>?selectedDate=' + document.getElementsByName('<%= ASPxDateEditDatedashboard.UniqueID %>')[0].value
                + '&hours_selectedRange_startValue=00:00&hours_selectedRange_endValue=23:59:59', 'DashTemperatureSource');
        }
    </script>
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxDateEdit ID="ASPxDateEditDatedashboard" runat="server" OnDateChanged="ASPxDateEditDateDashTemperature_DateChanged" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxRadioButtonList ID="ASPxRadioButtonList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxRadioButtonList_SelectedIndexChanged">
        <Items>
            <dx:ListEditItem Value="0" />
            <dx:ListEditItem Value="1" />
            <dx:ListEditItem Value="2" />
        </Items>
    </dx:ASPxRadioButtonList>
    <div id="divOnlineTemperatureNormal" runat="server"></div>
    <div id="divOnlineTemperatureElevated" runat="server"></div>
</asp:Content>
