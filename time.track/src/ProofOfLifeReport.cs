/*
 * Lets a user pick a start and stop date, look up proof-of-life rows for the department list held
 * in the application logic's parameters, show them in a grid, print that grid, or turn them into a
 * previewed report. The search button checks the start date against today and the user's report
 * access. It then calls get(), which queries the rows, keeps them in movs and binds them to the
 * grid. Both report buttons share one handler: it reuses movs (fetching only while it is still
 * null), fills a report object built once and kept in report, and previews it through
 * ShowDevReport. The two date editors cap each other through their EditValueChanged handlers, and
 * setFormMainReference must run before a search because the access check reads the main form's
 * user settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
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

    [ToolboxItem(false)]
    public class ProofOfLifeReport : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only through setFormMainReference. simpleButtonSearch_Click reads its userConfigs
        /// outside its try block, so a search before that call throws a NullReferenceException that
        /// the handler does not catch.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// Rows of the last query that returned; null until then, which is how
        /// bt_designerReport_Click decides whether to fetch.
        /// </summary>
        DataTable movs = null;

        /// <summary>
        /// Replaced on every preview; ShowDevReport resets and disposes the previous one before
        /// creating the next.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        public ProofOfLifeReport()
        {
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {

        }

        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Prints whatever rows the grid currently holds without querying again. The start-date
        /// check only confirms a filter was entered, so an empty grid still prints.
        /// </summary>
        public void PrintGrid()
        {
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    PrintableComponentLink pcl = new PrintableComponentLink(new PrintingSystem());
                    pcl.Component = gridControl1;
                    pcl.Landscape = false;
                    // System.Drawing.Printing margins are in hundredths of an inch, so each side
                    // is 0.1 inch.
                    pcl.Margins = new Margins(10, 10, 10, 10);
                    // Hides the background, page-margin and page-layout commands in the preview,
                    // so the portrait layout and margins set above stay as they are.
                    pcl.PrintingSystemBase.SetCommandVisibility(new PrintingSystemCommand[]
                        {
                PrintingSystemCommand.Background, PrintingSystemCommand.PageMargins, PrintingSystemCommand.PageLayout
                        }, CommandVisibility.None);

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

        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // Only acts when the control sits directly in a NavigationPage; hosted anywhere else,
            // the click does nothing.
            var navigationPage = Parent as DevExpress.XtraBars.Navigation.NavigationPage;
            if (navigationPage != null)
            {
                // The page is hidden and this control detached from the page's form before the
                // page is disposed.
                navigationPage.PageVisible = false;
                navigationPage.ParentForm.Controls.Remove(this);
                navigationPage.Dispose();
            }
        }

        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // Convert.ToDateTime turns a null start into DateTime.MinValue, which passes this
            // check, and get() then reports the missing filter. A start date after today's date
            // shows the error below instead.
            if (Convert.ToDateTime(dateEditStart.EditValue) <= DateTime.Now.Date)
            {
                // Users whose access level for this report is 1 or lower must confirm in a
                // password dialog, and cancelling it stops the search.
                if (time.track.utils.CReports.gereReportAccess(main.userConfigs, "ProofOfLifeReport") <= 1)
                {
                   
                    FormPeekPassword pass = new FormPeekPassword(FormPeekPassword.FormType.ReportProofOfLifeSingle);
                    pass.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog on the mouse pointer: its top-left corner is the cursor
                    // position minus half the dialog's width and height.
                    pass.Location = new System.Drawing.Point(Cursor.Position.X - pass.Width / 2, Cursor.Position.Y - pass.Height / 2);
                    if (pass.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Only failures inside get() are caught here; the access check above runs outside
                // this block.
                try
                {
                    get();
                }
                catch (Exception ex)
                {
                    // If the query throws, movs and the grid keep the rows of the previous search,
                    // since both are assigned only after it returns.
                    MessageForm.show(ex.Message, FormShow.Error, FormButtons.OK);
                }
            }
            else
            {
                MessageBox.Show(Languages.translate("Data final tem que ser menor ou igual à atual!!"), Languages.translate(Languages.MESSAGE_INVALID_DATA));
            }
        }

        /// <summary>
        /// Grid columns bind to the columns number, name, status, department and notes, so renaming
        /// one of them in the query empties that column.
        /// </summary>
        private void get()
        {
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // The proofs of life of the period in the user's departments, as the portal's
                    // report page reads them; the stop date counts to its last second.
                    Logic logic = Parametro.appLogic.Logic;
                    // The end bound is the day after stop minus one second, so stop day D gives D
                    // at 23:59:59. A cleared stop editor converts to DateTime.MinValue and so
                    // yields 23:59:59 on that first day.
                    movs = logic.DbMethods.GetProofOfLifeReport(Convert.ToDateTime(dateEditStart.EditValue).Date, Convert.ToDateTime(dateEditStop.EditValue).Date.AddDays(1).AddSeconds(-1), logic.Parameters.AllAuxTab.ListDepartments);

                    // Rebinding replaces the grid's rows; movs also feeds both report buttons,
                    // which reuse it without querying.
                    gridControl1.DataSource = movs;

                    // An empty result still replaces the grid's rows and movs, so the report
                    // buttons then work with no rows.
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
        /// The stop date defaults to the day of DateTime.Now and cannot be later than it. It is
        /// stored as a short-date string, so Convert.ToDateTime later parses it with the current
        /// culture. Assigning it also raises dateEditStop_EditValueChanged, which caps the start
        /// date.
        /// </summary>
        private void ReportInicioGenerateReport_Load(object sender, EventArgs e)
        {
            var startingDay = DateTime.Now;
 
            dateEditStop.Properties.MaxValue = DateTime.Now.Date;

            dateEditStop.EditValue = startingDay.ToShortDateString();
            // InitializeComponent sets no start value, so unless one was assigned earlier the stop
            // date gets no lower bound here. dateEditStart_EditValueChanged sets that bound once a
            // start date is picked.
            dateEditStop.Properties.MinValue = dateEditStart.EditValue == null ? DateTime.MinValue : Convert.ToDateTime(dateEditStart.EditValue);
        }

        /// <summary>
        /// Keeps start no later than stop: the start editor's maximum follows the stop date. With
        /// no stop date, the maximum falls back to DateTime.Now, time of day included.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStart.Properties.MaxValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.Now : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        /// <summary>
        /// Mirror of the stop handler: the stop editor's minimum follows the start date, and
        /// clearing start sets it to DateTime.MinValue, removing the lower bound.
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStop.Properties.MinValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.MinValue : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        #region DEV REPORT
        /// <summary>
        /// Created on the first report click and reused afterwards; later clicks refresh only its
        /// data, dates, margins and hidden commands.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport report = null;
        /// <summary>
        /// Attached to each design panel in mdiController_DesignPanelLoaded. CanHandleCommand
        /// passes every command on to the next handler.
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
        /// Wired to both the generate and the designer buttons. When no search has run yet, get()
        /// fetches rows first. Otherwise the rows of the last search are used, while the dates
        /// passed to addData are read afresh from the editors.
        /// </summary>
        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            if (dateEditStart.EditValue != null)
            {
                if (movs == null)
                {
                    get();
                }
                if (report == null)
                {
                    // The report's layout is 003's XtraReportProofOfLifeReport.
                    report = new XtraReportProofOfLifeReport(Parametro.appLogic.Logic);
                    // In tenths of a millimetre, the heights below make a 105 mm top margin and a
                    // 5 mm bottom margin.
                    report.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
                    report.Bands[BandKind.TopMargin].HeightF = 1050;
                    report.Bands[BandKind.BottomMargin].HeightF = 50;
                }
                // The preview offers no scale-factor or landscape command.
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ScaleFactor, DevExpress.XtraPrinting.CommandVisibility.None);
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Landscape, DevExpress.XtraPrinting.CommandVisibility.None);
                // Reapplied on every click, so a reused report gets the same 105 mm and 5 mm
                // margins again. The cast in the next call is needed because report is held as a
                // plain XtraReport.
                report.Bands[BandKind.TopMargin].HeightF = 1050;
                report.Bands[BandKind.BottomMargin].HeightF = 50;
                ((XtraReportProofOfLifeReport)report).addData(movs, Convert.ToDateTime(dateEditStart.EditValue), Convert.ToDateTime(dateEditStop.EditValue), false);


                ShowDevReport();
            }
            else
            {
                MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }
        /// <summary>
        /// Needs report already built; bt_designerReport_Click creates it before calling here.
        /// </summary>
        private void ShowDevReport()
        {
            if (mdiController != null)
            {
                mdiController.Reset();
                mdiController.Dispose();
            }
            mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();

            // Each new controller gets the handler that adds a SaveCommandHandler to every design
            // panel it loads.
            mdiController.DesignPanelLoaded +=mdiController_DesignPanelLoaded;
            // Builds the pages before the preview opens, so the preview shows the data just passed
            // to addData.
            report.CreateDocument();

            ReportPrintTool printTool = new ReportPrintTool(report);
            printTool.PreviewForm.Text = Languages.translate("Print Preview");
            // Modal: the call returns only when the preview window closes.
            printTool.ShowPreviewDialog();
        }

         void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            e.DesignPanel.AddCommandHandler(new SaveCommandHandler(e.DesignPanel));
        }

        #endregion

        #region Designer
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumndepartment;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNotes;

        /// <summary>
        /// components owns imageCollection1 and dxErrorProvider1, which were created with it as
        /// container, so disposing it releases them; the child controls go through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both report buttons are wired to bt_designerReport_Click and Load to
        /// ReportInicioGenerateReport_Load. The date editors, search button, spacers, report
        /// buttons and exit button are chained left to right with InsertType.Right, and the grid
        /// item is added after that row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumndepartment = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.groupControl1.Text = "Prova de Vida";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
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
            this.gridColumndepartment,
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
            // gridColumndepartment
            // 
            this.gridColumndepartment.Caption = "Departamento";
            this.gridColumndepartment.FieldName = "department";
            this.gridColumndepartment.Name = "gridColumndepartment";
            this.gridColumndepartment.Visible = true;
            this.gridColumndepartment.VisibleIndex = 3;
            // 
            // gridColumnNotes
            // 
            this.gridColumnNotes.Caption = "Observações";
            this.gridColumnNotes.FieldName = "notes";
            this.gridColumnNotes.Name = "gridColumnNotes";
            this.gridColumnNotes.Visible = true;
            this.gridColumnNotes.VisibleIndex = 4;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Data início";
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Data fim";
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
            this.layoutControlGroup1.AddItem(this.layoutControlItem6, this.layoutControlItem2, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1, this.layoutControlItem6, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem3, this.emptySpaceItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem7, this.layoutControlItem3, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2, this.layoutControlItem7, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem4, this.emptySpaceItem2, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            // 
            // ProofOfLifeReport
            // 
            this.Controls.Add(this.groupControl1);
            this.Name = "ProofOfLifeReport";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ReportInicioGenerateReport_Load);
            this.layoutControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
