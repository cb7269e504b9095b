/*
 * Fills the per-employee totals of this report each time the master report moves to a new data
 * row. The handler first blanks the total labels. It then takes the employee number from the
 * current row and filters copies of the shared result and employeeDetails tables by that number.
 * The first filtered table becomes the detail report's data, and the first row of the second is
 * formatted into the total cells. Minute columns are shown as hours and minutes, and second
 * columns as hours, minutes and seconds, with the sign handled per field. Dispose releases the
 * designer's component container before the base report cleans up.
 */
using DataLayer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System;
using System.Data;
using time.track.logic;
using time.track.utils;

namespace time.track {
    public partial class XtraReportExtraHoursNight : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Runs once per master row, so each employee's detail rows and totals are rebuilt from
        /// scratch here. Nothing is carried over between calls except the result and
        /// employeeDetails tables, which are only read.
        /// </summary>
        private void XtraReportExtraHoursNight_DataSourceRowChanged(object sender, DataSourceRowEventArgs e) {
            try {
                // Every total starts blank for this employee, so one not rewritten below (no summary
                // row, or a value that fails to convert) never shows the previous employee's.
                foreach (XRLabel total in new XRLabel[] { xrTableCellTotalBreak, xrTableCellTotalEffective, xrTableCellTotalMeal, xrTableCellTotalExtra, xrTableCellTotalExtraNight,
                    xrTableCellTotalWeeklyComplementaryBreakUntil8h, xrTableCellTotalWeeklyComplementaryBreakAfter8h, xrTableCellTotalHolidayUntil8h, xrTableCellTotalHolidayAfter8h,
                    xrTableCellTotalCompensatoryBreak, xrTableCellTotalWeeklyRequiredBreakUntil8h, xrTableCellTotalWeeklyRequiredBreakAfter8h, xrTableCellTotalPackageHoursPositive,
                    xrLabelTotalPackageHoursMonth, xrTableCellTotalPackageHoursNegative, xrLabelTotalPackageHoursNegative, xrLabelTotalPackageHoursBefore, xrLabelTotalPackageHours,
                    xrLabelCompensatoryBreakBefore, xrLabelCompensatoryBreakMonth, xrLabelCompensatoryBreakAvailable, xrLabelCompensatoryBreakManual, xrLabelCompensatoryBreakFinal }) {
                    total.Text = "";
                }
                // The report's current data row is cast to DataRowView, so the master data source
                // must expose rows of that type. Any other type makes the cast throw, and the
                // catch below logs the exception and leaves every total blank.
                var currentRow = (DataRowView)GetCurrentRow();
                // Column index 1 of the master row holds the value matched against the number
                // column. Single quotes are doubled so a number containing a quote cannot end the
                // quoted literal early in the filter expression.
                var pFilter = string.Format("number = '{0}'", currentRow[1].ToString().Replace("'", "''"));
                // Copy duplicates the table's structure and rows, so the filtering works on a
                // separate table and this.result stays whole for the next employee.
                var newDataSource = Utils.FilterTable(this.result.Copy(), pFilter);
                // Binding the filtered copy to DetailReport limits the detail band to this
                // employee's rows.
                DetailReport.DataSource = newDataSource;

                // The null check below also covers a filter result of null, not only an empty
                // table.
                var newDataSourceEmployee = Utils.FilterTable(this.employeeDetails.Copy(), pFilter);
                // With no summary row for the employee, no total is rewritten and the cells stay
                // blank.
                if (newDataSourceEmployee != null && newDataSourceEmployee.Rows.Count > 0) {

                    #region TotalBreak
                    // Minutes become a TimeSpan. The cast truncates TotalHours, and mm prints the
                    // two-digit minute part. For 125 minutes, TotalHours is 2.083, which gives
                    // 2:05 before padding.
                    var timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalBreak"]));
                    xrTableCellTotalBreak.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    // Left-pads with zeros up to five characters, so 2:05 becomes 02:05. Values of
                    // ten hours or more, such as 10:00 or 100:00, are left unchanged.
                    while (xrTableCellTotalBreak.Text.Length < 5) {
                        xrTableCellTotalBreak.Text = "0" + xrTableCellTotalBreak.Text;
                    }
                    #endregion

                    #region TotalEffective
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalEffective"]));
                    xrTableCellTotalEffective.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalEffective.Text.Length < 5) {
                        xrTableCellTotalEffective.Text = "0" + xrTableCellTotalEffective.Text;
                    }
                    #endregion

                    #region TotalMeal
                    // The meal total is copied as stored, with no time conversion or padding.
                    xrTableCellTotalMeal.Text = newDataSourceEmployee.Rows[0]["totalMeal"].ToString();
                    #endregion

                    #region TotalExtra
                    // Uses the same minutes-to-hh:mm conversion and five-character padding as the
                    // break total above.
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalExtra"]));
                    xrTableCellTotalExtra.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalExtra.Text.Length < 5) {
                        xrTableCellTotalExtra.Text = "0" + xrTableCellTotalExtra.Text;
                    }
                    #endregion

                    #region TotalExtraNight
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalExtraNight"]));
                    xrTableCellTotalExtraNight.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalExtraNight.Text.Length < 5) {
                        xrTableCellTotalExtraNight.Text = "0" + xrTableCellTotalExtraNight.Text;
                    }
                    #endregion

                    #region TotalWeeklyComplementaryBreakUntil8h
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalWeeklyComplementaryBreakUntil8h"]));
                    xrTableCellTotalWeeklyComplementaryBreakUntil8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalWeeklyComplementaryBreakUntil8h.Text.Length < 5) {
                        xrTableCellTotalWeeklyComplementaryBreakUntil8h.Text = "0" + xrTableCellTotalWeeklyComplementaryBreakUntil8h.Text;
                    }
                    #endregion

                    #region TotalWeeklyComplementaryBreakAfter8h
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalWeeklyComplementaryBreakAfter8h"]));
                    xrTableCellTotalWeeklyComplementaryBreakAfter8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalWeeklyComplementaryBreakAfter8h.Text.Length < 5) {
                        xrTableCellTotalWeeklyComplementaryBreakAfter8h.Text = "0" + xrTableCellTotalWeeklyComplementaryBreakAfter8h.Text;
                    }
                    #endregion

                    #region TotalHolidayUntil8h
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalHolidayUntil8h"]));
                    xrTableCellTotalHolidayUntil8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalHolidayUntil8h.Text.Length < 5) {
                        xrTableCellTotalHolidayUntil8h.Text = "0" + xrTableCellTotalHolidayUntil8h.Text;
                    }
                    #endregion

                    #region TotalHolidayAfter8h
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalHolidayAfter8h"]));
                    xrTableCellTotalHolidayAfter8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalHolidayAfter8h.Text.Length < 5) {
                        xrTableCellTotalHolidayAfter8h.Text = "0" + xrTableCellTotalHolidayAfter8h.Text;
                    }
                    #endregion

                    #region TotalCompensatoryBreak
                    // This column counts seconds, not minutes, so the text gains a seconds part.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalCompensatoryBreak"]));
                    // For 3725 seconds, TotalHours is 1.034, which gives 1:02:05. That text is
                    // already seven characters long, so the padding loop leaves the single-digit
                    // hour as it is.
                    xrTableCellTotalCompensatoryBreak.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    // Between zero and minus ten hours, the text is rebuilt from the positive hour
                    // count with an explicit -0 in front. For -3725 seconds, the cast gives -1,
                    // times -1 gives 1, and the result is -01:02:05. For -300 seconds the hour
                    // truncates to 0, and the prefix still yields -00:05:00. At -10 hours or below
                    // the first format stands, giving for example -10:00:00.
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrTableCellTotalCompensatoryBreak.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrTableCellTotalCompensatoryBreak.Text = "-0" + xrTableCellTotalCompensatoryBreak.Text;
                    }
                    // Only text shorter than five characters is padded. Every hh:mm:ss result
                    // above already has at least seven.
                    while (xrTableCellTotalCompensatoryBreak.Text.Length < 5) {
                        xrTableCellTotalCompensatoryBreak.Text = "0" + xrTableCellTotalCompensatoryBreak.Text;
                    }
                    #endregion

                    #region TotalWeeklyRequiredBreakUntil8h
                    // Same hh:mm conversion as the other minute totals.
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalWeeklyRequiredBreakUntil8h"]));
                    xrTableCellTotalWeeklyRequiredBreakUntil8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalWeeklyRequiredBreakUntil8h.Text.Length < 5) {
                        xrTableCellTotalWeeklyRequiredBreakUntil8h.Text = "0" + xrTableCellTotalWeeklyRequiredBreakUntil8h.Text;
                    }
                    #endregion

                    #region TotalWeeklyRequiredBreakAfter8h
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalWeeklyRequiredBreakAfter8h"]));
                    xrTableCellTotalWeeklyRequiredBreakAfter8h.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalWeeklyRequiredBreakAfter8h.Text.Length < 5) {
                        xrTableCellTotalWeeklyRequiredBreakAfter8h.Text = "0" + xrTableCellTotalWeeklyRequiredBreakAfter8h.Text;
                    }
                    #endregion

                    #region TotalPackageHoursPositive
                    // The positive package minutes feed both the table cell and the monthly label
                    // that follows.
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalPackageHoursPositive"]));
                    xrTableCellTotalPackageHoursPositive.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan);
                    while (xrTableCellTotalPackageHoursPositive.Text.Length < 5) {
                        xrTableCellTotalPackageHoursPositive.Text = "0" + xrTableCellTotalPackageHoursPositive.Text;
                    }

                    // Reuses the positive package TimeSpan, adding a fixed :00 seconds part so the
                    // label matches the hh:mm:ss layout of the other package labels. For 125
                    // minutes it reads 2:05:00.
                    xrLabelTotalPackageHoursMonth.Text = string.Format("{0}:{1:mm}:00", (int)timespan.TotalHours, timespan);
                    while (xrLabelTotalPackageHoursMonth.Text.Length < 5) {
                        xrLabelTotalPackageHoursMonth.Text = "0" + xrLabelTotalPackageHoursMonth.Text;
                    }
                    #endregion

                    #region TotalPackageHoursNegative
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalPackageHoursNegative"]));
                    // Every minus sign is removed, so the cell shows the size of the negative
                    // package hours without a sign. For -125 minutes, -2:05 becomes 2:05, which is
                    // then padded to 02:05.
                    xrTableCellTotalPackageHoursNegative.Text = string.Format("{0}:{1:mm}", (int)timespan.TotalHours, timespan).Replace("-", "");
                    while (xrTableCellTotalPackageHoursNegative.Text.Length < 5) {
                        xrTableCellTotalPackageHoursNegative.Text = "0" + xrTableCellTotalPackageHoursNegative.Text;
                    }

                    // The sign is written separately and the hours come from Math.Abs, so a value
                    // under one hour keeps its sign. For -30 minutes this gives -0:30:00, and for
                    // -125 minutes it gives -2:05:00.
                    xrLabelTotalPackageHoursNegative.Text = string.Format("{0}{1}:{2:mm}:00", timespan < System.TimeSpan.Zero ? "-" : "", (int)Math.Abs(timespan.TotalHours), timespan);
                    while (xrLabelTotalPackageHoursNegative.Text.Length < 5) {
                        xrLabelTotalPackageHoursNegative.Text = "0" + xrLabelTotalPackageHoursNegative.Text;
                    }
                    #endregion

                    #region TotalPackageHoursBefore
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalPackageHoursBefore"]));
                    // Same signed hh:mm:00 layout as the negative package label, applied to the
                    // carried-in package balance.
                    xrLabelTotalPackageHoursBefore.Text = string.Format("{0}{1}:{2:mm}:00", timespan < System.TimeSpan.Zero ? "-" : "", (int)Math.Abs(timespan.TotalHours), timespan);
                    while (xrLabelTotalPackageHoursBefore.Text.Length < 5) {
                        xrLabelTotalPackageHoursBefore.Text = "0" + xrLabelTotalPackageHoursBefore.Text;
                    }
                    #endregion

                    #region TotalPackageHours
                    timespan = System.TimeSpan.FromMinutes(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalPackageHours"]));
                    // Same signed layout again, applied to the totalPackageHours column.
                    xrLabelTotalPackageHours.Text = string.Format("{0}{1}:{2:mm}:00", timespan < System.TimeSpan.Zero ? "-" : "", (int)Math.Abs(timespan.TotalHours), timespan);
                    while (xrLabelTotalPackageHours.Text.Length < 5) {
                        xrLabelTotalPackageHours.Text = "0" + xrLabelTotalPackageHours.Text;
                    }
                    #endregion

                    #region CompensatoryBreakBefore
                    // Seconds with the same -0 prefix rule for values between zero and minus ten
                    // hours as the compensatory break cell.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalCompensatoryBreakBefore"]));
                    xrLabelCompensatoryBreakBefore.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrLabelCompensatoryBreakBefore.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrLabelCompensatoryBreakBefore.Text = "-0" + xrLabelCompensatoryBreakBefore.Text;
                    }
                    while (xrLabelCompensatoryBreakBefore.Text.Length < 5) {
                        xrLabelCompensatoryBreakBefore.Text = "0" + xrLabelCompensatoryBreakBefore.Text;
                    }
                    #endregion

                    #region CompensatoryBreakMonth
                    // Reads the same totalCompensatoryBreak column as the compensatory break table
                    // cell, so this label and that cell show the same value.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalCompensatoryBreak"]));
                    xrLabelCompensatoryBreakMonth.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrLabelCompensatoryBreakMonth.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrLabelCompensatoryBreakMonth.Text = "-0" + xrLabelCompensatoryBreakMonth.Text;
                    }
                    while (xrLabelCompensatoryBreakMonth.Text.Length < 5) {
                        xrLabelCompensatoryBreakMonth.Text = "0" + xrLabelCompensatoryBreakMonth.Text;
                    }
                    #endregion

                    #region CompensatoryBreakAvailable
                    // Seconds formatted with the same sign handling as the other compensatory
                    // labels.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalCompensatoryBreakAvailable"]));
                    xrLabelCompensatoryBreakAvailable.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrLabelCompensatoryBreakAvailable.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrLabelCompensatoryBreakAvailable.Text = "-0" + xrLabelCompensatoryBreakAvailable.Text;
                    }
                    while (xrLabelCompensatoryBreakAvailable.Text.Length < 5) {
                        xrLabelCompensatoryBreakAvailable.Text = "0" + xrLabelCompensatoryBreakAvailable.Text;
                    }
                    #endregion

                    #region xrLabelCompensatoryBreakManual
                    // Seconds formatted with the same sign handling as the other compensatory
                    // labels.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalcompensatoryBreakManual"]));
                    xrLabelCompensatoryBreakManual.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrLabelCompensatoryBreakManual.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrLabelCompensatoryBreakManual.Text = "-0" + xrLabelCompensatoryBreakManual.Text;
                    }
                    while (xrLabelCompensatoryBreakManual.Text.Length < 5) {
                        xrLabelCompensatoryBreakManual.Text = "0" + xrLabelCompensatoryBreakManual.Text;
                    }
                    #endregion

                    #region xrLabelCompensatoryBreakFinal
                    // Seconds formatted with the same sign handling as the other compensatory
                    // labels.
                    timespan = System.TimeSpan.FromSeconds(Convert.ToInt32(newDataSourceEmployee.Rows[0]["totalCompensatoryBreakFinal"]));
                    xrLabelCompensatoryBreakFinal.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours, timespan);
                    if (timespan.TotalHours < 0 && timespan.TotalHours > -10) {
                        xrLabelCompensatoryBreakFinal.Text = string.Format("{0}:{1:mm}:{1:ss}", (int)timespan.TotalHours * -1, timespan);
                        xrLabelCompensatoryBreakFinal.Text = "-0" + xrLabelCompensatoryBreakFinal.Text;
                    }
                    while (xrLabelCompensatoryBreakFinal.Text.Length < 5) {
                        xrLabelCompensatoryBreakFinal.Text = "0" + xrLabelCompensatoryBreakFinal.Text;
                    }
                    #endregion
                }
            } catch (Exception exception) {
                // Any failure is logged and swallowed, so report generation continues. Cells not
                // reached before the failure stay blank.
                Shared.Log.Error("", exception);
            }
        }

        /// <summary>
        /// The handler body is empty, so row changes in the detail report leave the totals exactly
        /// as the master handler set them.
        /// </summary>
        private void DetailReport_DataSourceRowChanged(object sender, DataSourceRowEventArgs e) {
        }

        /// <summary>
        /// With disposing true, the call comes from an explicit Dispose, and the designer's
        /// components container is released along with the controls it holds. With false, the
        /// components are not touched.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            // The base report releases its own resources whether or not the components were
            // disposed above.
            base.Dispose(disposing);
        }
    }
}
