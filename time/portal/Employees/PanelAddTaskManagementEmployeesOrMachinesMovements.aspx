<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelAddTaskManagementEmployeesOrMachinesMovements" %>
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
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxLabel ID="ASPxLabelTasks" runat="server" Text="Task:" />
        <dx:ASPxComboBox ID="ASPxComboBoxTasks" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxTasks_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelEmployees" runat="server" Text="Employee:" />
        <dx:ASPxComboBox ID="ASPxComboBoxEmployees" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelEntry" runat="server" Text="Entry:" />
        <dx:ASPxDateEdit ID="ASPxDateEditEntry" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelSector" runat="server" Text="Sector:" />
        <dx:ASPxComboBox ID="ASPxComboBoxSector" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxSector_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelDep" runat="server" Text="Machine:" />
        <dx:ASPxComboBox ID="ASPxComboBoxMachines" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelExit" runat="server" Text="Exit:" />
        <dx:ASPxDateEdit ID="ASPxDateEditExit" runat="server" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
