using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The main window of the back office: the menu of the screens (the entries of ListMenus whose
    /// screen is part of the program) and the tabs where each screen opens. The screens reach the
    /// data, the resources and the messages through it.
    /// </summary>
    public partial class FormMain : XtraForm
    {
        #region Menu

        /// <summary>
        /// The screen class (in time.track) each menu entry opens. An entry shows in the menu only when
        /// its class is part of the program.
        /// </summary>
        private static readonly Dictionary<ListMenus, string> menuScreens = new Dictionary<ListMenus, string>
        {
            { ListMenus.Home, "WorkFlow" },
            { ListMenus.Employees, "DetailEmployees" },
            { ListMenus.MovimentsDashboard, "MovimentsDashboard" },
            { ListMenus.EmployeesSchedule, "EmployeesSchedules" },
            { ListMenus.EmployeeSuperior, "EmployeesSuperior" },
            { ListMenus.EmployeesDataAssignment, "EmployeesDataAssignment" },
            { ListMenus.EmployeesWorkResume, "ShowEmployeeWorkResume" },
            { ListMenus.EmployeesWorkResumeExtraHours, "ShowEmployeeWorkResumeExtraHours" },
            { ListMenus.PackageHours, "ShowEmployeeWorkResumeHours" },
            { ListMenus.ReportBalances, "ShowEmployeeWorkResumeHoursBalance" },
            { ListMenus.PackageHoursApprovals, "ShowEmployeeWorkResumeHoursBalanceToApprove" },
            { ListMenus.PackageHoursConfigurations, "ShowEmployeeWorkResumeHoursBalanceConfigurations" },
            { ListMenus.ShowEmployeeWorkResumeExtraHoursDetails, "ShowEmployeeWorkResumeExtraHoursDetails" },
            { ListMenus.EmployeesTreatment, "EmployeesTreatment" },
            { ListMenus.ExceptionsTreatment, "EditExceptionNew" },
            { ListMenus.PackageHoursReportDayResume, "RepEmplDayResumeMovsWithPackageHours" },
            { ListMenus.PackageHoursReportTotalsPeriod, "ReportPackageHoursTotalsPeriod" },
            { ListMenus.PackageHoursReportDetailsPeriod, "ReportPackageHoursDetailsPeriod" },
            { ListMenus.PackageHoursToJustificationByEmployee, "PackageHoursToJustificationByEmployee" },
            { ListMenus.ConsultSchedule, "ShowSchedulesEmployees" },
            { ListMenus.ApplySequentialWorkPlane, "SequencialWorkPlaneApply" },
            { ListMenus.Holidays, "HolidayPopUp" },
            { ListMenus.ReportScales, "ReportEmployeesScales" },
            { ListMenus.ReportMonthSchedule, "RepEmployeesSchedulesMonth" },
            { ListMenus.ReportYearSchedule, "RepEmployeesSchedulesYear" },
            { ListMenus.SearchAndEditDevices, "DevicesInfo" },
            { ListMenus.DevicesMovements, "DeviceLogsSynchronize" },
            { ListMenus.DevicesEmployees, "DeviceUserDifusion" },
            { ListMenus.Alerts, "ShowAlerts" },
            { ListMenus.Buzzer, "ShowAlarm" },
            { ListMenus.Constructions, "ShowConstruction" },
            { ListMenus.ConstructionsDevices, "DevicesConstruction" },
            { ListMenus.CostCenter, "ShowCostCenter" },
            { ListMenus.ReportConstructionsCostCenter, "ReportConstructionsPerCostCenter" },
            { ListMenus.ReportConstructionsEmployees, "ReportEmployeesPerConstruction" },
            { ListMenus.TaskManagement, "ShowTaskManagement" },
            { ListMenus.TaskManagementExceptions, "EditExceptionTaskManagement" },
            { ListMenus.TaskManagementReportProduction, "ReportTaskManagementProduction" },
            { ListMenus.TaskManagementReportEmployees, "ReportTaskManagementProductionEmployees" },
            { ListMenus.TaskManagementReportTask, "ReportTaskManagement" },
            { ListMenus.SocialSecurity, "ManageSS" },
            { ListMenus.IRS, "ManageIRS" },
            { ListMenus.ReportMealAllowance, "ReportMealAllowance" },
            { ListMenus.ReportExtraHours, "RepAllEmployeesExtraHours" },
            { ListMenus.ReportExtraHoursTyped, "RepEmployeesExtraHoursParam" },
            { ListMenus.ReportNightShift, "ReportExtraHoursNight" },
            { ListMenus.ReportExtraHoursSpecial, "ReportExtraHoursSpecial" },
            { ListMenus.ReportExtraHoursDetails, "ReportExtraHoursDetails" },
            { ListMenus.ReportAbsenteeism, "ReportAbsenteeism" },
            { ListMenus.ReportAllMovs, "RepEmployeesListAllMovs" },
            { ListMenus.ReportWorkResume, "RepEmplDayResumeMovs" },
            { ListMenus.ReportEfectiveWork, "RepEmplEfectiveWork" },
            { ListMenus.Parameters, "Configurations" },
            { ListMenus.VacationsConfigurations, "VacationsConfiguration" },
            { ListMenus.ImportExport, "ImportExport" },
            { ListMenus.ReportEmployeeDayResumeWithoutSchedule, "ReportEmployeeDayResumeWithoutSchedule" },
            { ListMenus.ReportEmployeeDayResumeFilterByDevices, "ReportEmployeeDayResumeFilterByDevices" },
            { ListMenus.PatrolRoute, "DetailPatrolRoute" },
            { ListMenus.Services, "DetailServices" },
            { ListMenus.Sectors, "DetailSectors" },
            { ListMenus.ReportTaskSector, "ReportTaskSector" },
            { ListMenus.ReportEmployeesSector, "ReportEmployeeSector" },
            { ListMenus.ReportMachinesSector, "ReportMachinesSector" },
            { ListMenus.ReportSectorTime, "ReportSectorTime" },
            { ListMenus.ProofOfLifeReportStatistics, "ProofOfLifeReportStatistics" },
            { ListMenus.ProofOfLifeReport, "ProofOfLifeReport" },
            { ListMenus.ProofOfLifeReportEmployees, "ProofOfLifeReportEmployees" },
            { ListMenus.AddMovementUsb, "ProofOfLifeUsb" },
            { ListMenus.Timesheet, "ReportTimesheet" },
            { ListMenus.ReportTaskEmployee, "ReportTaskEmployee" },
            { ListMenus.ReportMonthlyTimeSheet, "ReportMonthlyTimeSheet" },
        };

        /// <summary>
        /// The resource (Resx) holding the text of a menu entry whose name is not itself a resource.
        /// </summary>
        private static readonly Dictionary<ListMenus, string> menuTexts = new Dictionary<ListMenus, string>
        {
            { ListMenus.MovimentsDashboard, "Dashboard" },
            { ListMenus.EmployeesSchedule, "EmployeesSchedules" },
            { ListMenus.EmployeesWorkResume, "MonthlyWorkResume" },
            { ListMenus.EmployeesWorkResumeExtraHours, "ExtraHours" },
            { ListMenus.ReportBalances, "Balances" },
            { ListMenus.ShowEmployeeWorkResumeExtraHoursDetails, "ExtraHoursDetails" },
            { ListMenus.ReportScales, "ConsultScales" },
            { ListMenus.ReportMonthSchedule, "MonthlyPlan" },
            { ListMenus.ReportYearSchedule, "AnnualScale" },
            { ListMenus.SearchAndEditDevices, "SearchAndEditTerminals" },
            { ListMenus.ReportConstructionsCostCenter, "LocationByCostCenters" },
            { ListMenus.ReportConstructionsEmployees, "HoursOfWorkOfAnEmployeeByLocationAndCostCenter" },
            { ListMenus.ReportMealAllowance, "MealAllowance" },
            { ListMenus.ReportExtraHours, "ExtraHours" },
            { ListMenus.ReportExtraHoursDetails, "ExtraHoursDetails" },
            { ListMenus.ReportAbsenteeism, "Absenteeism" },
            { ListMenus.ReportAllMovs, "AllMovementsOfEmployees" },
            { ListMenus.ReportWorkResume, "ReportSimpleDayResume" },
            { ListMenus.ReportEfectiveWork, "EffectiveWorkHours" },
            { ListMenus.ReportEmployeeDayResumeWithoutSchedule, "DayResumeWithoutSchedule" },
            { ListMenus.PatrolRoute, "Routes" },
            { ListMenus.ReportEmployeesSector, "HoursOfEmployeesBySectors" },
            { ListMenus.ReportTaskSector, "HoursOfTasksBySectors" },
            { ListMenus.ReportMachinesSector, "MachineHoursBySector" },
            { ListMenus.ReportSectorTime, "HoursPerSector" },
        };

        /// <summary>
        /// The menu of the screens: one node per ListMenus entry whose screen is in the program, the
        /// entry in its Tag.
        /// </summary>
        public TreeView treeViewMenu;

        /// <summary>
        /// The tabs where the screens open, one page per screen.
        /// </summary>
        public XtraTabControl xtraTabControlMain;

        /// <summary>
        /// The page the screen selected last opened in.
        /// </summary>
        public XtraTabPage XtraTabPageTimeTrackNew;

        private Splitter splitterMenu;

        /// <summary>
        /// The look of the window and of the messages it shows.
        /// </summary>
        public DefaultLookAndFeel defaultLookAndFeel1;

        /// <summary>
        /// The screen class of a menu entry, or null when the entry has no screen in the program
        /// that opens on its own (built without arguments or with the main form).
        /// </summary>
        public static Type GetScreenType(ListMenus menu)
        {
            string name;
            if (!menuScreens.TryGetValue(menu, out name)) return null;
            Type type = typeof(FormMain).Assembly.GetType("time.track." + name) ?? typeof(FormMain).Assembly.GetType("time.track.Construction." + name);
            if (type == null || (type.GetConstructor(Type.EmptyTypes) == null && type.GetConstructor(new[] { typeof(FormMain) }) == null)) return null;
            return type;
        }

        /// <summary>
        /// Fills the menu with the entries of ListMenus, in their order, that open a screen.
        /// </summary>
        private void LoadMenu()
        {
            treeViewMenu.BeginUpdate();
            treeViewMenu.Nodes.Clear();
            foreach (ListMenus menu in Enum.GetValues(typeof(ListMenus)))
            {
                if (GetScreenType(menu) == null) continue;
                string key;
                string text = Resx.ResourceManager.GetString(menuTexts.TryGetValue(menu, out key) ? key : menu.ToString(), culture);
                TreeNode node = new TreeNode(string.IsNullOrEmpty(text) ? menu.ToString() : text);
                node.Name = menu.ToString();
                node.Tag = menu;
                treeViewMenu.Nodes.Add(node);
            }
            TreeNode about = new TreeNode(Resx.About);
            about.Name = "About";
            treeViewMenu.Nodes.Add(about);
            treeViewMenu.EndUpdate();
        }

        private void treeViewMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is ListMenus) OpenScreen((ListMenus)e.Node.Tag);
            else if (e.Node.Name == "About") ShowAbout();
        }

        /// <summary>
        /// The program's name, version and licence hardware id (the last entry of the menu).
        /// </summary>
        public void ShowAbout()
        {
            using (About about = new About())
            {
                about.StartPosition = FormStartPosition.CenterParent;
                about.ShowDialog(this);
            }
        }

        private void treeViewMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && treeViewMenu.SelectedNode != null && treeViewMenu.SelectedNode.Tag is ListMenus)
            {
                OpenScreen((ListMenus)treeViewMenu.SelectedNode.Tag);
            }
            else if (e.KeyCode == Keys.Enter && treeViewMenu.SelectedNode != null && treeViewMenu.SelectedNode.Name == "About")
            {
                ShowAbout();
            }
        }

        /// <summary>
        /// Opens the screen of a menu entry in a page of its own (or selects its page when it is
        /// open already) and gives it this form's reference.
        /// </summary>
        public Control OpenScreen(ListMenus menu)
        {
            Type type = GetScreenType(menu);
            if (type == null) return null;

            foreach (XtraTabPage page in xtraTabControlMain.TabPages)
            {
                if (page.Tag is ListMenus && (ListMenus)page.Tag == menu)
                {
                    xtraTabControlMain.SelectedTabPage = page;
                    XtraTabPageTimeTrackNew = page;
                    return page.Controls.Count > 0 ? page.Controls[0] : null;
                }
            }

            switchCursor(Cursors.WaitCursor);
            try
            {
                Control screen = CreateScreen(type);
                TreeNode node = treeViewMenu.Nodes[menu.ToString()];
                if (node != null) treeViewMenu.SelectedNode = node;

                XtraTabPage page = new XtraTabPage(node != null ? node.Text : menu.ToString());
                page.Tag = menu;
                screen.Dock = DockStyle.Fill;
                if (screen is Form)
                {
                    Form form = (Form)screen;
                    form.TopLevel = false;
                    form.FormBorderStyle = FormBorderStyle.None;
                }
                page.Controls.Add(screen);
                xtraTabControlMain.TabPages.Add(page);
                xtraTabControlMain.SelectedTabPage = page;
                XtraTabPageTimeTrackNew = page;
                screen.Visible = true;
                return screen;
            }
            catch (Exception ex)
            {
                HandleException(ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex, menu.ToString(), "");
                return null;
            }
            finally
            {
                switchCursor(Cursors.Default);
            }
        }

        /// <summary>
        /// Builds a screen the way its class takes the main form: a constructor with the form, or
        /// a plain one followed by its setFormMainReference.
        /// </summary>
        private Control CreateScreen(Type type)
        {
            ConstructorInfo withMain = type.GetConstructor(new[] { typeof(FormMain) });
            if (withMain != null) return (Control)withMain.Invoke(new object[] { this });

            Control screen = (Control)Activator.CreateInstance(type);
            foreach (string name in new[] { "setFormMainReference", "SetFormMainReference", "SetFormReference", "setFormMain" })
            {
                MethodInfo set = type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(FormMain) }, null);
                if (set != null)
                {
                    set.Invoke(screen, new object[] { this });
                    break;
                }
            }
            return screen;
        }

        /// <summary>
        /// Shows a screen that opened itself (a report once it has its data) in a page of its own
        /// and selects it.
        /// </summary>
        public void addXtraUserControl(Control screen)
        {
            XtraTabPage page = screen.Parent as XtraTabPage;
            if (page == null)
            {
                page = new XtraTabPage(screen.Text);
                screen.Dock = DockStyle.Fill;
                page.Controls.Add(screen);
                xtraTabControlMain.TabPages.Add(page);
            }
            xtraTabControlMain.SelectedTabPage = page;
            XtraTabPageTimeTrackNew = page;
        }

        /// <summary>
        /// Closes the page of a screen (its exit button).
        /// </summary>
        public void removeXtraUserControl(Control screen)
        {
            XtraTabPage page = screen.Parent as XtraTabPage;
            if (page == null) return;
            xtraTabControlMain.TabPages.Remove(page);
            if (XtraTabPageTimeTrackNew == page) XtraTabPageTimeTrackNew = xtraTabControlMain.SelectedTabPage;
            page.Dispose();
        }

        /// <summary>
        /// Opens a report's preview form as a page of its own, titled with the report's name.
        /// </summary>
        public void OpenReport(Form preview, string text, XtraMdiTabPageLogic.Style style)
        {
            XtraTabPage page = new XtraTabPage(text);
            preview.TopLevel = false;
            preview.FormBorderStyle = FormBorderStyle.None;
            preview.Dock = DockStyle.Fill;
            page.Controls.Add(preview);
            xtraTabControlMain.TabPages.Add(page);
            xtraTabControlMain.SelectedTabPage = page;
            preview.Show();
        }

        /// <summary>
        /// Tables the report screens share: "selectedEmployeesNew", the employees picked for a report
        /// elsewhere (none: each screen's tree chooses).
        /// </summary>
        public readonly System.Data.DataSet dataSet = new System.Data.DataSet { Tables = { new System.Data.DataTable("selectedEmployeesNew") } };

        #endregion

        #region Constructor

        /// <summary>
        /// The main window of the user logged in, over the program's logic (Parametro.appLogic: the
        /// database, the parameters and that user).
        /// </summary>
        public FormMain(Parametro p)
        {
            parametro = p;
            logicLayer = Parametro.appLogic.Logic;
            connectionString = logicLayer.DbMethods.ConnectionString;
            InitializeComponent();
            MainBase.MainWindowReference = this;
            FirstRun();
            // The device commands of the window, over the terminals of the database.
            applicationCore = new ApplicationCore();
            applicationCore.setFormMainReference(this);
        }

        /// <summary>
        /// The device commands of the window (connect a terminal, take its punches, send or delete its users).
        /// </summary>
        public ApplicationCore applicationCore;

        /// <summary>
        /// Prepares the window for the user logged in: its language and the menu of the screens.
        /// </summary>
        public void FirstRun()
        {
            InitializeLanguageResource();
            LoadMenu();
        }

        /// <summary>
        /// Sets the culture and the texts of the window from the program's language (the one
        /// Parametro.InitializeLanguageResource chose).
        /// </summary>
        public void InitializeLanguageResource()
        {
            culture = Resx.Culture ?? CultureInfo.CurrentUICulture;
            languageCodeName = culture.Name;
            Text = Globals.GetApplicationName(Parametro.appParameters.BrandConfig, Parametro.appParameters.BrandAppName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.defaultLookAndFeel1 = new DefaultLookAndFeel(this.components);
            this.treeViewMenu = new TreeView();
            this.splitterMenu = new Splitter();
            this.xtraTabControlMain = new XtraTabControl();
            this.SuspendLayout();
            this.treeViewMenu.Dock = DockStyle.Left;
            this.treeViewMenu.Name = "treeViewMenu";
            this.treeViewMenu.Width = 260;
            this.treeViewMenu.HideSelection = false;
            this.treeViewMenu.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeViewMenu_NodeMouseDoubleClick);
            this.treeViewMenu.KeyDown += new KeyEventHandler(this.treeViewMenu_KeyDown);
            this.splitterMenu.Dock = DockStyle.Left;
            this.splitterMenu.Name = "splitterMenu";
            this.xtraTabControlMain.Dock = DockStyle.Fill;
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.xtraTabControlMain);
            this.Controls.Add(this.splitterMenu);
            this.Controls.Add(this.treeViewMenu);
            // The report designers the screens open are the window's MDI children, shown over its
            // pages while one is open.
            this.IsMdiContainer = true;
            this.MdiChildActivate += (s, e) =>
            {
                foreach (MdiClient client in this.Controls.OfType<MdiClient>())
                {
                    if (this.ActiveMdiChild != null) client.BringToFront();
                    else client.SendToBack();
                }
            };
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
