/*
 * Collects the details of one training entry for the employee row focused in the FormDefault
 * employees grid. The constructor sets captions and defaults the training date to now; there is no
 * lookup to load. The save handler checks that the name and date are present, that hours and value
 * are numeric, and that each text stays within its length limit. It then copies every input into
 * public fields through checks_values, runs the training insert check with the date and the
 * focused assignment ID, and closes the hosting form. cancel is reset on Load and set true only
 * right before that close.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Export.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ClosedXML.Excel;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class EmployeesDataAssignmentTraining : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly FormDefault _formDefault;
        /// <summary>
        /// Supplies HandleException for errors during the save.
        /// </summary>
        private readonly FormMain main;

        #region Public Properties
        /// <summary>
        /// These fields are filled by checks_values only after validation passes; the insert check
        /// itself receives only date.
        /// </summary>
        public string name;
        public DateTime date;
        public string description;
        /// <summary>
        /// Parsed from the hours text as a whole number, so the text must hold an integer.
        /// </summary>
        public int hours;
        public bool presence;
        public bool efficiency;
        public string area;
        public string initiative;
        public string schedule;
        public string entity;
        public string certified;
        public string theme;
        public string entityName;
        public string value;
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
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEditTrainingName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditEfficiency;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditPresence;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditTrainingDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.DateEdit dateEditTraining;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEditTrainingHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditTrainingArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEditTrainingInitiative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEditTrainingSchedule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit textEditTrainingEntity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.TextEdit textEditTrainingCertified;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEditTrainingTheme;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.TextEdit textEditTrainingEntityName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textEditTrainingValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;

        public EmployeesDataAssignmentTraining(FormDefault formDefaultRef, FormMain main)
        {
            // The text, check and date editors the code below sets must exist first.
            InitializeComponent();

            Name = FormsAssistant.LAYOUT_EMPLOYEES_TRAINING_USER_CONTROL;
            
            _formDefault = formDefaultRef;
            this.main = main;

            SetMultilanguageControls();
            
            // The default date holds the current moment, including the time of day.
            dateEditTraining.DateTime = DateTime.Now;

        }

        private void EmployeesDataAssignmentTraining_Load(object c, EventArgs e)
        {
            cancel = false;

            // Focus starts on the name, the first mandatory field.
            textEditTrainingName.Focus();
        }

        
        /// <summary>
        /// Every rule is registered on cv before show_warning. A null result leads to the save; any
        /// text is shown with OK and the form stays open.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);
            // Only the name and the date are mandatory; the other texts may be left empty.
            cv.is_mandatory(textEditTrainingName.Text, "TRAINING_NAME");
            cv.is_mandatory(Convert.ToString(dateEditTraining.EditValue), "TRAINING_DATE");
            
            // Both hours and value must pass a numeric check before checks_values converts them.
            cv.is_numeric(textEditTrainingHours.Text, "TRAINING_HOURS");
            cv.is_numeric(textEditTrainingValue.Text, "TRAINING_VALUE");
            // Each is_max call caps the text length: 50 for the free texts, 3 for hours, 19 for
            // value.
            cv.is_max(textEditTrainingName.Text, 50, "TRAINING_NAME");
            cv.is_max(textEditTrainingDescription.Text, 50, "TRAINING_DESCRIPTION");
            // With a limit of 3 characters, hours can be at most "999".
            cv.is_max(textEditTrainingHours.Text, 3, "TRAINING_HOURS");
            cv.is_max(textEditTrainingArea.Text, 50, "TRAINING_AREA");
            cv.is_max(textEditTrainingInitiative.Text, 50, "TRAINING_INITIATIVE");
            cv.is_max(textEditTrainingSchedule.Text, 50, "TRAINING_SCHEDULE");
            cv.is_max(textEditTrainingEntity.Text, 50, "TRAINING_ENTITY");
            cv.is_max(textEditTrainingCertified.Text, 50, "TRAINING_CERTIFIED");
            cv.is_max(textEditTrainingTheme.Text, 50, "TRAINING_THEME");
            cv.is_max(textEditTrainingEntityName.Text, 50, "TRAINING_ENTITY_NAME");
            cv.is_max(textEditTrainingValue.Text, 19, "TRAINING_VALUE");



            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null)
            {
                try
                {
                    // Runs before the insert check because the check reads date from the field
                    // this sets.
                    checks_values();

                    employee_base_values check = new employee_base_values();
                    // The focused cell is unboxed to int; a null or non-int value throws into the
                    // catch below.
                    check.check_before_insert_trainings(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, date, (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_TRAINING"));

                    // No confirmation step here: a check that returns without throwing closes the
                    // form as saved.
                    cancel = true;
                    this.FindForm().Close();
                }
                catch (Exception ex)
                {
                    // cancel stays false, so the form stays open after the error is reported.
                    main.HandleException(ex, this.Name, this.Tag.ToString());
                }
            }
            else
            {
                bool error = await MessageBoxAsync.Show(MessageBoxButtons.OK, Cursor.Position, messageBoxIcon, default, message: message);
            }
        }

        /// <summary>
        /// Check and set the previous values
        /// </summary>
        private void checks_values()
        {
            // The date is read through dxi.Ivalue and converted with Convert.ToDateTime.
            date = Convert.ToDateTime(dxi.Ivalue(dateEditTraining));
            // These assignments take dxi.Ivalue's result straight into string fields, so the
            // overload for a text editor yields a string.
            description = dxi.Ivalue(textEditTrainingDescription);
            // Convert.ToInt32 on a string accepts whole numbers only: "12" gives 12, while "1.5"
            // throws FormatException, which the save handler's catch receives.
            hours = Convert.ToInt32(dxi.Ivalue(textEditTrainingHours));
            // Both check editors are turned into bools with Convert.ToBoolean.
            presence = Convert.ToBoolean(dxi.Ivalue(checkEditPresence));
            efficiency = Convert.ToBoolean(dxi.Ivalue(checkEditEfficiency));
            area = dxi.Ivalue(textEditTrainingArea);
            initiative = dxi.Ivalue(textEditTrainingInitiative);
            schedule = dxi.Ivalue(textEditTrainingSchedule);
            entity = dxi.Ivalue(textEditTrainingEntity);
            certified = dxi.Ivalue(textEditTrainingCertified);
            theme = dxi.Ivalue(textEditTrainingTheme);
            entityName = dxi.Ivalue(textEditTrainingEntityName);
            value = dxi.Ivalue(textEditTrainingValue);

            // The name is taken straight from the editor's Text, not through dxi.Ivalue like the
            // other fields.
            name = textEditTrainingName.Text;
        }

        /// <summary>
        /// The components container is released only when disposing is true; the base Dispose
        /// always runs.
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
            
            // Each label is built from lg.sl with a FormsAssistant key plus a trailing colon.
            this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_NAME) + ":";
            this.layoutControlItem3.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_PRESENCE) + ":";
            this.layoutControlItem4.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_EFFICIENCY) + ":";

            this.layoutControlItem5.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_DESCRIPTION)+ ":";
            this.layoutControlItem6.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_DATE) + ":";
            this.layoutControlItem7.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_HOURS) + ":";
            this.layoutControlItem8.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_AREA) + ":";
            this.layoutControlItem10.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_INITIATIVE) + ":";
            this.layoutControlItem11.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SCHEDULE) + ":";
            this.layoutControlItem12.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_ENTITY) + ":";
            this.layoutControlItem13.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CERTIFIED) + ":";
            this.layoutControlItem14.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_THEME) + ":";
            this.layoutControlItem15.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_ENTITY_NAME) + ":";
            this.layoutControlItem16.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_VALUE) + ":";

        }
    }
}
