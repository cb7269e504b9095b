/*
 * Lists meal-allowance entries for a date range and a chosen set of employees and departments, and
 * lets them be exported or deleted. The constructor loads the non-deleted departments into a tree.
 * Check state lives in the tree's type column, changes on a Space key or a click on a state image,
 * and picks the state image shown. Refresh runs a stored procedure and keeps the full result in
 * `result` for export and delete, while the grid shows only the first row for each id and code
 * pair. SetPatternFormReference must be called before the language, refresh, export and delete
 * members, since they read patternForm._main.
 */
using DataLayer;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using log4net;
using System.Data;
using DevExpress.Utils;
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using time.track.logic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PhcMealAllowance : XtraUserControl
    {
        /// <summary>
        /// The owning integration form; its _main supplies localized text, the XML builder and
        /// alerts.
        /// </summary>
        private Integration_PHC patternForm;

        /// <summary>
        /// Recreated empty when the department popup closes and passed by ref to CreateXml on each
        /// load.
        /// </summary>
        private ArrayList selectedDepartments;

        /// <summary>
        /// Cleared before each load, then passed by ref to CreateXml together with
        /// selectedIdEmployees.
        /// </summary>
        private ArrayList selectedEmployees;

        private ArrayList selectedIdEmployees;

        /// <summary>
        /// Every row of the last load, duplicates included; null until the first refresh. Export
        /// and delete both use it rather than the grid.
        /// </summary>
        private DataTable result;

        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        /// <summary>
        /// Node state code that treeList1_GetStateImage turns into an image index: 0 none, 1
        /// unchecked, 2 checked, 3 and 4 the parent forms, 5 mixed.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQuantity;

        /// <summary>
        /// Departments load here using main, since patternForm is not yet set.
        /// </summary>
        public PhcMealAllowance(FormMain main)
        {
            this.main = main;
            this.InitializeComponent();
            LoadDepartments();
        }

        public void SetPatternFormReference(Integration_PHC control)
        {
            patternForm = control;
        }

        public void InitializeLanguageResource()
        {
            gridColumnId.Caption = patternForm._main.GetLanguageMessage("gridColumnId");
            gridColumnNumber.Caption = patternForm._main.GetLanguageMessage("gridColumnNumber");
            gridColumnName.Caption = patternForm._main.GetLanguageMessage("gridColumnName");
            gridColumnDepartment.Caption = patternForm._main.GetLanguageMessage("gridColumnDepartment");
            simpleButtonClose.Text = patternForm._main.GetLanguageMessage("CLOSE");
            simpleButtonRefresh.Text = patternForm._main.GetLanguageMessage("REFRESH");
            simpleButtonExport.Text = patternForm._main.GetLanguageMessage("EXPORT");
            simpleButtonDel.Text = patternForm._main.GetLanguageMessage("DELETE");
            layoutControlItem1.Text = patternForm._main.GetLanguageMessage("STARTDATE");
            layoutControlItem2.Text = patternForm._main.GetLanguageMessage("ENDDATE");
            layoutControlItem3.Text = patternForm._main.GetLanguageMessage("DEVICE_DEVICEGROUPS");
            layoutControlItem6.Text = patternForm._main.GetLanguageMessage("MEAL_ALLOWANCE");
            layoutControlItem7.Text = patternForm._main.GetLanguageMessage("EMPLOYEESGRID");
            gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView1.ColumnPanelRowHeight = 30;
            gridView1.RowHeight = 25;
        }

        /// <summary>
        /// Reads id, number and description of departments not marked deleted, ordered by number.
        /// An OK status binds the tree; NODATA stays silent; any other status, a null table or a
        /// failed node status posts a generic error alert.
        /// </summary>
        private void LoadDepartments()
        {
            string cmdText = " SELECT " + Constants.DepartmentTable + "." + Constants.IdField + ", " + Constants.DepartmentTable + "." + Constants.NumberField + "," + Constants.DepartmentTable + "." + Constants.DescriptionField +
                             " FROM " + Constants.DepartmentTable +
                             " WHERE " + Constants.DepartmentTable + "." + Constants.IsDeletedField + " = 0 " +
                             Environment.NewLine +
                             " ORDER BY " + Constants.DepartmentTable + "." + Constants.NumberField;
            DataTable dataTable = FormMain.LongQuery(cmdText, "", -1, null, false);
            // State images are assigned before binding, so the first paint already has them.
            treeList1.StateImageList = ProcessCultivation.imageCollectionTreeList(imageCollection1);
            FMTBooleanLogicMethods fMTBooleanLogicMethods = new FMTBooleanLogicMethods();
            Status status = fMTBooleanLogicMethods.SetStatusControler(dataTable, false);
            Status queryStatus = fMTBooleanLogicMethods.GetStatusControler(status);
            if (queryStatus == Status.OK)
            {
                if (dataTable != null)
                {
                    treeList1.ClearNodes();
                    treeList1.OptionsView.AutoWidth = false;
                    // Renames go_number, go_description, go_id and parentid to the names the tree
                    // columns expect; type keeps its name.
                    treeList1.DataSource = TableCultivation.ChangeTableColoumns(dataTable,
                            new[] { "go_number", "go_description", "go_id", "parentid", "type" },
                            new[] { "number", "name", "id", "parentId", "type" });

                    TreeListNodes nodes = fMTBooleanLogicMethods.GetNodes(treeList1);
                    Status nodesStatus = fMTBooleanLogicMethods.SetStatusControler(nodes);
                    if (nodesStatus == Status.OK)
                    {
                        foreach (TreeListNode node in nodes)
                        {
                            // Starts every root and its descendants as unchecked, type "1".
                            UncheckNode(node);
                        }

                        return;
                    }
                    main.SetAlertMsg(fMTBooleanLogicMethods.GetLanguageControlerMessage("ERROR_GENERIC"), "TimeTrack Engage", 10, 10, "Error.png");
                    return;
                }
                main.SetAlertMsg(fMTBooleanLogicMethods.GetLanguageControlerMessage("ERROR_GENERIC"), "TimeTrack Engage", 10, 10, "Error.png");
                return;
            }
            if (queryStatus != Status.NODATA)
            {
                main.SetAlertMsg(fMTBooleanLogicMethods.GetLanguageControlerMessage("ERROR_GENERIC"), "TimeTrack Engage", 10, 10, "Error.png");
            }
        }

        private void UncheckNode(TreeListNode node)
        {
            SetNodeChecked(node, false);
        }

        /// <summary>
        /// Recursive: sets the node and all descendants to one state, with type "2" for checked and
        /// "1" for unchecked.
        /// </summary>
        private void SetNodeChecked(TreeListNode node, bool isChecked)
        {
            if (isChecked)
            {
                node.CheckState = CheckState.Checked;
                node.SetValue(treeListColumnType, "2");
            }
            else
            {
                node.CheckState = CheckState.Unchecked;
                node.SetValue(treeListColumnType, "1");
            }

            TreeListNodes nodes = node.Nodes;
            foreach (TreeListNode child in nodes)
            {
                SetNodeChecked(child, isChecked);
            }
        }

        /// <summary>
        /// Walks from the node to the root. Checking marks every node on the path, the start
        /// included, as "2". Unchecking stops at the first node that has children, so only a leaf
        /// start node changes: with leaf C under B under A, check sets C, B and A to 2, while
        /// uncheck sets C to 1 and stops at B.
        /// </summary>
        private void SetParentsChecked(TreeListNode node, bool isChecked)
        {
            while (node != null)
            {
                if (!isChecked)
                {
                    TreeListNodes nodes = node.Nodes;
                    if (nodes.Count != 0)
                    {
                        break;
                    }

                    node.CheckState = CheckState.Unchecked;
                    node.SetValue(treeListColumnType, "1");
                }
                else
                {
                    node.CheckState = CheckState.Checked;
                    node.SetValue(treeListColumnType, "2");
                }

                node = node.ParentNode;
            }
        }

        /// <summary>
        /// Maps type 0 to no image (-1) and types 1 to 5 to image indexes 0 to 4; any other value
        /// leaves the default image.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if ((int) e.Node.GetValue(treeListColumnType) == 0)
            {
                e.NodeImageIndex = -1;
                return;
            }

            if ((int) e.Node.GetValue(treeListColumnType) == 1)
            {
                e.NodeImageIndex = 0;
                return;
            }

            if ((int) e.Node.GetValue(treeListColumnType) == 2)
            {
                e.NodeImageIndex = 1;
                return;
            }

            if ((int) e.Node.GetValue(treeListColumnType) == 3)
            {
                e.NodeImageIndex = 2;
                return;
            }

            if ((int) e.Node.GetValue(treeListColumnType) == 4)
            {
                e.NodeImageIndex = 3;
                return;
            }

            if ((int) e.Node.GetValue(treeListColumnType) == 5)
            {
                e.NodeImageIndex = 4;
            }
        }

        /// <summary>
        /// Space toggles the focused node. Type 1 checks it, its ancestors and its descendants;
        /// type 2 unchecks it; types 3 to 5 are ignored.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                TreeList treeList = (TreeList) sender;
                if (treeList.FocusedNode != null)
                {
                    if ((int) treeList.FocusedNode.GetValue(treeListColumnType) == 1)
                    {
                        SetParentsChecked(treeList.FocusedNode, true);
                        SetNodeChecked(treeList.FocusedNode, true);
                        return;
                    }

                    if ((int) treeList.FocusedNode.GetValue(treeListColumnType) == 2)
                    {
                        SetParentsChecked(treeList.FocusedNode, false);
                        // A root, or a node whose parent is unchecked, has its whole subtree
                        // unchecked. Under a still-checked parent the subtree is checked again, so
                        // a leaf under a checked parent ends at 2 once more.
                        if (treeList.FocusedNode.ParentNode != null)
                        {
                            if ((int) treeList.FocusedNode.ParentNode.GetValue(treeListColumnType) == 1)
                            {
                                SetNodeChecked(treeList.FocusedNode, false);
                            }
                            else
                            {
                                SetNodeChecked(treeList.FocusedNode, true);
                            }
                        }
                        else
                        {
                            SetNodeChecked(treeList.FocusedNode, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same toggle as the Space key, applied only when the click lands on a node's state
        /// image.
        /// </summary>
        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            TreeList treeList = (TreeList) sender;
            TreeListHitInfo treeListHitInfo = treeList.CalcHitInfo(new Point(e.X, e.Y));
            if (treeListHitInfo.HitInfoType == HitInfoType.StateImage)
            {
                if ((int) treeListHitInfo.Node.GetValue(treeListColumnType) == 1)
                {
                    SetParentsChecked(treeListHitInfo.Node, true);
                    SetNodeChecked(treeListHitInfo.Node, true);
                    return;
                }

                if ((int) treeListHitInfo.Node.GetValue(treeListColumnType) == 2)
                {
                    SetParentsChecked(treeListHitInfo.Node, false);
                    if (treeListHitInfo.Node.ParentNode == null)
                    {
                        SetNodeChecked(treeListHitInfo.Node, false);
                    }
                    else if ((int) treeListHitInfo.Node.ParentNode.GetValue(treeListColumnType) == 1)
                    {
                        SetNodeChecked(treeListHitInfo.Node, false);
                    }
                    else
                    {
                        SetNodeChecked(treeListHitInfo.Node, true);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes each node's type from its direct children, walking up to the root. Any type-0
        /// child, or a child type outside 0 to 5, stops the walk. A mix of checked and unchecked
        /// gives 5, only unchecked gives 3 (1 without children), only checked gives 4 (2 without
        /// children), and neither gives 0. A root with children of types 2 and 1 becomes 5.
        /// </summary>
        private void UpdateNodeState(TreeListNode node)
        {
            while (node != null)
            {
                TreeListNodes treeListNodes = node.Nodes;
                int childCount = 0;
                childCount = treeListNodes.Count;
                bool hasUnchecked = false;
                bool hasChecked = false;
                bool hasMixed = false;
                bool hasNone = false;
                foreach (TreeListNode treeListNode in treeListNodes)
                {
                    if ((int) treeListNode.GetValue(treeListColumnType) == 0)
                    {
                        hasNone = true;
                    }
                    else if ((int) treeListNode.GetValue(treeListColumnType) == 1 ||
                             (int) treeListNode.GetValue(treeListColumnType) == 3)
                    {
                        hasUnchecked = true;
                    }
                    else if ((int) treeListNode.GetValue(treeListColumnType) == 2 ||
                             (int) treeListNode.GetValue(treeListColumnType) == 4)
                    {
                        hasChecked = true;
                    }
                    else
                    {
                        hasMixed = true;
                    }
                }

                if (hasNone)
                {
                    // hasNone can only be set while looping over children, so childCount is then
                    // above zero and this always breaks.
                    if (childCount > 0)
                    {
                        break;
                    }

                    node.SetValue(treeListColumnType, 0);
                    node = node.ParentNode;
                    continue;
                }

                if (hasMixed)
                {
                    break;
                }

                switch (hasUnchecked)
                {
                    case true:
                        if (hasChecked)
                        {
                            node.SetValue(treeListColumnType, 5);
                        }
                        else
                        {
                            node.SetValue(treeListColumnType, (childCount > 0) ? 3 : 1);
                        }

                        break;
                    default:
                        if (hasChecked)
                        {
                            node.SetValue(treeListColumnType, (childCount > 0) ? 4 : 2);
                        }
                        else
                        {
                            node.SetValue(treeListColumnType, 0);
                        }

                        break;
                }

                node = node.ParentNode;
            }
        }

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            ApplyDepartmentSelection();
        }

        /// <summary>
        /// Resets the department list, recomputes the root states and clears the employee list,
        /// then shows the localized "no department selected" text.
        /// </summary>
        private void ApplyDepartmentSelection()
        {
            selectedDepartments = new ArrayList();
            TreeListNodes nodes = treeList1.Nodes;
            foreach (TreeListNode treeListNode in nodes)
            {
                UpdateNodeState(treeListNode);
            }

            ClearEmployeeSelection();
            popupContainerEdit1.EditValue = patternForm._main.GetLanguageMessage("NODEPARTMENTSELECTED");
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadMealAllowances(sender, e);
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            ExportMealAllowances(sender, e);
        }

        private void LoadMealAllowances(object sender, EventArgs e)
        {
            gridControl1.DataSource = null;
            gridView1.YourFault(FieldsManager.Field("DEVICE_LOGS"));
            Cursor current = Cursor;
            Standards.ShowWaitForm();
            // Null-conditional, because the list is null until the popup has closed once.
            selectedEmployees?.Clear();
            Other.ConsistData("[LPSP_GetHourMealAllowance]", "end", "start");
            // The stored procedure receives the editors' dates and the employee and department XML
            // built just below.
            string query = " EXEC [dbo].[LPSP_GetHourMealAllowance] @start = @start, @end = @end, @employeeXML = @employeeXML , @departmentXML = @departmentXML ";
            object employeeXml = patternForm._main.CreateXml(ref selectedEmployees, "employees", "id", ref selectedIdEmployees);

            // This CreateXml overload takes no id list for departments.
            object departmentXml = patternForm._main.CreateXml(ref selectedDepartments, "departments", "id");

            IDictionary<string, object> dictionary = new Dictionary<string, object>
            {
                {"end", dateEditStop.EditValue},
                {"start", dateEditStart.EditValue},
                {
                    "employeeXML",
                    employeeXml
                },
                {
                    "departmentXML",
                    departmentXml
                }
            };

            var dataTable = FormMain.LongQuery(query, "", -1, dictionary.ToArray(), false);
            gridView1.OptionsView.ColumnAutoWidth = false;
            // result keeps a copy of the table SideUtils.ScanTable returns; uniqueTable keeps only
            // its columns and is refilled below.
            DataTable uniqueTable = SideUtils.ScanTable(dataTable, new string[2] { "id", "code" });
            result = uniqueTable.Copy();
            uniqueTable.Rows.Clear();
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // Adds a row only if its id and code pair is not already present. Rows (5,A),
                    // (5,A) and (5,B) give two grid rows, while result keeps all three.
                    if (uniqueTable.Select($" id = '{row["id"]}' AND code = '{row["code"]}'").Length <= 0)
                    {
                        uniqueTable.Rows.Add(row.ItemArray);
                    }
                }

                gridControl1.BeginUpdate();
                gridControl1.DataSource = uniqueTable;
                gridControl1.EndUpdate();
                Cursor = current;
                // The wait form is hidden on both branches, but the grid is bound only when the
                // query returned a table.
                Standards.HideWaitForm();
            }
            else
            {
                Cursor = current;
                Standards.HideWaitForm();
            }
        }

        /// <summary>
        /// Exports result, duplicates included; with no rows it only posts an info alert.
        /// </summary>
        private void ExportMealAllowances(object sender, EventArgs e)
        {
            if (result == null || result.Rows.Count <= 0)
            {
                patternForm._main.SetAlertMsg(patternForm._main.GetLanguageMessage("NODATATOEXPORT"), "TimeTrack Engage",
                    10, 10, "Info.png");
                return;
            }

            ManageFiles.ExportDataSetCsv(result, string.Empty);
        }

        /// <summary>
        /// After confirmation, acts on every row in result, not on the grid selection. Each row
        /// either is skipped with an alert, is deleted, or fails with an alert and log entry, and
        /// the loop goes on. The queued records then go to the batch reader and a completion alert
        /// follows.
        /// </summary>
        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show(
                patternForm._main.GetLanguageMessage("Are you sure you want to delete"),
                patternForm._main.GetLanguageMessage("delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.Yes)
            {
                return;
            }

            if (result == null)
            {
                return;
            }

            System.Collections.Generic.List<FindClocking> removableRecords=new System.Collections.Generic.List<FindClocking>();
            foreach (DataRow row in result.Rows)
            {
                try
                {
                    // A hard cast, so the employee id column must hold int values; anything else
                    // throws and is handled by the catch for this row.
                    int employeeId = (int)row[Constants.EmployeeIdField];
                    int codigo = Other.ConvertXmlIdToInt(row["code"].ToString());
                    // Days whose transaction has ended are skipped, and an alert is posted for
                    // each such row.
                    if (Other.CheckTransactionEnding(employeeId, Convert.ToDateTime(row["date"]), (int)row[Constants.EventIdField], out int _))
                    {
                        var message = patternForm._main.GetLanguageMessage("PHCDELETIONHOURNOTPOSSIBLETRANSENDINGDAY");
                        patternForm._main.SetAlertMsg(message, "TimeTrack Engage", 10, 10, "Info.png");
                        continue;
                    }

                    var d = ((DateTime)row["date"]).Date;
                    var eventId = (int)row[Constants.EventIdField];

                    // DeviceId -1 and the date part of the row's date identify the clocking to
                    // reprocess.
                    FindClocking person = new FindClocking
                    {
                        ClockingDay = d,
                        EmployeeNumber = row[Constants.EmployeeNumberField].ToString(),
                        EmployeeId = Other.ConvertXmlIdToInt(row[Constants.EmployeeIdField].ToString()),
                        DeviceId = -1,
                        EventId = eventId
                    };

                    // The record is queued before the delete call, so it stays in the list even if
                    // that call throws.
                    removableRecords.Add(person);

                    SideUtils.AddRevoveredAnomalieHour(Other.ConvertXmlIdToInt(row[Constants.EmployeeIdField].ToString()), d);

                    var args = new DatabaseArguments
                    {
                        StoredProcedure = "dbo.SPGMCanteen"
                    };
                    // Delete operation on SPGMCanteen keyed by the row's code, with hour and group
                    // passed as database nulls.
                    args.SetArgument(Constants.CrudOperation,(int) Crud.Delete);
                    args.SetArgument(Constants.CodeField, codigo);
                    args.SetArgument(Constants.HourField, DBNull.Value);
                    args.SetArgument(Constants.GroupId, DBNull.Value);

                    ServerAccess.ExecuteNonQuery(args);
                }
                catch (Exception ex)
                {
                    patternForm._main.SetAlertMsg(patternForm._main.GetLanguageMessage("DELETEHOUREVENTSERROR"),
                        "TimeTrack Engage", 10, 10, "Error.png");
                    LogicLayer.EventLogger.AddEventLog(DateTime.Now, patternForm._main.GetLanguageMessage("DELETEHOURSEVENS"),
                        LogLevel.Error, ex.StackTrace, Constants.LPTableName);
                }
            }
            // Clears earlier state, adds one operation per queued record, then starts the workers.
            var batchOperationReader=new Devices.BatchOperationReader();
            batchOperationReader.ClearUniqueIdentifier();
            foreach (var record in removableRecords)
            {
                batchOperationReader.AddOperation(record.ClockingDay, record.EmployeeNumber, record.EmployeeId, record.DeviceId);
            }
            batchOperationReader.InvokeWorkers();

            // Posted after the loop even when some rows were skipped or failed.
            patternForm._main.SetAlertMsg(patternForm._main.GetLanguageMessage("DELETECOMPLETED"), "TimeTrack Engage", 10,
                10, "Ok.png");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from ApplyDepartmentSelection, so changing departments drops any employee choice.
        /// </summary>
        private void ClearEmployeeSelection()
        {
            selectedEmployees = new ArrayList();
        }
    }
}
