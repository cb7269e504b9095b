/*
 * Puts both seeded employees on a new profile and gives that profile a two-step sequence built
 * from two schedules. The schedules are inserted with SQL; the sequence and profile come from
 * data-layer calls. The test then drives the apply-sequence screen inside FormMain three times:
 * first with nothing chosen, then fully filled, then after Clean. Each Apply shows one message
 * box, answered by a timer armed just before the click, so the captured texts follow the three
 * clicks in order. Afterwards the stored plan for the seven-day interval is read back and compared
 * day by day for both employees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The sequential work plan applied to a profile (menu ApplySequentialWorkPlane) as FormMain
    /// opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Ana and Rui on profile Shifts: the rotation Morning, Night, started at its second day,
        /// applied from Monday 30 November to Sunday 6 December on Monday to Saturday plans their
        /// days in turn across the two months; the Sunday keeps the default schedule of the new
        /// month plan. Apply with no sequence chosen, or after Clean, says it could not be applied.
        /// </summary>
        [Fact]
        public void SequentialWorkPlanPlansTheDaysOfTwoEmployeesInTurn()
        {
            Parametro p = Start("sequential");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            string morning = Guid.NewGuid().ToString(), night = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(db.ConnectionString))
            {
                connection.Open();
                foreach (string schedule in new[] { morning, night })
                {
                    // The two rows differ only in id, name and code, so the plan check further
                    // down tells them apart by schedule id.
                    SqlCommand command = new SqlCommand("INSERT INTO Schedules (idSchedules, name, code, enabled, availableToAllDepartments, minWorkHours, entryHour, exitHour) " +
                        "VALUES (@schedule, @name, @name, 1, 1, '1900-01-01 08:00', '1900-01-01 06:00', '1900-01-01 14:00')", connection);
                    command.Parameters.AddWithValue("@schedule", new Guid(schedule));
                    command.Parameters.AddWithValue("@name", schedule == morning ? "Morning" : "Night");
                    command.ExecuteNonQuery();
                }
            }
            // Morning is element 1 and Night element 2. Choosing index 1 in the start-number combo
            // below makes the first applied day Night, which is why the expected list begins with
            // night.
            string sequence = db.AddScheduleSequence("R1", "Rotation", 2, true);
            db.AddSSElement(sequence, 1, morning);
            db.AddSSElement(sequence, 2, night);
            // Both employees' assignments to this profile span the whole applied interval, so
            // every one of the seven days falls inside them.
            string profile = db.addProfile("Shifts", "", "", "P2", true, true);
            foreach (string employee in employees)
            {
                db.addEmployeeProfile(employee, profile, new DateTime(2026, 1, 1), new DateTime(2027, 12, 31));
            }

            List<string> messages = new List<string>();
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ApplySequentialWorkPlane);
                // Armed before the first Apply, while no sequence or profile is chosen; this
                // answers the first of the three captured messages.
                Answer(DialogResult.OK, messages);
                Click(screen, "simpleButtonApply");
                ((LookUpEdit)screen.Controls.Find("lookUpEditSequencialSchedules", true).Single()).EditValue = sequence;
                ((ComboBoxEdit)screen.Controls.Find("comboBoxEditSeqStartNumber", true).Single()).SelectedIndex = 1;
                ((LookUpEdit)screen.Controls.Find("lookUpEditProfile", true).Single()).EditValue = profile;
                ((DateEdit)screen.Controls.Find("dateEditSart", true).Single()).DateTime = new DateTime(2026, 11, 30);
                ((DateEdit)screen.Controls.Find("dateEditStop", true).Single()).DateTime = new DateTime(2026, 12, 6);
                ((CheckedListBoxControl)screen.Controls.Find("checkedListBoxControlApplyDays", true).Single()).CheckAll();
                // Every field is now filled and all weekdays checked, so this Apply is the one
                // expected to write the plan and show the second resource string.
                Answer(DialogResult.OK, messages);
                Click(screen, "simpleButtonApply");
                // Clean resets the choices, so the third Apply gets the same message as the first.
                Click(screen, "simpleButtonClean");
                Answer(DialogResult.OK, messages);
                Click(screen, "simpleButtonApply");
            });

            Assert.Equal(new[] { "resultWorkSequence", "resultWorkSequence1", "resultWorkSequence" }.Select(m => Variables.getResourceMananger().GetString(m, Variables.culture)), messages);
            // The employee ids go in as a ready-quoted, comma-separated SQL list. The result has
            // one row per employee and one column per day, named in yyyy-MM-dd form.
            DataTable planned = db.GetEmployeeScheduleFromInterval("'" + string.Join("', '", employees) + "'", new DateTime(2026, 11, 30), new DateTime(2026, 12, 6));
            foreach (DataRow row in planned.Rows)
            {
                // The six checked weekdays alternate Night, Morning starting with Night; the
                // seventh value is the id expected for the last day of the interval.
                Assert.Equal(new[] { night, morning, night, morning, night, morning, "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af" },
                    Enumerable.Range(0, 7).Select(d => row[new DateTime(2026, 11, 30).AddDays(d).ToString("yyyy-MM-dd")].ToString()));
            }
            // Checked after the loop because an empty table would pass it; the count proves both
            // employees, and no one else, were planned.
            Assert.Equal(2, planned.Rows.Count);
        }
    }
}
