/*
 * Builds a landscape daily-summary report with one block per employee. addData fills two shared
 * tables: the employee table becomes the master data source, and a copy of every day row is kept
 * in a field. When the master moves to an employee, its row-changed handler binds the nested day
 * band to that employee's rows and writes the footer totals. The nested band's own row-changed
 * handler looks up each day row's colours in the same shared table and applies them through
 * setColors. The constructor must run first, then addData, before the report is rendered, because
 * both handlers read the table that addData fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources;
using time.track.utils;
using Resources = time.track.logic.Resources;
using Localization = time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Landscape A4 report with one block per employee. Each block has the employee details, a
    /// table of day rows coloured from each row's backColor and textColor values, and a footer with
    /// the totals.
    /// </summary>
    public class EmplDayResumeMovsWithoutExtraHoursXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters (HR-number option, company logo, logged-in user) and the
        /// database access for pictures. It is set once in the constructor and read by addData.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// Holds every day row for every employee. Both row-changed handlers filter a copy of it,
        /// so it stays complete while the report moves from one employee to the next.
        /// </summary>
        DataTable result;
        /// <summary>
        /// Master data source. The Detail band prints one employee block per row, sorted ascending
        /// by the number field.
        /// </summary>
        DataTable employeeDetails;

        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private ReportHeaderBand ReportHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell3;
        private BottomMarginBand BottomMargin;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell7;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        /// <summary>
        /// Bound to the day's date formatted as dd-MM-yyyy, and it is the first cell of the day
        /// row.
        /// </summary>
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell14;
        private XRLabel xrLabel6;
        private XRLabel xrLabel3;
        private XRLabel xrLabel10;
        private XRLabel xrLabel8;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell20;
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
        /// <summary>
        /// Nested band bound to the filtered day rows. Its group header holds the column titles,
        /// its detail band holds one day row, and its group footer holds the totals table.
        /// </summary>
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRControlStyle xrControlStyle1;
        /// <summary>
        /// Footer totals table. Its cells are filled with text by the master handler, not by
        /// binding: cell 45 holds expected hours, 46 worked hours, 47 lateness and 35 absences.
        /// </summary>
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRLabel xrLabel11;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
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
        /// <summary>
        /// Prints the current date and time in the page footer, using the long pattern set on it.
        /// </summary>
        private XRPageInfo xrPageInfo1;
        private XRTableCell xrTableCell35;

        /// <summary>
        /// logic must not be null, because its parameters are read before the constructor returns.
        /// </summary>
        public EmplDayResumeMovsWithoutExtraHoursXtraReport(Logic logic)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the localized texts replace the designer's
            // default texts.
            InitializeLanguageResource();

            // Both tables start empty, so the fields are not null before addData replaces them.
            result = new DataTable();
            employeeDetails = new DataTable();

            this._logic = logic;

            // The employee number label is bound to the HR number field instead of the regular
            // number.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                // The bracketed text is a binding expression, so the master table passed to
                // addData needs an rhEmployeeNumber column when this option is on.
                xrLabel8.Text = "[rhEmployeeNumber]";
            }
        }

        /// <summary>
        /// Overwrites the designer's default texts with the current resource strings. Calling it
        /// again also resets the report title, which undoes any custom title that addData set.
        /// </summary>
        public void InitializeLanguageResource()
        {

            xrLabel_report.Text = Localization.Resx.Report;
            xrLabel_DateHour.Text = Localization.Resx.DateHour;
            xrLabel2.Text = Localization.Resx.User + ":";

            xrLabelReportTitle.Text = Localization.Resx.DaillySummary;

            xrLabel3.Text = Localization.Resx.Number + ":";
            xrLabel6.Text = Localization.Resx.Name + ":";

            xrLabel7.Text = Localization.Resx.Department + ":";

            // These lowercase words sit between the start and stop dates in the report header.
            xrLabel5.Text = Localization.Resx.Of.ToLower();
            xrLabel12.Text = Localization.Resx.To.ToLower();

            xrTableCell1.Text = Localization.Resx.Date;
            xrTableCell2.Text = Localization.Resx.HProvided;
            xrTableCell3.Text = Localization.Resx.ActHours;
            xrTableCell4.Text = Localization.Resx.Delay;
            xrTableCell7.Text = Localization.Resx.InfoAbsence;
            xrTableCell33.Text = Localization.Resx.Details;

            // Footnote printed in each employee's totals footer, beside the totals table.
            xrLabel11.Text = Localization.Resx.RegisteredMovementInTheDaysFollowingTheDateOfTheSummary;

            xrTableCell44.Text = Localization.Resx.Total + ":";

            xrPageInfo.Format = Localization.Resx.Page0Of1;
        }

        /// <summary>
        /// Adiciona dados ao relatório
        /// </summary>
        public void addData(DataTable employees, DataTable data, DateTime start, DateTime stop, string companyName, string title, bool brandConfig)
        {

            // data must hold the columns that the handlers read: idEmployees, number,
            // expectedHours, efectiveHours, extraHours, late, absenceInfo, backColor and
            // textColor. start and stop are only printed.
            try
            {

                // The logo is replaced only when branding is requested or a non-default logo is
                // configured. The company picture is tried first, then the configured logo file.
                // On failure the error is logged and the designer image stays.
                if(brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    Bitmap logoBitmap = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));

                    if (logoBitmap != null)
                    {
                        xrPictureBox1.Image = logoBitmap;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }


            }
            catch (Exception e)
            {
                // A logo failure does not stop the report. The title, dates, user and data below
                // are still set.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            // An empty title keeps the localized default title set in InitializeLanguageResource.
            if (title!="")
            xrLabelReportTitle.Text = title;

            // The login of the authenticated user, printed in the page footer after the user
            // label.
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;

            // The format is fixed as day-month-year with two-digit day and month, whatever the
            // current culture.
            xrLabelStartDate.Text = start.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text = stop.ToString("dd-MM-yyyy");

            // Both tables are copied, so later changes by the caller do not alter what the report
            // prints.
            result = data.Copy();
            employeeDetails = employees.Copy();

            // Assigning the master source makes the report print one Detail band per employee row.
            // Each move to a new row raises DataSourceRowChanged, which the master handler below
            // receives.
            DataSource = employeeDetails;

            // The data table must contain at least one row. This line is outside the try block, so
            // an empty table throws here. The initial binding uses the first row's idEmployees, and
            // the row-changed handler rebinds by number afterwards.
            string filter = string.Format("idEmployees = '{0}'", result.Rows[0]["idEmployees"].ToString());
            System.Data.DataTable dtFilter = Utils.FilterTable(result.Copy(), filter);

            // This gives the nested band a source before the first row-changed event arrives. The
            // master handler replaces it for every employee.
            DetailReport.DataSource = dtFilter;
        }

        /// <summary>
        /// Runs once per employee row. It rebinds the day details to that employee and recomputes
        /// the footer totals for expected hours, worked hours, lateness and absences. Any error is
        /// logged and leaves the previous totals in place.
        /// </summary>
        private void EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)

        {
            try
            {
                // The current row is the employee row of the master data source. Column index 1 is
                // used as the employee number, so the employee table's column order matters.
                DataRowView dataRowView = (DataRowView)GetCurrentRow();
                string filter = string.Format("number = '{0}'", dataRowView[1].ToString());

                // The filter runs on a copy so the shared result table is left unfiltered for the
                // next employee.
                System.Data.DataTable dtFilter = Utils.FilterTable(result.Copy(), filter);

                // The footer cells are shared by all employees. The totals written below are the
                // ones printed when this employee's group footer closes.
                DetailReport.DataSource = dtFilter;

                // extraHours is summed too, but none of the footer cells shown here print that
                // total.
                TimeSpan totalExpectedHours;
                totalExpectedHours = new TimeSpan();

                TimeSpan totalEfectiveHours;
                totalEfectiveHours = new TimeSpan();

                TimeSpan totalExtraHours;
                totalExtraHours = new TimeSpan();

                TimeSpan totalLateHours;
                totalLateHours = new TimeSpan();

                TimeSpan totalAbsenceInfo;
                totalAbsenceInfo = new TimeSpan();

                // Each of the five columns has its own try block, so a bad value in one column
                // does not stop the other columns of the same row from being summed.
                for (int i = 0; i < dtFilter.Rows.Count; i++)
                {
                    try
                    {
                        if (dtFilter.Rows[i]["expectedHours"].ToString() != "")
                        {
                            // Only the time of day of the parsed value is summed, so each daily
                            // value must parse as a clock time below 24:00. A value that fails to
                            // parse is logged, and that row adds nothing to this total.
                            DateTime time = Convert.ToDateTime(dtFilter.Rows[i]["expectedHours"]);
                            totalExpectedHours = totalExpectedHours.Add(new TimeSpan(time.Hour, time.Minute, time.Second));
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged 1: " + dtFilter.Rows[i]["expectedHours"].ToString() + " " + ex.Message, ex);
                    }

                    try
                    {

                        if (dtFilter.Rows[i]["efectiveHours"].ToString() != "")
                        {
                            // Same rule as expected hours: each value is read as a clock time
                            // below 24:00, and only its hours, minutes and seconds are added.
                            DateTime time = Convert.ToDateTime(dtFilter.Rows[i]["efectiveHours"]);

                            totalEfectiveHours = totalEfectiveHours.Add(new TimeSpan(time.Hour, time.Minute, time.Second));

                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged 2: " + dtFilter.Rows[i]["efectiveHours"].ToString() + " " + ex.Message, ex);
                    }

                    try
                    {
                        if (dtFilter.Rows[i]["extraHours"].ToString() != "")
                        {
                            // For "08:45" this gives 2, so h is 8 and min is 45. A value without
                            // ':' gives -1, the Substring below throws, and the row is logged and
                            // skipped.
                            int pos = Convert.ToString(dtFilter.Rows[i]["extraHours"]).IndexOf(':');

                            int h = Convert.ToInt32(Convert.ToString(dtFilter.Rows[i]["extraHours"]).Substring(0, pos));
                            int min = Convert.ToInt32(Convert.ToString(dtFilter.Rows[i]["extraHours"]).Substring(pos + 1, 2));

                            // Values of 24 hours or more are split into one day plus the rest,
                            // because the TimeSpan hours argument here is meant to stay below 24.
                            // For example, "25:30" adds 1 day, 1 hour and 30 minutes. The minutes
                            // are always read as the two characters after the first ':', so "8:5"
                            // fails and the row is logged and skipped.
                            if (h >= 24)
                            {
                                totalExtraHours = totalExtraHours.Add(new TimeSpan(1, h - 24, min, 0));
                            }
                            else
                            {
                                totalExtraHours = totalExtraHours.Add(new TimeSpan(h, min, 0));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged 3: " + dtFilter.Rows[i]["extraHours"].ToString() + " " + ex.Message, ex);
                    }

                    try
                    {
                        if (dtFilter.Rows[i]["late"].ToString() != "")
                        {
                            // Lateness follows the clock-time rule too. For example, "00:15" and
                            // "01:50" add up to 2 h 5 min.
                            DateTime time = Convert.ToDateTime(dtFilter.Rows[i]["late"]);

                            totalLateHours = totalLateHours.Add(new TimeSpan(time.Hour, time.Minute, time.Second));

                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged 4: " + dtFilter.Rows[i]["late"].ToString() + " " + ex.Message, ex);
                    }

                    try
                    {
                        // Empty and single-space cells carry no absence time. Otherwise entries
                        // are separated by '|', and the time is taken from the text after each
                        // entry's last '-'. For example, "A - 02:30|B - 01:00" adds 3 h 30 min. An
                        // entry whose last part does not parse is skipped without logging.
                        if (dtFilter.Rows[i]["absenceInfo"].ToString() != "" && dtFilter.Rows[i]["absenceInfo"].ToString() != " ")
                        {
                            DateTime time2;
                            time2 = new DateTime();

                            string[] separatingStrings = { "|" };
                            // RemoveEmptyEntries drops empty pieces, so "A||B" gives two entries,
                            // not three.
                            string[] absenceInfo = dtFilter.Rows[i]["absenceInfo"].ToString().Split(separatingStrings, System.StringSplitOptions.RemoveEmptyEntries);

                            if (absenceInfo.Length > 0)
                            {
                                for (int j = 0; j < absenceInfo.Length; j++)
                                {
                                    // An entry with no '-' is used whole, so a plain "02:30" still
                                    // adds 2 h 30 min.
                                    string[] infoTimeAbsence = absenceInfo[j].Split('-');

                                    // TryParse uses the current culture, and a failed parse adds
                                    // nothing.
                                    if (DateTime.TryParse(infoTimeAbsence[infoTimeAbsence.Length - 1].Trim(), out time2))
                                    {
                                        totalAbsenceInfo = totalAbsenceInfo.Add(new TimeSpan(time2.Hour, time2.Minute, time2.Second));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged 5: " + dtFilter.Rows[i]["absenceInfo"].ToString() + " " + ex.Message, ex);
                    }
                }

                // TimeSpan.Hours only runs from 0 to 23, so whole days are folded back into hours.
                // For example, 1 day 3 h 15 min gives 27 here and prints as "27:15".
                int totalHoursExpectedHours = totalExpectedHours.Hours;
                if (totalExpectedHours.Days > 0)
                {
                    totalHoursExpectedHours += totalExpectedHours.Days * 24;
                }

                int totalHoursEfectiveHours = totalEfectiveHours.Hours;
                if (totalEfectiveHours.Days > 0)
                {
                    totalHoursEfectiveHours += totalEfectiveHours.Days * 24;
                }


                int totalHoursTotalHoursExtraHoursData = totalExtraHours.Hours;
                if (totalExtraHours.Days > 0)
                {
                    totalHoursTotalHoursExtraHoursData += totalExtraHours.Days * 24;
                }


                int lateHours = totalLateHours.Hours;
                if (totalLateHours.Days > 0)
                {
                    lateHours += totalLateHours.Days * 24;
                }

                int absenceHours = totalAbsenceInfo.Hours;
                if (totalAbsenceInfo.Days > 0)
                {
                    absenceHours += totalAbsenceInfo.Days * 24;
                }

                // PadLeft only pads up to two digits. A total of 105 hours 5 minutes prints as
                // "105:05", and zero prints as "00:00".
                xrTableCell45.Text = totalHoursExpectedHours.ToString().PadLeft(2, '0') + ":" + totalExpectedHours.Minutes.ToString().PadLeft(2, '0');
                // Worked hours use the same folding and padding, so 30 worked hours and 0 minutes
                // print as "30:00".
                xrTableCell46.Text = totalHoursEfectiveHours.ToString().PadLeft(2, '0') + ":" + totalEfectiveHours.Minutes.ToString().PadLeft(2, '0');
                xrTableCell47.Text = lateHours.ToString().PadLeft(2, '0') + ":" + totalLateHours.Minutes.ToString().PadLeft(2, '0');
                // The absence total goes into the last and widest footer cell.
                xrTableCell35.Text = absenceHours.ToString().PadLeft(2, '0') + ":" + totalAbsenceInfo.Minutes.ToString().PadLeft(2, '0');

            }
            catch (Exception ex)
            {
                Shared.Log.Error("EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Altera cores baseado nos valores dos campos backColor e textColor
        /// </summary>
        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // Runs for each day row of the nested band, before that row prints.
            try
            {
                // GetCurrentRow is called on the report itself, so this is the current employee
                // row of the master source, not the day row. Index 1 is read as the employee
                // number, as in the master handler.
                DataRowView dataRowView = (DataRowView)GetCurrentRow();
                string filter = string.Format("number = '{0}' ", dataRowView[1].ToString());

                DataTable dtFilter = Utils.FilterTable(result.Copy(), filter);

                // Stays false unless valid colours are applied below, which selects the reset
                // branch.
                bool backAndTextColorOk = false;

                if (dtFilter != null && dtFilter.Rows.Count > 0)
                {
                    // e.CurrentRow indexes this freshly filtered copy. The colours therefore match
                    // the printed row only while this filter returns the rows in the same order as
                    // the detail data source.
                    string backColor = dtFilter.Rows[e.CurrentRow]["backColor"].ToString();
                    string textColor = dtFilter.Rows[e.CurrentRow]["textColor"].ToString();

                    // The literal "[backColor]" and "[textColor]" values are treated like empty
                    // ones and fall back to the default colours.
                    if (backColor != "" && textColor != "" && backColor != "[backColor]" && textColor != "[textColor]")
                    {
                        setColors(backColor, textColor);
                        backAndTextColorOk = true;
                    }
                }

                // The cells are shared by every detail row, so they are reset explicitly. Without
                // the reset, a row with no colours would inherit the previous row's colours.
                if (backAndTextColorOk == false)
                {
                    // The names "Transparent" and "Black" are named colours, which
                    // ColorTranslator.FromHtml accepts.
                    setColors(System.Drawing.Color.Transparent.Name, System.Drawing.Color.Black.Name);
                }

            }

            catch
            {

            }
        }

        /// <summary>
        /// Define as cores
        /// </summary>
        private void setColors(string backColor, string textColor)
        {

            // ColorTranslator.FromHtml accepts "#RRGGBB" or named colours. An unparsable value
            // throws part-way through, after some cells are already changed, and the caller's
            // catch ignores the error.
            xrTableCellNumber.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell9.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell28.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell26.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell32.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell27.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell31.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell23.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell30.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell25.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell29.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell24.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell6.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell10.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell11.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell14.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);
            xrTableCell34.BackColor = System.Drawing.ColorTranslator.FromHtml(backColor);

            // Each line here pairs with a back-colour line above. The 17 cells are all the cells
            // of the day row in xrTableRow2, so a column added to that row needs an entry in both
            // groups.
            xrTableCellNumber.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell9.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell28.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell26.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell32.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell27.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell31.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell23.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell30.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell25.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell29.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell24.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell6.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell10.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell11.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell14.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
            xrTableCell34.ForeColor = System.Drawing.ColorTranslator.FromHtml(textColor);
        }

        /// <summary>
        /// components is disposed only when disposing is true; the base report always runs its own
        /// disposal.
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
        /// Creates every band and control, sets their layout and the bracketed field bindings such
        /// as "[name]" and "[movEntry1]", and wires both row-changed handlers at the end. The
        /// constructor calls it first, because the localization and the later data binding both
        /// need these controls to exist. The day table shades odd rows with the Gainsboro style,
        /// and the employee footer starts a new page for every group except the first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmplDayResumeMovsWithoutExtraHoursXtraReport));
            this.Detail = new DetailBand();
            this.xrLabel10 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel9 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCellNumber = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell28 = new XRTableCell();
            this.xrTableCell26 = new XRTableCell();
            this.xrTableCell32 = new XRTableCell();
            this.xrTableCell27 = new XRTableCell();
            this.xrTableCell31 = new XRTableCell();
            this.xrTableCell23 = new XRTableCell();
            this.xrTableCell30 = new XRTableCell();
            this.xrTableCell25 = new XRTableCell();
            this.xrTableCell29 = new XRTableCell();
            this.xrTableCell24 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableCell14 = new XRTableCell();
            this.xrTableCell34 = new XRTableCell();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTableCell21 = new XRTableCell();
            this.xrTableCell20 = new XRTableCell();
            this.xrTableCell22 = new XRTableCell();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell16 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableCell15 = new XRTableCell();
            this.xrTableCell18 = new XRTableCell();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell33 = new XRTableCell();
            this.TopMargin = new TopMarginBand();
            this.ReportHeader = new ReportHeaderBand();
            this.xrLabel5 = new XRLabel();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrPictureBox3 = new XRPictureBox();
            this.xrLabel_report = new XRLabel();
            this.xrLabelReportTitle = new XRLabel();
            this.xrLabelStartDate = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabelStopDate = new XRLabel();
            this.BottomMargin = new BottomMarginBand();
            this.DetailReport = new DetailReportBand();
            this.Detail1 = new DetailBand();
            this.GroupHeader1 = new GroupHeaderBand();
            this.GroupFooter1 = new GroupFooterBand();
            this.xrLabel11 = new XRLabel();
            this.xrTable3 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell44 = new XRTableCell();
            this.xrTableCell45 = new XRTableCell();
            this.xrTableCell46 = new XRTableCell();
            this.xrTableCell47 = new XRTableCell();
            this.xrTableCell35 = new XRTableCell();
            this.xrControlStyle1 = new XRControlStyle();
            this.PageFooter = new PageFooterBand();
            this.xrLabelUsername = new XRLabel();
            this.xrPageInfo = new XRPageInfo();
            this.xrLabel2 = new XRLabel();
            this.xrLine2 = new XRLine();
            this.xrLine3 = new XRLine();
            this.xrLabel_DateHour = new XRLabel();
            this.xrPageInfo1 = new XRPageInfo();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.xrLabel10,
            this.xrLabel6,
            this.xrLabel3,
            this.xrLabel8,
            this.xrLabel9,
            this.xrLabel7});
            this.Detail.HeightF = 16F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.SortFields.AddRange(new GroupField[] {
            new GroupField("number", XRColumnSortOrder.Ascending)});
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Font = new System.Drawing.Font("Arial", 9.5F);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(186.6008F, 0F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new System.Drawing.SizeF(413F, 16F);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseTextAlignment = false;
            this.xrLabel10.Text = "[name]";
            this.xrLabel10.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(133.9582F, 0F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new System.Drawing.SizeF(52.64259F, 16F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseForeColor = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "Nome:";
            this.xrLabel6.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new System.Drawing.SizeF(62.16667F, 16F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseForeColor = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "Número:";
            this.xrLabel3.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 9.5F);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(62.1666F, 0F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new System.Drawing.SizeF(71.79155F, 16F);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.StylePriority.UseTextAlignment = false;
            this.xrLabel8.Text = "[number]";
            this.xrLabel8.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new System.Drawing.Font("Arial", 9.5F);
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(700.7675F, 0F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.SizeF = new System.Drawing.SizeF(343.2296F, 16F);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseTextAlignment = false;
            this.xrLabel9.Text = "[depName]";
            this.xrLabel9.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(599.6007F, 0F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new System.Drawing.SizeF(101.1667F, 16F);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.StylePriority.UseForeColor = false;
            this.xrLabel7.StylePriority.UseTextAlignment = false;
            this.xrLabel7.Text = "Departamento:";
            this.xrLabel7.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = BorderSide.All;
            this.xrTable2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.OddStyleName = "xrControlStyle1";
            this.xrTable2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable2.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.SizeF = new System.Drawing.SizeF(1044F, 20F);
            this.xrTable2.StylePriority.UseFont = false;
            this.xrTable2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.BackColor = System.Drawing.Color.Transparent;
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] {
            this.xrTableCellNumber,
            this.xrTableCell9,
            this.xrTableCell28,
            this.xrTableCell26,
            this.xrTableCell32,
            this.xrTableCell27,
            this.xrTableCell31,
            this.xrTableCell23,
            this.xrTableCell30,
            this.xrTableCell25,
            this.xrTableCell29,
            this.xrTableCell24,
            this.xrTableCell6,
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell14,
            this.xrTableCell34});
            this.xrTableRow2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableRow2.ForeColor = System.Drawing.Color.Black;
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow2.StylePriority.UseBackColor = false;
            this.xrTableRow2.StylePriority.UseFont = false;
            this.xrTableRow2.StylePriority.UseForeColor = false;
            this.xrTableRow2.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCellNumber
            // 
            this.xrTableCellNumber.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCellNumber.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCellNumber.Name = "xrTableCellNumber";
            this.xrTableCellNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellNumber.StylePriority.UseBorders = false;
            this.xrTableCellNumber.StylePriority.UseFont = false;
            this.xrTableCellNumber.Text = "[date!dd-MM-yyyy]";
            this.xrTableCellNumber.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCellNumber.Weight = 0.09344490934449093D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Angle = 90F;
            this.xrTableCell9.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell9.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.Text = "[weekDayName]";
            this.xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.03486750348675035D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell28.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell28.StylePriority.UseBorders = false;
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.Text = "[movEntry1]";
            this.xrTableCell28.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell28.Weight = 0.040446304044630406D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell26.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell26.StylePriority.UseBorders = false;
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.Text = "[movExit1]";
            this.xrTableCell26.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell26.Weight = 0.040446304044630406D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell32.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell32.StylePriority.UseBorders = false;
            this.xrTableCell32.StylePriority.UseFont = false;
            this.xrTableCell32.Text = "[movEntry2]";
            this.xrTableCell32.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell32.Weight = 0.040446304044630406D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell27.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell27.StylePriority.UseBorders = false;
            this.xrTableCell27.StylePriority.UseFont = false;
            this.xrTableCell27.Text = "[movExit2]";
            this.xrTableCell27.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell27.Weight = 0.040446304044630406D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell31.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell31.StylePriority.UseBorders = false;
            this.xrTableCell31.StylePriority.UseFont = false;
            this.xrTableCell31.Text = "[movEntry3]";
            this.xrTableCell31.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell31.Weight = 0.040446304044630406D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell23.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell23.StylePriority.UseBorders = false;
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.Text = "[movExit3]";
            this.xrTableCell23.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell23.Weight = 0.040446304044630406D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell30.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell30.StylePriority.UseBorders = false;
            this.xrTableCell30.StylePriority.UseFont = false;
            this.xrTableCell30.Text = "[movEntry4]";
            this.xrTableCell30.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell30.Weight = 0.040446304044630406D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell25.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell25.StylePriority.UseBorders = false;
            this.xrTableCell25.StylePriority.UseFont = false;
            this.xrTableCell25.Text = "[movExit4]";
            this.xrTableCell25.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell25.Weight = 0.04184100418410042D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell29.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell29.StylePriority.UseBorders = false;
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.Text = "[movEntry5]";
            this.xrTableCell29.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell29.Weight = 0.040446304044630406D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell24.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell24.StylePriority.UseBorders = false;
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.Text = "[movExit5]";
            this.xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell24.Weight = 0.040446304044630406D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell6.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell6.StylePriority.UseBorders = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.Text = "[expectedHours]";
            this.xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.057471268843799245D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell10.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.Text = "[efectiveHours]";
            this.xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell10.Weight = 0.057471268145629514D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell11.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell11.StylePriority.UseBorders = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.Text = "[late]";
            this.xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell11.Weight = 0.05747126695823142D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell14.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell14.StylePriority.UseBorders = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "[absenceInfo]";
            this.xrTableCell14.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell14.Weight = 0.16732494716597535D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell34.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell34.StylePriority.UseBorders = false;
            this.xrTableCell34.StylePriority.UseFont = false;
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "[extraInfo]";
            this.xrTableCell34.TextAlignment = TextAlignment.MiddleLeft;
            this.xrTableCell34.Weight = 0.12609115393214249D;
            // 
            // xrTable1
            // 
            this.xrTable1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTable1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable1.Borders = BorderSide.All;
            this.xrTable1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrTable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable1.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1044F, 20F);
            this.xrTable1.StylePriority.UseBackColor = false;
            this.xrTable1.StylePriority.UseBorderColor = false;
            this.xrTable1.StylePriority.UseFont = false;
            this.xrTable1.StylePriority.UseForeColor = false;
            this.xrTable1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell19,
            this.xrTableCell21,
            this.xrTableCell20,
            this.xrTableCell22,
            this.xrTableCell8,
            this.xrTableCell16,
            this.xrTableCell13,
            this.xrTableCell15,
            this.xrTableCell18,
            this.xrTableCell17,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell4,
            this.xrTableCell7,
            this.xrTableCell33});
            this.xrTableRow1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow1.StylePriority.UseFont = false;
            this.xrTableRow1.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.Text = "Data";
            this.xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.12831241283124128D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.Text = "E1";
            this.xrTableCell19.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell19.Weight = 0.040446304044630406D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.Text = "S1";
            this.xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell21.Weight = 0.040446304044630406D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.Text = "E2";
            this.xrTableCell20.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell20.Weight = 0.040446304044630406D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.Text = "S2";
            this.xrTableCell22.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell22.Weight = 0.040446304044630406D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.Text = "E3";
            this.xrTableCell8.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 0.040446304044630406D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.Text = "S3";
            this.xrTableCell16.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell16.Weight = 0.040446304044630406D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.Text = "E4";
            this.xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell13.Weight = 0.040446304044630406D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell15.StylePriority.UseFont = false;
            this.xrTableCell15.Text = "S4";
            this.xrTableCell15.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell15.Weight = 0.04184100418410042D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Text = "E5";
            this.xrTableCell18.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell18.Weight = 0.040446304044630406D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.Text = "S5";
            this.xrTableCell17.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell17.Weight = 0.040446304044630406D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.Text = "H Prev";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 0.05747126885171652D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.Text = "H Efect";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.05747126815451149D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Multiline = true;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.Text = "Atraso";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.05747126695360747D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.Text = "Info Ausência";
            this.xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 0.1673248338821379D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.Borders = BorderSide.All;
            this.xrTableCell33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell33.StylePriority.UseBorders = false;
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.StylePriority.UseTextAlignment = false;
            this.xrTableCell33.Text = "Detalhes";
            this.xrTableCell33.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell33.Weight = 0.12609126789550154D;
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
            this.ReportHeader.Controls.AddRange(new XRControl[] {
            this.xrLabel5,
            this.xrPictureBox1,
            this.xrPictureBox3,
            this.xrLabel_report,
            this.xrLabelReportTitle,
            this.xrLabelStartDate,
            this.xrLabel12,
            this.xrLabelStopDate});
            this.ReportHeader.HeightF = 97.24998F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabel5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 74.99997F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(35.41667F, 17F);
            this.xrLabel5.StylePriority.UseBackColor = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "De:";
            this.xrLabel5.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(263F, 64F);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(978.5831F, 0F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(47.91663F, 54.2084F);
            this.xrPictureBox3.Sizing = ImageSizeMode.ZoomImage;
            // 
            // xrLabel_report
            // 
            this.xrLabel_report.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabel_report.LocationFloat = new DevExpress.Utils.PointFloat(567.8333F, 0F);
            this.xrLabel_report.Name = "xrLabel_report";
            this.xrLabel_report.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_report.SizeF = new System.Drawing.SizeF(397.9167F, 27.08333F);
            this.xrLabel_report.StylePriority.UseFont = false;
            this.xrLabel_report.StylePriority.UseTextAlignment = false;
            this.xrLabel_report.Text = "Relatório";
            this.xrLabel_report.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelReportTitle
            // 
            this.xrLabelReportTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrLabelReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(567.8332F, 27.08333F);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelReportTitle.SizeF = new System.Drawing.SizeF(397.9166F, 37.49997F);
            this.xrLabelReportTitle.StylePriority.UseFont = false;
            this.xrLabelReportTitle.StylePriority.UsePadding = false;
            this.xrLabelReportTitle.StylePriority.UseTextAlignment = false;
            this.xrLabelReportTitle.Text = "Resumo diário por funcionário";
            this.xrLabelReportTitle.TextAlignment = TextAlignment.TopRight;
            // 
            // xrLabelStartDate
            // 
            this.xrLabelStartDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabelStartDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelStartDate.LocationFloat = new DevExpress.Utils.PointFloat(35.41667F, 75.04164F);
            this.xrLabelStartDate.Name = "xrLabelStartDate";
            this.xrLabelStartDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStartDate.SizeF = new System.Drawing.SizeF(120.8333F, 17F);
            this.xrLabelStartDate.StylePriority.UseBackColor = false;
            this.xrLabelStartDate.StylePriority.UseFont = false;
            this.xrLabelStartDate.StylePriority.UseTextAlignment = false;
            this.xrLabelStartDate.Text = "xrLabelStartDate";
            this.xrLabelStartDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabel12.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(156.25F, 75.04164F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new System.Drawing.SizeF(18.74997F, 17F);
            this.xrLabel12.StylePriority.UseBackColor = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "a";
            this.xrLabel12.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrLabelStopDate
            // 
            this.xrLabelStopDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrLabelStopDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelStopDate.LocationFloat = new DevExpress.Utils.PointFloat(175F, 74.99997F);
            this.xrLabelStopDate.Name = "xrLabelStopDate";
            this.xrLabelStopDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelStopDate.SizeF = new System.Drawing.SizeF(866.9167F, 17.04167F);
            this.xrLabelStopDate.StylePriority.UseBackColor = false;
            this.xrLabelStopDate.StylePriority.UseFont = false;
            this.xrLabelStopDate.Text = "xrLabelStopDate";
            this.xrLabelStopDate.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 12F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new Band[] {
            this.Detail1,
            this.GroupHeader1,
            this.GroupFooter1});
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            this.DetailReport.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailReport.Tag = "dayDetails";
            this.DetailReport.TextAlignment = TextAlignment.TopLeft;
            this.DetailReport.DataSourceRowChanged += new DataSourceRowEventHandler(this.DetailReport_DataSourceRowChanged);
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new XRControl[] {
            this.xrTable2});
            this.Detail1.HeightF = 20F;
            this.Detail1.Name = "Detail1";
            this.Detail1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail1.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new XRControl[] {
            this.xrTable1});
            this.GroupHeader1.HeightF = 20F;
            this.GroupHeader1.Name = "GroupHeader1";
            this.GroupHeader1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupHeader1.TextAlignment = TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new XRControl[] {
            this.xrLabel11,
            this.xrTable3});
            this.GroupFooter1.HeightF = 20F;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.GroupFooter1.PageBreak = PageBreak.BeforeBandExceptFirstEntry;
            this.GroupFooter1.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrLabel11
            // 
            this.xrLabel11.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold);
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new System.Drawing.SizeF(308F, 17F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "* movimento registado no dia seguinte à data do resumo.";
            // 
            // xrTable3
            // 
            this.xrTable3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable3.Borders = BorderSide.All;
            this.xrTable3.Font = new System.Drawing.Font("Arial", 9F);
            this.xrTable3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(429.5398F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.OddStyleName = "xrControlStyle1";
            this.xrTable3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTable3.Rows.AddRange(new XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.SizeF = new System.Drawing.SizeF(482.82F, 20F);
            this.xrTable3.StylePriority.UseBorderColor = false;
            this.xrTable3.StylePriority.UseFont = false;
            this.xrTable3.StylePriority.UseForeColor = false;
            this.xrTable3.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell44,
            this.xrTableCell45,
            this.xrTableCell46,
            this.xrTableCell47,
            this.xrTableCell35});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrTableRow3.TextAlignment = TextAlignment.TopLeft;
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.BackColor = System.Drawing.Color.WhiteSmoke;
            this.xrTableCell44.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell44.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell44.StylePriority.UseBackColor = false;
            this.xrTableCell44.StylePriority.UseBorders = false;
            this.xrTableCell44.StylePriority.UseFont = false;
            this.xrTableCell44.Text = "Total:";
            this.xrTableCell44.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell44.Weight = 0.26769619606377965D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell45.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell45.StylePriority.UseBorders = false;
            this.xrTableCell45.StylePriority.UseFont = false;
            this.xrTableCell45.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell45.Weight = 0.12535142959763065D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell46.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell46.StylePriority.UseBorders = false;
            this.xrTableCell46.StylePriority.UseFont = false;
            this.xrTableCell46.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell46.Weight = 0.12535153992847736D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell47.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell47.StylePriority.UseBorders = false;
            this.xrTableCell47.StylePriority.UseFont = false;
            this.xrTableCell47.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell47.Weight = 0.1253511144624027D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.Borders = ((BorderSide)((BorderSide.Left | BorderSide.Right) | BorderSide.Bottom));
            this.xrTableCell35.Font = new System.Drawing.Font("Arial", 7.5F);
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.StylePriority.UseBorders = false;
            this.xrTableCell35.StylePriority.UseFont = false;
            this.xrTableCell35.StylePriority.UseTextAlignment = false;
            this.xrTableCell35.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell35.Weight = 0.3649549778117572D;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.Gainsboro;
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new XRControl[] {
            this.xrLabelUsername,
            this.xrPageInfo,
            this.xrLabel2,
            this.xrLine2,
            this.xrLine3,
            this.xrLabel_DateHour,
            this.xrPageInfo1});
            this.PageFooter.HeightF = 23F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabelUsername
            // 
            this.xrLabelUsername.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrLabelUsername.LocationFloat = new DevExpress.Utils.PointFloat(561.7637F, 8F);
            this.xrLabelUsername.Name = "xrLabelUsername";
            this.xrLabelUsername.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabelUsername.SizeF = new System.Drawing.SizeF(311F, 15F);
            this.xrLabelUsername.StylePriority.UseFont = false;
            this.xrLabelUsername.Text = "xrLabelUsername";
            // 
            // xrPageInfo
            // 
            this.xrPageInfo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo.LocationFloat = new DevExpress.Utils.PointFloat(921.0833F, 8F);
            this.xrPageInfo.Name = "xrPageInfo";
            this.xrPageInfo.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo.SizeF = new System.Drawing.SizeF(122F, 15F);
            this.xrPageInfo.StylePriority.UseFont = false;
            this.xrPageInfo.TextAlignment = TextAlignment.TopRight;
            this.xrPageInfo.TextFormatString = "Página {0 } de {1}";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(473.2218F, 8F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(88F, 15F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Utilizador:";
            // 
            // xrLine2
            // 
            this.xrLine2.LineDirection = LineDirection.BackSlant;
            this.xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(439.8885F, 7.999992F);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new System.Drawing.SizeF(33F, 15F);
            // 
            // xrLine3
            // 
            this.xrLine3.BorderColor = System.Drawing.Color.Black;
            this.xrLine3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(60)))), ((int)(((byte)(49)))));
            this.xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.xrLine3.LineWidth = 2F;
            this.xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLine3.SizeF = new System.Drawing.SizeF(1044F, 8F);
            this.xrLine3.StylePriority.UseBorderColor = false;
            this.xrLine3.StylePriority.UseForeColor = false;
            // 
            // xrLabel_DateHour
            // 
            this.xrLabel_DateHour.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.xrLabel_DateHour.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8F);
            this.xrLabel_DateHour.Name = "xrLabel_DateHour";
            this.xrLabel_DateHour.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel_DateHour.SizeF = new System.Drawing.SizeF(88F, 15F);
            this.xrLabel_DateHour.StylePriority.UseFont = false;
            this.xrLabel_DateHour.StylePriority.UseTextAlignment = false;
            this.xrLabel_DateHour.Text = "Data / Hora:";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(88.54192F, 7.999992F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = PageInfo.DateTime;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(275F, 15F);
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = TextAlignment.TopLeft;
            this.xrPageInfo1.TextFormatString = "{0:dddd, dd MMMM yyyy HH:mm:ss}";
            // 
            // EmplDayResumeMovsWithoutExtraHoursXtraReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.ReportHeader,
            this.BottomMargin,
            this.DetailReport,
            this.PageFooter});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(100, 25, 11, 12);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.StyleSheet.AddRange(new XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "20.1";
            this.DataSourceRowChanged += new DataSourceRowEventHandler(this.EmplDayResumeMovsWithoutExtraHoursXtraReport_DataSourceRowChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
