/*
 * Drives the task exceptions screen of FormMain on a database holding two employees who each have
 * a begin and an end task movement on one day, then saves edits made straight into the grid's
 * DataTable. The day's data is written with DataLayer before FormMain starts; Start, RunFormMain,
 * Fill and Click come from the other part of BackOfficeConstructionTests. The test records the
 * rows listed, tries three date ranges the screen refuses, saves a moved exit time, then on a
 * fresh screen moves an exit to the next day and saves again. The message boxes caught and the
 * movements stored over both days are checked at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    public partial class BackOfficeConstructionTests
    {
        [Fact]
        public void TaskExceptionsListsTwoEmployeesTaskMovementsAndSavesOneMoved()
        {
            Parametro p = Start("taskexceptions");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DateTime day = DateTime.Today;
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            db.addTaskManagementProfile("Production");
            db.addTaskManagementUnits("Pieces");
            string profile = db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString();
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            // Tasks numbered 11 and 12; a movement is tied to one through its workCode.
            foreach (string[] task in new[] { new[] { "11", "Assembly" }, new[] { "12", "Painting" } })
                db.AddOrUpdateTaskManagement("-1", task[0], task[1], profile, 1, "", "", "", unit, 0, 0, 0, 0, costCenter, "Gate", "", new DateTime(1900, 1, 1), "", "", null, "", "");
            string idDepartment = db.addDepartment("", "Works", "", "W", "");
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // Gathers the employee ids quoted and joined by commas, such as 'a', 'b', the form
            // GetTaskManagementMovements takes below.
            string ids = "";
            // Each tuple: employee number, name, hour of the begin movement, hour of the end
            // movement and task number.
            foreach (var worker in new[] { (7, "Ana", 10, 12, "11"), (8, "Rui", 14, 17, "12") })
            {
                string idEmployee = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", worker.Item1), ("name", worker.Item2), ("idDepartment", idDepartment), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
                ids += (ids == "" ? "" : ", ") + "'" + idEmployee + "'";
                foreach (int hour in new[] { worker.Item3, worker.Item4 })
                    LogicDatabase.Call(db, "addMoviment", ("date", day.AddHours(hour)), ("idEmp", idEmployee), ("movimentType", ""), ("device", idDevice), ("workCode", worker.Item5), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true));
            }

            List<string> listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementExceptions);
                Application.DoEvents();
                DataTable moviments = (DataTable)((GridControl)screen.Controls.Find("gridControlMoviments", true).Single()).DataSource;
                // One line per movement; TYPE is 1 for the begin and 0 for the end, as the
                // expected list shows with 10:00 as 1 and 12:00 as 0.
                listed = moviments.Rows.Cast<DataRow>().Select(r => r["EmployeeName"] + " " + r["TIME"] + " " + r["TYPE"] + " " + r["TaskName"]).ToList();
                // Rui's exit of the painting moved from 17:00 to 16:30.
                moviments.Rows.Cast<DataRow>().Single(r => r["EmployeeName"].ToString() == "Rui" && r["TYPE"].ToString() == "0")["TIME"] = "16:30:00";
                // An end before the begin, an end or (with no end) a begin that is no date are
                // refused and write nothing; the day again saves.
                Fill(screen, ("dateEditEndDate", day.AddDays(-1)));
                Click(screen, "simpleButtonSave");
                Fill(screen, ("dateEditEndDate", "31/13/" + day.Year));
                Click(screen, "simpleButtonSave");
                Fill(screen, ("dateEditEndDate", ""), ("dateEditBeginDate", "31/13/" + day.Year));
                Click(screen, "simpleButtonSave");
                Fill(screen, ("dateEditBeginDate", day.ToShortDateString()), ("dateEditEndDate", day));
                Click(screen, "simpleButtonSave");
                // Ana's exit moved on to the next day, where she has no task movement, saves there.
                screen = form.OpenScreen(ListMenus.TaskManagementExceptions);
                Application.DoEvents();
                // The end date is moved to the next day before the row is edited, so the moved
                // movement falls inside the range saved.
                Fill(screen, ("dateEditEndDate", day.AddDays(1)));
                moviments = (DataTable)((GridControl)screen.Controls.Find("gridControlMoviments", true).Single()).DataSource;
                moviments.Rows.Cast<DataRow>().Single(r => r["EmployeeName"].ToString() == "Ana" && r["TYPE"].ToString() == "0")["DATE"] = day.AddDays(1);
                Click(screen, "simpleButtonSave");
            });

            Assert.Equal(new[] { "Ana 10:00:00 1 Assembly", "Ana 12:00:00 0 Assembly", "Rui 14:00:00 1 Painting", "Rui 17:00:00 0 Painting" }, listed);
            Assert.Equal(new[] { "The begin date is after the end date.", "The begin date is after the end date.", "The begin date is after the end date.", "Record saved.", "Record saved." }, messages);
            // The range runs to the last second of the next day so Ana's moved exit is included.
            DataTable stored = db.GetTaskManagementMovements(ids, day, day.AddDays(2).AddSeconds(-1));
            // Times are shown as days and time after the start of the day: Ana's exit moved to the
            // next day at 12:00 gives 1 12:00, Rui's edited exit 0 16:30.
            Assert.Equal(new[] { "Ana 0 10:00", "Ana 1 12:00", "Rui 0 14:00", "Rui 0 16:30" },
                stored.Rows.Cast<DataRow>().Select(r => r["name"] + " " + (Convert.ToDateTime(r["date"]) - day).ToString(@"d\ hh\:mm")).ToArray());
        }
    }
}
