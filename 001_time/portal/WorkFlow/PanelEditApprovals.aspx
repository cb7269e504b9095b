<%@ Page Language="C#" AutoEventWireup="true" Inherits="PanelEditApprovals" %>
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
        <dx:ASPxCheckBox ID="ASPxCheckBoxAdminApproval" runat="server" />
        <dx:ASPxPageControl ID="ASPxPageControl1" runat="server" />
        <dx:ContentControl ID="ContentControl1" runat="server" />
        <dx:ASPxGridView ID="ASPxGridView1" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" OnClick="ASPxButtonApproveSelected_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
        <dx:ContentControl ID="ContentControl5" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewAbsences" runat="server" />
        <asp:HiddenField ID="SendA" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelectedAbsences" runat="server" OnClick="ASPxButtonApproveSelectedAbsences_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedAbsences" runat="server" OnClick="ASPxButtonDeleteSelectedAbsences_Click" />
        <dx:ContentControl ID="ContentControl2" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewVacations" runat="server" />
        <asp:HiddenField ID="SendB" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelectedVacations" runat="server" OnClick="ASPxButtonApproveSelectedVacations_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedVacations" runat="server" OnClick="ASPxButtonDeleteSelectedVacations_Click" />
        <dx:ContentControl ID="ContentControl3" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewExtraHours" runat="server" OnRowUpdating="ASPxGridViewExtraHours_RowUpdating">
            <Columns>
                <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="extraHours" Name="extraHours" Caption="Extra hours"><PropertiesTextEdit DisplayFormatString="HH:mm" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="extraHoursAproved" Name="extraHoursAproved" Caption="Approved" />
                <dx:GridViewDataTextColumn FieldName="compensation" Name="compensation" Caption="Compensation" />
                <dx:GridViewDataTextColumn FieldName="fundament" Name="fundament" Caption="Fundament" />
                <dx:GridViewDataTextColumn FieldName="validationObs" Name="validationObs" Caption="Observations" />
                <dx:GridViewCommandColumn ShowEditButton="true" />
            </Columns>
        </dx:ASPxGridView>
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ContentControl ID="ContentControl4" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewPackageHours" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelectedPackageHours" runat="server" OnClick="ASPxButtonApproveSelectedPackageHours_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedPackageHours" runat="server" OnClick="ASPxButtonDeleteSelectedPackageHours_Click" />
    </form>
</body>
</html>
