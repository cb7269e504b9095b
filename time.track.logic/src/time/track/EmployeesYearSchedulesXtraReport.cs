/*
 * Builds a DevExpress XtraReport for a year-long schedule per employee and fills its fixed
 * captions with localized text as soon as the report is constructed. The class keeps private
 * references to its bands, tables, rows, cells, labels, lines, pictures and page-info controls,
 * and also a Logic instance passed in by the caller. Construction follows a fixed order:
 * InitializeComponent runs first, then InitializeLanguageResource writes resource text into twelve
 * of those controls, and the Logic reference is stored last. Because InitializeLanguageResource is
 * public, a caller can run it again later to rewrite the same captions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track {
    public partial class EmployeesYearSchedulesXtraReport : XtraReport {
        /// <summary>
        /// Assigned once, at the end of the constructor, and never replaced afterwards because the
        /// field is readonly; the captions are written before it is set, and nothing in the
        /// constructor reads it.
        /// </summary>
        private readonly Logic _logic;
        private int year;
        private DataTable LegendReport;
        private DataTable DataReport;
        private DataTable DtReasonsDetails;
        private string textCell;
        private ArrayList months;
        private IContainer components;
        private XRTableCell xrTableCellDayValue24;
        private XRTableCell xrTableCellDay33;
        private XRTableCell xrTableCellDay29;
        private XRTableCell xrTableCellDayWeek19;
        private XRTableCell xrTableCellLegendHours6;
        private XRTableCell xrTableCellLegendText3;
        private XRLabel xrLabel5;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCellDayValue31;
        private XRTableCell xrTableCellDayValue26;
        private XRTableCell xrTableCellDayWeek3;
        private XRTableCell xrTableCellDayValue9;
        private XRTableCell xrTableCell48;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCellDayWeek13;
        private XRTableCell xrTableCellDay26;
        private XRTableCell xrTableCellDayWeek18;
        private XRLabel xrLabel_report;
        private XRTableCell xrTableCell52;
        private XRTableCell xrTableCellDay28;
        private XRTableCell xrTableCellDayWeek2;
        private XRTableCell xrTableCellDayValue37;
        private XRTableCell xrTableCellDayValue17;
        private XRTableCell xrTableCellDayWeek12;
        private XRTableCell xrTableCellDayValue1;
        private XRTableCell xrTableCell67;
        private XRTableCell xrTableCell58;
        private XRTableCell xrTableCellDayWeek16;
        private XRTableCell xrTableCellDayWeek6;
        private XRTableCell xrTableCell62;
        private XRTableCell xrTableCellDayValue18;
        private XRPictureBox xrPictureBox1;
        private XRTableCell xrTableCellDayWeek30;
        private XRTableCell xrTableCellDay5;
        private XRTableCell xrTableCellDayWeek36;
        private XRLabel xrLabelEmployee;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCellDay31;
        private PageHeaderBand PageHeader;
        private XRPictureBox xrPictureBox3;
        private XRLabel xrLabelReportTitle;
        private XRTableCell xrTableCellDayValue33;
        private XRTableCell xrTableCellDayValue35;
        private XRTableCell xrTableCellLegendHours8;
        private XRTableCell xrTableCellDay34;
        private XRTableCell xrTableCell38;
        private XRTableCell xrTableCellDayWeek33;
        private XRTableCell xrTableCellLegendText8;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCellDayValue21;
        private XRTable xrTable1;
        private XRTableRow xrTableRowValueMonth;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCellDayWeek26;
        private XRTableCell xrTableCellDayValue13;
        private DetailBand Detail;
        private XRTable xrTable3;
        private XRTableRow xrTableRowValuesUp;
        private XRTableCell xrTableCellDayValue2;
        private XRTableCell xrTableCellDayValue3;
        private XRTableCell xrTableCellDayValue4;
        private XRTableCell xrTableCellDayValue5;
        private XRTableCell xrTableCellDayValue6;
        private XRTableCell xrTableCellDayValue7;
        private XRTableCell xrTableCellDayValue8;
        private XRTableCell xrTableCellDayValue10;
        private XRTableCell xrTableCellDayValue11;
        private XRTableCell xrTableCellDayValue12;
        private XRTableCell xrTableCellDayValue14;
        private XRTableCell xrTableCellDayValue15;
        private XRTableCell xrTableCellDayValue16;
        private XRTableCell xrTableCellDayValue19;
        private XRTableCell xrTableCellDayValue20;
        private XRTableCell xrTableCellDayValue22;
        private XRTableCell xrTableCellDayValue23;
        private XRTableCell xrTableCellDayValue25;
        private XRTableCell xrTableCellDayValue27;
        private XRTableCell xrTableCellDayValue28;
        private XRTableCell xrTableCellDayValue29;
        private XRTableCell xrTableCellDayValue30;
        private XRTableCell xrTableCellDayValue32;
        private XRTableCell xrTableCellDayValue34;
        private XRTableCell xrTableCellDayValue36;
        private XRTableRow xrTableRowValuesDown;
        private XRTableCell xrTableCellDay1;
        private XRTableCell xrTableCellDay2;
        private XRTableCell xrTableCellDay3;
        private XRTableCell xrTableCellDay4;
        private XRTableCell xrTableCellDay6;
        private XRTableCell xrTableCellDay7;
        private XRTableCell xrTableCellDay8;
        private XRTableCell xrTableCellDay9;
        private XRTableCell xrTableCellDay10;
        private XRTableCell xrTableCellDay11;
        private XRTableCell xrTableCellDay12;
        private XRTableCell xrTableCellDay13;
        private XRTableCell xrTableCellDay14;
        private XRTableCell xrTableCellDay15;
        private XRTableCell xrTableCellDay16;
        private XRTableCell xrTableCellDay17;
        private XRTableCell xrTableCellDay18;
        private XRTableCell xrTableCellDay19;
        private XRTableCell xrTableCellDay20;
        private XRTableCell xrTableCellDay21;
        private XRTableCell xrTableCellDay22;
        private XRTableCell xrTableCellDay23;
        private XRTableCell xrTableCellDay24;
        private XRTableCell xrTableCellDay25;
        private XRTableCell xrTableCellDay27;
        private XRTableCell xrTableCellDay30;
        private XRTableCell xrTableCellDay32;
        private XRTableCell xrTableCellDay35;
        private XRTableCell xrTableCellDay36;
        private XRTableCell xrTableCellDay37;
        private XRTableRow xrTableRowHeader;
        private XRTableCell xrTableCellHeaderMonth;
        private XRTableCell xrTableCellDayWeek1;
        private XRTableCell xrTableCellDayWeek4;
        private XRTableCell xrTableCellDayWeek5;
        private XRTableCell xrTableCellDayWeek7;
        private XRTableCell xrTableCellDayWeek8;
        private XRTableCell xrTableCellDayWeek9;
        private XRTableCell xrTableCellDayWeek10;
        private XRTableCell xrTableCellDayWeek11;
        private XRTableCell xrTableCellDayWeek14;
        private XRTableCell xrTableCellDayWeek15;
        private XRTableCell xrTableCellDayWeek17;
        private XRTableCell xrTableCellDayWeek20;
        private XRTableCell xrTableCellDayWeek21;
        private XRTableCell xrTableCellDayWeek22;
        private XRTableCell xrTableCellDayWeek23;
        private XRTableCell xrTableCellDayWeek24;
        private XRTableCell xrTableCellDayWeek25;
        private XRTableCell xrTableCellDayWeek27;
        private XRTableCell xrTableCellDayWeek28;
        private XRTableCell xrTableCellDayWeek29;
        private XRTableCell xrTableCellDayWeek31;
        private XRTableCell xrTableCellDayWeek32;
        private XRTableCell xrTableCellDayWeek34;
        private XRTableCell xrTableCellDayWeek35;
        private XRTableCell xrTableCellDayWeek37;
        private XRTableCell xrTableCellLegendText9;
        private XRPageInfo xrPageInfo;
        private XRTableRow xrTableRowHoursLegend;
        private XRTableCell xrTableCellLegendHours1;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCellLegendHours2;
        private XRTableCell xrTableCellLegendHours3;
        private XRTableCell xrTableCell54;
        private XRTableCell xrTableCellLegendHours4;
        private XRTableCell xrTableCell56;
        private XRTableCell xrTableCellLegendHours5;
        private XRTableCell xrTableCell60;
        private XRTableCell xrTableCellLegendHours7;
        private XRTableCell xrTableCell64;
        private XRTableCell xrTableCellLegendHours9;
        private XRTableRow xrTableRowLegend;
        private XRTableCell xrTableCellLegendText1;
        private XRTableCell xrTableCellLegendText2;
        private XRTableCell xrTableCell41;
        private XRTableCell xrTableCellLegendText4;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCellLegendText5;
        private XRTableCell xrTableCellLegendText6;
        private XRTableCell xrTableCell45;
        private XRTableCell xrTableCellLegendText7;
        private XRTableCell xrTableCell47;
        private XRTable xrTableLegendFHA;
        private XRTableRow xrTableRowHeaderLegend;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell66;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell68;
        private XRLine xrLine3;
        private XRLine xrLine2;
        private XRTable xrTableLegend;
        private XRLabel xrLabelYear;
        private TopMarginBand TopMargin;
        private XRLabel xrLabel3;
        private BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel6;
        private XRTable xrTable2;
        private XRPageInfo xrPageInfo1;
        private XRControlStyle xrControlStyle1;
        private XRLabel xrLabel_DateHour;
        private XRLabel xrLabelUsername;
        private GroupFooterBand GroupFooter1;
        private PageFooterBand PageFooter;
        private XRTableCell xrTableCellMonth;
        private XRRichText xrRichTextCustomText;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableRow xrTableRowReasons1;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private XRTableRow xrTableRowReasons2;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTableCell xrTableCell39;
        private XRTableCell xrTableCell40;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell51;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell55;
        /// <summary>
        /// The caller must supply the Logic instance. It is stored as given, with no null check, so
        /// a null argument does not fail here.
        /// </summary>
        public EmployeesYearSchedulesXtraReport(Logic logic) {
            // InitializeLanguageResource dereferences the control fields it labels, so it has to
            // run after InitializeComponent. If the two calls were swapped, it would reach fields
            // that have not been set yet and throw a NullReferenceException.
            InitializeComponent();
            InitializeLanguageResource();
            // Stored only after the captions are written. The localization step therefore does not
            // depend on this value, and a failure inside InitializeLanguageResource leaves the
            // report without it.
            _logic = logic;
        }
        /// <summary>
        /// Writes each localized caption straight into its control, replacing whatever text the
        /// control held before. Every Resx property is read at the moment of the call, so running
        /// the method again, for example after the current UI culture changes, picks up the texts
        /// for that culture. It sets captions only: no data, rows or cell values are touched here.
        /// </summary>
        public void InitializeLanguageResource() {
            xrLabelReportTitle.Text = Resx.AnnualScale;
            // The trailing colon is added in code, not stored in the resource. A resource value of
            // "Year" therefore appears as "Year:", and a resource that already ends in a colon
            // would show two. The same rule holds for the Employee, Subtitle and User labels
            // below.
            xrTableCellDay2.Text = Resx.Year + ":";
            xrLabel6.Text = Resx.Employee + ":";
            xrTableCell5.Text = Resx.Subtitle + ":";
            // These three captions, and the Report and DateHour labels further down, are assigned
            // exactly as the resource gives them, with no colon or case change added.
            xrTableCell66.Text = Resx.Holiday;
            xrTableCell67.Text = Resx.OnVacation;
            xrTableCell68.Text = Resx.InAbsence;
            xrLabel_report.Text = Resx.Report;
            xrLabel_DateHour.Text = Resx.DateHour;
            xrLabel5.Text = Resx.User + ":";
            // ToUpper() with no argument uses the current culture's casing rules, so "Month"
            // becomes "MONTH". The result can differ between cultures; in Turkish, for instance, a
            // lowercase i becomes a dotted capital I.
            xrTableCellHeaderMonth.Text = Resx.Month.ToUpper();
            // Format is a composite format string that the page-info control fills with its page
            // values when the report renders. The resource text must therefore contain
            // placeholders in the form that control expects, and braces meant to appear literally
            // must be doubled.
            xrPageInfo.Format = Resx.Page0Of1;
        }
    }
}
