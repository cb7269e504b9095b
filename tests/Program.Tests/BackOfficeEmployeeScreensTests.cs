/*
 * Adds screen tests to four partial test classes: a work resume refresh for one checked employee,
 * an Integration_GIAF export of absences and vacations, creating and editing an employee, and
 * listing and moving task punches. Each test seeds a new database through its class's Start and
 * direct data-layer or SQL calls, drives a screen opened from FormMain, and copies what the screen
 * showed out of the window code. It then checks that copy against the database or the exported
 * files. The employee test uses BackOfficeDevicesTests' Start and OnScreen, so its messages are
 * the texts of boxes answered OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
    /// The back office's employee screens as FormMain opens them.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>Rui checked in the monthly work resume: his day listed (Recalc), Refresh calculates the tree's employees again and keeps it.</summary>
        [Fact]
        public void WorkResumeRefreshListsACheckedEmployeesDays()
        {
            Parametro p = Start("workrefresh");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);

            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.EmployeesWorkResume);
                ((DateEdit)screen.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditEnd", true).Single()).DateTime = day;
                // Only the node whose iid is "42" ends up checked and every other node is
                // unchecked, so only that employee's day can be listed.
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).GetNodeList())
                {
                    node.Checked = Convert.ToString(node.GetValue("iid")) == "42";
                }
                Answer(DialogResult.Yes, new List<string>());
                Click(screen, "simpleButtonRecalcAllData");
                Click(screen, "simpleButtonRefresh");
                // Copy keeps the rows after the screen and its grid are gone.
                listed = ((DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource).Copy();
            });

            // Exactly one row is expected, number 42 with 09:00 of effective work hours.
            Assert.Equal(new[] { "42 09:00" }, listed.Rows.Cast<DataRow>().Select(r => r["number"] + " " + Convert.ToDateTime(r["efectiveWorkHours"]).ToString("HH:mm")));
        }
    }

    public partial class BackOfficeIntegrationsTests
    {
        /// <summary>
        /// Two employees of a department under a top one, each with an absence and a vacation in the
        /// period: the top one's check box clicked, Refresh lists their rows and Export writes them.
        /// </summary>
        [Fact]
        public void GiafExportWritesThePeriodsAbsencesAndVacations()
        {
            Parametro p = Start("giafperiod");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Yesterday carries the vacation; the day before carries the 9:00 to 11:00 absence.
            DateTime day = DateTime.Now.Date.AddDays(-1);
            string top = Guid.NewGuid().ToString(), idDepartment = Guid.NewGuid().ToString(), reason = Guid.NewGuid().ToString();
            // Giaf Sul gets Giaf as its idFather, so checking Giaf is meant to reach the employees
            // of Giaf Sul.
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Giaf', GETDATE()); INSERT INTO Department (idDepartment, name, idFather, createdAt) VALUES (@p1, 'Giaf Sul', @id, GETDATE())", top, idDepartment);
            Sql("INSERT INTO Reasons (idReasons, name, code, description, workDays, justifiedAbsences) VALUES (@id, 'Doctor', 'DOC', 'Doctor', 1, 1)", reason);
            foreach (int number in new[] { 801, 802 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idVacation = Guid.NewGuid().ToString(), idAbsence;
                Sql("INSERT INTO Employees (idEmployees, number, name, rhEmployeeNumber, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Giaf " + number + "', '" + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // The vacation runs from midnight to 23:00 of yesterday, and the absence below
                // from 9:00 to 11:00 of the day before.
                db.addEmployeeVacations(idEmployee, day, day.AddHours(23), 1, "", true, "", out idVacation, true);
                db.addEmployeeAbsences(idEmployee, day.AddDays(-1).AddHours(9), day.AddDays(-1).AddHours(11), 0, reason, "", true, 2, 0, "", out idAbsence, true);
            }
            // A folder of its own for the export; it is read and then removed before the
            // assertions.
            string folder = Path.Combine(Path.GetTempPath(), "giaf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "Integration_GIAF", 2, screen =>
            {
                // The period runs from the absence's day to the vacation's day, so both records of
                // each employee fall inside it.
                Find<DateEdit>(screen, "dateEditStart").DateTime = day.AddDays(-1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = day;
                // The top department's check box clicked in the dropped-down tree: its department and employees checked.
                TreeList tree = Find<TreeList>(screen, "treeList1");
                Find<PopupContainerEdit>(screen, "popupContainerEdit1").ShowPopup();
                tree.ExpandAll();
                Application.DoEvents();
                // "Giaf Sul" does not end with "| Giaf", so Single finds only the top department's
                // node.
                System.Drawing.Rectangle box = tree.InnerTree.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("| Giaf")).Bounds;
                // A left mouse-down 8 pixels left of the node's text bounds, at half its height,
                // where the test expects the node's check box.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tree.InnerTree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, box.X - 8, box.Y + box.Height / 2, 0) });
                Find<PopupContainerEdit>(screen, "popupContainerEdit1").ClosePopup();
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
            // Lines of all written files, sorted. Two employees with two records each give 4
            // lines: "   801F" with the day before comes first and "   802F" with yesterday comes
            // last.
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Empty(messages);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("   801F" + day.AddDays(-1).ToString("yyyyMMdd"), lines[0]);
            Assert.StartsWith("   802F" + day.ToString("yyyyMMdd"), lines[3]);
        }
    }

    public partial class BackOfficeDevicesTests
    {
        /// <summary>
        /// In the Employees screen, New: Rui refused without his name, then created with his number,
        /// name, department, profile and card; Ana chosen and renamed. Both read back.
        /// </summary>
        [Fact]
        public void EmployeesScreenCreatesAndEditsAnEmployee()
        {
            Parametro p = Start("detailemployees");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Rui is put in the same department on the screen.
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true), ("idDepartment", "623e6c22-5f51-469d-851e-818b95d5bf33"));
            string profile = db.addProfile("Office", "", "", "P1", true, true);

            List<string> messages = OnScreen(p, ListMenus.Employees, (screen, until) =>
            {
                // The first Save has only the number 77, so it is refused for the missing name;
                // that box is messages[0].
                Find<SimpleButton>(screen, "simpleButtonNew").PerformClick();
                Find<TextEdit>(screen, "textEditNumber").Text = "77";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
                Find<TextEdit>(screen, "textEditName").Text = "Rui Sousa";
                Find<LookUpEdit>(screen, "lookUpEditDepartment").EditValue = "623e6c22-5f51-469d-851e-818b95d5bf33";
                Find<LookUpEdit>(screen, "lookUpEditProfile").EditValue = profile;
                Find<TextEdit>(screen, "textEditCard").Text = "C77";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
                // Choosing Ana in the lookup loads her record, so the renamed text and the Save
                // below apply to her.
                Find<LookUpEdit>(screen, "lookUpEditEmployees").EditValue = ana;
                Find<TextEdit>(screen, "textEditName").Text = "Ana Lima";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
            });

            Assert.Equal(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNameField, messages[0]);
            // Single requires exactly one employee numbered 77, so the refused first Save must
            // have created nothing.
            DataRow rui = db.GetEmployeeFromNumber(77, false, false).Rows.Cast<DataRow>().Single();
            Assert.Equal("Rui Sousa", rui["name"].ToString());
            Assert.Equal("C77", db.getEmployeeCardNumber(rui["idEmployees"].ToString()));
            Assert.Equal(profile, db.getEmployee(rui["idEmployees"].ToString()).Rows[0]["idProfile"].ToString());
            // The number 5 has to survive the rename.
            Assert.Equal("Ana Lima 5", db.getEmployee(ana).Rows[0]["name"] + " " + db.getEmployee(ana).Rows[0]["number"]);
        }
    }

    public partial class BackOfficeConstructionTests
    {
        /// <summary>
        /// Ana's six task punches (starts and stops, classified) of the last two days listed once the
        /// period is chosen; one moved and saved, each stays on its day and the days' starts are reset.
        /// </summary>
        [Fact]
        public void TaskExceptionsListsThePeriodsTaskMovementsAndMovesOne()
        {
            Parametro p = Start("taskperiod");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DateTime day = DateTime.Today.AddDays(-2);
            string costCenter = db.AddCentrosCusto("0", "Plant", "", "P1");
            db.addTaskManagementProfile("Production");
            db.addTaskManagementUnits("Pieces");
            // The task's code "11" is the workCode given to every punch below.
            db.AddOrUpdateTaskManagement("-1", "11", "Assembly", db.getAllTaskManagementProfile().Rows[0]["idTaskManagementProfile"].ToString(), 1, "", "", "", db.getAllTaskManagementUnits().Rows[0]["idTaskManagementUnits"].ToString(), 0, 0, 0, 0, costCenter, "Gate", "", new DateTime(1900, 1, 1), "", "", null, "", "");
            string idDevice = (string)LogicDatabase.Call(db, "addDevices", ("name", "Gate"), ("enable", true), ("number", 1), ("isTimeDevice", true));
            // Ana joined a year before the first punch day, so the whole period falls after her
            // join date.
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 7), ("name", "Ana"), ("idDepartment", db.addDepartment("", "Works", "", "W", "")), ("enable", true), ("insert", true), ("joinDate", day.AddYears(-1)));
            // Two days times three hours gives six punches: 10:00 is a task stop, while 8:00 and
            // 12:00 are task starts.
            foreach (DateTime date in new[] { day, day.AddDays(1) })
                foreach (int hour in new[] { 8, 10, 12 })
                    LogicDatabase.Call(db, "addMoviment", ("date", date.AddHours(hour)), ("idEmp", ana), ("movimentType", hour == 10 ? Oids.oidMovimentsTypeTaskStop : Oids.oidMovimentsTypeTaskStart), ("device", idDevice), ("workCode", "11"), ("approved", true), ("isTimeMoviment", true), ("approvedBySuperior", true), ("manualyClassified", true));

            int listed = 0;
            List<string> messages = new List<string>();
            RunFormMain(p, messages, form =>
            {
                Control screen = form.OpenScreen(ListMenus.TaskManagementExceptions);
                Fill(screen, ("dateEditBeginDate", day), ("dateEditEndDate", day.AddDays(1)));
                DataTable moviments = (DataTable)((GridControl)screen.Controls.Find("gridControlMoviments", true).Single()).DataSource;
                listed = moviments.Rows.Count;
                // Moves only the first day's 12:00 row to 12:30 by editing its TIME cell.
                moviments.Rows.Cast<DataRow>().Single(r => r["TIME"].ToString() == "12:00:00" && (DateTime)r["DATE"] == day)["TIME"] = "12:30:00";
                Click(screen, "simpleButtonSave");
            });

            Assert.Equal(6, listed);
            Assert.Equal(new[] { "Record saved." }, messages);
            // The first three expected times belong to the first day and the rest to the next, so
            // index 2 gives the first day at 12:30. The query runs to two days on so that both
            // days are covered.
            Assert.Equal(new[] { "08:00", "10:00", "12:30", "08:00", "10:00", "12:00" }.Select((t, i) => (i < 3 ? day : day.AddDays(1)).ToString("yyyy-MM-dd ") + t),
                db.GetTaskManagementMovements("'" + ana + "'", day, day.AddDays(2)).Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["date"]).ToString("yyyy-MM-dd HH:mm")));
            // Each row saved resets the day's task starts (EMPLOYEES_MOVIMENTS' IO 1) before it is written.
            Assert.All(db.GetEmployeesMovimentsFromInterval("'" + ana + "'", day, day.AddDays(2)).Rows.Cast<DataRow>(), r => Assert.Equal(Oids.oidMovimentsTypeTaskStop, r["movimentType"].ToString()));
        }
    }
}
