/*
 * Sets the fore and back colors of the 31 day cells each time the report moves to a data row,
 * using values from that row. The handler gets the row through GetCurrentRow. For each day N from
 * 1 to 31 it looks for a column named gridColumnEmployeeDayN_Color. If that value is empty, the
 * day's text from gridColumnEmployeeDayN goes to _logic.Core.GetColorForCell twice, once for the
 * fore color and once for the back color. If it is not empty, the value is read as "back;fore" and
 * parsed with ColorTranslator.FromHtml. Each day has its own try block with an empty catch, so a
 * bad value for one day leaves only that day's cell as it was.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using System.Drawing;

namespace time.track
{
    public partial class EmployeesAbsencesWithDepartmentXtraReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Handler for the report's DataSourceRowChanged event. It does not read sender or e; the
        /// row comes from GetCurrentRow. The xrTableCellDayValue controls are the same objects for
        /// every printed row, so a color set here stays on the cell until this handler assigns it
        /// again for a later row. The blocks share only dr. Each reads its own two columns and
        /// writes only its own numbered cell.
        /// </summary>
        private void EmployeesAbsencesWithDepartmentXtraReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e)
        {
            // The row is fetched once and reused by all 31 blocks. The cast is outside every try,
            // so a current row that is not a DataRowView throws out of the handler. A null row
            // passes the cast, but then each block's first dr.Row access throws
            // NullReferenceException, which its catch swallows, and no cell changes.
            DataRowView dr = (DataRowView)GetCurrentRow();
            // Day 1. The try covers the whole day, so a missing value column, an unparseable color
            // or an exception from GetColorForCell skips only this day; later days still run.
            try
            {
                // Only the presence of the color column is checked. If the data source has no such
                // column for a day, that cell is not touched for this row and keeps whatever it
                // showed before.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay1_Color"))
                {
                    // ToString turns a DBNull value into an empty string, so both a database null
                    // and an empty text take the computed branch. The test is exact, so a value of
                    // a single space is not empty and goes to the parsing branch.
                    if (dr.Row["gridColumnEmployeeDay1_Color"].ToString() == "")
                    {
                        // Computed colors: the day's own value text, not the color column, is
                        // passed to GetColorForCell, with false for the fore color here and true
                        // for the back color on the next line. Both calls get the same text, so
                        // the flag is the only difference between them.
                        this.xrTableCellDayValue1.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay1"].ToString(), false);
                        // ForeColor is assigned first, so if this second call throws, the cell
                        // keeps its new fore color and its previous back color.
                        this.xrTableCellDayValue1.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay1"].ToString(), true);
                    }
                    else
                    {
                        // Explicit colors: the value is split on every semicolon with no trimming,
                        // and the day's value column is not read on this path, so it may be
                        // absent. Example: "#FF0000;#FFFFFF" gives two parts.
                        string[] cl = dr.Row["gridColumnEmployeeDay1_Color"].ToString().Split(';');
                        // At least two parts are needed. A value with no semicolon, such as "Red",
                        // gives one part, so nothing is assigned. Parts after the second, as in
                        // "a;b;c", are ignored.
                        if (cl.Length > 1)
                        {
                            // The first part becomes the back color, so "#FF0000;#FFFFFF" gives
                            // the cell a red back. If FromHtml throws here, nothing has been
                            // assigned yet for this day.
                            this.xrTableCellDayValue1.BackColor = ColorTranslator.FromHtml(cl[0]);
                            // The second part becomes the fore color, white in the example.
                            // FromHtml returns Color.Empty for an empty part, so "#FF0000;" sets
                            // the back color and an empty fore color. If this part cannot be
                            // parsed, the back color set above stays and the fore color does not
                            // change.
                            this.xrTableCellDayValue1.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            // Day 2 follows the same steps as day 1 for xrTableCellDayValue2. Because it has its
            // own try, a failure on day 1 does not stop it.
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay2_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay2_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue2.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay2"].ToString(), false);
                        this.xrTableCellDayValue2.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay2"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay2_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue2.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue2.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay3_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay3_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue3.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay3"].ToString(), false);
                        this.xrTableCellDayValue3.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay3"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay3_Color"].ToString().Split(';');
                        // With "#00FF00" alone there is one part, so cell 3 keeps the colors from
                        // the last row that set them.
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue3.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue3.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay4_Color"))
                {
                    // A null day-4 color from the database reads as "" here, so cell 4 is colored
                    // by GetColorForCell.
                    if (dr.Row["gridColumnEmployeeDay4_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue4.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay4"].ToString(), false);
                        this.xrTableCellDayValue4.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay4"].ToString(), true);
                    }
                    else
                    {
                        // For "Yellow;Black;Bold" the split gives three parts. Cell 4 gets a
                        // yellow back and a black fore, and "Bold" is never read.
                        string[] cl = dr.Row["gridColumnEmployeeDay4_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue4.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue4.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay5_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay5_Color"].ToString() == "")
                    {
                        // If GetColorForCell throws on this first call, neither color of cell 5
                        // changes.
                        this.xrTableCellDayValue5.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay5"].ToString(), false);
                        this.xrTableCellDayValue5.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay5"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay5_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            // A value of just ";" splits into two empty parts, so both colors of
                            // cell 5 become Color.Empty.
                            this.xrTableCellDayValue5.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue5.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay6_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay6_Color"].ToString() == "")
                    {
                        // If the table has the day-6 color column but not gridColumnEmployeeDay6,
                        // this indexer throws ArgumentException before any assignment, and cell 6
                        // is skipped.
                        this.xrTableCellDayValue6.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay6"].ToString(), false);
                        this.xrTableCellDayValue6.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay6"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay6_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue6.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue6.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay7_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay7_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue7.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay7"].ToString(), false);
                        this.xrTableCellDayValue7.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay7"].ToString(), true);
                    }
                    else
                    {
                        // Only the color column is read on this path, so cell 7 can be colored
                        // even when gridColumnEmployeeDay7 is missing.
                        string[] cl = dr.Row["gridColumnEmployeeDay7_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue7.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue7.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay8_Color"))
                {
                    // A value of " " is not equal to "", so it is split, gives one part, and cell
                    // 8 is left unchanged.
                    if (dr.Row["gridColumnEmployeeDay8_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue8.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay8"].ToString(), false);
                        this.xrTableCellDayValue8.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay8"].ToString(), true);
                    }
                    else
                    {
                        // Parts are not trimmed, so each must already be in a form FromHtml
                        // accepts; otherwise the catch below swallows the error.
                        string[] cl = dr.Row["gridColumnEmployeeDay8_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue8.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue8.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay9_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay9_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue9.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay9"].ToString(), false);
                        this.xrTableCellDayValue9.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay9"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay9_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            // The short hex form also works: "#F00;#FFF" gives the same colors as
                            // "#FF0000;#FFFFFF".
                            this.xrTableCellDayValue9.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue9.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay10_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay10_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue10.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay10"].ToString(), false);
                        this.xrTableCellDayValue10.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay10"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay10_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            // Hex digits may be upper or lower case, so "#ff0000" and "#FF0000"
                            // give cell 10 the same back color.
                            this.xrTableCellDayValue10.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue10.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay11_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay11_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue11.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay11"].ToString(), false);
                        this.xrTableCellDayValue11.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay11"].ToString(), true);
                    }
                    else
                    {
                        // With "#FF0000;;#000000" the empty middle part is cl[1], so cell 11 gets
                        // a red back and an empty fore color; the third part is ignored.
                        string[] cl = dr.Row["gridColumnEmployeeDay11_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue11.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue11.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // Column suffixes and cell suffixes are paired by hand: day 12's columns drive
                // only xrTableCellDayValue12, so renaming either side means editing this block.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay12_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay12_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue12.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay12"].ToString(), false);
                        this.xrTableCellDayValue12.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay12"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay12_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue12.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue12.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay13_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay13_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue13.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay13"].ToString(), false);
                        this.xrTableCellDayValue13.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay13"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay13_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            // An unknown name such as "Bluish" makes FromHtml throw before cell
                            // 13's back color is set.
                            this.xrTableCellDayValue13.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue13.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay14_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay14_Color"].ToString() == "")
                    {
                        // The boolean is the only switch between the two GetColorForCell results,
                        // for every day: false feeds ForeColor and true feeds BackColor.
                        this.xrTableCellDayValue14.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay14"].ToString(), false);
                        this.xrTableCellDayValue14.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay14"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay14_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue14.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue14.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            // Day 15. As in every block, exceptions are swallowed and never reported, so a
            // malformed value shows only as an unchanged cell.
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay15_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay15_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue15.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay15"].ToString(), false);
                        this.xrTableCellDayValue15.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay15"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay15_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue15.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue15.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay16_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay16_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue16.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay16"].ToString(), false);
                        this.xrTableCellDayValue16.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay16"].ToString(), true);
                    }
                    else
                    {
                        // cl is a new local in each block, so here it holds only day 16's parts.
                        string[] cl = dr.Row["gridColumnEmployeeDay16_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue16.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue16.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay17_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay17_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue17.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay17"].ToString(), false);
                        this.xrTableCellDayValue17.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay17"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay17_Color"].ToString().Split(';');
                        // Exactly two parts, as in "Navy;White", is the shape this test expects;
                        // cell 17 gets a navy back and a white fore.
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue17.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue17.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay18_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay18_Color"].ToString() == "")
                    {
                        // This branch computes the fore color before the back color, while the
                        // parsing branch sets back first. The order matters only when the second
                        // step fails.
                        this.xrTableCellDayValue18.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay18"].ToString(), false);
                        this.xrTableCellDayValue18.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay18"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay18_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue18.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue18.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            // With no current row, the NullReferenceException from dr.Row is caught here as in
            // every block, so all 31 blocks fall through without changing a cell.
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay19_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay19_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue19.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay19"].ToString(), false);
                        this.xrTableCellDayValue19.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay19"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay19_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue19.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue19.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay20_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay20_Color"].ToString() == "")
                    {
                        // Each of the two calls reads gridColumnEmployeeDay20 from the row on its
                        // own; both get the same text.
                        this.xrTableCellDayValue20.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay20"].ToString(), false);
                        this.xrTableCellDayValue20.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay20"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay20_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue20.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue20.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay21_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay21_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue21.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay21"].ToString(), false);
                        this.xrTableCellDayValue21.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay21"].ToString(), true);
                    }
                    else
                    {
                        // This branch runs whenever the color value is non-empty, even if
                        // gridColumnEmployeeDay21 is also filled; that value then has no effect on
                        // cell 21.
                        string[] cl = dr.Row["gridColumnEmployeeDay21_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue21.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue21.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // When this check fails, nothing reads the day-22 value column, so its contents do
                // not matter for cell 22.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay22_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay22_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue22.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay22"].ToString(), false);
                        this.xrTableCellDayValue22.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay22"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay22_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue22.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue22.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay23_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay23_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue23.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay23"].ToString(), false);
                        this.xrTableCellDayValue23.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay23"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay23_Color"].ToString().Split(';');
                        // Split returns the whole string as one part when there is no ';', so
                        // cl.Length is at least 1. This test therefore separates one part from two
                        // or more.
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue23.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue23.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay24_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay24_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue24.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay24"].ToString(), false);
                        this.xrTableCellDayValue24.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay24"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay24_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            // An empty first part, as in ";#000000", gives Color.Empty, so cell 24
                            // gets an empty back color and a black fore color.
                            this.xrTableCellDayValue24.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue24.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            // Day 25. The catch has no filter, so any exception type, not only a parse error, is
            // ignored for this cell.
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay25_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay25_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue25.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay25"].ToString(), false);
                        this.xrTableCellDayValue25.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay25"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay25_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue25.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue25.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // The check uses the exact day number in the name, so a column such as
                // gridColumnEmployeeDay026_Color would not match.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay26_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay26_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue26.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay26"].ToString(), false);
                        this.xrTableCellDayValue26.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay26"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay26_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue26.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue26.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // Nothing in this handler depends on how many days the shown period has, only on
                // which color columns exist.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay27_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay27_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue27.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay27"].ToString(), false);
                        this.xrTableCellDayValue27.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay27"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay27_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue27.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue27.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay28_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay28_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue28.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay28"].ToString(), false);
                        this.xrTableCellDayValue28.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay28"].ToString(), true);
                    }
                    else
                    {
                        // With "#C0C0C0;#000000", cell 28 gets a silver back and a black fore.
                        string[] cl = dr.Row["gridColumnEmployeeDay28_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue28.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue28.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // If the source has no day-29 color column, this handler never recolors cell 29,
                // so its colors are its initial settings or an earlier assignment.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay29_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay29_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue29.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay29"].ToString(), false);
                        this.xrTableCellDayValue29.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay29"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay29_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue29.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue29.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            try
            {
                // Day 30. The color column alone picks between the two paths; the day's value text
                // is used only when that column is empty.
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay30_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay30_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue30.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay30"].ToString(), false);
                        this.xrTableCellDayValue30.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay30"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay30_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue30.BackColor = ColorTranslator.FromHtml(cl[0]);
                            this.xrTableCellDayValue30.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
            // Day 31 is the last block. No higher day number is handled, and after this block the
            // handler returns without resetting any cell.
            try
            {
                if (dr.Row.Table.Columns.Contains("gridColumnEmployeeDay31_Color"))
                {
                    if (dr.Row["gridColumnEmployeeDay31_Color"].ToString() == "")
                    {
                        this.xrTableCellDayValue31.ForeColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay31"].ToString(), false);
                        this.xrTableCellDayValue31.BackColor = _logic.Core.GetColorForCell(dr.Row["gridColumnEmployeeDay31"].ToString(), true);
                    }
                    else
                    {
                        string[] cl = dr.Row["gridColumnEmployeeDay31_Color"].ToString().Split(';');
                        if (cl.Length > 1)
                        {
                            this.xrTableCellDayValue31.BackColor = ColorTranslator.FromHtml(cl[0]);
                            // The fore color of cell 31 is the last assignment the handler makes
                            // for the row.
                            this.xrTableCellDayValue31.ForeColor = ColorTranslator.FromHtml(cl[1]);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
