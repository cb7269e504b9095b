using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class SAPVacations : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only through SetPatternFormReference.
        /// </summary>
        private Integration_SAP patternForm;
        private ArrayList selectedDepartments;
        private ArrayList selectedEmployees;
        /// <summary>
        /// Holds the rows of the last refresh. SendVacationsByEmail reads it to decide whether
        /// there is anything to send, so it stays null until the refresh button has run once.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Set only by the string constructor. The FormMain constructor leaves it null.
        /// </summary>
        private readonly time.track.logic.SAP sap;
        /// <summary>
        /// Set only by the FormMain constructor. simpleButtonRefresh_Click dereferences it, so that
        /// handler needs an instance built with a FormMain.
        /// </summary>
        private readonly FormMain main;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRefresh;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnYear;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberDays;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChooseLocation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public SAPVacations(FormMain main)
        {
            // Must run first, because InitializeLanguageResource writes captions onto columns that
            // InitializeComponent creates.
            InitializeComponent();
            this.main = main;
            //Initialize language resource
            InitializeLanguageResource();
            //Open database connection
            if (!IntegratedSecurity.OpenConnection())
            {
                GeneralUtils.ShowErrorMessage(LanguageResource.ConnectionFailed);
                // ExitThread ends the message loop but does not return from this constructor, so
                // LoadIcons below still runs after a failed connection.
                Application.ExitThread();
            }

            //Adding icons
            LoadIcons();
        }
        /// <summary>
        /// The string argument is not read. This overload skips the captions, the connection check
        /// and the icons that the other constructor sets up.
        /// </summary>
        public SAPVacations(string SAP)
        {
            InitializeComponent();
            this.sap = new time.track.logic.SAP();
        }
        #endregion

        #region Other methods

        public void SetPatternFormReference(Integration_SAP control)
        {
            patternForm = control;
        }


        #endregion

        #region Language rsource inicialization

        public void InitializeLanguageResource()
        {
            // Columns are found by name, so these strings must match the column names set in the
            // designer.
            treeList1.Columns["treeListColumnNumber"].Caption = LanguageResource.Number;
            treeList1.Columns["treeListColumnName"].Caption = LanguageResource.Name;

            gridColumnNumber.Caption = LanguageResource.Number;
            gridColumnName.Caption = LanguageResource.Name;
            // These two captions are fixed text and do not follow LanguageResource.
            gridColumnYear.Caption = "Ano";
            gridColumnNumberDays.Caption = "Nr. Dias";

        }

        #endregion


        #region Treelist

        /// <summary>
        /// Load colors and icons to the controls
        /// </summary>
        private void LoadIcons()
        {
            // The order sets the image indexes 0, 1 and 2. treeList1_GetStateImage uses the tree
            // element type value as the index, so the order must follow those type values. Each
            // call appends three more images after the existing ones. Indexes already in use do
            // not move, so after two calls the first three images are unchanged and the collection
            // holds six.
            imageCollection1.Images.Add(time.track.utils.Resources.department);
            imageCollection1.Images.Add(time.track.utils.Resources.employee);
            imageCollection1.Images.Add(time.track.utils.Resources.allEmployees);
        }

        /// <summary>
        /// Check tree childs node
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNodes(TreeListNode node)
        {
            // Pushes this node's check state down to every descendant, then recomputes the
            // ancestors. CheckParentNode reads node.ParentNode without a null test, so both calls
            // here expect a node that has a parent.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeListNode t in node.Nodes)
                {
                    t.Checked = node.Checked;
                    if (node.Checked)
                    {
                        // Runs once per child with the same node, so the ancestors of node are
                        // recomputed after each child is set.
                        CheckParentNode(node, false);
                    }
                    CheckChildNodes(t);
                }
            }
            else
            {
                // A leaf has nothing to push down, so only its ancestors are updated.
                CheckParentNode(node, false);
            }

        }

        /// <summary>
        /// Check parent node
        /// </summary>
        /// <param name="node"></param>
        private void CheckParentNode(TreeListNode node, bool hasCheckedChild)
        {
            //set as a default value
            if (!hasCheckedChild)
            {
                // Resets the parent first, so it ends up Indeterminate only if a checked sibling
                // is found below.
                node.ParentNode.CheckState = CheckState.Unchecked;
            }
            //get the childnodes of a givel parent node

            TreeListNodes siblings = node.ParentNode.Nodes;
            // One checked sibling is enough to mark the parent, so the scan stops at the first
            // one.
            foreach (TreeListNode item in siblings)
            {
                if (item.Checked)
                {
                    hasCheckedChild = true;
                    break;
                }

            }
            //if the parent node has checked child node, then check the parent node
            if (node.ParentNode.ParentNode != null)
            {
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                    // Passing true skips the reset above, so every ancestor up to the top-level
                    // node also becomes Indeterminate.
                    CheckParentNode(node.ParentNode, true);
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                    // Passing false lets the grandparent be reset and recomputed from the parent's
                    // own siblings.
                    CheckParentNode(node.ParentNode, false);
                }
            }
            else
            {
                // The parent is a top-level node, so the walk upward stops here.
                if (hasCheckedChild)
                {
                    node.ParentNode.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                }
            }

        }

        /// <summary>
        /// Uncheck all items that child has checked
        /// </summary>
        /// <param name="node"></param>
        private void UncheckChildNodes(TreeListNode node, bool indeterminate)
        {
            // Depth first: descendants are cleared before each child's own state is looked at.
            foreach (TreeListNode child in node.Nodes)
            {
                UncheckChildNodes(child, false);
                if (child.Checked)
                {
                    child.CheckState = CheckState.Unchecked;
                }
                else
                {
                    if (child.CheckState == CheckState.Indeterminate)
                        UncheckChildNodes(child, true);
                }
            }

            // A node left Indeterminate with no checked child after the clearing becomes
            // Unchecked. A node that is itself Checked keeps its state.
            if (node.CheckState == CheckState.Indeterminate)
            {
                bool depe = false;
                foreach (TreeListNode child in node.Nodes)
                {
                    if (child.Checked)
                    {
                        depe = true;
                        break;
                    }
                }
                if (!depe)
                    node.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Set icons and state
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // An empty type leaves the default image. A non-empty type must parse as an integer,
            // or Int32.Parse throws.
            if (e.Node.GetValue("treeListColumnType").ToString() != "")
            {
                if (Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.Section)
                {
                    // Sections reuse the cost center image. Every other type uses its own value as
                    // the index into imageCollection1.
                    e.NodeImageIndex = (int)General.TreeElementType.CostCenter;
                }
                else
                {
                    e.NodeImageIndex = Int32.Parse(e.Node.GetValue("treeListColumnType").ToString());
                }
            }
        }

        /// <summary>
        /// Control the SPACE action
        /// </summary>
        private void treeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TreeListNode treeListNode = treeList1.FocusedNode;
            if (treeListNode != null)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space) //Bar pressed
                {
                    // An Indeterminate node is not Checked, so the space bar turns it to Checked.
                    if (treeListNode.Checked)
                    {
                        treeListNode.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        treeListNode.CheckState = CheckState.Checked;
                    }
                    CheckChildNodes(treeListNode);
                }
            }
        }

        /// <summary>
        /// Control the POINT and CLICK when is over
        /// </summary>
        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {

            // Toggles the focused node, not the node under the cursor found by the hit test. This
            // relies on the click having focused that node first. Only a left click on the check
            // box area counts.
            TreeListNode treeListNode = treeList1.FocusedNode;
            DevExpress.XtraTreeList.TreeListHitInfo treeListHitInfo = treeList1.CalcHitInfo(e.X, e.Y);
            if ((treeListHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage && e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                if (treeListNode.Checked)
                {
                    treeListNode.CheckState = CheckState.Unchecked;
                }
                else
                {
                    treeListNode.CheckState = CheckState.Checked;
                }
                CheckChildNodes(treeListNode);
            }
        }

        #endregion

        #region filter for tree list

        /// <summary>
        /// Filter parents
        /// </summary>
        /// <param name="idNode"></param>
        private void ShowNodeAndParents(string idNode)
        {
            // The id must belong to a node in treeList1. The node found is dereferenced without a
            // null test. The method walks up by id until it reaches a top-level node.
            DevExpress.XtraTreeList.Nodes.TreeListNode treeListNode = treeList1.FindNodeByFieldValue("treeListColumnId", idNode);
            treeListNode.Visible = true;
            if (treeListNode.ParentNode != null)
            {
                ShowNodeAndParents(treeListNode.ParentNode.GetValue("treeListColumnId").ToString());
            }
        }

        #endregion

        private void popupContainerEdit1_Closed(object sender, ClosedEventArgs e)
        {
            ReadSelection();
        }

        private void ReadSelection()
        {
            // Both lists are rebuilt from scratch each time the popup closes. Departments,
            // sections and cost centers all go into selectedDepartments as strings. Employees go
            // into selectedEmployees as integers. Rows of any other type are ignored.
            if (popupContainerControl1.IsDisposed == false)
            {
                if (popupContainerControl1 != null)
                {
                    selectedDepartments = new ArrayList();
                    selectedEmployees = new ArrayList();

                    DataSet ds = BeanTree.ReadState(treeList1);
                    foreach (DataTable dt in ds.Tables)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Throws if a row's type is empty or not numeric.
                            int type = Int32.Parse(dr["treeListColumnType"].ToString());
                            if (type == (int)General.TreeElementType.Department)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.Section)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.CostCenter)
                            {
                                selectedDepartments.Add(dr["treeListColumnId"].ToString());
                            }
                            else if (type == (int)General.TreeElementType.Employee)
                            {
                                selectedEmployees.Add(Int32.Parse(dr["treeListColumnId"].ToString()));
                            }
                        }
                    }
                }
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            string s = "";
            // s is set only from a successful TryParse. A missing cell gives null, ?. keeps that
            // from throwing, and TryParse then fails.
            if (Int32.TryParse(gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "IdEmployee")?.ToString(), out int value))
                s = value.ToString();

            LanguageCustomization form = new LanguageCustomization();
            // The same form and screen names are used by the double-click handler of
            // IntegrationSendys_ExportMoviments.
            form.FormName = "Integra__SAPvacations";
            form.ScreenName = LanguageResource.Integration_SAPOffensesScreen;
            form.IdEmployee = (General.isNumeric(s)) ? Int32.Parse(s) : 0;
            time.track.utils.UserResumeMainTOP.openChildForm(form);
        }

        private void simpleButtonRefresh_Click(object sender, EventArgs e)
        {
            LoadIcons();
            // The start and the end of this loop are both dateEditStart, so it runs exactly once,
            // for that single day.
            for (DateTime value = dateEditStart.DateTime; value <= dateEditStart.DateTime; value = value.AddDays(1.0))
            {
                DataPreparedSchedule dps = new DataPreparedSchedule(selectedEmployees, value, value, selectedDepartments);
                // A day whose Log is not empty is skipped here, but the export below still runs
                // for it.
                if (dps.Log.Length <= 0)
                {
                    // Opened once for the day and closed after every employee of that day has been
                    // handled.
                    DataAccess.ConnectionFactory(main._frmLoading).Connection.Open();
                    for (int index = 0; index < dps.EmployeeSchedules.Count; ++index)
                    {
                        EmployeeSchedule employeeSchedule = dps.EmployeeSchedules[index];

                        for (int indexD = 0; indexD < dps.EmployeeSchedule(index).Dates.Count; ++indexD)
                        {
                            EmployeeDateSchedule employeeDateSchedule = dps.EmployeeSchedule(index).EmployeeDateSchedule(indexD);

                            // Only the first schedule detail of a date is used, so dates without
                            // any detail are skipped.
                            if (employeeDateSchedule.ScheduleDetails.Count > 0)
                            {
                                TimeSpan time = DataPreparedSchedule.CalculateTime(employeeDateSchedule.Date, employeeSchedule.FinnishDate);
                                if (time.TotalHours > 0)
                                {
                                    // time.Hours is the hours part of the span, not TotalHours. A
                                    // span of 26 hours therefore gives Hours 2 and three passes.
                                    // Every pass uses the same arguments.
                                    for (int index2 = 0; index2 <= time.Hours; ++index2)
                                    {
                                        DataTableGetDatesDetailsTASK dtDatesDetails = AbsenceTypeV2.GetDatesTask(Constants.SIGLAFALTASCOMP, employeeSchedule.IdEmployee, employeeSchedule.FinnishDate);
                                        //Set schedule in employees days that they have vacation
                                        EmployeeSchedule.SetScheduleForVacationDay(index, employeeDateSchedule.ScheduleDetails[0], employeeDateSchedule.Date.Date, dtDatesDetails, false);
                                    }
                                }
                            }
                        }
                    }

                    DataAccess.ConnectionFactory(main._frmLoading).Connection.Close();
                }
                // Drops the day's schedule data before the next day is prepared.
                dps = null;
            }

            // Numbers the rows 1, 2, 3 in table order, overwriting any value the export put in the
            // Id column.
            int k = 1;

            // Uses dateEditStart for both bounds, matching the single day handled above. It also
            // replaces result, which is the table the e-mail check reads.
            new time.track.logic.ImportExport().ExportsMovementsByAbsencesType(selectedEmployees, dateEditStart.DateTime, dateEditStart.DateTime, selectedDepartments, out Boolean newMov, out result);
            for (int i = 0; i < result.Rows.Count; ++i)
            {
                result.Rows[i][gridColumnId.FieldName] = k++;
            }

            gridControl1.DataSource = result;

            // Rebuilds the selection tree from the grouping columns of the new result.
            BeanTreeSource beanTree = new BeanTreeSource(treeList1, result, "Department", "Section", "numberEmployee", "IdEmployee");
            beanTree.FillTreeWithDepartmentSection("treeListColumnNumber");
        }

        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // At least one employee must have been read from the tree. Picking only departments is
            // not enough. The list is still null if the popup has never been closed.
            if (this.selectedEmployees == null || this.selectedEmployees.Count <= 0)
            {
                XtraMessageBox.Show("Selecione pelo menos um colaborador", "Atenção");
            }
            else
            {
                // A non-empty integrity message blocks the export and is shown to the user
                // instead.
                string messageIntegrity = new time.track.logic.ImportExport().GetMessageIntegrity(this.dateEditStart.DateTime, this.dateEditStart.DateTime);
                if (messageIntegrity != "")
                    XtraMessageBox.Show(messageIntegrity, "Atenção");
                else
                    new time.track.logic.ImportExport().ExportsMovements(time.track.logic.General.IntegrationType.Sendys, this.selectedEmployees, this.dateEditStart.DateTime, this.dateEditStart.DateTime, this.selectedDepartments, this.folderBrowserDialog1.SelectedPath);
            }
        }

        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            // Starting at MyComputer lets the user browse every drive.
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textEditFilePath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void SendVacationsByEmail(object sender, EventArgs e)
        {
            // result is null before the first refresh. null?.Rows.Count is a null int?, and null >
            // 0 is false, so that case also shows the no-data message.
            if (result?.Rows.Count > 0)
            {
                string message =" Olá "+Environment.NewLine+ Environment.NewLine
                                + "Segue em anexo as férias a integrar."+Environment.NewLine
                                +Environment.NewLine+ Environment.NewLine
                                +"Obrigado."+Environment.NewLine+Environment.NewLine;

                //personalizado
                new SendEmail().sendEmail("ferias@empresa.example", message, "Novas férias a integrar", path: HelperReports.Reports().createTableAdapter(0));
            }
            else 
            {
                XtraMessageBox.Show("Sem dados para Exportar!");             
            }
        }

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
