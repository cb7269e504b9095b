/*
 * Builds a DevExpress report that lays out one column per day for each employee row, with the
 * legend and total columns labelled for vacations and justified and unjustified absences, and
 * groups the rows by department. The constructor translates the fixed labels and gathers the 31
 * day-number, weekday and day-value cells into three lists. It also switches the number cell to
 * the HR number when the parameters ask for it. addData then runs the per-report steps in order:
 * company logo, header labels, mapping the table's day columns onto cells, weekday names and
 * weekend shading, department grouping, and finally the DataSource.
 */
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Collections.Generic;



namespace time.track
{
    public partial class EmployeesAbsencesWithDepartmentXtraReport : XtraReport
    {

        /// <summary>
        /// Shared application logic passed to the constructor. It supplies the parameters (logo
        /// name, HR-number flag, logged-in user) and the database image lookups that addData uses.
        /// </summary>
        private readonly time.track.logic.Logic _logic;

        //Contém os conjuntos de dias de cada mês
        private readonly ArrayList daysNumbers;

        //Contém os conjuntos de dias da semana de cada mês
        private readonly ArrayList daysOfWeeks;

        //Contém os conjuntos de valores dos dias de cada mês
        private readonly ArrayList daysValues;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.XRTable xrTableFixed;
        /// <summary>
        /// Header row whose cells addData fills with day numbers. Its cell count sets the bounds
        /// for every loop over the day columns. Cells 0 and 1 and the last cell are never treated
        /// as day columns.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        /// <summary>
        /// Row whose cells receive the three-letter weekday names, at the same indexes as the day
        /// numbers in xrTableRow6.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell75;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell76;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell199;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayWeek31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell201;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell203;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell205;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        /// <summary>
        /// Detail row whose day cells addData binds to the data table's day columns with
        /// "[columnName]" expressions. Its indexes line up with xrTableRow6 and xrTableRow7.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// Its text becomes the "[rhEmployeeNumber]" expression when the HR-number parameter is
        /// set, so the bound data must then contain that column.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellNumber;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellName;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDayValue31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalVacancies;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalInjustAbsences;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotalJustAbsences;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabelUsername;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel_DateHour;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay22;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellDay31;
        /// <summary>
        /// Despite its name, addData writes the report's start date here as dd-MM-yyyy.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelMonth;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        /// <summary>
        /// Despite its name, addData writes the report's stop date here as dd-MM-yyyy.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabelYear;
        /// <summary>
        /// addData adds the "department" group field to this band.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        public XRLabel xrLabel_report;
        public XRLabel xrLabelReportTitle;

        /// <summary>
        /// A null logic throws a NullReferenceException at the HR-number check, because its
        /// Parameters are read without a test.
        /// </summary>
        public EmployeesAbsencesWithDepartmentXtraReport(time.track.logic.Logic logic)
        {
            // Must come first: the translation and list-building calls below read the controls
            // this creates.
            InitializeComponent();
            InitializeLanguageResource();

            // The lists must exist before LoadInitialData adds to them.
            daysNumbers = new ArrayList();
            daysOfWeeks = new ArrayList();
            daysValues = new ArrayList();


            //Carrega valores iniciais para as colunas de dia em várias listas
            LoadInitialData();

            // Assigned after LoadInitialData, which is fine because neither that method nor
            // InitializeLanguageResource reads _logic.
            _logic = logic;

            // The bracketed text is a DevExpress binding expression, so the cell shows the
            // rhEmployeeNumber field of each row instead of its designer binding.
            if (_logic.Parameters.ParametersDto.ShowRhNumberInsteadNumberOnReports) {
                xrTableCellNumber.Text = ("[rhEmployeeNumber]");
            }
        }

        /// <summary>
        /// Traduz controlos na responsabilidade desta classe
        /// </summary>
        public void InitializeLanguageResource() {

            // Only sets static texts from the resource class, so calling it again after a culture
            // change re-translates these labels. Texts that addData sets, such as a custom title,
            // would be overwritten by such a call.
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel4.Text = Resx.User + ":";
            xrLabelReportTitle.Text = Resx.Faults;
            xrTableCell75.Text = Resx.Name;
            xrTableCell199.Text = Resx.TotalDays;
            xrTableCell201.Text = Resx.Vacations;
            xrTableCell203.Text = Resx.UnjAbsence;           
            xrTableCell76.Text = Resx.JustifiedAbsencesAbrev;
            xrLabel2.Text = Resx.Subtitle;
            xrLabel7.Text = "- " + Resx.Vacations;
            xrLabel9.Text = "- " + Resx.JustifiedFaults;
            xrLabel10.Text = "- " + Resx.UnjustifiedAbsences;
            // Format string for the page-number control, taken from resources so that its wording
            // follows the current language.
            this.xrPageInfo.Format = Resx.Page0Of1;


        }

        /// <summary>
        /// Carrega valores iniciais para as colunas de dia em várias listas
        /// </summary>
        private void LoadInitialData()
        {
            // Day-number header cells in day order: index 0 is day 1 and index 30 is day 31.
            daysNumbers.Add(this.xrTableCellDay1);
            daysNumbers.Add(this.xrTableCellDay2);
            daysNumbers.Add(this.xrTableCellDay3);
            daysNumbers.Add(this.xrTableCellDay4);
            daysNumbers.Add(this.xrTableCellDay5);
            daysNumbers.Add(this.xrTableCellDay6);
            daysNumbers.Add(this.xrTableCellDay7);
            daysNumbers.Add(this.xrTableCellDay8);
            daysNumbers.Add(this.xrTableCellDay9);
            daysNumbers.Add(this.xrTableCellDay10);
            daysNumbers.Add(this.xrTableCellDay11);
            daysNumbers.Add(this.xrTableCellDay12);
            daysNumbers.Add(this.xrTableCellDay13);
            daysNumbers.Add(this.xrTableCellDay14);
            daysNumbers.Add(this.xrTableCellDay15);
            daysNumbers.Add(this.xrTableCellDay16);
            daysNumbers.Add(this.xrTableCellDay17);
            daysNumbers.Add(this.xrTableCellDay18);
            daysNumbers.Add(this.xrTableCellDay19);
            daysNumbers.Add(this.xrTableCellDay20);
            daysNumbers.Add(this.xrTableCellDay21);
            daysNumbers.Add(this.xrTableCellDay22);
            daysNumbers.Add(this.xrTableCellDay23);
            daysNumbers.Add(this.xrTableCellDay24);
            daysNumbers.Add(this.xrTableCellDay25);
            daysNumbers.Add(this.xrTableCellDay26);
            daysNumbers.Add(this.xrTableCellDay27);
            daysNumbers.Add(this.xrTableCellDay28);
            daysNumbers.Add(this.xrTableCellDay29);
            daysNumbers.Add(this.xrTableCellDay30);
            daysNumbers.Add(this.xrTableCellDay31);

            // Weekday cells in the same order, so an index here matches the same index in
            // daysNumbers.
            daysOfWeeks.Add(this.xrTableCellDayWeek1);
            daysOfWeeks.Add(this.xrTableCellDayWeek2);
            daysOfWeeks.Add(this.xrTableCellDayWeek3);
            daysOfWeeks.Add(this.xrTableCellDayWeek4);
            daysOfWeeks.Add(this.xrTableCellDayWeek5);
            daysOfWeeks.Add(this.xrTableCellDayWeek6);
            daysOfWeeks.Add(this.xrTableCellDayWeek7);
            daysOfWeeks.Add(this.xrTableCellDayWeek8);
            daysOfWeeks.Add(this.xrTableCellDayWeek9);
            daysOfWeeks.Add(this.xrTableCellDayWeek10);
            daysOfWeeks.Add(this.xrTableCellDayWeek11);
            daysOfWeeks.Add(this.xrTableCellDayWeek12);
            daysOfWeeks.Add(this.xrTableCellDayWeek13);
            daysOfWeeks.Add(this.xrTableCellDayWeek14);
            daysOfWeeks.Add(this.xrTableCellDayWeek15);
            daysOfWeeks.Add(this.xrTableCellDayWeek16);
            daysOfWeeks.Add(this.xrTableCellDayWeek17);
            daysOfWeeks.Add(this.xrTableCellDayWeek18);
            daysOfWeeks.Add(this.xrTableCellDayWeek19);
            daysOfWeeks.Add(this.xrTableCellDayWeek20);
            daysOfWeeks.Add(this.xrTableCellDayWeek21);
            daysOfWeeks.Add(this.xrTableCellDayWeek22);
            daysOfWeeks.Add(this.xrTableCellDayWeek23);
            daysOfWeeks.Add(this.xrTableCellDayWeek24);
            daysOfWeeks.Add(this.xrTableCellDayWeek25);
            daysOfWeeks.Add(this.xrTableCellDayWeek26);
            daysOfWeeks.Add(this.xrTableCellDayWeek27);
            daysOfWeeks.Add(this.xrTableCellDayWeek28);
            daysOfWeeks.Add(this.xrTableCellDayWeek29);
            daysOfWeeks.Add(this.xrTableCellDayWeek30);
            daysOfWeeks.Add(this.xrTableCellDayWeek31);

            // Detail value cells in the same day order as the other two lists.
            daysValues.Add(this.xrTableCellDayValue1);
            daysValues.Add(this.xrTableCellDayValue2);
            daysValues.Add(this.xrTableCellDayValue3);
            daysValues.Add(this.xrTableCellDayValue4);
            daysValues.Add(this.xrTableCellDayValue5);
            daysValues.Add(this.xrTableCellDayValue6);
            daysValues.Add(this.xrTableCellDayValue7);
            daysValues.Add(this.xrTableCellDayValue8);
            daysValues.Add(this.xrTableCellDayValue9);
            daysValues.Add(this.xrTableCellDayValue10);
            daysValues.Add(this.xrTableCellDayValue11);
            daysValues.Add(this.xrTableCellDayValue12);
            daysValues.Add(this.xrTableCellDayValue13);
            daysValues.Add(this.xrTableCellDayValue14);
            daysValues.Add(this.xrTableCellDayValue15);
            daysValues.Add(this.xrTableCellDayValue16);
            daysValues.Add(this.xrTableCellDayValue17);
            daysValues.Add(this.xrTableCellDayValue18);
            daysValues.Add(this.xrTableCellDayValue19);
            daysValues.Add(this.xrTableCellDayValue20);
            daysValues.Add(this.xrTableCellDayValue21);
            daysValues.Add(this.xrTableCellDayValue22);
            daysValues.Add(this.xrTableCellDayValue23);
            daysValues.Add(this.xrTableCellDayValue24);
            daysValues.Add(this.xrTableCellDayValue25);
            daysValues.Add(this.xrTableCellDayValue26);
            daysValues.Add(this.xrTableCellDayValue27);
            daysValues.Add(this.xrTableCellDayValue28);
            daysValues.Add(this.xrTableCellDayValue29);
            daysValues.Add(this.xrTableCellDayValue30);
            daysValues.Add(this.xrTableCellDayValue31);
        }

        /// <summary>
        /// Applies one report run to the designer layout. data must carry the day columns named
        /// "gridColumnEmployeeDay&lt;n&gt;" and a "department" column. The dates bound the weekday
        /// labelling, a non-empty title replaces the default heading, and brandConfig forces the
        /// company-picture lookup. Each stage has its own error handling, so a failure in the logo
        /// or header stage is logged and the report is still bound.
        /// </summary>
        public void addData(DataTable data, DateTime startDate, DateTime stopDate, string title, bool brandConfig)
        {
            try
            {
                // Loads the logo when brandConfig is set or the configured logo differs from
                // "logologic.png"; otherwise the picture box keeps its designer image. A null
                // CompanyLogo would throw on Equals, and the catch below would log it.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {

                    // First tries the stored company picture. If it converts to null, the next
                    // branch falls back to the picture named by CompanyLogo.
                    System.Drawing.Bitmap lImage = time.track.logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));
                    if (lImage != null)
                    {
                        xrPictureBox1.Image = lImage;
                    }
                    else {
                        xrPictureBox1.Image = time.track.logic.Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }



            }
            catch (Exception e)
            {
                // Logo errors are only logged, so the report still builds without a logo.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            // A null title also passes this test and is assigned, because null is not equal to "".
            if (title!="")
                xrLabelReportTitle.Text = title;

            try
            {
                // Header shows the login of the user held in the shared parameters.
                xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
                
                xrLabelMonth.Text = startDate.ToString("dd-MM-yyyy");
                xrLabelYear.Text = stopDate.ToString("dd-MM-yyyy");

                // i counts the matching day columns seen in data (1-based); lastCell is the header
                // index of the last cell filled, or 0 if none was filled.
                int i=0;
                int lastCell = 0;
                // Collects the labels of the one-digit days, the ones whose name suffix starts
                // with "y".
                var weekendDays = new List<string>();

                // Resets every day column (indexes 2 up to Count-2) to the darker gray on all
                // three rows. Columns that receive data are lightened below, so unused trailing
                // columns stay gray.
                for (int k = 2; k < xrTableRow6.Cells.Count-1; k++)
                {
                    xrTableRow6.Cells[k].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                    xrTableRow7.Cells[k].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                    xrTableRow2.Cells[k].BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
                }

                // Columns are taken in table order, so the n-th day column in data lands in header
                // cell n+1.
                for (int k = 0; k < data.Columns.Count; k++)
                {      
                    // Skips the companion "_Color" columns so each day is counted once.
                    if (data.Columns[k].ColumnName.Contains("gridColumnEmployeeDay") && !data.Columns[k].ColumnName.Contains("_Color"))
                    {
                        i++;
                        // Caps the mapping at the day header cells (all but the last, the total),
                        // so extra day columns in data are ignored rather than indexing past them.
                        if (i + 1 < xrTableRow6.Cells.Count - 1) {

                            // Takes the last two characters of the name. "gridColumnEmployeeDay15"
                            // gives "15", while "gridColumnEmployeeDay5" gives "y5", because the
                            // prefix ends in "y".
                            string cellValue = data.Columns[k].ColumnName.Substring(data.Columns[k].ColumnName.Length - 2);

                            // A one-digit day keeps only its digit, so "y5" becomes "5". That
                            // plain text is what the weekday search below compares with
                            // DateTime.Day.ToString().
                            if (cellValue.StartsWith("y"))
                            {
                                xrTableRow6.Cells[i+1].Text = cellValue.Substring(cellValue.Length - 1, 1);
                                xrTableRow6.Cells[i+1].BackColor = System.Drawing.Color.WhiteSmoke;
                                xrTableRow7.Cells[i + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                                xrTableRow2.Cells[i + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                                // Binds the detail cell to this data column, so each employee row
                                // shows its value for that day.
                                xrTableRow2.Cells[i+1].Text = ("[" + data.Columns[k].ColumnName + "]");
                                weekendDays.Add(cellValue.Substring(cellValue.Length - 1, 1));
                            }
                            else
                            {
                                // Two-digit days such as "15" are used as they are.
                                xrTableRow6.Cells[i+1].Text = cellValue;
                                xrTableRow6.Cells[i+1].BackColor = System.Drawing.Color.WhiteSmoke;
                                xrTableRow7.Cells[i + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                                xrTableRow2.Cells[i + 1].BackColor = System.Drawing.Color.WhiteSmoke;
                                xrTableRow2.Cells[i+1].Text = ("[" + data.Columns[k].ColumnName + "]");
                            }
                            // Remembers the rightmost filled header index; the clearing loop below
                            // starts after it.
                            lastCell = Convert.ToInt32(i + 1);
                        }
                    }
                }

                // Blanks the day-number text of every cell after lastCell, up to but not including
                // the last cell. With 36 cells and lastCell 30, the passes j=32..35 clear cells 31
                // to 34. Those blank cells can then never match a date in the weekday search.
                // Nothing is cleared when no day column was found.
                for (int j = 0; j < xrTableRow6.Cells.Count; j++) {

                    if (lastCell > 1)
                    {
                        if (lastCell + 1 < j)
                        {
                            // Only row 6 text is cleared. The gray backgrounds from the reset loop
                            // and any designer binding on rows 7 and 2 stay as they are.
                            xrTableRow6.Cells[(lastCell + 1)].Text = "";
                            lastCell++;
                        }
                    }
                }     

            }
            catch (Exception e)
            {
                // Header mapping errors are logged and the method continues to the weekday pass
                // and data binding.
                Shared.Log.Error("addData: " + e.Message, e);
            }

            // Index from which the next date's search starts. It advances past each matched
            // column, so a range spanning two months labels the second occurrence of a day number,
            // not the first.
            int firstCol = 0;
            // Walks every date from start to stop inclusive, changing only the local copy of
            // startDate. If start is after stop, no weekday is written.
            for (; startDate <= stopDate; startDate = startDate.AddDays(1))
            {
                // Cells are matched on the day number text only, not the full date. The search
                // starts after the column matched by the previous date, so in a range longer than
                // a month each date labels its own column.
                switch (startDate.DayOfWeek)
                {
                    // Each case searches row 6 for the cell whose text equals the day number. On a
                    // match it writes that weekday's abbreviation into row 7 and moves firstCol
                    // past it. If no cell matches, firstCol is unchanged and the date leaves no
                    // label.
                    case DayOfWeek.Friday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())

                            {
                                xrTableRow7.Cells[i].Text = Resx.Friday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Monday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())

                            {
                                xrTableRow7.Cells[i].Text = Resx.Monday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Saturday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                // Saturdays and Sundays get the darkest gray on all three rows.
                                // Because this pass runs after the column mapping, it overrides
                                // the WhiteSmoke set there.
                                xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Saturday3;                               
                                // Advancing past the match keeps the search for the next date from
                                // landing on the same or an earlier column.
                                firstCol = i + 1;
                                break;

                            }
                        }
                        break;
                    case DayOfWeek.Sunday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow6.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow2.Cells[i].BackColor = System.Drawing.Color.FromArgb(190, 190, 190);
                                xrTableRow7.Cells[i].Text = Resx.Sunday3;
                                firstCol = i + 1;
                                break;
                        }
                        }
                        break;
                    case DayOfWeek.Thursday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Thursday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Tuesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Tuesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                    case DayOfWeek.Wednesday:
                        for (int i = firstCol; i < xrTableRow6.Cells.Count; i++)
                        {
                            if (xrTableRow6.Cells[i].Text == startDate.Day.ToString())
                            {
                                xrTableRow7.Cells[i].Text = Resx.Wednesday3;
                                firstCol = i + 1;
                                break;
                            }
                        }
                        break;
                }
                
            }


            // Groups detail rows by the "department" data field under GroupHeader1.
            DevExpress.XtraReports.UI.GroupField departmentGroup = new GroupField();
            departmentGroup.FieldName = "department";
            // GroupFields is appended to, not cleared, so calling addData again on the same
            // instance adds a second department field.
            this.GroupHeader1.GroupFields.Add(departmentGroup);


            // Set last, after all bindings and grouping are configured. The "[...]" expressions
            // set above resolve against this table's columns when the report is built.
            DataSource = data;
        }

      
    }
}
