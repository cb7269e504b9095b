/*
 * Lets the user pick departments and employees in a checkable tree shown inside a popup editor,
 * then lists their extra hours for a date range in a grid and sends that table to a print preview
 * or to a layout designer. Load fills the tree through ReportEmployeesTree.Fill, which needs the
 * FormMain passed to setFormMainReference, and then re-checks any stored names. Space presses, the
 * refresh button and the popup's close-up change check marks through applyNodeState and rebuild
 * the editor's text from the checked nodes. Recalculate turns the checked nodes into one
 * comma-separated id list for FacadeEmployee and keeps the returned table in result, which the
 * report and designer buttons read later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Utils;
using time.track.logic;
using DevExpress.LookAndFeel;


namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class RepAllEmployeesExtraHours : XtraUserControl
    {
        /// <summary>
        /// Set by setFormMainReference. Load passes it to ReportEmployeesTree.Fill, and the report
        /// button uses its logic layer and message box, so it must be set before the control loads.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Table from the last Recalculate. Each recalculation replaces it with a new empty table
        /// first, so a failed or abandoned query leaves it empty, and the report button then shows
        /// its no-data message instead.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Column 1 texts of checked nodes that have no column 2 value. getNodeDescription appends
        /// to it on every description build, the popup's close-up clears it, and
        /// populateEmployeesTree re-checks the names it holds.
        /// </summary>
        private readonly ArrayList selectedDepartments;
        private readonly ArrayList selectedEmployees;
        private readonly ArrayList selectedIdEmployees;

        #region private variable
        private bool isAction;
        private DataTable dataReport = new DataTable();
        /// <summary>
        /// A new designer controller is created each time the designer button is pressed.
        /// </summary>
        private XRDesignMdiController mdiController;
        #endregion
        public RepAllEmployeesExtraHours()
        {
            InitializeComponent();
            this.selectedIdEmployees = new ArrayList();
            this.selectedEmployees = new ArrayList();
            this.selectedDepartments = new ArrayList();
            this.dataReport = new DataTable();
            // Single selection keeps Selection[0], which the Space handler reads, pointing at the
            // one selected node.
            treeList1.OptionsSelection.MultiSelect = false;
            // Logic.isRule is shared with the designer's closing handler, which saves without
            // asking only while it is true; it starts false here.
            Logic.isRule = false;
        }
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }
        public void InitializeLanguageResource()
        {

            this.Text = "Horas Extras";
            this.groupControl1.Text = "Horas Extras";
        }

        private void populateEmployeesTree()
        {
            // While the tree shows the wait cursor, the group branch of applyNodeState does
            // nothing, so group nodes matched during this method are not checked through it.
            this.treeList1.Cursor = Cursors.WaitCursor;
            this.treeList1.BeginInit();
            // Stored names take the index path of setNodeChecked starting at root 0; with nothing
            // stored, the full node list is searched instead.
            if ((this.selectedDepartments.Count + this.selectedEmployees.Count) > 0)
            {
                for (int index = 0; index < this.selectedDepartments.Count; index++)
                {
                    bool flag = this.setNodeChecked(0, (string)this.selectedDepartments[index]);
                    if (!flag)
                    {
                        this.selectedDepartments.RemoveAt(index);
                    }
                }
                for (int index = 0; index < this.selectedEmployees.Count; index++)
                {
                    bool flag = this.setNodeChecked(0, (string)this.selectedEmployees[index]);
                    if (!flag)
                    {
                        this.selectedEmployees.RemoveAt(index);
                    }
                }
            }
            else
            {
                this.setNodeChecked(null, "");
            }
            this.treeList1.Cursor = Cursors.Default;
            // Nodes are expanded before EndInit so the whole hierarchy is visible when the popup
            // opens.
            this.treeList1.ExpandAll();
            this.treeList1.EndInit();
        }
        /// <summary>
        /// Picks each node's state image in two steps. First the node's ImageIndex is kept only if
        /// it is 0 or 1 (no "Type" value) or 26 or 27 (with a "Type" value); anything else becomes
        /// -1. Then an expanded or collapsed state overrides that choice by swapping 18 with 19 and
        /// 0 with 1. Example: a node with ImageIndex 0 ends with 1 when expanded and 0 when
        /// collapsed, while ImageIndex 26 ends with -1 in either state.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.GetValue("Type") == null)
            {
                switch (e.Node.ImageIndex)
                {
                    case 0:
                        e.NodeImageIndex = 0;
                        break;
                    case 1:
                        e.NodeImageIndex = 1;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            }
            else
            {
                switch (e.Node.ImageIndex)
                {
                    case 26:
                        e.NodeImageIndex = 26;
                        break;
                    case 27:
                        e.NodeImageIndex = 27;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            }

            // This runs after the Type test, so for an expanded node only indexes 19 and 0
            // survive, and every other index becomes -1 whatever the first step chose.
            if (e.State == NodeState.Expanded)
            {
                switch (e.Node.ImageIndex)
                {
                    case 19:
                        e.NodeImageIndex = 18;
                        break;

                    case 0:
                        e.NodeImageIndex = 1;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            }
            if (e.State == NodeState.Collapsed)
            {
                switch (e.Node.ImageIndex)
                {

                    case 18:
                        e.NodeImageIndex = 19;
                        break;
                    case 1:
                        e.NodeImageIndex = 0;
                        break;
                    default:
                        e.NodeImageIndex = -1;
                        break;
                }
            }
        }

        /// <summary>
        /// Space toggles the first selected node using column 0 as a bool. Null or false becomes
        /// checked.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                TreeListNode node = treeList1.Selection[0];
                isAction = true;
                this.applyNodeState(node, (object)node.GetValue(0) == null || (bool)node.GetValue(0) != true);
                isAction = false;
                // The editor text is rebuilt from all checks right after the toggle, and the popup
                // is closed, so each Space press ends the picking.
                popupContainerEdit1.Text = this.getTreeListNodesDescription();
                this.popupContainerControl1.OwnerEdit.ClosePopup();
            }
        }
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click inside the hit-test area focuses each root node in turn, so the
                // last root node ends up focused.
                TreeList tl = (TreeList)sender;
                Point p = new Point(e.X, e.Y);
                Rectangle rect = tl.CalcHitInfo(p).HitTestRectangle;

                if (rect.Contains(new Point(e.X, e.Y)))
                {
                    foreach (TreeListNode node in this.treeList1.Nodes)
                    {
                        this.treeList1.SetFocusedNode(node);
                    }
                }
            }
        }
        /// <summary>
        /// Joins getNodeDescription over every root. Each name carries a trailing ", ", and only
        /// the final one is removed here: checked A and B give "A, B, ", then "A, B". Every call
        /// also appends department names to selectedDepartments again.
        /// </summary>
        private String getTreeListNodesDescription()
        {
            String result = "";
            foreach (TreeListNode node in this.treeList1.Nodes)
            {
                result += getNodeDescription(node);
            }
            if (result.EndsWith(", "))
            {
                result = result.Remove(result.Length - 2);
            }
            return result;
        }
        /// <summary>
        /// Nodes with a value in column 2 are leaves and only have column 0 flipped. Group nodes
        /// clear every check and then check only the given node, so one group is active at a time.
        /// </summary>
        private void applyNodeState(TreeListNode node, bool setChecked)
        {
            if (((object)node.GetValue(2)) != null)
            {
                if (setChecked)
                    node.SetValue(0, true);
                else
                    node.SetValue(0, false);

            }
            else if (this.treeList1.Cursor != Cursors.WaitCursor)
            {
                // Reached only when the cursor was not already the wait cursor. The cursor is set
                // for the duration and restored after the checks change.
                this.treeList1.Cursor = Cursors.WaitCursor;
                // Clearing every check before setting this node is what leaves a single group
                // checked.
                this.treeList1.UncheckAll();
                this.treeList1.SetChecked(node, setChecked);
                this.treeList1.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns whether a node whose column 2 or column 0 value equals name was found and
        /// checked. With a null index, every node in GetNodeList is tested and the first match
        /// wins; with an index, the root at that position is tested first. Matches with no column 2
        /// value go through applyNodeState; the others are checked directly.
        /// </summary>
        private bool setNodeChecked(int? index, string name)
        {
            bool res = false;
            if (index == null)
            {
                foreach (TreeListNode node in this.treeList1.GetNodeList())
                {
                    if ((name.Equals(node.GetValue(2)) || name.Equals(node.GetValue(0))))
                    {
                        if (((object)node.GetValue(2)) == null)
                        {
                            applyNodeState(node, true);
                        }
                        else
                        {
                            this.treeList1.SetChecked(node, true);
                        }

                        return true;
                    }
                }
                return res;
            }
            else
            {
                if (name.Equals(this.treeList1.Nodes[(int)index].GetValue(2)) || name.Equals(this.treeList1.Nodes[(int)index].GetValue(0)))
                {
                    if (this.treeList1.Nodes[(int)index].GetValue(2) == null)
                    {
                        applyNodeState(treeList1.Nodes[(int)index], true);
                    }
                    else
                    {
                        this.treeList1.SetChecked(this.treeList1.Nodes[(int)index], true);
                    }

                    return true;
                }
                else
                {
                    if (this.treeList1.Nodes[(int)index].Nodes.Count > 0)
                    {
                        for (int i = 0; i < this.treeList1.Nodes[(int)index].Nodes.Count; i++)
                        {
                            res = this.setNodeChecked(i, name);
                            if (res) break;
                        }
                    }
                }
                return res;
            }
        }
        /// <summary>
        /// Column 0 is read as a bool, so a node without a bool there throws. Checked nodes with no
        /// column 2 value are recorded as departments by their column 1 text. Each name is followed
        /// by ", ".
        /// </summary>
        private String getNodeDescription(TreeListNode node)
        {
            String result = "";
            if (((bool)node.GetValue(0)) == true)
            {
                if (((string)node.GetValue(2)) == null)
                {
                    this.selectedDepartments.Add(node.GetValue(1).ToString());
                }
                // Any checked node contributes its column 1 text, passed through tools.desAccent,
                // followed by the separator.
                result = time.track.util.tools.desAccent(node.GetValue(1).ToString()) + ", ";
            }
            // The children's names keep their separators: the list's last one is dropped once, at
            // its end.
            foreach (TreeListNode child in node.Nodes)
            {
                result += getNodeDescription(child);
            }

            return result;
        }

        /// <summary>
        /// Clears all checks. Each root goes through applyNodeState with false, which unchecks a
        /// leaf root, or unchecks the whole tree for a group root. The previous isAction is
        /// restored afterwards, and the editor text is rebuilt, so it is empty when nothing remains
        /// checked.
        /// </summary>
        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            bool flagClosePopUp = isAction;
            isAction = true;
            TreeListNode selectedNode;

            for (int j = 0; j < this.treeList1.Nodes.Count; j++)
            {
                selectedNode = this.treeList1.Nodes[j];
                this.applyNodeState(selectedNode, false);
            }

            isAction = flagClosePopUp;
            popupContainerEdit1.Text = this.getTreeListNodesDescription();
            popupContainerControl1.OwnerEdit.ClosePopup();
        }

        private void popupContainerControl1_CloseUp(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Cleared here because getNodeDescription appends to it on every description build.
            this.selectedDepartments.Clear();

            // Empty editor text means nothing was checked, so the first root is focused and
            // checked as a fallback. The tree needs at least one root node at this point.
            if ((this.popupContainerEdit1.EditValue == null) || (this.popupContainerEdit1.EditValue.ToString().Equals("")))
            {
                this.treeList1.SetFocusedNode(treeList1.Nodes[0]);
                applyNodeState(treeList1.Nodes[0], true);
            }
        }
        private void RepAllEmployeesExtraHours_Load(object sender, EventArgs e)
        {
            treeList1.OptionsSelection.MultiSelect = false;

            Logic.isRule = false;

            // Both dates start at the current moment, including the time of day.
            dateEditStart.DateTime = DateTime.Now;
            dateEditStop.DateTime = DateTime.Now;
            // Fill needs main, so setFormMainReference must run before the control loads.
            ReportEmployeesTree.Fill(main, treeList1);
            // Every node gets an explicit false check value and an Employee value that equals its
            // Id for Type "e" nodes and null otherwise. This happens before populateEmployeesTree
            // applies stored checks.
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                node.SetValue(treeListColumnCheck, false);
                node.SetValue(treeListColumnEmployee, Equals(node.GetValue(treeListColumnType), "e") ? node.GetValue(treeListColumnId) : null);
            }
            this.populateEmployeesTree();
        }

        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            // The grid is detached and result replaced first, so an early return or a failure
            // leaves an empty table behind.
            gridControl1.DataSource = null;
            this.result = new DataTable();
            // The caller's isAction is saved here and restored in the final finally block.
            bool flagClosePopUp = isAction;
            isAction = true;

            // Only the date parts are compared, so a start later in the day than the stop, on the
            // same day, still passes.
            if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
            {
                XtraMessageBox.Show(this.LookAndFeel, this,
                                GeneralUtils.GetResourceByName("REPORTPARAMSINVALIDCOMPARISONDATE"),
                                GeneralUtils.GetResourceByName("MSGCONECTING"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }
            FacadeEmployee fe = FacadeEmployee.getFacadeEmployee();

            string departmetIDS = "";

            string ids = "";
            string selEmployee = "";

            // Only whether selEmployee is empty is tested below, so any selected tree node lets
            // the query go on; its text is not used anywhere else.
            if (this.treeList1.Selection.Count > 0)
            {

                selEmployee = CheckState.Checked + "[id] <> -1";
            }

            if (selEmployee == "")
            {
                XtraMessageBox.Show(this.LookAndFeel, this,
                                GeneralUtils.GetResourceByName("REPORTPARAMSINVALID"),
                                GeneralUtils.GetResourceByName("MSGERRORCONECTING"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TreeListNode[] nodes;
            try
            {
                // Checked nodes with no Id stand for groups. For the first such node only, every
                // department's idDepartment is joined with a leading comma, giving for example
                // ",3,5", and is handed to getEmployeesByDepartmentByIDS. The break means further
                // group nodes add nothing.
                nodes = this.treeList1.FindNodes(node => node.Checked && node.GetValue(this.treeListColumnId) == null);
                foreach (TreeListNode n in nodes)
                {
                    foreach (DataRow dr in fe.getDepartments().Rows)
                    {
                        departmetIDS = departmetIDS + "," + dr["idDepartment"].ToString();
                    }
                    //add  comma before the  Id
                    ids = "," + fe.getEmployeesByDepartmentByIDS(departmetIDS);

                    break;
                }

                // Strips the single leading comma added above: if the service returns "7,9", ids
                // is ",7,9" and becomes "7,9".
                if (ids.Length > 0)
                    if (ids.Substring(0, 1) == ",")
                        ids = ids.Substring(1, ids.Length - 1);

                // The employees' nodes (ReportEmployeesTree: Type "e", Id = the employee's id).
                nodes = this.treeList1.FindNodes(node => node.Checked && Equals(node.GetValue(this.treeListColumnType), "e"));
                foreach (TreeListNode n in nodes)
                {
                    ids = ids + "," + n.GetValue(this.treeListColumnId).ToString();
                }
                // Single quotes are removed from the whole list before it is tested and sent.
                ids = ids.Replace("'", "");
                // If there are no department employees and no checked employee nodes, ids is
                // empty; the user is told, and nothing is queried.
                if (ids == "")
                {
                    XtraMessageBox.Show(this.LookAndFeel, this,
                                GeneralUtils.GetResourceByName("REPORTPARAMSINVALID"),
                                GeneralUtils.GetResourceByName("MSGERRORCONECTING"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // An employee can appear both in the department result and as a checked node.
                // Distinct keeps the first occurrence of each id in order, so "7,9,9" becomes
                // "7,9", and the loop rejoins the ids without a trailing comma.
                string[] idsUnic = ids.Split(',').Distinct().ToArray();
                ids = "";
                for (int i = 0; i < idsUnic.Length;i++)
                {
                    if (i == 0)
                    {
                        ids = idsUnic[i];
                    } else
                    {
                        ids = ids + "," + idsUnic[i];
                    }
                }
                // The query receives the deduplicated ids and both picked dates with their times
                // of day.
                this.result = fe.getAllEmployeesExtraHours(ids, dateEditStart.DateTime, dateEditStop.DateTime);
            }
            catch (Exception ex)
            {
                // Failures are logged with message, source, method and stack trace and are not
                // shown to the user; the grid then binds the empty table.
                StringBuilder s = new StringBuilder(ex.Message + Environment.NewLine + Environment.NewLine);
                s.Append("- Source: " + ex.Source + Environment.NewLine);
                s.Append("- Procedure: " + ex.TargetSite + Environment.NewLine);
                s.Append("- Trace: " + ex.StackTrace + Environment.NewLine + Environment.NewLine);
                Shared.Log.Error(s.ToString(), ex);
            }

            try
            {
                this.gridView1.BeginDataUpdate();


                // Renames the first two grid columns from resources, so the view must already have
                // at least two columns here.
                this.gridView1.Columns[0].Caption = GeneralUtils.GetResourceByName("GRILLFIRSTNAME");
                this.gridView1.Columns[1].Caption = GeneralUtils.GetResourceByName("GRILLLELASTNAME");

                this.gridControl1.DataSource = this.result;
            }
            finally
            {
                // EndDataUpdate and the isAction restore run even if a caption or the binding
                // throws.
                this.gridView1.EndDataUpdate();
                isAction = flagClosePopUp;
            }
        }

        /// <summary>
        /// Shows the extra hours listed (Recalculate) in the report's preview.
        /// </summary>
        private void simpleButtonGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // The report gets the current table, the picked period and the brand configuration,
            // then opens in preview.
            EmployeesExtraHoursXtraReport report = new EmployeesExtraHoursXtraReport(main.logicLayer);
            report.addData(result, dateEditStart.DateTime, dateEditStop.DateTime, Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            // The layout folder is the application path plus the REPPATH resource. The ReportType
            // row whose description equals typeDoc gives the layout file name in its ReportLayout
            // column.
            String path = FormMain.appPath + GeneralUtils.GetResourceByName("REPPATH");

            String typeDoc = "Reporte de Horas Extras(Todos)";

            DataRow reportTypeDataRow = DataLayer.DataBaseSQLite.getDataRow("select * from ReportType where description='" + typeDoc + "'");

            // REPORTS is created when missing, before the layout is loaded from it.
            string reportsFolder = path + "/REPORTS";
            if (!System.IO.Directory.Exists(reportsFolder))
                System.IO.Directory.CreateDirectory(reportsFolder);



            mdiController = new XRDesignMdiController();
            // isRule stays true while the designer is built and opened and is set back to false
            // afterwards; designPanel_ClosingForm reads it to decide whether to save without
            // asking.
            time.track.logic.Logic.isRule = true;

            XRDesignPanel designPanel = new XRDesignPanel();
            designPanel.LoadLayout(path + @"//REPORTS//" + reportTypeDataRow["ReportLayout"].ToString());

            // Replaces the toolbar's save handling with SaveCommandHandler for this panel.
            designPanel.DesignerToolbarController.SaveCommandHandler = new SaveCommandHandler(designPanel);

            designPanel.DesignerLoaded += new DesignerLoadedEventHandler(designPanel_DesignerLoaded);
            designPanel.ClosingForm += new CancelEventHandler(designPanel_ClosingForm);

            mdiController.AddNewReport(designPanel, typeDoc + " - Vista Previa");

            mdiController.OpenForm();

            Logic.isRule = false;
            // reportName is set only after the designer form has been opened.
            time.track.logic.Logic.reportName = typeDoc + "";
        }

        private void designPanel_DesignerLoaded(object c, DesignerLoadedEventArgs e)
        {
            XRDesignPanel rd = e.DesignPanel;
            

            // Fills the "Date" and "Filter" labels of the layout's bands. Controls with those
            // names must be XRLabel.
            foreach (Band band in rd.Report.Bands)
            foreach (XRControl control in band.Controls)
            {
                if (control.Name == "Date") { ((XRLabel)control).Text = " " + dateEditStart.DateTime.ToString("dd-MM-yyyy") + " - " + dateEditStop.DateTime.ToString("dd-MM-yyyy"); }
                else if (control.Name == "Filter") { ((XRLabel)control).Text = popupContainerEdit1.Text; }
            }

            // The designer previews result, the table from the last recalculation, which is empty
            // or null if none has run.
            rd.Report.DataSource = result;
        }
        private void designPanel_ClosingForm(object c, CancelEventArgs e)
        {
            // Closing is blocked by default and allowed again only after the report is saved and
            // disposed, or after an error.
            e.Cancel = true;

            try
            {
                XRDesignPanel rd = (XRDesignPanel)c;
                if (rd.Report != null)
                {
                    // With isRule set, the report is saved and closed without a prompt; otherwise
                    // the user is asked, and Cancel keeps the designer open.
                    if (Logic.isRule)
                    {
                        rd.SaveReport(); 

                        rd.Dispose();

                        e.Cancel = false;
                    }
                    else
                    {
                        if (XtraMessageBox.Show("Se perderán todos los cambios ocurridos,\n¿está seguro que desea cerrar?",
                            "Mensaje confirmatorio", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // OK also saves before disposing, so the prompt decides only whether
                            // the form may close now.
                            rd.SaveReport();

                            rd.Dispose();

                            e.Cancel = false;
                        }
                    }
                }
            }
            catch (Exception ic)
            {
                StringBuilder s = new StringBuilder(ic.Message + Environment.NewLine + Environment.NewLine);
                s.Append("- Source: " + ic.Source + Environment.NewLine);
                s.Append("- Procedure: " + ic.TargetSite + Environment.NewLine);
                s.Append("- Trace: " + ic.StackTrace + Environment.NewLine + Environment.NewLine);
                Shared.Log.Error(s.ToString(), ic);
                // An error allows the form to close after logging, so a failing save cannot keep
                // the designer open.
                e.Cancel = false;
            }
            finally
            {
                // Whichever path was taken, isRule is reset to false and the popup is closed.
                time.track.logic.Logic.isRule = false;
                popupContainerControl1.OwnerEdit.ClosePopup();
            }

        }
        #region Report attribute

        /// <summary>
        /// Save handler given to each designer panel. CanHandleCommand claims every command but
        /// passes all except SaveFile on to the next handler. For SaveFile, HandleCommand only sets
        /// the panel's ReportState to Saved and writes nothing itself.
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
                this.panel.ReportState = ReportState.Saved;
            }

            public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = !(command == ReportCommand.SaveFile);
                return true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGenerateReport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    } //Fin de RepAllEmployeesExtraHours
}
