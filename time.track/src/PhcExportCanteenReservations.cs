/*
 * Lists canteen menu reservations for a chosen period and set of employees, and writes them as
 * rows into an external canteen database. The choice comes from a checkable department and
 * employee tree in a popup. Before each load, and when the popup closes, UpdateSelectionText
 * clears the shared selectedDepartments and selectedEmployees lists, refills them by walking the
 * checked nodes, and shows the chosen names in the editor. loaduditems turns those lists into
 * employee IDs, queries the reservations into the shared result table and binds it to the grid.
 * loadhighlightitems inserts each result row through the connection of the form given to
 * SetPatternFormReference, flags the row as sent, then calls loaduditems again.
 * SetPatternFormReference must be called before an export, or the export only shows a warning.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using time.track.utils;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class PhcExportCanteenReservations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Source of the export connection. It is null until SetPatternFormReference is called;
        /// export stops with a connection warning while it is null, while its PhcData is null, or
        /// while VerifyConnection fails.
        /// </summary>
        private Integration_PHC patternForm;
        /// <summary>
        /// Department Number strings taken from checked nodes, kept free of duplicates by
        /// AddSelectedDepartment. An employee row counts as chosen when its ParentID equals one of
        /// them.
        /// </summary>
        private ArrayList selectedDepartments;
        /// <summary>
        /// Employee Number strings taken from checked nodes. They are appended without a duplicate
        /// check, so the same number can appear more than once.
        /// </summary>
        private ArrayList selectedEmployees;
        /// <summary>
        /// Employee ID strings built in loaduditems from the two lists above, free of duplicates,
        /// and joined with commas for the reservation query.
        /// </summary>
        private ArrayList selectedIdEmployees;
        readonly FormMain main;
        /// <summary>
        /// The table last bound to the grid by loaduditems; export sends exactly these rows, so it
        /// sends what the most recent successful load returned.
        /// </summary>
        DataTable result;
        private IContainer components;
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
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompany;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPlate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtra1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtra2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;

        public PhcExportCanteenReservations(FormMain main)
        {
            this.main = main;

            // The designer controls must exist before the date editors, captions and grid below
            // are touched.
            InitializeComponent();

            // The default period runs from 30 days before now to 7 days after now; loaduditems
            // later drops the time of day from both ends.
            DateTime start_Now = DateTime.Now;
            start_Now = start_Now.AddDays(-30);
            dateEditStart.DateTime = start_Now;

            DateTime end_Now = DateTime.Now;
            end_Now = end_Now.AddDays(+7);
            dateEditStop.DateTime = end_Now;

            // The lists must exist before loaduditems runs, because it clears and fills them
            // through UpdateSelectionText.
            selectedDepartments = new ArrayList();
            selectedEmployees = new ArrayList();
            selectedIdEmployees = new ArrayList();

            // The control is sized from PanelControl's size, 10 px narrower and 70 px shorter, and
            // placed at (5, 65).
            Size = new System.Drawing.Size(PanelControl.Size.Width - 10, PanelControl.Size.Height - 70);
            Location = new System.Drawing.Point(5, 65);

            InitializeLanguageResource();

            // On this first call the tree is loaded and the grid filled, so the screen opens with
            // data; no pattern form is needed for this.
            loaduditems();
        }

        public void SetPatternFormReference(Integration_PHC control)
        {
            this.patternForm = control;
        }

        public void InitializeLanguageResource()
        {
            this.simpleButtonClose.Text = Global.ResMan.GetString("Close");
            this.simpleButtonExport.Text = Global.ResMan.GetString("Export");
            this.simpleButtonRefresh.Text = Global.ResMan.GetString("Update");
            // The prompt is assigned again further down with the Employees text, and that later
            // value is the one that remains.
            this.popupContainerEdit1.Properties.NullValuePrompt = Global.ResMan.GetString("Departments");

            this.layoutControlItem1.Text = Global.ResMan.GetString("Period");
            this.layoutControlItem3.Text = Global.ResMan.GetString("In");
            this.layoutControlItem5.Text = Global.ResMan.GetString("OnlyFrom");
            this.layoutControlItem6.Text = Global.ResMan.GetString("StartDate");
            this.layoutControlItem7.Text = Global.ResMan.GetString("EmployeeSelection");
            this.layoutControlItem8.Text = Global.ResMan.GetString("DepartmentSelection");

            this.gridColumnCompany.Caption = Global.ResMan.GetString("Company");
            this.gridColumnNumber.Caption = Global.ResMan.GetString("ColumnNumber");
            this.gridColumnName.Caption = Global.ResMan.GetString("EmployeeName");
            this.gridColumnStatus.Caption = Global.ResMan.GetString("Status");
            this.gridColumnType.Caption = Global.ResMan.GetString("Type");
            this.gridColumnPlate.Caption = Global.ResMan.GetString("Plate");
            this.gridColumnExtra1.Caption = Global.ResMan.GetString("AuxiliaryField1");
            this.gridColumnExtra2.Caption = Global.ResMan.GetString("AuxiliaryField2");
            this.gridColumnDate.Caption = Global.ResMan.GetString("Date");

            this.popupContainerEdit1.Properties.NullValuePrompt = Global.ResMan.GetString("Employees");
            this.treeListColumnName.Caption = Global.ResMan.GetString("Name");
            this.treeListColumnNumber.Caption = Global.ResMan.GetString("ColumnNumber");
        }

        //########
        //LOADING
        //########

        private void LoadData()
        {
            LoadDepartmentsAndEmployees();
        }

        private void ShowNodeError(TreeListNode node)
        {
            this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        private void CheckChildNodes(TreeListNode node, bool isChecked)
        {
            // Works with CheckChildNodesRecursive, which calls back into this method, to give
            // every descendant at every depth the value isChecked; the node passed in keeps its
            // own state.
            foreach (TreeListNode i in node.Nodes)
            {
                if (isChecked)
                {
                    i.Checked = true;
                }
                else
                {
                    i.Checked = false;
                }

                CheckChildNodesRecursive(i, isChecked);
            }
        }

        private void CheckChildNodesRecursive(TreeListNode node, bool isChecked)
        {
            // The two methods alternate by level: CheckChildNodes sets the children, this sets the
            // grandchildren, then CheckChildNodes sets the next level, and so on until a node has
            // no children.
            foreach (TreeListNode i in node.Nodes)
            {
                if (isChecked)
                {
                    i.Checked = true;
                }
                else
                {
                    i.Checked = false;
                }

                CheckChildNodes(i, isChecked);
            }
        }

        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Picks the node image from AllowMarking and the check state. With marking allowed,
            // Checked gives index 1 and Indeterminate 2 (their enum values), and Unchecked gives
            // 3. Without marking, Unchecked gives 4 and any other state 5. The AllowMarking cell
            // must hold a bool, because it is cast directly.
            e.NodeImageIndex = (bool)e.Node.GetValue("AllowMarking") ? (e.Node.CheckState != CheckState.Unchecked ? (int)e.Node.CheckState : 3) : e.Node.CheckState == CheckState.Unchecked ? 4 : 5;
        }

        private void OnTreeListKey(object sender, KeyEventArgs e)
        {
            // e is passed as null. The lists this appends to are reset only by
            // UpdateSelectionText.
            CollectSelection(sender, null);
        }

        /// <summary>
        /// Roots go into a list while their descendants are collected immediately, so children enter the
        /// lists before their roots. Nothing is cleared first, and e is never read.
        /// </summary>
        private void CollectSelection(object sender, MouseEventArgs e)
        {
            // Departments go through AddSelectedDepartment and so stay unique. Employees are added
            // directly, so calling this twice with the same checks adds each employee number
            // twice.
            ArrayList roots = new ArrayList();

            foreach (TreeListNode i in ((TreeList)sender).Nodes)
            {
                roots.Add(i);

                if (i.Nodes.Count > 0)
                {
                    // roots[roots.Count - 1] is the root i that was just added.
                    CollectCheckedChildNodes((TreeListNode)roots[roots.Count - 1]);
                }
            }

            foreach (TreeListNode i in roots)
            {
                if (i.Checked)
                {
                    // Type "D" marks a department and "E" an employee. Roots of any other type,
                    // and unchecked roots, add nothing.
                    switch (i.GetValue("Type").ToString())
                    {
                        case "D":
                            AddSelectedDepartment(i.GetValue("Number").ToString());
                            break;
                        case "E":
                            this.selectedEmployees.Add(i.GetValue("Number").ToString());
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void CollectCheckedChildNodes(TreeListNode node)
        {
            // Depth-first: a checked node is recorded before its children, and unchecked nodes are
            // still descended into, so a checked employee under an unchecked department is still
            // found.
            foreach (TreeListNode i in node.Nodes)
            {
                if (i.Checked)
                {
                    switch (i.GetValue("Type").ToString())
                    {
                        case "D":
                            AddSelectedDepartment(i.GetValue("Number").ToString());
                            break;
                        case "E":
                            this.selectedEmployees.Add(i.GetValue("Number").ToString());
                            break;
                        default:
                            break;
                    }
                }

                if (i.Nodes.Count > 0)
                {
                    CollectCheckedChildNodes(i);
                }
            }
        }

        private void AddSelectedDepartment(string number)
        {
            try
            {
                bool existsInArray = false;

                // An empty number is skipped. Otherwise a linear scan stops at the first equal
                // string, and the number is added only when none matched: with "3","7" in the
                // list, adding "7" changes nothing and adding "9" gives "3","7","9".
                if (number != "")
                {
                    if (selectedDepartments.Count > 0)
                    {
                        foreach (string i in selectedDepartments)
                        {
                            if (i == number)
                            {
                                existsInArray = true;
                                break;
                            }
                        }
                    }

                    if (!existsInArray)
                    {
                        this.selectedDepartments.Add(number);
                    }
                }
            }
            catch (Exception msg)
            {
                // Any failure here shows the generic load error instead of propagating to the
                // collecting walk.
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }
        }

        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            UpdateSelectionText();
        }

        private void UpdateSelectionText()
        {
            try
            {
                // Both lists are rebuilt from the tree's current check states; selectedIdEmployees
                // is left for loaduditems to derive.
                this.selectedDepartments.Clear();
                this.selectedEmployees.Clear();

                CollectSelection(treeList1, null);

                string textdep = "";

                // For each chosen department number, every tree row is scanned for a row of Type
                // "D" with that Number, and that row's Global.ColumnAlias column becomes the name
                // shown.
                foreach (object selecteddep in selectedDepartments)
                {
                    foreach (DataRow ddep in ((DataTable)(treeList1.DataSource)).Rows)
                    {
                        if ((selecteddep.ToString() == ddep["Number"].ToString()) && (ddep["Type"].ToString() == "D"))
                        {
                            if (textdep.Length > 0)
                            {
                                textdep = textdep + "; " + ddep[Global.ColumnAlias].ToString();
                            }
                            else
                            {
                                textdep = ddep[Global.ColumnAlias].ToString();
                            }
                        }
                    }
                }

                string textemp = "";

                // Same scan for employees. Because this list can hold a number twice, the same
                // name can then appear twice in the text.
                foreach (object selectedemp in selectedEmployees)
                {
                    foreach (DataRow demp in ((DataTable)(treeList1.DataSource)).Rows)
                    {
                        if ((selectedemp.ToString() == demp["Number"].ToString()) && (demp["Type"].ToString() == "E"))
                        {
                            if (textemp.Length > 0)
                            {
                                textemp = textemp + "; " + demp[Global.ColumnAlias].ToString();
                            }
                            else
                            {
                                textemp = demp[Global.ColumnAlias].ToString();
                            }
                        }
                    }
                }

                string text = "";

                // With departments A and B and employee C, the text becomes "<Departments>: A; B;
                // <Employees>: C". With only departments it ends in "B; ", which the step below
                // cuts to "...: A; B".
                if (textdep.Length > 0)
                {
                    text = Global.ResMan.GetString("Departments") + ": " + textdep + "; ";
                }

                if (textemp.Length > 0)
                {
                    text = text + Global.ResMan.GetString("Employees") + ": " + textemp;
                }

                // Trims the text, drops one trailing semicolon, and trims again. When nothing is
                // chosen, the text stays empty.
                if (text.Trim().EndsWith(";"))
                {
                    text = text.Trim().Substring(0, text.Trim().Length - 1).Trim();
                }

                this.popupContainerEdit1.Text = text;
            }
            catch (Exception msg)
            {
                // A failure while reading the tree, such as an absent Number, Type or alias
                // column, shows the load error and leaves the editor text unchanged; the lists can
                // be left partly filled.
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error_Load_Data"), Global.ResMan.GetString("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the current period and checks; the tree and its checks are kept.
            loaduditems();
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // Exports whatever result holds from the last load, then reloads.
            loadhighlightitems();
        }

        private void CheckResponseEmployees()
        {
            // Makes the tree build its nodes from the data source before they are walked.
            treeList1.ForceInitialize();

            // A null response list leaves every check as it is.
            APIResponsesListDTO responses = HttpRequestAux.Get<APIResponsesListDTO>("Responses", App_Aux.APIIntegration);

            if (responses != null)
            {
                foreach (APIResponseDTO response in responses.Responses)
                {
                    foreach (TreeListNode node in treeList1.Nodes)
                    {
                        // A root that is itself the matching employee is checked, and its children
                        // are not searched; any other root has its subtree searched. Equals
                        // compares the boxed cell value with response.Number, so both must have
                        // the same type: a string "12" never equals an int 12.
                        if (node.GetValue("Number").Equals(response.Number) && node.GetValue("Type").Equals("E"))
                        {
                            node.Checked = true;
                        }
                        else
                        {
                            // Every descendant of this root is visited, including nodes under
                            // collapsed parents.
                            SetResponseEmployeeChecked(node.Nodes, response.Number, true);
                        }
                    }
                }
            }
        }

        private void UncheckResponseEmployees(object sender, EventArgs e)
        {
            // Same walk as CheckResponseEmployees, but it clears the matching employee nodes. Its
            // event-handler signature lets it be wired to an event.
            treeList1.ForceInitialize();

            APIResponsesListDTO responses = HttpRequestAux.Get<APIResponsesListDTO>("Responses", App_Aux.APIIntegration);

            if (responses != null)
            {
                foreach (APIResponseDTO response in responses.Responses)
                {
                    foreach (TreeListNode node in treeList1.Nodes)
                    {
                        if (node.GetValue("Number").Equals(response.Number) && node.GetValue("Type").Equals("E"))
                        {
                            node.Checked = false;
                        }
                        else
                        {
                            // Every descendant of this root is visited, including nodes under
                            // collapsed parents. The lists and popup text are not updated here.
                            SetResponseEmployeeChecked(node.Nodes, response.Number, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The selection tree (loaded the first time) and, in the grid, the reservations of the
        /// period not sent to PHC yet, of the employees chosen (all when none is).
        /// </summary>
        private void loaduditems()
        {
            // The tree is loaded only while it has no data source, so later calls keep the user's
            // checks.
            if (treeList1.DataSource == null) LoadData();
            // Refreshes the department and employee lists from the current checks before they are
            // turned into IDs.
            UpdateSelectionText();

            DataTable tree = (DataTable)treeList1.DataSource;
            selectedIdEmployees.Clear();
            if (tree != null)
            {
                foreach (DataRow row in tree.Rows)
                {
                    // An employee row is taken when its own Number was checked or its ParentID is
                    // the Number of a checked department. Each ID enters once, so an employee
                    // chosen both directly and through a department is queried once.
                    if (row["Type"].ToString() == "E" && (selectedEmployees.Contains(row["Number"].ToString()) || selectedDepartments.Contains(row["ParentID"].ToString())))
                    {
                        if (!selectedIdEmployees.Contains(row["ID"].ToString())) selectedIdEmployees.Add(row["ID"].ToString());
                    }
                }
            }

            // The period runs from the start date at midnight to the last second of the stop date:
            // the stop date at 00:00, plus one day, minus one second, gives 23:59:59 of that date.
            // The IDs go as one comma list such as "12,15", or as an empty string when nothing is
            // chosen.
            result = Parametro.appLogic.Logic.DbMethods.GetCanteenMenuReservationsToPhc(string.Join(",", selectedIdEmployees.ToArray()), dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1));
            gridControl1.DataSource = result;
            // Column widths are refitted to each newly bound table.
            gridView1.BestFitColumns();
        }

        /// <summary>
        /// Writes the reservations of the grid to the PHC canteen (its marcações, in the PHC
        /// database tested in the PHC screen), each marked sent to PHC, then lists what is left.
        /// </summary>
        private void loadhighlightitems()
        {
            // With no rows, only the message is shown; neither the connection nor the grid is
            // touched.
            if (result == null || result.Rows.Count == 0)
            {
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("TheTableHasNoData"), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            // The connection is checked before any row is written, so an unreachable database
            // writes and flags nothing.
            if (patternForm == null || patternForm.PhcData == null || !patternForm.PhcData.VerifyConnection())
            {
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("CheckTheDatabaseConnection"), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // SET DATEFORMAT ymd makes the server read date strings as year-month-day. Both
            // complement columns are written as empty strings and marcada as '1'; the other seven
            // values come from parameters.
            string sqlCmd = @"SET DATEFORMAT ymd 
                INSERT INTO cantina.[dbo].[cmarcacoes] 
                (empresa, nome, no, dstatus, tipo, ementa, ecomplemento1, ecomplemento2, rdata, marcada)
                VALUES (@empresa, @nome, @no, @dstatus, @tipo, @ementa, '', '', @rdata, '1')";
            try
            {
                // One connection serves every row. It is disposed when the loop ends or when an
                // exception leaves it.
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(patternForm.PhcData.ConnectionString))
                {
                    foreach (DataRow row in result.Rows)
                    {
                        // Each insert is its own command, so rows written before a failure stay
                        // written. Each parameter takes the same-named-in-meaning column of the
                        // result row, for example @no from number and @rdata from date.
                        Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(con, CommandType.Text, sqlCmd,
                            new System.Data.SqlClient.SqlParameter("@empresa", row["employeeGroup"]),
                            new System.Data.SqlClient.SqlParameter("@nome", row["name"]),
                            new System.Data.SqlClient.SqlParameter("@no", row["number"]),
                            new System.Data.SqlClient.SqlParameter("@dstatus", row["position"]),
                            new System.Data.SqlClient.SqlParameter("@tipo", row["employeeGroupDescription"]),
                            new System.Data.SqlClient.SqlParameter("@ementa", row["plate"]),
                            new System.Data.SqlClient.SqlParameter("@rdata", row["date"]));
                        // A row is flagged only after its insert returned. If the insert throws,
                        // the row stays unflagged. If the flag call throws after a successful
                        // insert, the loop stops with that row written but not flagged.
                        Parametro.appLogic.Logic.DbMethods.UpdateCanteenMenuReservationsSendToPhc(row["id"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the rows after the failing one are not
                // attempted.
                time.track.utils.Shared.Log.Error("PHC canteen reservations, export ", ex);
                this.msgBox.Show(this.ButtonOK, Global.ResMan.GetString("Error") + ": " + ex.Message, "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Runs after success and failure alike. It queries again with the same period and
            // checks, so the grid matches the reservations' current state.
            loaduditems();
        }

        private void SetResponseEmployeeChecked(TreeListNodes nodes, object number, bool isChecked)
        {
            // Visits every node at every depth, depth-first. A matching employee is set and its
            // own children are still searched, so a number found in several places is set in each.
            foreach (TreeListNode child in nodes)
            {
                if (child.GetValue("Number").Equals(number) && child.GetValue("Type").Equals("E"))
                {
                    child.Checked = isChecked;
                }

                SetResponseEmployeeChecked(child.Nodes, number, isChecked);
            }
        }

        private void popupContainerEdit1_Click(object sender, EventArgs e)
        {
            // A null edit value becomes an empty string before the popup opens.
            if (this.popupContainerEdit1.EditValue == null)
            {
                this.popupContainerEdit1.EditValue = "";
            }

            this.popupContainerEdit1.ShowPopup();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Closes the whole hosting form, not only this control.
            this.ParentForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not when
            // disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
