/*
 * Treats a forgotten-exit exception for each of two employees through the ExceptionsTreatment
 * screen and checks what is stored. Setup deletes each employee's 18:00 movements so that only the
 * entry remains, then records an exception on that entry. Inside RunFormMain the screen's date
 * range is set to the day, and each employee in turn is focused in the tree. For each one the
 * exception gets a comment, an 18:00 movement is added and the screen is saved. LogicDatabaseQuery
 * runs raw SQL with one Guid parameter, both for setup and for the checks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using time.track;
using time.track.logic;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The treatment of exceptions (menu ExceptionsTreatment) as FormMain opens it.
    /// </summary>
    public partial class BackOfficeTreatmentTests
    {
        /// <summary>
        /// Ana's and Rui's exceptions of their day (a forgotten exit at their entry) treated in the
        /// panel: each employee picked in the tree, his exception commented, his exit added, saved.
        /// </summary>
        [Fact]
        public void ExceptionsTreatmentTreatsTheExceptionsOfTwoEmployees()
        {
            Parametro p = Start("exceptions");
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string[] employees = TwoEmployeesWithTheirDays(db.ConnectionString);
            DateTime day = new DateTime(2026, 12, 1);
            OnADaySchedule(db, employees, day);
            foreach (string employee in employees)
            {
                // The exit forgotten.
                LogicDatabaseQuery(db.ConnectionString, "DELETE FROM Moviments WHERE idEmployee = @id AND DATEPART(hour, date) = 18; SELECT 1", employee);
                // Row 0 of the day's movements, which after the delete is the 09:00 entry that the
                // exception points at.
                string movement = db.GetEmployeeAllMovimentsFrominterval(employee, day, day.AddDays(1)).Rows[0]["idMoviments"].ToString();
                db.addException(day.AddHours(9), employee, movement, Oids.oidExceptionTypeForgotExit, 1, "Odd movements");
            }

            // Number of exception rows shown for each employee, filled inside the callback.
            int[] listed = new int[2];
            RunFormMain(p, form =>
            {
                // After opening, the range is set from the day's midnight to 23:59:59, so it
                // covers that day only.
                Control screen = form.OpenScreen(ListMenus.ExceptionsTreatment);
                ((DateEdit)screen.Controls.Find("dateEditBeginDate", true).Single()).DateTime = day;
                ((DateEdit)screen.Controls.Find("dateEditEndDate", true).Single()).DateTime = day.AddDays(1).AddSeconds(-1);
                TreeList tree = (TreeList)screen.Controls.Find("treeList1", true).Single();
                GridView exceptions = (GridView)((GridControl)screen.Controls.Find("gridControlExceptions", true).Single()).MainView;
                GridView movements = (GridView)((GridControl)screen.Controls.Find("gridControlMoviments", true).Single()).MainView;
                DevExpress.XtraTab.XtraTabControl tabs = (DevExpress.XtraTab.XtraTabControl)screen.Controls.Find("xtraTabControl1", true).Single();
                for (int i = 0; i < 2; i++)
                {
                    // Focusing the employee's node by its id loads his exceptions and movements
                    // into the two grids, and the count is taken before anything is edited.
                    tree.FocusedNode = tree.FindNodeByKeyID(employees[i]);
                    listed[i] = exceptions.RowCount;
                    // Row 0 is the one exception set up for this employee.
                    exceptions.SetRowCellValue(0, "Comments", "Exit added");
                    tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)screen.Controls.Find("xtraTabPageMoviments", true).Single();
                    Click(screen, "simpleButtonAddMoviment");
                    // The new movement is the last row, and it gets 18:00 on the day, the exit
                    // that was deleted.
                    movements.SetRowCellValue(movements.RowCount - 1, "Time", day.AddHours(18));
                    // Saved once per employee, before focus moves to the next node.
                    Click(screen, "simpleButtonSave");
                }
            });

            // Each employee's grid showed exactly one exception.
            Assert.Equal(new[] { 1, 1 }, listed);
            foreach (string employee in employees)
            {
                // Entry at 09:00 and the added exit at 18:00, each with its movement type; from
                // 09:00 to 18:00 gives nine worked hours, read back as 09:00 on the next line.
                Assert.Equal(new[] { "09:00 " + Oids.oidMovimentsTypeEntryWork, "18:00 " + Oids.oidMovimentsTypeExitWork }, db.GetEmployeeAllMovimentsFrominterval(employee, day, day.AddDays(1).AddSeconds(-1)).Rows.Cast<DataRow>().Select(r => ((DateTime)r["date"]).ToString("HH:mm") + " " + r["movimentType"]));
                // The exit added makes the day's worked hours.
                Assert.Equal("09:00", Convert.ToDateTime(db.GetWorkResume(day, day, employee).Rows[0]["efectiveWorkHours"]).ToString("HH:mm"));
                // No exception is returned for the day any more, even though its row remains, as
                // the next query shows with its comment, treated flag and type.
                Assert.Empty(db.GetEmployeeExceptionFromDateInterval(employee, day, day.AddDays(1)).Rows);
                DataTable stored = LogicDatabaseQuery(db.ConnectionString, "SELECT comments, trated, exceptionType FROM Exceptions WHERE idEmployee = @id", employee);
                // The ItemArray values are joined with spaces, and the bool column prints as True.
                Assert.Equal("Exit added " + true + " " + Oids.oidExceptionTypeForgotExit, string.Join(" ", stored.Rows[0].ItemArray.Select(v => v.ToString())));
            }
        }

        private static DataTable LogicDatabaseQuery(string connectionString, string query, string id)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(query, connection);
                adapter.SelectCommand.Parameters.AddWithValue("@id", new Guid(id));
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }
    }
}
