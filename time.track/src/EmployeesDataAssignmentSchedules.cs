/*
 * Lets the user pick a schedule, drawn from the enabled profiles, plus a start and end date for
 * the employee row focused in the FormDefault employees grid. The constructor loads the filtered
 * lookup and sets both dates to now. Saving validates the inputs and copies them into public
 * fields through checks_lookups and checks_beginEnddate. It then runs the schedule insert check
 * against the focused row and closes the hosting form, asking first when quantity is 0 and the
 * permissions setting is enabled. cancel is reset on Load and set true only where the form is
 * closed.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using ClosedXML;
using DevExpress.XtraTreeList.Nodes;
using ClosedXML.Excel;
using log4net;
using System.Security.Cryptography.X509Certificates;

namespace time.track
{
	[ToolboxItem(false)]
	public partial class EmployeesDataAssignmentSchedules : DevExpress.XtraEditors.XtraUserControl
	{
		private readonly FormMain formMain;
		/// <summary>
		/// Supplies the employees grid and view; the focused row of the view gives the schedule
		/// assignment ID.
		/// </summary>
		private readonly FormDefault _formDefault;

		#region Public Properties
		/// <summary>
		/// A value of 0, with the permissions setting enabled, makes the save ask for confirmation
		/// before closing.
		/// </summary>
		public double quantity;

		public double waste;
        public bool packageHours;
        public bool useSchedule;
        public string idSchedules;
        public DateTime startDate;
        public DateTime endDate;
        /// <summary>
        /// False after Load; true only right before the form closes after a passed insert check.
        /// </summary>
        public bool cancel;
        #endregion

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
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.DateEdit dateEditBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.DateEdit dateEditEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        public EmployeesDataAssignmentSchedules(FormDefault formDefaultRef, FormMain main)
		{
			// The controls that the captions, lookup and dates below refer to have to exist first.
			InitializeComponent();

            Name = FormsAssistant.LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL;
            
            formMain = main;
            _formDefault = formDefaultRef;

            SetMultilanguageControls();
            loadLookUps();
            
            // Both dates default to the current moment, including the time of day.
            dateEditBeginDate.DateTime = DateTime.Now;
            dateEditEndDate.DateTime = DateTime.Now;
        }

        private void EmployeesDataAssignmentSchedules_Load(object c, EventArgs e)
        {
            cancel = false;

            dateEditBeginDate.Focus();
        }

        
        /// <summary>
        /// Validation runs first. Only a null show_warning result leads to the insert check;
        /// otherwise the messages are shown with OK and nothing is saved.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);
            // A null EditValue becomes "" through Convert.ToString, so an unselected lookup is
            // reported as missing.
            cv.is_mandatory(Convert.ToString(lookUpEditSchedule.EditValue), "SCHEDULES_NAME");
            cv.is_mandatory(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_mandatory(Convert.ToString(dateEditEndDate.EditValue), "ALERT_FINISH_DATE");
            
            cv.is_date(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_date(Convert.ToString(dateEditEndDate.EditValue), "ALERT_FINISH_DATE");

            // Reads ID_SCHEDULES from the row the current value selects, which tests that the
            // value matches a listed profile.
            cv.is_LookUpEditValue(Convert.ToString(lookUpEditSchedule.GetColumnValue("ID_SCHEDULES")) , "SCHEDULES_NAME_DOES_NOT_EXIST");


            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null)
            {
                try
                {
                    // startDate and endDate must be set before the insert check, which takes them
                    // as arguments.
                    checks_lookups();
                    checks_beginEnddate();

                    employee_base_beginend_date check = new employee_base_beginend_date();
                    // The focused cell is unboxed to int; a null or non-int value throws and is
                    // reported through the catch.
                    check.check_before_insert_schedule(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, startDate, endDate, (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_SCHEDULES"), quantity, useSchedule);

                    configurations conf = new configurations();
                    // Example: quantity 0 with the setting exactly "ENABLED" leads to the prompt;
                    // any other quantity or setting text closes the form directly.
                    if (quantity == 0 && conf.load("TIMETRACK_PERMISSIONS_VALUES") == "ENABLED")
                    {
                        bool error = false;
                        message = useSchedule == true ? lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_SHIFT_ZERO_BOX) : lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_ZERO_BOX);
                        messageBoxIcon = MessageBoxIcon.Question;
                        // true closes the form as saved. false returns focus to the start date and
                        // leaves cancel false.
                        error = await MessageBoxAsync.Show(MessageBoxButtons.OKCancel, Cursor.Position, messageBoxIcon, default, message: message);
                        if (error == true)
                        {
                            cancel = true;
                            this.FindForm().Close();
                        }
                        else
                            dateEditBeginDate.Focus();
                    }
                    else
                    {
                        cancel = true;
                        this.FindForm().Close();
                    }
                }
                catch (Exception ex)
                {
                    // The form stays open with cancel false; the error, with this control's Name
                    // and Tag, goes to FormMain.
                    formMain.HandleException(ex, this.Name, this.Tag.ToString());
                }
            }
            else
            {
                bool error = await MessageBoxAsync.Show(MessageBoxButtons.OK, Cursor.Position, messageBoxIcon, default, message: message);
            }
        }

        private void checks_beginEnddate()
        {
            // The unboxing casts rely on the is_date checks having passed; anything else throws
            // into the save handler's catch.
            this.startDate = (DateTime)dateEditBeginDate.EditValue;
            this.endDate = (DateTime)dateEditEndDate.EditValue;
        }

        private void checks_lookups()
        {
            // Stores the selected profile's ID_SCHEDULES text, the column added in loadLookUps.
            idSchedules = dxi.Ivalue(lookUpEditSchedule, "ID_SCHEDULES").ToString();
        }

        /// <summary>
        /// The rows the lookup offers, with the column the save reads.
        /// </summary>
        private void loadLookUps()
        {
            // The schedules given to employees are the enabled profiles.
            DataTable table = formMain.database.getAllProfiles("");
            // The filter keeps rows whose enabled column equals 1 and acts only on DefaultView,
            // not on the table itself.
            table.DefaultView.RowFilter = "enabled = 1";
            // ToTable copies just the filtered rows into a new table, so disabled profiles are not
            // offered.
            table = table.DefaultView.ToTable();
            // ID_SCHEDULES mirrors idProfile as a string and serves as the value member, so
            // selected values are strings.
            table.Columns.Add("ID_SCHEDULES", typeof(string), "idProfile");
            lookUpEditSchedule.Properties.DataSource = table;
            lookUpEditSchedule.Properties.DisplayMember = "name";
            lookUpEditSchedule.Properties.ValueMember = "ID_SCHEDULES";
        }

        /// <summary>
        /// The components container is released only when disposing is true; the base Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void SetMultilanguageControls()
		{
			this.simpleButtonSave.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SAVE);
			this.simpleButtonCancel.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CANCEL);
			
			this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SCHEDULE);
			this.layoutControlItem3.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE);
			this.layoutControlItem4.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_END_DATE);
		}
	}
}
