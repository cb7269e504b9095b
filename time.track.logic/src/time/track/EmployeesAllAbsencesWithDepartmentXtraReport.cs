/*
 * Builds a landscape A4 DevExpress report that lists each employee's absence counts for one year.
 * It has one row per employee, with twelve monthly columns and a total, and rows are grouped under
 * a department header that repeats on every page. The constructor lays out the bands and then
 * replaces the designer's Portuguese texts with localized ones. addData sets the logo, title, user
 * and year, adds grouping on "department" and binds the DataTable. The table must supply the
 * columns named in the cell bindings: number or rhEmployeeNumber, name, gridColumnEmployee1 to 12,
 * totalAbs and department.
 */
using time.track.logic;
using time.track.utils.Shared;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;
using DevExpress.XtraPrinting;

namespace time.track
{
    /// <summary>
    /// Summary description for Employees_all_absences_with_department.
    /// </summary>
    public class EmployeesAllAbsencesWithDepartmentXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters and database access for the number-column choice in the
        /// constructor and for the logo lookup in addData.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// The twelve month caption cells of the group header, in January-to-December order, filled
        /// by LoadInitialData.
        /// </summary>
        private readonly ArrayList monthsNunber;
        /// <summary>
        /// The twelve per-month value cells of the detail row, in the same order as monthsNunber,
        /// so index i in both lists is the same month.
        /// </summary>
        private readonly ArrayList monthsValue;

        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        /// <summary>
        /// Group header holding the department label and the column caption table. Its grouping
        /// field is attached only in addData, not in the designer.
        /// </summary>
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Bound to [number] by the designer; the constructor can rebind it to [rhEmployeeNumber].
        /// </summary>
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellJan;
        private XRTableCell xrTableCellFev;
        private XRTableCell xrTableCellMar;
        private XRTableCell xrTableCellAbr;
        private XRTableCell xrTableCellMai;
        private XRTableCell xrTableCellJun;
        private XRTableCell xrTableCellJul;
        private XRTableCell xrTableCellAgo;
        private XRTableCell xrTableCellSet;
        private XRTableCell xrTableCellOut;
        private XRTableCell xrTableCellNov;
        private XRTableCell xrTableCellDez;
        /// <summary>
        /// Bound to [totalAbs], the per-employee total shown under the "total" caption.
        /// </summary>
        private XRTableCell xrTableCellSheduledVacancies;
        private XRControlStyle xrControlStyle1;
        private PageFooterBand PageFooter;
        /// <summary>
        /// Caption table with two rows, 1136 wide like the detail table. Its cell weights match the
        /// detail row column by column, so captions line up with values. A width change must be
        /// made in both tables.
        /// </summary>
        private XRTable xrTableFixed;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell205;
        private XRTableCell xrTableCell72;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCell199;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDay1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private XRTableCell xrTableCell2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRLine xrLine2;
        private XRLabel xrLabel5;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRPictureBox xrPictureBox3;
        /// <summary>
        /// Public so callers can read or restyle the title; addData overwrites its text only when a
        /// non-empty title is passed.
        /// </summary>
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabelYear;
        private XRLabel labelMonth;
        private XRLabel xrLabel9;
        private XRLabel xrLabel7;

        public EmployeesAllAbsencesWithDepartmentXtraReport(Logic logic)
        {
            // Must run first, because every later step writes to controls that this call creates.
            InitializeComponent();
            InitializeLanguageResource();

            this.monthsValue = new ArrayList();
            this.monthsNunber = new ArrayList();

            // Fills the month lists from cells that already exist. It does not touch _logic, so it
            // can run before _logic is assigned.
            this.LoadInitialData();
            this._logic = logic;

            // This reads _logic, so it must stay after the assignment above. Changing the binding
            // text is what switches the column from the internal number to the RH number.
            if (this._logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                this.xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }

        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel5.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.AnualFaults;

            // Captions go into the header cells in month order. The detail cells are bound to
            // gridColumnEmployee1 to 12 in the same order, so caption n sits over
            // gridColumnEmployee n.
            xrTableCellDay1.Text = Resx.January3;
            xrTableCellDay2.Text = Resx.February3;
            xrTableCellDay3.Text = Resx.March3;
            xrTableCellDay4.Text = Resx.April3;
            xrTableCellDay5.Text = Resx.May3;
            xrTableCellDay6.Text = Resx.June3;
            xrTableCellDay7.Text = Resx.July3;
            xrTableCellDay8.Text = Resx.August3;
            xrTableCellDay9.Text = Resx.September3;
            xrTableCellDay10.Text = Resx.October3;
            xrTableCellDay11.Text = Resx.November3;
            xrTableCellDay12.Text = Resx.December3;

            xrTableCell199.Text = Resx.TotalOfFaults;

            // This caption is a fixed literal; it is not read from the resource file.
            xrTableCell74.Text = "Nº";
            xrTableCell75.Text = Resx.Name;
            xrTableCell2.Text = Resx.TotalDays;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless a designer adds something to it, so the guard skips
            // disposal in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadInitialData()
        {
            this.monthsNunber.Add(this.xrTableCellDay1);
            this.monthsNunber.Add(this.xrTableCellDay2);
            this.monthsNunber.Add(this.xrTableCellDay3);
            this.monthsNunber.Add(this.xrTableCellDay4);
            this.monthsNunber.Add(this.xrTableCellDay5);
            this.monthsNunber.Add(this.xrTableCellDay6);
            this.monthsNunber.Add(this.xrTableCellDay7);
            this.monthsNunber.Add(this.xrTableCellDay8);
            this.monthsNunber.Add(this.xrTableCellDay9);
            this.monthsNunber.Add(this.xrTableCellDay10);
            this.monthsNunber.Add(this.xrTableCellDay11);
            this.monthsNunber.Add(this.xrTableCellDay12);

            this.monthsValue.Add(this.xrTableCellJan);
            this.monthsValue.Add(this.xrTableCellFev);
            this.monthsValue.Add(this.xrTableCellMar);
            this.monthsValue.Add(this.xrTableCellAbr);
            this.monthsValue.Add(this.xrTableCellMai);
            this.monthsValue.Add(this.xrTableCellJun);
            this.monthsValue.Add(this.xrTableCellJul);
            this.monthsValue.Add(this.xrTableCellAgo);
            this.monthsValue.Add(this.xrTableCellSet);
            this.monthsValue.Add(this.xrTableCellOut);
            this.monthsValue.Add(this.xrTableCellNov);
            this.monthsValue.Add(this.xrTableCellDez);
        }

        public void addData(DataTable data, int year, string login, string title, bool brandConfig)
        {
            try
            {
                // A custom logo is looked up when branding is requested, or when the configured
                // logo differs from the default file name. Otherwise the image embedded by the
                // designer stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // First tries the stored company picture under a fixed key. When no image
                    // comes back, it falls through to the configured logo file.
                    Bitmap img = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (img != null)
                    {
                        this.xrPictureBox1.Image = img;
                    }
                    else
                    {
                        this.xrPictureBox1.Image =
                            Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading the logo is logged and swallowed. The report then
                // still binds its data, using whatever image the picture box already holds.
                Log.Error("addData: " + ex.Message, ex);
            }

            // An empty title keeps the localized default set in InitializeLanguageResource.
            if (title != "")
            {
                this.xrLabelReportTitle.Text = title;
            }
            
            this.xrLabelUsername.Text = login;
            this.xrLabelYear.Text = year.ToString();

            // Each call appends another group field on "department". Rows are grouped by that
            // column's value, and the header's [department] label shows it.
            GroupField myGroup = new GroupField();
            myGroup.FieldName = "department";
            this.GroupHeader1.GroupFields.Add(myGroup);

            // Binding comes last, after grouping and labels are set, so the first render already
            // uses them.
            this.DataSource = data;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesAllAbsencesWithDepartmentXtraReport));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCellNumber = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellFev = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMar = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAbr = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellMai = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJun = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellJul = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellAgo = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSet = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellOut = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellNov = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDez = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellSheduledVacancies = new DevExpress.XtraReports.UI.XRTableCell();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrLabelReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel_report = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.labelMonth = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelYear = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableFixed = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell205 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDay12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell199 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell74 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell75 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellDayWeek12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel_DateHour = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelUsername = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo = new DevExpress.XtraReports.UI.XRPageInfo();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.HeightF = 33F;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.Color.Transparent;
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTable1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "xrControlStyle1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1136F, 33F);
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCellName,
            this.xrTableCellJan,
            this.xrTableCellFev,
            this.xrTableCellMar,
            this.xrTableCellAbr,
            this.xrTableCellMai,
            this.xrTableCellJun,
            this.xrTableCellJul,
            this.xrTableCellAgo,
            this.xrTableCellSet,
            this.xrTableCellOut,
            this.xrTableCellNov,
            this.xrTableCellDez,
            this.xrTableCellSheduledVacancies});
            this.xrTableRow2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.StylePriority.UsePadding = false;
            this.xrTableRow2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellNumber.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[number]";
            this.xrTableCellNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.046535677352637019D;
            // 
            // xrTableCellName
            // 
            this.xrTableCellName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellName.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellName.Name = "xrTableCellName";
            this.xrTableCellName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 0, 0, 0, 100F);
            this.xrTableCellName.StylePriority.UseBorders = false;
            this.xrTableCellName.StylePriority.UseFont = false;
            this.xrTableCellName.StylePriority.UsePadding = false;
            this.xrTableCellName.StylePriority.UseTextAlignment = false;
            this.xrTableCellName.Text = "[name]";
            this.xrTableCellName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCellName.Weight = 0.14477766287487076D;
            // 
            // xrTableCellJan
            // 
            this.xrTableCellJan.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJan.CanShrink = true;
            this.xrTableCellJan.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellJan.Name = "xrTableCellJan";
            this.xrTableCellJan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellJan.StylePriority.UseBorders = false;
            this.xrTableCellJan.StylePriority.UseFont = false;
            this.xrTableCellJan.StylePriority.UsePadding = false;
            this.xrTableCellJan.Text = "[gridColumnEmployee1]";
            this.xrTableCellJan.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJan.Weight = 0.057911080929461318D;
            // 
            // xrTableCellFev
            // 
            this.xrTableCellFev.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellFev.CanShrink = true;
            this.xrTableCellFev.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellFev.Name = "xrTableCellFev";
            this.xrTableCellFev.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellFev.StylePriority.UseFont = false;
            this.xrTableCellFev.StylePriority.UsePadding = false;
            this.xrTableCellFev.Text = "[gridColumnEmployee2]";
            this.xrTableCellFev.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellFev.Weight = 0.06411580635078687D;
            // 
            // xrTableCellMar
            // 
            this.xrTableCellMar.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellMar.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellMar.Name = "xrTableCellMar";
            this.xrTableCellMar.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellMar.StylePriority.UseBorders = false;
            this.xrTableCellMar.StylePriority.UseFont = false;
            this.xrTableCellMar.StylePriority.UsePadding = false;
            this.xrTableCellMar.Text = "[gridColumnEmployee3]";
            this.xrTableCellMar.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMar.Weight = 0.0610134436401241D;
            // 
            // xrTableCellAbr
            // 
            this.xrTableCellAbr.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellAbr.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellAbr.Name = "xrTableCellAbr";
            this.xrTableCellAbr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellAbr.StylePriority.UseFont = false;
            this.xrTableCellAbr.Text = "[gridColumnEmployee4]";
            this.xrTableCellAbr.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAbr.Weight = 0.061013443640124114D;
            // 
            // xrTableCellMai
            // 
            this.xrTableCellMai.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellMai.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellMai.Name = "xrTableCellMai";
            this.xrTableCellMai.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellMai.StylePriority.UseBorders = false;
            this.xrTableCellMai.StylePriority.UseFont = false;
            this.xrTableCellMai.Text = "[gridColumnEmployee5]";
            this.xrTableCellMai.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellMai.Weight = 0.06101344364012408D;
            // 
            // xrTableCellJun
            // 
            this.xrTableCellJun.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJun.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellJun.Name = "xrTableCellJun";
            this.xrTableCellJun.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellJun.StylePriority.UseFont = false;
            this.xrTableCellJun.Text = "[gridColumnEmployee6]";
            this.xrTableCellJun.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJun.Weight = 0.06101344364012415D;
            // 
            // xrTableCellJul
            // 
            this.xrTableCellJul.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellJul.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellJul.Name = "xrTableCellJul";
            this.xrTableCellJul.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellJul.StylePriority.UseBorders = false;
            this.xrTableCellJul.StylePriority.UseFont = false;
            this.xrTableCellJul.Text = "[gridColumnEmployee7]";
            this.xrTableCellJul.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellJul.Weight = 0.06101344364012404D;
            // 
            // xrTableCellAgo
            // 
            this.xrTableCellAgo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellAgo.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellAgo.Name = "xrTableCellAgo";
            this.xrTableCellAgo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellAgo.StylePriority.UseFont = false;
            this.xrTableCellAgo.Text = "[gridColumnEmployee8]";
            this.xrTableCellAgo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellAgo.Weight = 0.061013443640124135D;
            // 
            // xrTableCellSet
            // 
            this.xrTableCellSet.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellSet.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellSet.Name = "xrTableCellSet";
            this.xrTableCellSet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellSet.StylePriority.UseBorders = false;
            this.xrTableCellSet.StylePriority.UseFont = false;
            this.xrTableCellSet.Text = "[gridColumnEmployee9]";
            this.xrTableCellSet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellSet.Weight = 0.061013443640124045D;
            // 
            // xrTableCellOut
            // 
            this.xrTableCellOut.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellOut.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellOut.Name = "xrTableCellOut";
            this.xrTableCellOut.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellOut.StylePriority.UseFont = false;
            this.xrTableCellOut.Text = "[gridColumnEmployee10]";
            this.xrTableCellOut.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellOut.Weight = 0.06101344364012415D;
            // 
            // xrTableCellNov
            // 
            this.xrTableCellNov.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellNov.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellNov.Name = "xrTableCellNov";
            this.xrTableCellNov.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNov.StylePriority.UseBorders = false;
            this.xrTableCellNov.StylePriority.UseFont = false;
            this.xrTableCellNov.Text = "[gridColumnEmployee11]";
            this.xrTableCellNov.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellNov.Weight = 0.06101344364012416D;
            // 
            // xrTableCellDez
            // 
            this.xrTableCellDez.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDez.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDez.Name = "xrTableCellDez";
            this.xrTableCellDez.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDez.StylePriority.UseFont = false;
            this.xrTableCellDez.Text = "[gridColumnEmployee12]";
            this.xrTableCellDez.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDez.Weight = 0.061013443640124045D;
            // 
            // xrTableCellSheduledVacancies
            // 
            this.xrTableCellSheduledVacancies.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellSheduledVacancies.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellSheduledVacancies.Name = "xrTableCellSheduledVacancies";
            this.xrTableCellSheduledVacancies.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellSheduledVacancies.StylePriority.UseFont = false;
            this.xrTableCellSheduledVacancies.Text = "[totalAbs]";
            this.xrTableCellSheduledVacancies.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellSheduledVacancies.Weight = 0.18200620475698037D;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox3,
            this.xrLabelReportTitle,
            this.xrLabel_report,
            this.xrPictureBox1,
            this.labelMonth,
            this.xrLabelYear});
            this.PageHeader.HeightF = 104.125F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1078.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(657F, 37.08331F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Faltas dos funcionários";
            this.xrLabelReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic);
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(657.0002F, 10.00001F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(3.973643E-05F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // labelMonth
            // 
            this.labelMonth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelMonth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelMonth.LocationFloat = new DevExpress.Utils.PointFloat(3.973643E-05F, 87.08331F);
            this.labelMonth.Name = "labelMonth";
            this.labelMonth.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.labelMonth.SizeF = new System.Drawing.SizeF(57.2915F, 17F);
            this.labelMonth.StylePriority.UseBackColor = false;
            this.labelMonth.StylePriority.UseFont = false;
            this.labelMonth.Text = "Ano:";
            this.labelMonth.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabelYear
            // 
            this.xrLabelYear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabelYear.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelYear.LocationFloat = new DevExpress.Utils.PointFloat(57.29156F, 87.08331F);
            this.xrLabelYear.Name = "xrLabelYear";
            this.xrLabelYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelYear.SizeF = new System.Drawing.SizeF(1078.708F, 17.04167F);
            this.xrLabelYear.StylePriority.UseBackColor = false;
            this.xrLabelYear.StylePriority.UseFont = false;
            this.xrLabelYear.Text = "xrLabelYear";
            this.xrLabelYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.xrLabel7,
            this.xrTableFixed});
            this.GroupHeader1.HeightF = 93.12501F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 9.5F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(110.4579F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(1020.542F, 25F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "[department]";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(110.4579F, 25F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseForeColor = false;
            this.xrLabel7.Text = "Departamento:";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableFixed
            // 
            this.xrTableFixed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableFixed.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrTableFixed.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrTableFixed.LocationFloat = new DevExpress.Utils.PointFloat(0F, 31.12501F);
            this.xrTableFixed.Name = "xrTableFixed";
            this.xrTableFixed.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableFixed.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTableFixed.SizeF = new System.Drawing.SizeF(1136F, 62F);
            this.xrTableFixed.StylePriority.UseBackColor = false;
            this.xrTableFixed.StylePriority.UseFont = false;
            this.xrTableFixed.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell205,
            this.xrTableCell72,
            this.xrTableCellDay1,
            this.xrTableCellDay2,
            this.xrTableCellDay3,
            this.xrTableCellDay4,
            this.xrTableCellDay5,
            this.xrTableCellDay6,
            this.xrTableCellDay7,
            this.xrTableCellDay8,
            this.xrTableCellDay9,
            this.xrTableCellDay10,
            this.xrTableCellDay11,
            this.xrTableCellDay12,
            this.xrTableCell199});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow6.StylePriority.UsePadding = false;
            this.xrTableRow6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow6.Weight = 0.46774193548387094D;
            // 
            // xrTableCell205
            // 
            this.xrTableCell205.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell205.CanGrow = false;
            this.xrTableCell205.Name = "xrTableCell205";
            this.xrTableCell205.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell205.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell205.Weight = 0.046535677352637019D;
            // 
            // xrTableCell72
            // 
            this.xrTableCell72.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell72.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell72.CanGrow = false;
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell72.StylePriority.UseBackColor = false;
            this.xrTableCell72.StylePriority.UseBorders = false;
            this.xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableCell72.Weight = 0.14477766287487076D;
            // 
            // xrTableCellDay1
            // 
            this.xrTableCellDay1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay1.CanShrink = true;
            this.xrTableCellDay1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay1.Name = "xrTableCellDay1";
            this.xrTableCellDay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay1.StylePriority.UseBorders = false;
            this.xrTableCellDay1.StylePriority.UseFont = false;
            this.xrTableCellDay1.StylePriority.UsePadding = false;
            this.xrTableCellDay1.StylePriority.UseTextAlignment = false;
            this.xrTableCellDay1.Text = "Jan";
            this.xrTableCellDay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay1.Weight = 0.05791106514994833D;
            // 
            // xrTableCellDay2
            // 
            this.xrTableCellDay2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay2.CanShrink = true;
            this.xrTableCellDay2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay2.Name = "xrTableCellDay2";
            this.xrTableCellDay2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay2.StylePriority.UseFont = false;
            this.xrTableCellDay2.StylePriority.UsePadding = false;
            this.xrTableCellDay2.Text = "Fev";
            this.xrTableCellDay2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay2.Weight = 0.064115822130299881D;
            // 
            // xrTableCellDay3
            // 
            this.xrTableCellDay3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay3.CanGrow = false;
            this.xrTableCellDay3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay3.Name = "xrTableCellDay3";
            this.xrTableCellDay3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDay3.StylePriority.UseBorders = false;
            this.xrTableCellDay3.StylePriority.UseFont = false;
            this.xrTableCellDay3.StylePriority.UsePadding = false;
            this.xrTableCellDay3.Text = "Mar";
            this.xrTableCellDay3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay3.Weight = 0.061013443640124086D;
            // 
            // xrTableCellDay4
            // 
            this.xrTableCellDay4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay4.CanGrow = false;
            this.xrTableCellDay4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay4.Name = "xrTableCellDay4";
            this.xrTableCellDay4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay4.StylePriority.UseFont = false;
            this.xrTableCellDay4.Text = "Abr";
            this.xrTableCellDay4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay4.Weight = 0.06101344364012407D;
            // 
            // xrTableCellDay5
            // 
            this.xrTableCellDay5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay5.CanGrow = false;
            this.xrTableCellDay5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay5.Name = "xrTableCellDay5";
            this.xrTableCellDay5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay5.StylePriority.UseBorders = false;
            this.xrTableCellDay5.StylePriority.UseFont = false;
            this.xrTableCellDay5.Text = "Mai";
            this.xrTableCellDay5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay5.Weight = 0.06101344364012409D;
            // 
            // xrTableCellDay6
            // 
            this.xrTableCellDay6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay6.CanGrow = false;
            this.xrTableCellDay6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay6.Name = "xrTableCellDay6";
            this.xrTableCellDay6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay6.StylePriority.UseFont = false;
            this.xrTableCellDay6.Text = "Jun";
            this.xrTableCellDay6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay6.Weight = 0.06101344364012409D;
            // 
            // xrTableCellDay7
            // 
            this.xrTableCellDay7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay7.CanGrow = false;
            this.xrTableCellDay7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay7.Name = "xrTableCellDay7";
            this.xrTableCellDay7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay7.StylePriority.UseBorders = false;
            this.xrTableCellDay7.StylePriority.UseFont = false;
            this.xrTableCellDay7.Text = "Jul";
            this.xrTableCellDay7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay7.Weight = 0.06101344364012415D;
            // 
            // xrTableCellDay8
            // 
            this.xrTableCellDay8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay8.CanGrow = false;
            this.xrTableCellDay8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay8.Name = "xrTableCellDay8";
            this.xrTableCellDay8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay8.StylePriority.UseFont = false;
            this.xrTableCellDay8.Text = "Ago";
            this.xrTableCellDay8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay8.Weight = 0.06101344364012408D;
            // 
            // xrTableCellDay9
            // 
            this.xrTableCellDay9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay9.CanGrow = false;
            this.xrTableCellDay9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay9.Name = "xrTableCellDay9";
            this.xrTableCellDay9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay9.StylePriority.UseBorders = false;
            this.xrTableCellDay9.StylePriority.UseFont = false;
            this.xrTableCellDay9.Text = "Set";
            this.xrTableCellDay9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay9.Weight = 0.06101344364012409D;
            // 
            // xrTableCellDay10
            // 
            this.xrTableCellDay10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay10.CanGrow = false;
            this.xrTableCellDay10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay10.Name = "xrTableCellDay10";
            this.xrTableCellDay10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay10.StylePriority.UseFont = false;
            this.xrTableCellDay10.Text = "Out";
            this.xrTableCellDay10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay10.Weight = 0.06101344364012405D;
            // 
            // xrTableCellDay11
            // 
            this.xrTableCellDay11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay11.CanGrow = false;
            this.xrTableCellDay11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay11.Name = "xrTableCellDay11";
            this.xrTableCellDay11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay11.StylePriority.UseBorders = false;
            this.xrTableCellDay11.StylePriority.UseFont = false;
            this.xrTableCellDay11.Text = "Nov";
            this.xrTableCellDay11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay11.Weight = 0.06101344364012419D;
            // 
            // xrTableCellDay12
            // 
            this.xrTableCellDay12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDay12.CanGrow = false;
            this.xrTableCellDay12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCellDay12.Name = "xrTableCellDay12";
            this.xrTableCellDay12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDay12.StylePriority.UseFont = false;
            this.xrTableCellDay12.Text = "Dez";
            this.xrTableCellDay12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDay12.Weight = 0.06101344364012411D;
            // 
            // xrTableCell199
            // 
            this.xrTableCell199.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell199.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell199.CanGrow = false;
            this.xrTableCell199.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell199.Name = "xrTableCell199";
            this.xrTableCell199.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell199.StylePriority.UseBackColor = false;
            this.xrTableCell199.StylePriority.UseBorders = false;
            this.xrTableCell199.StylePriority.UseFont = false;
            this.xrTableCell199.Text = "Total de Dias";
            this.xrTableCell199.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell199.Weight = 0.18200620475698037D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell74,
            this.xrTableCell75,
            this.xrTableCellDayWeek1,
            this.xrTableCellDayWeek2,
            this.xrTableCellDayWeek3,
            this.xrTableCellDayWeek4,
            this.xrTableCellDayWeek5,
            this.xrTableCellDayWeek6,
            this.xrTableCellDayWeek7,
            this.xrTableCellDayWeek8,
            this.xrTableCellDayWeek9,
            this.xrTableCellDayWeek10,
            this.xrTableCellDayWeek11,
            this.xrTableCellDayWeek12,
            this.xrTableCell2});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableRow7.StylePriority.UsePadding = false;
            this.xrTableRow7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.xrTableRow7.Weight = 0.532258064516129D;
            // 
            // xrTableCell74
            // 
            this.xrTableCell74.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell74.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell74.CanGrow = false;
            this.xrTableCell74.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell74.Name = "xrTableCell74";
            this.xrTableCell74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell74.StylePriority.UseBackColor = false;
            this.xrTableCell74.StylePriority.UseFont = false;
            this.xrTableCell74.Text = "Nº";
            this.xrTableCell74.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell74.Weight = 0.046535677352637019D;
            // 
            // xrTableCell75
            // 
            this.xrTableCell75.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell75.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell75.CanGrow = false;
            this.xrTableCell75.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell75.Name = "xrTableCell75";
            this.xrTableCell75.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell75.StylePriority.UseBackColor = false;
            this.xrTableCell75.StylePriority.UseBorders = false;
            this.xrTableCell75.StylePriority.UseFont = false;
            this.xrTableCell75.Text = "Nome";
            this.xrTableCell75.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell75.Weight = 0.14477766287487073D;
            // 
            // xrTableCellDayWeek1
            // 
            this.xrTableCellDayWeek1.Angle = 90F;
            this.xrTableCellDayWeek1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek1.CanShrink = true;
            this.xrTableCellDayWeek1.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek1.Name = "xrTableCellDayWeek1";
            this.xrTableCellDayWeek1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek1.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek1.StylePriority.UseFont = false;
            this.xrTableCellDayWeek1.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek1.Weight = 0.057911065149948315D;
            // 
            // xrTableCellDayWeek2
            // 
            this.xrTableCellDayWeek2.Angle = 90F;
            this.xrTableCellDayWeek2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek2.CanShrink = true;
            this.xrTableCellDayWeek2.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek2.Name = "xrTableCellDayWeek2";
            this.xrTableCellDayWeek2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek2.StylePriority.UseFont = false;
            this.xrTableCellDayWeek2.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek2.Weight = 0.064115822130299939D;
            // 
            // xrTableCellDayWeek3
            // 
            this.xrTableCellDayWeek3.Angle = 90F;
            this.xrTableCellDayWeek3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek3.CanGrow = false;
            this.xrTableCellDayWeek3.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek3.Name = "xrTableCellDayWeek3";
            this.xrTableCellDayWeek3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableCellDayWeek3.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek3.StylePriority.UseFont = false;
            this.xrTableCellDayWeek3.StylePriority.UsePadding = false;
            this.xrTableCellDayWeek3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek3.Weight = 0.0610134436401241D;
            // 
            // xrTableCellDayWeek4
            // 
            this.xrTableCellDayWeek4.Angle = 90F;
            this.xrTableCellDayWeek4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek4.CanGrow = false;
            this.xrTableCellDayWeek4.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek4.Name = "xrTableCellDayWeek4";
            this.xrTableCellDayWeek4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek4.StylePriority.UseFont = false;
            this.xrTableCellDayWeek4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek4.Weight = 0.0610134436401241D;
            // 
            // xrTableCellDayWeek5
            // 
            this.xrTableCellDayWeek5.Angle = 90F;
            this.xrTableCellDayWeek5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek5.CanGrow = false;
            this.xrTableCellDayWeek5.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek5.Name = "xrTableCellDayWeek5";
            this.xrTableCellDayWeek5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek5.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek5.StylePriority.UseFont = false;
            this.xrTableCellDayWeek5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek5.Weight = 0.061013443640124086D;
            // 
            // xrTableCellDayWeek6
            // 
            this.xrTableCellDayWeek6.Angle = 90F;
            this.xrTableCellDayWeek6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek6.CanGrow = false;
            this.xrTableCellDayWeek6.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek6.Name = "xrTableCellDayWeek6";
            this.xrTableCellDayWeek6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek6.StylePriority.UseFont = false;
            this.xrTableCellDayWeek6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek6.Weight = 0.06101344364012412D;
            // 
            // xrTableCellDayWeek7
            // 
            this.xrTableCellDayWeek7.Angle = 90F;
            this.xrTableCellDayWeek7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek7.CanGrow = false;
            this.xrTableCellDayWeek7.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek7.Name = "xrTableCellDayWeek7";
            this.xrTableCellDayWeek7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek7.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek7.StylePriority.UseFont = false;
            this.xrTableCellDayWeek7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek7.Weight = 0.061013443640124086D;
            // 
            // xrTableCellDayWeek8
            // 
            this.xrTableCellDayWeek8.Angle = 90F;
            this.xrTableCellDayWeek8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek8.CanGrow = false;
            this.xrTableCellDayWeek8.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek8.Name = "xrTableCellDayWeek8";
            this.xrTableCellDayWeek8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek8.StylePriority.UseBackColor = false;
            this.xrTableCellDayWeek8.StylePriority.UseFont = false;
            this.xrTableCellDayWeek8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek8.Weight = 0.061013443640124114D;
            // 
            // xrTableCellDayWeek9
            // 
            this.xrTableCellDayWeek9.Angle = 90F;
            this.xrTableCellDayWeek9.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek9.CanGrow = false;
            this.xrTableCellDayWeek9.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek9.Name = "xrTableCellDayWeek9";
            this.xrTableCellDayWeek9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek9.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek9.StylePriority.UseFont = false;
            this.xrTableCellDayWeek9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek9.Weight = 0.06101344364012405D;
            // 
            // xrTableCellDayWeek10
            // 
            this.xrTableCellDayWeek10.Angle = 90F;
            this.xrTableCellDayWeek10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek10.CanGrow = false;
            this.xrTableCellDayWeek10.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek10.Name = "xrTableCellDayWeek10";
            this.xrTableCellDayWeek10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek10.StylePriority.UseFont = false;
            this.xrTableCellDayWeek10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek10.Weight = 0.0610134436401242D;
            // 
            // xrTableCellDayWeek11
            // 
            this.xrTableCellDayWeek11.Angle = 90F;
            this.xrTableCellDayWeek11.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek11.CanGrow = false;
            this.xrTableCellDayWeek11.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek11.Name = "xrTableCellDayWeek11";
            this.xrTableCellDayWeek11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek11.StylePriority.UseBorders = false;
            this.xrTableCellDayWeek11.StylePriority.UseFont = false;
            this.xrTableCellDayWeek11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek11.Weight = 0.06101344364012406D;
            // 
            // xrTableCellDayWeek12
            // 
            this.xrTableCellDayWeek12.Angle = 90F;
            this.xrTableCellDayWeek12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCellDayWeek12.CanGrow = false;
            this.xrTableCellDayWeek12.Font = new System.Drawing.Font("Arial", 8F);
            this.xrTableCellDayWeek12.Name = "xrTableCellDayWeek12";
            this.xrTableCellDayWeek12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDayWeek12.StylePriority.UseFont = false;
            this.xrTableCellDayWeek12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCellDayWeek12.Weight = 0.06101344364012415D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.18200620475698043D;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.xrControlStyle1.BorderColor = System.Drawing.SystemColors.ControlText;
            this.xrControlStyle1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrControlStyle1.BorderWidth = 1F;
            this.xrControlStyle1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.xrControlStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine3,
            this.xrLabel_DateHour,
            this.xrPageInfo1,
            this.xrLine2,
            this.xrLabel5,
            this.xrLabelUsername,
            this.xrPageInfo});
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = System.Drawing.Color.Black;
            this.xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(60)))), ((int)(((byte)(49)))));
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1136F, 8.000001F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            this.xrLabel_DateHour.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = DevExpress.XtraReports.UI.LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(579.7495F, 7.999992F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(33.33331F, 23F);
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(613.0828F, 7.999992F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(88.54187F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "Utilizador:";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(701.6246F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1013.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // EmployeesAllAbsencesWithDepartmentXtraReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.TopMargin,
            this.GroupHeader1,
            this.PageFooter,
            this.BottomMargin});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(18, 15, 11, 12);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
