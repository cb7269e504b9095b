/*
 * Lays out a schedule grid with one column per day, two header rows (day number and weekday) and
 * one detail row per employee, which the report repeats for each row of a bound DataTable. The
 * constructor builds the designer controls, puts localized captions on them, and collects each
 * row's 31 day cells into ordered lists; it can also switch the number cell to a different field.
 * addData then sets the header labels and logo and fills the day headers starting at the start
 * date, covering at most one month. It colours weekends, removes the unused trailing day columns
 * from all three rows and binds the data. The constructor must therefore run before addData, and
 * addData supplies everything the grid shows.
 */
using System;
using System.Data;
using Resources = time.track.logic.Resources;

namespace time.track
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using utils.Shared;

    using time.track.logic;

    // ReSharper disable once InconsistentNaming
    // ReSharper disable once IdentifierTypo
    public partial class EmployeesScaleXtraReport : XtraReport
    {
        /// <summary>
        /// Supplies the parameters, the database access and the logged-in user. It is assigned in
        /// the constructor only after the controls and lists are built, but before its parameters
        /// are first read.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// Starts as an empty table in the constructor and is replaced by the schedules table
        /// passed to addData.
        /// </summary>
        private DataTable dtSchedules;
        /// <summary>
        /// Holds the same table that addData assigns to DataSource.
        /// </summary>
        private DataTable dtResult;

        private IContainer components;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private TopMarginBand TopMargin;
        /// <summary>
        /// Header table: row 0 holds the day-number cells and row 1 holds the weekday cells, the
        /// rows addData removes unused columns from.
        /// </summary>
        private XRTable xrTableFixed;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell72;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell74;
        private XRTableCell xrTableCell75;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        /// <summary>
        /// Fields are not declared in day order, so the index lists filled in LoadInitialData, not
        /// this order, set which cell belongs to which day slot.
        /// </summary>
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek16;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCellDay25;
        private XRTableCell xrTableCellDay26;
        private XRTableCell xrTableCellDay27;
        private XRTableCell xrTableCellDay31;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCellDayWeek13;
        private XRTableCell xrTableCellDayWeek14;
        private XRTableCell xrTableCellDayWeek15;
        private XRTableCell xrTableCellDayWeek17;
        private XRTableCell xrTableCellDayWeek18;
        private XRTableCell xrTableCellDayWeek19;
        private XRTableCell xrTableCellDayWeek20;
        private XRTableCell xrTableCellDayWeek21;
        private XRTableCell xrTableCellDayWeek22;
        private XRTableCell xrTableCellDayWeek23;
        private XRTableCell xrTableCellDayWeek24;
        private XRTableCell xrTableCellDayWeek25;
        private XRTableCell xrTableCellDayWeek26;
        private XRTableCell xrTableCellDayWeek27;
        private XRTableCell xrTableCellDayWeek28;
        private XRTableCell xrTableCellDayWeek29;
        private XRTableCell xrTableCellDayWeek30;
        private XRTableCell xrTableCellDayWeek31;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCell205;
        /// <summary>
        /// Detail table whose row 0 holds the employee number, the name and the 31 per-day value
        /// cells that line up under the header columns.
        /// </summary>
        private XRTable xrTable1;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCellNumber;
        private XRTableCell xrTableCellName;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue13;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayValue18;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue21;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue31;
        private BottomMarginBand BottomMargin;
        private ReportHeaderBand ReportHeader;
        private XRControlStyle xrControlStyle1;
        private XRPictureBox xrPictureBox1;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;
        private XRPictureBox xrPictureBox3;
        private XRLabel xrLabelStartDate;
        private XRLabel xrLabel12;
        private XRLabel xrLabelStopDate;
        private XRPageInfo xrPageInfo;
        private XRLine xrLine3;
        private XRLabel xrLabel2;
        private XRLine xrLine2;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabelUsername;
        private XRLabel xrLabel_DateHour;
        private ReportFooterBand ReportFooter;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCellExpectedHours;
        private XRTableCell xrTableCellTurnos;
        private XRTableCell xrTableCellHours;
        private XRTableCell xrTableCellVacations;
        private XRTableCell xrTableCellBalance;
        private XRTableCell xrTableCellCompensationHours;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell16;
        private XRLabel xrLabel3;
        private XRLabel xrLabelService;
        private XRLabel xrLabelObservations;
        private XRLabel xrLabel1;
        private PageFooterBand PageFooter;

        /// <summary>
        /// InitializeComponent must run before LoadInitialData, because the lists store references
        /// to the cells it creates; run the other way round, they would hold nulls and the casts in
        /// addData would fail.
        /// </summary>
        public EmployeesScaleXtraReport(Logic logic)
        {
            InitializeComponent();
            InitializeLanguageResource();
            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();
            LoadInitialData();
            _logic = logic;
            dtSchedules = new DataTable();

            // When this parameter is set, the number cell's text becomes a bracketed field
            // reference to rhEmployeeNumber, replacing what the designer put there, so every
            // detail row shows that column instead.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports)
            {
                xrTableCellNumber.Text = "[rhEmployeeNumber]";
            }
        }
        /// <summary>
        /// Only sets caption text; the same Hours resource is reused for the plus and minus
        /// columns, told apart only by the appended suffix.
        /// </summary>
        public void InitializeLanguageResource()
        {
            xrTableCell75.Text = Resources.Localization.Resx.Name;
            xrLabelReportTitle.Text = Resources.Localization.Resx.ServiceScales;
            xrTableCell1.Text = Resources.Localization.Resx.HExpected;
            xrTableCell3.Text = Resources.Localization.Resx.Shifts;
            xrTableCell5.Text = Resources.Localization.Resx.Hours;
            xrTableCell7.Text = Resources.Localization.Resx.Vacations;
            xrTableCell9.Text = Resources.Localization.Resx.Balance;
            xrTableCell11.Text = Resources.Localization.Resx.Hours + " (+)";
            xrTableCell13.Text = Resources.Localization.Resx.Hours + " (-)";
            xrTableCell15.Text = Resources.Localization.Resx.Total;
        }

        /// <summary>
        /// Index k in each of these lists is the (k+1)-th day counted from the start date, not
        /// calendar day k+1. For example, with a start of 15 January, slot 0 shows "15".
        /// </summary>
        private readonly ArrayList daysNumbers;
        private readonly ArrayList daysOfWeeks;
        private readonly ArrayList daysValues;

        /// <summary>
        /// Each list must be filled in ascending numeric order and must hold exactly 31 entries,
        /// because addData indexes all three lists by the same slot number and removes cells by
        /// that index.
        /// </summary>
        private void LoadInitialData()
        {
            daysNumbers.Add(xrTableCellDay1);
            daysNumbers.Add(xrTableCellDay2);
            daysNumbers.Add(xrTableCellDay3);
            daysNumbers.Add(xrTableCellDay4);
            daysNumbers.Add(xrTableCellDay5);
            daysNumbers.Add(xrTableCellDay6);
            daysNumbers.Add(xrTableCellDay7);
            daysNumbers.Add(xrTableCellDay8);
            daysNumbers.Add(xrTableCellDay9);
            daysNumbers.Add(xrTableCellDay10);
            daysNumbers.Add(xrTableCellDay11);
            daysNumbers.Add(xrTableCellDay12);
            daysNumbers.Add(xrTableCellDay13);
            daysNumbers.Add(xrTableCellDay14);
            daysNumbers.Add(xrTableCellDay15);
            daysNumbers.Add(xrTableCellDay16);
            daysNumbers.Add(xrTableCellDay17);
            daysNumbers.Add(xrTableCellDay18);
            daysNumbers.Add(xrTableCellDay19);
            daysNumbers.Add(xrTableCellDay20);
            daysNumbers.Add(xrTableCellDay21);
            daysNumbers.Add(xrTableCellDay22);
            daysNumbers.Add(xrTableCellDay23);
            daysNumbers.Add(xrTableCellDay24);
            daysNumbers.Add(xrTableCellDay25);
            daysNumbers.Add(xrTableCellDay26);
            daysNumbers.Add(xrTableCellDay27);
            daysNumbers.Add(xrTableCellDay28);
            daysNumbers.Add(xrTableCellDay29);
            daysNumbers.Add(xrTableCellDay30);
            daysNumbers.Add(xrTableCellDay31);

            daysOfWeeks.Add(xrTableCellDayWeek1);
            daysOfWeeks.Add(xrTableCellDayWeek2);
            daysOfWeeks.Add(xrTableCellDayWeek3);
            daysOfWeeks.Add(xrTableCellDayWeek4);
            daysOfWeeks.Add(xrTableCellDayWeek5);
            daysOfWeeks.Add(xrTableCellDayWeek6);
            daysOfWeeks.Add(xrTableCellDayWeek7);
            daysOfWeeks.Add(xrTableCellDayWeek8);
            daysOfWeeks.Add(xrTableCellDayWeek9);
            daysOfWeeks.Add(xrTableCellDayWeek10);
            daysOfWeeks.Add(xrTableCellDayWeek11);
            daysOfWeeks.Add(xrTableCellDayWeek12);
            daysOfWeeks.Add(xrTableCellDayWeek13);
            daysOfWeeks.Add(xrTableCellDayWeek14);
            daysOfWeeks.Add(xrTableCellDayWeek15);
            daysOfWeeks.Add(xrTableCellDayWeek16);
            daysOfWeeks.Add(xrTableCellDayWeek17);
            daysOfWeeks.Add(xrTableCellDayWeek18);
            daysOfWeeks.Add(xrTableCellDayWeek19);
            daysOfWeeks.Add(xrTableCellDayWeek20);
            daysOfWeeks.Add(xrTableCellDayWeek21);
            daysOfWeeks.Add(xrTableCellDayWeek22);
            daysOfWeeks.Add(xrTableCellDayWeek23);
            daysOfWeeks.Add(xrTableCellDayWeek24);
            daysOfWeeks.Add(xrTableCellDayWeek25);
            daysOfWeeks.Add(xrTableCellDayWeek26);
            daysOfWeeks.Add(xrTableCellDayWeek27);
            daysOfWeeks.Add(xrTableCellDayWeek28);
            daysOfWeeks.Add(xrTableCellDayWeek29);
            daysOfWeeks.Add(xrTableCellDayWeek30);
            daysOfWeeks.Add(xrTableCellDayWeek31);

            daysValues.Add(xrTableCellDayValue1);
            daysValues.Add(xrTableCellDayValue2);
            daysValues.Add(xrTableCellDayValue3);
            daysValues.Add(xrTableCellDayValue4);
            daysValues.Add(xrTableCellDayValue5);
            daysValues.Add(xrTableCellDayValue6);
            daysValues.Add(xrTableCellDayValue7);
            daysValues.Add(xrTableCellDayValue8);
            daysValues.Add(xrTableCellDayValue9);
            daysValues.Add(xrTableCellDayValue10);
            daysValues.Add(xrTableCellDayValue11);
            daysValues.Add(xrTableCellDayValue12);
            daysValues.Add(xrTableCellDayValue13);
            daysValues.Add(xrTableCellDayValue14);
            daysValues.Add(xrTableCellDayValue15);
            daysValues.Add(xrTableCellDayValue16);
            daysValues.Add(xrTableCellDayValue17);
            daysValues.Add(xrTableCellDayValue18);
            daysValues.Add(xrTableCellDayValue19);
            daysValues.Add(xrTableCellDayValue20);
            daysValues.Add(xrTableCellDayValue21);
            daysValues.Add(xrTableCellDayValue22);
            daysValues.Add(xrTableCellDayValue23);
            daysValues.Add(xrTableCellDayValue24);
            daysValues.Add(xrTableCellDayValue25);
            daysValues.Add(xrTableCellDayValue26);
            daysValues.Add(xrTableCellDayValue27);
            daysValues.Add(xrTableCellDayValue28);
            daysValues.Add(xrTableCellDayValue29);
            daysValues.Add(xrTableCellDayValue30);
            daysValues.Add(xrTableCellDayValue31);
        }

        /// <summary>
        /// data becomes the report's DataSource, and dtSchedules replaces the stored schedules
        /// table. The date range decides how many day columns stay; brandConfig forces the logo
        /// lookup.
        /// </summary>
        public void addData(string serviceName, string observations, DataTable data, DataTable dtSchedules,
            DateTime startDate, DateTime stopDate, bool brandConfig)
        {
            try
            {
                // The logo is loaded when branding is forced or when the configured logo name
                // differs from the default one. It first tries a company image stored under a
                // fixed file name and identifier, then falls back to the configured logo file.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    var image = Utils.Bytes2Bitmap
                        (_logic.DbMethods.getEmployeeProfilePicture("company.jpg",
                            "99999999-9999-9999-9999-999999999999", true));
                    if (image != null)
                    {
                        xrPictureBox1.Image = image;
                    }
                    else
                    {
                        xrPictureBox1.Image = Utils.Bytes2Bitmap
                            (_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (Exception error)
            {
                // A failed logo lookup is only logged, so the report still renders, without a
                // custom logo.
                Log.Error("addData: " + error.Message, error);
            }

            xrLabelService.Text = serviceName;
            xrLabelObservations.Text = observations;
            this.dtSchedules = dtSchedules;
            dtResult = data;
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            // Both labels show the dates entered by the caller, even when the loop range below is
            // adjusted.
            xrLabelStartDate.Text = startDate.ToString("dd-MM-yyyy");
            xrLabelStopDate.Text = stopDate.ToString("dd-MM-yyyy");

            var curr = startDate;
            var i = 0;

            // The start month's length minus one is the largest offset from the start that still
            // fits the grid. For a start of 10 Feb 2024, days is 28, so the last allowed date is 9
            // Mar 2024, giving 29 columns. The span can never exceed 31 days, the number of cells
            // in each list.
            var days = DateTime.DaysInMonth(curr.Year, curr.Month) - 1;

            // If the start is after the stop, the stop is replaced by a full month's span from the
            // start. Otherwise a stop beyond that span is cut back to it. For example, start 1 Jan
            // and stop 15 Mar gives days = 30, so the stop becomes 31 Jan.
            if (curr.CompareTo(stopDate) > 0)
            {
                stopDate = curr.AddDays(days);
            }
            else
            {
                if (curr.AddDays(days).CompareTo(stopDate) < 0)
                {
                    stopDate = curr.AddDays(days);
                }
            }

            // Fills one slot per date from start to the adjusted stop, inclusive. Afterwards i is
            // the number of columns shown, at most 31.
            while (curr <= stopDate)
            {
                // The lists are untyped ArrayLists, so each entry must be cast back to
                // XRTableCell.
                var currentDayXrTableCell = ((XRTableCell)daysNumbers[i]);
                currentDayXrTableCell.Text = Convert.ToString(curr.Day);
                var currentDayOfWeekXrTableCell = ((XRTableCell)daysOfWeeks[i]);
                // Each case sets a three-letter weekday name from resources. Weekday cells keep
                // the colours from the designer.
                switch (curr.DayOfWeek)
                {
                    case DayOfWeek.Friday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Friday3;
                        break;
                    case DayOfWeek.Monday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Monday3;
                        break;
                    case DayOfWeek.Saturday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Saturday3;
                        // The weekend colours are HTML colour strings from the parameters, parsed
                        // by ColorTranslator.FromHtml. Both the day-number cell and the weekday
                        // cell of the slot get them.
                        currentDayXrTableCell.BackColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        currentDayXrTableCell.ForeColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                        currentDayOfWeekXrTableCell.BackColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        currentDayOfWeekXrTableCell.ForeColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                        break;
                    case DayOfWeek.Sunday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Sunday3;
                        currentDayXrTableCell.BackColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        currentDayXrTableCell.ForeColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                        currentDayOfWeekXrTableCell.BackColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        currentDayOfWeekXrTableCell.ForeColor =
                            ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                        break;
                    case DayOfWeek.Thursday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Thursday3;
                        break;
                    case DayOfWeek.Tuesday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Tuesday3;
                        break;
                    case DayOfWeek.Wednesday:
                        currentDayOfWeekXrTableCell.Text = Resources.Localization.Resx.Wednesday3;
                        break;
                    // A DateTime's DayOfWeek only yields the seven values handled above, so this
                    // branch is not reached from the loop.
                    default:
                        currentDayOfWeekXrTableCell.Text = "";
                        return;
                }

                i++;
                curr = curr.AddDays(1.0);
            }

            curr = curr.AddDays(-1);
            // Column removal is skipped when all 31 day columns are shown.
            if (i < 31)
            {
                // limit is the number of days shown plus one. With start 1 Feb 2023 and stop 28
                // Feb, the span is 28 days, so limit is 29 and the loop removes slots 29 to 31
                // (indices 28 to 30). The adjusted stopDate is used here, so a reversed or
                // too-long range is already clamped.
                var limit = (stopDate.Subtract(startDate.AddDays(-1)).Days + 1);
                for (var j = limit; j < 32; j++)
                {
                    // The same index is removed from the day-number row, the weekday row and the
                    // detail row, so the header columns stay aligned with the value columns below
                    // them.
                    var day = ((XRTableCell)daysNumbers[j - 1]);
                    xrTableFixed.Rows[0].Cells.Remove(day);
                    var dayWeek = ((XRTableCell)daysOfWeeks[j - 1]);
                    xrTableFixed.Rows[1].Cells.Remove(dayWeek);
                    var dayCell = ((XRTableCell)daysValues[j - 1]);
                    xrTable1.Rows[0].Cells.Remove(dayCell);
                }

                // Only set when columns were removed, letting the name cell grow in height for
                // long names.
                xrTableCellName.CanGrow = true;
            }

            // Binding last means the detail band repeats xrTable1's row once per row of data,
            // using the column layout trimmed above.
            DataSource = data;
        }
    }
}
