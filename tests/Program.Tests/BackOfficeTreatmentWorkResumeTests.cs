/*
 * Drives the work-resume screen in FormMain over one day for the two seeded employees.
 * OnADaySchedule first puts them on a 9:00-18:00 profile, with entry and exit punches at those
 * hours. The test checks both employees' nodes, confirms the recalculation prompt, and captures
 * the listed rows. It then selects all rows, closes the data, and asks the data layer whether each
 * employee's day is locked. The schedule and month plan are written with SQL; the profile,
 * assignments and punches go through data-layer calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The employees' work resume (menu EmployeesWorkResume) as FormMain opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Ana and Rui checked in the tree: Recalc (confirmed) calculates their day again and lists
        /// it; both rows selected, Close closes their days in the database.
        /// </summary>
        [Fact]
        public void WorkResumeRecalculatesAndClosesTheDaysOfTwoEmployees()
        {
            Parametro p = Start("workresume");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesWorkResume);
                // A culture whose dates show shorter than ten characters (12/1/2026).
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                ((DateEdit)screen.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditEnd", true).Single()).DateTime = day;
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).GetNodeList())
                {
                    // Nodes are matched by their iid value against the two employee numbers; every
                    // other node is explicitly unchecked, so only the seeded employees are
                    // processed.
                    node.Checked = new[] { "41", "42" }.Contains(Convert.ToString(node.GetValue("iid")));
                }
                // Armed before Recalc because the recalculation asks for confirmation; Yes lets it
                // go ahead.
                Answer(DialogResult.Yes, messages);
                Click(screen, "simpleButtonRecalcAllData");
                // Copied before Close so the assertion sees the list as the recalculation left it.
                listed = ((DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource).Copy();
                // All rows are selected so that Close acts on both employees' days.
                Click(screen, "simpleButtonSelectAll");
                Click(screen, "simpleButtonCloseData");
            });

            Assert.Equal(new[] { "41", "42" }, listed.Rows.Cast<DataRow>().Select(r => r["number"].ToString()).OrderBy(n => n));
            foreach (string employee in employees)
            {
                Assert.True(db.CheckIfDayIsLocked(employee, day));
            }
        }

        /// <summary>
        /// The employees on a 9:00-18:00 schedule on the day, each with his punches at 9:00 and
        /// 18:00.
        /// </summary>
        private static void OnADaySchedule(DataLayer.DataLayer db, string[] employees, DateTime day)
        {
            // The month plan row fills only the column of the target day, so with the day being
            // the 1st the column is day1 and the schedule covers that single day of the month.
            string schedule = Guid.NewGuid().ToString(), month = Guid.NewGuid().ToString();
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(db.ConnectionString))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand("INSERT INTO Schedules (idSchedules, name, code, enabled, availableToAllDepartments, minWorkHours, entryHour, exitHour, startEntryHour, stopEntryHour, startExitHour, stopExitHour, hourToChangeDay) " +
                    "VALUES (@schedule, 'Day', 'D1', 1, 1, '1900-01-01 08:00', '1900-01-01 09:00', '1900-01-01 18:00', '1900-01-01 02:00', '1900-01-01 00:15', '1900-01-01 02:00', '1900-01-01 04:00', '1900-01-01 00:00'); " +
                    "INSERT INTO MonthSchedules (idMonthSchedules, day" + day.Day + ") VALUES (@month, @scheduleText)", connection);
                command.Parameters.AddWithValue("@schedule", new Guid(schedule));
                command.Parameters.AddWithValue("@month", new Guid(month));
                // The month plan holds the schedule id as text, so the same GUID is passed a
                // second time as a string.
                command.Parameters.AddWithValue("@scheduleText", schedule);
                command.ExecuteNonQuery();
            }
            string profile = db.addProfile("Office", "", "", "P1", true, true);
            // The plan is bound to the day's year and month; the profile assignment below runs a
            // year either side of the day.
            db.addProfileMonthSchedule(day.Year, day.Month, profile, month);
            foreach (string employee in employees)
            {
                db.addEmployeeProfile(employee, profile, day.AddYears(-1), day.AddYears(1));
                // The 9:00 and 18:00 punches share the device id and differ only in movement type,
                // the same ids CoreTests names EntryWork, ExitWork and Portal.
                db.addMoviment(day.AddHours(9), employee, "47dbbf47-5a16-4c7b-85eb-f85f88e83cce", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", "", "0", "", "", true, true, false, true, 0, false, "");
                db.addMoviment(day.AddHours(18), employee, "15fdeb65-f005-4af2-bce3-b65007b2044a", "1b427d1e-48e0-43b4-b960-30020af78eaa", "", "", "", "0", "", "", true, true, false, true, 0, false, "");
            }
        }
    }
}
