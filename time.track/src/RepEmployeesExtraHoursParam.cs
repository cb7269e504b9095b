/*
 * Lets the user pick departments and employees in a checkable tree inside a popup editor, lists
 * their extra hours day by day for a date range, and then previews that table grouped by employee
 * or opens it in a layout designer. Load fills the tree through ReportEmployeesTree.Fill, using
 * the FormMain given to SetFormMainReference. populateEmployeesTree then re-checks stored picks
 * and collects the checked employee ids. Tree edits go through applyNodeState, where checkEditMult
 * decides whether one group or several may stay checked, and getDescription writes the picks into
 * the editor text. Search validates the inputs, fixes the report period in start and stop, and
 * runs the query that fills result for the report and designer buttons.
 */
using DevExpress.XtraReports.UserDesigner;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using time.track.logic;
using DevExpress.LookAndFeel;

namespace time.track
{

    [System.ComponentModel.ToolboxItem(false)]
    public partial class RepEmployeesExtraHoursParam : XtraUserControl
    {
        /// <summary>
        /// Set by SetFormMainReference. Load passes it to ReportEmployeesTree.Fill, and the report
        /// button uses its logic layer and message box, so it must be set before loading.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Report period set by Search: start is the picked start, and stop is the last second of
        /// the picked stop day. Only the report button reads them.
        /// </summary>
        private DateTime start, stop;
        /// <summary>
        /// Table from the last recalculation. It is replaced by a new empty table at the start of
        /// each run, so a failed query leaves it empty and the report button refuses to run.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// One-column "id" table holding the Ids of checked Type "e" nodes, rebuilt from scratch by
        /// populateEmployeesTree.
        /// </summary>
        private DataTable selectedEmployees;
        /// <summary>
        /// Pairs of node Id and name for checked Type "d" nodes; selectedEmployeesName holds the
        /// same for Type "e". getDescriptionNode appends to both on every description build, and
        /// close-up clears them. populateEmployeesTree uses a pair's first item as a root index and
        /// its second as the name to match.
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        private readonly ArrayList selectedEmployeesName;

        #region private variable
        /// <summary>
        /// Set during a Space toggle, and saved and restored around a recalculation.
        /// </summary>
        private bool isAction;

        #endregion
        public RepEmployeesExtraHoursParam()
        {
            Logic.isRule = false;
            InitializeComponent();
            // With checkEditMult unchecked, checking a group clears the other groups under the
            // first root, so only one stays checked.
            checkEditMult.Checked = false;
            treeList1.OptionsSelection.MultiSelect = false;
            time.track.logic.Logic.isRule = false;
            checkEditMult.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;

            this.selectedEmployees = new DataTable("employee");
            this.selectedEmployees.Columns.Add("id", typeof(string));
            this.selectedEmployeesName = new ArrayList();
            selectedDepartmentsName = new ArrayList();
        }
        public void SetFormMainReference(FormMain fm)
        {
            main = fm;
        }
        
        /// <summary>
        /// A new designer controller is created each time the designer button is pressed.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;
        /// <summary>
        /// Save handler given to each designer panel. CanHandleCommand accepts every command and
        /// lets all but SaveFile continue to the next handler. SaveFile therefore ends here, where
        /// the panel's ReportState is only set to Saved.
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


        public void InitializeLanguageResource()
        {

            this.Text = "Horas Extras";
            this.groupControlMain.Text = "Horas Extras";

        }
        private void RepEmployeesExtraHoursParam_Load(object sender, EventArgs e)
        {
            Logic.isRule = false;
            // Subtracting the time of day leaves midnight of today: a load at 14:30 gives 00:00 of
            // the same day.
            dateEditStart.DateTime = DateTime.Now.Subtract(DateTime.Now.TimeOfDay);
            dateEditStop.DateTime = DateTime.Now.Subtract(DateTime.Now.TimeOfDay);
            // Fill needs main, so SetFormMainReference must run before the control loads.
            ReportEmployeesTree.Fill(main, treeList1);
            this.populateEmployeesTree();
        }
        

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // Resets the shared isRule flag, which the designer's closing handler reads to decide
            // whether to prompt.
            Logic.isRule = false;

            this.result = new DataTable();
            String selEmployee = "";
            // Only the emptiness of selEmployee is tested, so any selected node lets the search go
            // on; its text is not used otherwise.
            if (this.treeList1.Selection.Count > 0)
            {
                selEmployee = CheckState.Checked + "[id] <> -1";
            }
            // Input errors flagged by dxErrorProvider1 stop the search as well.
            if (dxErrorProvider1.HasErrors || selEmployee == "")
            {
                XtraMessageBox.Show(this.LookAndFeel, this,
                               GeneralUtils.GetResourceByName("REPORTPARAMSINVALID"),
                               GeneralUtils.GetResourceByName("ERRORLABEL"),
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.start = this.dateEditStart.DateTime;
            // The stop day is widened to 23:59:59, so a stop picked at 08:00 becomes the same day
            // at 23:59:59 and the whole last day is in the period. Only the report uses start and
            // stop; the query reads the date editors directly.
            this.stop = new DateTime(this.dateEditStop.DateTime.Year, this.dateEditStop.DateTime.Month, this.dateEditStop.DateTime.Day, 23, 59, 59);

            // The extra hours of the employees chosen in the period (the screen has no other
            // button for them).
            simpleButtonRecalculate_Click(sender, e);
        }

        #region Tree List Events
        private void populateEmployeesTree()
        {
            this.treeList1.Cursor = Cursors.WaitCursor;


            this.treeList1.BeginInit();

            // Each stored pair supplies a root index and a name for setNodeChecked.
            if (this.selectedDepartmentsName.Count + this.selectedEmployeesName.Count > 0)
            {
                for (int j = 0; j < this.selectedDepartmentsName.Count; j++)
                {
                    bool flag = this.setNodeChecked((int)((object[])this.selectedDepartmentsName[j])[0] /*index*/, (string)((object[])this.selectedDepartmentsName[j])[1] /*name*/);
                    if (!flag) this.selectedDepartmentsName.RemoveAt(j);
                }

                for (int j = 0; j < this.selectedEmployeesName.Count; j++)
                {
                    bool flag = this.setNodeChecked((int)((object[])this.selectedEmployeesName[j])[0] /*index*/, (string)((object[])this.selectedEmployeesName[j])[1] /*name*/);
                    if (!flag) this.selectedEmployeesName.RemoveAt(j);
                }
            }
            else
            {
                // With nothing stored, the whole node list is searched for the first node whose
                // Name or Type equals the first root's Type, and that node is checked.
                this.setNodeChecked(null, this.treeList1.Nodes[0].GetValue(this.treeListColumnType).ToString());

            }

            this.treeList1.Cursor = Cursors.Default;
            this.treeList1.ExpandAll();
            // EndInit runs before the checked nodes are collected, so the collection sees the
            // final check states.
            this.treeList1.EndInit();

            List<TreeListNode> foldersList = new List<TreeListNode>();
            List<TreeListNode> employeesList = new List<TreeListNode>();



            // Only nodes below the first root are collected, so the first root itself never
            // counts.
            this.collectEmployees(ref foldersList, ref employeesList, this.treeList1.Nodes[0].Nodes);

            // Rebuilt from scratch each time; it holds the Id of each checked Type "e" node found
            // below the first root.
            this.selectedEmployees = new DataTable("employee");
            this.selectedEmployees.Columns.Add("id", typeof(string));
            foreach (TreeListNode n in employeesList)
            {
                if (n.GetValue(this.treeListColumnType).Equals("e"))
                {
                    this.selectedEmployees.Rows.Add(new object[] { n.GetValue(this.treeListColumnId) });
                }
            }
            // Building the description also appends the current picks to the stored name lists.
            popupContainerEdit1.Text = this.getDescription();
        }

        /// <summary>
        /// Walks the nodes depth-first. Checked Type "d" nodes go to folderL, checked Type "e"
        /// nodes go to employeesL, and other types and unchecked nodes are skipped. Children are
        /// visited whether or not their parent is checked, so an unchecked group with one checked
        /// employee adds only that employee.
        /// </summary>
        private void collectEmployees(ref List<TreeListNode> folderL, ref List<TreeListNode> employeesL, TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.CheckState == CheckState.Checked)
                {
                    if (node.GetValue(this.treeListColumnType).Equals("d"))
                    {
                        folderL.Add(node);
                    }
                    else if (node.GetValue(this.treeListColumnType).Equals("e"))
                    {
                        employeesL.Add(node);
                    }
                }

                if (node.Nodes.Count > 0)
                {
                    collectEmployees(ref folderL, ref employeesL, node.Nodes);
                }
            }
        }

        /// <summary>
        /// Returns true once a node whose Name or Type equals name has been checked. Type "d"
        /// matches go through applyNodeState, which may clear other groups; other matches get
        /// CheckState Checked directly. With a null index, the first match in GetNodeList wins;
        /// with an index, the root at that position is tested first.
        /// </summary>
        private bool setNodeChecked(int? index, string name)
        {
            bool res = false;
            if (index == null)
            {
                foreach (TreeListNode node in this.treeList1.GetNodeList())
                {
                    if ((name.Equals(node.GetValue(this.treeListColumnName)) || name.Equals(node.GetValue(this.treeListColumnType))))
                    {
                        if (node.GetValue(this.treeListColumnType).Equals("d"))
                        {
                            this.applyNodeState(node, true);
                        }
                        else
                        {
                            node.CheckState = CheckState.Checked;
                        }
                        return true;
                    }
                }

                return res;
            }
            else
            {
                if ((name.Equals(this.treeList1.Nodes[(int)index].GetValue(this.treeListColumnName)) || name.Equals(this.treeList1.Nodes[(int)index].GetValue(this.treeListColumnType))))
                {
                    if (this.treeList1.Nodes[(int)index].GetValue(this.treeListColumnType).Equals("d"))
                    {
                        this.applyNodeState(this.treeList1.Nodes[(int)index], true);
                    }
                    else
                    {
                        this.treeList1.Nodes[(int)index].CheckState = CheckState.Checked;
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
                            if (res)
                            {
                                break;
                            }
                        }
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Concatenates the description of every root and removes one trailing ", " if present.
        /// Each call also appends to the stored name lists, which is why close-up clears them
        /// before calling it.
        /// </summary>
        private String getDescription()
        {
            String result = "";
            foreach (TreeListNode node in this.treeList1.Nodes)
            {
                result += getDescriptionNode(node);
            }
            if (result.EndsWith(", "))
            {
                result = result.Remove(result.Length - 2);
            }
            return result;
        }
        private String getDescriptionNode(TreeListNode node)
        {
            String result = "";
            // Only fully checked nodes count; indeterminate ones add neither a name nor a stored
            // pair.
            if (node.CheckState == CheckState.Checked)
            {
                if (node.GetValue(this.treeListColumnType).Equals("d"))
                {
                    // node.Id is stored here and is later used by populateEmployeesTree as an
                    // index into the root nodes.
                    this.selectedDepartmentsName.Add(new object[] { node.Id, node.GetValue(this.treeListColumnName).ToString() });
                }
                else if (node.GetValue(this.treeListColumnType).Equals("e"))
                {
                    this.selectedEmployeesName.Add(new object[] { node.Id, node.GetValue(this.treeListColumnName).ToString() });
                }

                // Any checked node adds its name, passed through tools.desAccent, followed by ",
                // ".
                result = time.track.util.tools.desAccent(node.GetValue(this.treeListColumnName).ToString()) + ", ";
            }

            foreach (TreeListNode child in node.Nodes)
            {
                result += getDescriptionNode(child);
            }
            if (result.EndsWith(", "))
            {
                result = result.Remove(result.Length - 2);
            }

            return result;
        }

        /// <summary>
        /// Chooses each node's state image. The index is kept only if it is 0 or 1 when the node
        /// has no "Type" value, or 26 or 27 when it has one; otherwise it becomes -1. The expanded
        /// or collapsed state then overrides that by swapping 18 with 19 and 0 with 1. Example:
        /// ImageIndex 19 expanded gives 18, while ImageIndex 27 expanded gives -1.
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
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

            // Runs after the Type test, so for an expanded node only indexes 19 and 0 survive, and
            // any other index becomes -1.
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

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                TreeListNode node = treeList1.Selection[0];
                isAction = true;
                // Anything not fully Checked, including indeterminate, becomes checked, and a
                // checked node becomes unchecked.
                this.applyNodeState(node, node.CheckState != CheckState.Checked);
                isAction = false;

                // The editor text is rebuilt and the popup closed right after the toggle, so each
                // Space press ends the picking.
                popupContainerEdit1.Text = this.getDescription();
                this.popupContainerControl1.OwnerEdit.ClosePopup();
            }
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click inside the hit-test area focuses each root node in turn, leaving
                // the last root focused.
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
        /// Type "e" nodes just take the new CheckState. Any other type collapses the tree, clears
        /// the direct children of the first root unless checkEditMult is checked, sets the node,
        /// and expands everything again. Example: with checkEditMult off, checking group B under
        /// the first root first unchecks its sibling A; with it on, A stays checked.
        /// </summary>
        private void applyNodeState(TreeListNode node, bool setChecked)
        {
            if (node.GetValue(this.treeListColumnType).Equals("e"))
            {
                if (setChecked)
                {
                    node.CheckState = CheckState.Checked;
                }
                else
                {
                    node.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                try
                {
                    // Collapsing around the check changes and expanding afterwards keeps the tree
                    // fully expanded when the change ends.
                    this.treeList1.CollapseAll();
                    if (this.checkEditMult.Checked == false)
                    {

                        for (int i = 0; i < this.treeList1.Nodes[0].Nodes.Count; i++)
                        {
                            this.treeList1.SetChecked(this.treeList1.Nodes[0].Nodes[i], false);
                        }
                    }

                    this.treeList1.SetChecked(node, setChecked);
                    this.treeList1.ExpandAll();
                }
                catch
                {
                    // On any exception the tree is only expanded again, so it keeps whatever
                    // checks were applied before the failure.
                    this.treeList1.ExpandAll();
                }
            }
        }


        #endregion Tree List Events

        private void popupContainerControl1_CloseUp(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            try
            {
                // The lists are cleared so that getDescription refills them with exactly the
                // current checks before the editor text is written.
                this.selectedDepartmentsName.Clear();
                this.selectedEmployeesName.Clear();
                popupContainerEdit1.Text = this.getDescription();
                // After the text is captured, the tree is emptied, unbound and given a single new
                // root at index 0.
                treeList1.ClearNodes();
                treeList1.DataSource = null;

                treeList1.AppendNode(this.treeList1.Nodes.Add(-1, null, "Tabla de selección"), 0);
                treeList1.SetNodeIndex(treeList1.Nodes[0], 0);
                this.treeList1.ExpandAll();


                // With empty editor text, that root is focused and passed to applyNodeState with
                // true, and the tree is collapsed at the end.
                if ((this.popupContainerEdit1.EditValue == null) || (this.popupContainerEdit1.EditValue.ToString().Equals("")))
                {
                    this.treeList1.SetFocusedNode(treeList1.Nodes[0]);
                    applyNodeState(treeList1.Nodes[0], true);
                }
                this.treeList1.CollapseAll();
            }
            catch (Exception ex)
            {
                // Errors are logged with message, source, method and trace, and are otherwise
                // ignored.
                StringBuilder s = new StringBuilder(ex.Message + Environment.NewLine + Environment.NewLine);
                s.Append("- Source: " + ex.Source + Environment.NewLine);
                s.Append("- Procedure: " + ex.TargetSite + Environment.NewLine);
                s.Append("- Trace: " + ex.StackTrace + Environment.NewLine + Environment.NewLine);
                Shared.Log.Error(s.ToString());
            }
        }

        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            // The grid is detached and result replaced first, so an early return or failure leaves
            // an empty table.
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

            if (this.treeList1.Selection.Count > 0)
            {

                selEmployee = CheckState.Checked + "[id] <> -1";
            }

            // Input errors or an empty tree selection stop the query with a message.
            if (dxErrorProvider1.HasErrors || selEmployee == "")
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
                // Checked nodes with no Id stand for groups. For the first one only, every
                // department's idDepartment is joined with a leading comma, such as ",3,5", and
                // sent to getEmployeesByDepartmentByIDS; the break stops any further group nodes
                // from adding ids.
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

                // Strips the single leading comma: a service result "7,9" becomes ",7,9" above and
                // "7,9" here.
                if (ids.Length > 0)
                    if (ids.Substring(0, 1) == ",")
                        ids = ids.Substring(1, ids.Length - 1);

                // Checked employees' nodes (ReportEmployeesTree: Type "e") contribute their Id.
                nodes = this.treeList1.FindNodes(node => node.Checked && Equals(node.GetValue(this.treeListColumnType), "e"));
                foreach (TreeListNode n in nodes)
                {
                    ids = ids + "," + n.GetValue(this.treeListColumnId).ToString();
                }
                // Single quotes are removed from the whole list before it is sent.
                ids = ids.Replace("'", "");

                // The list is sent as built, with no emptiness test or deduplication. The dates
                // come straight from the editors, start first, rather than from the start and stop
                // fields.
                this.result = fe.EmployeesExtraHours(dateEditStart.DateTime, dateEditStop.DateTime, ids.ToString());
            }
            catch (Exception ex)
            {
                // Failures are logged and not shown to the user, and the grid then binds the empty
                // table.
                StringBuilder s = new StringBuilder(ex.Message + Environment.NewLine + Environment.NewLine);
                s.Append("- Source: " + ex.Source + Environment.NewLine);
                s.Append("- Procedure: " + ex.TargetSite + Environment.NewLine);
                s.Append("- Trace: " + ex.StackTrace + Environment.NewLine + Environment.NewLine);
                Shared.Log.Error(s.ToString());
            }

            try
            {
                this.gridView1.BeginDataUpdate();
                this.gridControl1.DataSource = this.result;
            }
            finally
            {
                // EndDataUpdate and the isAction restore run even if binding throws.
                this.gridView1.EndDataUpdate();
                isAction = flagClosePopUp;
            }
        }

        /// <summary>
        /// Shows the extra hours listed (Search) in the report's preview: each employee with his
        /// days.
        /// </summary>
        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // ToTable with distinct set to true keeps one row per combination of the five employee
            // columns, so an employee with three day rows in result yields a single row. result
            // must contain all five columns.
            DataTable employees = result.DefaultView.ToTable(true, "idEmployees", "number", "name", "depName", "rhEmployeeNumber");
            EmployeesExtraHoursParamXtraReport report = new EmployeesExtraHoursParamXtraReport(main.logicLayer);
            // The report gets the per-employee table, the full day rows, and the period from the
            // last Search.
            report.AddData(employees, result, start, stop, Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }

        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            // The layout folder is the application path plus the REPPATH resource. The ReportType
            // row whose description equals typeDoc names the layout file in its ReportLayout
            // column.
            String path = FormMain.appPath + GeneralUtils.GetResourceByName("REPPATH");

            String typeDoc = "Reporte de Horas Extras(Selección)";

            DataRow reportTypeDataRow = DataLayer.DataBaseSQLite.getDataRow("select * from ReportType where description='" + typeDoc + "'");

            string reportsFolder = path + "/REPORTS";
            // REPORTS is created when missing, before the layout is loaded from it.
            if (!System.IO.Directory.Exists(reportsFolder))
                System.IO.Directory.CreateDirectory(reportsFolder);



            mdiController = new XRDesignMdiController();
            // isRule stays true while the designer is built and opened and returns to false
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

            // The layout's bands' controls are scanned. "Date" and "Filter" are cast to XRLabel,
            // so a control with those names must be a label. The date text uses dd-MM-yyyy.
            foreach (Band band in rd.Report.Bands)
            foreach (XRControl control in band.Controls)
            {
                if (control.Name == "Date") { ((XRLabel)control).Text = " " + dateEditStart.DateTime.ToString("dd-MM-yyyy") + " - " + dateEditStop.DateTime.ToString("dd-MM-yyyy"); }
                else if (control.Name == "Filter") { ((XRLabel)control).Text = popupContainerEdit1.Text; }
            }

            // The designer previews result from the last recalculation, which is empty or null if
            // none has run.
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
                Shared.Log.Error(s.ToString());
                // An error lets the form close after logging, so a failing save cannot keep the
                // designer open.
                e.Cancel = false;
            }
            finally
            {
                // Whichever path was taken, isRule is reset to false and the popup is closed.
                time.track.logic.Logic.isRule = false;
                popupContainerControl1.OwnerEdit.ClosePopup();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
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
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeek;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWeekDayName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDay;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMonth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotalExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDayHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNightHours;
        private DevExpress.XtraEditors.CheckEdit checkEditMult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNocturnal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUntilLimit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAfterLimit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDayOff;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkOnHolidays;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkOnSaturdays;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkOnSundays;
    }
}
