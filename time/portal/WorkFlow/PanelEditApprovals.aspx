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
        <dx:ASPxCheckBox ID="ASPxCheckBoxAdminApproval" runat="server" Text="Approve as administrator" />
        <dx:ASPxPageControl ID="ASPxPageControl1" runat="server" />
        <dx:ContentControl ID="ContentControl1" runat="server" />
        <dx:ASPxGridView ID="ASPxGridView1" runat="server" KeyFieldName="idMoviments">
            <Columns>
                <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
                <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Employee" />
                <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd HH:mm" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="mtName" Name="mtName" Caption="Type" />
                <dx:GridViewDataTextColumn FieldName="deviceName" Name="deviceName" Caption="Device" />
                <dx:GridViewDataTextColumn FieldName="justification" Name="justification" Caption="Justification" />
                <dx:GridViewDataTextColumn FieldName="approved" Name="approved" Caption="Approved" />
            </Columns>
        </dx:ASPxGridView>
        <dx:ASPxButton ID="ASPxButtonApproveSelected" runat="server" Text="Approve selected" OnClick="ASPxButtonApproveSelected_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelected" runat="server" OnClick="ASPxButtonDeleteSelected_Click" />
        <dx:ContentControl ID="ContentControl5" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewAbsences" runat="server" KeyFieldName="idAbsences">
            <Columns>
                <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
                <dx:GridViewDataTextColumn FieldName="emplName" Name="emplName" Caption="Employee" />
                <dx:GridViewDataTextColumn FieldName="nameReason" Name="nameReason" Caption="Reason" />
                <dx:GridViewDataTextColumn FieldName="startDate" Name="startDate" Caption="Start"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd HH:mm" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="endDate" Name="endDate" Caption="End"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd HH:mm" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="comments" Name="comments" Caption="Comments" />
                <dx:GridViewDataTextColumn FieldName="approved" Name="approved" Caption="Approved" />
            </Columns>
        </dx:ASPxGridView>
        <asp:HiddenField ID="SendA" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelectedAbsences" runat="server" Text="Approve selected absences" OnClick="ASPxButtonApproveSelectedAbsences_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedAbsences" runat="server" Text="Delete selected absences" OnClick="ASPxButtonDeleteSelectedAbsences_Click" />
        <dx:ContentControl ID="ContentControl2" runat="server" />
        <dx:ASPxGridView ID="ASPxGridViewVacations" runat="server" KeyFieldName="idVacations">
            <Columns>
                <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
                <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Employee" />
                <dx:GridViewDataTextColumn FieldName="nameType" Name="nameType" Caption="Type" />
                <dx:GridViewDataTextColumn FieldName="startDate" Name="startDate" Caption="Start"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="endDate" Name="endDate" Caption="End"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="numberDays" Name="numberDays" Caption="Days" />
                <dx:GridViewDataTextColumn FieldName="comments" Name="comments" Caption="Comments" />
                <dx:GridViewDataTextColumn FieldName="approved" Name="approved" Caption="Approved" />
            </Columns>
        </dx:ASPxGridView>
        <asp:HiddenField ID="SendB" runat="server" />
        <dx:ASPxButton ID="ASPxButtonApproveSelectedVacations" runat="server" Text="Approve selected vacations" OnClick="ASPxButtonApproveSelectedVacations_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedVacations" runat="server" Text="Delete selected vacations" OnClick="ASPxButtonDeleteSelectedVacations_Click" />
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
        <dx:ASPxGridView ID="ASPxGridViewPackageHours" runat="server" KeyFieldName="idHoursPackageResume">
            <Columns>
                <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
                <dx:GridViewDataTextColumn FieldName="number" Name="number" Caption="Number" />
                <dx:GridViewDataTextColumn FieldName="name" Name="name" Caption="Employee" />
                <dx:GridViewDataTextColumn FieldName="date" Name="date" Caption="Date"><PropertiesTextEdit DisplayFormatString="yyyy-MM-dd" /></dx:GridViewDataTextColumn>
                <dx:GridViewDataTextColumn FieldName="totalHours" Name="totalHours" Caption="Hours" />
                <dx:GridViewDataTextColumn FieldName="notesByEmployee" Name="notesByEmployee" Caption="Notes" />
            </Columns>
        </dx:ASPxGridView>
        <dx:ASPxButton ID="ASPxButtonApproveSelectedPackageHours" runat="server" Text="Approve selected package hours" OnClick="ASPxButtonApproveSelectedPackageHours_Click" />
        <dx:ASPxButton ID="ASPxButtonDeleteSelectedPackageHours" runat="server" Text="Delete selected package hours" OnClick="ASPxButtonDeleteSelectedPackageHours_Click" />
    </form>
</body>
</html>
