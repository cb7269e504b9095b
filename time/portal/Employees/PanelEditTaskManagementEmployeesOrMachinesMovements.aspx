<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelEditTaskManagementEmployeesOrMachinesMovements" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Portal</title>
    <link href="../Common/portal.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="../Common/alerts.js"></script>
    <script type="text/javascript" src="../Common/panels.js"></script>
    <script type="text/javascript">
        function showPanelNew() { openPanel('PanelAddTaskManagementEmployeesOrMachinesMovements.aspx'); }
    </script>
</head>
<body>
    <div id="alertBox"></div>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:Panel ID="MainPanel" runat="server" />
        <asp:Panel ID="Panel1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
        <dx:ASPxLabel ID="ASPxLabelNumberText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNumber" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNameText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
        <dx:ASPxButton ID="ASPxButtonNew" runat="server" OnClick="ASPxButtonNew_Click" />
        <dx:ASPxButton ID="ASPxButtonConsult" runat="server" OnClick="ASPxButtonConsult_Click" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <div id="divMov1" runat="server">
            <dx:ASPxLabel ID="ASPxLabelEntry" runat="server" Text="Entry" />
            <dx:ASPxDateEdit ID="ASPxDateEditEntry" runat="server" EditFormat="DateTime" />
            <dx:ASPxButton ID="ASPxButtonDeleteEntry" runat="server" Text="Delete entry" OnClick="ASPxButtonDelete1_Click" />
        </div>
        <div id="divMov2" runat="server">
            <dx:ASPxLabel ID="ASPxLabelExit" runat="server" Text="Exit" />
            <dx:ASPxDateEdit ID="ASPxDateEditExit" runat="server" EditFormat="DateTime" />
            <dx:ASPxButton ID="ASPxButtonDeleteExit" runat="server" Text="Delete exit" OnClick="ASPxButtonDelete2_Click" />
        </div>
    </form>
</body>
</html>
