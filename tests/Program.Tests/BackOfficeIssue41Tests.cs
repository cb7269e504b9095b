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
    /// Issue 41: the back office's employee screens as FormMain opens them.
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
                foreach (TreeListNode node in ((TreeList)screen.Controls.Find("treeList1", true).Single()).GetNodeList())
                {
                    node.Checked = Convert.ToString(node.GetValue("iid")) == "42";
                }
                Answer(DialogResult.Yes, new List<string>());
                Click(screen, "simpleButtonRecalcAllData");
                Click(screen, "simpleButtonRefresh");
                listed = ((DataTable)((GridControl)screen.Controls.Find("gridControl1", true).Single()).DataSource).Copy();
            });

            Assert.Equal(new[] { "42 09:00" }, listed.Rows.Cast<DataRow>().Select(r => r["number"] + " " + Convert.ToDateTime(r["efectiveWorkHours"]).ToString("HH:mm")));
        }
    }

    public partial class BackOfficeIntegrationsTests
    {
        /// <summary>
        /// Two employees of a department under a top one, each with an absence and a vacation in the
        /// period: every node checked, Refresh lists their rows and Export writes them.
        /// </summary>
        [Fact]
        public void GiafExportWritesThePeriodsAbsencesAndVacations()
        {
            Parametro p = Start("giafperiod");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DateTime day = DateTime.Now.Date.AddDays(-1);
            string top = Guid.NewGuid().ToString(), idDepartment = Guid.NewGuid().ToString(), reason = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Giaf', GETDATE()); INSERT INTO Department (idDepartment, name, idFather, createdAt) VALUES (@p1, 'Giaf Sul', @id, GETDATE())", top, idDepartment);
            Sql("INSERT INTO Reasons (idReasons, name, code, description, workDays, justifiedAbsences) VALUES (@id, 'Doctor', 'DOC', 'Doctor', 1, 1)", reason);
            foreach (int number in new[] { 801, 802 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idVacation = Guid.NewGuid().ToString(), idAbsence;
                Sql("INSERT INTO Employees (idEmployees, number, name, rhEmployeeNumber, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Giaf " + number + "', '" + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                db.addEmployeeVacations(idEmployee, day, day.AddHours(23), 1, "", true, "", out idVacation, true);
                db.addEmployeeAbsences(idEmployee, day.AddDays(-1).AddHours(9), day.AddDays(-1).AddHours(11), 0, reason, "", true, 2, 0, "", out idAbsence, true);
            }
            string folder = Path.Combine(Path.GetTempPath(), "giaf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "Integration_GIAF", 2, screen =>
            {
                foreach (TreeListNode node in Find<TreeList>(screen, "treeList1").GetNodeList()) node.CheckState = CheckState.Checked;
                Find<DateEdit>(screen, "dateEditStart").DateTime = day.AddDays(-1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = day;
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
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
            string ana = (string)LogicDatabase.Call(db, "AddOrUpdateEmployee", ("number", 5), ("name", "Ana"), ("enable", true), ("insert", true), ("idDepartment", "623e6c22-5f51-469d-851e-818b95d5bf33"));
            string profile = db.addProfile("Office", "", "", "P1", true, true);

            List<string> messages = OnScreen(p, ListMenus.Employees, (screen, until) =>
            {
                Find<SimpleButton>(screen, "simpleButtonNew").PerformClick();
                Find<TextEdit>(screen, "textEditNumber").Text = "77";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
                Find<TextEdit>(screen, "textEditName").Text = "Rui Sousa";
                Find<LookUpEdit>(screen, "lookUpEditDepartment").EditValue = "623e6c22-5f51-469d-851e-818b95d5bf33";
                Find<LookUpEdit>(screen, "lookUpEditProfile").EditValue = profile;
                Find<TextEdit>(screen, "textEditCard").Text = "C77";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
                Find<LookUpEdit>(screen, "lookUpEditEmployees").EditValue = ana;
                Find<TextEdit>(screen, "textEditName").Text = "Ana Lima";
                Find<SimpleButton>(screen, "simpleButtonSave").PerformClick();
            });

            Assert.Equal(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, messages[0]);
            DataRow rui = db.GetEmployeeFromNumber(77, false, false).Rows.Cast<DataRow>().Single();
            Assert.Equal("Rui Sousa", rui["name"].ToString());
            Assert.Equal("C77", db.getEmployeeCardNumber(rui["idEmployees"].ToString()));
            Assert.Equal(profile, db.getEmployee(rui["idEmployees"].ToString()).Rows[0]["idProfile"].ToString());
            Assert.Equal("Ana Lima 5", db.getEmployee(ana).Rows[0]["name"] + " " + db.getEmployee(ana).Rows[0]["number"]);
        }
    }
}
