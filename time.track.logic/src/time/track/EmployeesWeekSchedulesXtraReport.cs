/*
 * Fills a landscape weekly-schedule report, one row per employee with a column per weekday. The
 * constructor builds the layout, sets localized texts and may switch the number column's binding.
 * The caller then runs addData, which sets the logo, header texts, weekday column titles and
 * finally the DataSource. While rows print, the row-changed handler recolours the seven day cells
 * from each row's "weekInfo" Hashtable.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using time.track.logic;
using DevExpress.XtraPrinting;
using time.track.logic.Resources.Localization;
using time.track.utils;

namespace time.track
{
    public partial class EmployeesWeekSchedulesXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters, database access and logged-in user that the constructor and
        /// addData read.
        /// </summary>
        private readonly Logic _logic;
        
        public EmployeesWeekSchedulesXtraReport(Logic logic)
        {
            // Must run first, because it creates the controls the next call writes to.
            InitializeComponent();
            InitializeLanguageResource();

            _logic = logic;
            // Replaces the designer's "[number]" binding so the first column shows the
            // rhEmployeeNumber field instead.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
        }


        /// <summary>
        /// Overwrites designer defaults with localized strings; the weekday titles set here are
        /// replaced again when addData runs.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrLabelReportTitle.Text =        Resx.WeekReport;
            xrTableCell75.Text =             Resx.Name + ":";
            xrLabel_report.Text =            Resx.Report;
            xrLabel_DateHour.Text =          Resx.DateHour;
            xrLabel5.Text =                  Resx.User + ":";
            
            xrTableCellDaySeg.Text =      Resx.Monday3;
            xrTableCellDayTer.Text =      Resx.Tuesday3;
            xrTableCellDayQua.Text =      Resx.Wednesday3;
            xrTableCellDayQui.Text =      Resx.Thursday3;
            xrTableCellDaySex.Text =      Resx.Friday3;
            xrTableCellDaySab.Text =      Resx.Saturday3;
            xrTableCellDayDom.Text =      Resx.Sunday3;
            xrPageInfo.Format =           Resx.Page0Of1;
        }


        public void addData(DataTable data, string weekInterval, int year, Hashtable daysDescription, string title, bool brandConfig)
        {
            try
            {
                // The logo is replaced only when brandConfig is set or the configured logo name
                // differs from "logologic.png"; otherwise the designer image stays. Any failure
                // here is logged and the report still builds.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // Tries the "company.jpg" picture stored under a fixed identifier first, and
                    // falls back to the picture named by CompanyLogo when that conversion yields
                    // null.
                    Bitmap logoImg = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (logoImg != null)
                        xrPictureBox1.Image = logoImg;
                    else
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("addData: " + ex.Message, ex);
            }

            // An empty title keeps the localized title set in the constructor.
            if (title != "")
                xrLabelReportTitle.Text = title;

            // Turns the placeholder markup into HTML, e.g. "%b%Total%b2%\nNext" becomes
            // "<b>Total</b><br>Next".
            xrRichTextCustomText.Html= _logic.Parameters.ParametersDto.CustomReportHeaderText.Replace("\n", "<br>")
                                                                                       .Replace("%br%", "<br>")
                                                                                       .Replace("%b%", "<b>")
                                                                                       .Replace("%b2%", "</b>")
                                                                                       .Replace("%i%", "<i>")
                                                                                       .Replace("%i2%", "</i>")
                                                                                       .Replace("%u%", "<u>")
                                                                                       .Replace("%u2%", "</u>");
            // Forces a 10-point size while keeping the family and style.
            xrRichTextCustomText.Font = new Font(xrRichTextCustomText.Font.FontFamily, 10, xrRichTextCustomText.Font.Style);
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelWeekInterval.Text = weekInterval + " - " + year.ToString();

            // daysDescription needs an entry for every weekday; a missing key yields null,
            // ToString throws outside the try, and addData stops before the DataSource is set.
            xrTableCellDaySeg.Text = daysDescription[DayOfWeek.Monday].ToString();
            xrTableCellDayTer.Text = daysDescription[DayOfWeek.Tuesday].ToString();
            xrTableCellDayQua.Text = daysDescription[DayOfWeek.Wednesday].ToString();
            xrTableCellDayQui.Text = daysDescription[DayOfWeek.Thursday].ToString();
            xrTableCellDaySex.Text = daysDescription[DayOfWeek.Friday].ToString();
            xrTableCellDaySab.Text = daysDescription[DayOfWeek.Saturday].ToString();
            xrTableCellDayDom.Text = daysDescription[DayOfWeek.Sunday].ToString();
            
            // Assigned last so the header texts are in place before the report binds its rows.
            base.DataSource = data;
        }



        /// <summary>
        /// Runs as the report moves to each data row, so the day-cell colours are set per employee
        /// before the Detail band prints.
        /// </summary>
        private void EmployeesWeekSchedulesXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            try
            {
                // Each data row is expected to carry a Hashtable in the "weekInfo" column; a
                // missing column, non-Hashtable value or lookup failure is logged and the day
                // cells get the default colour.
                var weekInfo = (Hashtable)((DataRowView)GetCurrentRow()).Row["weekInfo"];
                // Each weekday's colour comes from Utils.GetColorForCell, given that row's
                // Hashtable and the day.
                xrTableCellDayValueSeg.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Monday);
                xrTableCellDayValueTer.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Tuesday);
                xrTableCellDayValueQua.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Wednesday);
                xrTableCellDayValueQui.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Thursday);
                xrTableCellDayValueSex.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Friday);
                xrTableCellDayValueSab.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Saturday);
                xrTableCellDayValueDom.ForeColor = Utils.GetColorForCell(weekInfo, DayOfWeek.Sunday);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("DataSourceRowChanged: " + ex.Message, ex);
                // Resetting every cell matters because ForeColor is not reset between rows;
                // without this, colours from the previous row would carry over.
                xrTableCellDayValueSeg.ForeColor = Color.Empty;
                xrTableCellDayValueTer.ForeColor = Color.Empty;
                xrTableCellDayValueQua.ForeColor = Color.Empty;
                xrTableCellDayValueQui.ForeColor = Color.Empty;
                xrTableCellDayValueSex.ForeColor = Color.Empty;
                xrTableCellDayValueSab.ForeColor = Color.Empty;
                xrTableCellDayValueDom.ForeColor = Color.Empty;
            }
        }
    }
}
