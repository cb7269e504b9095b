/*
 * Checks the export that reads employees' absences through the schema's views, run as operation 12
 * through RunOperation. The second callback sets the data: a department code, one whole-day
 * absence for each of four employees (one of them without a department), and a reason's
 * supplementary, quantity and factor written with plain SQL through Execute. The screen callback
 * first clicks with no folder to collect the refusal, then types the folder, clicks again and
 * copies the grid's table. The written file and the copied rows are asserted after RunOperation
 * returns, and the temporary folder is deleted before the line checks.
 */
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
    /// reads the absences of the employees, whatever their department's number, through the schema's views
    /// of the other database's names (employees, schedules, departments, absence_reason_codes, system_settings).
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
                // The expected text comes from the form's language table at run time, so the
                // assert does not depend on the interface language.
                expected = new[] { hub.MainForm.GetLanguageMessage("FileInformationRequired") };
                // This click happens with the path still empty; the box texts AnswerBoxes collects
                // must be exactly that one refusal.
                messages = AnswerBoxes(() => Find<SimpleButton>(screen, "simpleButton1").PerformClick());
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButton1").PerformClick();
                // Copy gives a table of its own, so the rows can still be read after the screen
                // and its grid are gone.
                rows = ((DataTable)Find<GridControl>(screen, "gridControl1").DataSource).Copy();
            }, () =>
            {
                // The default department (the first of departments, which the screen checks) given a number, D1; the employees are read whatever it is.
                const string department = "623e6c22-5f51-469d-851e-818b95d5bf33", fault = "64696ecc-4ffd-4e76-b646-67b947444cbb";
                DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
                db.changeDepartment(department, "", "Department", "Default department", "D1", "");
                // Each absence spans one whole day, from midnight to 23:59, with the reason id
                // held in fault.
                db.addEmployeeAbsences(AddEmployee("00000101", department), new DateTime(2026, 3, 2), new DateTime(2026, 3, 2, 23, 59, 0), 1, fault, "", true, 0, 0, "", out _, true);
                db.addEmployeeAbsences(AddEmployee("00000102", department), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, fault, "", true, 0, 0, "", out _, true);
                // A reason left without a factor, as the shipped ones are.
                db.addEmployeeAbsences(AddEmployee("00000104", department), new DateTime(2026, 3, 16), new DateTime(2026, 3, 16, 23, 59, 0), 1, "de0032ab-357b-42e9-9188-d61592dbe2c5", "", true, 0, 0, "", out _, true);
                // This employee is added without a department, yet its row is still expected, with
                // a blank department code.
                db.addEmployeeAbsences(AddEmployee("00000103"), new DateTime(2026, 3, 9), new DateTime(2026, 3, 9, 23, 59, 0), 1, fault, "", true, 0, 0, "", out _, true);
                // Only the reason in fault gets supplementary 1, quantity 8 and factor F2. The
                // other reason keeps none of them, which the last row shows as 0, 0.00 and an
                // empty factor.
                Execute("UPDATE Reasons SET supplementary = '1', quantity = 8, factor = 'F2' WHERE idReasons = @id", ("@id", fault));
                // The company name parameter is what fills the last column of every row.
                Execute("UPDATE Parameters SET value = 'Brisalor' WHERE name = 'CompanyName'");
            });

            Assert.Equal(expected, messages);
            string[] lines = File.ReadAllLines(Path.Combine(folder, "SAP_TORRITOR_PISS_ELEMENTS_ABSENCE.txt"));
            Directory.Delete(folder, true);
            // One line per column and row, the value third: the numbers first, the first row's date, its hours.
            Assert.Equal(28, lines.Length);
            Assert.Equal("testeinicial;paraver;00000101;Numero;doquesera;ISTO?;S;dia", lines[0]);
            Assert.Equal("testeinicial;paraver;20260302;Numero;doquesera;ISTO?;S;dia", lines[8]);
            Assert.Equal("testeinicial;paraver;8.00;Numero;doquesera;ISTO?;S;dia", lines[20]);
            // The rows come out ordered by employee number. The quantity is formatted with the
            // invariant culture, so a decimal 8 always reads 8.00 whatever the machine's culture.
            Assert.Equal(new[] { "00000101|Employee 00000101  |2026-03-02|Fault|1|8.00|F2|Fault|D1|Brisalor", "00000102|Employee 00000102  |2026-03-09|Fault|1|8.00|F2|Fault|D1|Brisalor",
                "00000103|Employee 00000103  |2026-03-09|Fault|1|8.00|F2|Fault| |Brisalor", "00000104|Employee 00000104  |2026-03-16|Late|0|0.00||Late|D1|Brisalor" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r["number_employee"], r["employee_complete_name"], ((DateTime)r["date"]).ToString("yyyy-MM-dd"), r["absence_reason"], r["supplementary"],
                    ((decimal)r["quantity"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), r["factor"], r["absence_reason_code"], r["absence_reason_code_department"], r["company"])));
        }

        /// <summary>
        /// Runs one SQL statement straight on the application's database, outside DataLayer, with
        /// its named parameters bound by AddWithValue. The connection is opened for that statement
        /// alone and disposed with the command when it ends.
        /// </summary>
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
