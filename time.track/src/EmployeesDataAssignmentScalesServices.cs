/*
 * Lets the user pick a scale or service and a start and end date for the employee row focused in
 * the FormDefault employees grid. The constructor fills the lookup and sets both dates to now. The
 * save handler validates the inputs, then copies them into public fields through checks_lookups
 * and checks_beginEnddate. It runs the insert check against the focused grid row and closes the
 * hosting form, asking first when quantity is 0 and the permissions setting is enabled. The public
 * cancel field is false after Load and becomes true only on the two paths that close the form;
 * errors go to FormMain.HandleException and leave the form open.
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
	public partial class EmployeesDataAssignmentScalesServices : DevExpress.XtraEditors.XtraUserControl
	{
		private readonly FormMain formMain;
		/// <summary>
		/// Its employees grid and view go to the insert check, and the view's focused row supplies
		/// the assignment ID.
		/// </summary>
		private readonly FormDefault _formDefault;

		#region Public Properties
		/// <summary>
		/// The save handler reads this: 0, together with the permissions setting, decides whether a
		/// confirmation prompt appears.
		/// </summary>
		public double quantity;

		public double waste;
        public bool packageHours;
        public bool useSchedule;
        /// <summary>
        /// These three are filled only after validation passes, just before the insert check reads
        /// them.
        /// </summary>
        public string idScalesServices;
        public DateTime startDate;
        public DateTime endDate;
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

        public EmployeesDataAssignmentScalesServices(FormDefault formDefaultRef, FormMain main)
		{
			// The controls held in the fields below must exist before captions, data sources and
			// dates are set on them, so this call comes first.
			InitializeComponent();

            // This Name is passed to HandleException, so it identifies the control when a save
            // fails.
            Name = FormsAssistant.LAYOUT_EMPLOYEES_SCALESSERVICES_USER_CONTROL;
            
            formMain = main;
            _formDefault = formDefaultRef;

            SetMultilanguageControls();
            loadLookUps();
            
            // DateTime.Now includes the time of day, so both defaults hold the current moment
            // rather than midnight.
            dateEditBeginDate.DateTime = DateTime.Now;
            dateEditEndDate.DateTime = DateTime.Now;
        }

        private void EmployeesDataAssignmentScalesServices_Load(object c, EventArgs e)
        {
            cancel = false;

            dateEditBeginDate.Focus();
        }

        
        /// <summary>
        /// All checks are registered on cv first. The save goes on only if show_warning returns
        /// null; otherwise the collected text is shown with an OK button and the dialog stays open
        /// for correction.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);
            // Convert.ToString turns a null EditValue into an empty string, so an empty editor
            // reaches the mandatory check as "" rather than null.
            cv.is_mandatory(Convert.ToString(lookUpEditSchedule.EditValue), "SCALES_SERVICES_NAME");
            cv.is_mandatory(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_mandatory(Convert.ToString(dateEditEndDate.EditValue), "ALERT_FINISH_DATE");
            
            cv.is_date(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_date(Convert.ToString(dateEditEndDate.EditValue), "ALERT_FINISH_DATE");

            // Tests the CODE cell of the row that the current edit value selects, separately from
            // the mandatory check on the raw edit value.
            cv.is_LookUpEditValue(Convert.ToString(lookUpEditSchedule.GetColumnValue("CODE")) , "SCALES_SERVICES_NAME_DOES_NOT_EXIST");


            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null)
            {
                try
                {
                    // The fields must be filled first because the insert check takes startDate and
                    // endDate from them.
                    checks_lookups();
                    checks_beginEnddate();

                    employee_base_beginend_date check = new employee_base_beginend_date();
                    // The unboxing cast requires the focused cell to hold an int; a null or any
                    // other type throws, and the catch below reports it while the form stays open.
                    check.check_before_insert_scalservice(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, startDate, endDate, (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_SCALES_SERVICES"), quantity, useSchedule);

                    configurations conf = new configurations();
                    // Example: quantity 0 with the setting exactly "ENABLED" shows the prompt.
                    // Quantity 2.5, or any other setting text (the comparison is case-sensitive),
                    // closes the form at once.
                    if (quantity == 0 && conf.load("TIMETRACK_PERMISSIONS_VALUES") == "ENABLED")
                    {
                        bool error = false;
                        message = useSchedule == true ? lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_SHIFT_ZERO_BOX) : lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_ZERO_BOX);
                        messageBoxIcon = MessageBoxIcon.Question;
                        // A true result counts as confirmation and closes the form. False puts
                        // focus back on the start date so the user can change the input.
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
                    // Anything thrown while reading the inputs, casting the focused cell or
                    // running the insert check ends here, so cancel stays false.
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
            // The unboxing casts depend on is_date having passed; a non-DateTime EditValue throws
            // into the save handler's catch.
            this.startDate = (DateTime)dateEditBeginDate.EditValue;
            this.endDate = (DateTime)dateEditEndDate.EditValue;
        }

        private void checks_lookups()
        {
            idScalesServices = dxi.Ivalue(lookUpEditSchedule, "CODE").ToString();
        }

        /// <summary>
        /// The rows the lookup offers, with the column the save reads.
        /// </summary>
        private void loadLookUps()
        {
            // The scales and services the user may give (all of them, or those of his scales).
            DataTable table = formMain.logicLayer.Parameters.UserAutentication != null && !formMain.logicLayer.Parameters.UserAutentication.AllScalesAvailable
                ? formMain.database.GetUsersScales(formMain.logicLayer.Parameters.UserAutentication.IdUser)
                : formMain.database.GetAllscalesServices();
            // This expression column copies id_ScalesServices as text (an id 7 becomes "7"). It is
            // the value member, so EditValue and the CODE reads during save are strings.
            table.Columns.Add("CODE", typeof(string), "id_ScalesServices");
            lookUpEditSchedule.Properties.DataSource = table;
            lookUpEditSchedule.Properties.DisplayMember = "name";
            lookUpEditSchedule.Properties.ValueMember = "CODE";
        }

        /// <summary>
        /// The components container is released only on an explicit Dispose (disposing true), not
        /// from a finalizer; the base call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

		/// <summary>
		/// Sets the two button captions and the three input labels, each from lg.sl with a
		/// FormsAssistant key.
		/// </summary>
		private void SetMultilanguageControls()
		{
			this.simpleButtonSave.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SAVE);
			this.simpleButtonCancel.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CANCEL);
			
			this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SCALE_SERVICE);
			this.layoutControlItem3.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE);
			this.layoutControlItem4.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_END_DATE);
		}
	}
}
