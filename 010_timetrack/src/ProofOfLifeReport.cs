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
    /// User control that lists, for each employee, the latest qualifying proof-of-life movement
    /// inside the chosen date range. It is hosted in a NavigationPage, and setFormMainReference
    /// must be called before any search.
    /// </summary>
    [ToolboxItem(false)]
    public class ProofOfLifeReport : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main;

        DataTable movs = null;

        private DevExpress.XtraReports.UserDesigner.XRDesignMdiController mdiController;

        public ProofOfLifeReport()
        {
            InitializeComponent();
        }

        public void InitializeLanguageResource()
        {

        }

        /// <summary>
        /// This must run before the first search, because the access check in
        /// simpleButtonSearch_Click reads main.userConfigs.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        /// <summary>
        /// Prints whatever the grid currently shows, in portrait, with margins of 10 hundredths of
        /// an inch on every side (Margins uses hundredths of an inch). A start date must be set,
        /// although the grid is not queried again here.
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
                    pcl.Margins = new Margins(10, 10, 10, 10);
                    // Hiding the background, margin and page-layout commands stops the preview
                    // from changing the page setup chosen above.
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

        /// <summary>
        /// The order is: hide the hosting page, detach this control from the form, then dispose the
        /// page. When the parent is not a NavigationPage, nothing happens.
        /// </summary>
        private void simpleButtonExit_Click(object sender, EventArgs e)
        {
            var navigationPage = Parent as DevExpress.XtraBars.Navigation.NavigationPage;
            if (navigationPage != null)
            {
                navigationPage.PageVisible = false;
                navigationPage.ParentForm.Controls.Remove(this);
                navigationPage.Dispose();
            }
        }

        /// <summary>
        /// Convert.ToDateTime turns a null start date into DateTime.MinValue. An empty start
        /// therefore passes this test, and get() then shows the missing-filter message.
        /// </summary>
        private void simpleButtonSearch_Click(object sender, EventArgs e)
        {
            if (Convert.ToDateTime(dateEditStart.EditValue) <= DateTime.Now.Date)
            {
                // Access levels of 1 or below must first confirm with a password. Any dialog
                // result other than OK ends the search and leaves the grid untouched.
                if (time.track.utils.CReports.gereReportAccess(main.userConfigs, "ProofOfLifeReport") <= 1)
                {
                   
                    FormPeekPassword pass = new FormPeekPassword(FormPeekPassword.FormType.ReportProofOfLifeSingle);
                    pass.StartPosition = FormStartPosition.Manual;
                    // Centres the password dialog on the mouse pointer. A dialog 300 pixels wide
                    // with the cursor at x = 500 gets Left = 350.
                    pass.Location = new System.Drawing.Point(Cursor.Position.X - pass.Width / 2, Cursor.Position.Y - pass.Height / 2);
                    if (pass.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // A database or conversion error is shown as a message. The grid keeps its
                // previous data source, because the assignment comes after the query.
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
        /// Grid columns bind to the aliases numUtilizador, name, pofEffect, department and notes,
        /// so renaming one of them in the query empties that column.
        /// </summary>
        private void get()
        {
            // The optional column starts with a comma so it can follow Asso.name directly in the
            // select list. It stays empty when the setting is off.
            string Bathroom = "";
            if (Desktop.showProofOfLifeSanitaryColumn) Bathroom = ", Mov.Bathroom ";


            if (dateEditStart.EditValue != null)
            {
                // necessita de ter algum filtro
                if (dateEditStart.EditValue != null)
                {
                    // yyyyMMdd with the invariant culture gives SQL Server a date literal that
                    // does not depend on regional settings. Day 5 of month 3 gives a string ending
                    // in 0305.
                    string startDate = Convert.ToDateTime(dateEditStart.EditValue).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                    string stopDate = Convert.ToDateTime(dateEditStop.EditValue).ToString("yyyyMMdd", CultureInfo.InvariantCulture);

                    // Hora takes the time of OriginalDateTime in two cases: suspension motives
                    // whose name contains one of the four listed codes, and every motive outside
                    // MOTIVE_SUSPENSION_COMPANY. Other suspension motives take the time of
                    // DateTimeStopSuspension instead. time(0) drops fractional seconds. pofEffect
                    // comes from the newest record at or before the movement that has
                    // inTemporaryBase = 1 and an active flag of 1 or null; it falls back to 0.
                    // Adding the cast of '00:00:00' or '23:59:59' turns each date into the first
                    // or last whole second of that day. CROSS APPLY drops every movement for which
                    // its subquery finds no row. The range test inside the WHERE subquery reads
                    // the outer Mov.DateTime, so the max covers all of the employee's movements of
                    // type 12 or 20 with temperature at least 786. A row therefore appears only
                    // when that latest movement falls inside the range. Two movements tied at that
                    // instant both appear.
                    movs = SqlDevExpress.SelectDT(@"SELECT Mov.id,
                                                        CASE 
                                                            when m.unidade like '" + Main.MOTIVE_SUSPENSION_COMPANY + @"' AND (m.name LIKE '%MV-1007 Baixa Médica%' OR m.name LIKE '%MV-1008 Assistência Doente (descontável ao Subsídio Família)%' OR m.name LIKE '%MV-1043 Baixa por Acidente de Trabalho%' OR m.name LIKE '%MV-1012 Baixa por preparto%')  THEN       
                                                                CONVERT(time(0), Mov.OriginalDateTime)
                                                            when m.unidade like '" + Main.MOTIVE_SUSPENSION_COMPANY + @"' AND NOT (m.name LIKE '%MV-1007 Baixa Médica%' OR m.name LIKE '%MV-1008 Assistência Doente (descontável ao Subsídio Família)%' OR m.name LIKE '%MV-1043 Baixa por Acidente de Trabalho%' OR m.name LIKE '%MV-1012 Baixa por preparto%') THEN       
                                                                CONVERT(time(0), MovCompany.DateTimeStopSuspension) 
                                                            else 
                                                                CONVERT(time(0), Mov.OriginalDateTime)
                                                        End as Hora, 

                                                        c.numUtilizador, c.firstname + ' ' + c.lastname as name,c.department,
                                                        CASE 
                                                            WHEN c.sex = 1 THEN '.../Imagens/Photos/Man-Rect.png'
                                                            WHEN c.sex = 0 THEN '.../Imagens/Photos/Woman-Rect.png'
                                                            ELSE '.../Imagens/Photos/CameraIcon.png'
                                                        END AS photo, 
                                                        ISNULL ( (select top 1 pofEffect from tblEmployees_pof_move where tblEmployees_pof_move.pofTime <= Mov.DateTime and id_employee = Emp.id and (active = 1 or active is null) and inTemporaryBase = 1  order by pofTime desc), 0) as pofEffect,
                                                        ISNULL ( (select top 1 id from tblEmployees_pof_move where tblEmployees_pof_move.pofTime <= Mov.DateTime and id_employee = Emp.id and (active = 1 or active is null) and inTemporaryBase = 1   order by pofTime desc), 0) as idtblEmployees_pof_move,
                                                        MotEmp.name AS motive, 
                                                        Mov.notes, 
                                                        Mov.gpsCoordinates, 
                                                        Mov.DataTime AS dt, 
                                                        Mov.temperature, 
                                                        Trm.serialnumber,
                                                        SupMove.observation,
                                                        Asso.name 
                                                        " + Bathroom + @"
                                                    FROM            
                                                        tblEmployees AS c 
                                                        inner join tblEmployees_movements AS Mov on Mov.employee = c.id

                                                        left join tblEmployees_pof_movements as PofMov on Mov.id = PofMov.idMov
                                                        left join tblEmployees_suspension_associated as Asso on Asso.idmov =Mov.id 
                                                        left join tblepmpay_currency as Coin on Coin.id = c.salaryCoin 
                                                        left join tblterminal as Trm on Trm.id = Mov.terminal 
                                                        left join tblmotive as MotEmp on MotEmp.id = Mov.idMotive 
                                                        left join tblMotive as m on m.id = MotEmp.id_motive 

                                                        left join tblEmployees_Register_Supervisor_Movements as SupMove on SupMove.idMov = Mov.id
                                                        left join tblEmployees_pof_move AS Emp on Emp.id = PofMov.idEmployeePofMove 

                                                        left join tblEmployees_movementsCompany as MovCompany on MovCompany.idmov = Mov.id 
                                                        cross apply (SELECT TOP 1 tblEmployees_movements.DateTime as dt1, tblEmployees_movements.type as type1, tblEmployees_movements.id as id1
                                                                    from tblEmployees_movements inner join tblEmployees_pof_movements on tblEmployees_movements.id = tblEmployees_pof_movements.idMov
                                                                    where tblEmployees_movements.employee = Mov.employee and tblEmployees_movements.DateTime <= cast('" + startDate + @"' as datetime) + cast(' ' + convert(nvarchar(30), '00:00:00') AS DATETIME) and  
                                                                    Emp.start >= tblEmployees_movements.DateTime and employee = c.id  and (Emp.active = 1 or Emp.active is null) and Emp.inTemporaryBase = 1 order by dt1 desc) as tab2
                                                    WHERE 
                                                        (Mov.DateTime in (SELECT max(DateTime) 
                                                        FROM tblEmployees_movements 
                                                        WHERE employee = Mov.employee AND type in (20, 12) AND 
                                                        temperature >= 786 AND
                                                        (Mov.DateTime BETWEEN cast('" + startDate + @"' as datetime) + cast(' ' + convert(nvarchar(30), '00:00:00') AS DATETIME) AND cast('" + stopDate + @"' as datetime) + cast(' ' + convert(nvarchar(30), '23:59:59') AS DATETIME)) 
                                                        GROUP BY employee)) 
                                                        AND (Mov.type IN (12, 20)) 
                                                        AND (Mov.temperature >= 786)  
                                                        ");
                                                  
                    // The table is bound even when empty, so an older result is cleared before the
                    // message.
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
        /// The stop date defaults to the day of Desktop.dateTime and cannot be later than it. It is
        /// stored as a short-date string, so Convert.ToDateTime later parses it with the current
        /// culture. Assigning it also raises dateEditStop_EditValueChanged, which caps the start
        /// date.
        /// </summary>
        private void ReportInicioGenerateReport_Load(object sender, EventArgs e)
        {
            var startingDay = Desktop.dateTime;
 
            dateEditStop.Properties.MaxValue = Desktop.dateTime.Date;

            dateEditStop.EditValue = startingDay.ToShortDateString();
            dateEditStop.Properties.MinValue = dateEditStart.EditValue == null ? DateTime.MinValue : Convert.ToDateTime(dateEditStart.EditValue);
        }

        /// <summary>
        /// Keeps start no later than stop: the start editor's maximum follows the stop date. With
        /// no stop date, the maximum falls back to Desktop.dateTime, time of day included.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStart.Properties.MaxValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? Desktop.dateTime : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        /// <summary>
        /// The stop editor's minimum follows the start date. Clearing the start removes the lower
        /// bound (DateTime.MinValue).
        /// </summary>
        private void dateEditStart_EditValueChanged(object sender, EventArgs e)
        {
            dateEditStop.Properties.MinValue =
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue == null ? DateTime.MinValue : Convert.ToDateTime(((DevExpress.XtraEditors.DateEdit)sender).EditValue);
        }

        #region DEV REPORT
        /// <summary>
        /// Loaded on the first designer click and reused afterwards, so the same instance serves
        /// every later preview.
        /// </summary>
        DevExpress.XtraReports.UI.XtraReport report = null;
        /// <summary>
        /// Attached to each design panel in mdiController_DesignPanelLoaded. CanHandleCommand
        /// returns true for every command, so every command routed here ends in Save.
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
                return true;
            }
        }
        /// <summary>
        /// Opens a print preview of the embedded report layout. Like the other actions, it needs a
        /// start date.
        /// </summary>
        private void bt_designerReport_Click(object sender, EventArgs e)
        {
            if (dateEditStart.EditValue != null)
            {
                if (report == null)
                {
                    var assembly_dll = Assembly.GetExecutingAssembly();
                    // A manifest resource name is the default namespace plus the file name.
                    // Renaming either makes GetManifestResourceStream return null.
                    var reouceFilename = "time.track.ProofOfLifeReport.repx";

                    report = DevExpress.XtraReports.UI.XtraReport.FromStream(assembly_dll.GetManifestResourceStream(reouceFilename), true);
                    // The unit must be set before the band heights. They then mean 1050 tenths of
                    // a millimetre (105 mm) at the top and 50 (5 mm) at the bottom.
                    report.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
                    report.Bands[BandKind.TopMargin].HeightF = 1050;
                    report.Bands[BandKind.BottomMargin].HeightF = 50;
                }
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ScaleFactor, DevExpress.XtraPrinting.CommandVisibility.None);
                report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.Landscape, DevExpress.XtraPrinting.CommandVisibility.None);
                // Reapplied on every click, so the cached report always previews with these
                // margins.
                report.Bands[BandKind.TopMargin].HeightF = 1050;
                report.Bands[BandKind.BottomMargin].HeightF = 50;


                ShowDevReport();
            }
            else
            {
                MessageForm.show(Languages.translate("Para gerar o relatório é necessário definir algum filtro de procura válido!"), FormShow.Error, FormButtons.OK);
            }
        }
        /// <summary>
        /// Any previous controller is reset and disposed before a new one is created, so only one
        /// holds the DesignPanelLoaded handler. CreateDocument builds the pages before the modal
        /// preview opens.
        /// </summary>
        private void ShowDevReport()
        {
            if (mdiController != null)
            {
                mdiController.Reset();
                mdiController.Dispose();
            }
            mdiController = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController();

            mdiController.DesignPanelLoaded +=mdiController_DesignPanelLoaded;
            report.CreateDocument();

            ReportPrintTool printTool = new ReportPrintTool(report);
            printTool.PreviewForm.Text = Languages.translate("Print Preview");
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.gridColumnNumber.FieldName = "numUtilizador";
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
            this.gridColumnStatus.FieldName = "pofEffect";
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
