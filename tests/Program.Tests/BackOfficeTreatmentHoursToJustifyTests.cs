/*
 * Lists and approves hour-bank days to justify for three employees through the
 * PackageHoursToJustificationByEmployee screen. TwoEmployeesWithHoursToJustify seeds two employees
 * with negative day totals under a new superior, and the test adds a third employee under the
 * second one with its own total. Inside RunFormMain the screen's dates are set, every tree node is
 * checked, the search is run and its table copied. Then all grid rows are selected and approved
 * while a Timer closes any other XtraForm that opens. Afterwards no days are left to justify.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The hour-bank days to justify (menu PackageHoursToJustificationByEmployee) as FormMain opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Ana and Rui, under their superior, each with an hour-bank day to justify: their department
        /// and its employees checked and searched, both listed; both selected and approved, they are justified.
        /// </summary>
        [Fact]
        public void HoursToJustifyAreListedAndApprovedForTwoEmployees()
        {
            Parametro p = Start("justify");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DateTime day = new DateTime(2026, 12, 1);
            string[] employees = TwoEmployeesWithHoursToJustify(db, day);
            // Lia (43), under Rui, with -0:15: listed under Rui's node.
            string lia = Guid.NewGuid().ToString();
            using (SqlConnection connection = new SqlConnection(db.ConnectionString))
            {
                connection.Open();
                // Inserts an employee with number 43 in the second employee's department, plus a
                // resume row of -15 minutes for the day that is neither justified nor locked.
                SqlCommand command = new SqlCommand("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) SELECT @lia, 'Lia', '43', idDepartment, 1 FROM Employees WHERE idEmployees = @rui; " +
                    "INSERT INTO HoursPackageResume (idHoursPackageResume, idEmployee, date, day, month, year, total, justificationByEmployee, locked) VALUES (NEWID(), @lia, @day, 1, 12, 2026, -15, 0, 0)", connection);
                command.Parameters.AddWithValue("@lia", new Guid(lia));
                command.Parameters.AddWithValue("@rui", new Guid(employees[1]));
                command.Parameters.AddWithValue("@day", day);
                command.ExecuteNonQuery();
            }
            // Makes the second employee the new one's superior.
            db.addEmployeeSuperior(lia, employees[1], 1, "");
            // Extended so that the final checks cover all three employees.
            employees = new[] { employees[0], employees[1], lia };

            DataTable listed = null;
            RunFormMain(p, form =>
            {
                Control screen = form.OpenScreen(ListMenus.PackageHoursToJustificationByEmployee);
                ((DateEdit)screen.Controls.Find("dateEditStart", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditStop", true).Single()).DateTime = day;
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                // Every node is checked, departments and employees alike, so the search spans all
                // of them.
                foreach (TreeListNode node in tree.GetNodeList()) node.Checked = true;
                GridControl grid = (GridControl)screen.Controls.Find("gridControl1", true).Single();
                Click(screen, "simpleButtonSearch");
                // Copied before approving, so the rows as they were searched are kept for the
                // asserts.
                listed = ((DataTable)grid.DataSource).Copy();
                ((GridView)grid.MainView).SelectAll();
                Timer message = new Timer { Interval = 100 };
                message.Tick += (s, e) =>
                {
                    // Any XtraForm other than FormMain counts as the box to close, and until one
                    // appears the timer keeps ticking.
                    Form box = Application.OpenForms.OfType<XtraForm>().FirstOrDefault(f => !(f is FormMain));
                    if (box == null) return;
                    message.Stop();
                    box.Close();
                };
                message.Start();
                // Blocks while the box is open; the timer above closes it.
                Click(screen, "buttonApprove");
            });

            // Totals are stored in minutes and listed as signed hours: -60 gives -01:00, -30 gives
            // -00:30 and -15 gives -00:15. The rows are sorted as strings, so they come out in
            // employee number order.
            Assert.Equal(new[] { "41 -01:00", "42 -00:30", "43 -00:15" }, listed.Rows.Cast<DataRow>().Select(r => r["number"] + " " + r["totalHours"]).OrderBy(r => r));
            foreach (string employee in employees)
            {
                // After approval, nothing is left to justify for any of the three.
                Assert.Empty(db.GetHoursPackageToJustificationByEmployee(employee, day, day.AddDays(1)).Rows);
            }
        }

        /// <summary>
        /// Ana (41) and Rui (42) under their superior Eva (40), each with an hour-bank day to justify
        /// (-1:00 and -0:30).
        /// </summary>
        private static string[] TwoEmployeesWithHoursToJustify(DataLayer.DataLayer db, DateTime day)
        {
            // The two employees come from the shared helper; a superior in the first employee's
            // department and one resume row for each employee are added here.
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            using (SqlConnection connection = new SqlConnection(db.ConnectionString))
            {
                connection.Open();
                // One batch: the superior with number 40, then -60 minutes for the first employee
                // and -30 for the second on the day, both unjustified and unlocked.
                SqlCommand command = new SqlCommand("INSERT INTO Employees (idEmployees, name, number, idDepartment, enable) SELECT @boss, 'Eva Boss', '40', idDepartment, 1 FROM Employees WHERE idEmployees = @ana; " +
                    "INSERT INTO HoursPackageResume (idHoursPackageResume, idEmployee, date, day, month, year, total, justificationByEmployee, locked) VALUES (NEWID(), @ana, @day, 1, 12, 2026, -60, 0, 0); " +
                    "INSERT INTO HoursPackageResume (idHoursPackageResume, idEmployee, date, day, month, year, total, justificationByEmployee, locked) VALUES (NEWID(), @rui, @day, 1, 12, 2026, -30, 0, 0)", connection);
                // The superior's generated id isn't kept, so it is looked up by number below.
                command.Parameters.AddWithValue("@boss", Guid.NewGuid());
                command.Parameters.AddWithValue("@ana", new Guid(employees[0]));
                command.Parameters.AddWithValue("@rui", new Guid(employees[1]));
                command.Parameters.AddWithValue("@day", day);
                command.ExecuteNonQuery();
            }
            // Found again by the number 40 inserted above.
            string boss = db.getIdEmployeeByNumber(40);
            // Links both employees to the superior before they are returned.
            foreach (string employee in employees) db.addEmployeeSuperior(employee, boss, 1, "");
            return employees;
        }
    }
}
