<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelAutomaticInOut" %>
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
        <dx:ASPxCheckBox ID="ASPxCheckBoxOnlyAddIfHaveMovements" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxSchedule" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSchedule_CheckedChanged" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxaddEntryExitMovements" runat="server" Text="Add entry and exit movements" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxaddBreakMovements" runat="server" Text="Add break movements" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDaysToRepeat" runat="server" Text="Days to repeat:" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToRepeat" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxDaysToRepeat" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxLabel ID="ASPxLabelType" runat="server" />
        <dx:ASPxComboBox ID="ASPxComboBoxEditType" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
        <dx:ASPxDateEdit ID="ASPxDateEdit2" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelWorkHours" runat="server" />
        <dx:ASPxTextBox ID="ASPxTextBoxWorkHours" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelRandomTime" runat="server" Text="Random time:" />
        <dx:ASPxTimeEdit ID="ASPxTimeEditRandomTime" runat="server" />
    </form>
</body>
</html>
