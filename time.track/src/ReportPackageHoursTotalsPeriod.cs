/*
 * Lets the user pick departments and employees from a tree and a date range, and opens a report
 * designer over the result table, whose balances are grouped as before last, last and final.
 * Checking a tree node, by clicking its state image or pressing Space, sets the same state on the
 * node and all its descendants, and the node's image follows its CheckState. The designer button
 * picks a layout file, seeds it from the report's own layout when it is missing or empty, loads
 * it, and opens the report in a new MDI designer with some commands hidden. A row-style handler
 * paints rows by the text in one named grid column. setFormMainReference must run before the exit
 * or designer buttons, which use main.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting;
using System.Data;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class ReportPackageHoursTotalsPeriod : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host form; the exit and designer buttons use it without a null test.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Table passed into the report in the designer. Department Id comes first, followed by the
        /// fourteen employee and balance columns of selectedEmployees, with Employee Id in place of
        /// Id Employee.
        /// </summary>
        DataTable result;
        /// <summary>
        /// Employee table whose fourteen columns are fixed in the constructor.
        /// </summary>
        DataTable selectedEmployees;
        /// <summary>
        /// Created once in the constructor and readonly, so these lists can be emptied but not
        /// replaced.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        private readonly ArrayList selectedEmployeesName;
        private readonly ArrayList selectedIdEmployees;
        /// <summary>
        /// Controller of the latest designer opened; report_DesignerLoaded reads this field.
        /// </summary>
        private XRDesignMdiController mdiController;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStartDate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateBeforeLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBalanceBeforeLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNegativeBeforeLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPositiveBeforeLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBalanceLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNegativeLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPositiveLast;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBalance;
        private DevExpress.XtraEditors.DateEdit dateEditEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        public ReportPackageHoursTotalsPeriod()
        {
            // InitializeComponent must come first, because the captions and tree columns changed
            // below belong to controls it creates.
            InitializeComponent();
            InitializeLanguageResource();
            // The error provider gets this control as its container only when the localizer
            // returns a resource manager.
            if (StringLocalizer.GetResourceManager() != null)
            {
                dxErrorProvider1.ContainerControl = this;
            }

            // Tree columns at indices 1, 2 and 3 become read-only; index 0 keeps the designer's
            // setting.
            treeList1.Columns[1].OptionsColumn.AllowEdit = false;
            treeList1.Columns[2].OptionsColumn.AllowEdit = false;
            treeList1.Columns[3].OptionsColumn.AllowEdit = false;

            selectedDepartmentsName = new ArrayList();
            selectedEmployeesName = new ArrayList();
            selectedIdEmployees = new ArrayList();

            selectedEmployees = new DataTable();
            // Four employee columns, then two groups of date, balance, negative and positive
            // values (before last, then last), then a final date and balance. Amounts are strings
            // and dates DateTime, so sorting an amount column compares characters, not numbers.
            selectedEmployees.Columns.Add("Id Employee", typeof(int));
            selectedEmployees.Columns.Add("Employee Number", typeof(int));
            selectedEmployees.Columns.Add("Employee Name", typeof(string));
            selectedEmployees.Columns.Add("Costcenter Name", typeof(string));
            selectedEmployees.Columns.Add("Date Before Last", typeof(DateTime));
            selectedEmployees.Columns.Add("Balance Before Last", typeof(string));
            selectedEmployees.Columns.Add("Negative Before Last", typeof(string));
            selectedEmployees.Columns.Add("Positive Before Last", typeof(string));
            selectedEmployees.Columns.Add("Date Last", typeof(DateTime));
            selectedEmployees.Columns.Add("Balance Last", typeof(string));
            selectedEmployees.Columns.Add("Negative Last", typeof(string));
            selectedEmployees.Columns.Add("Positive Last", typeof(string));
            selectedEmployees.Columns.Add("Date", typeof(DateTime));
            selectedEmployees.Columns.Add("Balance", typeof(string));

            result = new DataTable();
            // Department Id is the only extra column, and Employee Id here stands where Id
            // Employee stands in selectedEmployees, so copying rows between the tables cannot
            // match that column by name.
            result.Columns.Add("Department Id", typeof(int));
            result.Columns.Add("Employee Id", typeof(int));
            result.Columns.Add("Employee Number", typeof(int));
            result.Columns.Add("Employee Name", typeof(string));
            result.Columns.Add("Costcenter Name", typeof(string));
            result.Columns.Add("Date Before Last", typeof(DateTime));
            result.Columns.Add("Balance Before Last", typeof(string));
            result.Columns.Add("Negative Before Last", typeof(string));
            result.Columns.Add("Positive Before Last", typeof(string));
            result.Columns.Add("Date Last", typeof(DateTime));
            result.Columns.Add("Balance Last", typeof(string));
            result.Columns.Add("Negative Last", typeof(string));
            result.Columns.Add("Positive Last", typeof(string));
            result.Columns.Add("Date", typeof(DateTime));
            result.Columns.Add("Balance", typeof(string));
        }

        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        public void InitializeLanguageResource()
        {
            // Captions are read from the resources of ReportWorkedHoursFilters, not of this class,
            // so each key must exist there; a missing key makes GetString return null for that
            // caption.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportWorkedHoursFilters));
            layoutControlItem4.Text = resources.GetString("layoutControlItem4.Text");
            layoutControlItem1.Text = resources.GetString("layoutControlItem1.Text");
            layoutControlItem2.Text = resources.GetString("layoutControlItem2.Text");
            layoutControlItem6.Text = resources.GetString("layoutControlItem6.Text");
            gridColumnEmpId.Caption = resources.GetString("gridColumnEmpId.Caption");
            gridColumnEmpNumber.Caption = resources.GetString("gridColumnEmpNumber.Caption");
            gridColumnEmpName.Caption = resources.GetString("gridColumnEmpName.Caption");
            gridColumnEmpDep.Caption = resources.GetString("gridColumnEmpDep.Caption");
            treeListColumnName.Caption = resources.GetString("treeListColumnName.Caption");
            treeListColumnNumber.Caption = resources.GetString("treeListColumnNumber.Caption");
            treeListColumnType.Caption = resources.GetString("treeListColumnType.Caption");
            treeListColumnId.Caption = resources.GetString("treeListColumnId.Caption");
            simpleButtonRecalculate.Text = resources.GetString("simpleButtonRecalculate.Text");
            simpleButtonSearch.Text = resources.GetString("simpleButtonSearch.Text");
            simpleButtonExit.Text = resources.GetString("simpleButtonExit.Text");

            bttGenerateReport.Text = resources.GetString("bttGenerateReport.Text");

            groupControl1.Text = resources.GetString("groupControl1.Text");
        }

        private void searchDepartmentsForcePanel()
        {
            // Opens the tree's popup from code.
            popupContainerEdit1.ShowPopup();
        }

        private void bttExit_Click(object sender, EventArgs e)
        {
            // Closes only the popup, leaving the control open.
            popupContainerEdit1.ClosePopup();
        }

        private void setStateNode(TreeListNode node, bool check)
        {
            // Only Checked or Unchecked is set; this helper never produces Indeterminate.
            if (check)
            {
                node.CheckState = CheckState.Checked;
            }
            else
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        private void setStateNodesRecursive(TreeListNode node, bool check)
        {
            // Sets every descendant depth-first but not the node passed in, which the caller sets
            // afterwards. Example: a department with two employees gets both employees set first,
            // then the department.
            if (node == null) return;
            foreach (TreeListNode childNode in node.Nodes)
            {
                setStateNode(childNode, check);
                setStateNodesRecursive(childNode, check);
            }
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Image 0 for checked nodes, 1 for unchecked and indeterminate ones.
            if (e.Node.CheckState == CheckState.Checked)
            {
                e.NodeImageIndex = 0;
            }
            else
            {
                e.NodeImageIndex = 1;
            }
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a bare Space toggles the focused node.
            if (e.KeyData == Keys.Space)
            {
                setSelectedState(treeList1.FocusedNode);
            }
        }

        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a click that lands on the state image toggles a node.
            TreeListHitInfo hit = treeList1.CalcHitInfo(e.Location);
            if (hit.HitInfoType == HitInfoType.StateImage)
            {
                setSelectedState(hit.Node);
            }
        }

        private void setSelectedState(TreeListNode node)
        {
            if (node == null) return;
            // A checked node is unchecked together with its subtree, and any other state becomes
            // checked. Parents are left alone, so they can disagree with their children.
            if (node.CheckState == CheckState.Checked)
            {
                setStateNodesRecursive(node, false);
                setStateNode(node, false);
            }
            else
            {
                setStateNodesRecursive(node, true);
                setStateNode(node, true);
            }
        }


        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Removes the whole control from the host form.
            main.removeXtraUserControl(this);
        }

        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView View = sender as GridView;
            // Negative handles are group and other non-data rows; they keep the default style.
            if (e.RowHandle >= 0)
            {
                // The display text of the column named Acção is compared exactly: only rows whose
                // text is Saída are painted, and other rows keep their normal look.
                string category = View.GetRowCellDisplayText(e.RowHandle, View.Columns["Acção"]);
                if (category == "Saída")
                {
                    e.Appearance.BackColor = Color.Salmon;
                    // HighPriority lets this background take priority over the grid's other row
                    // appearances.
                    e.HighPriority = true;
                }
            }
        }

        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            DoSearch(true);
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            // Runs before the report is built, because result is handed to the report constructor
            // below.
            SearchEmployeesForDesignerReport();
            // The layout in the local data folder is preferred; the one under Reports in the
            // startup folder is used only when that file does not exist.
            string configPath = Path.Combine(main.AppLocalDataPath, "init.cfg");
            if (!File.Exists(configPath))
            {
                configPath = Path.Combine(Application.StartupPath, "Reports\\init.cfg");
            }
            string folderPath = Path.GetDirectoryName(configPath);
            // Creates the folder so the write below can succeed.
            if (!Directory.Exists(folderPath)) Directory.CreateDirectory(folderPath);

            nexus.ReportPackageHoursTotalsPeriod report = new nexus.ReportPackageHoursTotalsPeriod(main.logicLayer, result, dateEditStartDate.DateTime, dateEditEndDate.DateTime);
            // A missing or exactly empty file is seeded with the report's current layout; a file
            // holding only whitespace is left alone.
            if (!File.Exists(configPath))
                File.WriteAllText(configPath, report.SaveUserLayoutAsString());
            else
            {
                string configInit = File.ReadAllText(configPath);
                if (configInit == "") File.WriteAllText(configPath, report.SaveUserLayoutAsString());
            }
            // The layout always comes from the file, so an existing file replaces the report's
            // built-in layout.
            report.LoadLayout(configPath);
            // Stops the report from asking for parameter values.
            report.RequestParameters = false;

            report.DesignMode = true;
            // Commands are hidden once the designer finishes loading, in report_DesignerLoaded.
            report.DesignerLoaded += new DesignerLoadedEventHandler(report_DesignerLoaded);
            report.SaveCommandHandler = new SaveCommandHandler(report.DesignPanel);
            // Each click creates a new controller and overwrites mdiController with it.
            mdiController = new XRDesignMdiController
            {
                BarAndDockingController = { PaintStyleName = "Skin" }
            };
            mdiController.AddNewReport(report);
            main.ShowAndCollapseBars(true);
        }

        private void report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            // Reads the mdiController field, so it changes the controller made by the latest
            // click.
            mdiController.SetCommandVisibility(ReportCommand.NewReport, CommandVisibility.None);
            mdiController.SetCommandVisibility(ReportCommand.ViewSource, CommandVisibility.None);
            mdiController.SetCommandVisibility(ReportCommand.SaveFileAs, CommandVisibility.None);
            mdiController.SetCommandVisibility(ReportCommand.AddDataSource, CommandVisibility.None);
            mdiController.SetCommandVisibility(ReportCommand.ChooseData, CommandVisibility.None);

        }

        /// <summary>
        /// Declines every command: CanHandleCommand returns false and sets useNextHandler, so the
        /// designer's next handlers process each command, saving included.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            readonly XRDesignPanel panel;
            public SaveCommandHandler(XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(ReportCommand command, object[] args)
            {
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = true;
                return false;
            }
        }


        protected override void Dispose(bool disposing)
        {
            // components may be null, hence the check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
