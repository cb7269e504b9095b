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
            if (!IntegratedSecurity.OpenConnection())
            {
                GeneralUtils.ShowErrorMessage(LanguageResource.ConnectionFailed);
                // ExitThread does not return from this constructor, so LoadIcons still runs.
                Application.ExitThread();
            }

            // Adding icons
            LoadIcons();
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
            // Captions come from LanguageResource, so they follow the current language.
            treeListColumnNumber.Caption = LanguageResource.Number;
            treeListColumnName.Caption = LanguageResource.Name;
            gridColumnNumber.Caption = LanguageResource.Number;
            gridColumnName.Caption = LanguageResource.Name;
            gridColumnTaskManagementName.Caption = LanguageResource.PTCDescription;
            gridColumnTaskManagementCode.Caption = LanguageResource.PTCCodeExt;
            gridColumnTime.Caption = LanguageResource.Duration;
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
            imageCollection1.Images.Add(time.track.utils.Resources.department);
            imageCollection1.Images.Add(time.track.utils.Resources.employee);
            imageCollection1.Images.Add(time.track.utils.Resources.allEmployees);
        }

        /// <summary>
        /// Verificar os filhos do nodo
        /// </summary>
        /// <param name="node"></param>
        private void CheckChildNodes(TreeListNode node)
        {
            // Pushes the node's check state down, then recomputes ancestors. CheckParentNode
            // expects node to have a parent.
            if (node.Nodes.Count > 0)
            {
                foreach (TreeListNode t in node.Nodes)
                {
                    t.Checked = node.Checked;
                    if (node.Checked)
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

                    DataSet ds = BeanTree.ReadState(treeList1);
                    foreach (DataTable d in ds.Tables)
                    {
                        foreach (DataRow dr in d.Rows)
                        {
                            Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                            // Only employee nodes are collected. Department, section and other
                            // nodes are skipped.
                            if (type == (int)General.TreeElementType.Employee)
                                _selectedTaskManagements.Add(Int32.Parse(dr["treeListColumnId"].ToString()));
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

                    DataSet ds = BeanTree.ReadState(treeList1);
                    foreach (DataTable d in ds.Tables)
                    {
                        foreach (DataRow dr in d.Rows)
                        {
                            Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                            if (type == (int)General.TreeElementType.Employee)
                                _selectedTaskManagements.Add(Int32.Parse(dr["treeListColumnId"].ToString()));
                        }
                    }
                }
            }

            // The id list is appended straight after the "0" with no comma. Ids 5 and 7 give
            // "employee_id IN (05,7)", and an empty list gives "employee_id IN (0)", which still
            // parses. The contract month comes from general.CHECK_YEAR and CHECK_MONTH, not from
            // the date edits.
            DataRow[] _drTaskManagements = _dtTaskManagement.Select("employee_id IN (0" + String.Join(",", GetEmployeesWithContract(time.track.utils.AttributeValue.GetIntegerValue(general.CHECK_YEAR), time.track.utils.AttributeValue.GetIntegerValue(general.CHECK_MONTH)).ToArray()) + ")");
            foreach (DataRow drTaskManagements in _drTaskManagements)
            {
                // All three spans are zero here, so start and end are both the current time and
                // the row's time is "00:00".
                TimeSpan timeSpan = TimeSpan.FromMinutes(0);
                TimeSpan timeSpan2 = TimeSpan.FromMinutes(0);
                TimeSpan timeSpan3 = TimeSpan.FromMinutes(0);
                DateTime dateTime = DateTime.Now;
                // The employee id is left-padded to 10 digits: "0000000000" + "123" keeps the last
                // 10 characters, "0000000123". The padded id becomes the code, and the row's type
                // becomes the description.
                AddResultRow(("0000000000" + drTaskManagements["employee_id"].ToString()).Substring(("0000000000" + drTaskManagements["employee_id"].ToString()).Length - 10, 10), drTaskManagements["type"].ToString(), time.track.utils.AttributeValue.GetIntegerValue(drTaskManagements["employee_id"]).ToString(), General.GetEmployeeName(time.track.utils.AttributeValue.GetIntegerValue(drTaskManagements["employee_id"])), dateTime.Add(timeSpan - timeSpan2).Add(timeSpan2), dateTime.Add(timeSpan + timeSpan3 - timeSpan2).Add(timeSpan3));
            }
            LoadIcons();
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
                DataSet ds = BeanTree.ReadState(treeList1);
                foreach (DataTable d in ds.Tables)
                {
                    foreach (DataRow dr in d.Rows)
                    {
                        Int32 type = Int32.Parse(dr["treeListColumnType"].ToString());
                        if (type == (int)General.TreeElementType.Employee)
                            _selectedTaskManagements.Add(Int32.Parse(dr["treeListColumnId"].ToString()));
                        else
                        {
                            // Any non-employee row in the tree state clears the grid's data
                            // source.
                            gridControl1.DataSource = null;
                        }
                    }
                }
            }
            // The dates are passed as the edits' text. " 23:59" is appended to the stop day so
            // entries up to 23:59 of that day fall inside the range.
            _dtTaskManagement = track.logic.EmployeeSchedule.GetByDateSchedules(dateEditStart.Text, dateEditStop.Text + " 23:59", _selectedTaskManagements);
            DataRow[] drTaskManagements = _dtTaskManagement.Select("employee_id IN (0" + String.Join(",", GetEmployeesWithContract(time.track.utils.AttributeValue.GetIntegerValue(general.CHECK_YEAR), time.track.utils.AttributeValue.GetIntegerValue(general.CHECK_MONTH)).ToArray()) + ")");

            foreach (DataRow drTaskManagement in drTaskManagements)
            {
                TimeSpan timeSpan = TimeSpan.FromMinutes(0);
                TimeSpan timeSpan2 = TimeSpan.FromMinutes(0);
                TimeSpan timeSpan3 = TimeSpan.FromMinutes(0);
                DateTime dateTime = DateTime.Now;
                if (drTaskManagement["unitTime"].ToString() != "2" || drTaskManagement["unitTime"].ToString() != "")
                    timeSpan = TimeSpan.FromSeconds(Double.Parse(time.track.logic.General.Divide(drTaskManagement["duration"].ToString(), "60")));
                timeSpan2 = TimeSpan.FromSeconds(Double.Parse(time.track.logic.General.Divide(drTaskManagement["work1Time"].ToString(), "60")));
                timeSpan3 = TimeSpan.FromSeconds(Double.Parse(time.track.logic.General.Divide(drTaskManagement["work2Time"].ToString(), "60")));
                // timeSpan is added to both start and end and cancels, so end - start is 2 ×
                // timeSpan3 - timeSpan2. For example, timeSpan2 of 10 minutes and timeSpan3 of 30
                // minutes give 50 minutes, shown as "00:50".
                AddResultRow(("0000000000" + drTaskManagement["employee_id"].ToString()).Substring(("0000000000" + drTaskManagement["employee_id"].ToString()).Length - 10, 10), drTaskManagement["type"].ToString(), time.track.utils.AttributeValue.GetIntegerValue(drTaskManagement["employee_id"]).ToString(), General.GetEmployeeName(time.track.utils.AttributeValue.GetIntegerValue(drTaskManagement["employee_id"])), dateTime.Add(timeSpan - timeSpan2).Add(timeSpan2), dateTime.Add(timeSpan + timeSpan3 - timeSpan2).Add(timeSpan3));
            }
            LoadIcons();
        }

        /// <summary>
        /// Obter os ids das pessoas com contrato no mês
        /// </summary>
        private ArrayList GetEmployeesWithContract(int year, int month)
        {
            // _selectedTaskManagements must not be null. month must be 1 to 12, or new DateTime
            // throws ArgumentOutOfRangeException.
            ArrayList arrayList = new ArrayList();
            foreach (object value in _selectedTaskManagements)
            {
                time.track.logic.Employee employee = time.track.logic.EntityFactory.CreateEmployee(value.ToString());
                DateTime beginDate = new DateTime(year, month, 1);
                // DaysInMonth handles February and leap years, so the loop covers every day of the
                // month, for example i from 0 to 28 in a 29-day February.
                DateTime endDate = new DateTime(year, month, DateTime.DaysInMonth(year, month));
                for (int i = 0; i <= endDate.Subtract(beginDate).Days; i++)
                {
                    time.track.logic.ContractEmployee contractEmployee = track.logic.EntityFactory.CreateContractEmployee(employee.Id, beginDate.AddDays(i), beginDate);
                    // The first day with a contract adds the id and stops the search. A 30-day
                    // month costs up to 30 lookups per employee, and duplicate ids in the input
                    // stay duplicates.
                    if (contractEmployee != null && contractEmployee.Id > 0)
                    {
                        arrayList.Add(value);
                        break;
                    }
                }
            }
            return arrayList;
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
            time.track.logic.ImportExport iex = new time.track.logic.ImportExport();

            // At least one employee must have been read from the tree before exporting.
            if (this._selectedTaskManagements == null || this._selectedTaskManagements.Count <= 0)
            {
                XtraMessageBox.Show("Selecione pelo menos um colaborador");
            }
            else if (iex.GetMessageIntegrity(this.dateEditStart.DateTime, this.dateEditStop.DateTime) != "")
            {
                XtraMessageBox.Show(iex.GetMessageIntegrity(this.dateEditStart.DateTime, this.dateEditStop.DateTime), "");
            }
            else
            {
                // The export receives null for the employee list and no department list. The
                // target folder is folderBrowserDialog1.SelectedPath, not the text box.
                new time.track.logic.ImportExport().ExportsMovements(time.track.logic.General.IntegrationType.Sendys, null, this.dateEditStart.DateTime, this.dateEditStop.DateTime, this.folderBrowserDialog1.SelectedPath);

                // Written after the export call returns, with the dates as the edits show them.
                time.track.utils.Log.AddMessage("Exportação para o menurecord com data inicial dia " + dateEditStart.Text + " e terminou na data " + dateEditStop.Text, DateTime.Now);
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

        /// <summary>
        /// Make all the datatables that were read in this form to be disposed
        /// </summary>
        private void DisposeTreeTables()
        {
            // Works on a newly constructed DataSetTreeEmployees, so only the tables of that new
            // instance are disposed.
            DataSetTreeEmployees ds = new DataSetTreeEmployees();
            if (ds != null)
            {
                if (ds.Department != null)
                    ds.Department.Dispose();
                if (ds.Employee != null)
                    ds.Employee.Dispose();
                if (ds.Section != null)
                    ds.Section.Dispose();
                if (ds.Costcenter != null)
                    ds.Costcenter.Dispose();
                if (ds.BUnit != null)
                    ds.BUnit.Dispose();
                if (ds.Admin != null)
                    ds.Admin.Dispose();
            }
        }

        #endregion
    }
}
