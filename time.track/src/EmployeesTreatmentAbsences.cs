/*
 * Shows the absences of one employee for a period, with buttons to add, change, remove, close and
 * justify as vacations. The constructor stores the employee id, a number and the start and end
 * dates, and setFormMainReference must then supply the main form. Both removal and reopening rely
 * on that reference for icons, LoadSearch and AddNewPanel. RemoveSelectedAbsences deletes each
 * selected grid row through Employee and then refreshes the main search. It then closes this panel
 * and opens a new instance built from the same stored values. InitializeLanguageResource sets the
 * captions from the shared FormMain resources.
 */
namespace time.track
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using time.track.logic;

    [ToolboxItem(false)]
    public partial class EmployeesTreatmentAbsences : XtraUserControl
    {
        private FormMain main;
        /// <summary>
        /// Id given to the constructor; when the panel reopens itself, it is passed to the new
        /// instance and also used as the panel key.
        /// </summary>
        private readonly string idEmployees;
        /// <summary>
        /// Kept only so the reopened instance gets the same value.
        /// </summary>
        private readonly int number;
        /// <summary>
        /// With stopWork, the period from the constructor, passed unchanged to the reopened
        /// instance.
        /// </summary>
        private readonly DateTime startWork;
        private readonly DateTime stopWork;
        private DataTable dtAbsences;
        private IContainer components;
        private GroupControl groupControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControlAbsences;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private LayoutControlItem layoutControlItem3;
        private SimpleButton simpleButtonChange;
        private SimpleButton simpleButtonDel;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton simpleButtonCancel;
        private LayoutControlItem layoutControlItem7;
        private GridColumn gridColumnID;
        private GridColumn gridColumnStartDate;
        private GridColumn gridColumnEndDate;
        private GridColumn gridColumnReason;
        private GridColumn gridColumnAbsences;
        private EmptySpaceItem emptySpaceItem3;
        private ImageCollection imageCollection1;
        private GridColumn gridColumnFuncNumber;
        private GridColumn gridColumnFuncName;
        private GridColumn gridColumnFuncId;
        private SimpleButton simpleButtonAdd;
        private LayoutControlItem layoutControlItem11;
        private GridColumn gridColumnComments;
        private GridColumn gridColumnHours;
        private GridColumn gridColumnMinutes;
        private GridColumn gridColumnIdReasons;
        private SimpleButton simpleButtonJustifyAsVacations;
        private LayoutControlItem layoutControlItem8;

        /// <summary>
        /// Stores the values but does not set main; callers set it with setFormMainReference before
        /// any action that shows a dialog or reopens the panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmployeesTreatmentAbsences(string idEmployee, DateTime start, DateTime end, int number)
        {
            this.InitializeComponent();
            this.idEmployees = idEmployee;
            this.number = number;
            this.startWork = start;
            this.stopWork = end;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSelectedAbsences()
        {
            try
            {
                // With no rows selected, only a notice is shown and the refresh and reopen below
                // are skipped.
                if (this.gridView1.SelectedRowsCount == 0)
                {
                    XtraMessageBox.Show(FormMain.resources.GetString("msgErrorRemove"), FormMain.resources.GetString("msgAvis"), MessageBoxButtons.OK, this.main.ErrorIcon);
                }
                else
                {
                    if (XtraMessageBox.Show(FormMain.resources.GetString("msgConfirmRemove"), FormMain.resources.GetString("msgConfirmRemove"), MessageBoxButtons.YesNo, this.main.QuestionIcon) == DialogResult.Yes)
                    {
                        // GetSelectedRows returns grid row handles, and each one is read and
                        // removed separately, so a failure partway leaves the earlier rows
                        // removed.
                        foreach (int num in this.gridView1.GetSelectedRows())
                        {
                            Employee employee = new Employee();
                            // If the ID or employee cell is null, ToString throws and the catch
                            // shows the error and closes the panel.
                            string idAbsence = this.gridView1.GetRowCellValue(num, "gridColumnID").ToString();
                            string employeeId = this.gridView1.GetRowCellValue(num, "gridColumnFuncId").ToString();
                            // The cast with as gives null when the cell holds a non-string value,
                            // so such a row takes the plain removal branch even if its value looks
                            // like 10.
                            string idReason = this.gridView1.GetRowCellValue(num, "gridColumnIdReasons") as string;
                            // Rows whose reason id is the string "10" also have their work-resume
                            // reason removed by absence id; every other row gets only the absence
                            // removal.
                            if (!string.IsNullOrEmpty(idReason) && idReason.Equals("10"))
                            {
                                employee.RemoveAbsence(idAbsence, "True");
                                new Employee().RemoveReasonWorkResumeByIdAbsences(idAbsence);
                            }
                            else
                            {
                                employee.RemoveAbsence(idAbsence, "True");
                            }
                        }
                    }
                    // This runs after the confirmation whether the answer was Yes or No, so a No
                    // still refreshes the main search and reopens the panel.
                    this.main.LoadSearch();
                    // Rather than reloading the grid in place, the panel closes itself and a fresh
                    // instance is built with the same employee, period and number, the same main
                    // reference and this panel's Text.
                    this.FormClose();
                    EmployeesTreatmentAbsences absences = new EmployeesTreatmentAbsences(this.idEmployees, this.startWork, this.stopWork, this.number);
                    absences.setFormMainReference(this.main);
                    absences.Text = Text;
                    // Captions are set after the main reference so the new panel is complete
                    // before AddNewPanel shows it.
                    absences.InitializeLanguageResource();
                    this.main.AddNewPanel(absences, this.idEmployees.ToString());
                }
            }
            catch (Exception exception)
            {
                // A stock icon is used here instead of main's icons, so the message still appears
                // when the failure came from main being unset.
                XtraMessageBox.Show(FormMain.resources.GetString("msgError") + exception.Message, FormMain.resources.GetString("msgAvis"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.FormClose();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeLanguageResource()
        {
            this.groupControl1.Text = FormMain.resources.GetString("AbsenceEmployeeReview");
            this.simpleButtonAdd.Text = FormMain.resources.GetString("SimpleButtonAdd");
            this.simpleButtonChange.Text = FormMain.resources.GetString("SimpleButtonChange");
            this.simpleButtonDel.Text = FormMain.resources.GetString("SimpleButtonRemove");
            this.simpleButtonCancel.Text = FormMain.resources.GetString("sbClose");
            this.gridColumnStartDate.Caption = FormMain.resources.GetString("gridColumnDate");
            this.gridColumnEndDate.Caption = FormMain.resources.GetString("gridColumnLeaveWorkDate");
            this.gridColumnReason.Caption = FormMain.resources.GetString("gridColumnReason");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }
    }
}
