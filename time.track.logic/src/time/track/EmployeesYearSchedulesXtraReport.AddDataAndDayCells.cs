/*
 * Builds and styles a DevExpress year-schedule report in which each month row lists per-day
 * schedule codes under weekday columns. addData loads branding, colours, the custom header text
 * and the legend and reason tables. It then copies the result table, adds a "_Day" column beside
 * each weekday-named employee column, and writes day-of-month numbers into those columns, starting
 * at each row's first weekday. The copies kept in LegendReport, DtReasonsDetails and DataReport
 * are shared state read later by the print-time handlers, so addData has to run before the report
 * is rendered. While printing, the row-changed handler labels and shades the weekday columns, and
 * the per-cell handlers pass day cells to ProccessDay, which colours them by matching their text
 * against the legend, the reasons and fixed prefixes.
 */
using System;
using System.Collections;
using System.Data;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Drawing;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    public partial class EmployeesYearSchedulesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Fills the report from three tables and a year, then sets DataSource as its last step.
        /// schedulesDetails supplies the legend, dtReasonsDetails the reason codes, and result the
        /// month rows. brandConfig forces the logo lookup even when the configured logo is
        /// "logologic.png".
        /// </summary>
        public void addData(DataTable schedulesDetails, DataTable result, DataTable dtReasonsDetails, int _year, bool brandConfig)
        {
            try
            {
                // The logo is replaced only when branding is forced or a logo other than
                // "logologic.png" is configured; otherwise the designer image stays.
                if (brandConfig || !_logic.Parameters.ParametersDto.CompanyLogo.Equals("logologic.png"))
                {
                    // A stored image under a fixed file name and key takes priority; when it
                    // yields no bitmap, the configured CompanyLogo file is loaded instead.
                    Bitmap imageBrand = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeeProfilePicture("company.jpg", "99999999-9999-9999-9999-999999999999", true));

                    if (imageBrand != null)
                    {
                        this.xrPictureBox1.Image = imageBrand;
                    }
                    else
                    {
                        this.xrPictureBox1.Image = Utils.Bytes2Bitmap(_logic.DbMethods.getEmployeePicture(_logic.Parameters.ParametersDto.CompanyLogo));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A logo failure is only logged, so the colours, header text and data below are
                // still applied.
                Shared.Log.Error("addData: " + ex.Message, ex);
            }
            // These legend cells show the holiday and vacation colours from the parameters;
            // ColorTranslator.FromHtml accepts values such as "#RRGGBB" or named colours.
            this.xrTableCell6.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
            this.xrTableCell6.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysTextColor);
            this.xrTableCell7.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
            this.xrTableCell7.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
            this.xrTableCell1.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
            this.xrTableCell1.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);

            // The header text uses %tag% placeholders that are turned into HTML for the rich-text
            // control, e.g. "%b%Note%b2%" becomes "<b>Note</b>", and line feeds become "<br>".
            this.xrRichTextCustomText.Html = _logic.Parameters.ParametersDto.CustomReportHeaderText
                                                .Replace("\n", "<br>")
                                                .Replace("%br%", "<br>")
                                                .Replace("%b%", "<b>")
                                                .Replace("%b2%", "</b>")
                                                .Replace("%i%", "<i>")
                                                .Replace("%i2%", "</i>")
                                                .Replace("%u%", "<u>")
                                                .Replace("%u2%", "</u>");
            // Only the size changes to 10 points; the family and style of the designer font are
            // kept.
            this.xrRichTextCustomText.Font = new Font(this.xrRichTextCustomText.Font.FontFamily, 10, xrRichTextCustomText.Font.Style);

            try
            {
                months = new ArrayList { Resx.January, Resx.February, Resx.March, Resx.April, Resx.May, Resx.June, Resx.July, Resx.August, Resx.September, Resx.October, Resx.November, Resx.December };
                this.xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
                this.xrLabelYear.Text = _year.ToString();
                year = _year;
                // Copies are stored so that ProccessDay can later query the legend and reasons
                // with Select while printing, independent of later changes to the caller's tables.
                this.LegendReport = schedulesDetails.Copy(); //dtScheduleDetails
                this.DtReasonsDetails = dtReasonsDetails.Copy();     //dtReasonsDetails
                // The legend takes at most 9 schedule rows, and each one uses two cells, so entry
                // i writes cells 2i and 2i+1; e.g. the third entry (i = 2) fills cells 4 and 5.
                int count = 0;
                //Legend line
                for (int i = 0; i < this.LegendReport.Rows.Count && i < 9; i++)
                {
                    if (count <= this.xrTableRowLegend.Cells.Count)
                    {
                        // The abbreviation cell is painted with the schedule's own colours, so it
                        // looks like the day cells ProccessDay colours from the same row.
                        this.xrTableRowLegend.Cells[count].Text = this.LegendReport.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowLegend.Cells[count].BackColor = ColorTranslator.FromHtml(this.LegendReport.Rows[i]["color"].ToString());
                        this.xrTableRowLegend.Cells[count].ForeColor = ColorTranslator.FromHtml(this.LegendReport.Rows[i]["textColor"].ToString());
                        this.xrTableRowLegend.Cells[count + 1].Text = this.LegendReport.Rows[i]["name"].ToString();
                        // The hours row shares the legend layout, so its name-column cell shows
                        // the schedule's "entry - exit" times under the schedule name.
                        this.xrTableRowHoursLegend.Cells[count + 1].Text = this.LegendReport.Rows[i]["entry"].ToString() + " - " + this.LegendReport.Rows[i]["exit"].ToString();
                        count = count + 2;
                    }
                }
                // Up to 18 reasons are placed in pairs of cells (abbreviation, name), filling
                // xrTableRowReasons1 until its cells run out and then continuing in
                // xrTableRowReasons2.
                count = 0;
                //Reasons line
                for (int i = 0; i < this.DtReasonsDetails.Rows.Count && i < 18; i++)
                {
                    if (count < this.xrTableRowReasons1.Cells.Count)
                    {
                        this.xrTableRowReasons1.Cells[count].Text = this.DtReasonsDetails.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowReasons1.Cells[count].BackColor = ColorTranslator.FromHtml(this.DtReasonsDetails.Rows[i]["color"].ToString());
                        this.xrTableRowReasons1.Cells[count].ForeColor = ColorTranslator.FromHtml(this.DtReasonsDetails.Rows[i]["textColor"].ToString());
                        this.xrTableRowReasons1.Cells[count + 1].Text = this.DtReasonsDetails.Rows[i]["name"].ToString();
                        count = count + 2;
                    }
                    else if (count - 18 < this.xrTableRowReasons2.Cells.Count)
                    {
                        this.xrTableRowReasons2.Cells[count - 18].Text = this.DtReasonsDetails.Rows[i]["abbreviation"].ToString();
                        this.xrTableRowReasons2.Cells[count - 18].BackColor = ColorTranslator.FromHtml(this.DtReasonsDetails.Rows[i]["color"].ToString());
                        this.xrTableRowReasons2.Cells[count - 18].ForeColor = ColorTranslator.FromHtml(this.DtReasonsDetails.Rows[i]["textColor"].ToString());
                        this.xrTableRowReasons2.Cells[count - 18 + 1].Text = this.DtReasonsDetails.Rows[i]["name"].ToString();
                        count = count + 2;
                    }
                }
                // All column additions and day numbering below work on this copy; result itself is
                // not modified.
                this.DataReport = result.Copy();

                // count numbers the employee columns from 1 in column order and pairs each with a
                // header cell and a value-cell position.
                count = 0;

                for (int i = 0; i < this.DataReport.Columns.Count; i++)
                {
                    if (this.DataReport.Columns[i].ColumnName.Contains("gridColumnEmployee"))
                    {
                        count++;
                        // Columns beyond the number of header cells get no binding, which caps how
                        // many weekday columns the layout shows.
                        if (count < this.xrTableRowHeader.Cells.Count)
                        {
                            // All seven weekday branches act the same: a "<name>_Day" column is
                            // appended at the end of the table. The lower value cell is bound to
                            // the original column and the upper one to the new "_Day" column
                            // through bracketed field names. A column whose name has none of the
                            // seven fragments is counted but left unbound.
                            if (this.DataReport.Columns[i].ColumnName.Contains("Sex"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                // Value cells use index count - 1 while the header uses count,
                                // because the header row's cells are one position ahead of the
                                // value rows.
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Sab"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Dom"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Seg"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Ter"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Qua"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Qui"))
                            {
                                this.DataReport.Columns.Add(this.DataReport.Columns[i].ColumnName + "_Day");
                                this.xrTableRowValuesDown.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "]";
                                this.xrTableRowValuesUp.Cells[count - 1].Text = "[" + this.DataReport.Columns[i].ColumnName + "_Day]";
                            }
                        }
                    }
                }

                // Each month row gets its own numbering: the first "_Day" column whose name
                // contains the row's first weekday receives 1, and the following columns get
                // consecutive numbers up to the month's length.
                for (int j = 0; j < this.DataReport.Rows.Count; j++)
                {
                    int day = 1;
                    int firstDayOrdinal = 0;

                    // The "month" column must hold 1 to 12; any other value makes DaysInMonth
                    // throw, which ends addData in the outer catch before DataSource is set.
                    int countDaysMonth = DateTime.DaysInMonth(_year, Convert.ToInt32(this.DataReport.Rows[j]["month"]));
                    // firstDayWeek is mapped to a localized three-letter weekday name that must
                    // also appear inside the employee column names for a start column to be found.
                    string textDay = this.getTextOfWeekDay(Convert.ToInt16(this.DataReport.Rows[j]["firstDayWeek"]));

                    bool flagFirst = true;

                    // Only the first matching "_Day" column counts; the break stops the scan so
                    // later columns with the same weekday are ignored.
                    foreach (DataColumn column in DataReport.Columns)
                    {
                        if (column.ColumnName.Contains(textDay))
                        {
                            if (flagFirst)
                            {
                                if (column.ColumnName.Contains("_Day"))
                                {
                                    firstDayOrdinal = column.Ordinal;
                                    flagFirst = false;
                                    break;
                                }
                            }
                        }
                    }

                    // When no column matches, the row's "_Day" columns stay empty and the row
                    // prints without day numbers.
                    if (!flagFirst)
                    {
                        // Because every "_Day" column was appended after the original columns, the
                        // ordinals from firstDayOrdinal onward are day columns in weekday order.
                        // Example: a 30-day month whose start column has ordinal 40 gets "1" at
                        // ordinal 40 through "30" at ordinal 69. If the row ends sooner, numbering
                        // stops at the last column.
                        for (int i = firstDayOrdinal; i < this.DataReport.Rows[j].ItemArray.Length; i++)
                        {
                            this.DataReport.Rows[j][i] = day.ToString();
                            day++;
                            if (day > countDaysMonth)
                            {
                                break;
                            }
                        }
                    }
                }

                // Grouping on the "name" column starts a new GroupHeader1 section whenever that
                // value changes between consecutive rows.
                GroupField groupFieldJobTitle = new GroupField();
                groupFieldJobTitle.FieldName = "name";
                this.GroupHeader1.GroupFields.Add(groupFieldJobTitle);

                // DataSource is assigned only after the columns and day numbers exist, so the
                // bracketed bindings set above resolve against the finished table.
                this.DataSource = this.DataReport;
            }
            catch (System.Exception ex)
            {
                // Any failure here is logged with an empty message, and the steps after the
                // failing line, including the DataSource assignment, are skipped.
                Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Runs whenever the report moves to a new data row and re-applies the weekday labels to
        /// the header. Saturday and Sunday columns get the configured weekend colours on the header
        /// cell and on both value cells below it. It uses the same column walk and count offsets as
        /// addData, so the cell positions match the bindings set there.
        /// </summary>
        private void EmployeesWeekSchedulesXtraReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e)
        {
            try
            {
                DataRowView rowView = (DataRowView)this.GetCurrentRow();
                int count = 0;
                for (int i = 0; i < this.DataReport.Columns.Count; i++)
                {
                    if (this.DataReport.Columns[i].ColumnName.Contains("gridColumnEmployee"))
                    {
                        count++;
                        // The same guard as in addData keeps count within the header row; the
                        // header uses index count and the value rows count - 1.
                        if (count < this.xrTableRowHeader.Cells.Count)
                        {
                            if (this.DataReport.Columns[i].ColumnName.Contains("Sex"))
                            {
                                // Header labels are fixed strings here, while the column matching
                                // in addData uses the localized Resx abbreviations.
                                this.xrTableRowHeader.Cells[count].Text = "Sex";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Sab"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Sáb";
                                // Only the two weekend branches set colours; the weekday branches
                                // change only the label text.
                                this.xrTableRowHeader.Cells[count].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowValuesDown.Cells[count - 1].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowValuesUp.Cells[count - 1].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowHeader.Cells[count].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                                this.xrTableRowValuesDown.Cells[count - 1].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                                this.xrTableRowValuesUp.Cells[count - 1].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Dom"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Dom";
                                this.xrTableRowHeader.Cells[count].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowValuesDown.Cells[count - 1].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowValuesUp.Cells[count - 1].BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                                this.xrTableRowHeader.Cells[count].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                                this.xrTableRowValuesDown.Cells[count - 1].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                                this.xrTableRowValuesUp.Cells[count - 1].ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Seg"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Seg";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Ter"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Ter";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Qua"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Qua";
                            }
                            else if (this.DataReport.Columns[i].ColumnName.Contains("Qui"))
                            {
                                this.xrTableRowHeader.Cells[count].Text = "Qui";
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Colours one printed day cell according to its text and sometimes rewrites that text.
        /// Legend abbreviations take their row's colours; text starting with "!" is a reason code;
        /// "H- ", "F- " and "F1/2- " prefixes take the holiday and vacation colours; "A- " gets a
        /// text colour from the core logic; "\" marks a day without a schedule. Text that matches
        /// none of these keeps its colours.
        /// </summary>
        private void ProccessDay(XRTableCell tableCell)
        {
            // The text is also stored in the textCell field, so the last processed cell's text
            // remains available to other members.
            textCell = tableCell.Text;

            // A cell whose text still contains the "gridColumnEmployeeDay" name fragment is
            // blanked so that the name never prints.
            if (textCell.Contains("gridColumnEmployeeDay"))
            {
                tableCell.Text = "";
                return;
            }

            // Empty cells are left untouched, with no colour change.
            if (textCell != "")
            {
                //procura se existe na legenda se não estiver é LEAVE-CODE-REASON-XXX
                var legendRows = this.LegendReport.Select("abbreviation = '" + textCell.Replace("'", "''") + "'");

                // When several legend rows share the abbreviation, the loop repaints the cell for
                // each one, so the last matching row's colours are the ones that remain.
                if (legendRows.Length > 0)
                {
                    for (int j = 0; j < legendRows.Length; j++)
                    {
                        tableCell.BackColor = ColorTranslator.FromHtml(legendRows[j]["color"].ToString());
                        tableCell.ForeColor = ColorTranslator.FromHtml(legendRows[j]["textColor"].ToString());
                    }
                }
                else
                {
                    //procura se é LEAVE e na lista de reasonsCode
                    if (textCell.StartsWith("!"))
                    {
                        // The "!" marker is removed from the displayed text before the reason
                        // lookup, so it never prints even when no reason matches.
                        tableCell.Text = tableCell.Text.Substring(1);
                        try
                        {
                            // The reason abbreviation is the text after "!" up to the first '-',
                            // e.g. "!DOC-note" prints as "DOC-note" and looks up "DOC".
                            string abbreviation = textCell.Substring(1).Split('-')[0];
                            // Single quotes are doubled because the abbreviation is placed inside
                            // a quoted DataTable.Select filter literal.
                            var reasonRows = this.DtReasonsDetails.Select("abbreviation = '" + abbreviation.Replace("'", "''") + "'");

                            // As with the legend, the last matching reason row's colours remain on
                            // the cell.
                            if (reasonRows.Length > 0)
                            {
                                for (int j = 0; j < reasonRows.Length; j++)
                                {
                                    tableCell.BackColor = ColorTranslator.FromHtml(reasonRows[j]["color"].ToString());
                                    tableCell.ForeColor = ColorTranslator.FromHtml(reasonRows[j]["textColor"].ToString());
                                }
                            }
                        }
                        catch 
                        { }
                    }
                    else
                    {
                        // Holiday, vacation and "A- " checks run only for text that is neither a
                        // legend abbreviation nor a "!" reason, and their order decides which
                        // prefix applies first.
                        if (textCell.StartsWith("H- "))
                        {
                            tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
                            tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysTextColor);
                            return;
                        }
                        else
                        {
                            if (textCell.StartsWith("F- ") || textCell.StartsWith("F1/2- "))
                            {
                                tableCell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
                                tableCell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
                                return;
                            }
                            else
                            {
                                if (textCell.StartsWith("A- "))
                                {
                                    // Only the text colour is set for "A- " cells; the background
                                    // keeps whatever the cell already had.
                                    tableCell.ForeColor = _logic.Core.GetColorForCell(textCell, false);
                                    return;
                                }
                                else
                                {
                                    //Se nao houver horario no dia entao pintar de cinzento
                                    if (textCell.StartsWith("\\"))
                                    {
                                        // A "\" at the start of the text marks a day without a
                                        // schedule; the cell is blanked and painted light grey
                                        // (227, 227, 227).
                                        tableCell.Text = "";
                                        tableCell.BackColor = Color.FromArgb(227, 227, 227);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each PrintOnPage handler ignores its sender and processes one fixed day cell; the
        /// handler names do not follow the day numbers, and the existing comment gives the day each
        /// one covers.
        /// </summary>
        private void xrTableCell1_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day1
            ProccessDay(this.xrTableCellDay1);
        }
        private void xrTableCell3_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day2
            ProccessDay(this.xrTableCellDay2);
        }
        private void xrTableCell9_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day4
            ProccessDay(this.xrTableCellDay4);
        }
        private void xrTableCell10_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day5
            ProccessDay(this.xrTableCellDay5);
        }
        private void xrTableCell11_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day6
            ProccessDay(this.xrTableCellDay6);
        }
        private void xrTableCell12_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day7
            ProccessDay(this.xrTableCellDay7);
        }
        private void xrTableCell13_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day8
            ProccessDay(this.xrTableCellDay8);
        }
        private void xrTableCell14_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day9
            ProccessDay(this.xrTableCellDay9);
        }
        private void xrTableCell15_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day10
            ProccessDay(this.xrTableCellDay10);
        }
        private void xrTableCell16_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day11
            ProccessDay(this.xrTableCellDay11);
        }
        private void xrTableCell17_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day12
            ProccessDay(this.xrTableCellDay12);
        }
        private void xrTableCell18_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day13
            ProccessDay(this.xrTableCellDay13);
        }
        private void xrTableCell19_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day14
            ProccessDay(this.xrTableCellDay14);
        }
        private void xrTableCell20_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day15
            ProccessDay(this.xrTableCellDay15);
        }
        private void xrTableCell22_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day17
            ProccessDay(this.xrTableCellDay17);
        }
        private void xrTableCell23_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day18
            ProccessDay(this.xrTableCellDay18);
        }
        private void xrTableCell24_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day19
            ProccessDay(this.xrTableCellDay19);
        }
        private void xrTableCell25_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day20
            ProccessDay(this.xrTableCellDay20);
        }
        private void xrTableCell26_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day21
            ProccessDay(this.xrTableCellDay21);
        }
        private void xrTableCell27_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day22
            ProccessDay(this.xrTableCellDay22);
        }
        private void xrTableCell28_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day23
            ProccessDay(this.xrTableCellDay23);
        }
        private void xrTableCell29_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day24
            ProccessDay(this.xrTableCellDay24);
        }
        private void xrTableCell30_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day25
            ProccessDay(this.xrTableCellDay25);
        }
        private void xrTableCell31_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day26
            ProccessDay(this.xrTableCellDay26);
        }
        private void xrTableCell32_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day27
            ProccessDay(this.xrTableCellDay27);
        }
        private void xrTableCell33_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day28
            ProccessDay(this.xrTableCellDay28);
        }
        private void xrTableCell34_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day29
            ProccessDay(this.xrTableCellDay29);
        }
        private void xrTableCell35_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day30
            ProccessDay(this.xrTableCellDay30);
        }
        private void xrTableCell36_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day31
            ProccessDay(this.xrTableCellDay31);
        }
        private void xrTableCell4_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day3
            ProccessDay(this.xrTableCellDay3);
        }
        private void xrTableCell21_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day16
            ProccessDay(this.xrTableCellDay16);
        }
        /// <summary>
        /// Day cells 32 to 37 allow a 31-day month that starts in the seventh weekday column: 6
        /// leading cells plus 31 days fill 37 positions.
        /// </summary>
        private void xrTableCell51_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day32
            ProccessDay(this.xrTableCellDay32);
        }
        private void xrTableCell55_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day33
            ProccessDay(this.xrTableCellDay33);
        }
        private void xrTableCell59_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day34
            ProccessDay(this.xrTableCellDay34);
        }
        private void xrTableCell70_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day35
            ProccessDay(this.xrTableCellDay35);
        }
        private void xrTableCell72_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day36
            ProccessDay(this.xrTableCellDay36);
        }

        private void xrTableCell74_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e)
        {   //Day37
            ProccessDay(this.xrTableCellDay37);
        }

        /// <summary>
        /// Maps 1 to Sunday through 7 to Saturday, returning the three-letter localized name that
        /// addData looks for inside column names.
        /// </summary>
        private string getTextOfWeekDay(int dayWeek)
        {
            string textDay = "";

            switch (dayWeek)
            {
                case 1:
                    textDay = Resx.Sunday3;
                    break;
                case 2:
                    textDay = Resx.Monday3;
                    break;
                case 3:
                    textDay = Resx.Tuesday3;
                    break;
                case 4:
                    textDay = Resx.Wednesday3;
                    break;
                case 5:
                    textDay = Resx.Thursday3;
                    break;
                case 6:
                    textDay = Resx.Friday3;
                    break;
                case 7:
                    textDay = Resx.Saturday3;
                    break;
                // Any other value returns an empty string.
                default:
                    break;
            }
            return textDay;
        }

        /// <summary>
        /// Checks the lower value cell at the same position in xrTableRowValuesDown; if it holds
        /// exactly "\", this upper cell is blanked and greyed to match a day without a schedule.
        /// </summary>
        private void xrTableCellDayValue37_BeforePrint(object sender, PrintEventArgs e)
        {
            // Index is the cell's position within its own row, which pairs it with the lower-row
            // cell of the same column.
            var index = this.xrTableCellDayValue37.Index;

            if (this.xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                this.xrTableCellDayValue37.Text = "";
                this.xrTableCellDayValue37.BackColor = Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same check as for cell 37, applied to the upper value cell in position 36.
        /// </summary>
        private void xrTableCellDayValue36_BeforePrint(object sender, PrintEventArgs e)
        {
            var index = this.xrTableCellDayValue36.Index;

            if (this.xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                this.xrTableCellDayValue36.Text = "";
                this.xrTableCellDayValue36.BackColor = Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same check as for cell 37, applied to the upper value cell in position 35.
        /// </summary>
        private void xrTableCellDayValue35_BeforePrint(object sender, PrintEventArgs e)
        {
            var index = this.xrTableCellDayValue35.Index;

            if (this.xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                this.xrTableCellDayValue35.Text = "";
                this.xrTableCellDayValue35.BackColor = Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same check as for cell 37, applied to the upper value cell in position 34.
        /// </summary>
        private void xrTableCellDayValue34_BeforePrint(object sender, PrintEventArgs e)
        {
            var index = this.xrTableCellDayValue34.Index;

            if (this.xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                this.xrTableCellDayValue34.Text = "";
                this.xrTableCellDayValue34.BackColor = Color.FromArgb(227, 227, 227);
            }
        }

        /// <summary>
        /// Same check as for cell 37, applied to the upper value cell in position 33.
        /// </summary>
        private void xrTableCellDayValue33_BeforePrint(object sender, PrintEventArgs e)
        {
            var index = this.xrTableCellDayValue33.Index;

            if (this.xrTableRowValuesDown.Cells[index].Text == "\\")
            {
                this.xrTableCellDayValue33.Text = "";
                this.xrTableCellDayValue33.BackColor = Color.FromArgb(227, 227, 227);
            }
        }
    }
}
