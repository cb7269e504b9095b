/*
 * Lets the user pick a skill and a date for the employee row focused in the FormDefault employees
 * grid. The constructor loads the skills lookup and sets the date to now. The save handler
 * validates both inputs and fills idSkill and date. It then runs the skill insert check on the
 * focused row and closes the hosting form straight away, without any quantity prompt. cancel is
 * reset on Load and set true only just before that close; errors go to FormMain.HandleException
 * and keep the form open.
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
	public partial class EmployeesDataAssignmentSkills : DevExpress.XtraEditors.XtraUserControl
	{
        private readonly FormDefault _formDefault;
        /// <summary>
        /// Supplies the skills table for the lookup and HandleException for save errors.
        /// </summary>
        private readonly FormMain main;

        #region Public Properties
        public string idSkill;
        /// <summary>
        /// Set from the date editor only after validation passes.
        /// </summary>
        public DateTime date;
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
        private DevExpress.XtraEditors.DateEdit dateEditBeginDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSkill;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        public EmployeesDataAssignmentSkills(FormDefault formDefaultRef, FormMain main)
		{
			InitializeComponent();

            Name = FormsAssistant.LAYOUT_EMPLOYEES_SKILLS_USER_CONTROL;
            
            _formDefault = formDefaultRef;
            this.main = main;

            SetMultilanguageControls();
            loadLookUps();
            
            // Defaults to the current moment, including the time of day.
            dateEditBeginDate.DateTime = DateTime.Now;
        }

        private void EmployeesDataAssignmentSkills_Load(object c, EventArgs e)
        {
            cancel = false;            
            dateEditBeginDate.Focus();
        }
      
        /// <summary>
        /// Checks are registered on cv, and a null show_warning result is the only way to reach the
        /// insert check.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);

            // The date must be both present and a valid date before the skill is checked.
            cv.is_mandatory(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_date(Convert.ToString(dateEditBeginDate.EditValue), "ALERT_START_DATE");
            cv.is_mandatory(Convert.ToString(lookUpEditSkill.EditValue), "ALERT_SKILL_NAME");

            // Reads ID_SKILL from the row the current value selects, which tests that the value
            // matches a listed skill.
            cv.is_LookUpEditValue(Convert.ToString(lookUpEditSkill.GetColumnValue("ID_SKILL")), "SKILL_NAME_DOES_NOT_EXIST");


            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null)
            {
                try
                {
                    checks_lookups();
                    checks_inputs();

                    employee_base_values check = new employee_base_values();
                    // Only the date and the focused assignment ID go to the check. Unboxing that
                    // cell to int throws on null or non-int, and the catch reports it.
                    check.check_before_insert_skill(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, date, (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_SKILLS"));

                    // No confirmation step here: an insert check that returns without throwing
                    // closes the form as saved.
                    cancel = true;
                    this.FindForm().Close();
                }
                catch (Exception ex)
                {
                    // cancel stays false and the form stays open.
                    main.HandleException(ex, this.Name, this.Tag.ToString());
                }
            }
            else
            {
                bool error = await MessageBoxAsync.Show(MessageBoxButtons.OK, Cursor.Position, messageBoxIcon, default, message: message);
            }
        }

        private void checks_inputs()
        {
            // The unboxing cast relies on is_date having passed.
            this.date = (DateTime)dateEditBeginDate.EditValue;
        }

        private void checks_lookups()
        {
            // Keeps the selected skill's ID as text from the ID_SKILL column built in loadLookUps.
            idSkill = dxi.Ivalue(lookUpEditSkill, "ID_SKILL").ToString();
        }

        /// <summary>
        /// The rows the lookup offers, with the column the save reads.
        /// </summary>
        private void loadLookUps()
        {
            DataTable table = main.database.getAllSkills();
            // ID_SKILL copies idSkill as a string and is the value member, so the lookup's
            // EditValue is a string.
            table.Columns.Add("ID_SKILL", typeof(string), "idSkill");
            lookUpEditSkill.Properties.DataSource = table;
            lookUpEditSkill.Properties.DisplayMember = "name";
            lookUpEditSkill.Properties.ValueMember = "ID_SKILL";
        }

        /// <summary>
        /// The components container is released only on an explicit Dispose; the base call always
        /// follows.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing) components?.Dispose(); base.Dispose(disposing); }

		private void SetMultilanguageControls()
		{
			this.simpleButtonSave.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SAVE);
			this.simpleButtonCancel.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CANCEL);

			this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SKILL);
			this.layoutControlItem3.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_START_DATE);
		}
	}
}
