/*
 * Collects clocking and attendance parameters through check boxes, a spin editor, two time editors
 * and a GMT lookup, and hands them to the caller as public fields. InitializeComponent builds the
 * layout and wires Save, Cancel and two CheckedChanged handlers. Save passes the error-provider
 * validation first and then copies each editor into its field. It turns two lunch flags into 1 or
 * 0, the night-shift times into "HH:mm" text and the minimum extra hours into current-culture
 * text, then closes the parent form. Cancel only sets cancel and closes. The handlers disable the
 * default hour-bank box under different configurations and clear the rejected-movement option when
 * approval is unticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils.Controls;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    /// <summary>
    /// Panel that collects clocking and attendance parameters for the employees being assigned. The
    /// caller reads the public fields after the parent form closes. Only Save fills them, and
    /// cancel is true only after Cancel.
    /// </summary>
    [ToolboxItem(false)]
    public class EmployeesDataAssignmentParameters : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Both references are set once in the constructor from its arguments and kept for the
        /// panel's lifetime.
        /// </summary>
        private readonly FormDefault _formDefault;
        private readonly FormMain formMain;
        /// <summary>
        /// These two are stored as 1 or 0 rather than bool, unlike the other flags in this panel.
        /// </summary>
        public int removeLunchHour;
        public int removeLunchHourWithouMoviments;
        public bool ignoreHolidays;
        public bool ignoreExtraHours;
        public bool differentConfigurations;
        /// <summary>
        /// This is current-culture decimal text, unlike the invariant-culture strings of the
        /// hour-bank panel, so a caller reading both panels must parse them differently.
        /// </summary>
        public string minExtraHoursToExport;
        /// <summary>
        /// Both night-shift strings stay null until a successful Save. Afterwards each is a
        /// five-character time.
        /// </summary>
        public string initExtraHourNightShift;
        public string initExtraHourNightShiftEnd;
        public bool allowMobileMovement;
        public bool allowPortalMovement;
        public bool allowTeleworkMovement;
        public bool allowDrag;
        public bool notAllowRemoveSendPosition;
        public bool needToSendDetails;
        /// <summary>
        /// This holds the text of the lookup's EditValue, not its display text.
        /// </summary>
        public string gmtTime;
        /// <summary>
        /// This is filled from checkEditDefaultHourPackage, whose name differs from this field's.
        /// </summary>
        public bool usePackageHours;
        public bool requiredApprovalMovementsOutsideSchedule;
        public bool rejectedMovementsOutsideScheduleCreateMovementOnSchedule;
        public bool allowOfflineMovements;
        public bool mandatoryToMake2Movements;
        public bool mandatoryToMake4Movements;
        public bool sendDriveStatus;
        public bool mandatoryChooseTask;
        public bool oneMoveADay;
        public bool twoMovesADay;
        public bool fourMovesADay;
        /// <summary>
        /// Only Cancel writes this field.
        /// </summary>
        public bool cancel;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckEdit checkEditRemoveLunchHour;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditRemoveLunchHourWithouMoviments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreHolidays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditIgnoreExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SpinEdit spinEditMinExtraHoursToExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEditDifferentConfigurations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TimeEdit timeEditInitExtraHourNightShift;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TimeEdit timeEditInitExtraHourNightShiftEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowTeleworkMovement;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowPortalMovement;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowMobileMovement;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowDrag;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit checkEditNotAllowRemoveSendPosition;
        private DevExpress.XtraEditors.CheckEdit checkEditNeedToSendDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNeedToSendDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNotAllowRemoveSendPosition;
        /// <summary>
        /// Save reads this editor's EditValue only.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lookUpEditGmtTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGmtTime;
        private DevExpress.XtraEditors.CheckEdit checkEditRequiredApprovalMovementsOutsideSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRequiredApprovalMovementsOutsideSchedule;
        /// <summary>
        /// This box is enabled only while different configurations is unticked; its value is still
        /// read by Save either way.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditDefaultHourPackage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDefaultHourPackage;
        /// <summary>
        /// The approval handler clears this box whenever approval is unticked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRejectedMovementsOutsideScheduleCreateMovementOnSchedule;
        private DevExpress.XtraEditors.CheckEdit checkEditAllowOfflineMovements;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllowOfflineMovements;
        private DevExpress.XtraEditors.CheckEdit checkEditMandatoryToMake4Movements;
        private DevExpress.XtraEditors.CheckEdit checkEditMandatoryToMake2Movements;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkEditsendDriveStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemsendDriveStatus;
        private DevExpress.XtraEditors.CheckEdit checkEditmandatoryChooseTask;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEditfourMovesADay;
        private DevExpress.XtraEditors.CheckEdit checkEdittwoMovesADay;
        private DevExpress.XtraEditors.CheckEdit checkEditoneMoveADay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemfourMovesADay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemtwoMovesADay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemoneMoveADay;

        /// <summary>
        /// Unlike the hour-bank panel, nothing is hidden after InitializeComponent, so every row
        /// added to the layout is shown.
        /// </summary>
        public EmployeesDataAssignmentParameters(FormDefault formDefaultRef, FormMain main)
        {
            _formDefault = formDefaultRef;
            formMain = main;
            InitializeComponent();
        }

        /// <summary>
        /// The validation gate works as in the hour-bank panel: on failure nothing is copied and
        /// the form stays open.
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

            removeLunchHour = checkEditRemoveLunchHour.Checked ? 1 : 0;
            removeLunchHourWithouMoviments = checkEditRemoveLunchHourWithouMoviments.Checked ? 1 : 0;
            ignoreHolidays = checkEditIgnoreHolidays.Checked;
            ignoreExtraHours = checkEditIgnoreExtraHours.Checked;
            // This is copied as it stands. In this panel it only disables one check box and sets
            // no other field to null.
            differentConfigurations = checkEditDifferentConfigurations.Checked;
            // This value is formatted with the current culture, so 1.5 is stored as "1,5" where
            // the decimal separator is a comma.
            minExtraHoursToExport = spinEditMinExtraHoursToExport.Value.ToString();
            // "HH" gives a 24-hour clock, so 10 PM is stored as "22:00". Seconds are dropped.
            initExtraHourNightShift = timeEditInitExtraHourNightShift.Time.ToString("HH:mm");
            // The end time uses the same format, so a shift boundary at 6 AM is stored as "06:00".
            initExtraHourNightShiftEnd = timeEditInitExtraHourNightShiftEnd.Time.ToString("HH:mm");
            allowMobileMovement = checkEditAllowMobileMovement.Checked;
            allowPortalMovement = checkEditAllowPortalMovement.Checked;
            allowTeleworkMovement = checkEditAllowTeleworkMovement.Checked;
            allowDrag = checkEditAllowDrag.Checked;
            notAllowRemoveSendPosition = checkEditNotAllowRemoveSendPosition.Checked;
            needToSendDetails = checkEditNeedToSendDetails.Checked;
            // EditValue?.ToString() yields null instead of throwing when nothing is selected.
            gmtTime = lookUpEditGmtTime.EditValue?.ToString();
            // This is read even while the box is disabled by different configurations, so the
            // caller gets its last ticked state.
            usePackageHours = checkEditDefaultHourPackage.Checked;

            requiredApprovalMovementsOutsideSchedule = checkEditRequiredApprovalMovementsOutsideSchedule.Checked;
            // The approval handler clears this box each time approval is unticked. No handler acts
            // when this box is ticked while approval is off, so both fields are copied as they
            // stand.
            rejectedMovementsOutsideScheduleCreateMovementOnSchedule = checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked;
            allowOfflineMovements = checkEditAllowOfflineMovements.Checked;

            // The movement-count boxes are copied independently. Nothing in this panel stops more
            // than one of them from being ticked.
            mandatoryToMake2Movements = checkEditMandatoryToMake2Movements.Checked;
            mandatoryToMake4Movements = checkEditMandatoryToMake4Movements.Checked;
            sendDriveStatus = checkEditsendDriveStatus.Checked;
            mandatoryChooseTask = checkEditmandatoryChooseTask.Checked;
            // The one, two and four moves-a-day boxes are likewise copied separately, with no
            // handler linking them.
            oneMoveADay = checkEditoneMoveADay.Checked;
            twoMovesADay = checkEdittwoMovesADay.Checked;
            fourMovesADay = checkEditfourMovesADay.Checked;

            // Closing is the last step, so every field is already filled once the form is gone.
            ParentForm?.Close();
        }

        /// <summary>
        /// Cancel skips validation and copies nothing.
        /// </summary>
        private void SimpleButtonCancel_Click(object sender, EventArgs e)
        {
            // cancel is set before Close, so it is already true when the form's closing events
            // run.
            cancel = true;
            ParentForm?.Close();
        }

        /// <summary>
        /// The default hour-bank box is disabled while different configurations is ticked.
        /// Disabling it keeps its checked state.
        /// </summary>
        private void CheckEditDifferentConfigurations_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs only on a change. The box therefore starts enabled, matching
            // different configurations starting unticked.
            checkEditDefaultHourPackage.Enabled = !checkEditDifferentConfigurations.Checked;
        }

        /// <summary>
        /// The rejected-movement option depends on approval being required, so unticking approval
        /// clears it. Ticking approval again does not restore it.
        /// </summary>
        private void CheckEditRequiredApprovalMovementsOutsideSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkEditRequiredApprovalMovementsOutsideSchedule.Checked)
            {
                // The rejected box has no handler of its own, so setting it here raises nothing
                // further.
                checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Checked = false;
            }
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
            // base.Dispose disposes the child controls, layoutControl1 and its editors among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds each editor, adds it to layoutControl1 and binds it to a layout item in
        /// layoutControlGroup1 while layout is suspended. It then wires the two buttons and two
        /// CheckedChanged handlers, the only code here that reacts to input.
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
            checkEditRemoveLunchHour = new DevExpress.XtraEditors.CheckEdit();
            checkEditRemoveLunchHourWithouMoviments = new DevExpress.XtraEditors.CheckEdit();
            checkEditIgnoreHolidays = new DevExpress.XtraEditors.CheckEdit();
            checkEditIgnoreExtraHours = new DevExpress.XtraEditors.CheckEdit();
            spinEditMinExtraHoursToExport = new DevExpress.XtraEditors.SpinEdit();
            checkEditDifferentConfigurations = new DevExpress.XtraEditors.CheckEdit();
            timeEditInitExtraHourNightShift = new DevExpress.XtraEditors.TimeEdit();
            timeEditInitExtraHourNightShiftEnd = new DevExpress.XtraEditors.TimeEdit();
            checkEditAllowTeleworkMovement = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowPortalMovement = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowMobileMovement = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowDrag = new DevExpress.XtraEditors.CheckEdit();
            checkEditNotAllowRemoveSendPosition = new DevExpress.XtraEditors.CheckEdit();
            checkEditNeedToSendDetails = new DevExpress.XtraEditors.CheckEdit();
            lookUpEditGmtTime = new DevExpress.XtraEditors.LookUpEdit();
            checkEditRequiredApprovalMovementsOutsideSchedule = new DevExpress.XtraEditors.CheckEdit();
            checkEditDefaultHourPackage = new DevExpress.XtraEditors.CheckEdit();
            checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule = new DevExpress.XtraEditors.CheckEdit();
            checkEditAllowOfflineMovements = new DevExpress.XtraEditors.CheckEdit();
            checkEditMandatoryToMake4Movements = new DevExpress.XtraEditors.CheckEdit();
            checkEditMandatoryToMake2Movements = new DevExpress.XtraEditors.CheckEdit();
            checkEditsendDriveStatus = new DevExpress.XtraEditors.CheckEdit();
            checkEditmandatoryChooseTask = new DevExpress.XtraEditors.CheckEdit();
            checkEditfourMovesADay = new DevExpress.XtraEditors.CheckEdit();
            checkEdittwoMovesADay = new DevExpress.XtraEditors.CheckEdit();
            checkEditoneMoveADay = new DevExpress.XtraEditors.CheckEdit();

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
            layoutControlItemNeedToSendDetails = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemNotAllowRemoveSendPosition = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGmtTime = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRequiredApprovalMovementsOutsideSchedule = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDefaultHourPackage = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemRejectedMovementsOutsideScheduleCreateMovementOnSchedule = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemAllowOfflineMovements = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemsendDriveStatus = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemfourMovesADay = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemtwoMovesADay = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemoneMoveADay = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();

            layoutControl1.SuspendLayout();
            SuspendLayout();

            layoutControl1.Controls.AddRange(new Control[]
            {
                simpleButtonSave,
                simpleButtonCancel,
                checkEditRemoveLunchHour,
                checkEditRemoveLunchHourWithouMoviments,
                checkEditIgnoreHolidays,
                checkEditIgnoreExtraHours,
                spinEditMinExtraHoursToExport,
                checkEditDifferentConfigurations,
                timeEditInitExtraHourNightShift,
                timeEditInitExtraHourNightShiftEnd,
                checkEditAllowTeleworkMovement,
                checkEditAllowPortalMovement,
                checkEditAllowMobileMovement,
                checkEditAllowDrag,
                checkEditNotAllowRemoveSendPosition,
                checkEditNeedToSendDetails,
                lookUpEditGmtTime,
                checkEditRequiredApprovalMovementsOutsideSchedule,
                checkEditDefaultHourPackage,
                checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule,
                checkEditAllowOfflineMovements,
                checkEditMandatoryToMake4Movements,
                checkEditMandatoryToMake2Movements,
                checkEditsendDriveStatus,
                checkEditmandatoryChooseTask,
                checkEditfourMovesADay,
                checkEdittwoMovesADay,
                checkEditoneMoveADay
            });
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;

            layoutControlItem2.Control = simpleButtonSave;
            layoutControlItem9.Control = simpleButtonCancel;
            layoutControlItem1.Control = checkEditRemoveLunchHour;
            layoutControlItem3.Control = checkEditRemoveLunchHourWithouMoviments;
            layoutControlItem4.Control = checkEditIgnoreHolidays;
            layoutControlItem5.Control = checkEditIgnoreExtraHours;
            layoutControlItem6.Control = spinEditMinExtraHoursToExport;
            layoutControlItem7.Control = checkEditDifferentConfigurations;
            layoutControlItem8.Control = timeEditInitExtraHourNightShift;
            layoutControlItem10.Control = timeEditInitExtraHourNightShiftEnd;
            layoutControlItem11.Control = checkEditAllowTeleworkMovement;
            layoutControlItem12.Control = checkEditAllowPortalMovement;
            layoutControlItem13.Control = checkEditAllowMobileMovement;
            layoutControlItem14.Control = checkEditAllowDrag;
            layoutControlItemNotAllowRemoveSendPosition.Control = checkEditNotAllowRemoveSendPosition;
            layoutControlItemNeedToSendDetails.Control = checkEditNeedToSendDetails;
            layoutControlItemGmtTime.Control = lookUpEditGmtTime;
            layoutControlItemRequiredApprovalMovementsOutsideSchedule.Control = checkEditRequiredApprovalMovementsOutsideSchedule;
            layoutControlItemDefaultHourPackage.Control = checkEditDefaultHourPackage;
            layoutControlItemRejectedMovementsOutsideScheduleCreateMovementOnSchedule.Control = checkEditRejectedMovementsOutsideScheduleCreateMovementOnSchedule;
            layoutControlItemAllowOfflineMovements.Control = checkEditAllowOfflineMovements;
            layoutControlItem16.Control = checkEditMandatoryToMake4Movements;
            layoutControlItem15.Control = checkEditMandatoryToMake2Movements;
            layoutControlItemsendDriveStatus.Control = checkEditsendDriveStatus;
            layoutControlItem17.Control = checkEditmandatoryChooseTask;
            layoutControlItemfourMovesADay.Control = checkEditfourMovesADay;
            layoutControlItemtwoMovesADay.Control = checkEdittwoMovesADay;
            layoutControlItemoneMoveADay.Control = checkEditoneMoveADay;

            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItemDefaultHourPackage,
                layoutControlItem8,
                layoutControlItem10,
                layoutControlItemGmtTime,
                layoutControlItem13,
                layoutControlItem12,
                layoutControlItem11,
                layoutControlItem14,
                layoutControlItemNotAllowRemoveSendPosition,
                layoutControlItemNeedToSendDetails,
                layoutControlItemRequiredApprovalMovementsOutsideSchedule,
                layoutControlItemRejectedMovementsOutsideScheduleCreateMovementOnSchedule,
                layoutControlItemAllowOfflineMovements,
                layoutControlItem15,
                layoutControlItem16,
                layoutControlItemsendDriveStatus,
                layoutControlItem17,
                layoutControlItemoneMoveADay,
                layoutControlItemtwoMovesADay,
                layoutControlItemfourMovesADay,
                emptySpaceItem2,
                emptySpaceItem1,
                layoutControlItem2,
                layoutControlItem9
            });

            dxErrorProvider1.ContainerControl = this;

            simpleButtonSave.Click += SimpleButtonSave_Click;
            simpleButtonCancel.Click += SimpleButtonCancel_Click;
            checkEditDifferentConfigurations.CheckedChanged += CheckEditDifferentConfigurations_CheckedChanged;
            checkEditRequiredApprovalMovementsOutsideSchedule.CheckedChanged += CheckEditRequiredApprovalMovementsOutsideSchedule_CheckedChanged;

            Controls.Add(layoutControl1);
            Name = "EmployeesDataAssignmentParameters";
            layoutControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
