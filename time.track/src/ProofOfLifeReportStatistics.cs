/*
 * Counts proofs of life between two chosen days for the departments in the logic's department list
 * and shows them in a grid with regular, suspended and total counts. The group-by-day box is
 * passed straight to the query. On load the stop editor is set to today, and the two date editors
 * keep each other's bounds through their EditValueChanged handlers. A search checks the start date
 * and the access level, may ask for a password, then runs get(), which fills movs, derives the
 * suspended column and binds the grid. Both report buttons hand movs and the editors' dates to a
 * report object kept across clicks and preview it; PrintGrid prints the grid as it is shown.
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

    /// <summary>
    /// User control that counts proof-of-life movements per department and day, split into regular
    /// and suspended. It is hosted in a NavigationPage and needs setFormMainReference before
    /// searching.
    /// </summary>
    [ToolboxItem(false)]
    public class ProofOfLifeReportStatistics : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until setFormMainReference is called; nothing else in this control assigns
        /// it.
        /// </summary>
        private FormMain main;

        /// <summary>
        /// The last query result, shared by the grid and the report. It stays null until the first
        /// get(), which is why bt_designerReport_Click runs a query on first use. Later report
        /// clicks reuse it until another search replaces it.
        /// </summary>
        DataTable movs = null;

        /// <summary>
        /// Replaced by each ShowDevReport call; the field keeps the latest one so that the next
        /// call can reset and dispose it.
        /// </summary>
        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        public ProofOfLifeReportStatistics()
        {
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {

        }

        /// <summary>
        /// Required before searching: the access check and the company filter both read
        /// main.userConfigs.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Prints the grid as displayed, in portrait, with 10/100-inch margins. Page-setup commands
        /// are hidden in the preview.
        /// </summary>
        public void PrintGrid()
        {
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // A new PrintingSystem is created for each call, so no page settings carry
                    // over from an earlier print.
                    PrintableComponentLink pcl = new PrintableComponentLink(new PrintingSystem());
                    pcl.Component = gridControl1;
                    pcl.Landscape = false;
                    pcl.Margins = new Margins(10, 10, 10, 10);
                    pcl.PrintingSystemBase.SetCommandVisibility(new PrintingSystemCommand[]
                        {
                PrintingSystemCommand.Background, PrintingSystemCommand.PageMargins, PrintingSystemCommand.PageLayout
                        }, CommandVisibility.None);

                    // The preview is modal, so this method returns only when the preview window
                    // closes.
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
        /// Hides, detaches and disposes the hosting page, in that order. Nothing happens outside a
        /// NavigationPage.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            // The as cast yields null for any other kind of parent, and also when there is no
            // parent, and the next check relies on that.
            var navigationPage = Parent as DevExpress.XtraBars.Navigation.NavigationPage;
            if (navigationPage != null)
            {
                navigationPage.PageVisible = false;
                navigationPage.ParentForm.Controls.Remove(this);
                navigationPage.Dispose();
            }
        }

        /// <summary>
        /// A null start becomes DateTime.MinValue here, so it passes, and get() shows the
        /// missing-filter message.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            // The start date is compared with today at midnight. Any start day up to and including
            // today passes, and a start day in the future gets the message below.
            if (Convert.ToDateTime(dateEditStart.EditValue) <= DateTime.Now.Date)
            {
                // Levels up to 1 require the password dialog. A result other than OK cancels the
                // search.
                if (time.track.utils.CReports.gereReportAccess(main.userConfigs, "ProofOfLifeReportStatistics") <= 1)
                {
                    
                    FormPeekPassword pass = new FormPeekPassword(FormPeekPassword.FormType.ReportProofOfLifeStatistics);
                    pass.StartPosition = FormStartPosition.Manual;
                    // Centres the dialog on the pointer. A 300×200 dialog with the cursor at (500,
                    // 400) opens at (350, 300).
                    pass.Location = new System.Drawing.Point(Cursor.Position.X - pass.Width / 2, Cursor.Position.Y - pass.Height / 2);
                    if (pass.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Exceptions from get() are shown as a message instead of leaving this handler.
                // These include a failing query and a duplicate column name raised by Columns.Add.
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
                MessageBox.Show(Languages.translate("Data final tem que ser menor ou igual à atual!!"), Languages.translate(Languages.MESSAGE_INVALID_DATA));
            }
        }

        /// <summary>
        /// Grid columns bind to date, department, valid (regular), suspended and total. Grouped by
        /// day, the rows are each day's proofs; otherwise each department's.
        /// </summary>
        private void get()
        {
            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // The period's proofs of life in the user's departments, counted as the portal's
                    // statistics page counts them (the stop date to its last second). Per department,
                    // the proofs done but not valid are the suspended ones.
                    Logic logic = Parametro.appLogic.Logic;
                    // checkEditGroupByDay.Checked is read only at search time, so ticking the box
                    // changes nothing until the next search. A null stop date converts to
                    // DateTime.MinValue, and the upper bound then becomes the last second of that
                    // first day.
                    movs = logic.DbMethods.GetProofOfLifeReportStatistics(Convert.ToDateTime(dateEditStart.EditValue).Date, Convert.ToDateTime(dateEditStop.EditValue).Date.AddDays(1).AddSeconds(-1), logic.Parameters.AllAuxTab.ListDepartments, checkEditGroupByDay.Checked);
                    // The computed column is added only when both source columns exist. Otherwise
                    // the Suspenso grid column has no matching field and stays empty.
                    if (movs.Columns.Contains("done") && movs.Columns.Contains("valid"))
                    {
                        // This is an ADO.NET expression column, worked out for each row. With done
                        // 12 and valid 9 the row shows 3. If the query already returned a
                        // "suspended" column, Add throws DuplicateNameException, which
                        // simpleButtonSearch_Click shows as a message.
                        movs.Columns.Add("suspended", typeof(int), "done - valid");
                    }

                    // Bound before the empty check, so any previous result is replaced.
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
        /// The stop date defaults to the current day and cannot be later; assigning it also caps
        /// the start editor. Editing is turned off because every row is an aggregate with no source
        /// row behind it.
        /// </summary>
        private void ReportInicioGenerateReport_Load(object sender, EventArgs e)
        {
            // DateTime.Now is read twice here. The maximum uses only its date part, and the value
            // uses the short-date text of the same day.
            var startingDay = DateTime.Now;

            dateEditStop.Properties.MaxValue = DateTime.Now.Date;

            // The date is passed as text made with the current culture, and Convert.ToDateTime
            // later parses it with that same culture. It raises dateEditStop_EditValueChanged,
            // which sets the start editor's maximum to today at midnight.
            dateEditStop.EditValue = startingDay.ToShortDateString();
            // The designer gives the start editor no value, so at load this normally yields
            // DateTime.MinValue, which leaves no lower bound.
            dateEditStop.Properties.MinValue = dateEditStart.EditValue == null ? DateTime.MinValue : Convert.ToDateTime(dateEditStart.EditValue);

            this.gridView1.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// The start editor's maximum follows the stop date and falls back to DateTime.Now when
        /// the stop date is cleared.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            // Example: a stop day picked at midnight caps the start editor at that same midnight.
            // Start may then equal stop but cannot come after it.
            dateEditStart.Properties.MaxValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.Now : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        /// <summary>
        /// The stop editor's minimum follows the start date. With no start date, DateTime.MinValue
        /// leaves it unbounded.
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStop.Properties.MinValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.MinValue : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        #region DEV REPORT
        /// <summary>
        /// Kept after the first load and reused by later previews.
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
        /// Shared by both report buttons, Gerar Relatório and Relatório. It runs get() only when no
        /// search has filled movs yet, and it builds the report only once. On every click it passes
        /// the table of the last search to addData, together with the dates as they stand in the
        /// editors at that moment.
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
                    // The report's layout is 003's XtraReportProofOfLifeReportStatistics.
                    report = new XtraReportProofOfLifeReportStatistics(Parametro.appLogic.Logic);
                    // The unit goes first, so that 1050 and 50 mean 105 mm and 5 mm margins.
                    report.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
                    report.Bands[BandKind.TopMargin].HeightF = 1050;
                    report.Bands[BandKind.BottomMargin].HeightF = 50;
                }
                // With scale and orientation hidden in the preview, the user cannot change them,
                // so pages keep the layout set by the band heights.
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ScaleFactor, DevExpress.XtraPrinting.CommandVisibility.None);
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Landscape, DevExpress.XtraPrinting.CommandVisibility.None);
                // These heights count in tenths of a millimetre because ReportUnit, set only when
                // the report is created, stays on the cached instance.
                report.Bands[BandKind.TopMargin].HeightF = 1050;
                report.Bands[BandKind.BottomMargin].HeightF = 50;


                ((XtraReportProofOfLifeReportStatistics)report).addData(movs, Convert.ToDateTime(dateEditStart.EditValue), Convert.ToDateTime(dateEditStop.EditValue), false);

                ShowDevReport();
            }
            else
            {
                MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }
        /// <summary>
        /// Only one design controller exists at a time; the previous one is reset and disposed
        /// first. Pages are generated before the modal preview opens.
        /// </summary>
        private void ShowDevReport()
        {
            if (mdiController != null)
            {
                mdiController.Reset();
                mdiController.Dispose();
            }
            mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();

            mdiController.DesignPanelLoaded += mdiController_DesignPanelLoaded;
            report.CreateDocument();

            // A new print tool is made for each call, but it always wraps the same cached report.
            ReportPrintTool printTool = new ReportPrintTool(report);
            printTool.PreviewForm.Text = Languages.translate("Print Preview");
            printTool.ShowPreviewDialog();
        }

        void mdiController_DesignPanelLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            // Each design panel that is loaded gets its own SaveCommandHandler, bound to that
            // panel.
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDay;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRegular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSuspended;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTotal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDepartment;
        /// <summary>
        /// get() reads it and passes it to the query. It starts unchecked, because the designer
        /// sets no value.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditGroupByDay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;

        /// <summary>
        /// components holds only the two items created with it, imageCollection1 and
        /// dxErrorProvider1.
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
        /// Builds the controls, binds each grid column to a field name of the query result and
        /// wires the events. Both report buttons point at bt_designerReport_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStop = new DevExpress.XtraEditors.DateEdit();
            this.checkEditGroupByDay = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnRegular = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSuspended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.groupControl1.Text = "Prova de Vida - Estatísticas";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dateEditStart);
            this.layoutControl1.Controls.Add(this.dateEditStop);
            this.layoutControl1.Controls.Add(this.checkEditGroupByDay);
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
            // checkEditGroupByDay
            // 
            this.checkEditGroupByDay.Name = "checkEditGroupByDay";
            this.checkEditGroupByDay.Properties.Caption = "Agrupar por dia";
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
            this.gridColumnDay,
            this.gridColumnDepartment,
            this.gridColumnRegular,
            this.gridColumnSuspended,
            this.gridColumnTotal});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnDay
            // 
            this.gridColumnDay.Caption = "Dia";
            this.gridColumnDay.FieldName = "date";
            this.gridColumnDay.Name = "gridColumnDay";
            this.gridColumnDay.Visible = true;
            this.gridColumnDay.VisibleIndex = 0;
            // 
            // gridColumnDepartment
            // 
            this.gridColumnDepartment.Caption = "Departamento";
            this.gridColumnDepartment.FieldName = "department";
            this.gridColumnDepartment.Name = "gridColumnDepartment";
            this.gridColumnDepartment.Visible = true;
            this.gridColumnDepartment.VisibleIndex = 1;
            // 
            // gridColumnRegular
            // 
            this.gridColumnRegular.Caption = "Regular";
            this.gridColumnRegular.FieldName = "valid";
            this.gridColumnRegular.Name = "gridColumnRegular";
            this.gridColumnRegular.Visible = true;
            this.gridColumnRegular.VisibleIndex = 2;
            // 
            // gridColumnSuspended
            // 
            this.gridColumnSuspended.Caption = "Suspenso";
            this.gridColumnSuspended.FieldName = "suspended";
            this.gridColumnSuspended.Name = "gridColumnSuspended";
            this.gridColumnSuspended.Visible = true;
            this.gridColumnSuspended.VisibleIndex = 3;
            // 
            // gridColumnTotal
            // 
            this.gridColumnTotal.Caption = "Total";
            this.gridColumnTotal.FieldName = "total";
            this.gridColumnTotal.Name = "gridColumnTotal";
            this.gridColumnTotal.Visible = true;
            this.gridColumnTotal.VisibleIndex = 4;
            // 
            // layout items
            // 
            this.layoutControlItem1.Control = this.dateEditStart;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Data início";
            this.layoutControlItem2.Control = this.dateEditStop;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Data fim";
            this.layoutControlItem8.Control = this.checkEditGroupByDay;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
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
            this.layoutControlGroup1.AddItem(this.layoutControlItem6, this.layoutControlItem8, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem1, this.layoutControlItem6, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem3, this.emptySpaceItem1, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem7, this.layoutControlItem3, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.emptySpaceItem2, this.layoutControlItem7, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem4, this.emptySpaceItem2, DevExpress.XtraLayout.Utils.InsertType.Right);
            this.layoutControlGroup1.AddItem(this.layoutControlItem5);
            // 
            // ProofOfLifeReportStatistics
            // 
            this.Controls.Add(this.groupControl1);
            this.Name = "ProofOfLifeReportStatistics";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ReportInicioGenerateReport_Load);
            this.layoutControl1.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
