/*
 * Checks that the Integration_PHC hub lists works from the obras table of a freshly created
 * database and imports the chosen ones as TaskManagement rows linked to cost centers. The database
 * is loaded from phc.sql by PhcDatabase. The test fills the hub's connection fields, tests the
 * connection, lists the works, then answers the selection dialog from a timer. Only after
 * OnIntegration returns does it assert on the listed count, the collected messages and the tasks
 * written. PhcDatabase runs first because the hub's database field names the database it creates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.ApplicationBlocks.Data;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The PHC hub's (Integration_PHC) operations on the PHC database stand-in (stubs/PhcDatabase).
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void PhcTasksImportsTheWorksOfPhcAsTasks()
        {
            Parametro p = Start("phctasks");
            string phcDatabase = _sql.NewDatabaseName("phctasksphc");
            string phc = PhcDatabase(phcDatabase);
            // Two works are dated today and one 2020-01-01, and the test expects only the two of
            // today to be listed.
            SqlHelper.ExecuteNonQuery(phc, CommandType.Text, "INSERT INTO obras (fref, nmfref, u_nos, u_nome, u_no, u_desc, inactivo, ousrdata, ousrhora) VALUES ('OB26-101', 'Ponte Norte', '601', 'Obras Norte', '71', '', 0, @d, '09:00:00'), ('OB26-102', 'Estrada Sul', '', 'Obras Sul', '72', '', 0, @d, '10:00:00'), ('OB25-009', 'Obra antiga', '603', 'Obras Sul', '72', '', 0, '2020-01-01', '08:00:00')",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            int listed = 0;

            List<string> messages = OnIntegration(p, "Integration_PHC", 2, hub =>
            {
                Find<TextEdit>(hub, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(hub, "textEditLogin").Text = "sa";
                Find<TextEdit>(hub, "textEditPassword").Text = _sql.Password;
                Find<TextEdit>(hub, "textEditDataBase").Text = phcDatabase;
                Find<SimpleButton>(hub, "simpleButtonTestDBConnection").PerformClick();
                Find<SimpleButton>(hub, "simpleButton1").PerformClick();
                listed = ((DataTable)Find<GridControl>(hub, "gridControl1").DataSource).Rows.Count;
                // The import dialog: both works of the period checked, then Import.
                Timer dialog = new Timer { Interval = 200 };
                // On each 200 ms tick the handler looks for a visible PhcTasksSelect form. It
                // stops the timer the first time it finds one, so the rows are checked and Import
                // is clicked once only.
                dialog.Tick += (s, a) =>
                {
                    Form select = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PhcTasksSelect && f.Visible);
                    if (select == null) return;
                    dialog.Stop();
                    foreach (DataRow row in ((DataTable)Find<GridControl>(select, "gridControl1").DataSource).Rows) row["select"] = true;
                    Find<SimpleButton>(select, "simpleButtonImport").PerformClick();
                };
                dialog.Start();
                // The timer is started before this click so that its ticks can run while the click
                // is still in progress and the selection form is open.
                Find<SimpleButton>(hub, "simpleButtonImport").PerformClick();
                dialog.Dispose();
            });

            Assert.Equal(2, listed);
            Assert.Equal(new[] { FormMain.resources.GetString("DatabaseConnectionEstablishedSuccessfully"), FormMain.resources.GetString("ProcessImportCompleted") }, messages);
            DataTable tasks = Table("SELECT t.code, t.name, t.codeAuxiliar, c.code AS costCenter FROM TaskManagement t JOIN CostCenter c ON c.idCostCenter = t.idCostCenter WHERE t.codeAuxiliar LIKE 'OB%' ORDER BY t.code");
            // The task code is u_nos when it is set and fref otherwise: '601' for OB26-101, and
            // 'OB26-102' for the work whose u_nos is empty. costCenter is the u_no value.
            Assert.Equal(new[] { "601 Ponte Norte OB26-101 71", "OB26-102 Estrada Sul OB26-102 72" },
                tasks.Rows.Cast<DataRow>().Select(r => r["code"] + " " + r["name"] + " " + r["codeAuxiliar"] + " " + r["costCenter"]).ToArray());
        }

        /// <summary>
        /// A new PHC database (stubs/PhcDatabase/phc.sql) on the SQL Server stand-in; its connection string.
        /// </summary>
        private string PhcDatabase(string name)
        {
            SqlHelper.ExecuteNonQuery(_sql.ConnectionString("master"), CommandType.Text, "CREATE DATABASE " + name);
            string phc = _sql.ConnectionString(name);
            // GO is a batch separator of the SQL tools, not T-SQL, so the script is split on it
            // and each batch is sent alone. The split needs CRLF on both sides of GO, so a script
            // saved with LF endings would go as one batch.
            foreach (string batch in File.ReadAllText(Path.Combine(ServiceFixture.Root, "stubs", "PhcDatabase", "phc.sql")).Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                SqlHelper.ExecuteNonQuery(phc, CommandType.Text, batch);
            }
            return phc;
        }
    }
}
