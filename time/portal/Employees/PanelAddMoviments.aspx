<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.Employees.PanelAddMoviments" %>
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
        <dx:ASPxLabel ID="ASPxLabelNumberText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelNumber" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDateText" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelType1" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxType1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelMovimentsReasons" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxMovimentsReasons" runat="server" AutoPostBack="true" OnValueChanged="ASPxComboBoxMovimentsReasons_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelNameText" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelTime1" runat="server" />
        <dx:ASPxTimeEdit ID="ASPxTimeEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelWorkCode" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxWorkCode" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelJustification1" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxJustification1" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxApproved" runat="server" Text="Aprovado" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
    </form>
</body>
</html>
