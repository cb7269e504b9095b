<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="PackageHoursConfigurations" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="GridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <dx:ASPxCheckBox ID="ASPxCheckBoxUsePackageHours" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxUsePackageHours_CheckedChanged" />
    <dx:ASPxButton ID="ButtonSave" runat="server" Text="Save" OnClick="ButtonSave_Click" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyApproved" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDaysToUsePackageHours" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxNegativeValues" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelDaysToUsePackageHoursNegative" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditDaysToUsePackageHoursNegative" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBoxDaysToUsePackageHoursNegative" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyUsePackageHoursAbsences" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxPermitDiscountFullDayOfAbsence" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxHolidayFullDay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSundayDiferent" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSundayDiferent_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAutomaticallyUsePackageHoursDelays" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxShowExtraHours" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxHourPackageNotCountNightWork" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSundayFullDay" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSundayFullDay_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSundayFixedValue" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSundayFixedValue_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxSundayHalfDay" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxSundayHalfDay_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelSundayFixedValue" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditSundayFixedValue" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMinDayMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMinDayMinutes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxMonthMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxMonthMinutes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxQuarterPass" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxQuarterPass" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxDayMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxDayMinutes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxMonthPass" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxMonthPass" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxDayMinutesNegative" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxDayMinutesNegative" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageMaxMonthMinutesNegative" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMaxMonthMinutesNegative" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxUseRoundValues" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxUseRoundValues_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRoundLower" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRoundLower_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelRoundMinutes" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxRoundMinutes" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxRoundHigher" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxRoundHigher_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageFirstToExtraHours" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToExtraHours" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHourPackageFirstToExtraHours_ValueChanged" />
    <dx:ASPxLabel ID="ASPxLabelHoursPackagePercent" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHoursPackagePercent" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHoursPackagePercent_ValueChanged" />
    <dx:ASPxLabel ID="ASPxLabelHourPackageFirstToPackageHours" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageFirstToPackageHours" runat="server" AutoPostBack="true" OnValueChanged="ASPxSpinEditHourPackageFirstToPackageHours_ValueChanged" />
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
    <asp:Label ID="LabelAbsences" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelReasonsMinutes" runat="server" Text="Minutes:" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditReasonsMinutes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelReasons" runat="server" Text="Reasons:" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEditReasons" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBoxReasons" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxCheckBox ID="ASPxCheckBoxVacations" runat="server" Text="Vacations" />
    <dx:ASPxButton ID="ASPxButtonReasonsCreate" runat="server" Text="New" OnClick="ASPxButtonReasonsCreate_Click" />
    <dx:ASPxButton ID="ASPxButtonReasonsEdit" runat="server" Text="Edit" OnClick="ASPxButtonReasonsEdit_Click" />
    <dx:ASPxGridView ID="ASPxGridViewReasons" runat="server" KeyFieldName="id">
        <Columns>
            <dx:GridViewCommandColumn ShowSelectCheckbox="true" />
            <dx:GridViewDataTextColumn FieldName="idReasons" Name="idReasons" Caption="Reason" />
            <dx:GridViewDataTextColumn FieldName="numberMinutes" Name="numberMinutes" Caption="Minutes" />
        </Columns>
    </dx:ASPxGridView>
    <dx:ASPxButton ID="ASPxButtonReasonsDelete" runat="server" Text="Delete" OnClick="ASPxButtonReasonsDelete_Click" />
</asp:Content>
