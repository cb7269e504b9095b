using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The members of the main window that the sector reports (ReportSectorTime,
    /// ReportMachinesSector, ReportEmployeeSector) and the task reports use.
    /// </summary>
    public partial class FormMain
    {
        #region Sector reports

        private static ImageCollection _helpButtonImages;

        /// <summary>
        /// The images of the screens' buttons: 0 exit, 8 export, 10 search (the system's icons).
        /// </summary>
        public static ImageCollection helpButtonImages
        {
            get
            {
                if (_helpButtonImages == null)
                {
                    _helpButtonImages = new ImageCollection();
                    _helpButtonImages.ImageSize = new Size(16, 16);
                    Icon[] icons = { SystemIcons.Error, SystemIcons.Application, SystemIcons.Application, SystemIcons.Application, SystemIcons.Application, SystemIcons.Application,
                        SystemIcons.Application, SystemIcons.Application, SystemIcons.Information, SystemIcons.Application, SystemIcons.Question };
                    foreach (Icon icon in icons) _helpButtonImages.Images.Add(new Bitmap(icon.ToBitmap(), 16, 16));
                }
                return _helpButtonImages;
            }
        }

        /// <summary>
        /// The tooltips of the screens' controls.
        /// </summary>
        public ToolTipController defaultToolTipController = new ToolTipController();

        private static ToolTip controlsToolTip;

        /// <summary>
        /// Gives a control of a screen its tooltip: its title, or the name of its help topic.
        /// </summary>
        public static void SetControlAttributtes(Control control, string title, string helpTopic)
        {
            if (controlsToolTip == null) controlsToolTip = new ToolTip();
            controlsToolTip.SetToolTip(control, string.IsNullOrEmpty(title) ? helpTopic : title);
        }

        /// <summary>
        /// Puts the texts of the program's resources on a grid's or a tree's columns (a column
        /// whose name is a key of the resources gets that caption) or on a control.
        /// </summary>
        public static void InitializeLanguageResourceRoot(object control)
        {
            if (control is GridView)
            {
                foreach (GridColumn column in ((GridView)control).Columns)
                {
                    string text = resources.GetString(column.Name);
                    if (!string.IsNullOrEmpty(text)) column.Caption = text;
                }
            }
            else if (control is TreeList)
            {
                foreach (TreeListColumn column in ((TreeList)control).Columns)
                {
                    string text = resources.GetString(column.Name);
                    if (!string.IsNullOrEmpty(text)) column.Caption = text;
                }
            }
            else if (control is Control && Instance != null)
            {
                Instance.Localize((Control)control);
            }
        }

        /// <summary>
        /// The settings of the session the reports read: Id is 0 when nobody is logged in;
        /// IdLanguage is 1 when the program speaks Portuguese.
        /// </summary>
        public class UserSettings
        {
            public int Id;
            public int IdLanguage;
        }

        public UserSettings userSettings
        {
            get
            {
                return new UserSettings
                {
                    Id = logicLayer.Parameters.UserAutentication != null ? 1 : 0,
                    IdLanguage = culture.TwoLetterISOLanguageName == "pt" ? 1 : 2
                };
            }
        }

        /// <summary>
        /// Closes the page of the screen shown (a report's exit button).
        /// </summary>
        public void hGv()
        {
            XtraTabPage page = xtraTabControlMain.SelectedTabPage;
            if (page == null) return;
            xtraTabControlMain.TabPages.Remove(page);
            page.Dispose();
        }

        /// <summary>
        /// The page of the report shown, whose title its export takes.
        /// </summary>
        public XtraTabPage tabPageReportEmployeeSector
        {
            get { return xtraTabControlMain.SelectedTabPage; }
        }

        #endregion

        #region Task reports

        /// <summary>
        /// The names of the tasks by their id, as the task reports' exports write them.
        /// </summary>
        public readonly System.Collections.Generic.Dictionary<string, string> idDescription_TaskManagementHeaders = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// Reads the names of the tasks (as they were written, in Portuguese) into
        /// idDescription_TaskManagementHeaders.
        /// </summary>
        public void populate_idDescription_TaskManagementHeadersPortuguese()
        {
            idDescription_TaskManagementHeaders.Clear();
            foreach (System.Data.DataRow task in BLLTaskManagements.Select().Rows)
                idDescription_TaskManagementHeaders[task["idTaskManagement"].ToString().ToLowerInvariant()] = task["Description"].ToString();
        }

        /// <summary>
        /// The access to the tasks' production the production report uses.
        /// </summary>
        public readonly TrackingDataAccess trackingDataAccess = new TrackingDataAccess();

        /// <summary>
        /// The folder where the reports export their files (ends with the separator).
        /// </summary>
        public string DefaultReportPath
        {
            get { return clReportFolder + System.IO.Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Shows a grid's columns as the configuration says (FieldName, Caption, Visible); the
        /// grid takes as title the program's text of the name given.
        /// </summary>
        public void configDataSource(GridView view, System.Data.DataTable config, string name)
        {
            view.GridControl.Text = resources.GetString(name) ?? name;
            foreach (System.Data.DataRow row in config.Rows)
            {
                GridColumn column = view.Columns.ColumnByFieldName(row["FieldName"].ToString());
                if (column == null) continue;
                column.Caption = row["Caption"].ToString();
                column.Visible = (bool)row["Visible"];
            }
        }

        /// <summary>
        /// Gives a screen the font of the reports.
        /// </summary>
        public static void printControlFont(Control control)
        {
            FormMain main = Instance;
            if (main != null) control.Font = new Font(main.clReportFontName, main.clReportFontSize);
        }

        /// <summary>
        /// The name of the task of the id given; null when there is none.
        /// </summary>
        public string GetTaskManagement(string idTaskManagement)
        {
            string name;
            return idDescription_TaskManagementHeaders.TryGetValue((idTaskManagement ?? "").ToLowerInvariant(), out name) ? name : null;
        }

        #endregion
    }
}
