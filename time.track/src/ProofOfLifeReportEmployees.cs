/*
 * Lets a user pick a date range, load employees' proof-of-life records for it into a grid, and
 * preview either that grid or a dedicated report. A search click checks the start date and the
 * user's report access, possibly asking for a password. get() then queries the database, drops
 * rows according to the active/inactive choice and binds the result. Both report buttons reuse the
 * table held in movs, loading it first if no search has run, and feed it to the single report
 * instance kept in report. The two date editors bound each other through their change handlers,
 * and main must be set before a search reads its user configuration.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using time.track.logic;
using time.track.utils;

namespace time.track
{

    /// <summary>
    /// User control that lists employees active in the chosen range, each with their latest
    /// proof-of-life movement. It is hosted in a NavigationPage, and setFormMainReference must be
    /// called before searching.
    /// </summary>
    [ToolboxItem(false)]
    public class ProofOfLifeReportEmployees : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Read only by the search handler, to get the user configuration passed to the report
        /// access check.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// The last query result, shared by the grid and the report. It is null until get() first
        /// runs and is replaced on each later search.
        /// </summary>
        DataTable movs = null;

        /// <summary>
        /// Null until the first report preview; after that it holds the controller made by the most
        /// recent preview.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        public ProofOfLifeReportEmployees()
        {
            // InitializeComponent also wires the Load handler, which sets the stop date's default
            // and the editors' bounds.
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {

        }

        /// <summary>
        /// Must be called before the first search, which reads main.userConfigs for the access
        /// check.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Prints the grid as shown, in portrait, with 10/100-inch margins. The hidden preview
        /// commands stop the user from changing that page setup.
        /// </summary>
        public void PrintGrid()
        {
            // Prints whatever the grid currently holds, so with no search yet run the preview
            // shows an empty grid. Only a set start date is required, not a completed search.
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // A new printing system is made on each call, so preview settings do not carry
                    // over from one print to the next.
                    PrintableComponentLink pcl = new PrintableComponentLink(new PrintingSystem());
                    pcl.Component = gridControl1;
                    pcl.Landscape = false;
                    pcl.Margins = new Margins(10, 10, 10, 10);
                    pcl.PrintingSystemBase.SetCommandVisibility(new PrintingSystemCommand[]
                        {
                PrintingSystemCommand.Background, PrintingSystemCommand.PageMargins, PrintingSystemCommand.PageLayout
                        }, CommandVisibility.None);

                    // Modal: control returns here only after the preview window closes.
                    pcl.ShowPreviewDialog();
                }
                else
                {
                    MessageForm.show(Languages.translate("Para imprimir o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
                }
            }
            else
            {
                MessageForm.show(Languages.translate("Para imprimir o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }

        /// <summary>
        /// Hides the hosting page, removes this control, then disposes the page. Does nothing
        /// outside a NavigationPage.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            var navigationPage = Parent as DevExpress.XtraBars.Navigation.NavigationPage;
            if (navigationPage != null)
            {
                navigationPage.PageVisible = false;
                navigationPage.ParentForm.Controls.Remove(this);
                // Disposing the page also disposes any controls it still contains.
                navigationPage.Dispose();
            }
        }

        /// <summary>
        /// A null start becomes DateTime.MinValue, so it passes this check, and get() then reports
        /// the missing filter.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // A start of today at midnight equals DateTime.Now.Date and passes, while any later
            // day shows the message below.
            if (Convert.ToDateTime(dateEditStart.EditValue) <= DateTime.Now.Date)
            {
                // Levels 1 and below need the password dialog. Any result other than OK ends the
                // search.
                if (time.track.utils.CReports.gereReportAccess(main.userConfigs, "ProofOfLifeReportEmployees") <= 1)
                {

                    FormPeekPassword pass = new FormPeekPassword(FormPeekPassword.FormType.ReportProofOfLifeEmployees);
                    pass.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog on the mouse pointer: a 300×200 dialog with the pointer
                    // at (800, 500) is placed at (650, 400).
                    pass.Location = new System.Drawing.Point(Cursor.Position.X - pass.Width / 2, Cursor.Position.Y - pass.Height / 2);
                    if (pass.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Any exception from the query or filtering is shown to the user instead of
                // propagating out of the click handler.
                try
                {
                    get();
                }
                catch (Exception ex)
                {
                    MessageForm.show(ex.Message, FormShow.Error, FormButtons.OK);
                }
            }
            else
            {
                // Reached when the start date lies after today.
                MessageBox.Show(Languages.translate("Data final tem que ser menor ou igual à atual!!"), Languages.translate(Languages.MESSAGE_INVALID_DATA));
            }
        }

        /// <summary>
        /// Grid columns bind to number, name, status, dateRealProofOfLife, department and notes. A
        /// column renamed in the query leaves its column empty.
        /// </summary>
        private void get()
        {
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // The proofs of life of the period in the user's departments, as the portal's
                    // report page reads them (the stop date to its last second); "Incluir" adds the
                    // employees without one in the period.
                    Logic logic = Parametro.appLogic.Logic;
                    // The stop bound is the last second of the chosen stop day: a stop of day D
                    // becomes D at 23:59:59, so movements later that day are included. A cleared
                    // stop editor converts to DateTime.MinValue, which still yields 23:59:59 of
                    // that first day without overflow.
                    movs = logic.DbMethods.GetProofOfLifeReportEmployees(Convert.ToDateTime(dateEditStart.EditValue).Date, Convert.ToDateTime(dateEditStop.EditValue).Date.AddDays(1).AddSeconds(-1), -1, logic.Parameters.AllAuxTab.ListDepartments, checkEditInclude.Checked);
                    // Index 0 keeps the active employees, index 1 the inactive ones, index 2 all.
                    if (radioGroupFiltrer.SelectedIndex != 2)
                    {
                        // Holds the ids of employees whose enable column is true. Both sides of
                        // the lookup are turned into strings, so the id column's database type
                        // does not affect the match.
                        HashSet<string> active = new HashSet<string>(logic.DbMethods.getAllEmployeesDetails("", true).Rows.Cast<DataRow>()
                            .Where(r => Convert.ToBoolean(r["enable"])).Select(r => r["idEmployees"].ToString()));
                        // Iterates a copied list so that deleting rows cannot alter the collection
                        // being enumerated.
                        foreach (DataRow row in movs.Rows.Cast<DataRow>().ToList())
                        {
                            // Deletes a row when the employee's activity disagrees with the
                            // choice. With index 0, an active employee gives true != true, which
                            // is false, so the row is kept, while an inactive one gives false !=
                            // true and is deleted. Index 1 reverses both outcomes. An id missing
                            // from the set counts as inactive.
                            if (active.Contains(row["idEmployees"].ToString()) != (radioGroupFiltrer.SelectedIndex == 0))
                            {
                                row.Delete();
                            }
                        }
                        // Commits the deletions so deleted rows leave Rows; without it, the
                        // Rows.Count check below would still count them.
                        movs.AcceptChanges();
                    }
                    // Bound before the empty check, so an earlier result never stays on screen.
                    gridControl1.DataSource = movs;

                    if (movs.Rows.Count == 0)
                    {
                        MessageBox.Show(Languages.translate("Não foi encontrado nenhum funcionário com Prova de Vida sobre o filtro efectuado."), Languages.translate("Prova de Vida"));
                    }

                }
                else
                {
                    MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
                }
            }
            else
            {
                MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }

        /// <summary>
        /// The stop date defaults to the current day as a culture-formatted string and cannot be
        /// later. Assigning it caps the start editor through dateEditStop_EditValueChanged.
        /// </summary>
        private void ReportInicioGenerateReport_Load(object sender, EventArgs e)
        {
            var startingDay = DateTime.Now;

            // Stops the user from picking a stop date after today. Using the Date part keeps the
            // whole of today selectable.
            dateEditStop.Properties.MaxValue = DateTime.Now.Date;

            dateEditStop.EditValue = startingDay.ToShortDateString();
            // Runs after the stop value is set. The stop editor's minimum follows whatever start
            // value the editor already holds, or has no lower bound if the start is empty.
            dateEditStop.Properties.MinValue = dateEditStart.EditValue == null ? DateTime.MinValue : Convert.ToDateTime(dateEditStart.EditValue);
        }

        /// <summary>
        /// The start editor's maximum tracks the stop date and falls back to DateTime.Now when
        /// the stop date is cleared.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            // Unlike the other bounds, this fallback keeps the current time of day rather than
            // midnight.
            dateEditStart.Properties.MaxValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.Now : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        /// <summary>
        /// The stop editor's minimum tracks the start date. With no start date, there is no lower
        /// bound.
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStop.Properties.MinValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.MinValue : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        #region DEV REPORT
        /// <summary>
        /// Kept after the first load, so later clicks preview the same instance.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport report = null;
        /// <summary>
        /// Added to each design panel. It passes every command on to the next handler.
        /// </summary>
        public class SaveCommandHandler : ICommandHandler
        {
            private readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;

            public SaveCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
            {
                this.panel = panel;
            }

            public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
            {
                Save();
            }
            void Save()
            {
            }
            public bool CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref bool useNextHandler)
            {
                useNextHandler = true;
                return false;
            }
        }
        /// <summary>
        /// Runs for both report buttons.
        /// </summary>
        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            if (dateEditStart.EditValue != null)
            {
                // A report asked for before any search loads the table here. After a search, the
                // existing table is reused as it stands, with no new query for changed dates or
                // filters.
                if (movs == null)
                {
                    get();
                }
                // Built once; later clicks reuse the same instance and only refresh its data.
                if (report == null)
                {
                    // The report's layout is 003's XtraReportProofOfLifeReportEmployees.
                    report = new XtraReportProofOfLifeReportEmployees(Parametro.appLogic.Logic);
                    // Set the unit first, so that 1050 and 50 mean margins of 105 mm and 5 mm.
                    report.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
                    report.Bands[BandKind.TopMargin].HeightF = 1050;
                    report.Bands[BandKind.BottomMargin].HeightF = 50;
                }
                // Hides the scale and orientation commands in the preview so the fixed layout and
                // margins cannot be changed there.
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ScaleFactor, DevExpress.XtraPrinting.CommandVisibility.None);
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Landscape, DevExpress.XtraPrinting.CommandVisibility.None);
                report.Bands[BandKind.TopMargin].HeightF = 1050;
                report.Bands[BandKind.BottomMargin].HeightF = 50;


                ((XtraReportProofOfLifeReportEmployees)report).addData(movs, Convert.ToDateTime(dateEditStart.EditValue), Convert.ToDateTime(dateEditStop.EditValue), false);

                // Called only after addData has filled the report, because ShowDevReport builds
                // the document from the report's current data.
                ShowDevReport();
            }
            else
            {
                MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }
        /// <summary>
        /// The old controller is reset and disposed before a new one is made, so only one holds the
        /// DesignPanelLoaded handler. The document is built before the modal preview.
        /// </summary>
        private void ShowDevReport()
        {
            if (mdiController != null)
            {
                mdiController.Reset();
                mdiController.Dispose();
            }
            mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();

            // The handler adds a SaveCommandHandler to each design panel that this controller
            // loads.
            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            // Builds the pages from the data passed to addData, so the preview reflects the latest
            // table.
            report.CreateDocument();

            ReportPrintTool printTool = new ReportPrintTool(report);
            printTool.PreviewForm.Text = Languages.translate("Print Preview");
            // Modal; the method returns after the preview window is closed.
            printTool.ShowPreviewDialog();
        }

        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // Each design panel gets its own handler instance, tied to that panel.
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        #endregion

        #region Designer
        /// <summary>
        /// Owns imageCollection1 and dxErrorProvider1, which InitializeComponent creates with this
        /// container, so Dispose below releases them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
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
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.SimpleButton bttGenerateReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton bt_designerReport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndateProofOfLife;
        private DevExpress.XtraEditors.RadioGroup radioGroupFiltrer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotes;
        private DevExpress.XtraEditors.CheckEdit checkEditInclude;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hooks up the handlers. Both report buttons go to
        /// bt_designerReport_Click, the date editors go to their EditValueChanged handlers, and
        /// Load goes to ReportInicioGenerateReport_Load. The radio group starts on index 0, so
        /// searches show active employees unless the user changes it. The layout places the filter
        /// controls and buttons in one row, each inserted to the right of the previous item, and
        /// adds the grid last, below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.radioGroupFiltrer = new DevExpress.XtraEditors.RadioGroup();
            this.checkEditInclude = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumndateProofOfLife = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemTimeEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.groupControl1.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Prova de Vida - Funcionários";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.radioGroupFiltrer);
            this.layoutControl1.Controls.Add(this.checkEditInclude);
            this.layoutControl1.Controls.Add(this.simpleButtonSearch);
            this.layoutControl1.Controls.Add(this.bttGenerateReport);
            this.layoutControl1.Controls.Add(this.bt_designerReport);
            this.layoutControl1.Controls.Add(this.simpleButtonExit);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // dateEditStart
            // 
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStart.EditValueChanged += new System.EventHandler(this.dateEditStart_EditValueChanged);
            // 
            // dateEditStop
            // 
            this.dateEditStop.Name = "dateEditStop";
            this.dateEditStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditStop.EditValueChanged += new System.EventHandler(this.dateEditStop_EditValueChanged);
            // 
            // radioGroupFiltrer
            // 
            this.radioGroupFiltrer.Name = "radioGroupFiltrer";
            this.radioGroupFiltrer.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Ativos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Inativos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Todos")});
            this.radioGroupFiltrer.SelectedIndex = 0;
            // 
            // checkEditInclude
            // 
            this.checkEditInclude.Name = "checkEditInclude";
            this.checkEditInclude.Properties.Caption = "Incluir";
            // 
            // simpleButtonSearch
            // 
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonSearch.Text = "Pesquisar";
            this.simpleButtonSearch.Click += new System.EventHandler(this.simpleButtonSearch_Click);
            // 
            // bttGenerateReport
            // 
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.bttGenerateReport.Text = "Gerar Relatório";
            this.bttGenerateReport.Click += new System.EventHandler(this.bt_designerReport_Click);
            // 
            // bt_designerReport
            // 
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = "Relatório";
            this.bt_designerReport.Click += new System.EventHandler(this.bt_designerReport_Click);
            // 
            // simpleButtonExit
            // 
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.simpleButtonExit.Text = "Sair";
            this.simpleButtonExit.Click += new System.EventHandler(this.simpleButtonExit_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTimeEdit1,
            this.repositoryItemTimeEdit2,
            this.repositoryItemDateEdit1,
            this.repositoryItemImageComboBox1});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNumber,
            this.gridColumnName,
            this.gridColumnStatus,
            this.gridColumndateProofOfLife,
            this.gridColumnDepartment,
            this.gridColumnNotes});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnNumber
            // 
            this.gridColumnNumber.Caption = "Número";
            this.gridColumnNumber.FieldName = "number";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.Visible = true;
            this.gridColumnNumber.VisibleIndex = 0;
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "Nome";
            this.gridColumnName.FieldName = "name";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 1;
            // 
            // gridColumnStatus
            // 
            this.gridColumnStatus.Caption = "Estado";
            this.gridColumnStatus.FieldName = "status";
            this.gridColumnStatus.Name = "gridColumnStatus";
            this.gridColumnStatus.Visible = true;
            this.gridColumnStatus.VisibleIndex = 2;
            // 
            // gridColumndateProofOfLife
            // 
            this.gridColumndateProofOfLife.Caption = "Data Prova de Vida";
            this.gridColumndateProofOfLife.FieldName = "dateRealProofOfLife";
            this.gridColumndateProofOfLife.Name = "gridColumndateProofOfLife";
            this.gridColumndateProofOfLife.Visible = true;
            this.gridColumndateProofOfLife.VisibleIndex = 3;
            // 
            // gridColumnDepartment
            // 
            this.gridColumnDepartment.Caption = "Departamento";
            this.gridColumnDepartment.FieldName = "department";
            this.gridColumnDepartment.Name = "gridColumnDepartment";
            this.gridColumnDepartment.Visible = true;
            this.gridColumnDepartment.VisibleIndex = 4;
            // 
            // gridColumnNotes
            // 
            this.gridColumnNotes.Caption = "Observações";
            this.gridColumnNotes.FieldName = "notes";
            this.gridColumnNotes.Name = "gridColumnNotes";
            this.gridColumnNotes.Visible = true;
            this.gridColumnNotes.VisibleIndex = 5;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Data início";
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Data fim";
            this.layoutControlItem8.Control = this.radioGroupFiltrer;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.checkEditInclude;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem7.Control = this.bt_designerReport;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.layoutControlItem4.Control = this.simpleButtonExit;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.AddItem(this.layoutControlItem1);
            this.layoutControlGroup1.AddItem(this.layoutControlItem2, this.layoutControlItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem8, this.layoutControlItem2, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem9, this.layoutControlItem8, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem6, this.layoutControlItem9, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1, this.layoutControlItem6, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem3, this.emptySpaceItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem7, this.layoutControlItem3, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2, this.layoutControlItem7, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem4, this.emptySpaceItem2, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            // 
            // ProofOfLifeReportEmployees
            // 
            this.Controls.Add(this.groupControl1);
            this.Name = "ProofOfLifeReportEmployees";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ReportInicioGenerateReport_Load);
            this.layoutControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
