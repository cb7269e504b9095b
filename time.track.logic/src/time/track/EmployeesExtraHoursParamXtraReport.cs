/*
 * Builds a landscape A4 report that lists, for each employee, daily extra-hour figures in nineteen
 * typed columns plus a totals row for that employee. The constructor lays out the designer
 * controls and replaces their Portuguese texts with localized ones. It also keeps the Logic
 * instance, which is used later for parameters, the logo lookup and the login name. AddData must
 * be called before rendering: it fills the header, stores copies of the employee and day tables in
 * the shared fields, and makes the employee table the report's data source. During rendering, each
 * employee row raises DataSourceRowChanged, whose handler filters the stored day table for that
 * employee, binds it to the nested day band and writes the column sums into the footer cells.
 */
#pragma warning disable SA1634
#pragma warning restore SA1633
#pragma warning disable SA1623
#pragma warning restore SA1623
#pragma warning disable SA1614
#pragma warning restore SA1614
#pragma warning disable SA1629
#pragma warning restore SA1629

using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.utils.Shared;
using Resources = time.track.logic.Resources;

namespace time.track
{
    /// <summary>
    /// Report EmployeesExtraHoursParamXtraReport
    /// </summary>
    /// <seealso cref="DevExpress.XtraReports.UI.XtraReport" />
    public class EmployeesExtraHoursParamXtraReport : XtraReport
    {
        /// <summary>
        /// Source of the report parameters, the database access used for the logo and the logged-in
        /// user's login.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Snapshot of the day data taken in AddData. It is only ever copied before filtering, so
        /// it keeps every employee's rows for the whole report run.
        /// </summary>
        private DataTable result = new DataTable();
        /// <summary>
        /// Copy of the employee table. It is the report's own DataSource, so the main Detail band
        /// repeats once per row.
        /// </summary>
        private DataTable employeeDetails = new DataTable();

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main band, printed once per employee, showing the number, name and department labels
        /// bound to the current employee row.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell7;
        /// <summary>
        /// Day table in Detail1. It has 23 cells: week, date, weekday name, type1 to type19 in
        /// order, then totalExtraHours.
        /// </summary>
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Despite its name, this cell is bound to "[date!dd-MM-yyyy]" and prints the day's date.
        /// </summary>
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell14;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabel10;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell24;
        private XRLabel xrLabel7;
        private XRLabel xrLabel9;
        /// <summary>
        /// Nested band whose DataSource is replaced for each employee. GroupHeader1 repeats the
        /// column headings on every page, Detail1 prints one row per day, and GroupFooter1 prints
        /// the totals table.
        /// </summary>
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        /// <summary>
        /// Gainsboro background applied as the odd-row style of xrTable2 and xrTable3.
        /// </summary>
        private XRControlStyle xrControlStyle1;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell4;
        /// <summary>
        /// Footer totals table. Its first cell spans the week, date and weekday columns, and it is
        /// followed by 19 typed totals and the overall total.
        /// </summary>
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell28;
        private PageFooterBand PageFooter;
        private XRLabel xrLabelStopDate;
        private XRLabel xrLabel12;
        private XRLabel xrLabelStartDate;
        /// <summary>
        /// Public, so code outside the class can change the title after construction, which
        /// overwrites the localized text.
        /// </summary>
        public XRLabel xrLabelReportTitle;
        public XRLabel xrLabel_report;
        private XRPictureBox xrPictureBox3;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel5;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel_DateHour;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRLabel xrLabel2;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabelUsername;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell48;
        /// <summary>
        /// Receives the type14 sum, the column headed "Em feriado" in xrTable1.
        /// </summary>
        private XRTableCell xrTableCellTotalWorkOnHolidays;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCellTotalWorkOnSundays;
        private XRTableCell xrTableCellTotalWorkOnSaturdays;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell56;
        /// <summary>
        /// Together with the next two fields, receives the type17, type18 and type19 sums, which
        /// sit under the three night headings.
        /// </summary>
        private XRTableCell xrTableCellTotalFirstExtraHourNight;
        private XRTableCell xrTableCellTotalSecondExtraHourNight;
        private XRTableCell xrTableCellTotalOnDayOffNight;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeesExtraHoursParamXtraReport"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public EmployeesExtraHoursParamXtraReport(Logic logic)
        {
            // Localized texts are applied after InitializeComponent, so they overwrite the
            // designer's Portuguese defaults.
            this.InitializeComponent();
            // Runs before _logic is assigned. It works only with Resources and the controls, so
            // that order does not matter.
            this.InitializeLanguageResource();

            // A null logic argument makes the next line throw, because Parameters is dereferenced
            // straight away.
            _logic = logic;

            // When this setting is on, the number label binds to rhEmployeeNumber instead of
            // number. The per-employee filter in the row-changed handler still compares against
            // the "number" column.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                // Bracketed text is an expression evaluated against the current employee row. The
                // employee table therefore needs an rhEmployeeNumber column for a value to print.
                this.xrLabel8.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Initializes the language resource.
        /// </summary>
        public void InitializeLanguageResource()
        {
            // Only these controls get localized text. The other header cells keep the literal text
            // set in InitializeComponent.
            xrLabel_report.Text = Resources.Localization.Resx.Report;
            xrLabel_DateHour.Text = Resources.Localization.Resx.DateHour;
            // The designer texts end in a colon, so the colon is appended to the localized word to
            // keep the same look.
            xrLabel2.Text = Resources.Localization.Resx.User + ":";
            xrLabelReportTitle.Text = Resources.Localization.Resx.CharacterizeExtraHours;
            xrLabel3.Text = Resources.Localization.Resx.Number + ":";
            xrLabel6.Text = Resources.Localization.Resx.Name + ":";
            xrLabel7.Text = Resources.Localization.Resx.Department + ":";
            // The "from" and "to" words are lowercased because they sit between the two date
            // labels in the header line.
            xrLabel5.Text = Resources.Localization.Resx.Of.ToLower();
            xrLabel12.Text = Resources.Localization.Resx.To.ToLower();
            xrTableCell4.Text = Resources.Localization.Resx.Week;
            xrTableCell1.Text = Resources.Localization.Resx.Date;
            xrTableCell20.Text = Resources.Localization.Resx.Standard;
            xrTableCell8.Text = Resources.Localization.Resx.ExtrHr1;
            xrTableCell13.Text = Resources.Localization.Resx.ExtrHr2;
            xrTableCell18.Text = Resources.Localization.Resx.ExtrHr3;
            xrTableCell19.Text = Resources.Localization.Resx.Saturday;
            xrTableCell2.Text = Resources.Localization.Resx.Sunday;
            xrTableCell3.Text = Resources.Localization.Resx.Holidays;
            xrTableCell5.Text = Resources.Localization.Resx.Totals + ":";
            // This sets Format, while the designer sets TextFormatString on the same control.
            xrPageInfo.Format = Resources.Localization.Resx.Page0Of1;
            xrTableCell32.Text = Resources.Localization.Resx.Daytimes;
        }

        /// <summary>
        /// Adds the data.
        /// </summary>
        /// <param name="employees">The employees.</param>
        /// <param name="data">The data.</param>
        /// <param name="start">The start.</param>
        /// <param name="stop">The stop.</param>
        /// <param name="brandConfig">if set to <c>true</c> [brand configuration].</param>
        public void AddData(DataTable employees, DataTable data, DateTime start, DateTime stop, bool brandConfig)
        {
            //Logo da empresa
            try
            {
                // The logo is replaced when brandConfig is set or when the configured logo differs
                // from "logologic.png". Otherwise the image embedded in the resources stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // The stored company picture is tried first. If it yields no bitmap, the
                    // configured CompanyLogo file is used instead.
                    var bmpPicture = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (bmpPicture != null)
                    {
                        xrPictureBox1.Image = bmpPicture;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the logo lookup is logged, and the report goes on with whatever
                // image xrPictureBox1 already had. For example, when brandConfig is false and
                // CompanyLogo is null, the Equals call throws, and the exception ends up here.
                Log.Error("addData: " + ex.Message, ex);
            }

            // Printed in the page footer next to the user caption.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // The dates are always printed as day-month-year, whatever the current culture is.
            xrLabelStartDate.Text = start.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text = stop.ToString("dd-MM-yyyy");
            // Both tables are copied, so the report keeps working on its own snapshot while the
            // caller's tables stay as they were.
            result = data.Copy();
            employeeDetails = employees.Copy();
            // Binding the employee copy is what drives one DataSourceRowChanged call per employee
            // during rendering.
            DataSource = employeeDetails;

            // This pre-binds the detail band to the employee on the first data row before
            // rendering starts. If data has no rows, the pre-binding is skipped.
            if (this.result.Rows.Count > 0)
            {
                var filterExpression2 = $"idEmployees = '{this.result.Rows[0]["idEmployees"]}'";

                // FilterTable is given a fresh copy each time, so repeated filtering never shrinks the
                // stored result table.
                var dt1 = Utils.FilterTable(this.result.Copy(), filterExpression2);

                // This binding is replaced again by the row-changed handler for each employee row.
                DetailReport.DataSource = dt1;
            }
        }

        //set your data table in here 
        private void EmplDayResumeMovsXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // Each employee row rebinds the day-detail band to only that employee's rows, matched
            // on the second column of the current employee row against the "number" column of the
            // day data. The employee table's column order therefore decides which value is
            // matched.
            var view = (DataRowView)GetCurrentRow();

            // As with the first filter, the number is quoted without escaping any quote it
            // contains.
            var filterExpression2 = $"number = '{view[1]}'";

            // Filtering a fresh copy of result leaves the stored snapshot complete for the next
            // employee.
            var dt1 = Utils.FilterTable(this.result.Copy(), filterExpression2);

            // Rebinding here, when the employee row changes, makes the nested band print only this
            // employee's days.
            DetailReport.DataSource = dt1;

            // The totals are recomputed from zero for every employee row, so the footer shows
            // per-employee sums and nothing carries over from the previous employee.
            decimal totalType1 = 0;
            // Each sum matches one typed column of the day table, type1 to type19, in order.
            decimal totalType2 = 0;
            decimal totalType3 = 0;
            decimal totalType4 = 0;
            decimal totalType5 = 0;
            decimal totalType6 = 0;
            decimal totalType7 = 0;
            decimal totalType8 = 0;
            decimal totalType9 = 0;
            decimal totalType10 = 0;
            decimal totalType11 = 0;
            decimal totalType12 = 0;
            decimal totalType13 = 0;
            decimal totalType14 = 0;
            decimal totalType15 = 0;
            decimal totalType16 = 0;
            decimal totalType17 = 0;
            decimal totalType18 = 0;
            decimal totalType19 = 0;
            // Summed from its own totalExtraHours column, not derived from the nineteen typed
            // sums.
            decimal totalExtr = 0;

            // Every cell is read as text, any comma is turned into a point, and the result is
            // parsed with the invariant culture. A value written with a comma decimal separator,
            // such as "1,5", therefore counts as 1.5. An empty or null cell makes decimal.Parse
            // throw, and the exception escapes this handler.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
               // Example: two day rows with type1 "1,5" and "2" become "1.5" and "2" and sum to
               // 3.5. A value that also holds a thousands point, such as "1.234,5", becomes
               // "1.234.5", which decimal.Parse rejects with a FormatException.
               totalType1 += decimal.Parse(dt1.Rows[i]["type1"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType2 += decimal.Parse(dt1.Rows[i]["type2"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType3 += decimal.Parse(dt1.Rows[i]["type3"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType4 += decimal.Parse(dt1.Rows[i]["type4"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType5 += decimal.Parse(dt1.Rows[i]["type5"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType6 += decimal.Parse(dt1.Rows[i]["type6"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType7 += decimal.Parse(dt1.Rows[i]["type7"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType8 += decimal.Parse(dt1.Rows[i]["type8"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType9 += decimal.Parse(dt1.Rows[i]["type9"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType10 += decimal.Parse(dt1.Rows[i]["type10"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType11 += decimal.Parse(dt1.Rows[i]["type11"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType12 += decimal.Parse(dt1.Rows[i]["type12"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType13 += decimal.Parse(dt1.Rows[i]["type13"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType14 += decimal.Parse(dt1.Rows[i]["type14"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType15 += decimal.Parse(dt1.Rows[i]["type15"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType16 += decimal.Parse(dt1.Rows[i]["type16"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType17 += decimal.Parse(dt1.Rows[i]["type17"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType18 += decimal.Parse(dt1.Rows[i]["type18"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalType19 += decimal.Parse(dt1.Rows[i]["type19"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
               totalExtr += decimal.Parse(dt1.Rows[i]["totalExtraHours"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            }

            // The order here must follow the footer row, xrTableRow3. The type1 to type13 totals
            // fill the plain numbered cells in row order. type14 goes to the holidays cell, type15
            // to Sundays, type16 to Saturdays, and type17 to type19 to the three night cells. A
            // column added to the day detail needs its own total and its own cell here.
            this.xrTableCell15.Text = totalType1.ToString();
            // ToString uses the current culture, so the printed decimal separator follows the
            // machine's settings even though parsing used the invariant culture.
            this.xrTableCell16.Text = totalType2.ToString();
            this.xrTableCell17.Text = totalType3.ToString();
            this.xrTableCell21.Text = totalType4.ToString();
            this.xrTableCell22.Text = totalType5.ToString();
            this.xrTableCell23.Text = totalType6.ToString();
            this.xrTableCell25.Text = totalType7.ToString();
            this.xrTableCell35.Text = totalType8.ToString();
            this.xrTableCell28.Text = totalType9.ToString();
            this.xrTableCell44.Text = totalType10.ToString();
            this.xrTableCell45.Text = totalType11.ToString();
            this.xrTableCell46.Text = totalType12.ToString();
            this.xrTableCell47.Text = totalType13.ToString();
            this.xrTableCellTotalWorkOnHolidays.Text = totalType14.ToString();
            this.xrTableCellTotalWorkOnSundays.Text = totalType15.ToString();
            this.xrTableCellTotalWorkOnSaturdays.Text = totalType16.ToString();
            this.xrTableCellTotalFirstExtraHourNight.Text = totalType17.ToString();
            this.xrTableCellTotalSecondExtraHourNight.Text = totalType18.ToString();
            this.xrTableCellTotalOnDayOffNight.Text = totalType19.ToString();
            // The overall sum goes to the last footer cell, under the "Total" heading and the
            // detail's totalExtraHours column.
            this.xrTableCell27.Text = totalExtr.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-owned components are disposed here. The copied DataTables and the logo
            // bitmap are not disposed in this method.
            if (disposing && (components != null))
            {
                // Disposes the designer components container when it has been set.
                components.Dispose();
            }
            // The base report is always disposed, whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a ReportHeader with the two logos, title and date range, the
        /// employee Detail band, the nested day band, and a PageFooter with the print time, user
        /// and page numbers. The page is A4 landscape (1169 by 827 report units) with fixed
        /// margins. The DetailReport page-break setting starts each employee after the first on a
        /// new page. The last event hookup connects DataSourceRowChanged to the handler; without
        /// it, no per-employee filtering or footer totals would happen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeesExtraHoursParamXtraReport));
            this.Detail = new DetailBand();
            this.xrLabel10 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell33 = new XRTableCell();
            this.xrTableCellNumber = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell26 = new XRTableCell();
            this.xrTableCell31 = new XRTableCell();
            this.xrTableCell30 = new XRTableCell();
            this.xrTableCell29 = new XRTableCell();
            this.xrTableCell24 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableCell34 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableCell40 = new XRTableCell();
            this.xrTableCell41 = new XRTableCell();
            this.xrTableCell42 = new XRTableCell();
            this.xrTableCell43 = new XRTableCell();
            this.xrTableCell49 = new XRTableCell();
            this.xrTableCell52 = new XRTableCell();
            this.xrTableCell53 = new XRTableCell();
            this.xrTableCell14 = new XRTableCell();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell20 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableCell18 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell32 = new XRTableCell();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableCell37 = new XRTableCell();
            this.xrTableCell39 = new XRTableCell();
            this.xrTableCell38 = new XRTableCell();
            this.xrTableCell36 = new XRTableCell();
            this.xrTableCell48 = new XRTableCell();
            this.xrTableCell50 = new XRTableCell();
            this.xrTableCell51 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrLabelStopDate = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabelStartDate = new XRLabel();
            this.xrLabelReportTitle = new XRLabel();
            this.xrLabel_report = new XRLabel();
            this.xrPictureBox3 = new XRPictureBox();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrLabel5 = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.DetailReport = new DetailReportBand();
            this.Detail1 = new DetailBand();
            this.GroupHeader1 = new GroupHeaderBand();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrTable3 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell15 = new XRTableCell();
            this.xrTableCell16 = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell21 = new XRTableCell();
            this.xrTableCell22 = new XRTableCell();
            this.xrTableCell23 = new XRTableCell();
            this.xrTableCell25 = new XRTableCell();
            this.xrTableCell35 = new XRTableCell();
            this.xrTableCell28 = new XRTableCell();
            this.xrTableCell44 = new XRTableCell();
            this.xrTableCell45 = new XRTableCell();
            this.xrTableCell46 = new XRTableCell();
            this.xrTableCell47 = new XRTableCell();
            this.xrTableCellTotalWorkOnHolidays = new XRTableCell();
            this.xrTableCellTotalWorkOnSundays = new XRTableCell();
            this.xrTableCellTotalWorkOnSaturdays = new XRTableCell();
            this.xrTableCell27 = new XRTableCell();
            this.xrControlStyle1 = new XRControlStyle();
            this.PageFooter = new PageFooterBand();
            this.xrPageInfo1 = new XRPageInfo();
            this.xrLabel_DateHour = new XRLabel();
            this.xrLine3 = new XRLine();
            this.xrLine2 = new XRLine();
            this.xrLabel2 = new XRLabel();
            this.xrPageInfo = new XRPageInfo();
            this.xrLabelUsername = new XRLabel();
            this.xrTableCell54 = new XRTableCell();
            this.xrTableCell55 = new XRTableCell();
            this.xrTableCell56 = new XRTableCell();
            this.xrTableCell57 = new XRTableCell();
            this.xrTableCell58 = new XRTableCell();
            this.xrTableCell59 = new XRTableCell();
            this.xrTableCellTotalFirstExtraHourNight = new XRTableCell();
            this.xrTableCellTotalSecondExtraHourNight = new XRTableCell();
            this.xrTableCellTotalOnDayOffNight = new XRTableCell();
            ((System.ComponentModel.ISupportInitialize)this.xrTable2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.xrTable1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.xrTable3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel10, this.xrLabel6, this.xrLabel3, this.xrLabel8, this.xrLabel9, this.xrLabel7 });
            this.Detail.HeightF = 25F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Font = new Font("Arial", 9F);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(197.9167F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new SizeF(375.9467F, 25F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "[name]";
            this.xrLabel10.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.BorderColor = Color.Black;
            this.xrLabel6.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.xrLabel6.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(139.9166F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new SizeF(58F, 25F);
            this.xrLabel6.StylePriority.UseBorderColor = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseForeColor = false;
            this.xrLabel6.Text = "Nome:";
            this.xrLabel6.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.BorderColor = Color.Black;
            this.xrLabel3.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.xrLabel3.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(75F, 25F);
            this.xrLabel3.StylePriority.UseBorderColor = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseForeColor = false;
            this.xrLabel3.Text = "Número:";
            this.xrLabel3.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Font = new Font("Arial", 9F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(75F, 0F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new SizeF(64.91667F, 25F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "[number]";
            this.xrLabel8.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new Font("Arial", 9F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(690.5302F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new SizeF(445.4695F, 25F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "[depName]";
            this.xrLabel9.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.BorderColor = Color.Black;
            this.xrLabel7.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.xrLabel7.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(573.8635F, 0F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new SizeF(116.6667F, 25F);
            this.xrLabel7.StylePriority.UseBorderColor = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseForeColor = false;
            this.xrLabel7.Text = "Departamento:";
            this.xrLabel7.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = BorderSide.All;
            this.xrTable2.Font = new Font("Times New Roman", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.OddStyleName = "xrControlStyle1";
            this.xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable2.SizeF = new SizeF(1136F, 25F);
            this.xrTable2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell33, this.xrTableCellNumber, this.xrTableCell9, this.xrTableCell26, this.xrTableCell31, this.xrTableCell30,
                this.xrTableCell29, this.xrTableCell24, this.xrTableCell6, this.xrTableCell10, this.xrTableCell34, this.xrTableCell12,
                this.xrTableCell40, this.xrTableCell41, this.xrTableCell42, this.xrTableCell43, this.xrTableCell49, this.xrTableCell52,
                this.xrTableCell53, this.xrTableCell57, this.xrTableCell58, this.xrTableCell59, this.xrTableCell14 });
            this.xrTableRow2.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell33.Font = new Font("Arial", 8F);
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell33.StylePriority.UseBorders = false;
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.StylePriority.UseTextAlignment = false;
            this.xrTableCell33.Text = "[week]";
            this.xrTableCell33.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell33.Weight = 0.06444444444444444D;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellNumber.Font = new Font("Arial", 8F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseBorders = false;
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[date!dd-MM-yyyy]";
            this.xrTableCellNumber.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.10222222222222223D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell9.Font = new Font("Arial", 8F);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.Text = "[weekDayName]";
            this.xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.03666666666666667D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell26.Font = new Font("Arial", 8F);
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell26.StylePriority.UseBorders = false;
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.Text = "[type1]";
            this.xrTableCell26.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell26.Weight = 0.07777777777777778D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell31.Font = new Font("Arial", 8F);
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell31.StylePriority.UseBorders = false;
            this.xrTableCell31.StylePriority.UseFont = false;
            this.xrTableCell31.Text = "[type2]";
            this.xrTableCell31.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell31.Weight = 0.07777777777777778D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell30.Font = new Font("Arial", 8F);
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell30.StylePriority.UseBorders = false;
            this.xrTableCell30.StylePriority.UseFont = false;
            this.xrTableCell30.Text = "[type3]";
            this.xrTableCell30.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell30.Weight = 0.0777777777777778D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell29.Font = new Font("Arial", 8F);
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell29.StylePriority.UseBorders = false;
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.Text = "[type4]";
            this.xrTableCell29.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell29.Weight = 0.07777777777777775D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell24.Font = new Font("Arial", 8F);
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell24.StylePriority.UseBorders = false;
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.Text = "[type5]";
            this.xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell24.Weight = 0.07777777777777779D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell6.Font = new Font("Arial", 8F);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell6.StylePriority.UseBorders = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.Text = "[type6]";
            this.xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.07777777777777778D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell10.Font = new Font("Arial", 8F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.Text = "[type7]";
            this.xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell10.Weight = 0.07777777777777778D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell34.Font = new Font("Arial", 8F);
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell34.StylePriority.UseBorders = false;
            this.xrTableCell34.StylePriority.UseFont = false;
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "[type8]";
            this.xrTableCell34.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell34.Weight = 0.07777777777777778D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell12.Font = new Font("Arial", 8F);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell12.StylePriority.UseBorders = false;
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "[type9]";
            this.xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell12.Weight = 0.07722222222222222D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell40.Font = new Font("Arial", 8F);
            this.xrTableCell40.Multiline = true;
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell40.StylePriority.UseBorders = false;
            this.xrTableCell40.StylePriority.UseFont = false;
            this.xrTableCell40.StylePriority.UseTextAlignment = false;
            this.xrTableCell40.Text = "[type10]";
            this.xrTableCell40.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell40.Weight = 0.07722222222222222D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell41.Font = new Font("Arial", 8F);
            this.xrTableCell41.Multiline = true;
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell41.StylePriority.UseBorders = false;
            this.xrTableCell41.StylePriority.UseFont = false;
            this.xrTableCell41.StylePriority.UseTextAlignment = false;
            this.xrTableCell41.Text = "[type11]";
            this.xrTableCell41.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell41.Weight = 0.07722222222222222D;
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell42.Font = new Font("Arial", 8F);
            this.xrTableCell42.Multiline = true;
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell42.StylePriority.UseBorders = false;
            this.xrTableCell42.StylePriority.UseFont = false;
            this.xrTableCell42.StylePriority.UseTextAlignment = false;
            this.xrTableCell42.Text = "[type12]";
            this.xrTableCell42.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell42.Weight = 0.07722222222222222D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell43.Font = new Font("Arial", 8F);
            this.xrTableCell43.Multiline = true;
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell43.StylePriority.UseBorders = false;
            this.xrTableCell43.StylePriority.UseFont = false;
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.Text = "[type13]";
            this.xrTableCell43.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell43.Weight = 0.07722222222222222D;
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell49.Font = new Font("Arial", 8F);
            this.xrTableCell49.Multiline = true;
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell49.StylePriority.UseBorders = false;
            this.xrTableCell49.StylePriority.UseFont = false;
            this.xrTableCell49.StylePriority.UseTextAlignment = false;
            this.xrTableCell49.Text = "[type14]";
            this.xrTableCell49.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell49.Weight = 0.07722222222222222D;
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell52.Font = new Font("Arial", 8F);
            this.xrTableCell52.Multiline = true;
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell52.StylePriority.UseBorders = false;
            this.xrTableCell52.StylePriority.UseFont = false;
            this.xrTableCell52.StylePriority.UseTextAlignment = false;
            this.xrTableCell52.Text = "[type15]";
            this.xrTableCell52.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell52.Weight = 0.07722222222222222D;
            // 
            // xrTableCell53
            // 
            this.xrTableCell53.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell53.Font = new Font("Arial", 8F);
            this.xrTableCell53.Multiline = true;
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell53.StylePriority.UseBorders = false;
            this.xrTableCell53.StylePriority.UseFont = false;
            this.xrTableCell53.StylePriority.UseTextAlignment = false;
            this.xrTableCell53.Text = "[type16]";
            this.xrTableCell53.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell53.Weight = 0.07722222222222222D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell14.Font = new Font("Arial", 8F);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell14.StylePriority.UseBorders = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.Text = "[totalExtraHours]";
            this.xrTableCell14.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell14.Weight = 0.09722222222222222D;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = Color.WhiteSmoke;
            this.xrTable1.BorderColor = Color.FromArgb(64, 64, 64);
            this.xrTable1.Borders = BorderSide.All;
            this.xrTable1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrTable1.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(1136F, 33F);
            this.xrTable1.StylePriority.UseBackColor = false;
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseForeColor = false;
            this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell4, this.xrTableCell1, this.xrTableCell20, this.xrTableCell8, this.xrTableCell13, this.xrTableCell18,
                this.xrTableCell19, this.xrTableCell2, this.xrTableCell3, this.xrTableCell32, this.xrTableCell11, this.xrTableCell37,
                this.xrTableCell39, this.xrTableCell38, this.xrTableCell36, this.xrTableCell48, this.xrTableCell50, this.xrTableCell51,
                this.xrTableCell54, this.xrTableCell55, this.xrTableCell56, this.xrTableCell7 });
            this.xrTableRow1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow1.StylePriority.UseFont = false;
            this.xrTableRow1.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BorderColor = Color.Black;
            this.xrTableCell4.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "Semana";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.06444444444444444D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.BorderColor = Color.Black;
            this.xrTableCell1.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Text = "Data";
            this.xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.1388888888888889D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.BorderColor = Color.Black;
            this.xrTableCell20.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell20.StylePriority.UseBorderColor = false;
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.Text = "Padrão";
            this.xrTableCell20.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell20.Weight = 0.07777777777777778D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.BorderColor = Color.Black;
            this.xrTableCell8.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.StylePriority.UseBorderColor = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.Text = "1ª Hr Extr";
            this.xrTableCell8.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 0.07777777777777778D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.BorderColor = Color.Black;
            this.xrTableCell13.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell13.StylePriority.UseBorderColor = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.Text = "2ª Hr Extr";
            this.xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell13.Weight = 0.0777777777777778D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.BorderColor = Color.Black;
            this.xrTableCell18.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell18.StylePriority.UseBorderColor = false;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Text = "3ª Hr Extr";
            this.xrTableCell18.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell18.Weight = 0.07777777777777775D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.BorderColor = Color.Black;
            this.xrTableCell19.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell19.StylePriority.UseBorderColor = false;
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.Text = "Sábado";
            this.xrTableCell19.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell19.Weight = 0.07777777777777778D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BorderColor = Color.Black;
            this.xrTableCell2.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Text = "Domingo";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.07777777777777777D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.BorderColor = Color.Black;
            this.xrTableCell3.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.Text = "Feriados";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.07777777777777778D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.BorderColor = Color.Black;
            this.xrTableCell32.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell32.StylePriority.UseBorderColor = false;
            this.xrTableCell32.StylePriority.UseFont = false;
            this.xrTableCell32.StylePriority.UseTextAlignment = false;
            this.xrTableCell32.Text = "Diurnas";
            this.xrTableCell32.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell32.Weight = 0.07777777777777778D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.BorderColor = Color.Black;
            this.xrTableCell11.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell11.StylePriority.UseBorderColor = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.Text = "Extra noturnas";
            this.xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell11.Weight = 0.07722222222222222D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.BorderColor = Color.Black;
            this.xrTableCell37.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell37.Multiline = true;
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell37.StylePriority.UseBorderColor = false;
            this.xrTableCell37.StylePriority.UseFont = false;
            this.xrTableCell37.StylePriority.UseTextAlignment = false;
            this.xrTableCell37.Text = "Noturnas";
            this.xrTableCell37.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell37.Weight = 0.07722222222222222D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.BorderColor = Color.Black;
            this.xrTableCell39.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell39.Multiline = true;
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell39.StylePriority.UseBorderColor = false;
            this.xrTableCell39.StylePriority.UseFont = false;
            this.xrTableCell39.StylePriority.UseTextAlignment = false;
            this.xrTableCell39.Text = "Até ao limite";
            this.xrTableCell39.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell39.Weight = 0.07722222222222222D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.BorderColor = Color.Black;
            this.xrTableCell38.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell38.Multiline = true;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell38.StylePriority.UseBorderColor = false;
            this.xrTableCell38.StylePriority.UseFont = false;
            this.xrTableCell38.StylePriority.UseTextAlignment = false;
            this.xrTableCell38.Text = "Após limite";
            this.xrTableCell38.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell38.Weight = 0.07722222222222222D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.BorderColor = Color.Black;
            this.xrTableCell36.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell36.Multiline = true;
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell36.StylePriority.UseBorderColor = false;
            this.xrTableCell36.StylePriority.UseFont = false;
            this.xrTableCell36.StylePriority.UseTextAlignment = false;
            this.xrTableCell36.Text = "Em folga";
            this.xrTableCell36.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell36.Weight = 0.07722222222222222D;
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.BorderColor = Color.Black;
            this.xrTableCell48.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell48.Multiline = true;
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell48.StylePriority.UseBorderColor = false;
            this.xrTableCell48.StylePriority.UseFont = false;
            this.xrTableCell48.StylePriority.UseTextAlignment = false;
            this.xrTableCell48.Text = "Em feriado";
            this.xrTableCell48.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell48.Weight = 0.07722222222222222D;
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.BorderColor = Color.Black;
            this.xrTableCell50.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell50.Multiline = true;
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell50.StylePriority.UseBorderColor = false;
            this.xrTableCell50.StylePriority.UseFont = false;
            this.xrTableCell50.StylePriority.UseTextAlignment = false;
            this.xrTableCell50.Text = "Em Domingos";
            this.xrTableCell50.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell50.Weight = 0.07722222222222222D;
            // 
            // xrTableCell51
            // 
            this.xrTableCell51.BorderColor = Color.Black;
            this.xrTableCell51.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell51.Multiline = true;
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell51.StylePriority.UseBorderColor = false;
            this.xrTableCell51.StylePriority.UseFont = false;
            this.xrTableCell51.StylePriority.UseTextAlignment = false;
            this.xrTableCell51.Text = "Em Sábados";
            this.xrTableCell51.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell51.Weight = 0.07722222222222222D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BorderColor = Color.Black;
            this.xrTableCell7.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.Text = "Total";
            this.xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 0.09722222222222222D;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 11F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xrLabelStopDate, this.xrLabel12, this.xrLabelStartDate, this.xrLabelReportTitle, this.xrLabel_report, this.xrPictureBox3, this.xrPictureBox1, this.xrLabel5 });
            this.ReportHeader.HeightF = 109.1042F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabelStopDate
            // 
            this.xrLabelStopDate.BackColor = Color.WhiteSmoke;
            this.xrLabelStopDate.Font = new Font("Arial", 9.75F);
            this.xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(197.03F, 92.06251F);
            this.xrLabelStopDate.Name = "xrLabelStopDate";
            this.xrLabelStopDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStopDate.SizeF = new SizeF(938.9697F, 17.04167F);
            this.xrLabelStopDate.StylePriority.UseBackColor = false;
            this.xrLabelStopDate.StylePriority.UseFont = false;
            this.xrLabelStopDate.Text = "xrLabelStopDate";
            this.xrLabelStopDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.BackColor = Color.WhiteSmoke;
            this.xrLabel12.Font = new Font("Arial", 9.75F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(161.6133F, 92.06251F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new SizeF(35.41667F, 17F);
            this.xrLabel12.StylePriority.UseBackColor = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "a";
            this.xrLabel12.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabelStartDate
            // 
            this.xrLabelStartDate.BackColor = Color.WhiteSmoke;
            this.xrLabelStartDate.Font = new Font("Arial", 9.75F);
            this.xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(35.41667F, 92.06251F);
            this.xrLabelStartDate.Name = "xrLabelStartDate";
            this.xrLabelStartDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStartDate.SizeF = new SizeF(126.0833F, 17F);
            this.xrLabelStartDate.StylePriority.UseBackColor = false;
            this.xrLabelStartDate.StylePriority.UseFont = false;
            this.xrLabelStartDate.StylePriority.UseTextAlignment = false;
            this.xrLabelStartDate.Text = "xrLabelStartDate";
            this.xrLabelStartDate.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(660.7501F, 37.08334F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Horas Extra Caracterizadas";
            this.xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new Font("Arial", 14.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(660.7502F, 10.00001F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(1078.083F, 10.00001F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.00001F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrLabel5
            // 
            this.xrLabel5.BackColor = Color.WhiteSmoke;
            this.xrLabel5.Font = new Font("Arial", 9.75F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 92.06251F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(35.41667F, 17F);
            this.xrLabel5.StylePriority.UseBackColor = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "De:";
            this.xrLabel5.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 13F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new Band[] { this.Detail1, this.GroupHeader1, this.GroupFooter1 });
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            this.DetailReport.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailReport.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            this.DetailReport.Tag = "dayDetails";
            this.DetailReport.TextAlignment = TextAlignment.TopLeft;
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new XRControl[] { this.xrTable2 });
            this.Detail1.HeightF = 25F;
            this.Detail1.Name = "Detail1";
            this.Detail1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail1.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.xrTable1 });
            this.GroupHeader1.HeightF = 33F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.RepeatEveryPage = true;
            this.GroupHeader1.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xrTable3 });
            this.GroupFooter1.HeightF = 27F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupFooter1.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            this.GroupFooter1.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            this.xrTable3.Borders = BorderSide.All;
            this.xrTable3.Font = new Font("Times New Roman", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(47.52098F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.OddStyleName = "xrControlStyle1";
            this.xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable3.Rows.AddRange(new XRTableRow[] { this.xrTableRow3 });
            this.xrTable3.SizeF = new SizeF(1088.479F, 27F);
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
                this.xrTableCell5, this.xrTableCell15, this.xrTableCell16, this.xrTableCell17, this.xrTableCell21, this.xrTableCell22,
                this.xrTableCell23, this.xrTableCell25, this.xrTableCell35, this.xrTableCell28, this.xrTableCell44, this.xrTableCell45,
                this.xrTableCell46, this.xrTableCell47, this.xrTableCellTotalWorkOnHolidays, this.xrTableCellTotalWorkOnSundays,
                this.xrTableCellTotalWorkOnSaturdays, this.xrTableCellTotalFirstExtraHourNight, this.xrTableCellTotalSecondExtraHourNight,
                this.xrTableCellTotalOnDayOffNight, this.xrTableCell27 });
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow3.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.BackColor = Color.WhiteSmoke;
            this.xrTableCell5.BorderColor = Color.Black;
            this.xrTableCell5.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell5.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableCell5.ForeColor = Color.FromArgb(64, 64, 64);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseForeColor = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "Totais:";
            this.xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.1784173927300623D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell15.Font = new Font("Arial", 8F);
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell15.StylePriority.UseBorders = false;
            this.xrTableCell15.StylePriority.UseFont = false;
            this.xrTableCell15.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell15.Weight = 0.09991394798652134D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell16.Font = new Font("Arial", 8F);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell16.StylePriority.UseBorders = false;
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell16.Weight = 0.09991307536712955D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell17.Font = new Font("Arial", 8F);
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell17.Weight = 0.09991395129183217D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell21.Font = new Font("Arial", 8F);
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell21.StylePriority.UseBorders = false;
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell21.Weight = 0.09991394756062867D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell22.Font = new Font("Arial", 8F);
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell22.StylePriority.UseBorders = false;
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell22.Weight = 0.09991352214768656D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell23.Font = new Font("Arial", 8F);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell23.StylePriority.UseBorders = false;
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell23.Weight = 0.09991352423906856D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell25.Font = new Font("Arial", 8F);
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell25.StylePriority.UseBorders = false;
            this.xrTableCell25.StylePriority.UseFont = false;
            this.xrTableCell25.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell25.Weight = 0.09991389436041685D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell35.Font = new Font("Arial", 8F);
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell35.StylePriority.UseBorders = false;
            this.xrTableCell35.StylePriority.UseFont = false;
            this.xrTableCell35.StylePriority.UseTextAlignment = false;
            this.xrTableCell35.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell35.Weight = 0.09991352608840343D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell28.Font = new Font("Arial", 8F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Padding = new PaddingInfo(2, 2, 0, 0, 96F);
            this.xrTableCell28.StylePriority.UseBorders = false;
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            this.xrTableCell28.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell28.Weight = 0.09919974420873012D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell44.Font = new Font("Arial", 8F);
            this.xrTableCell44.Multiline = true;
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell44.StylePriority.UseBorders = false;
            this.xrTableCell44.StylePriority.UseFont = false;
            this.xrTableCell44.StylePriority.UseTextAlignment = false;
            this.xrTableCell44.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell44.Weight = 0.09920070322323869D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell45.Font = new Font("Arial", 8F);
            this.xrTableCell45.Multiline = true;
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell45.StylePriority.UseBorders = false;
            this.xrTableCell45.StylePriority.UseFont = false;
            this.xrTableCell45.StylePriority.UseTextAlignment = false;
            this.xrTableCell45.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell45.Weight = 0.09919931687762054D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell46.Font = new Font("Arial", 8F);
            this.xrTableCell46.Multiline = true;
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell46.StylePriority.UseBorders = false;
            this.xrTableCell46.StylePriority.UseFont = false;
            this.xrTableCell46.StylePriority.UseTextAlignment = false;
            this.xrTableCell46.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell46.Weight = 0.09919984746314635D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell47.Font = new Font("Arial", 8F);
            this.xrTableCell47.Multiline = true;
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell47.StylePriority.UseBorders = false;
            this.xrTableCell47.StylePriority.UseFont = false;
            this.xrTableCell47.StylePriority.UseTextAlignment = false;
            this.xrTableCell47.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell47.Weight = 0.09920016760675827D;
            // 
            // xrTableCellTotalWorkOnHolidays
            // 
            this.xrTableCellTotalWorkOnHolidays.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalWorkOnHolidays.Font = new Font("Arial", 8F);
            this.xrTableCellTotalWorkOnHolidays.Multiline = true;
            this.xrTableCellTotalWorkOnHolidays.Name = "xrTableCellTotalWorkOnHolidays";
            this.xrTableCellTotalWorkOnHolidays.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalWorkOnHolidays.StylePriority.UseBorders = false;
            this.xrTableCellTotalWorkOnHolidays.StylePriority.UseFont = false;
            this.xrTableCellTotalWorkOnHolidays.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalWorkOnHolidays.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalWorkOnHolidays.Weight = 0.09919974677351823D;
            // 
            // xrTableCellTotalWorkOnSundays
            // 
            this.xrTableCellTotalWorkOnSundays.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalWorkOnSundays.Font = new Font("Arial", 8F);
            this.xrTableCellTotalWorkOnSundays.Multiline = true;
            this.xrTableCellTotalWorkOnSundays.Name = "xrTableCellTotalWorkOnSundays";
            this.xrTableCellTotalWorkOnSundays.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalWorkOnSundays.StylePriority.UseBorders = false;
            this.xrTableCellTotalWorkOnSundays.StylePriority.UseFont = false;
            this.xrTableCellTotalWorkOnSundays.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalWorkOnSundays.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalWorkOnSundays.Weight = 0.0992002784145132D;
            // 
            // xrTableCellTotalWorkOnSaturdays
            // 
            this.xrTableCellTotalWorkOnSaturdays.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalWorkOnSaturdays.Font = new Font("Arial", 8F);
            this.xrTableCellTotalWorkOnSaturdays.Multiline = true;
            this.xrTableCellTotalWorkOnSaturdays.Name = "xrTableCellTotalWorkOnSaturdays";
            this.xrTableCellTotalWorkOnSaturdays.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalWorkOnSaturdays.StylePriority.UseBorders = false;
            this.xrTableCellTotalWorkOnSaturdays.StylePriority.UseFont = false;
            this.xrTableCellTotalWorkOnSaturdays.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalWorkOnSaturdays.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalWorkOnSaturdays.Weight = 0.09920027841451319D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell27.Font = new Font("Arial", 8F);
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell27.StylePriority.UseBorders = false;
            this.xrTableCell27.StylePriority.UseFont = false;
            this.xrTableCell27.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell27.Weight = 0.1248919845113827D;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = Color.Gainsboro;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] { this.xrPageInfo1, this.xrLabel_DateHour, this.xrLine3, this.xrLine2, this.xrLabel2, this.xrPageInfo, this.xrLabelUsername });
            this.PageFooter.HeightF = 30.99999F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new SizeF(275.3106F, 21.45835F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 7.999992F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            this.xrLabel_DateHour.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = Color.Black;
            this.xrLine3.ForeColor = Color.FromArgb(231, 60, 49);
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new SizeF(1136F, 8F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(579.7496F, 7.999992F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new SizeF(33.33331F, 23F);
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(613.0829F, 7.999992F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(88.54187F, 23F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Utilizador:";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(1013.083F, 7.999992F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new SizeF(122.9168F, 23F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(701.6248F, 7.999992F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new SizeF(311.4582F, 23F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.BorderColor = Color.Black;
            this.xrTableCell54.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell54.Multiline = true;
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell54.StylePriority.UseBorderColor = false;
            this.xrTableCell54.StylePriority.UseFont = false;
            this.xrTableCell54.StylePriority.UseTextAlignment = false;
            this.xrTableCell54.Text = "1ª HE Noturna";
            this.xrTableCell54.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell54.Weight = 0.07722222222222222D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.BorderColor = Color.Black;
            this.xrTableCell55.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell55.Multiline = true;
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell55.StylePriority.UseBorderColor = false;
            this.xrTableCell55.StylePriority.UseFont = false;
            this.xrTableCell55.StylePriority.UseTextAlignment = false;
            this.xrTableCell55.Text = "2ª HE Noturna";
            this.xrTableCell55.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell55.Weight = 0.07722222222222222D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.BorderColor = Color.Black;
            this.xrTableCell56.Font = new Font("Arial", 7.5F, FontStyle.Bold);
            this.xrTableCell56.Multiline = true;
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell56.StylePriority.UseBorderColor = false;
            this.xrTableCell56.StylePriority.UseFont = false;
            this.xrTableCell56.StylePriority.UseTextAlignment = false;
            this.xrTableCell56.Text = "Em folga Noturna";
            this.xrTableCell56.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell56.Weight = 0.07722222222222222D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell57.Font = new Font("Arial", 8F);
            this.xrTableCell57.Multiline = true;
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell57.StylePriority.UseBorders = false;
            this.xrTableCell57.StylePriority.UseFont = false;
            this.xrTableCell57.StylePriority.UseTextAlignment = false;
            this.xrTableCell57.Text = "[type17]";
            this.xrTableCell57.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell57.Weight = 0.07722222222222222D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell58.Font = new Font("Arial", 8F);
            this.xrTableCell58.Multiline = true;
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell58.StylePriority.UseBorders = false;
            this.xrTableCell58.StylePriority.UseFont = false;
            this.xrTableCell58.StylePriority.UseTextAlignment = false;
            this.xrTableCell58.Text = "[type18]";
            this.xrTableCell58.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell58.Weight = 0.07722222222222222D;
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCell59.Font = new Font("Arial", 8F);
            this.xrTableCell59.Multiline = true;
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell59.StylePriority.UseBorders = false;
            this.xrTableCell59.StylePriority.UseFont = false;
            this.xrTableCell59.StylePriority.UseTextAlignment = false;
            this.xrTableCell59.Text = "[type19]";
            this.xrTableCell59.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell59.Weight = 0.07722222222222222D;
            // 
            // xrTableCellTotalFirstExtraHourNight
            // 
            this.xrTableCellTotalFirstExtraHourNight.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalFirstExtraHourNight.Font = new Font("Arial", 8F);
            this.xrTableCellTotalFirstExtraHourNight.Multiline = true;
            this.xrTableCellTotalFirstExtraHourNight.Name = "xrTableCellTotalFirstExtraHourNight";
            this.xrTableCellTotalFirstExtraHourNight.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalFirstExtraHourNight.StylePriority.UseBorders = false;
            this.xrTableCellTotalFirstExtraHourNight.StylePriority.UseFont = false;
            this.xrTableCellTotalFirstExtraHourNight.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalFirstExtraHourNight.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalFirstExtraHourNight.Weight = 0.09920027841451319D;
            // 
            // xrTableCellTotalSecondExtraHourNight
            // 
            this.xrTableCellTotalSecondExtraHourNight.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalSecondExtraHourNight.Font = new Font("Arial", 8F);
            this.xrTableCellTotalSecondExtraHourNight.Multiline = true;
            this.xrTableCellTotalSecondExtraHourNight.Name = "xrTableCellTotalSecondExtraHourNight";
            this.xrTableCellTotalSecondExtraHourNight.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalSecondExtraHourNight.StylePriority.UseBorders = false;
            this.xrTableCellTotalSecondExtraHourNight.StylePriority.UseFont = false;
            this.xrTableCellTotalSecondExtraHourNight.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalSecondExtraHourNight.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalSecondExtraHourNight.Weight = 0.09920027841451319D;
            // 
            // xrTableCellTotalOnDayOffNight
            // 
            this.xrTableCellTotalOnDayOffNight.Borders = BorderSide.Right | BorderSide.Bottom;
            this.xrTableCellTotalOnDayOffNight.Font = new Font("Arial", 8F);
            this.xrTableCellTotalOnDayOffNight.Multiline = true;
            this.xrTableCellTotalOnDayOffNight.Name = "xrTableCellTotalOnDayOffNight";
            this.xrTableCellTotalOnDayOffNight.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellTotalOnDayOffNight.StylePriority.UseBorders = false;
            this.xrTableCellTotalOnDayOffNight.StylePriority.UseFont = false;
            this.xrTableCellTotalOnDayOffNight.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotalOnDayOffNight.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellTotalOnDayOffNight.Weight = 0.09920027841451319D;
            // 
            // EmployeesExtraHoursParamXtraReport
            // 
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.ReportHeader, this.BottomMargin, this.DetailReport, this.PageFooter });
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(17, 16, 11, 13);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] { this.xrControlStyle1 });
            this.Version = "20.1";
            this.DataSourceRowChanged += new DataSourceRowEventHandler(this.EmplDayResumeMovsXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)this.xrTable2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.xrTable1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.xrTable3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
