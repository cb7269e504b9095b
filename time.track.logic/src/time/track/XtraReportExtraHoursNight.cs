/*
 * Builds a localized DevExpress report of daytime and night overtime for employees, laid out with
 * designer-created bands, tables and labels. The constructor builds and translates the controls
 * and can switch the number label to a different employee field. addData must be called next: it
 * sets the logo, title, user and period labels, then binds the main report to a copy of the
 * employee table. The detail band is bound only to the rows of the first employee found in the
 * data. The fields _logic, result and employeeDetails hold the state shared between these steps.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;
using utils = time.track.utils;

namespace time.track
{
    public partial class XtraReportExtraHoursNight : XtraReport
    {
        /// <summary>
        /// Supplies the parameters, the logged-in user and the database access used for pictures;
        /// it is set once in the constructor.
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Private copy of the hour data passed to addData, from which the detail rows are
        /// filtered.
        /// </summary>
        private DataTable result;
        /// <summary>
        /// Private copy of the employee table, used as the main report DataSource.
        /// </summary>
        private DataTable employeeDetails;
        private System.ComponentModel.IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell14;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabel10;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell24;
        private XRLabel xrLabel7;
        private XRLabel xrLabel9;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRControlStyle xrControlStyle1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCellTotalBreak;
        private XRTableCell xrTableCellTotalEffective;
        private XRTableCell xrTableCellTotalMeal;
        private XRTableCell xrTableCellTotalExtra;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel5;
        private XRPictureBox xrPictureBox1;
        private XRPictureBox xrPictureBox3;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRLabel xrLabelStartDate;
        private XRLabel xrLabel12;
        private XRLabel xrLabelStopDate;
        private XRLabel xrLabelUsername;
        private XRPageInfo xrPageInfo;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLabel xrLabel_DateHour;
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCellTotalExtraStart;
        private XRTableCell xrTableCellTotalExtraEnd;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCellTotalExtraNight;
        private XRTableCell xrTableCellTotalExtraNightStart;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCellTotalExtraNightEnd;
        private XRTableCell xrTableCellTotalWeeklyComplementaryBreakUntil8h;
        private XRTableCell xrTableCellTotalCompensatoryBreak;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell47;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCellTotalWeeklyComplementaryBreakAfter8h;
        private XRTableCell xrTableCellTotalHolidayUntil8h;
        private XRTableCell xrTableCellTotalHolidayAfter8h;
        private XRTableCell xrTableCellTotalWeeklyRequiredBreakUntil8h;
        private XRTableCell xrTableCellTotalWeeklyRequiredBreakAfter8h;
        private XRLabel xrLabel28;
        private XRLabel xrLabel27;
        private XRLabel xrLabel26;
        private XRLabel xrLabel25;
        private XRLabel xrLabel24;
        private XRLabel xrLabelCompensatoryBreakFinal;
        private XRLabel xrLabel23;
        private XRLabel xrLabelTotalPackageHoursMonth;
        private XRLabel xrLabelTotalPackageHoursBefore;
        private XRLabel xrLabelTotalPackageHoursNegative;
        private XRLabel xrLabelTotalPackageHours;
        private XRLabel xrLabelCompensatoryBreakManual;
        private XRLabel xrLabelCompensatoryBreakAvailable;
        private XRLabel xrLabelCompensatoryBreakMonth;
        private XRLabel xrLabelCompensatoryBreakBefore;
        private XRLabel xrLabel13;
        private XRLabel xrLabel11;
        private XRLabel xrLabel4;
        private XRLabel xrLabel1;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCell59;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell57;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCellTotalPackageHoursPositive;
        private XRTableCell xrTableCellTotalPackageHoursNegative;


        /// <summary>
        /// Needs a non-null logic whose Parameters and ParametersDto are set, because the
        /// constructor reads a flag from them.
        /// </summary>
        public XtraReportExtraHoursNight(Logic logic)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it assigns texts to controls that are
            // expected to exist already.
            InitializeLanguageResource();


            // Empty tables keep both fields non-null until addData replaces them.
            result = new DataTable();
            employeeDetails = new DataTable();


            _logic = logic;
            
            // With this flag, the number label shows the bound rhEmployeeNumber data field through
            // a bracketed field expression instead of its designer text.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports) xrLabel8.Text = "[rhEmployeeNumber]";

        }

        /// <summary>
        /// Overwrites the designer texts with strings from the Resx resources for the current UI
        /// culture, adding a colon where a value follows.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel2.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.OvertimeDaytimeNight;
            xrLabel3.Text = Resx.Number + ":";
            xrLabel6.Text = Resx.Name + ":";
            xrLabel7.Text = Resx.Department + ":";
            // Lower-casing uses the current culture.
            xrLabel5.Text = Resx.Of.ToLower();
            xrPageInfo.Format = Resx.Page0Of1;
        }

        /// <summary>
        /// Fills the report header and binds the data. data must have at least one row, because its
        /// first row picks the employee for the detail band. An empty table throws outside the try
        /// block.
        /// </summary>
        public void addData(DataTable employees, DataTable data, DateTime start, DateTime stop, string companyName, string title, bool brandConfig)
        {

            // A failure anywhere while loading the logo is only logged, so the report still builds
            // without a picture.
            try
            {
                
                // The logo step is skipped when brandConfig is false and the configured logo is
                // the default name. A null CompanyLogo throws here and is caught below.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // A stored picture is tried first, using fixed name and id arguments.
                    var img = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                        "99999999-9999-9999-9999-999999999999", true));

                    // If the stored picture gives no bitmap, the logo named in the parameters is
                    // loaded instead.
                    if (img != null)
                        xrPictureBox1.Image = img;
                    else
                        xrPictureBox1.Image =
                            Utils.Bytes2Bitmap(
                                _logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }


            }
            catch (Exception ex)
            {
                utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }

            // An empty title keeps the localized default set in InitializeLanguageResource.
            if (title != "") xrLabelReportTitle.Text = title;

            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // Both dates print as two-digit day, two-digit month and four-digit year, separated by
            // dashes. Any time of day is dropped.
            xrLabelStartDate.Text = start.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text = stop.ToString("dd-MM-yyyy");

            // Copies keep later changes to the caller's tables from reaching the report, and the
            // report's own changes from reaching the caller.
            result = data.Copy();
            employeeDetails = employees.Copy();

            // Sets the main data source, so the report runs over all employee rows.
            DataSource = employeeDetails;

            // Single quotes in the id are doubled, as DataTable filter syntax requires. For
            // example, an id of a'b becomes the expression idEmployee = 'a''b'.
            var strFilterExpr =
                string.Format("idEmployee = '{0}'", result.Rows[0]["idEmployee"].ToString().Replace("'", "''"));

            // The filter runs on another copy, so result keeps all of its rows.
            var dtNew = Utils.FilterTable(result.Copy(), strFilterExpr);

            // The detail band shows only the first employee's rows, even when employees holds
            // several people.
            DetailReport.DataSource = dtNew;
        }

    }
}
