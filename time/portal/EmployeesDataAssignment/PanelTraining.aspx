<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelTraining" %>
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
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox1" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxSchedule" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDate" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEditTrainingDate" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox3" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel5" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox5" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel7" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox7" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel9" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox9" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDescr" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox2" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBox1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelWorkHours" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxWorkHours" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox4" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel6" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox6" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel8" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox8" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel10" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBox10" runat="server" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
