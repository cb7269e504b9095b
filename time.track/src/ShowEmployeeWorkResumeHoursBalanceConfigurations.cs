/*
 * A settings screen for the hour bank: the editors are filled from the program's current
 * ParametersDto when the control loads, and on Save a copy of that DTO is filled from them. Both
 * directions use one map from editor to property name, read and written by reflection. The copy
 * replaces the live DTO only if SaveParameters does not return a negative result. Reset simply
 * reloads the editors from the live DTO.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.logic.Dtos;

namespace time.track
{
    /// <summary>
    /// The hour bank settings (menu PackageHoursConfigurations): the program's parameters of the
    /// hour bank (ParametersDto's HourPackage... values), shown in their editors, saved through
    /// Parameters.SaveParameters (only the values changed), reset to those saved.
    /// </summary>
    public partial class ShowEmployeeWorkResumeHoursBalanceConfigurations
    {
        /// <summary>
        /// Each editor and the parameter it holds.
        /// </summary>
        private Dictionary<BaseEdit, string> parameters;

        public ShowEmployeeWorkResumeHoursBalanceConfigurations()
        {
            // Builds the editors and the parameters map, which loadSettings needs before the Load
            // event fires.
            this.InitializeComponent();
        }

        private void ShowEmployeeWorkResumeHoursBalanceConfigurations_Load(object sender, EventArgs e)
        {
            this.Refresh();
            this.loadSettings();
        }

        /// <summary>
        /// Shows the parameters the program has now.
        /// </summary>
        private void loadSettings()
        {
            ParametersDto dto = this.main.logicLayer.Parameters.ParametersDto;
            foreach (KeyValuePair<BaseEdit, string> parameter in this.parameters)
            {
                // Each name in the map must match a public ParametersDto property exactly;
                // otherwise GetProperty returns null and this line throws.
                object value = typeof(ParametersDto).GetProperty(parameter.Value).GetValue(dto, null);
                // A CheckEdit needs a bool property, and a SpinEdit takes any numeric property.
                // The combo editors get the value as text, for example the checked day lists.
                if (parameter.Key is CheckEdit) ((CheckEdit)parameter.Key).Checked = (bool)value;
                else if (parameter.Key is SpinEdit) ((SpinEdit)parameter.Key).Value = Convert.ToDecimal(value);
                else parameter.Key.EditValue = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Saves the values changed; the program's parameters then hold them.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            Parameters programParameters = this.main.logicLayer.Parameters;
            ParametersDto old = programParameters.ParametersDto;
            // A shallow copy of the DTO, so setting properties on changed leaves old untouched for
            // SaveParameters to compare against.
            ParametersDto changed = (ParametersDto)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(old, null);
            foreach (KeyValuePair<BaseEdit, string> parameter in this.parameters)
            {
                PropertyInfo property = typeof(ParametersDto).GetProperty(parameter.Value);
                object value;
                // For an int property, an empty text editor counts as 0 and "15" becomes 15. A
                // spin value of 30.7 becomes 31, and 30.5 becomes 30 because Convert rounds to
                // even.
                if (parameter.Key is CheckEdit) value = ((CheckEdit)parameter.Key).Checked;
                else if (property.PropertyType == typeof(int)) value = Convert.ToInt32(parameter.Key is SpinEdit ? ((SpinEdit)parameter.Key).Value : Convert.ToDecimal(string.IsNullOrEmpty(Convert.ToString(parameter.Key.EditValue)) ? "0" : parameter.Key.EditValue));
                else value = Convert.ToString(parameter.Key.EditValue) ?? "";
                property.SetValue(changed, value, null);
            }
            // On failure the live DTO keeps the old values, while the editors still show the
            // unsaved edits.
            if (programParameters.SaveParameters(old, changed) < 0)
            {
                XtraMessageBox.Show(this.main.GetLanguageMessage("ErrorSaving"), this.main.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            programParameters.ParametersDto = changed;
        }

        /// <summary>
        /// Puts back the values saved.
        /// </summary>
        private void simpleButtonResetAllOptions_Click(object sender, EventArgs e)
        {
            this.loadSettings();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Hands this control back to main to be removed.
            this.main.removeXtraUserControl(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageParameters = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkEditUsePackageHours = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditAutomaticallyApproved = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditHourPackageNeedEmployeeJustification = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkedComboBoxEditDaysToUsePackageHours = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMinDayMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxDayMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxMonthMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxMonthPass = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxQuarterPass = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageMaxQuarterPass = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditNegativeValues = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkedComboBoxEditDaysToUsePackageHoursNegative = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxDayMinutesNegative = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageMaxDayMinutesNegative = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageMaxMonthMinutesNegative = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageMaxMonthMinutesNegative = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditAutomaticallyUsePackageHoursAbsences = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem100 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditAutomaticallyUsePackageHoursDelays = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditPermitDiscountFullDayOfAbsence = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditShowExtraHours = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditHourPackageNotCountNightWork = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditHolidayFullDay = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditSundayDiferent = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemGenerateExceptionsOnExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditSundayFullDay = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemSundayFaultsFD = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditSundayHalfDay = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemGprsModule = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditSundayFixedValue = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemSundayFixedValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditSundayFixedValue = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditUseRoundValues = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemRoundParamExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditRoundLower = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemAlwaysDiscountLateTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditRoundHigher = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditRoundMinutes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageFirstToExtraHours = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageFirstToExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageFirstToPackageHours = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageFirstToPackageHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHoursPackagePercent = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHoursPackagePercent = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageFirstHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageFirstHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageSecondHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageSecondHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageThirdHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageThirdHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageSaturdayPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageSaturdayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageSundayPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageSundayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageHolidayPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageHolidayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageHolidayFixedValue = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageHolidayFixedValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinEditHourPackageHolidayMinTimeToUseFixedValue = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlItemHourPackageHolidayMinTimeToUseFixedValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonResetAllOptions = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            // Kept for its text only: no editor of this screen goes in it.
            this.layoutControlItemHiddeExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem24 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)this.layoutControl2).BeginInit();
            ((ISupportInitialize)this.layoutControl5).BeginInit();
            this.layoutControl2.SuspendLayout();
            this.layoutControl5.SuspendLayout();
            this.SuspendLayout();

            // The days a bank is used on: 1 Sunday ... 7 Saturday, 8 a holiday (as SharedUtils.GetDayOhWeek counts).
            foreach (DevExpress.XtraEditors.CheckedComboBoxEdit days in new[] { this.checkedComboBoxEditDaysToUsePackageHours, this.checkedComboBoxEditDaysToUsePackageHoursNegative, this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours })
            {
                string[] names = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Holiday" };
                for (int day = 1; day <= names.Length; day++)
                {
                    days.Properties.Items.Add(day.ToString(), Variables.getResourceMananger().GetString(names[day - 1], Variables.culture));
                }
            }
            this.comboBoxEditRoundMinutes.Properties.Items.AddRange(new object[] { "0", "5", "10", "15", "30", "60" });
            foreach (DevExpress.XtraEditors.SpinEdit minutes in new[] { this.spinEditHourPackageMinDayMinutes, this.spinEditHourPackageMaxDayMinutes, this.spinEditHourPackageMaxMonthMinutes, this.spinEditHourPackageMaxMonthPass, this.spinEditHourPackageMaxQuarterPass, this.spinEditHourPackageMaxDayMinutesNegative, this.spinEditHourPackageMaxMonthMinutesNegative, this.spinEditSundayFixedValue, this.spinEditHourPackageFirstToExtraHours, this.spinEditHourPackageFirstToPackageHours, this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours, this.spinEditHourPackageHolidayFixedValue, this.spinEditHourPackageHolidayMinTimeToUseFixedValue })
            {
                minutes.Properties.MaxValue = 999999;
            }

            this.checkEditUsePackageHours.Name = "checkEditUsePackageHours";
            this.checkEditAutomaticallyApproved.Name = "checkEditAutomaticallyApproved";
            this.checkEditHourPackageNeedEmployeeJustification.Name = "checkEditHourPackageNeedEmployeeJustification";
            this.checkedComboBoxEditDaysToUsePackageHours.Name = "checkedComboBoxEditDaysToUsePackageHours";
            this.spinEditHourPackageMinDayMinutes.Name = "spinEditHourPackageMinDayMinutes";
            this.spinEditHourPackageMaxDayMinutes.Name = "spinEditHourPackageMaxDayMinutes";
            this.spinEditHourPackageMaxMonthMinutes.Name = "spinEditHourPackageMaxMonthMinutes";
            this.spinEditHourPackageMaxMonthPass.Name = "spinEditHourPackageMaxMonthPass";
            this.spinEditHourPackageMaxQuarterPass.Name = "spinEditHourPackageMaxQuarterPass";
            this.checkEditNegativeValues.Name = "checkEditNegativeValues";
            this.checkedComboBoxEditDaysToUsePackageHoursNegative.Name = "checkedComboBoxEditDaysToUsePackageHoursNegative";
            this.spinEditHourPackageMaxDayMinutesNegative.Name = "spinEditHourPackageMaxDayMinutesNegative";
            this.spinEditHourPackageMaxMonthMinutesNegative.Name = "spinEditHourPackageMaxMonthMinutesNegative";
            this.checkEditAutomaticallyUsePackageHoursAbsences.Name = "checkEditAutomaticallyUsePackageHoursAbsences";
            this.checkEditAutomaticallyUsePackageHoursDelays.Name = "checkEditAutomaticallyUsePackageHoursDelays";
            this.checkEditPermitDiscountFullDayOfAbsence.Name = "checkEditPermitDiscountFullDayOfAbsence";
            this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Name = "checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork";
            this.checkEditShowExtraHours.Name = "checkEditShowExtraHours";
            this.checkEditHourPackageNotCountNightWork.Name = "checkEditHourPackageNotCountNightWork";
            this.checkEditHolidayFullDay.Name = "checkEditHolidayFullDay";
            this.checkEditSundayDiferent.Name = "checkEditSundayDiferent";
            this.checkEditSundayFullDay.Name = "checkEditSundayFullDay";
            this.checkEditSundayHalfDay.Name = "checkEditSundayHalfDay";
            this.checkEditSundayFixedValue.Name = "checkEditSundayFixedValue";
            this.spinEditSundayFixedValue.Name = "spinEditSundayFixedValue";
            this.checkEditUseRoundValues.Name = "checkEditUseRoundValues";
            this.checkEditRoundLower.Name = "checkEditRoundLower";
            this.checkEditRoundHigher.Name = "checkEditRoundHigher";
            this.comboBoxEditRoundMinutes.Name = "comboBoxEditRoundMinutes";
            this.spinEditHourPackageFirstToExtraHours.Name = "spinEditHourPackageFirstToExtraHours";
            this.spinEditHourPackageFirstToPackageHours.Name = "spinEditHourPackageFirstToPackageHours";
            this.spinEditHoursPackagePercent.Name = "spinEditHoursPackagePercent";
            this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Name = "spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours";
            this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Name = "checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours";
            this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Name = "checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts";
            this.spinEditHourPackageFirstHourPercentage.Name = "spinEditHourPackageFirstHourPercentage";
            this.spinEditHourPackageSecondHourPercentage.Name = "spinEditHourPackageSecondHourPercentage";
            this.spinEditHourPackageThirdHourPercentage.Name = "spinEditHourPackageThirdHourPercentage";
            this.spinEditHourPackageSaturdayPercentage.Name = "spinEditHourPackageSaturdayPercentage";
            this.spinEditHourPackageSundayPercentage.Name = "spinEditHourPackageSundayPercentage";
            this.spinEditHourPackageHolidayPercentage.Name = "spinEditHourPackageHolidayPercentage";
            this.spinEditHourPackageHolidayFixedValue.Name = "spinEditHourPackageHolidayFixedValue";
            this.spinEditHourPackageHolidayMinTimeToUseFixedValue.Name = "spinEditHourPackageHolidayMinTimeToUseFixedValue";
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new EventHandler(this.simpleButtonSave_Click);
            this.simpleButtonResetAllOptions.Name = "simpleButtonResetAllOptions";
            this.simpleButtonResetAllOptions.Click += new EventHandler(this.simpleButtonResetAllOptions_Click);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);

            this.layoutControl2.Controls.AddRange(new Control[] {
                this.checkEditUsePackageHours,
                this.checkEditAutomaticallyApproved,
                this.checkEditHourPackageNeedEmployeeJustification,
                this.checkedComboBoxEditDaysToUsePackageHours,
                this.spinEditHourPackageMinDayMinutes,
                this.spinEditHourPackageMaxDayMinutes,
                this.spinEditHourPackageMaxMonthMinutes,
                this.spinEditHourPackageMaxMonthPass,
                this.spinEditHourPackageMaxQuarterPass,
                this.checkEditNegativeValues,
                this.checkedComboBoxEditDaysToUsePackageHoursNegative,
                this.spinEditHourPackageMaxDayMinutesNegative,
                this.spinEditHourPackageMaxMonthMinutesNegative,
                this.checkEditAutomaticallyUsePackageHoursAbsences,
                this.checkEditAutomaticallyUsePackageHoursDelays,
                this.checkEditPermitDiscountFullDayOfAbsence,
                this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork,
                this.checkEditShowExtraHours,
                this.checkEditHourPackageNotCountNightWork,
                this.checkEditHolidayFullDay,
                this.checkEditSundayDiferent,
                this.checkEditSundayFullDay,
                this.checkEditSundayHalfDay,
                this.checkEditSundayFixedValue,
                this.spinEditSundayFixedValue,
                this.checkEditUseRoundValues,
                this.checkEditRoundLower,
                this.checkEditRoundHigher,
                this.comboBoxEditRoundMinutes,
                this.spinEditHourPackageFirstToExtraHours,
                this.spinEditHourPackageFirstToPackageHours,
                this.spinEditHoursPackagePercent,
                this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours,
                this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours,
                this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts,
                this.spinEditHourPackageFirstHourPercentage,
                this.spinEditHourPackageSecondHourPercentage,
                this.spinEditHourPackageThirdHourPercentage,
                this.spinEditHourPackageSaturdayPercentage,
                this.spinEditHourPackageSundayPercentage,
                this.spinEditHourPackageHolidayPercentage,
                this.spinEditHourPackageHolidayFixedValue,
                this.spinEditHourPackageHolidayMinTimeToUseFixedValue,
            });
            this.layoutControl2.Dock = DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControlItem13.Control = this.checkEditUsePackageHours;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem4.Control = this.checkEditAutomaticallyApproved;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem11.Control = this.checkEditHourPackageNeedEmployeeJustification;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem1.Control = this.checkedComboBoxEditDaysToUsePackageHours;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem19.Control = this.spinEditHourPackageMinDayMinutes;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem22.Control = this.spinEditHourPackageMaxDayMinutes;
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem16.Control = this.spinEditHourPackageMaxMonthMinutes;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem51.Control = this.spinEditHourPackageMaxMonthPass;
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItemHourPackageMaxQuarterPass.Control = this.spinEditHourPackageMaxQuarterPass;
            this.layoutControlItemHourPackageMaxQuarterPass.Name = "layoutControlItemHourPackageMaxQuarterPass";
            this.layoutControlItem6.Control = this.checkEditNegativeValues;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem9.Control = this.checkedComboBoxEditDaysToUsePackageHoursNegative;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItemHourPackageMaxDayMinutesNegative.Control = this.spinEditHourPackageMaxDayMinutesNegative;
            this.layoutControlItemHourPackageMaxDayMinutesNegative.Name = "layoutControlItemHourPackageMaxDayMinutesNegative";
            this.layoutControlItemHourPackageMaxMonthMinutesNegative.Control = this.spinEditHourPackageMaxMonthMinutesNegative;
            this.layoutControlItemHourPackageMaxMonthMinutesNegative.Name = "layoutControlItemHourPackageMaxMonthMinutesNegative";
            this.layoutControlItem100.Control = this.checkEditAutomaticallyUsePackageHoursAbsences;
            this.layoutControlItem100.Name = "layoutControlItem100";
            this.layoutControlItem100.TextVisible = false;
            this.layoutControlItem2.Control = this.checkEditAutomaticallyUsePackageHoursDelays;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.checkEditPermitDiscountFullDayOfAbsence;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem8.Control = this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem5.Control = this.checkEditShowExtraHours;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem10.Control = this.checkEditHourPackageNotCountNightWork;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem7.Control = this.checkEditHolidayFullDay;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItemGenerateExceptionsOnExtraHours.Control = this.checkEditSundayDiferent;
            this.layoutControlItemGenerateExceptionsOnExtraHours.Name = "layoutControlItemGenerateExceptionsOnExtraHours";
            this.layoutControlItemGenerateExceptionsOnExtraHours.TextVisible = false;
            this.layoutControlItemSundayFaultsFD.Control = this.checkEditSundayFullDay;
            this.layoutControlItemSundayFaultsFD.Name = "layoutControlItemSundayFaultsFD";
            this.layoutControlItemSundayFaultsFD.TextVisible = false;
            this.layoutControlItemGprsModule.Control = this.checkEditSundayHalfDay;
            this.layoutControlItemGprsModule.Name = "layoutControlItemGprsModule";
            this.layoutControlItemGprsModule.TextVisible = false;
            this.layoutControlItemSundayFixedValue.Control = this.checkEditSundayFixedValue;
            this.layoutControlItemSundayFixedValue.Name = "layoutControlItemSundayFixedValue";
            this.layoutControlItemSundayFixedValue.TextVisible = false;
            this.layoutControlItem37.Control = this.spinEditSundayFixedValue;
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItemRoundParamExtraHours.Control = this.checkEditUseRoundValues;
            this.layoutControlItemRoundParamExtraHours.Name = "layoutControlItemRoundParamExtraHours";
            this.layoutControlItemRoundParamExtraHours.TextVisible = false;
            this.layoutControlItemAlwaysDiscountLateTime.Control = this.checkEditRoundLower;
            this.layoutControlItemAlwaysDiscountLateTime.Name = "layoutControlItemAlwaysDiscountLateTime";
            this.layoutControlItemAlwaysDiscountLateTime.TextVisible = false;
            this.layoutControlItem53.Control = this.checkEditRoundHigher;
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.TextVisible = false;
            this.layoutControlItem52.Control = this.comboBoxEditRoundMinutes;
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItemHourPackageFirstToExtraHours.Control = this.spinEditHourPackageFirstToExtraHours;
            this.layoutControlItemHourPackageFirstToExtraHours.Name = "layoutControlItemHourPackageFirstToExtraHours";
            this.layoutControlItemHourPackageFirstToPackageHours.Control = this.spinEditHourPackageFirstToPackageHours;
            this.layoutControlItemHourPackageFirstToPackageHours.Name = "layoutControlItemHourPackageFirstToPackageHours";
            this.layoutControlItemHoursPackagePercent.Control = this.spinEditHoursPackagePercent;
            this.layoutControlItemHoursPackagePercent.Name = "layoutControlItemHoursPackagePercent";
            this.layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Control = this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
            this.layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Name = "layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours";
            this.layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Control = this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
            this.layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Name = "layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours";
            this.layoutControlItem17.Control = this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItemHourPackageFirstHourPercentage.Control = this.spinEditHourPackageFirstHourPercentage;
            this.layoutControlItemHourPackageFirstHourPercentage.Name = "layoutControlItemHourPackageFirstHourPercentage";
            this.layoutControlItemHourPackageSecondHourPercentage.Control = this.spinEditHourPackageSecondHourPercentage;
            this.layoutControlItemHourPackageSecondHourPercentage.Name = "layoutControlItemHourPackageSecondHourPercentage";
            this.layoutControlItemHourPackageThirdHourPercentage.Control = this.spinEditHourPackageThirdHourPercentage;
            this.layoutControlItemHourPackageThirdHourPercentage.Name = "layoutControlItemHourPackageThirdHourPercentage";
            this.layoutControlItemHourPackageSaturdayPercentage.Control = this.spinEditHourPackageSaturdayPercentage;
            this.layoutControlItemHourPackageSaturdayPercentage.Name = "layoutControlItemHourPackageSaturdayPercentage";
            this.layoutControlItemHourPackageSundayPercentage.Control = this.spinEditHourPackageSundayPercentage;
            this.layoutControlItemHourPackageSundayPercentage.Name = "layoutControlItemHourPackageSundayPercentage";
            this.layoutControlItemHourPackageHolidayPercentage.Control = this.spinEditHourPackageHolidayPercentage;
            this.layoutControlItemHourPackageHolidayPercentage.Name = "layoutControlItemHourPackageHolidayPercentage";
            this.layoutControlItemHourPackageHolidayFixedValue.Control = this.spinEditHourPackageHolidayFixedValue;
            this.layoutControlItemHourPackageHolidayFixedValue.Name = "layoutControlItemHourPackageHolidayFixedValue";
            this.layoutControlItemHourPackageHolidayMinTimeToUseFixedValue.Control = this.spinEditHourPackageHolidayMinTimeToUseFixedValue;
            this.layoutControlItemHourPackageHolidayMinTimeToUseFixedValue.Name = "layoutControlItemHourPackageHolidayMinTimeToUseFixedValue";
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem13,
                this.layoutControlItem4,
                this.layoutControlItem11,
                this.layoutControlItem1,
                this.layoutControlItem19,
                this.layoutControlItem22,
                this.layoutControlItem16,
                this.layoutControlItem51,
                this.layoutControlItemHourPackageMaxQuarterPass,
                this.layoutControlItem6,
                this.layoutControlItem9,
                this.layoutControlItemHourPackageMaxDayMinutesNegative,
                this.layoutControlItemHourPackageMaxMonthMinutesNegative,
                this.layoutControlItem100,
                this.layoutControlItem2,
                this.layoutControlItem3,
                this.layoutControlItem8,
                this.layoutControlItem5,
                this.layoutControlItem10,
                this.layoutControlItem7,
                this.layoutControlItemGenerateExceptionsOnExtraHours,
                this.layoutControlItemSundayFaultsFD,
                this.layoutControlItemGprsModule,
                this.layoutControlItemSundayFixedValue,
                this.layoutControlItem37,
                this.layoutControlItemRoundParamExtraHours,
                this.layoutControlItemAlwaysDiscountLateTime,
                this.layoutControlItem53,
                this.layoutControlItem52,
                this.layoutControlItemHourPackageFirstToExtraHours,
                this.layoutControlItemHourPackageFirstToPackageHours,
                this.layoutControlItemHoursPackagePercent,
                this.layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours,
                this.layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours,
                this.layoutControlItem17,
                this.layoutControlItemHourPackageFirstHourPercentage,
                this.layoutControlItemHourPackageSecondHourPercentage,
                this.layoutControlItemHourPackageThirdHourPercentage,
                this.layoutControlItemHourPackageSaturdayPercentage,
                this.layoutControlItemHourPackageSundayPercentage,
                this.layoutControlItemHourPackageHolidayPercentage,
                this.layoutControlItemHourPackageHolidayFixedValue,
                this.layoutControlItemHourPackageHolidayMinTimeToUseFixedValue,
                this.emptySpaceItem1 });
            this.xtraTabPageParameters.Controls.Add(this.layoutControl2);
            this.xtraTabPageParameters.Name = "xtraTabPageParameters";
            this.xtraTabControl1.TabPages.Add(this.xtraTabPageParameters);
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";

            this.layoutControl5.Controls.AddRange(new Control[] { this.simpleButtonSave, this.simpleButtonResetAllOptions, this.simpleButtonClose });
            this.layoutControl5.Dock = DockStyle.Bottom;
            this.layoutControl5.Height = 100;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup8;
            this.layoutControlItem14.Control = this.simpleButtonSave;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem15.Control = this.simpleButtonResetAllOptions;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem36.Control = this.simpleButtonClose;
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.TextVisible = false;
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.TextVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem14, this.layoutControlItem15, this.emptySpaceItem5, this.layoutControlItem36 });

            this.groupControl1.Controls.Add(this.xtraTabControl1);
            this.groupControl1.Controls.Add(this.layoutControl5);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.Controls.Add(this.groupControl1);
            this.Name = "ShowEmployeeWorkResumeHoursBalanceConfigurations";
            this.Size = new System.Drawing.Size(900, 700);
            this.Load += new EventHandler(this.ShowEmployeeWorkResumeHoursBalanceConfigurations_Load);

            this.parameters = new Dictionary<BaseEdit, string>
            {
                { this.checkEditUsePackageHours, "UseHourPackage" },
                { this.checkEditAutomaticallyApproved, "HoursPackageAutomaticallyApproved" },
                { this.checkEditHourPackageNeedEmployeeJustification, "HourPackageNeedEmployeeJustification" },
                { this.checkedComboBoxEditDaysToUsePackageHours, "HourPackageDayToUse" },
                { this.spinEditHourPackageMinDayMinutes, "HourPackageMinDayMinutes" },
                { this.spinEditHourPackageMaxDayMinutes, "HourPackageMaxDayMinutes" },
                { this.spinEditHourPackageMaxMonthMinutes, "HourPackageMaxMonthMinutes" },
                { this.spinEditHourPackageMaxMonthPass, "HourPackageMaxMonthPass" },
                { this.spinEditHourPackageMaxQuarterPass, "HourPackageMaxQuarterPass" },
                { this.checkEditNegativeValues, "HoursPackageNegativeValues" },
                { this.checkedComboBoxEditDaysToUsePackageHoursNegative, "HourPackageDayToUseNegative" },
                { this.spinEditHourPackageMaxDayMinutesNegative, "HourPackageMaxDayMinutesNegative" },
                { this.spinEditHourPackageMaxMonthMinutesNegative, "HourPackageMaxMonthMinutesNegative" },
                { this.checkEditAutomaticallyUsePackageHoursAbsences, "HourPackageUseAutomaticallyAbsences" },
                { this.checkEditAutomaticallyUsePackageHoursDelays, "HourPackageUseAutomaticallyDelays" },
                { this.checkEditPermitDiscountFullDayOfAbsence, "HourPackagePermitDiscountFullDayOfAbsence" },
                { this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork, "HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork" },
                { this.checkEditShowExtraHours, "HourPackageShowExtraHours" },
                { this.checkEditHourPackageNotCountNightWork, "HourPackageNotCountNightWork" },
                { this.checkEditHolidayFullDay, "HourPackageFullDayHoliday" },
                { this.checkEditSundayDiferent, "HourPackageDifferentValueSunday" },
                { this.checkEditSundayFullDay, "HourPackageFullDaySunday" },
                { this.checkEditSundayHalfDay, "HourPackageHalfDaySunday" },
                { this.checkEditSundayFixedValue, "HourPackageFixedValueSunday" },
                { this.spinEditSundayFixedValue, "HourPackageFixedValueSundayMinutes" },
                { this.checkEditUseRoundValues, "HourPackageRoundValues" },
                { this.checkEditRoundLower, "HourPackageRoundLower" },
                { this.checkEditRoundHigher, "HourPackageRoundHigher" },
                { this.comboBoxEditRoundMinutes, "HourPackageRoundValuesBlock" },
                { this.spinEditHourPackageFirstToExtraHours, "HourPackageFirstToExtraHours" },
                { this.spinEditHourPackageFirstToPackageHours, "HourPackageFirstToPackageHours" },
                { this.spinEditHoursPackagePercent, "HoursPackagePercent" },
                { this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours, "HourPackageNumberOfMinutesToAccumulateForEachExtraHours" },
                { this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, "HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours" },
                { this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts, "HourPackageOnlyUnroundedTimeOfExtraHoursCounts" },
                { this.spinEditHourPackageFirstHourPercentage, "HourPackageFirstHourPercentage" },
                { this.spinEditHourPackageSecondHourPercentage, "HourPackageSecondHourPercentage" },
                { this.spinEditHourPackageThirdHourPercentage, "HourPackageThirdHourPercentage" },
                { this.spinEditHourPackageSaturdayPercentage, "HourPackageSaturdayPercentage" },
                { this.spinEditHourPackageSundayPercentage, "HourPackageSundayPercentage" },
                { this.spinEditHourPackageHolidayPercentage, "HourPackageHolidayPercentage" },
                { this.spinEditHourPackageHolidayFixedValue, "HourPackageHolidayFixedValue" },
                { this.spinEditHourPackageHolidayMinTimeToUseFixedValue, "HourPackageHolidayMinTimeToUseFixedValue" },
            };
            ((ISupportInitialize)this.layoutControl5).EndInit();
            ((ISupportInitialize)this.layoutControl2).EndInit();
            this.layoutControl5.ResumeLayout(false);
            this.layoutControl2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
