/*
 * Checks the sector and production reports opened from FormMain's menu against rows built directly
 * in a new database. Each test calls Start, then builds a task, a sector and the employees,
 * machines, movements or production records that the report should find. Inside RunFormMain it
 * opens the report, sets the one day as both start and stop, ticks every choice in the screen's
 * filter and clicks Search. The grid's DataSource table is captured. After the form has closed,
 * the test expects the messages list to be empty and compares each row, flattened to a
 * space-separated string, with values worked out from the setup.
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
    /// The sector reports opened from FormMain's menu.
    /// </summary>
    public partial class BackOfficeConstructionTests
    {
        [Fact]
        public void TimePerSectorGivesTheTimeAndCostOfTheMachinesChecked()
        {
            // Each test passes its own name to Start and hands the Parametro it returns to
            // RunFormMain.
            Parametro p = Start("reportsectortime");
            DateTime day = new DateTime(2026, 3, 4);
            TwoMachinesWorkedOn(Parametro.appLogic.Logic.DbMethods, day);

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ReportSectorTime);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                // Every machine in the combo box is ticked, so both Press and Lathe are counted.
                foreach (var item in ((CheckedComboBoxEdit)screen.Controls.Find("checkedComboBoxEditMachines", true).Single()).Properties.Items)
                    item.CheckState = CheckState.Checked;
                Click(screen, "simpleButtonSearch");
                // The table is taken right after the search with both dates filled, before the
                // search with the cleared date below.
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
                // A cleared start date only warns.
                Fill(screen, ("dateEditStart", null));
                Click(screen, "simpleButtonSearch");
            });

            Assert.Empty(messages);
            // Press from 8:00 to 10:00 is 120 minutes at 10 an hour, 20.00; Lathe from 10:00 to
            // 11:30 is 90 minutes at 20 an hour, 30.00. Together they make one row of 210 minutes,
            // 50.00 and 2 tasks. Costs are formatted with the invariant culture so the decimal
            // point does not depend on the machine running the test.
            Assert.Equal(new[] { "Assembly Cutting 210 50.00 2" }, listed.Rows.Cast<DataRow>().Select(r => r["task"] + " " + r["sector"] + " " + r["totalMinutes"] + " " + Convert.ToDecimal(r["cost"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + r["numberOfTasks"]));
        }

        [Fact]
        public void MachinesPerSectorGivesEachMachineCheckedItsTimeAndCost()
        {
            Parametro p = Start("reportmachinessector");
            DateTime day = new DateTime(2026, 3, 4);
            TwoMachinesWorkedOn(Parametro.appLogic.Logic.DbMethods, day);

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ReportMachinesSector);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                foreach (var item in ((CheckedComboBoxEdit)screen.Controls.Find("checkedComboBoxEditMachines", true).Single()).Properties.Items)
                    item.CheckState = CheckState.Checked;
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // One row per machine: Lathe with 90 minutes and 30.00, Press with 120 minutes and
            // 20.00, both started by Ana. The flattened rows are sorted, so the grid's own order
            // does not matter.
            Assert.Equal(new[] { "Assembly Cutting Lathe 90 30.00 Ana", "Assembly Cutting Press 120 20.00 Ana" },
                listed.Rows.Cast<DataRow>().Select(r => r["task"] + " " + r["sector"] + " " + r["machine"] + " " + r["totalMinutes"] + " " + Convert.ToDecimal(r["cost"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + r["employeeStarted"]).OrderBy(n => n));
        }

        [Fact]
        public void EmployeesPerSectorGivesTheTimeAndCostOfTheEmployeesOfTheDepartmentsChecked()
        {
            Parametro p = Start("reportemployeesector");
            DateTime day = new DateTime(2026, 3, 4);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string task, sector;
            TaskAndSector(db, out task, out sector);
            // Each tuple is an employee number, name, department, price and the start and end hour
            // on the day: Ana from 8 to 10 at 10, Rui from 10 to 11.5 at 20.
            foreach (var worker in new[] { (7, "Ana", "Works", "10", 8.0, 10.0), (8, "Rui", "Office", "20", 10.0, 11.5) })
            {
                // Each employee gets a department of their own, so ticking every department node
                // below selects both.
                string id = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", worker.Item1), ("name", worker.Item2), ("idDepartment", db.addDepartment("", worker.Item3, "", worker.Item3, "")),
                    ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)), ("price", worker.Item4));
                // Compared with TwoMachinesWorkedOn, the employee id fills the second argument and
                // the machine argument is left empty.
                db.InsertTaskManagementEmployeesOrMachinesMovements(task, id, "", sector, id, id, day.AddHours(worker.Item5), day.AddHours(worker.Item6), "1", false, true,
                    new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), "");
            }

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ReportEmployeesSector);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                PopupContainerEdit departments = (PopupContainerEdit)screen.Controls.Find("popupContainerEdit1", true).Single();
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                departments.ShowPopup();
                // Every child of the tree's first node is ticked while the popup is open, and
                // closing the popup hands the ticked nodes to the screen.
                foreach (TreeListNode node in tree.Nodes[0].Nodes) node.CheckState = CheckState.Checked;
                departments.ClosePopup();
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // Ana: 120 minutes at 10 an hour is 20.00. Rui: 90 minutes at 20 an hour is 30.00.
            Assert.Equal(new[] { "Assembly Cutting 7 Ana 120 20.00", "Assembly Cutting 8 Rui 90 30.00" },
                listed.Rows.Cast<DataRow>().Select(r => r["taskDescription"] + " " + r["sectorDescription"] + " " + r["employeeNumber"] + " " + r["sourceDescription"] + " " + r["totalHoursMinutes"] + " " + Convert.ToDecimal(r["totalCost"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void TasksPerSectorListsTheWorkOnTheTasksChecked()
        {
            Parametro p = Start("reporttasksector");
            DateTime day = new DateTime(2026, 3, 4);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string assembly, sector;
            TaskAndSector(db, out assembly, out sector);
            // A second task, Painting, with its own cost centre, so the report has two tasks to
            // list.
            db.AddOrUpdateTaskManagement("-1", "12", "Painting", db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString(), 1, "", "", "",
                db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString(), 0, 0, 0, 0, db.AddCentrosCusto("0", "Paint", "", "P2"), "Gate", "", new DateTime(1900, 1, 1), "", "", null, "", "");
            // Found by name because, with two tasks, Rows[0] of getAllTaskManagement can no longer
            // be relied on to be a particular one.
            string painting = db.getAllTaskManagement("", false, "").Rows.Cast<DataRow>().Single(r => r["name"].ToString() == "Painting")["idTaskManagement"].ToString();
            // Ana works on Assembly and Rui on Painting, both in sector Cutting.
            foreach (var worker in new[] { (7, "Ana", assembly, "10", 8.0, 10.0), (8, "Rui", painting, "20", 10.0, 11.5) })
            {
                string id = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", worker.Item1), ("name", worker.Item2), ("idDepartment", db.addDepartment("", "Works", "", "W", "")),
                    ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)), ("price", worker.Item4));
                db.InsertTaskManagementEmployeesOrMachinesMovements(worker.Item3, id, "", sector, id, id, day.AddHours(worker.Item5), day.AddHours(worker.Item6), "1", false, true,
                    new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), "");
            }

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.ReportTaskSector);
                Application.DoEvents();
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                PopupContainerEdit tasks = (PopupContainerEdit)screen.Controls.Find("popupContainerEdit1", true).Single();
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                tasks.ShowPopup();
                foreach (TreeListNode node in tree.Nodes[0].Nodes) node.CheckState = CheckState.Checked;
                // Focus is moved to the first node before the popup closes.
                tree.FocusedNode = tree.Nodes[0];
                tasks.ClosePopup();
                Click(screen, "simpleButtonSearch");
                // Closing the popup over the results searches again.
                tasks.ShowPopup();
                tasks.ClosePopup();
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // Totals are in hours here: 2.00 for Ana's 8 to 10 and 1.50 for Rui's 10 to 11.5, with
            // costs of 20.00 and 30.00.
            Assert.Equal(new[] { "Assembly Cutting 7 Ana 2.00 20.00 True", "Painting Cutting 8 Rui 1.50 30.00 True" },
                listed.Rows.Cast<DataRow>().Select(r => r["Task"] + " " + r["Sector"] + " " + r["EmployeeNumber"] + " " + r["Employee"] + " " + Convert.ToDecimal(r["Total"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                    + " " + Convert.ToDecimal(r["Cost"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " " + r["Done"]));
        }

        [Fact]
        public void ProductionPerEmployeeListsTheProductionOfTheEmployeesChecked()
        {
            Parametro p = Start("reportproductionemployees");
            DateTime day = new DateTime(2026, 3, 4);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string task, sector;
            TaskAndSector(db, out task, out sector);
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", db.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            // Two production records for Ana on the same task, from 8 to 10 and from 10 to 12; the
            // observations "first" and "second" tell the two rows apart.
            db.addTaskManagementProduction(task, unit, ana, day.AddHours(8), day.AddHours(10), 50, 30, 120, 25, 0, 1, false, "first");
            db.addTaskManagementProduction(task, unit, ana, day.AddHours(10), day.AddHours(12), 40, 30, 120, 20, 0, 0, false, "second");

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementReportEmployees);
                Application.DoEvents();
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                PopupContainerEdit employees = (PopupContainerEdit)screen.Controls.Find("popupContainerEdit1", true).Single();
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                employees.ShowPopup();
                foreach (TreeListNode node in tree.Nodes[0].Nodes) node.CheckState = CheckState.Checked;
                tree.FocusedNode = tree.Nodes[0];
                employees.ClosePopup();
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // The rows show the values given to addTaskManagementProduction: quantity 50, 120
            // minutes and index 25 for the first record, and 40, 120 and 20 for the second.
            Assert.Equal(new[] { "Ana Assembly Pieces 50 120 25 first", "Ana Assembly Pieces 40 120 20 second" },
                listed.Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["TaskManagementName"] + " " + r["TaskManagementUnitsName"] + " " + r["Quantity"] + " " + r["NumberMinutes"] + " " + r["Index"] + " " + r["Observations"]));
        }

        [Fact]
        public void ProductionPerTaskListsTheProductionOfTheTasksChecked()
        {
            Parametro p = Start("reportproduction");
            DateTime day = new DateTime(2026, 3, 4);
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string task, sector;
            TaskAndSector(db, out task, out sector);
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", db.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            // Rui belongs to another department, but this report filters by task, so both
            // employees' records are expected.
            string rui = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 8), ("name", "Rui"), ("idDepartment", db.addDepartment("", "Office", "", "O", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            db.addTaskManagementProduction(task, unit, ana, day.AddHours(8), day.AddHours(10), 50, 30, 120, 25, 0, 1, false, "first");
            db.addTaskManagementProduction(task, unit, rui, day.AddHours(10), day.AddHours(12), 40, 30, 120, 20, 0, 0, false, "second");

            DataTable listed = null;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementReportProduction);
                Fill(screen, ("dateEditStart", day), ("dateEditStop", day));
                PopupContainerEdit tasks = (PopupContainerEdit)screen.Controls.Find("popupContainerEdit1", true).Single();
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                tasks.ShowPopup();
                foreach (TreeListNode node in tree.Nodes[0].Nodes) node.CheckState = CheckState.Checked;
                tasks.ClosePopup();
                Click(screen, "simpleButtonSearch");
                listed = (DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource;
            });

            Assert.Empty(messages);
            // One row per employee, 7 Ana and 8 Rui, each with its own quantity, index and
            // observation.
            Assert.Equal(new[] { "7 Ana Assembly Pieces 50 25 first", "8 Rui Assembly Pieces 40 20 second" },
                listed.Rows.Cast<DataRow>().Select(r => r["Number"] + " " + r["Name"] + " " + r["TaskManagementName"] + " " + r["TaskManagementUnitsName"] + " " + r["Quantity"] + " " + r["Index"] + " " + r["Observations"]));
        }

        /// <summary>
        /// Task 11 (Assembly) in sector Cutting: machine Press (10 an hour) works on it from 8:00 to
        /// 10:00 and machine Lathe (20 an hour) from 10:00 to 11:30 on the day, both started by Ana.
        /// </summary>
        private static void TwoMachinesWorkedOn(DataLayer.DataLayer db, DateTime day)
        {
            string task, sector;
            TaskAndSector(db, out task, out sector);
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", db.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            // Each tuple is a machine code, name, price per hour, and start and end hour on the
            // day.
            foreach (var machine in new[] { ("1", "Press", "10", 8.0, 10.0), ("2", "Lathe", "20", 10.0, 11.5) })
            {
                string id = db.AddOrUpdateMachines("-1", machine.Item1, machine.Item2, machine.Item3, 1, "", "", "", "", null, false);
                // The employee argument is empty and the machine id fills the third argument, with
                // Ana's id in two later places.
                db.InsertTaskManagementEmployeesOrMachinesMovements(task, "", id, sector, ana, ana, day.AddHours(machine.Item4), day.AddHours(machine.Item5), "1", false, true,
                    new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), new DateTime(1900, 1, 1), "");
            }
        }

        /// <summary>
        /// Task 11 (Assembly) and sector 1 (Cutting).
        /// </summary>
        private static void TaskAndSector(DataLayer.DataLayer db, out string task, out string sector)
        {
            // One profile and one unit are added, so on a new database Rows[0] of each list is
            // that entry.
            db.addTaskManagementProfile("Production");
            db.addTaskManagementUnits("Pieces");
            string profile = db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString();
            string unit = db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString();
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            db.AddOrUpdateTaskManagement("-1", "11", "Assembly", profile, 1, "", "", "", unit, 0, 0, 0, 0, costCenter, "Gate", "", new DateTime(1900, 1, 1), "", "", null, "", "");
            // Rows[0] is Assembly only while it is the only task; TasksPerSector adds a second
            // task after this call and looks that task up by name.
            task = db.getAllTaskManagement("", false, "").Rows[0]["idTaskManagement"].ToString();
            sector = db.AddOrUpdateSectors("-1", 1, "Cutting", true, false, "");
        }
    }
}
