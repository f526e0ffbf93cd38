<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Common.About" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>About</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="MainPanel" runat="server">
            <asp:Panel ID="Panel1" runat="server">
                <div><dx:ASPxLabel ID="ASPxLabelNumberVersion" runat="server" /> <dx:ASPxLabel ID="ASPxLabelVersion" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelHardwareID" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelSMS" runat="server" /></div>
                <div><asp:HyperLink ID="HyperLinkSite" runat="server" /> <asp:HyperLink ID="HyperLinkSolutionSite" runat="server" /> <asp:HyperLink ID="HyperLinkHelpDesk" runat="server" /></div>
                <div><dx:ASPxLabel ID="ASPxLabelCopyright" runat="server" /></div>
            </asp:Panel>
        </asp:Panel>
    </form>
</body>
</html>
