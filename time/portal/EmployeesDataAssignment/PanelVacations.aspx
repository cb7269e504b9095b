<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelVacations" %>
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
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxLabel ID="ASPxLabelYear" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxYear" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNumberDaysActual" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditNumberDaysActual" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox3" runat="server" />
    </form>
</body>
</html>
