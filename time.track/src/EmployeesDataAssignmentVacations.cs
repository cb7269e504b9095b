/*
 * Lets the user enter a vacation record (year, total, older, code, notes) for the employee row
 * focused in the FormDefault employees grid. The constructor only sets captions. The save handler
 * requires a year, limits the code and notes lengths, and checks that total and older are numeric.
 * checks_values then turns the inputs into the public fields, using defaults for empty boxes. The
 * vacations insert check runs with the year as text and the focused assignment ID, and the hosting
 * form closes, asking first when quantity is 0 and the permissions setting is enabled.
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
    public partial class EmployeesDataAssignmentVacations : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly FormDefault _formDefault;
        /// <summary>
        /// Supplies HandleException for errors during the save.
        /// </summary>
        private readonly FormMain main;

        #region Public Properties
        /// <summary>
        /// A value of 0, with the permissions setting enabled, brings up the confirmation prompt
        /// before the form closes.
        /// </summary>
        public double quantity;

        public double waste;
        public bool packageHours;
        public bool useSchedule;
        /// <summary>
        /// year, total, older, code and notes are set by checks_values after validation passes.
        /// </summary>
        public int year;
        public int total;
        public int older;
        public string code;
        public string notes;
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
        private DevExpress.XtraEditors.DateEdit dateEditVacationsResumeYear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEditVacationsTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEditVacationsOlder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditVacationsCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditVacationsNotes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        public EmployeesDataAssignmentVacations(FormDefault formDefaultRef, FormMain main)
        {
            InitializeComponent();

            Name = FormsAssistant.LAYOUT_EMPLOYEES_VACATIONS_USER_CONTROL;
            
            _formDefault = formDefaultRef;
            this.main = main;

            SetMultilanguageControls();
        }

        private void EmployeesDataAssignmentVacations_Load(object c, EventArgs e)
        {
            cancel = false;
            // Focus starts on the year, the only mandatory field.
            dateEditVacationsResumeYear.Focus();
        }

        
        /// <summary>
        /// Checks are registered on cv, and only a null show_warning result reaches the insert
        /// check; otherwise the messages are shown with OK.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);
            // Only the year is mandatory; total, older, code and notes may be empty.
            cv.is_mandatory(Convert.ToString(dateEditVacationsResumeYear.EditValue), "ALERT_VACATIONS_RESUME_YEAR");

            // The code is limited to 10 characters and the notes to 50.
            cv.is_max(textEditVacationsCode.Text, 10, "ALERT_VACATIONS_CODE");
            cv.is_max(textEditVacationsNotes.Text, 50, "ALERT_NOTES");

            // Both must pass a numeric check before checks_values parses them.
            cv.is_numeric(textEditVacationsTotal.Text, "ALERT_VACATIONS_TOTAL");
            cv.is_numeric(textEditVacationsOlder.Text, "ALERT_VACATIONS_OLDER");

            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null )
            {
                try
                {
                    checks_values();
                    employee_base_values check = new employee_base_values();
                    // The year goes to the check as text, together with the focused assignment ID,
                    // which is unboxed to int and throws on null or non-int.
                    check.check_before_insert_vacations(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, year.ToString(), (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_VACATIONS"));

                    configurations conf = new configurations();
                    // Example: quantity 0 with the setting exactly "ENABLED" asks first; any other
                    // quantity or setting text closes at once.
                    if (quantity == 0 && conf.load("TIMETRACK_PERMISSIONS_VALUES") == "ENABLED")
                    {
                        bool error = false;
                        message = useSchedule == true ? lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_SHIFT_ZERO_BOX) : lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_ZERO_BOX);
                        messageBoxIcon = MessageBoxIcon.Question;
                        // true closes the form as saved; false sends focus back to the year
                        // editor.
                        error = await MessageBoxAsync.Show(MessageBoxButtons.OKCancel, Cursor.Position, messageBoxIcon, default, message: message);
                        if (error == true)
                        {
                            cancel = true;
                            this.FindForm().Close();
                        }
                        else
                            dateEditVacationsResumeYear.Focus();
                    }
                    else
                    {
                        cancel = true;
                        this.FindForm().Close();
                    }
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

        /// <summary>
        /// Check and set the previous values
        /// </summary>
        private void checks_values()
        {
            // camp is reused for each number, and reset to 0 before each one, so an empty box
            // gives 0.
            int camp = 0;
            // An empty year box falls back to DateTime.Now.Year; otherwise the date editor's value
            // from dxi.Ivalue is converted to int.
            if (dateEditVacationsResumeYear.Text != String.Empty)
                camp = Convert.ToInt32(dxi.Ivalue(dateEditVacationsResumeYear));
            else camp = DateTime.Now.Year;
            
            year = camp;
            
            camp = 0;
            // Empty text leaves total at 0. Otherwise the (int) cast drops any fraction from
            // thp.string_to_decimal, so "12.7" gives 12.
            if (textEditVacationsTotal.Text != String.Empty)
                camp = ((int)thp.string_to_decimal(textEditVacationsTotal.Text));

            total = camp;

            // older follows the same rule: empty gives 0, and any fraction is cut off.
            camp = 0;
            if (textEditVacationsOlder.Text != String.Empty)
                camp = ((int)thp.string_to_decimal(textEditVacationsOlder.Text));

            older = camp;

            // Code and notes are stored as dxi.Ivalue returns them for the two text editors.
            code = dxi.Ivalue(textEditVacationsCode);
            notes = dxi.Ivalue(textEditVacationsNotes);
        }

        /// <summary>
        /// The components container is released only when disposing is true; the base Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the year, code and notes labels are set here, each from lg.sl plus a colon.
        /// </summary>
        private void SetMultilanguageControls()
        {
            this.simpleButtonSave.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_SAVE);
            this.simpleButtonCancel.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CANCEL);

            this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_YEAR) + ":";
            this.layoutControlItem5.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_CODE) + ":";
            this.layoutControlItem6.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_NOTES) + ":";
        }
    }
}
