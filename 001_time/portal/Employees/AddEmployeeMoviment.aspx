<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.AddEmployeeMoviment" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <input type="hidden" id="Hidden1" runat="server" />
        <input type="hidden" id="Hidden2" runat="server" />
        <input type="hidden" id="Hidden3" runat="server" />
        <input type="hidden" id="Hidden4" runat="server" />
        <asp:Button ID="Button1" runat="server" />
        <asp:Button ID="Button2" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxSendPosition" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelWorkCode" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxWorkCode" runat="server" />
        <asp:Button ID="Button3" runat="server" />
        <asp:Button ID="Button4" runat="server" />
        <asp:Button ID="ButtonRefresh" runat="server" />
    </form>
</body>
</html>
