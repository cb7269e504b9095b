/*
 * Colors the 31 day cells of the report's detail row for whichever data row the report has just
 * moved to. For each day N it looks for a gridColumnEmployeeDayN_Color column. An empty value
 * there passes the day's text from gridColumnEmployeeDayN to _logic.Core.GetColorForCell for both
 * colors. A non-empty value is read as a semicolon-separated background;foreground pair and parsed
 * with ColorTranslator.FromHtml. The 31 blocks share only the current DataRowView, and each sits
 * in its own try. Nothing resets a cell between rows, so a cell skipped for a row keeps the colors
 * it last had.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;

namespace time.track
{
    public partial class EmployeesAbsencesXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Runs once per data row as the report advances. The event arguments are not read; the row
        /// is fetched through GetCurrentRow instead. Every exception raised inside the 31 per-day
        /// blocks is swallowed, so a bad value leaves only that one cell with whatever colors it
        /// already had.
        /// </summary>
        private void EmployeesAbsencesXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // The cast sits outside every try, so a current row that is not a DataRowView throws
            // out of the handler. A null row passes the cast, but then each block below fails on
            // .Row, is caught and changes nothing.
            DataRowView currentRowView = (DataRowView)this.GetCurrentRow();
            // Day 1 shows the pattern that every later block repeats with only the number changed.
            // Adding or renaming a day means editing the column names, the cell field and both
            // branches together.
            try
            {
                // Columns.Contains is checked first because indexing a DataRow by a missing column
                // name throws. A table without this color column leaves the cell exactly as the
                // previous row left it.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay1_Color"))
                {
                    // ToString turns DBNull into an empty string, so a null color value and an
                    // empty one both choose the computed colors below. Only a non-empty string is
                    // treated as an explicit override.
                    if (currentRowView.Row["gridColumnEmployeeDay1_Color"].ToString() == "")
                    {
                        // The second argument selects where the result goes: false feeds ForeColor
                        // here and true feeds BackColor on the next line, both computed from the
                        // same day text. If the value column gridColumnEmployeeDay1 is missing,
                        // this indexer throws before either color changes.
                        xrTableCellDayValue1.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay1"].ToString(), false);
                        // ForeColor is assigned first, so a throw from this second call leaves the
                        // cell with a new foreground and its old background.
                        xrTableCellDayValue1.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay1"].ToString(), true);
                    }
                    else
                    {
                        // The override lists the background first, then the foreground.
                        // "#FFFF00;#000000" splits into two parts and gives a yellow background
                        // with black text. Any third or later part is ignored.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay1_Color"].ToString().Split(';');
                        // A single part such as "#FFFF00" fails this check. The override is then
                        // skipped entirely, and the cell keeps its prior colors instead of falling
                        // back to GetColorForCell.
                        if (colorInfo.Length > 1)
                        {
                            // FromHtml accepts forms such as "#RRGGBB" or a named color like
                            // "Red", and an unreadable part throws into the catch below. The
                            // background is set before the foreground, so "#FFFF00;nonsense"
                            // changes only the background.
                            xrTableCellDayValue1.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // Index 1 always exists here because the length check above guarantees
                            // at least two parts.
                            xrTableCellDayValue1.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            // Each day has its own try, so an exception on day 1 does not stop day 2 from being
            // colored. The blocks run in day order but do not read each other's results.
            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay2_Color"))
                {
                    // A color column that holds DBNull for this row lands here, as in day 1, and
                    // defers to the computed colors.
                    if (currentRowView.Row["gridColumnEmployeeDay2_Color"].ToString() == "")
                    {
                        xrTableCellDayValue2.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay2"].ToString(), false);
                        xrTableCellDayValue2.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay2"].ToString(), true);
                    }
                    else
                    {
                        // "Red;White" splits into ["Red", "White"]. Index 0 becomes the background
                        // and index 1 the foreground, which is the reverse of the assignment order
                        // in the branch above.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay2_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue2.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue2.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // The Contains check runs again for each row, so a table that lacks a particular
                // day's columns makes that day a skip on every row.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay3_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay3_Color"].ToString() == "")
                    {
                        // The day 3 text is read once per call from gridColumnEmployeeDay3, so a
                        // change to that column name must be made in both lines.
                        xrTableCellDayValue3.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay3"].ToString(), false);
                        xrTableCellDayValue3.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay3"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay3_Color"].ToString().Split(';');
                        // "a;b;c" gives three parts and passes this check, but only the first two
                        // are used.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue3.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue3.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay4_Color"))
                {
                    // The comparison is exact, so a value of a single space is not empty and goes
                    // to the override branch. There Split yields one part, and the cell is left
                    // unchanged.
                    if (currentRowView.Row["gridColumnEmployeeDay4_Color"].ToString() == "")
                    {
                        xrTableCellDayValue4.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay4"].ToString(), false);
                        xrTableCellDayValue4.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay4"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay4_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue4.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // If FromHtml throws here, the background from the line above has
                            // already been applied. Day 4 then ends with a new background and an
                            // old foreground.
                            xrTableCellDayValue4.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            // Swallowed exceptions leave no trace. A day 5 cell that looks stale in the output can
            // come from any throw inside this block, including a missing value column.
            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay5_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay5_Color"].ToString() == "")
                    {
                        xrTableCellDayValue5.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay5"].ToString(), false);
                        xrTableCellDayValue5.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay5"].ToString(), true);
                    }
                    else
                    {
                        // Parts are not trimmed before parsing, so in "#000080; #FFFFFF" the
                        // second part reaches FromHtml with its leading space.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay5_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue5.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue5.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // Day 6 is checked on its own, because the presence of the day 5 columns says
                // nothing about these.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay6_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay6_Color"].ToString() == "")
                    {
                        // The computed colors are recalculated for every row even when the day
                        // text repeats, since nothing here caches them between calls.
                        xrTableCellDayValue6.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay6"].ToString(), false);
                        xrTableCellDayValue6.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay6"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay6_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // The parsed Color is assigned directly to the cell without comparing
                            // it to the cell's current value.
                            xrTableCellDayValue6.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue6.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay7_Color"))
                {
                    // Only the color column decides the branch. The contents of
                    // gridColumnEmployeeDay7 are not read unless this value is empty.
                    if (currentRowView.Row["gridColumnEmployeeDay7_Color"].ToString() == "")
                    {
                        xrTableCellDayValue7.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay7"].ToString(), false);
                        xrTableCellDayValue7.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay7"].ToString(), true);
                    }
                    else
                    {
                        // Worked trace: "Silver;Black" passes the Contains and non-empty checks
                        // and splits into two parts. It sets BackColor to Silver and then
                        // ForeColor to Black.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay7_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue7.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue7.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay8_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay8_Color"].ToString() == "")
                    {
                        // When the value column holds DBNull, ToString yields an empty string, and
                        // both GetColorForCell calls receive that empty text.
                        xrTableCellDayValue8.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay8"].ToString(), false);
                        xrTableCellDayValue8.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay8"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay8_Color"].ToString().Split(';');
                        // Without any semicolon, Split returns the whole string as one element.
                        // Length is then 1, and the block exits without touching the cell.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue8.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue8.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            // Each cell field is named explicitly, so cell 9 is only ever colored from the day 9
            // columns, and a wrong number here would color the wrong day.
            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay9_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay9_Color"].ToString() == "")
                    {
                        xrTableCellDayValue9.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay9"].ToString(), false);
                        xrTableCellDayValue9.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay9"].ToString(), true);
                    }
                    else
                    {
                        // The color column is read twice in this block, once for the emptiness
                        // test and once here for splitting.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay9_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue9.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue9.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // From day 10 on the suffix has two digits. Contains matches the full column name,
                // so gridColumnEmployeeDay1_Color is never taken for this one.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay10_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay10_Color"].ToString() == "")
                    {
                        xrTableCellDayValue10.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay10"].ToString(), false);
                        xrTableCellDayValue10.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay10"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay10_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // With "#008000;#FFFFFF", this line gives a green background and the
                            // next line gives white text.
                            xrTableCellDayValue10.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue10.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay11_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay11_Color"].ToString() == "")
                    {
                        // GetColorForCell is reached through _logic.Core on every call. If either
                        // is null, this line throws, the throw is caught, and cell 11 keeps its
                        // old colors.
                        xrTableCellDayValue11.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay11"].ToString(), false);
                        xrTableCellDayValue11.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay11"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay11_Color"].ToString().Split(';');
                        // A doubled separator such as "Red;;Blue" yields three parts with an empty
                        // middle one. Only "Red" and that empty part are passed on.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue11.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue11.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // Contains looks at the schema of the row's table, not at this row's value, so it
                // depends only on which columns the table defines.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay12_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay12_Color"].ToString() == "")
                    {
                        xrTableCellDayValue12.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay12"].ToString(), false);
                        xrTableCellDayValue12.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay12"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay12_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue12.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // The computed branch sets ForeColor first, but this branch writes
                            // ForeColor last. Reordering either pair changes which color survives
                            // a throw.
                            xrTableCellDayValue12.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            // Day 13's block has the same shape as the others, so a change to the override format
            // must be copied into all 31 blocks to keep the days consistent.
            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay13_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay13_Color"].ToString() == "")
                    {
                        // Passing false requests the text color for the day 13 value; the matching
                        // call on the next line passes true for its background.
                        xrTableCellDayValue13.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay13"].ToString(), false);
                        xrTableCellDayValue13.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay13"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay13_Color"].ToString().Split(';');
                        // A length greater than 1 is the only check on the override itself. The
                        // parts are validated only by FromHtml.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue13.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue13.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // Removing the day 14 color column from the source table makes this block do
                // nothing instead of raising an error.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay14_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay14_Color"].ToString() == "")
                    {
                        xrTableCellDayValue14.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay14"].ToString(), false);
                        xrTableCellDayValue14.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay14"].ToString(), true);
                    }
                    else
                    {
                        // "Orange;Navy" splits into two entries, and the values are used as given,
                        // without trimming or case change.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay14_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue14.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // In this branch ForeColor comes from the second override part, not
                            // from GetColorForCell, so a computed text color is never paired with
                            // an explicit background.
                            xrTableCellDayValue14.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            // The empty catch takes every exception type, including any raised while setting the
            // cell colors, and reports none of them.
            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay15_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay15_Color"].ToString() == "")
                    {
                        xrTableCellDayValue15.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay15"].ToString(), false);
                        xrTableCellDayValue15.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay15"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay15_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // FromHtml reads each part on its own, so hex and named forms may be
                            // mixed, as in "#FFE4E1;Maroon".
                            xrTableCellDayValue15.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue15.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay16_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay16_Color"].ToString() == "")
                    {
                        // Whatever type the day 16 column holds, GetColorForCell receives only its
                        // ToString text.
                        xrTableCellDayValue16.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay16"].ToString(), false);
                        xrTableCellDayValue16.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay16"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay16_Color"].ToString().Split(';');
                        // An override of exactly one separator, ";", splits into two empty parts
                        // and passes this check, so both of them reach FromHtml.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue16.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue16.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay17_Color"))
                {
                    // The emptiness test uses the string form of the value, so any column type
                    // whose ToString is empty counts as "no override".
                    if (currentRowView.Row["gridColumnEmployeeDay17_Color"].ToString() == "")
                    {
                        xrTableCellDayValue17.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay17"].ToString(), false);
                        xrTableCellDayValue17.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay17"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay17_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue17.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // The foreground is taken from the second part only, even when there
                            // are more parts after it.
                            xrTableCellDayValue17.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // Like every day, 18 reads from the same currentRowView captured at the start, so
                // all 31 cells reflect one row.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay18_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay18_Color"].ToString() == "")
                    {
                        xrTableCellDayValue18.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay18"].ToString(), false);
                        xrTableCellDayValue18.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay18"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay18_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // Example: "Black;Yellow" sets a black background on this line and
                            // yellow text on the next.
                            xrTableCellDayValue18.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue18.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay19_Color"))
                {
                    // A value made only of separators or spaces is still non-empty, so it takes
                    // the override path and never reaches GetColorForCell.
                    if (currentRowView.Row["gridColumnEmployeeDay19_Color"].ToString() == "")
                    {
                        xrTableCellDayValue19.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay19"].ToString(), false);
                        xrTableCellDayValue19.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay19"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay19_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue19.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // A throw here is caught below the closing brace of the Contains
                            // block, so day 20 still runs.
                            xrTableCellDayValue19.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }

            }
            catch
            { }


            try
            {
                // Day 20's column is looked up by its full name. The lookup follows the
                // DataColumnCollection's own name rules, and nothing here adjusts the name.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay20_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay20_Color"].ToString() == "")
                    {
                        // Both calls for day 20 receive identical text, so the pair of computed
                        // colors stays consistent unless GetColorForCell itself differs by its
                        // flag.
                        xrTableCellDayValue20.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay20"].ToString(), false);
                        xrTableCellDayValue20.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay20"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay20_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue20.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue20.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // A failure in any earlier block has already been swallowed by this point, so day
                // 21 runs regardless of what happened before.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay21_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay21_Color"].ToString() == "")
                    {
                        xrTableCellDayValue21.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay21"].ToString(), false);
                        xrTableCellDayValue21.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay21"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay21_Color"].ToString().Split(';');
                        // For "#D3D3D3;#000000" this check sees two parts, and the background is
                        // set to light gray and the text to black.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue21.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue21.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay22_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay22_Color"].ToString() == "")
                    {
                        // If the day 22 value column is missing while its color column exists,
                        // this indexer throws first, and neither color is changed.
                        xrTableCellDayValue22.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay22"].ToString(), false);
                        xrTableCellDayValue22.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay22"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay22_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // BackColor is taken from part 0, not from GetColorForCell, so an
                            // override fully replaces the computed background.
                            xrTableCellDayValue22.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue22.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay23_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay23_Color"].ToString() == "")
                    {
                        // The row fields are read through DataRowView.Row, so the underlying
                        // DataRow values are used directly.
                        xrTableCellDayValue23.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay23"].ToString(), false);
                        xrTableCellDayValue23.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay23"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay23_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue23.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // As with every day, this second parse runs only after the first has
                            // succeeded.
                            xrTableCellDayValue23.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // An absent day 24 color column is not an error, and the cell simply carries its
                // colors over from the previous row.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay24_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay24_Color"].ToString() == "")
                    {
                        xrTableCellDayValue24.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay24"].ToString(), false);
                        xrTableCellDayValue24.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay24"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay24_Color"].ToString().Split(';');
                        // "Teal" alone gives one part and is skipped, while "Teal;White" gives two
                        // parts and is applied.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue24.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue24.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // Day 25 follows the same checks in the same order: column presence, empty test,
                // then either the computed or the override path.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay25_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay25_Color"].ToString() == "")
                    {
                        xrTableCellDayValue25.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay25"].ToString(), false);
                        xrTableCellDayValue25.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay25"].ToString(), true);
                    }
                    else
                    {
                        // The split happens on every row, so the same override string is parsed
                        // again for each row that carries it.
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay25_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue25.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue25.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // Contains is evaluated again for each of the 31 days on every row, with no cached
                // list of available days.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay26_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay26_Color"].ToString() == "")
                    {
                        xrTableCellDayValue26.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay26"].ToString(), false);
                        xrTableCellDayValue26.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay26"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay26_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue26.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // If "Maroon;nonsense" arrives, the background above has already
                            // changed to maroon and this throw leaves the old text color.
                            xrTableCellDayValue26.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // The day 27 color column alone gates this block. Its value column is consulted
                // only in the empty branch.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay27_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay27_Color"].ToString() == "")
                    {
                        xrTableCellDayValue27.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay27"].ToString(), false);
                        xrTableCellDayValue27.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay27"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay27_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // Part 0 may be any form FromHtml accepts, as in "Gold;#000000", which
                            // gives a gold background and black text.
                            xrTableCellDayValue27.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue27.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // Tables that end at day 28 stop producing colors from this block onward. Cells 29
                // to 31 then keep their earlier colors.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay28_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay28_Color"].ToString() == "")
                    {
                        xrTableCellDayValue28.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay28"].ToString(), false);
                        xrTableCellDayValue28.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay28"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay28_Color"].ToString().Split(';');
                        // A trailing separator, as in "Pink;", still gives two parts, so this
                        // check passes and both parts are parsed.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue28.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue28.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }


            try
            {
                // Day 29 exists only when the table defines its color column. Otherwise this whole
                // block is a no-op for every row.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay29_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay29_Color"].ToString() == "")
                    {
                        xrTableCellDayValue29.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay29"].ToString(), false);
                        xrTableCellDayValue29.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay29"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay29_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            // Example: "#F0E68C;Black" gives a khaki background here and black
                            // text on the next line.
                            xrTableCellDayValue29.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue29.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            try
            {
                // Day 30 is handled exactly like the earlier days. Its cell is touched only when
                // the day 30 color column exists.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay30_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay30_Color"].ToString() == "")
                    {
                        // GetColorForCell sees only the day 30 text, not the row or column, so
                        // equal texts on different days get equal computed colors.
                        xrTableCellDayValue30.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay30"].ToString(), false);
                        xrTableCellDayValue30.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay30"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay30_Color"].ToString().Split(';');
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue30.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            xrTableCellDayValue30.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }

            // Day 31 is the last block. After it the handler returns, and the report renders the
            // row with whatever colors the cells now hold.
            try
            {
                // A table with fewer than 31 day columns skips this block on every row. Cell 31
                // keeps whatever colors it last received.
                if (currentRowView.Row.Table.Columns.Contains("gridColumnEmployeeDay31_Color"))
                {
                    if (currentRowView.Row["gridColumnEmployeeDay31_Color"].ToString() == "")
                    {
                        xrTableCellDayValue31.ForeColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay31"].ToString(), false);
                        xrTableCellDayValue31.BackColor = _logic.Core.GetColorForCell(currentRowView.Row["gridColumnEmployeeDay31"].ToString(), true);
                    }
                    else
                    {
                        string[] colorInfo = currentRowView.Row["gridColumnEmployeeDay31_Color"].ToString().Split(';');
                        // As on every day, fewer than two parts leaves the cell as it was, with no
                        // fallback to the computed colors.
                        if (colorInfo.Length > 1)
                        {
                            xrTableCellDayValue31.BackColor = ColorTranslator.FromHtml(colorInfo[0]);
                            // This is the final assignment of the handler. A throw here is
                            // swallowed by the last catch, and the method still returns normally.
                            xrTableCellDayValue31.ForeColor = ColorTranslator.FromHtml(colorInfo[1]);
                        }
                    }
                }
            }
            catch
            { }
        }
    }
}
