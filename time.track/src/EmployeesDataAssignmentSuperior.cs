/*
 * Lets the user pick a superior from the employees table, with a level and a type of level, for
 * the employee row focused in the FormDefault employees grid. The constructor loads the lookup
 * from a copy of FormMain's employees table. Saving validates the lookup and the type of level,
 * then fills level, typeOfLevel and idSuperior. It runs the superior insert check on the focused
 * row and closes the hosting form, asking first when quantity is 0 and the permissions setting is
 * enabled. cancel is reset on Load and set true only right before a close.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;




using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ClosedXML.Excel;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting.Export.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using ClosedXML;
using DevExpress.XtraCharts.Native;
using System.Security.Cryptography.X509Certificates;
using log4net;
using DevExpress.XtraPrinting.Native;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class EmployeesDataAssignmentSuperior : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly FormDefault _formDefault;
        /// <summary>
        /// Supplies the employees table for the lookup and HandleException for save errors.
        /// </summary>
        private readonly FormMain formMain;

        #region Public Properties
        /// <summary>
        /// The save handler reads this: 0, together with the permissions setting, brings up the
        /// confirmation prompt.
        /// </summary>
        public double quantity;

        public double waste;
        public bool packageHours;
        public bool useSchedule;
        public string idSuperior;
        /// <summary>
        /// Starts at 1 and is replaced by the spin editor's value when a save passes validation.
        /// </summary>
        public int level = 1;
        public string typeOfLevel;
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
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSuperior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinEditSuperiorLevel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditTypeOfLevel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

        public EmployeesDataAssignmentSuperior(FormDefault formDefaultRef, FormMain main)
        {
            InitializeComponent();

            Name = FormsAssistant.LAYOUT_EMPLOYEES_SUPERIOR_USER_CONTROL;

            formMain = main;
            _formDefault = formDefaultRef;

            SetMultilanguageControls();
            loadLookUps();
        }

        private void EmployeesDataAssignmentSuperior_Load(object c, EventArgs e)
        {
            cancel = false;
            // This form has no date, so focus starts on the superior lookup.
            lookUpEditSuperior.Focus();
        }

        /// <summary>
        /// Validation runs first, and only a null show_warning result reaches the insert check;
        /// otherwise the messages are shown with OK.
        /// </summary>
        private async void simpleButtonSave_Click(object c, EventArgs e)
        {
            string message = null;
            classvalidations cv = new classvalidations();
            cv.message_start = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_START_BOX);
            cv.message_property = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_PROPERTY_BOX);
            cv.message_finish = lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_FINISH_BOX);
            cv.is_mandatory(Convert.ToString(lookUpEditSuperior.EditValue), "AREA_NAME");
            // The level spin editor is not validated here; only the lookup and the type of level
            // are mandatory.
            cv.is_mandatory(Convert.ToString(checkedComboBoxEditTypeOfLevel.EditValue), "TYPE_OF_LEVEL");

            // Tests the superior lookup against its CODE column, the string column added in
            // loadLookUps.
            cv.is_Ivalue(lookUpEditSuperior, "CODE", "AREA_NAME_DOES_NOT_EXIST");

            MessageBoxIcon messageBoxIcon = MessageBoxIcon.Information;
            message = cv.show_warning();

            if (message == null)
            {
                try
                {
                    // Both calls fill the fields that the insert check receives on the next lines.
                    checks_values();
                    checks_lookups();

                    employee_base_values check = new employee_base_values();
                    // The focused cell is unboxed to int; a null or non-int value throws and ends
                    // in the catch below.
                    check.check_before_insert_superior(_formDefault.gridControlEmployees, _formDefault.gridViewEmployees, idSuperior, level, typeOfLevel, (int)_formDefault.gridViewEmployees.GetFocusedRowCellValue("ID_EMPLOYEE_DATA_ASSIGNMENTS_SUPERIOR"), false);

                    configurations conf = new configurations();
                    // Example: quantity 0 with the setting exactly "ENABLED" asks first; any other
                    // quantity or setting text closes at once.
                    if (quantity == 0 && conf.load("TIMETRACK_PERMISSIONS_VALUES") == "ENABLED")
                    {
                        bool error = false;
                        message = useSchedule == true ? lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_SHIFT_ZERO_BOX) : lg.sl(FormsAssistant.USER_INTERFACE_MESSAGE_WARNING_QUANTITY_ZERO_BOX);
                        messageBoxIcon = MessageBoxIcon.Question;
                        // true closes the form with cancel set; false sends focus back to the
                        // superior lookup.
                        error = await MessageBoxAsync.Show(MessageBoxButtons.OKCancel, Cursor.Position, messageBoxIcon, default, message: message);
                        if (error == true)
                        {
                            cancel = true;
                            this.FindForm().Close();
                        }
                        else
                            lookUpEditSuperior.Focus();
                    }
                    else
                    {
                        cancel = true;
                        this.FindForm().Close();
                    }
                }
                catch (Exception ex)
                {
                    // The form stays open with cancel false.
                    formMain.HandleException(ex, this.Name, this.Tag.ToString());
                }
            }
            else
            {
                bool error = await MessageBoxAsync.Show(MessageBoxButtons.OK, Cursor.Position, messageBoxIcon, default, message: message);
            }
        }

        /// <summary>
        /// Check and set the level and type of leves values
        /// </summary>
        private void checks_values()
        {
            // If the spin value is a decimal with a fraction, Convert.ToInt32 rounds to the
            // nearest integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
            level = Convert.ToInt32(dxi.Ivalue(spinEditSuperiorLevel));
            // The checked combo's value is kept as its string form in typeOfLevel.
            typeOfLevel = dxi.Ivalue(checkedComboBoxEditTypeOfLevel).ToString();
        }

        private void checks_lookups()
        {
            // Stores the selected employee's CODE text as idSuperior.
            idSuperior = dxi.Ivalue(lookUpEditSuperior, "CODE").ToString();
        }

        /// <summary>
        /// The rows the lookup offers, with the column the save reads.
        /// </summary>
        private void loadLookUps()
        {
            // Any employee the user sees may be the superior.
            DataTable table = formMain.getEmployees().Copy();
            // The table comes from Copy, so this added column does not appear in the table that
            // getEmployees returned. CODE mirrors idEmployees as text and is the value member.
            table.Columns.Add("CODE", typeof(string), "idEmployees");
            lookUpEditSuperior.Properties.DataSource = table;
            lookUpEditSuperior.Properties.DisplayMember = "name";
            lookUpEditSuperior.Properties.ValueMember = "CODE";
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

            this.layoutControlItem2.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LEVEL);
            this.layoutControlItem3.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_TYPE_OF_LEVEL);
            this.layoutControlItem1.Text = lg.sl(FormsAssistant.USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SUPERIOR);
        }
    }
}
