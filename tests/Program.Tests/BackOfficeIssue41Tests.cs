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
}
