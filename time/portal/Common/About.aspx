<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Common.About" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="alerts.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" CssClass="content">
            <asp:Panel ID="Panel1" runat="server">
                <p><dx:ASPxLabel ID="ASPxLabelNumberVersion" runat="server" /></p>
                <p><dx:ASPxLabel ID="ASPxLabelVersion" runat="server" /></p>
                <p><dx:ASPxLabel ID="ASPxLabelHardwareID" runat="server" /></p>
                <p><dx:ASPxLabel ID="ASPxLabelSMS" runat="server" /></p>
                <p><asp:HyperLink ID="HyperLinkSite" runat="server" Target="_blank" /></p>
                <p><asp:HyperLink ID="HyperLinkSolutionSite" runat="server" Target="_blank" /></p>
                <p><asp:HyperLink ID="HyperLinkHelpDesk" runat="server" Target="_blank" /></p>
                <p><dx:ASPxLabel ID="ASPxLabelCopyright" runat="server" /></p>
            </asp:Panel>
        </asp:Panel>
    </form>
</body>
</html>
