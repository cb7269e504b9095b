using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using time;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;

namespace time.track
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class IntegrationSendys_ExportTaskManagement : XtraUserControl
    {
        #region Atributos

        /// <summary>
        /// datatable Onus
        /// </summary>
        private DataTable _dtTaskManagement;

        /// <summary>
        /// Id Onus
        /// </summary>
        private ArrayList _selectedTaskManagements;

        /// <summary>
        /// Datatale
        /// </summary>
        private readonly DataTable _finalresult;

        /// <summary>
        /// Validar se os eventos são feitos por ações tipo clicar em botões ou teclas ou por ação do programador
        /// </summary>
        private bool _isAction;

        /// <summary>
        /// Referencia per aceder as defenicoes da aplicação
        /// </summary>
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTaskManagementCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        #endregion
        #region Construtores
        /// <summary>
        /// Construtor
        /// </summary>
        public IntegrationSendys_ExportTaskManagement(FormMain main)
        {
            // Must run before the captions and icons, which use controls it creates.
            InitializeComponent();
            this.main = main;
            // Initialize language resource
            InitializeLanguageResource();

            //Open database connection
            System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString);
            if (!Data.DBUtils.OpenConnection(ref connection))
            {
                XtraMessageBox.Show(main.GetLanguageMessage("ConnectionFailed"), Resx.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // ExitThread does not return from this constructor, so LoadIcons still runs.
                Application.ExitThread();
            }

            // Adding icons
            LoadIcons();
            LoadTree();
            _finalresult = new DataTable();
            foreach (string column in new[] { gridColumnId.FieldName, gridColumnNumber.FieldName, gridColumnName.FieldName, gridColumnTaskManagementName.FieldName, gridColumnTaskManagementCode.FieldName, gridColumnTime.FieldName })
                _finalresult.Columns.Add(column);
            gridControl1.DataSource = _finalresult;
        }
        #endregion

        #region Outros metodos
        /// <summary>
        /// Set reference to the main (ImportExport) form
        /// </summary>
        /// <param name="frm">ImportExport form</param>
        public void SetFormReference(ImportExport frm)
        {

        }

        #endregion

        #region Inicialização dos contractos de idiomas
        /// <summary>
        /// Inicializa os textos do ecrã
        /// </summary>
        public void InitializeLanguageResource()
        {
            // Captions come from the resources, so they follow the current language.
            treeListColumnNumber.Caption = Resx.Number;
            treeListColumnName.Caption = Resx.Name;
            gridColumnNumber.Caption = Resx.Number;
            gridColumnName.Caption = Resx.Name;
            gridColumnTaskManagementName.Caption = Resx.Description;
            gridColumnTaskManagementCode.Caption = Resx.Code;
            gridColumnTime.Caption = Resx.Duration;
            simpleButtonGetFileMonthSchedules.Text = Resx.Consult;
            simpleButtonCreateFile.Text = Resx.CreateFile;
        }
        #endregion

        #region Treelist 

        /// <summary>
        /// Carrgar os icons para os treelists
        /// </summary>
        private void LoadIcons()
        {
            // Image indexes 0, 1 and 2 must follow the tree element type values used in
            // treeList1_GetStateImage. LoadSelectedTaskManagements and LoadTaskManagements call
            // this again, and each call appends three more images without moving the first three.
            imageCollection1.Images.Add(time.track.Properties.Resources.departments_64);
            imageCollection1.Images.Add(time.track.Properties.Resources.enable_employee);
            imageCollection1.Images.Add(time.track.Properties.Resources.add_all);
        }

        /// <summary>
        /// Fills the popup tree, its nodes checkable: under one root (type -1, which the selection
        /// ignores) each department with its employees under it.
        /// </summary>
        private void LoadTree()
        {
            treeList1.OptionsView.ShowCheckBoxes = true;
            DataTable departments = Parametro.appLogic.Logic.DbMethods.getAllDepartments();
            if (departments == null) return;
            TreeListNode root = treeList1.AppendNode(new object[] { "", -1, Resx.AllEmployees, "" }, null);
            foreach (DataRow department in departments.Rows)
            {
                TreeListNode node = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), (int)General.TreeElementType.Department, department["name"].ToString(), "" }, root);
                DataTable employees = Parametro.appLogic.Logic.DbMethods.GetEmployeesByDep(department["idDepartment"].ToString());
                if (employees == null) continue;
                foreach (DataRow employee in employees.Rows)
                {
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), (int)General.TreeElementType.Employee, employee["name"].ToString(), employee["number"].ToString() }, node);
                }
            }
        }

        /// <summary>
        /// The nodes checked in the tree: a table of their ids, types and numbers.
        /// </summary>
        private DataSet ReadState()
        {
            DataTable table = new DataTable();
            table.Columns.Add("treeListColumnId");
            table.Columns.Add("treeListColumnType");
            table.Columns.Add("treeListColumnNumber");
            foreach (TreeListNode node in treeList1.GetNodeList())
            {
                if (node.Checked) table.Rows.Add(node.GetValue("treeListColumnId"), node.GetValue("treeListColumnType"), node.GetValue("treeListColumnNumber"));
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>
        /// Verificar os filhos do nodo
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNodes(TreeListNode node)
        {
            // Pushes the node's check state down, then recomputes ancestors. A top-level node
            // has no ancestors to recompute.
            if (node.Nodes.Count > 0)
            {
                // Read once: the walk up from the first child turns this node Indeterminate, and
                // the later children must still take the state it was given.
                bool isChecked = node.Checked;
                foreach (TreeListNode t in node.Nodes)
                {
                    t.Checked = isChecked;
                    if (isChecked)
                    {
                        CheckParentNode(node, false);
                    }
                    CheckChildNodes(t);
                }
            }
            else
            {
                CheckParentNode(node, false);
            }

        }

        /// <summary>
        /// Verificar o pai do nodo
        /// </summary>
        /// <param name="node"></param>
        private void CheckParentNode(TreeListNode node, bool hasCheckedChild)
        {
            if (node.ParentNode == null)
                return;
            //set as a default value
            if (!hasCheckedChild)
            {
                // The reset means the parent becomes Indeterminate only if a checked sibling is
                // found.
                node.ParentNode.CheckState = CheckState.Unchecked;
            }
            //get the childnodes of a givel parent node

            TreeListNodes siblings = node.ParentNode.Nodes;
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
                    // Passing true keeps every higher ancestor Indeterminate.
                    CheckParentNode(node.ParentNode, true);
                }
                else
                {
                    node.ParentNode.CheckState = CheckState.Unchecked;
                    CheckParentNode(node.ParentNode, false);
                }
            }
            else
            {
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
        /// Desselecionar todos os nodos e filhos
        /// </summary>
        /// <param name="node"></param>
        private void UncheckChildNodes(TreeListNode node, bool indeterminate)
        {
            // Descendants are cleared before a child's own state is checked. A node left
            // Indeterminate with no checked child becomes Unchecked.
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
        /// Percorrer os filhos do nodo
        /// </summary>
        private void VisitChildNodes(TreeListNode node)
        {
            if (node.Nodes.Count > 0)
            {
                foreach (TreeListNode child in node.Nodes)
                {
                    VisitChildNodes(child);
                }
            }
        }
        #endregion

        #region filter for tree list

        /// <summary>
        /// Filter
        /// </summary>
        /// <param name="idNode"></param>
        private void ShowNodeAndParents(string idNode)
        {
            // idNode must belong to a node in treeList1, because the found node is used without a
            // null test.
            TreeListNode treeListNode = treeList1.FindNodeByFieldValue("treeListColumnId", idNode);
            treeListNode.Visible = true;
            if (treeListNode.ParentNode != null)
            {
                ShowNodeAndParents(treeListNode.ParentNode.GetValue("treeListColumnId").ToString());
            }
        }
        #endregion
        #region Events
        /// <summary>       
        /// Preechar a datatale para inserirmos as linhas
        /// </summary>
        /// <param name="code"></param>
        /// <param name="description"></param>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        private void AddResultRow(string code, string description, string number, string name, DateTime start, DateTime end)
        {
            DataRow dr = _finalresult.NewRow();
            // The Id is the row count plus one, so ids follow insertion order starting at 1.
            dr[gridColumnId.FieldName] = _finalresult.Rows.Count + 1;
            dr[gridColumnNumber.FieldName] = number;
            dr[gridColumnName.FieldName] = name;
            dr[gridColumnTaskManagementName.FieldName] = description;
            dr[gridColumnTaskManagementCode.FieldName] = code;
            // hh is the hours part of the span, without whole days, so 25 hours shows as "01:00".
            dr[gridColumnTime.FieldName] = (String.Format("{0:hh\\:mm}", end - start));
            _finalresult.Rows.Add(dr);
            _finalresult.AcceptChanges();
        }
        #endregion

        /// <summary>
        /// Evento da popup que esta fechada
        /// </summary>
        private void popupContainerEdit2_Closed(object sender, ClosedEventArgs e)
        {
            // Closing the popup rebuilds the rows, but only after LoadTaskManagements has filled
            // _dtTaskManagement.
            LoadSelectedTaskManagements();
        }

        /// <summary>
        /// Ler os colaboradores selecionados na arvore
        /// </summary>
        private void ReadSelectionIfEmpty()
        {
            if (popupContainerControl1.IsDisposed == false)
            {
                if (popupContainerControl1 != null)
                {
                    // An existing list is kept and the checked employees are appended to it, so
                    // repeated calls can add the same id twice.
                    if (_selectedTaskManagements == null)
                        _selectedTaskManagements = new ArrayList();

                    DataSet ds = ReadState();
                    foreach (DataTable d in ds.Tables)
                    {
                        foreach (DataRow dr in d.Rows)
                        {
                            Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                            // Only employee nodes are collected. Department, section and other
                            // nodes are skipped.
                            if (type == (int)General.TreeElementType.Employee)
                                _selectedTaskManagements.Add(dr["treeListColumnNumber"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nomear os icons da arvore
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            if (e.Node.GetValue("treeListColumnType").ToString() != "")
            {
                // Sections reuse the cost center image and Absence nodes reuse the employee image.
                // Other types use their own value as the index.
                if (Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.Section)
                {
                    e.NodeImageIndex = (int)General.TreeElementType.CostCenter;
                }
                else if (Int32.Parse(e.Node.GetValue("treeListColumnType").ToString()) == (int)General.TreeElementType.Absence)
                {
                    e.NodeImageIndex = (int)General.TreeElementType.Employee;
                }
                else
                {
                    e.NodeImageIndex = Int32.Parse(e.Node.GetValue("treeListColumnType").ToString());
                }
            }
        }

        /// <summary>
        /// Evento do click em cima da TreeList
        /// </summary>
        private void treeList1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            // Uses the focused node, so it relies on the click having focused the node under the
            // cursor. Only a left click on the check box area counts.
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

        /// <summary>
        /// Evento da tecla de espaço em cima da TreeList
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
        /// Evento de escolher a data inicio
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            // Together with the handler below, keeps the stop date on or after the start date.
            this.dateEditStop.MinDate = this.dateEditStart.DateTime;
        }

        /// <summary>
        /// Evento de escolher a data fim
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            this.dateEditStart.MaxDate = this.dateEditStop.DateTime;
        }

        /// <summary>
        /// Ler a seleção e gerar os dados a serem exportados
        /// </summary>
        private void LoadSelectedTaskManagements()
        {
            // There is nothing to filter until LoadTaskManagements has loaded the period's rows.
            if (_dtTaskManagement == null)
                return;

            if (popupContainerControl1.IsDisposed == false)
            {
                if (popupContainerControl1 != null)
                {
                    // Unlike ReadSelectionIfEmpty, the list is replaced on every call.
                    _selectedTaskManagements = new ArrayList();

                    DataSet ds = ReadState();
                    foreach (DataTable d in ds.Tables)
                    {
                        foreach (DataRow dr in d.Rows)
                        {
                            Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                            if (type == (int)General.TreeElementType.Employee)
                                _selectedTaskManagements.Add(dr["treeListColumnNumber"].ToString());
                        }
                    }
                }
            }

            // The rows of the period's task movements of the employees checked, by their numbers.
            _finalresult.Clear();
            AddTaskManagementRows();
        }

        /// <summary>
        /// Consults the period's task movements of the employees checked
        /// </summary>
        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            LoadTaskManagements();
        }

        /// <summary>
        /// Carregar as tarefas do periodo escolhido
        /// </summary>
        private void LoadTaskManagements()
        {
            // The tree is read only while the list is null. Otherwise the selection from the last
            // popup close is used as it stands.
            if (_selectedTaskManagements == null)
            {
                _selectedTaskManagements = new ArrayList();
                DataSet ds = ReadState();
                foreach (DataTable d in ds.Tables)
                {
                    foreach (DataRow dr in d.Rows)
                    {
                        Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                        if (type == (int)General.TreeElementType.Employee)
                            _selectedTaskManagements.Add(dr["treeListColumnNumber"].ToString());
                        else
                        {
                            // Any non-employee row in the tree state clears the grid's data
                            // source.
                            gridControl1.DataSource = null;
                        }
                    }
                }
            }
            // The period's task movements (the stop day up to its end), as the task reports read
            // them: task code and name, employee number and name, start and end.
            _dtTaskManagement = Parametro.appLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements("", dateEditStart.DateTime.Date, dateEditStop.DateTime.Date.AddDays(1).AddSeconds(-1));
            _finalresult.Clear();
            AddTaskManagementRows();
            gridControl1.DataSource = _finalresult;
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// A row for each task movement of the employees checked (by number), its time the
        /// movement's end less its start.
        /// </summary>
        private void AddTaskManagementRows()
        {
            if (_dtTaskManagement == null) return;
            foreach (DataRow drTaskManagement in _dtTaskManagement.Rows)
            {
                if (!_selectedTaskManagements.Contains(drTaskManagement["number"].ToString()) || drTaskManagement["endDate"] == DBNull.Value)
                    continue;
                AddResultRow(drTaskManagement["code"].ToString(), drTaskManagement["name"].ToString(), drTaskManagement["number"].ToString(), drTaskManagement["employeeName"].ToString(), Convert.ToDateTime(drTaskManagement["startDate"]), Convert.ToDateTime(drTaskManagement["endDate"]));
            }
        }


        /// <summary>
        /// Evento do botão que abre a janela para escolher a pasta onde guardar o ficheiro
        /// </summary>
        private void simpleButtonChooseLocation_Click(object sender, EventArgs e)
        {
            // Starting at MyComputer lets the user browse every drive.
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textEditFilePath.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Evento do botão que ativa a exportação dos dados criados
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            // At least one employee must have been read from the tree before exporting.
            if (this._selectedTaskManagements == null || this._selectedTaskManagements.Count <= 0)
            {
                XtraMessageBox.Show("Selecione pelo menos um colaborador");
            }
            else if (this.textEditFilePath.Text == "")
            {
                XtraMessageBox.Show(main.GetLanguageMessage("NoFilePath"), "Atenção");
            }
            else
            {
                // The rows listed, written in the Sendys file layout of the portal's Sendys export
                // (ImportExport.ExportsMovements, which this screen was written for, is not in this
                // product): the task code, its hours as the quantity and the day of the export's
                // stop.
                string fileName = System.IO.Path.Combine(this.textEditFilePath.Text, "Sendys" + Resx.Tasks + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".txt");
                using (System.IO.StreamWriter file = System.IO.File.CreateText(fileName))
                {
                    foreach (DataRow row in _finalresult.Rows)
                    {
                        TimeSpan time = TimeSpan.Parse(row[gridColumnTime.FieldName].ToString());
                        file.WriteLine(",," + row[gridColumnNumber.FieldName] + "," + row[gridColumnTaskManagementCode.FieldName] + ",0.00,0.0000," + time.TotalHours.ToString("F4", System.Globalization.CultureInfo.InvariantCulture)
                            + ",0.0,0.00,,,,,,,,,,," + dateEditStop.DateTime.ToString("yyyyMMdd") + ",,,,,,,");
                    }
                }

                // Written after the export, with the dates as the edits show them.
                time.track.utils.Shared.Log.Info("Exportação para o Sendys com data inicial dia " + dateEditStart.Text + " e terminou na data " + dateEditStop.Text);
                XtraMessageBox.Show(Resx.FileCreatedSuccess);
            }
        }
        #region Dispose

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion
    }
}
