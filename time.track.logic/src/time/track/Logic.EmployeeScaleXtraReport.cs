/*
 * Colors the cells of an employee schedule report while it prints. Both day-cell print events go
 * to PaintCells. A non-empty cell takes its colors from its matching dtSchedules row, or else from
 * prefix and pipe-suffix rules. An empty cell is colored by its date, using holiday checks and the
 * weekend parameters. The name cell's BeforePrint handler grays the number and name cells of rows
 * whose first column is "0".
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;

namespace time.track
{
    public partial class EmployeesScaleXtraReport : XtraReport
    {
        void PaintCells(XRTableCell cell)
        {
            string valor = cell.Text;

            if (valor != "")
            {
                // Single quotes are doubled so the cell text stays a valid string literal inside
                // the DataTable filter expression.
                DataRow[] dr = dtSchedules.Select(string.Format("abbreviationSchedule = '{0}'", valor.Replace("'", "''")));

                // When several schedule rows match, each one overwrites the colors, so the last
                // matching row's colors remain.
                if (dr.Length > 0)
                    for (int i = 0; i < dr.Length; i++)
                    {
                        cell.BackColor = ColorTranslator.FromHtml(dr[i]["color"].ToString());
                        cell.ForeColor = ColorTranslator.FromHtml(dr[i]["textColor"].ToString());
                    }
                else
                {
                    // Texts with these prefixes only get a fore color from the core logic, and
                    // their back color is left unchanged.
                    if (valor.StartsWith("H- ") || valor.StartsWith("F- ") || valor.StartsWith("A- "))
                    {
                        cell.ForeColor = _logic.Core.GetColorForCell(valor, false);
                    }
                    else if (valor.Contains("|"))
                    {
                        // A text such as "8|GREEN" prints as "8" on a green back. Any suffix other
                        // than RED or GREEN gives light gray.
                        string[] values = valor.Split('|');

                        cell.Text = values[0];

                        if (values[1] == "RED")
                        {
                            cell.BackColor = Color.Red;
                        }
                        else if (values[1] == "GREEN")
                        {
                            cell.BackColor = Color.Green;
                        }
                        else
                            cell.BackColor = Color.LightGray;
                    }
                }
            }
            else
            {
                // The column index comes from the control name, so "xrTableCellDayValue5" gives 5.
                // That reads daysNumbers[4], the header cell holding that column's day of month.
                int numeroCelula = Convert.ToInt32(cell.Name.Replace("xrTableCellDayValue", ""));
                XRTableCell cellDayNumber = (XRTableCell)daysNumbers[numeroCelula - 1];

                DateTime fechaInicial = DateTime.ParseExact(xrLabelStartDate.Text,
                                                "dd-MM-yyyy",
                                                 CultureInfo.InvariantCulture
                                                );

                DateTime fecha = new DateTime(fechaInicial.Year, fechaInicial.Month, Convert.ToInt32(cellDayNumber.Text));

                // The columns run from the start date past the month end, so a day number below
                // the start day belongs to the next month. With start day 20, column day 5 becomes
                // day 5 of the following month.
                if (fecha < fechaInicial)
                    fecha = fecha.AddMonths(1);

                // While a current data row exists, that employee's holidays take priority over
                // weekends, and an idEmployee of "0" skips the holiday check. Past the last row,
                // the weekday header text alone decides the weekend colors.
                if (dtResult.Rows.Count > CurrentRowIndex)
                {
                    string idEmployee = dtResult.Rows[CurrentRowIndex]["idEmployee"].ToString();

                    if (idEmployee != "0" && _logic.Core.VerifyHolidays(fecha, idEmployee))
                    {
                        cell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.HolidaysBackColor);
                    }
                    else
                    {
                        if (fecha.DayOfWeek == DayOfWeek.Saturday || fecha.DayOfWeek == DayOfWeek.Sunday)
                        {
                            cell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        }
                        else
                        {
                            cell.BackColor = Color.Empty;
                        }
                    }
                }
                else
                {
                    XRTableCell cellDayOfWeek = (XRTableCell)daysOfWeeks[numeroCelula - 1];

                    if (cellDayOfWeek.Text == Resx.Saturday3 || cellDayOfWeek.Text == Resx.Sunday3)
                    {
                        cell.BackColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsBackColor);
                        cell.ForeColor = ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.WeekendsTextColor);
                    }
                }
            }
        }

        private void xrTableCellDayValue_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            XRTableCell cell = (XRTableCell)sender;

            PaintCells(cell);
        }

        private void xrTableCellNumber_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRowView data = (DataRowView)this.GetCurrentRow();
        }

        private void xrTableCellDayValue_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTableCell cell = (XRTableCell)sender;
        
            PaintCells(cell);
        }

        private void xrTableCellName_BeforePrint(object sender, PrintEventArgs e)
        {
            DataRowView data = (DataRowView)this.GetCurrentRow();

            if (data.Row[0].ToString() == "0")
            {
                xrTableCellNumber.BackColor = Color.LightGray;
                xrTableCellNumber.ForeColor = Color.Black;

                xrTableCellName.BackColor = Color.LightGray;
                xrTableCellName.ForeColor = Color.Black;
            }
            else
            {
                // The same controls print every row, so without this reset a gray set for one row
                // would carry over to the rows after it.
                xrTableCellNumber.BackColor = Color.Empty;
                xrTableCellNumber.ForeColor = Color.Empty;

                xrTableCellName.BackColor = Color.Empty;
                xrTableCellName.ForeColor = Color.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    
}
