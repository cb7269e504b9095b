using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The members of the main window that the task exceptions screen (EditExceptionTaskManagement,
    /// menu TaskManagementExceptions) uses.
    /// </summary>
    public partial class FormMain
    {
        #region Task exceptions

        /// <summary>
        /// The general options: see the departments as a hierarchy, show the device of the entries
        /// and of the exits.
        /// </summary>
        public readonly CheckEdit cbGeralSegurancaVerHierarquia = new CheckEdit();
        public readonly CheckEdit cbGeralParametrosMostrarDispE = new CheckEdit();
        public readonly CheckEdit cbGeralParametrosMostrarDispS = new CheckEdit();

        public class ProgramVariables
        {
            /// <summary>
            /// Above 0 when the main window shows only the departments selected.
            /// </summary>
            public int Shown_main;
        }

        public readonly ProgramVariables GlobalVariables = new ProgramVariables();

        private DataTable _mainTabProg;

        /// <summary>
        /// The program's row: its client code (cod_id; none here).
        /// </summary>
        public DataTable Main_tab_prog
        {
            get
            {
                if (_mainTabProg == null)
                {
                    _mainTabProg = new DataTable("tab_prog");
                    _mainTabProg.Columns.Add("cod_id");
                    _mainTabProg.Rows.Add("");
                }
                return _mainTabProg;
            }
        }

        /// <summary>
        /// The screens' pages: the task exceptions' page is the one of its menu entry.
        /// </summary>
        public XtraTabControl TabControlPreviewEmployee
        {
            get { return xtraTabControlMain; }
        }

        public XtraTabPage XtraTabPageExceptionTaskManagement
        {
            get
            {
                foreach (XtraTabPage page in xtraTabControlMain.TabPages)
                    if (page.Tag is ListMenus && (ListMenus)page.Tag == ListMenus.TaskManagementExceptions) return page;
                return new XtraTabPage();
            }
        }

        /// <summary>
        /// The departments, each with its employees under it (Id the employee's number, Type 0 a
        /// department and 1 an employee, Name, Number).
        /// </summary>
        public void createDepartmentsTreeView(TreeList treeList, string departments, string companies)
        {
            treeList.BeginUnboundLoad();
            treeList.ClearNodes();
            foreach (var department in getEmployees().Rows.Cast<DataRow>().GroupBy(r => r["departmentName"].ToString()))
            {
                TreeListNode parent = treeList.AppendNode(new object[] { "", 0, department.Key, "" }, null);
                foreach (DataRow employee in department)
                    treeList.AppendNode(new object[] { employee["number"].ToString(), 1, employee["name"].ToString(), employee["number"].ToString() }, parent);
            }
            treeList.EndUnboundLoad();
        }

        /// <summary>
        /// The employees the user may see are those getEmployees gives: the selected, hierarchy
        /// and plain trees are the same tree.
        /// </summary>
        public void createDepartmentsTreeViewSelected(TreeList treeList, string departments, string companies)
        {
            createDepartmentsTreeView(treeList, departments, companies);
        }

        public void createDepartmentsTreeViewExt(TreeList treeList, string departments, string companies)
        {
            createDepartmentsTreeView(treeList, departments, companies);
        }

        public void createDepartmentsTreeViewSelectedExt(TreeList treeList, string departments, string companies)
        {
            createDepartmentsTreeView(treeList, departments, companies);
        }

        /// <summary>
        /// The change log of a screen (languageCodeName): an action, or a field of a record
        /// changed from its old value to the new one.
        /// </summary>
        public void addLogData(string type, string text)
        {
            time.track.utils.Shared.Log.Info(languageCodeName + ": " + type + " " + text);
        }

        public void addLogData(string id, string field, string newValue, string oldValue)
        {
            time.track.utils.Shared.Log.Info(languageCodeName + ": " + id + " " + field + " '" + oldValue + "' -> '" + newValue + "'");
        }

        /// <summary>
        /// The employees' names to choose from.
        /// </summary>
        public readonly RepositoryItemComboBox repositoryItemComboBox1 = new RepositoryItemComboBox();

        public void buildEmployeeRepository()
        {
            LoadEmployees();
            repositoryItemComboBox1.Items.Clear();
            foreach (DataRow employee in getEmployees().Rows) repositoryItemComboBox1.Items.Add(employee["name"].ToString());
        }

        /// <summary>
        /// The years that have movements.
        /// </summary>
        public readonly List<int> years = new List<int>();

        public void refreshYears()
        {
            years.Clear();
            DataTable moviments = logicLayer.DbMethods.SelectQuery("SELECT date FROM Moviments WHERE deletedAt IS NULL");
            if (moviments == null) return;
            years.AddRange(moviments.Rows.Cast<DataRow>().Where(r => r["date"] != DBNull.Value).Select(r => Convert.ToDateTime(r["date"]).Year).Distinct().OrderBy(y => y));
        }

        /// <summary>
        /// The terminals' view: each employee's last movement of the day (number, name, date).
        /// </summary>
        public readonly GridControl gridControlTrackerEmployeeReport = new GridControl();

        public void immediatlyUpdateTrackingTerminals(DataTable terminals, DateTime date)
        {
            if (terminals == null)
            {
                terminals = new DataTable("Terminals");
                terminals.Columns.Add("number");
                terminals.Columns.Add("name");
                terminals.Columns.Add("date", typeof(DateTime));
                gridControlTrackerEmployeeReport.DataSource = terminals;
            }
            terminals.Rows.Clear();
            string ids = string.Join(", ", getEmployees().Rows.Cast<DataRow>().Select(r => "'" + r["idEmployees"] + "'"));
            if (ids == "") return;
            DataTable moviments = logicLayer.DbMethods.GetEmployeesMovimentsFromInterval(ids, date.Date, date);
            if (moviments == null) return;
            foreach (var employee in moviments.Rows.Cast<DataRow>().GroupBy(r => r["idEmployees"].ToString()))
            {
                DataRow last = employee.OrderBy(r => Convert.ToDateTime(r["date"])).Last();
                terminals.Rows.Add(last["number"].ToString(), last["name"].ToString(), Convert.ToDateTime(last["date"]));
            }
        }

        /// <summary>
        /// The terminals' view at the end of the days of one employee's change.
        /// </summary>
        public void updateTrackingTerminalsBySpecificEmployee(int number, DateTime start, DateTime end, int type)
        {
            immediatlyUpdateTrackingTerminals((DataTable)gridControlTrackerEmployeeReport.DataSource, end.Date.AddDays(1).AddSeconds(-1));
        }

        #endregion
    }
}
