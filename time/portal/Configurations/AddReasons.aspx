<%@ Page Language="C#" MasterPageFile="~/Common/MasterPage.Master" AutoEventWireup="false" Inherits="Configurations_AddReasons" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="MainPanel" runat="server" />
    <asp:Panel ID="MainGridPanel" runat="server" />
    <asp:Image ID="ImageTitle" runat="server" />
    <asp:Label ID="Label28" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelName" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelErroNome" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxName" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxWithoutH" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxabsenceTimeIsAddedToTheEffectiveHoursColumn" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDiscountPrevHours" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxmandatoryAddJustificationDocument" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAdjustAbsencePeriod" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDiscountPackageHours" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDiscountOneHoliday" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDiscountOneHolidayNextYear" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxCountPositiveValue" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxCountPositiveValue_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceExport" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxPHCDiscountSalary" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxPHCdiscountMeal" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel3" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxCode" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxIgnorePause" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxIsentWeek" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceCompleteDay" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxEfectiveHours" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDiscountCompensatory" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceHolidayMap" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxNegativeReport" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxNegativeReport_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAbsenceExportIntegration" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxGroupOnExport" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxExportedInDays" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxBackColorYellowExportGerhup" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxPHCjustify" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelabbreviation" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxabbreviation" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel1" runat="server" />
    <dx:ASPxTextBox ID="ASPxTextBoxDescr" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxdeleteVacationDay" runat="server" Text="Delete the vacation day when this absence is added" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxaddAbsencesOnHolidaysIfHaveSchedule" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxcountAsDayOff" runat="server" />
    <dx:ASPxButton ID="ButtonBack" runat="server" OnClick="Button1_Click" />
    <dx:ASPxButton ID="ButtonSave" runat="server" OnClick="Button2_Click" />
    <dx:ASPxTextBox ID="ASPxTextBoxHidden" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBoxColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxColor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxColor_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDifferentColorsWhenMovements" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelBackColorWhenMovements" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxBackColorWhenMovements" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxBackColorWhenMovements_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllowEditHours" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColor" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxTextColor_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAlertsWhenMovements" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelTextColorWhenMovements" runat="server" />
    <dx:ASPxComboBox ID="ASPxComboBoxTextColorWhenMovements" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ASPxComboBoxTextColorWhenMovements_SelectedIndexChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxStandardReason" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelNumberOfApprovalsRequired" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditNumberOfApprovalsRequired" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxAllSuperiorLevels" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelCustomApprovalLevels" runat="server" />
    <dx:ASPxDropDownEdit ID="ASPxDropDownEdit1" runat="server">
        <DropDownWindowTemplate>
            <dx:ASPxListBox ID="listBox" runat="server" SelectionMode="CheckColumn" />
        </DropDownWindowTemplate>
    </dx:ASPxDropDownEdit>
    <dx:ASPxLabel ID="ASPxLabelHourPackageMinDayMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditHourPackageMinDayMinutes" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMinDurationMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMinDurationMinutes" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDaysWork" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDaysWork_CheckedChanged" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxNeedContingent" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxNeedContingent_CheckedChanged" />
    <dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Contingents:" />
    <dx:ASPxCheckBoxList ID="ASPxCheckBoxList1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabel2" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEdit1" runat="server" />
    <dx:ASPxLabel ID="ASPxLabelMaxDurationMinutes" runat="server" />
    <dx:ASPxSpinEdit ID="ASPxSpinEditMaxDurationMinutes" runat="server" />
    <dx:ASPxCheckBox ID="ASPxCheckBoxDaysCalendar" runat="server" AutoPostBack="true" OnCheckedChanged="ASPxCheckBoxDaysCalendar_CheckedChanged" />
</asp:Content>
