/*
 * Shows the daily clock summary of the employees picked in a department tree, in a grid and in
 * several printable reports. The host must call setFormMainReference first, which sets the main
 * form and fills the tree. Search and Recalculate rebuild the selection from the checked nodes,
 * fix the period, and hand the read, recalculated first when asked, to a BackgroundWorker that
 * stores result and selectedEmployees. Its completion copies result into a table shaped like the
 * grid's columns and binds it. The report buttons filter result through resumeOf and preview it,
 * and the designer's save writes the layout to the user's folder.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// User control for the daily summary of each employee's clock movements. ToolboxItem(false)
    /// keeps it out of the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class RepEmplDayResumeMovs : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// FormMain - Referência à Form principal do programa
        /// </summary>
        private FormMain main;

        /// <summary>
        /// searchStart - Data de início de pesquisa
        /// </summary>
        private DateTime searchStart;
        /// <summary>
        /// searchStop -  Data de fim de pesquisa
        /// </summary>
        private DateTime searchStop;

        /// <summary>
        /// Resultado obtido da pesquisa dos movimentos na base de dados
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Like result, these summary tables are not created in the constructor, so they stay null
        /// until first assigned and must be checked before use.
        /// </summary>
        private DataTable resultResumeDelays;
        /// <summary>
        /// Set by bt_ResumeExtraHours_Click to the days of result whose original or manual
        /// extra-hours value is set and not "00:00".
        /// </summary>
        private DataTable resultResumeExtraHours;
        /// <summary>
        /// Set by bt_ResumeAbsences_Click to the days marked as a fault or carrying absence text.
        /// </summary>
        private DataTable resultResumeAbsences;
        private DataTable resultResumeFaults;


        /// <summary>
        /// selectedEmployees - Tabela com os funcionários selecionados bem como os departamentos às quais pertencem
        /// </summary>
        private DataTable selectedEmployees;

        /// <summary>
        /// Working tables for the delays, extra hours, absences and faults summaries. The
        /// constructor creates each one empty and without columns, so a schema must be built before
        /// values are stored in it.
        /// </summary>
        private DataTable selectedEmployeesResumeAbsences;
        /// <summary>
        /// resumeOf replaces this with a clone of selectedEmployees that holds only the employees
        /// having at least one matching day.
        /// </summary>
        private DataTable selectedEmployeesResumeExtraHours;
        /// <summary>
        /// Filled the same way for the days with a delay.
        /// </summary>
        private DataTable selectedEmployeesResumeDelays;
        private DataTable selectedEmployeesResumeFaults;

        /// <summary>
        /// selectedDepartmentsName - Lista com os nomes dos departamentos selecionados
        /// </summary>
        private readonly ArrayList selectedDepartmentsName;
        /// <summary>
        /// selectedEmployeesName - Lista com os nomes dos funcionários selecionados
        /// </summary>
        private readonly ArrayList selectedEmployeesName;
        /// <summary>
        /// selectedIdEmployees -  Lista com o número dos funcionários selecionados
        /// </summary>
        private readonly ArrayList selectedIdEmployees;


        /// <summary>
        /// True while fillTreeList rebuilds the tree, so that treeList1_MouseClick ignores clicks
        /// arriving meanwhile instead of toggling nodes.
        /// </summary>
        private bool isAction;


        // DevExpress UserDesigner Controller
        private XRDesignMdiController mdiController;

        /// <summary>
        /// Runs one search at a time. searchResume returns early while the worker is busy, because
        /// RunWorkerAsync on a busy worker throws InvalidOperationException.
        /// </summary>
        private readonly BackgroundWorker _worker;

        /// <summary>
        /// Holds the components created with it in InitializeComponent, such as the image
        /// collection and the error provider, and Dispose releases them.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The end of the period, also marked by dxErrorProvider1 when it falls before the start.
        /// </summary>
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
        /// <summary>
        /// Shows the date error beside dateEditStop; validateDates sets it and clears it.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        /// <summary>
        /// Its text lists what the tree has checked, and closing its popup rebuilds the selection.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        /// <summary>
        /// The employee picker shown inside popupContainerEdit1. _selectAllEmployees reads back its
        /// Id, Type, Name and Number columns.
        /// </summary>
        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEmpDep;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExpectedWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEfectiveWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExtraInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovEntry5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMovExit5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAbsenceInfo;
        /// <summary>
        /// Shows or hides gridColumnAbsenceInfo, and is applied again after each search binds the
        /// grid.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditShowAbsenceInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditShowDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRecalculate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Bound to the hasErrors field, which carries the day's fault flag; gridView1_RowStyle
        /// reads it to colour the row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHasErrors;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton btGenerateReportWeek;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.SimpleButton btGenerateReportMovements;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeExtraHours;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton bt_ResumeDelays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        /// <summary>
        /// Turns the row colouring in gridView1_RowStyle on or off.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditShowColors;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditShowJustification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNightWork;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNightWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.CheckEdit checkEditShowFullEfectiveWorkHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;

        /// <summary>
        /// Constructor do controlo
        /// </summary>
        public RepEmplDayResumeMovs()
        {
            // Must run before the lines below, which read control fields that are null until
            // assigned.
            InitializeComponent();

            // Runs after InitializeComponent so that any control it updates already exists.
            this.InitializeLanguageResource();

            // Inicializar as datas para a filtragem com base no dia atual
            dateEditStart.EditValue = DateTime.Now.Date;
            // Both ends of the range default to today at midnight, because Date drops the time
            // part. At 14:30, both editors show today with 00:00, which gives a one-day range.
            dateEditStop.EditValue = DateTime.Now.Date;


            // Instancia listas e tabelas auxiliares
            selectedDepartmentsName = new ArrayList();
            // The name and id lists are readonly, so this constructor is the only place they can
            // be assigned. They start empty, never null, and any later change must go to their
            // contents rather than replace them.
            selectedEmployeesName = new ArrayList();
            selectedIdEmployees = new ArrayList();
            // A new DataTable has no columns, so its schema must be built before values are stored
            // in it.
            selectedEmployees = new DataTable();
            // resumeOf replaces the delays, extra-hours and absences tables when their buttons are
            // used, so these empty tables only keep the fields non-null until then.
            selectedEmployeesResumeDelays = new DataTable();
            selectedEmployeesResumeExtraHours = new DataTable();
            selectedEmployeesResumeAbsences = new DataTable();
            selectedEmployeesResumeFaults = new DataTable();

            // inicializar controlo para a activação da tecla enter
            isAction = false;

            // A pesquisa corre em segundo plano
            _worker = new BackgroundWorker();
            // The handlers are wired once here, so every search reuses the same worker and the
            // same handlers.
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

        } //end RepEmplDayResumeMovs()



        /// <summary>
        /// While the worker searches, the screen takes no input and shows the wait cursor.
        /// </summary>
        public void ActivateBackground(bool value)
        {
            // Disabling the group also disables every control inside it, buttons and grid
            // included, so no second search or report can start during the run.
            groupControl1.Enabled = !value;
            // main is null until setFormMainReference runs, so the cursor is left unchanged before
            // that.
            if (main != null)
                main.switchCursor(value ? Cursors.WaitCursor : Cursors.Default);
        }


        /// <summary>
        /// Runs on a thread-pool thread, so no control may be read or changed here. Data meant for
        /// the screen should be passed through e.Result, which RunWorkerCompleted receives.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Recalcular os dias dos funcionários selecionados antes de os ler
            if ((bool)e.Argument)
                main.logicLayer.Core.RecalcData(null, "", searchStart, searchStop, false, true, new ArrayList(selectedIdEmployees));

            // e.Argument is the recalculate flag that searchResume passed; when it is set, the
            // recalculation finishes before this read, so the days read are the recalculated ones.
            // The results come back through the result and selectedEmployees fields rather than
            // through e.Result.
            __searchMovByEmployeeResumeBetweenDate(selectedEmployees);
        }


        /// <summary>
        /// Reads the day resume of the employees given (a row per employee, idEmployees) between
        /// searchStart and searchStop into result, and the employees found into selectedEmployees.
        /// </summary>
        private void __searchMovByEmployeeResumeBetweenDate(DataTable employees)
        {
            // Each id is taken as text from the idEmployees column, and an empty table gives an
            // empty list.
            ArrayList ids = new ArrayList();
            foreach (DataRow row in employees.Rows)
                ids.Add(row["idEmployees"].ToString());

            // ConsultData fills its outputs by ref, and tmp is passed for every output this screen
            // does not read.
            DataTable resultAux = new DataTable();
            DataTable selectedEmployeesAux = new DataTable();
            DataTable tmp = new DataTable();
            Reporting.logicReportGeneral.ConsultData(main.logicLayer, ids, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.ShowAbsencesColor,
                false, false, false, false, false,
                ref resultAux, ref tmp, ref tmp, ref tmp, ref tmp, ref selectedEmployeesAux, ref tmp, ref tmp, ref tmp, ref tmp,
                false, true, false, false, false, false);

            // The fields are assigned only after ConsultData returns. If it throws, both keep
            // their previous tables and the exception reaches RunWorkerCompleted as e.Error.
            result = resultAux;
            selectedEmployees = selectedEmployeesAux;
        }


        /// <summary>
        /// Raised through the synchronization context captured by RunWorkerAsync. When the worker
        /// is started from the UI thread, it runs there and may update the grid. If DoWork threw,
        /// e.Error holds the exception, and reading e.Result throws a TargetInvocationException
        /// wrapping it. If the work was cancelled, reading e.Result throws
        /// InvalidOperationException.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The screen is re-enabled first, so it recovers even when the search failed.
            ActivateBackground(false);
            if (e.Error != null)
            {
                // After a failure the grid is not rebound, so it keeps showing the previous
                // search.
                main.HandleException(e.Error, "RepEmplDayResumeMovs", "");
                return;
            }

            // A linha da grelha por dia de cada funcionário, com os nomes das colunas da grelha
            DataTable grid = new DataTable();
            // Every grid column's FieldName becomes a string column, so each name written below
            // must be among them; assigning a name that is missing throws ArgumentException.
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
                grid.Columns.Add(column.FieldName, typeof(string));
            foreach (DataRow row in result.Rows)
            {
                DataRow line = grid.NewRow();
                line["date"] = row["date"];
                line["empId"] = row["idEmployees"];
                line["empNumber"] = row["number"];
                line["empName"] = row["name"];
                line["empDep"] = row["depName"];
                // Copies the five entry and exit pairs, whose names movEntry1 to movExit5 must
                // exist in both tables.
                for (int i = 1; i <= 5; i++)
                {
                    line["movEntry" + i] = row["movEntry" + i];
                    line["movExit" + i] = row["movExit" + i];
                }
                line["expectedWorkHours"] = row["expectedHours"];
                line["efectiveWorkHours"] = row["efectiveHours"];
                // A manual extra-hours value wins over the calculated one whenever its text is not
                // empty. For example, a manual "01:30" shows instead of an original "02:00", while
                // a DBNull manual value reads as "" and falls back to the original.
                line["extraHours"] = row["extraHoursManualValue"].ToString() != "" ? row["extraHoursManualValue"] : row["extraHoursOriginalValue"];
                line["lateTime"] = row["late"];
                line["extraInfo"] = row["observations"];
                line["absenceInfo"] = row["absenceInfo"];
                // hasErrors takes the fault flag, which gridView1_RowStyle compares with "1" to
                // decide the row colour.
                line["hasErrors"] = row["fault"];
                grid.Rows.Add(line);
            }
            // Binding a new table each time replaces the previous search's rows.
            gridControl1.DataSource = grid;
            // Applied again after binding so that the column visibility matches the check boxes.
            checkEditShowDetails_CheckedChanged(checkEditShowDetails, EventArgs.Empty);
            checkEditShowAbsenceInfo_CheckedChanged(checkEditShowAbsenceInfo, EventArgs.Empty);
        }


        /// <summary>
        /// Must be called before the screen is used, because every handler reads main and only this
        /// method fills the tree.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            // Runs after main is set because it reads main.culture.
            setUseCulture();
            fillTreeList();
        } //end setFormMainReference()


        /// <summary>
        /// Called from the constructor, so the texts follow the resource culture in effect at that
        /// moment.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = Resx.DaillySummary;
            layoutControlItem4.Text = Resx.StartDate;
            layoutControlItem5.Text = Resx.EndDate;
            layoutControlItem8.Text = Resx.Employees;
            simpleButtonSearch.Text = Resx.Search;
            simpleButtonRecalculate.Text = Resx.Recalculate;
            simpleButtonExit.Text = Resx.Exit;
            bttGenerateReport.Text = Resx.GenerateReport;
            btGenerateReportWeek.Text = Resx.DaillySummary;
            btGenerateReportMovements.Text = Resx.Movements;
            simpleButtonNightWork.Text = Resx.DayResumeWithNightHours;
            bt_ResumeExtraHours.Text = Resx.ExtraHours;
            bt_ResumeAbsences.Text = Resx.Absences;
            bt_ResumeDelays.Text = Resx.Delays;
            checkEditShowDetails.Text = Resx.ShowDetails;
            checkEditShowJustification.Text = Resx.JustifyAbsences;
            gridColumnDate.Caption = Resx.Date;
            gridColumnEmpNumber.Caption = Resx.Number;
            gridColumnEmpName.Caption = Resx.Name;
            gridColumnEmpDep.Caption = Resx.Department;
            gridColumnExtraHours.Caption = Resx.ExtraHours;
            gridColumnEmpId.Visible = false;
            treeListColumnId.Visible = false;
            treeListColumnType.Visible = false;
        } //end InitializeLanguageResource()


        private void setUseCulture()
        {
            // Only the input mask follows the program's culture; the editors' values are left as
            // they are.
            dateEditStart.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
            dateEditStop.Properties.Mask.EditMask = main.culture.DateTimeFormat.ShortDatePattern;
        }


        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            searchResume(false);
        } //end simpleButtonSearch_Click()


        /// <summary>
        /// Checks the period and the employees chosen, then reads (recalculating first when asked)
        /// their day resume in the background.
        /// </summary>
        private void searchResume(bool recalculate)
        {
            // A second click while the worker runs is dropped, not queued.
            if (_worker.IsBusy)
                return;

            // The selection is rebuilt from the tree on every search, so checks changed without
            // closing the popup still count.
            setTreeListReference();
            if (selectedIdEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            // Only the dates are compared, so a start equal to the stop passes and reads a single
            // day.
            if (dateEditStart.DateTime.Date > dateEditStop.DateTime.Date)
            {
                // Marks the stop editor as well as showing the message.
                validateDates(dateEditStart, dateEditStop);
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }

            // Stored in fields because DoWork and the report buttons read the period from here
            // rather than from the editors, which may change after the search.
            searchStart = dateEditStart.DateTime.Date;
            searchStop = dateEditStop.DateTime.Date;
            ActivateBackground(true);
            // The flag arrives in _worker_DoWork as e.Argument.
            _worker.RunWorkerAsync(recalculate);
        }


        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            main.removeXtraUserControl(this);
        }


        /// <summary>
        /// Each rebuild starts from an empty selection. selectedEmployees gets a new table whose
        /// four columns are in the order _selectAllEmployees fills by position.
        /// </summary>
        private void clearSelects()
        {
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            selectedIdEmployees.Clear();
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("idEmployees", typeof(string));
            selectedEmployees.Columns.Add("number", typeof(string));
            selectedEmployees.Columns.Add("name", typeof(string));
            selectedEmployees.Columns.Add("depName", typeof(string));
        } // end clearSelects()


        private void validateDates(DevExpress.XtraEditors.BaseEdit start, DevExpress.XtraEditors.BaseEdit stop)
        {
            // Both values go through Convert.ToDateTime, and a null EditValue converts to
            // DateTime.MinValue, so an empty start never raises the error.
            if (Convert.ToDateTime(start.EditValue).Date > Convert.ToDateTime(stop.EditValue).Date)
                dxErrorProvider1.SetError(stop, Resx.TheStartDateMayNotExceedTheEndDate);
            else
                dxErrorProvider1.SetError(stop, "");
        }


        /// <summary>
        /// Setting e.Cancel to true here, or in the stop handler, keeps focus in that editor until
        /// its value is accepted.
        /// </summary>
        private void dateEditStart_Validating(object sender, CancelEventArgs e)
        {
            // Both editors run the same check, so the error on the stop editor clears whichever of
            // the two the user corrects.
            validateDates(dateEditStart, dateEditStop);
        }


        private void dateEditStop_Validating(object sender, CancelEventArgs e)
        {
            validateDates(dateEditStart, dateEditStop);
        }


        /// <summary>
        /// The departments the user may see, each with its employees (Id, Type "d"/"e", Name,
        /// Number), none checked.
        /// </summary>
        private void fillTreeList()
        {
            // The flag is set around the fill so that click handling stays off while the tree is
            // rebuilt.
            isAction = true;
            ReportEmployeesTree.Fill(main, treeList1);
            isAction = false;
        }


        /// <summary>
        /// Adds the checked employees under a node (and the node itself) to the selection.
        /// </summary>
        private void _selectAllEmployees(TreeListNode node)
        {
            // Only fully checked nodes are added. An indeterminate department is skipped, but the
            // recursion below still reaches its checked employees.
            if (node.CheckState == CheckState.Checked)
            {
                string type = node.GetValue(treeListColumnType).ToString();
                string id = node.GetValue(treeListColumnId).ToString();
                // A department adds only its name, for the popup text. Its employees are added
                // when the recursion reaches their own checked nodes.
                if (type == "d")
                    selectedDepartmentsName.Add(node.GetValue(treeListColumnName).ToString());
                else if (type == "e" && !selectedIdEmployees.Contains(id))
                {
                    // The Contains check stops an employee listed under two checked departments
                    // from being added twice; the first department reached supplies his depName.
                    selectedIdEmployees.Add(id);
                    selectedEmployeesName.Add(node.GetValue(treeListColumnName).ToString());
                    // The values go by position into idEmployees, number, name and depName, and an
                    // employee at the top level gets an empty department.
                    selectedEmployees.Rows.Add(id, node.GetValue(treeListColumnNumber), node.GetValue(treeListColumnName), node.ParentNode == null ? "" : node.ParentNode.GetValue(treeListColumnName));
                }
            }
            // Recurses into every child, so employees at any depth are reached.
            foreach (TreeListNode child in node.Nodes)
                _selectAllEmployees(child);
        }


        /// <summary>
        /// A parent is checked when all its children are, unchecked when none is, indeterminate
        /// otherwise; the same up to the root.
        /// </summary>
        private void _updateParentNodeCheckState(TreeListNode node, bool isChecked)
        {
            ReportEmployeesTree.UpdateParents(node);
        }


        private void _updateAllChildrenNodeCheck(TreeListNode node, bool isChecked)
        {
            ReportEmployeesTree.CheckChildren(node, isChecked);
        }


        /// <summary>
        /// Raised for each node whenever it is drawn, so it should only pick an image and change no
        /// state.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            e.NodeImageIndex = ReportEmployeesTree.StateImage(e.Node);
        }


        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // A barra de espaços troca a seleção do nó focado
            if (e.KeyCode == Keys.Space && treeList1.FocusedNode != null)
            {
                TreeListNode node = treeList1.FocusedNode;
                // Any state other than fully checked, including indeterminate, becomes checked,
                // and a checked node becomes unchecked.
                bool isChecked = node.CheckState != CheckState.Checked;
                node.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
                _updateAllChildrenNodeCheck(node, isChecked);
                // ParentNode is null for a top-level node, and that null is what gets passed on.
                _updateParentNodeCheckState(node.ParentNode, isChecked);
            }
        }


        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // Ignores clicks that arrive while fillTreeList runs.
            if (isAction)
                return;
            // A click anywhere on a node's row toggles that node, not only a click on its check
            // box.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo.Node != null)
            {
                bool isChecked = hitInfo.Node.CheckState != CheckState.Checked;
                hitInfo.Node.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
                _updateAllChildrenNodeCheck(hitInfo.Node, isChecked);
                _updateParentNodeCheckState(hitInfo.Node.ParentNode, isChecked);
            }
        }


        private void _uncheckAllNode(TreeListNode tln)
        {
            tln.CheckState = CheckState.Unchecked;
            foreach (TreeListNode child in tln.Nodes)
                _uncheckAllNode(child);
        }


        private void popupContainerControl1_CloseUp(object sender, EventArgs e)
        {
            setTreeListReference();
        }


        /// <summary>
        /// Closing the popup rebuilds the selection, so the edit's text lists what is checked.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            setTreeListReference();
        }


        /// <summary>
        /// Takes the selection from the tree: the checked departments and employees, shown in the
        /// pop-up's text.
        /// </summary>
        private void setTreeListReference()
        {
            // Cleared first because _selectAllEmployees only appends.
            clearSelects();
            foreach (TreeListNode node in treeList1.Nodes)
                _selectAllEmployees(node);
            // When any department is checked, the text lists only the departments; otherwise it
            // lists the employees. Nothing checked gives an empty text.
            popupContainerEdit1.Text = string.Join(", ", (selectedDepartmentsName.Count > 0 ? selectedDepartmentsName : selectedEmployeesName).ToArray());
        }


        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            // Follows the same path as Search, except that DoWork recalculates the period first.
            searchResume(true);
        }


        private void checkEditShowAbsenceInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Also called after each bind, so the column follows the box on a new table too.
            gridColumnAbsenceInfo.Visible = checkEditShowAbsenceInfo.Checked;
        }


        private void checkEditShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Sem detalhes só se vêem o primeiro par de movimentos
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in new[] { gridColumnMovEntry2, gridColumnMovExit2, gridColumnMovEntry3, gridColumnMovExit3,
                gridColumnMovEntry4, gridColumnMovExit4, gridColumnMovEntry5, gridColumnMovExit5 })
                column.Visible = checkEditShowDetails.Checked;
        }


        private void checkEditShowColors_CheckedChanged(object sender, EventArgs e)
        {
            // RefreshData redraws the rows, so RowStyle runs again and applies or drops the
            // colours.
            gridView1.RefreshData();
        }


        /// <summary>
        /// Raised for every visible row each time it is painted, so it runs often and must not
        /// change data. Appearance set here affects drawing only.
        /// </summary>
        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are group and special rows, which hold no data to test.
            if (!checkEditShowColors.Checked || e.RowHandle < 0)
                return;
            // The cell is compared as text, so only "1" colours the row, while "0", empty or
            // DBNull do not.
            if (Convert.ToString(gridView1.GetRowCellValue(e.RowHandle, gridColumnHasErrors)) == "1")
                e.Appearance.BackColor = System.Drawing.Color.LightSalmon;
        }


        private void bt_designerReport_ItemClick(object sender, EventArgs e)
        {
            // The report is built even before any search, and data is added only when result
            // exists, so the designer may open an empty report.
            EmplDayResumeMovsXtraReport report = new EmplDayResumeMovsXtraReport(main.logicLayer);
            if (result != null)
                report.addData(selectedEmployees, result, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
            // A new controller is made on each click, and the save handler is attached as each of
            // its panels loads.
            mdiController = new XRDesignMdiController();
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            mdiController.OpenReport(report);
        }


        /// <summary>
        /// Raised when a design panel of mdiController is loaded; anything attached here applies to
        /// that panel only.
        /// </summary>
        private void mdiController_DesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
        {
            // With this handler SaveFile goes to SaveCommandHandlerCustom, because
            // CanHandleCommand stops the chain for that command.
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }


        /// <summary>
        /// Shows a report of the rows found in the preview, or says there is nothing to show.
        /// </summary>
        private void showReport(EmplDayResumeMovsXtraReport report, DataTable employees, DataTable rows, string title)
        {
            // Null covers the case of no search yet; zero rows covers a search or filter that
            // found nothing.
            if (rows == null || rows.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // The period printed is the one from the last search, not what the editors show now.
            report.addData(employees, rows, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.CompanyName, title, Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }


        private void bttGenerateReport_Click(object sender, EventArgs e)
        {
            showReport(new EmplDayResumeMovsXtraReport(main.logicLayer), selectedEmployees, result, "");
        }


        private void btGenerateReportWeek_Click(object sender, EventArgs e)
        {
            showReport(new EmplDayResumeMovs_WeekXtraReport(main.logicLayer, Resx.DaillySummary), selectedEmployees, result, "");
        }


        private void btGenerateReportMovements_Click(object sender, EventArgs e)
        {
            showReport(new EmplDayResumeMovsES_XtraReport(main.logicLayer), selectedEmployees, result, "");
        }


        /// <summary>
        /// The days of result that match a filter, and the employees that have any of them.
        /// </summary>
        private DataTable resumeOf(string filter, out DataTable employees)
        {
            // Clone copies only the schema, so both tables start empty with the columns of result
            // and selectedEmployees.
            DataTable rows = result == null ? new DataTable() : result.Clone();
            employees = selectedEmployees.Clone();
            // With no search yet both tables come back empty, and showReport then reports that
            // there is no data.
            if (result == null)
                return rows;
            // Uses the DataTable.Select filter syntax, and ImportRow copies each matching row with
            // its values into the clone.
            foreach (DataRow row in result.Select(filter))
                rows.ImportRow(row);
            // An employee is kept when at least one filtered day carries his id. For example,
            // three employees of whom only one has a delay give a one-employee table.
            foreach (DataRow employee in selectedEmployees.Rows)
                if (rows.Select(string.Format("idEmployees = '{0}'", employee["idEmployees"])).Length > 0)
                    employees.ImportRow(employee);
            return rows;
        }


        private void bt_ResumeExtraHours_Click(object sender, EventArgs e)
        {
            // A day counts when either value is set and not "00:00". For example, an original
            // "00:00" with a manual "01:00" is kept, while both at "00:00" is not.
            resultResumeExtraHours = resumeOf("(extraHoursOriginalValue <> '' AND extraHoursOriginalValue <> '00:00') OR (extraHoursManualValue <> '' AND extraHoursManualValue <> '00:00')", out selectedEmployeesResumeExtraHours);
            showReport(new EmplDayResumeMovsXtraReport(main.logicLayer), selectedEmployeesResumeExtraHours, resultResumeExtraHours, Resx.SummaryExtraHoursEmployee);
        }


        private void bt_ResumeAbsences_Click(object sender, EventArgs e)
        {
            // Keeps days flagged with fault '1' or carrying any absence text.
            resultResumeAbsences = resumeOf("fault = '1' OR absenceInfo <> ''", out selectedEmployeesResumeAbsences);
            showReport(new EmplDayResumeMovsXtraReport(main.logicLayer), selectedEmployeesResumeAbsences, resultResumeAbsences, Resx.ReportFaultsAndExceptions);
        }


        private void bt_ResumeDelays_Click(object sender, EventArgs e)
        {
            // Any non-empty late text counts as a delay, whatever its value.
            resultResumeDelays = resumeOf("late <> ''", out selectedEmployeesResumeDelays);
            showReport(new EmplDayResumeMovsXtraReport(main.logicLayer), selectedEmployeesResumeDelays, resultResumeDelays, Resx.ReportSummaryDelay);
        }


        private void simpleButtonNightWork_Click(object sender, EventArgs e)
        {
            // Checks result, but the report reads its rows from its own query, so the earlier
            // search matters here only for its selection and period.
            if (result == null || result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            // The report's days and totals come from its own builder, as the night-shift screen's.
            DataTable night = null, nightEmployees = null;
            // The ids are quoted and joined for the builder, as in 'a', 'b', and an empty
            // selection gives an empty string.
            string ids = string.Join(", ", selectedEmployees.AsEnumerable().Select(r => "'" + r["idEmployees"] + "'"));
            // The builder is given the day after the stop as its end, while the report header is
            // given the period as searched.
            Reporting.logicReportExtraHoursNight.ConsultData(main.logicLayer, ids, searchStart, searchStop.AddDays(1), ref night, ref nightEmployees);
            XtraReportExtraHoursNight report = new XtraReportExtraHoursNight(main.logicLayer);
            report.addData(nightEmployees, night, searchStart, searchStop, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
            report.ShowPreview();
        }


        /// <summary>
        /// disposing is true when called through Dispose() and false from the finalizer. Only in
        /// the first case may managed objects such as components be released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && components != null)
                components.Dispose();
            // Always called, so the base control releases its own resources in both cases.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates the controls and columns, lays them out and wires each event to its handler, and
        /// the constructor calls it first. The grid columns' FieldNames set here are the names
        /// _worker_RunWorkerCompleted writes into each row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.treeList1 = new TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExpectedWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEfectiveWorkHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnExtraInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovEntry5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMovExit5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAbsenceInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEditShowAbsenceInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditShowDetails = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridColumnHasErrors = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btGenerateReportWeek = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btGenerateReportMovements = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bt_ResumeExtraHours = new DevExpress.XtraEditors.SimpleButton();
            this.bt_ResumeAbsences = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bt_ResumeDelays = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditShowColors = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditShowJustification = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.gridColumnNightWork = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonNightWork = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEditShowFullEfectiveWorkHours = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            this.groupControl1.Name = "groupControl1";
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStart.Name = "dateEditStart";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.gridControl1.Name = "gridControl1";
            this.gridView1.Name = "gridView1";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.gridColumnDate.Name = "gridColumnDate";
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit2.Name = "repositoryItemTimeEdit2";
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.treeList1.Name = "treeList1";
            this.treeListColumnId.Name = "treeListColumnId";
            this.treeListColumnType.Name = "treeListColumnType";
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnNumber.Name = "treeListColumnNumber";
            this.gridColumnEmpId.Name = "gridColumnEmpId";
            this.gridColumnEmpNumber.Name = "gridColumnEmpNumber";
            this.gridColumnEmpName.Name = "gridColumnEmpName";
            this.gridColumnEmpDep.Name = "gridColumnEmpDep";
            this.gridColumnMovEntry1.Name = "gridColumnMovEntry1";
            this.gridColumnMovExit1.Name = "gridColumnMovExit1";
            this.gridColumnExpectedWorkHours.Name = "gridColumnExpectedWorkHours";
            this.gridColumnEfectiveWorkHours.Name = "gridColumnEfectiveWorkHours";
            this.gridColumnExtraHours.Name = "gridColumnExtraHours";
            this.gridColumnLateTime.Name = "gridColumnLateTime";
            this.gridColumnExtraInfo.Name = "gridColumnExtraInfo";
            this.gridColumnMovEntry2.Name = "gridColumnMovEntry2";
            this.gridColumnMovEntry3.Name = "gridColumnMovEntry3";
            this.gridColumnMovEntry4.Name = "gridColumnMovEntry4";
            this.gridColumnMovEntry5.Name = "gridColumnMovEntry5";
            this.gridColumnMovExit2.Name = "gridColumnMovExit2";
            this.gridColumnMovExit3.Name = "gridColumnMovExit3";
            this.gridColumnMovExit4.Name = "gridColumnMovExit4";
            this.gridColumnMovExit5.Name = "gridColumnMovExit5";
            this.gridColumnAbsenceInfo.Name = "gridColumnAbsenceInfo";
            this.checkEditShowAbsenceInfo.Name = "checkEditShowAbsenceInfo";
            this.checkEditShowAbsenceInfo.Text = GeneralUtils.GetResourceByName("AbsenceInfo");
            this.checkEditShowDetails.Name = "checkEditShowDetails";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.gridColumnHasErrors.Name = "gridColumnHasErrors";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.btGenerateReportWeek.Name = "btGenerateReportWeek";
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.btGenerateReportMovements.Name = "btGenerateReportMovements";
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.bt_ResumeExtraHours.Name = "bt_ResumeExtraHours";
            this.bt_ResumeAbsences.Name = "bt_ResumeAbsences";
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.bt_ResumeDelays.Name = "bt_ResumeDelays";
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.checkEditShowColors.Name = "checkEditShowColors";
            this.checkEditShowColors.Text = GeneralUtils.GetResourceByName("SHOW_COLORS");
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.checkEditShowJustification.Name = "checkEditShowJustification";
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.gridColumnNightWork.Name = "gridColumnNightWork";
            this.simpleButtonNightWork.Name = "simpleButtonNightWork";
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.checkEditShowFullEfectiveWorkHours.Name = "checkEditShowFullEfectiveWorkHours";
            this.checkEditShowFullEfectiveWorkHours.Text = GeneralUtils.GetResourceByName("ShowFullEfectiveWorkHours");
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridColumnDate.FieldName = "date";
            this.gridColumnDate.Caption = "date";
            this.gridColumnDate.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnDate);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemTimeEdit2);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemDateEdit1);
            this.gridControl1.RepositoryItems.Add(this.repositoryItemImageComboBox1);
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnId.Caption = "Id";
            this.treeListColumnId.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnId);
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnType.Caption = "Type";
            this.treeListColumnType.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnType);
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnName);
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.Add(this.treeListColumnNumber);
            this.gridColumnEmpId.FieldName = "empId";
            this.gridColumnEmpId.Caption = "empId";
            this.gridColumnEmpId.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpId);
            this.gridColumnEmpNumber.FieldName = "empNumber";
            this.gridColumnEmpNumber.Caption = "empNumber";
            this.gridColumnEmpNumber.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpNumber);
            this.gridColumnEmpName.FieldName = "empName";
            this.gridColumnEmpName.Caption = "empName";
            this.gridColumnEmpName.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpName);
            this.gridColumnEmpDep.FieldName = "empDep";
            this.gridColumnEmpDep.Caption = "empDep";
            this.gridColumnEmpDep.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEmpDep);
            this.gridColumnMovEntry1.FieldName = "movEntry1";
            this.gridColumnMovEntry1.Caption = GeneralUtils.GetResourceByName("Entry1");
            this.gridColumnMovEntry1.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovEntry1);
            this.gridColumnMovExit1.FieldName = "movExit1";
            this.gridColumnMovExit1.Caption = GeneralUtils.GetResourceByName("Exit1");
            this.gridColumnMovExit1.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovExit1);
            this.gridColumnExpectedWorkHours.FieldName = "expectedWorkHours";
            this.gridColumnExpectedWorkHours.Caption = GeneralUtils.GetResourceByName("ExpectedHours");
            this.gridColumnExpectedWorkHours.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnExpectedWorkHours);
            this.gridColumnEfectiveWorkHours.FieldName = "efectiveWorkHours";
            this.gridColumnEfectiveWorkHours.Caption = GeneralUtils.GetResourceByName("EfectiveWorkHours");
            this.gridColumnEfectiveWorkHours.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnEfectiveWorkHours);
            this.gridColumnExtraHours.FieldName = "extraHours";
            this.gridColumnExtraHours.Caption = "extraHours";
            this.gridColumnExtraHours.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnExtraHours);
            this.gridColumnLateTime.FieldName = "lateTime";
            this.gridColumnLateTime.Caption = GeneralUtils.GetResourceByName("DelayTime");
            this.gridColumnLateTime.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnLateTime);
            this.gridColumnExtraInfo.FieldName = "extraInfo";
            this.gridColumnExtraInfo.Caption = GeneralUtils.GetResourceByName("Info");
            this.gridColumnExtraInfo.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnExtraInfo);
            this.gridColumnMovEntry2.FieldName = "movEntry2";
            this.gridColumnMovEntry2.Caption = GeneralUtils.GetResourceByName("Entry2");
            this.gridColumnMovEntry2.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovEntry2);
            this.gridColumnMovEntry3.FieldName = "movEntry3";
            this.gridColumnMovEntry3.Caption = GeneralUtils.GetResourceByName("Entry3");
            this.gridColumnMovEntry3.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovEntry3);
            this.gridColumnMovEntry4.FieldName = "movEntry4";
            this.gridColumnMovEntry4.Caption = GeneralUtils.GetResourceByName("Entry4");
            this.gridColumnMovEntry4.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovEntry4);
            this.gridColumnMovEntry5.FieldName = "movEntry5";
            this.gridColumnMovEntry5.Caption = GeneralUtils.GetResourceByName("Entry5");
            this.gridColumnMovEntry5.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovEntry5);
            this.gridColumnMovExit2.FieldName = "movExit2";
            this.gridColumnMovExit2.Caption = GeneralUtils.GetResourceByName("Exit2");
            this.gridColumnMovExit2.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovExit2);
            this.gridColumnMovExit3.FieldName = "movExit3";
            this.gridColumnMovExit3.Caption = GeneralUtils.GetResourceByName("Exit3");
            this.gridColumnMovExit3.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovExit3);
            this.gridColumnMovExit4.FieldName = "movExit4";
            this.gridColumnMovExit4.Caption = GeneralUtils.GetResourceByName("Exit4");
            this.gridColumnMovExit4.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovExit4);
            this.gridColumnMovExit5.FieldName = "movExit5";
            this.gridColumnMovExit5.Caption = GeneralUtils.GetResourceByName("Exit5");
            this.gridColumnMovExit5.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnMovExit5);
            this.gridColumnAbsenceInfo.FieldName = "absenceInfo";
            this.gridColumnAbsenceInfo.Caption = GeneralUtils.GetResourceByName("AbsenceInfo");
            this.gridColumnAbsenceInfo.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnAbsenceInfo);
            this.gridColumnHasErrors.FieldName = "hasErrors";
            this.gridColumnHasErrors.Caption = GeneralUtils.GetResourceByName("ERRORS");
            this.gridColumnHasErrors.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnHasErrors);
            this.gridColumnNightWork.FieldName = "nightWork";
            this.gridColumnNightWork.Caption = GeneralUtils.GetResourceByName("NightWork");
            this.gridColumnNightWork.Visible = true;
            this.gridView1.Columns.Add(this.gridColumnNightWork);
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.treeList1.StateImageList = this.imageCollection1;
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControl1.Controls.Add(this.popupContainerEdit1);
            this.layoutControl1.Controls.Add(this.checkEditShowAbsenceInfo);
            this.layoutControl1.Controls.Add(this.checkEditShowDetails);
            this.layoutControl1.Controls.Add(this.simpleButtonRecalculate);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControl1.Controls.Add(this.btGenerateReportWeek);
            this.layoutControl1.Controls.Add(this.btGenerateReportMovements);
            this.layoutControl1.Controls.Add(this.bt_ResumeExtraHours);
            this.layoutControl1.Controls.Add(this.bt_ResumeAbsences);
            this.layoutControl1.Controls.Add(this.bt_ResumeDelays);
            this.layoutControl1.Controls.Add(this.checkEditShowColors);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControl1.Controls.Add(this.checkEditShowJustification);
            this.layoutControl1.Controls.Add(this.simpleButtonNightWork);
            this.layoutControl1.Controls.Add(this.checkEditShowFullEfectiveWorkHours);
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlItem2.Control = this.simpleButtonExit;
            this.layoutControlGroup1.AddItem(this.layoutControlItem2);
            this.layoutControlItem4.Control = this.dateEditStart;
            this.layoutControlGroup1.AddItem(this.layoutControlItem4);
            this.layoutControlItem5.Control = this.dateEditStop;
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlGroup1.AddItem(this.layoutControlItem6);
            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlGroup1.AddItem(this.layoutControlItem8);
            this.layoutControlItem7.Control = this.checkEditShowDetails;
            this.layoutControlGroup1.AddItem(this.layoutControlItem7);
            this.layoutControlItem9.Control = this.checkEditShowAbsenceInfo;
            this.layoutControlGroup1.AddItem(this.layoutControlItem9);
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlGroup1.AddItem(this.layoutControlItem10);
            this.layoutControlItem12.Control = this.bt_designerReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem12);
            this.layoutControlItem13.Control = this.btGenerateReportWeek;
            this.layoutControlGroup1.AddItem(this.layoutControlItem13);
            this.layoutControlItem15.Control = this.btGenerateReportMovements;
            this.layoutControlGroup1.AddItem(this.layoutControlItem15);
            this.layoutControlItem17.Control = this.bt_ResumeAbsences;
            this.layoutControlGroup1.AddItem(this.layoutControlItem17);
            this.layoutControlItem18.Control = this.bt_ResumeExtraHours;
            this.layoutControlGroup1.AddItem(this.layoutControlItem18);
            this.layoutControlItem19.Control = this.bt_ResumeDelays;
            this.layoutControlGroup1.AddItem(this.layoutControlItem19);
            this.layoutControlItem21.Control = this.checkEditShowColors;
            this.layoutControlGroup1.AddItem(this.layoutControlItem21);
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlGroup1.AddItem(this.layoutControlItem3);
            this.layoutControlItem16.Control = this.checkEditShowJustification;
            this.layoutControlGroup1.AddItem(this.layoutControlItem16);
            this.layoutControlItem20.Control = this.simpleButtonNightWork;
            this.layoutControlGroup1.AddItem(this.layoutControlItem20);
            this.layoutControlItem22.Control = this.checkEditShowFullEfectiveWorkHours;
            this.layoutControlGroup1.AddItem(this.layoutControlItem22);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem3);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem4);
            this.simpleButtonSearch.Click += this.simpleButtonSearch_Click;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.dateEditStart.Validating += this.dateEditStart_Validating;
            this.dateEditStop.Validating += this.dateEditStop_Validating;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseClick += this.treeList1_MouseClick;
            this.popupContainerEdit1.Closed += this.popupContainerEdit1_Closed;
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.checkEditShowAbsenceInfo.CheckedChanged += this.checkEditShowAbsenceInfo_CheckedChanged;
            this.checkEditShowDetails.CheckedChanged += this.checkEditShowDetails_CheckedChanged;
            this.checkEditShowColors.CheckedChanged += this.checkEditShowColors_CheckedChanged;
            this.gridView1.RowStyle += this.gridView1_RowStyle;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.btGenerateReportWeek.Click += this.btGenerateReportWeek_Click;
            this.btGenerateReportMovements.Click += this.btGenerateReportMovements_Click;
            this.simpleButtonNightWork.Click += this.simpleButtonNightWork_Click;
            this.bt_ResumeExtraHours.Click += this.bt_ResumeExtraHours_Click;
            this.bt_ResumeAbsences.Click += this.bt_ResumeAbsences_Click;
            this.bt_ResumeDelays.Click += this.bt_ResumeDelays_Click;
            this.bt_designerReport.Click += this.bt_designerReport_ItemClick;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "RepEmplDayResumeMovs";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }


        #region DevExpress XtraReports Extensions


        /// <summary>
        /// Report designer command handler bound to the single XRDesignPanel given at construction.
        /// </summary>
        public class SaveCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
        {
            /// <summary>
            /// The panel whose report this handler saves, set once at construction.
            /// </summary>
            readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }
            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                // Only SaveFile is acted on, since CanHandleCommand passes every other command to
                // the next handler.
                if (command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile)
                    SaveCommandHandlerCustom();
            }
            /// <summary>
            /// Answers true for SaveFile only, so HandleCommand keeps the layout; every other
            /// command goes on to the next handler.
            /// </summary>
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                // false for SaveFile stops the chain here, and true passes every other command on.
                useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile);
                return !useNextHandler;
            }
            /// <summary>
            /// Keeps the layout designed in the user's folder of the program and marks it saved.
            /// </summary>
            private void SaveCommandHandlerCustom()
            {
                // The file is named after the report's class, as in
                // EmplDayResumeMovsXtraReport.repx, so each report type keeps one layout per user,
                // written over on every save.
                panel.Report.SaveLayoutToXml(System.IO.Path.Combine(Application.LocalUserAppDataPath, panel.Report.GetType().Name + ".repx"));
                // Setting Saved marks the report as having no unsaved changes.
                panel.ReportState = DevExpress.XtraReports.UserDesigner.ReportState.Saved;
            }
        }
        #endregion

    }
}
