<%@ Page Language="C#" AutoEventWireup="true" Inherits="PanelEditVacations" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
    <script type="text/javascript" src="../Common/panels.js"></script>
    <script type="text/javascript">
        function showPanel() { openPanel('AddVacations.aspx'); }
    </script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <dx:ASPxButton ID="ButtonNew" runat="server" OnClick="ButtonNew_Click" />
        <dx:ASPxButton ID="ASPxButtonRefreshProfile" runat="server" OnClick="ASPxButtonRefreshProfile_Click" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
    </form>
</body>
</html>
