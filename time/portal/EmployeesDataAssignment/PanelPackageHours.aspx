<%@ Page Language="C#" AutoEventWireup="true" Inherits="time.track_portal.EmployeesDataAssignment.PanelPackageHours" %>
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
        <dx:ASPxCheckBox ID="ASPxCheckBoxSchedule" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSchedule_CheckedChanged" />
        <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="ButtonSave_Click" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyApproved" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDaysToUsePackageHours" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditPackagePos" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="packagePos" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxCheckBox ID="ASPxCheckBoxNegativeValues" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelDaysToUsePackageHoursNegative" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToUsePackageHoursNegative" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxDaysToUsePackageHoursNegative" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyUsePackageHoursAbsences" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxPermitDiscountFullDayOfAbsence" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxHolidayFullDay" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyUsePackageHoursDelays" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageNotCountNightWork" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEdit1" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEdit3" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageMaxQuarterPass" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxQuarterPass" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageFirstToExtraHours" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToExtraHours" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHourPackageFirstToExtraHours_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageMaxDayMinutesNegative" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxDayMinutesNegative" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours" runat="server" />
        <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageFirstHourPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstHourPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageThirdHourPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageThirdHourPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageSundayPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSundayPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageHolidayFixedValue" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayFixedValue" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEdit2" runat="server" />
        <dx:ASPxLabel ID="ASPxLabel4" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEdit4" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageFirstToPackageHours" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToPackageHours" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHourPackageFirstToPackageHours_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelHoursPackagePercent" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHoursPackagePercent" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHoursPackagePercent_ValueChanged" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageMaxMonthMinutesNegative" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxMonthMinutesNegative" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server" />
        <dx:ASPxDropDownEdit ID="ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server">
            <DropDownWindowTemplate>
                <dx:ASPxListBox ID="listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" runat="server" SelectionMode="CheckColumn" />
            </DropDownWindowTemplate>
        </dx:ASPxDropDownEdit>
        <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageNeedEmployeeJustification" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageSecondHourPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSecondHourPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageSaturdayPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageSaturdayPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageHolidayPercentage" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayPercentage" runat="server" />
        <dx:ASPxLabel ID="ASPxLabelHourPackageHolidayMinTimeToUseFixedValue" runat="server" />
        <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue" runat="server" />
    </form>
</body>
</html>
