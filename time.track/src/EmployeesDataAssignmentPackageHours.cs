/*
 * Collects hour-bank settings through check boxes, spin editors and checked combo boxes, and hands
 * them to the caller as public fields. The constructor builds the layout through
 * InitializeComponent and then hides five holiday and weekend rows. Save runs the error-provider
 * validation first. It then copies each editor into its field, with decimals as invariant-culture
 * strings and day lists as text or null, and closes the parent form. Cancel only sets cancel and
 * closes. Four CheckedChanged handlers keep two rules while the user edits: absences implies
 * delays, and employee justification and automatic approval exclude each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Controls;
using DevExpress.XtraLayout.Utils;
using time.track.logic;
using DevExpress.XtraEditors.Controls;
using time.track.utils;

namespace time.track
{
    /// <summary>
    /// Panel that collects hour-bank settings for the employees being assigned. The caller reads
    /// the public fields once the parent form has closed. Only Save fills them; after Cancel they
    /// keep their defaults: null strings and false flags.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesDataAssignmentPackageHours : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Both references are set once in the constructor from its arguments, and readonly keeps
        /// them fixed for the panel's lifetime.
        /// </summary>
        private readonly FormDefault _formDefault;
        private readonly FormMain formMain;
        /// <summary>
        /// Checked days from the combo's EditValue as text. It is null when no day is checked or
        /// when different configurations is ticked.
        /// </summary>
        public string daysToUse;
        /// <summary>
        /// Same rule as daysToUse, and also null whenever negative values is unticked.
        /// </summary>
        public string daysToUseNegative;
        /// <summary>
        /// Each flag from here down to hourPackageNotCountNightWork is a straight copy of its check
        /// box's Checked state at the moment Save runs.
        /// </summary>
        public bool packageHoursDifferentConfigurations;
        public bool automaticallyApproved;
        public bool negativeValues;
        public bool packagePermitDiscountEffectiveWorkLessThanExpectedWork;
        public bool automaticallyUsePackageHoursAbsences;
        public bool automaticallyUsePackageHoursDelays;
        public bool permitDiscountFullDayOfAbsence;
        public bool holidayFullDay;
        public bool hourPackageNotCountNightWork;
        /// <summary>
        /// After a successful Save these strings are never null, because each is formatted from a
        /// spin editor's decimal Value rather than taken from text. A caller must parse them back
        /// with the invariant culture.
        /// </summary>
        public string hourPackageMaxDayMinutes;
        public string hourPackageMaxMonthMinutes;
        public string hourPackageMaxMonthPass;
        public string hourPackageMinDayMinutes;
        public string hourPackageMaxQuarterPass;
        public string hourPackageFirstToExtraHours;
        public string hourPackageFirstToPackageHours;
        public string hoursPackagePercent;
        public string hourPackageMaxDayMinutesNegative;
        public string hourPackageMaxMonthMinutesNegative;

        /// <summary>
        /// The accumulation minutes use the same invariant-culture format as the limits above, and
        /// the day list below follows its own null rule.
        /// </summary>
        public string hourPackageNumberOfMinutesToAccumulateForEachExtraHours;
        public string hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        public bool hourPackageOnlyUnroundedTimeOfExtraHoursCounts;

        /// <summary>
        /// The percentage strings follow the same never-null rule as the other spin-editor values
        /// once Save has run.
        /// </summary>
        public string hourPackageFirstHourPercentage;
        public string hourPackageSecondHourPercentage;
        public string hourPackageThirdHourPercentage;
        public string hourPackageSaturdayPercentage;
        public string hourPackageSundayPercentage;
        public string hourPackageHolidayPercentage;
        /// <summary>
        /// This is copied like the other flags, but the check-box handlers decide which
        /// combinations can reach Save.
        /// </summary>
        public bool hourPackageNeedEmployeeJustification;
        public string hourPackageHolidayFixedValue;
        public string hourPackageHolidayMinTimeToUseFixedValue;
        /// <summary>
        /// Only the Cancel button sets this to true. Save never touches it.
        /// </summary>
        public bool cancel;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to fill the panel, this control is the parent of every editor, and
        /// layoutControlGroup1 is its root. An editor added here but not bound to a layout item
        /// would not be placed by the layout.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Save's validation gate checks this provider. InitializeComponent sets this panel as its
        /// ContainerControl.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Save reads this box three times: it gates both day lists, and its own state is copied to
        /// packageHoursDifferentConfigurations.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditPackageHoursDifferentConfigurations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyApproved;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditNegativeValues;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Save reads only this combo's checked-item count and EditValue. EditValue is touched only
        /// when the count is above zero, so an unchecked combo yields null.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDaysToUsePackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Save reads this combo only when negative values is ticked, so its checked days are
        /// ignored otherwise.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDaysToUsePackageHoursNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyUsePackageHoursAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyUsePackageHoursDelays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditPermitDiscountFullDayOfAbsence;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEditHolidayFullDay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMinDayMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxDayMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthPass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageNotCountNightWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstToExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstToExtraHours;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstToPackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstToPackageHours;
        private DevExpress.XtraEditors.SpinEdit spinEditHoursPackagePercent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoursPackagePercent;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxQuarterPass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxQuarterPass;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxDayMinutesNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxDayMinutesNegative;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthMinutesNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxMonthMinutesNegative;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSundayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSaturdayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageThirdHourPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSecondHourPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageThirdHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSundayPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSecondHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSaturdayPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayPercentage;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageNeedEmployeeJustification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayMinTimeToUseFixedValue;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayMinTimeToUseFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayFixedValue;

        /// <summary>
        /// The constructor only wires references and layout; nothing is copied until Save.
        /// </summary>
        public EmployeesDataAssignmentPackageHours(FormDefault formDefaultRef, FormMain main)
        {
            _formDefault = formDefaultRef;
            formMain = main;
            // Creates every editor and layout item and wires the handlers; until it returns, all
            // those fields are null.
            InitializeComponent();

            // These lines must run after InitializeComponent, which creates these layout items.
            // The hidden editors still exist, and Save still copies their values into the matching
            // fields.
            layoutControlItemHourPackageHolidayFixedValue.Visibility = LayoutVisibility.Never;
            layoutControlItemHourPackageHolidayMinTimeToUseFixedValue.Visibility = LayoutVisibility.Never;
            layoutControlItemHourPackageSundayPercentage.Visibility = LayoutVisibility.Never;
            layoutControlItemHourPackageSaturdayPercentage.Visibility = LayoutVisibility.Never;
            layoutControlItemHourPackageHolidayPercentage.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Save checks the error provider first. If validation fails, no field is written and the
        /// form stays open. Otherwise every editor is copied and the host form closes.
        /// </summary>
        private void SimpleButtonSave_Click(object sender, EventArgs e)
        {
            string message;
            if (!ToolsValidation.Validation(dxErrorProvider1))
            {
                message = Tools.Localize("Existem campos com informações pendentes de preenchimento.");
                XtraMessageBox.Show(message, Tools.Localize("Validação"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Days are kept only when at least one is checked and different configurations is off.
            // Otherwise daysToUse is set to null instead of the combo's text.
            if (checkedComboBoxEditDaysToUsePackageHours.Properties.Items.GetCheckedItemsCount() > 0 && !checkEditPackageHoursDifferentConfigurations.Checked)
                daysToUse = checkedComboBoxEditDaysToUsePackageHours.EditValue.ToString();
            else
                daysToUse = null;

            // This adds one more condition to the daysToUse rule: with negative values off, the
            // list is dropped even if days remain checked.
            if (checkEditNegativeValues.Checked && checkedComboBoxEditDaysToUsePackageHoursNegative.Properties.Items.GetCheckedItemsCount() > 0 && !checkEditPackageHoursDifferentConfigurations.Checked)
                daysToUseNegative = checkedComboBoxEditDaysToUsePackageHoursNegative.EditValue.ToString();
            else
                daysToUseNegative = null;

            // The flags are copied as they stand, even with different configurations ticked. That
            // option clears only the two day lists above.
            packageHoursDifferentConfigurations = checkEditPackageHoursDifferentConfigurations.Checked;
            // The justification and approval handlers clear each other's box, so at most one of
            // automaticallyApproved and hourPackageNeedEmployeeJustification comes out true.
            automaticallyApproved = checkEditAutomaticallyApproved.Checked;
            // This is copied on its own, so it can be true while daysToUseNegative is null. For
            // example, with negative values ticked but no negative day checked, the condition
            // above fails on the count and daysToUseNegative becomes null.
            negativeValues = checkEditNegativeValues.Checked;
            packagePermitDiscountEffectiveWorkLessThanExpectedWork = checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked;
            // The absences handler ticks delays, and the delays handler unticks absences. So
            // automaticallyUsePackageHoursAbsences true always arrives with
            // automaticallyUsePackageHoursDelays true.
            automaticallyUsePackageHoursAbsences = checkEditAutomaticallyUsePackageHoursAbsences.Checked;
            automaticallyUsePackageHoursDelays = checkEditAutomaticallyUsePackageHoursDelays.Checked;
            permitDiscountFullDayOfAbsence = checkEditPermitDiscountFullDayOfAbsence.Checked;
            holidayFullDay = checkEditHolidayFullDay.Checked;
            hourPackageNotCountNightWork = checkEditHourPackageNotCountNightWork.Checked;

            // The invariant culture keeps a dot as the decimal separator. For example, 7.5 is
            // stored as "7.5", not "7,5", whatever the user's regional settings are.
            hourPackageMinDayMinutes = spinEditHourPackageMinDayMinutes.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageMaxDayMinutes = spinEditHourPackageMaxDayMinutes.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageMaxMonthMinutes = spinEditHourPackageMaxMonthMinutes.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageMaxMonthPass = spinEditHourPackageMaxMonthPass.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageMaxQuarterPass = spinEditHourPackageMaxQuarterPass.Value.ToString(CultureInfo.InvariantCulture);

            // These negative limits are copied whether or not negative values is ticked, unlike
            // daysToUseNegative, which becomes null in that case.
            hourPackageMaxDayMinutesNegative = spinEditHourPackageMaxDayMinutesNegative.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageMaxMonthMinutesNegative = spinEditHourPackageMaxMonthMinutesNegative.Value.ToString(CultureInfo.InvariantCulture);

            // These three are copied independently of each other and of every flag.
            hourPackageFirstToExtraHours = spinEditHourPackageFirstToExtraHours.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageFirstToPackageHours = spinEditHourPackageFirstToPackageHours.Value.ToString(CultureInfo.InvariantCulture);
            hoursPackagePercent = spinEditHoursPackagePercent.Value.ToString(CultureInfo.InvariantCulture);

            // The minutes are copied even when the day list below ends up null; the two fields are
            // independent.
            hourPackageNumberOfMinutesToAccumulateForEachExtraHours = spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Value.ToString(CultureInfo.InvariantCulture);
            // Unlike the other two day lists, this one depends only on its own checked count.
            // Different configurations and negative values don't affect it.
            if (checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Properties.Items.GetCheckedItemsCount() > 0)
                hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.EditValue.ToString();
            else
                hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = null;
            hourPackageOnlyUnroundedTimeOfExtraHoursCounts = checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Checked;

            hourPackageFirstHourPercentage = spinEditHourPackageFirstHourPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageSecondHourPercentage = spinEditHourPackageSecondHourPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageThirdHourPercentage = spinEditHourPackageThirdHourPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageSaturdayPercentage = spinEditHourPackageSaturdayPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageSundayPercentage = spinEditHourPackageSundayPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageHolidayPercentage = spinEditHourPackageHolidayPercentage.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageNeedEmployeeJustification = checkEditHourPackageNeedEmployeeJustification.Checked;

            hourPackageHolidayFixedValue = spinEditHourPackageHolidayFixedValue.Value.ToString(CultureInfo.InvariantCulture);
            hourPackageHolidayMinTimeToUseFixedValue = spinEditHourPackageHolidayMinTimeToUseFixedValue.Value.ToString(CultureInfo.InvariantCulture);

            // ParentForm is null when the panel is not hosted in a form; then nothing closes and
            // the caller is not told the panel is done.
            ParentForm?.Close();
        }

        /// <summary>
        /// Absences imply delays: ticking absences also ticks delays. Together with the delays
        /// handler, this keeps absences from staying ticked while delays is off.
        /// </summary>
        private void CheckEditAutomaticallyUsePackageHoursAbsences_CheckedChanged(object sender, EventArgs e)
        {
            // Only the ticked state matters here, so unticking absences leaves delays as it is.
            if (checkEditAutomaticallyUsePackageHoursAbsences.Checked)
            {
                // Setting Checked raises the delays handler. That handler acts only when delays is
                // unticked, so nothing further happens.
                checkEditAutomaticallyUsePackageHoursDelays.Checked = true;
            }
        }

        /// <summary>
        /// Unticking delays clears absences. Setting Checked here raises the absences handler
        /// again, but that handler acts only on a ticked box, so the chain stops.
        /// </summary>
        private void CheckEditAutomaticallyUsePackageHoursDelays_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking delays alone does nothing here, so delays can be on while absences stays
            // off.
            if (!checkEditAutomaticallyUsePackageHoursDelays.Checked)
            {
                checkEditAutomaticallyUsePackageHoursAbsences.Checked = false;
            }
        }

        /// <summary>
        /// Employee justification and automatic approval exclude each other. Each handler clears
        /// the other box, and the re-raised handler does nothing because it acts only when its own
        /// box is ticked.
        /// </summary>
        private void CheckEditHourPackageNeedEmployeeJustification_CheckedChanged(object sender, EventArgs e)
        {
            // Example: ticking justification while approval is ticked sets approval to false. The
            // approval handler then sees an unticked box and returns.
            if (checkEditHourPackageNeedEmployeeJustification.Checked)
            {
                checkEditAutomaticallyApproved.Checked = false;
            }
        }

        /// <summary>
        /// This is the other half of the exclusion with employee justification. Both boxes may be
        /// off, but never both on.
        /// </summary>
        private void CheckEditAutomaticallyApproved_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditAutomaticallyApproved.Checked)
            {
                checkEditHourPackageNeedEmployeeJustification.Checked = false;
            }
        }

        /// <summary>
        /// Cancel skips validation and copies nothing, so the caller must check cancel before
        /// reading any field.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            cancel = true;
            // With no parent form nothing closes, but cancel is already set for the caller to
            // read.
            ParentForm?.Close();
        }

        /// <summary>
        /// components owns the error provider and the image collection, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose disposes the child controls, which releases layoutControl1 and every
            // editor inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each editor must be added to layoutControl1.Controls and also bound to a layout item
        /// inside layoutControlGroup1. Layout is suspended while this builds and resumed at the
        /// end. Only the handlers wired here react to clicks and ticks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);

            simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            checkEditPackageHoursDifferentConfigurations = new DevExpress.XtraEditors.CheckEdit();
            checkEditAutomaticallyApproved = new DevExpress.XtraEditors.CheckEdit();
            checkEditNegativeValues = new DevExpress.XtraEditors.CheckEdit();
            checkedComboBoxEditDaysToUsePackageHours = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            checkedComboBoxEditDaysToUsePackageHoursNegative = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork = new DevExpress.XtraEditors.CheckEdit();
            checkEditAutomaticallyUsePackageHoursAbsences = new DevExpress.XtraEditors.CheckEdit();
            checkEditAutomaticallyUsePackageHoursDelays = new DevExpress.XtraEditors.CheckEdit();
            checkEditPermitDiscountFullDayOfAbsence = new DevExpress.XtraEditors.CheckEdit();
            checkEditHolidayFullDay = new DevExpress.XtraEditors.CheckEdit();
            spinEditHourPackageMinDayMinutes = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxDayMinutes = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxMonthMinutes = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxMonthPass = new DevExpress.XtraEditors.SpinEdit();
            checkEditHourPackageNotCountNightWork = new DevExpress.XtraEditors.CheckEdit();
            spinEditHourPackageFirstToExtraHours = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageFirstToPackageHours = new DevExpress.XtraEditors.SpinEdit();
            spinEditHoursPackagePercent = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxQuarterPass = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxDayMinutesNegative = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageMaxMonthMinutesNegative = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraEditors.SpinEdit();
            checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts = new DevExpress.XtraEditors.CheckEdit();
            spinEditHourPackageHolidayPercentage = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageSundayPercentage = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageSaturdayPercentage = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageThirdHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageSecondHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageFirstHourPercentage = new DevExpress.XtraEditors.SpinEdit();
            checkEditHourPackageNeedEmployeeJustification = new DevExpress.XtraEditors.CheckEdit();
            spinEditHourPackageHolidayMinTimeToUseFixedValue = new DevExpress.XtraEditors.SpinEdit();
            spinEditHourPackageHolidayFixedValue = new DevExpress.XtraEditors.SpinEdit();

            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageFirstToExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageFirstToPackageHours = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHoursPackagePercent = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageMaxQuarterPass = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageMaxDayMinutesNegative = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageMaxMonthMinutesNegative = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageFirstHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageSecondHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageThirdHourPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageSaturdayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageSundayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageHolidayPercentage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageHolidayMinTimeToUseFixedValue = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHourPackageHolidayFixedValue = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();

            layoutControl1.SuspendLayout();
            SuspendLayout();

            layoutControl1.Controls.AddRange(new Control[]
            {
                simpleButtonSave,
                simpleButtonCancel,
                checkEditPackageHoursDifferentConfigurations,
                checkEditAutomaticallyApproved,
                checkEditNegativeValues,
                checkedComboBoxEditDaysToUsePackageHours,
                checkedComboBoxEditDaysToUsePackageHoursNegative,
                checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork,
                checkEditAutomaticallyUsePackageHoursAbsences,
                checkEditAutomaticallyUsePackageHoursDelays,
                checkEditPermitDiscountFullDayOfAbsence,
                checkEditHolidayFullDay,
                spinEditHourPackageMinDayMinutes,
                spinEditHourPackageMaxDayMinutes,
                spinEditHourPackageMaxMonthMinutes,
                spinEditHourPackageMaxMonthPass,
                checkEditHourPackageNotCountNightWork,
                spinEditHourPackageFirstToExtraHours,
                spinEditHourPackageFirstToPackageHours,
                spinEditHoursPackagePercent,
                spinEditHourPackageMaxQuarterPass,
                spinEditHourPackageMaxDayMinutesNegative,
                spinEditHourPackageMaxMonthMinutesNegative,
                spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours,
                checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours,
                checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts,
                spinEditHourPackageHolidayPercentage,
                spinEditHourPackageSundayPercentage,
                spinEditHourPackageSaturdayPercentage,
                spinEditHourPackageThirdHourPercentage,
                spinEditHourPackageSecondHourPercentage,
                spinEditHourPackageFirstHourPercentage,
                checkEditHourPackageNeedEmployeeJustification,
                spinEditHourPackageHolidayMinTimeToUseFixedValue,
                spinEditHourPackageHolidayFixedValue
            });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;

            layoutControlItem2.Control = simpleButtonSave;
            layoutControlItem9.Control = simpleButtonCancel;
            layoutControlItem1.Control = checkEditPackageHoursDifferentConfigurations;
            layoutControlItem3.Control = checkEditAutomaticallyApproved;
            layoutControlItem4.Control = checkEditNegativeValues;
            layoutControlItem5.Control = checkedComboBoxEditDaysToUsePackageHours;
            layoutControlItem6.Control = checkedComboBoxEditDaysToUsePackageHoursNegative;
            layoutControlItem7.Control = checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
            layoutControlItem8.Control = checkEditAutomaticallyUsePackageHoursAbsences;
            layoutControlItem10.Control = checkEditAutomaticallyUsePackageHoursDelays;
            layoutControlItem11.Control = checkEditPermitDiscountFullDayOfAbsence;
            layoutControlItem12.Control = checkEditHolidayFullDay;
            layoutControlItem13.Control = spinEditHourPackageMinDayMinutes;
            layoutControlItem14.Control = spinEditHourPackageMaxDayMinutes;
            layoutControlItem15.Control = spinEditHourPackageMaxMonthMinutes;
            layoutControlItem16.Control = spinEditHourPackageMaxMonthPass;
            layoutControlItem17.Control = checkEditHourPackageNotCountNightWork;
            layoutControlItemHourPackageFirstToExtraHours.Control = spinEditHourPackageFirstToExtraHours;
            layoutControlItemHourPackageFirstToPackageHours.Control = spinEditHourPackageFirstToPackageHours;
            layoutControlItemHoursPackagePercent.Control = spinEditHoursPackagePercent;
            layoutControlItemHourPackageMaxQuarterPass.Control = spinEditHourPackageMaxQuarterPass;
            layoutControlItemHourPackageMaxDayMinutesNegative.Control = spinEditHourPackageMaxDayMinutesNegative;
            layoutControlItemHourPackageMaxMonthMinutesNegative.Control = spinEditHourPackageMaxMonthMinutesNegative;
            layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Control = spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
            layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Control = checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
            layoutControlItem20.Control = checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts;
            layoutControlItemHourPackageFirstHourPercentage.Control = spinEditHourPackageFirstHourPercentage;
            layoutControlItemHourPackageSecondHourPercentage.Control = spinEditHourPackageSecondHourPercentage;
            layoutControlItemHourPackageThirdHourPercentage.Control = spinEditHourPackageThirdHourPercentage;
            layoutControlItemHourPackageSaturdayPercentage.Control = spinEditHourPackageSaturdayPercentage;
            layoutControlItemHourPackageSundayPercentage.Control = spinEditHourPackageSundayPercentage;
            layoutControlItemHourPackageHolidayPercentage.Control = spinEditHourPackageHolidayPercentage;
            layoutControlItem18.Control = checkEditHourPackageNeedEmployeeJustification;
            layoutControlItemHourPackageHolidayMinTimeToUseFixedValue.Control = spinEditHourPackageHolidayMinTimeToUseFixedValue;
            layoutControlItemHourPackageHolidayFixedValue.Control = spinEditHourPackageHolidayFixedValue;

            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItem18,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItem8,
                layoutControlItem10,
                layoutControlItem11,
                layoutControlItem12,
                layoutControlItem17,
                emptySpaceItem2,
                layoutControlItem13,
                layoutControlItem14,
                layoutControlItem15,
                layoutControlItem16,
                layoutControlItemHourPackageMaxQuarterPass,
                emptySpaceItem3,
                layoutControlItemHourPackageMaxDayMinutesNegative,
                layoutControlItemHourPackageMaxMonthMinutesNegative,
                emptySpaceItem4,
                layoutControlItemHourPackageFirstToExtraHours,
                layoutControlItemHourPackageFirstToPackageHours,
                layoutControlItemHoursPackagePercent,
                layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours,
                layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours,
                layoutControlItem20,
                emptySpaceItem5,
                layoutControlItemHourPackageFirstHourPercentage,
                layoutControlItemHourPackageSecondHourPercentage,
                layoutControlItemHourPackageThirdHourPercentage,
                layoutControlItemHourPackageSaturdayPercentage,
                layoutControlItemHourPackageSundayPercentage,
                layoutControlItemHourPackageHolidayPercentage,
                layoutControlItemHourPackageHolidayFixedValue,
                layoutControlItemHourPackageHolidayMinTimeToUseFixedValue,
                emptySpaceItem1,
                layoutControlItem2,
                layoutControlItem9
            });

            dxErrorProvider1.ContainerControl = this;

            simpleButtonSave.Click += SimpleButtonSave_Click;
            simpleButtonCancel.Click += SimpleButtonCancel_Click;
            checkEditAutomaticallyUsePackageHoursAbsences.CheckedChanged += CheckEditAutomaticallyUsePackageHoursAbsences_CheckedChanged;
            checkEditAutomaticallyUsePackageHoursDelays.CheckedChanged += CheckEditAutomaticallyUsePackageHoursDelays_CheckedChanged;
            checkEditHourPackageNeedEmployeeJustification.CheckedChanged += CheckEditHourPackageNeedEmployeeJustification_CheckedChanged;
            checkEditAutomaticallyApproved.CheckedChanged += CheckEditAutomaticallyApproved_CheckedChanged;

            Controls.Add(layoutControl1);
            Name = "EmployeesDataAssignmentPackageHours";
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
