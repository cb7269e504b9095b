<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelZones" %>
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
        <dx:ASPxCheckBox ID="ASPxCheckBoxAllZones" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxAllZones_CheckedChanged" />
        <dx:ASPxLabel ID="ASPxLabelNumberText" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditZones" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxZones" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
