<%@ Page Language="C#" AutoEventWireup="true" Inherits="Splitter_CollapseExpand" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Splitter</title></head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxSplitter ID="ASPxSplitter1" runat="server">
            <dx:SplitterContentControl ID="SplitterContentControl1" runat="server" />
            <dx:SplitterContentControl ID="SplitterContentControl2" runat="server" />
        </dx:ASPxSplitter>
    </form>
</body>
</html>
