using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The Brisalor SAP export (SAPBrisalorExport), opened from the SAP hub as the others are: its SQL
    /// reads the day rows of the employees of department number 0 through the schema's names of the
    /// other database (employees, schedules, departments, absence_reason_codes, system_settings).
    /// </summary>
    public partial class BackOfficeSapTests
    {
        [Fact]
        public void BrisalorExportListsTheDepartmentsAbsencesAndRefusesAnEmptyFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "sapbrisalor_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] messages = null, expected = null;
            DataTable rows = null;
            RunOperation("sapbrisalor", 12, (hub, screen) =>
            {
                Find<DateEdit>(screen, "dateEditStart").DateTime = new DateTime(2026, 3, 1);
                Find<DateEdit>(screen, "dateEditStop").DateTime = new DateTime(2026, 3, 31);
                expected = new[] { hub.MainForm.GetLanguageMessage("FileInformationRequired") };
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButton1").PerformClick());
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButton1").PerformClick();
                rows = ((DataTable)Find<GridControl>(screen, "gridControl1").DataSource).Copy();
            }, () =>
            {
                // The default department (the first of departments, which the screen checks) with number 0.
                const string department = "623e6c22-5f51-469d-851e-818b95d5bf33";
                Parametro.appLogic.Logic.DbMethods.changeDepartment(department, "", "Department", "Default department", "0", "");
                string[] ids = { AddEmployee("00000101", department), AddEmployee("00000102", department) };
                Execute("INSERT INTO Reasons (idReasons, name, code, supplementary, quantity, factor, createdAt) VALUES (NEWID(), 'Sick', 'S01', '1', 8, 'F2', GETDATE())");
                for (int i = 0; i < 2; i++)
                {
                    Execute("UPDATE Employees SET id = number, middle_name = 'M', last_name = @last, id_department = (SELECT id FROM departments WHERE number = '0') WHERE idEmployees = @id", ("@last", "Silva"), ("@id", ids[i]));
                    Execute("INSERT INTO Schedules (idSchedules, name, date, id_employee, id_absence_reason_code) VALUES (NEWID(), 'Sick', @date, @employee, (SELECT id FROM absence_reason_codes WHERE name = 'Sick'))",
                        ("@date", new DateTime(2026, 3, 2 + 7 * i)), ("@employee", 101 + i));
                }
                Execute("UPDATE Parameters SET value = 'Brisalor' WHERE name = 'CompanyName'");
            });

            Assert.Equal(expected, messages);
            Assert.True(File.Exists(Path.Combine(folder, "SAP_TORRITOR_PISS_ELEMENTS_ABSENCE.txt")));
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "101|Employee 00000101 M Silva|2026-03-02|Sick|1|8.00|F2|S01|0|Brisalor", "102|Employee 00000102 M Silva|2026-03-09|Sick|1|8.00|F2|S01|0|Brisalor" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r["number_employee"], r["employee_complete_name"], ((DateTime)r["date"]).ToString("yyyy-MM-dd"), r["absence_reason"], r["supplementary"],
                    ((decimal)r["quantity"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), r["factor"], r["absence_reason_code"], r["absence_reason_code_department"], r["company"])));
        }

        private static void Execute(string sql, params (string name, object value)[] parameters)
        {
            using (var connection = new SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                foreach (var p in parameters) command.Parameters.AddWithValue(p.name, p.value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
