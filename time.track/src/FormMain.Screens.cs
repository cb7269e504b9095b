using System.Windows.Forms;
using time.track.framework;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The members of the main window that the employee and report screens use besides those of
    /// FormMain.Members.
    /// </summary>
    public partial class FormMain
    {
        #region Pages

        /// <summary>
        /// The pages a screen asks for to know whether it is the one shown.
        /// </summary>
        public enum PagesIndex
        {
            None,
            Employees_Schedules
        }

        /// <summary>
        /// The main window of the program (the one MainBase holds).
        /// </summary>
        public static FormMain Instance
        {
            get { return MainBase.MainWindowReference as FormMain; }
        }

        /// <summary>
        /// The page of the screen shown in the selected tab.
        /// </summary>
        public PagesIndex actualPage
        {
            get
            {
                object menu = xtraTabControlMain.SelectedTabPage != null ? xtraTabControlMain.SelectedTabPage.Tag : null;
                return menu is ListMenus && (ListMenus)menu == ListMenus.EmployeesSchedule ? PagesIndex.Employees_Schedules : PagesIndex.None;
            }
        }

        /// <summary>
        /// The menu entry of the employees' schedules.
        /// </summary>
        public TreeNode itemShowEmployeesSchedules
        {
            get { return treeViewMenu.Nodes[ListMenus.EmployeesSchedule.ToString()]; }
        }

        #endregion

        #region Employees' superiors

        /// <summary>
        /// The kinds of the nodes of the department trees (the first element of a node's Tag).
        /// </summary>
        public static class Employee
        {
            public const int Type = 3;
        }

        /// <summary>
        /// How the screens print what they show.
        /// </summary>
        public class PrintSettings
        {
            public System.Drawing.Imaging.ImageFormat ExportFormat = System.Drawing.Imaging.ImageFormat.Png;
        }

        public PrintSettings PrintReportSettings = new PrintSettings();

        /// <summary>
        /// The employees of the ids given (a comma-separated list; all the employees the user sees
        /// when empty) with their superiors, or those of them without a superior.
        /// </summary>
        public System.Data.DataTable EmployeesSuperior_GetEmployees(string idsEmployees, System.Collections.ArrayList departments, bool withoutSuperior)
        {
            if (string.IsNullOrEmpty(idsEmployees))
            {
                System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
                foreach (System.Data.DataRow row in getEmployees().Rows) ids.Add(row["idEmployees"].ToString());
                idsEmployees = string.Join(",", ids);
            }
            return withoutSuperior ? database.GetAllEmployeeWithoutSuperior(idsEmployees) : database.GetAllEmployeeSuperior(idsEmployees);
        }

        #endregion

        #region Fingerprints

        /// <summary>
        /// The fingerprints of all the employees (the fingerprint panel numbers a new one after them).
        /// </summary>
        public System.Data.DataTable FingerPrints
        {
            get { return database.GetAllFingerPrints(); }
        }

        /// <summary>
        /// The plugin of the terminals the fingerprint panel enrols on ("Zk" for the ZK ones).
        /// </summary>
        public string PluginName { get; set; } = "";

        /// <summary>
        /// The finger panel's button (1 to 10: the right hand's five, then the left hand's) of a
        /// finger given by its hand (1 right, 2 left) and its number (1 to 10, or 1 to 5 of that hand).
        /// </summary>
        public int GetHandFinger(int hand, int finger)
        {
            return hand == 2 && finger <= 5 ? finger + 5 : finger;
        }

        #endregion

        #region Treatment of processed days

        /// <summary>
        /// The icons of the treatment panels' messages.
        /// </summary>
        public System.Windows.Forms.MessageBoxIcon ErrorIcon
        {
            get { return System.Windows.Forms.MessageBoxIcon.Error; }
        }

        public System.Windows.Forms.MessageBoxIcon QuestionIcon
        {
            get { return System.Windows.Forms.MessageBoxIcon.Question; }
        }

        /// <summary>
        /// Searches again in the treatment screen open (after one of its panels changed a day).
        /// </summary>
        public void LoadSearch()
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in xtraTabControlMain.TabPages)
            {
                EmployeesTreatment treatment = page.Controls.Count > 0 ? page.Controls[0] as EmployeesTreatment : null;
                if (treatment != null) treatment.LoadSearch();
            }
        }

        /// <summary>
        /// Shows a treatment panel (of the employee whose id is given) in a page of its own.
        /// </summary>
        public void AddNewPanel(Control panel, string id)
        {
            panel.Tag = id;
            addXtraUserControl(panel);
        }

        #endregion

        #region Holidays

        /// <summary>
        /// The department the screens work on (empty: all of them).
        /// </summary>
        public string department = "";

        /// <summary>
        /// Reads the program's lookup tables again (the holidays among them) once a screen changed
        /// them, as Parametro.LoadParametro first read them.
        /// </summary>
        public void resetAdClass()
        {
            DataLayer.AllAuxTables allAuxTables = logicLayer.DbMethods.getAllAuxTables(false, true, "", false);
            if (allAuxTables != null) logicLayer.Parameters.AllAuxTab = allAuxTables;
        }

        #endregion
    }

    /// <summary>
    /// What the screens do with the menu entries of the main window.
    /// </summary>
    public static class FormMainMenuItems
    {
        /// <summary>
        /// Records a menu entry as the one last used: the menu selects it.
        /// </summary>
        public static void ItemShortcutRecord(this TreeNode item)
        {
            if (item != null && item.TreeView != null) item.TreeView.SelectedNode = item;
        }
    }
}
