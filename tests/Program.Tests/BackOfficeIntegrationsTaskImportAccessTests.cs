using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The Excel task import (ImportTasks): its database step into Tasks (Settings without a row), and
    /// the Jet read that Mono's OleDb lacks.
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void ImportTasksWritesTheRowsOfTheSheetAndShowsTheReadFailure()
        {
            Parametro p = Start("importtasks");

            List<string> messages = OnIntegration(p, "ImportTasks", 0, screen =>
            {
                // The table the Excel read fills: its columns, three rows of the sheet (one without observations, one with T-1's hours).
                DataTable sheet = new DataTable();
                sheet.Columns.Add("Number", typeof(string));
                sheet.Columns.Add("Name", typeof(string));
                sheet.Columns.Add("Observations", typeof(string));
                sheet.Columns.Add("ExpectedHours", typeof(int));
                sheet.Columns.Add("result", typeof(int));
                sheet.Columns.Add("obs", typeof(string));
                sheet.Rows.Add("T-1", "Corte", "Corte de chapa", 8);
                sheet.Rows.Add("T-2", "Solda", "", 4);
                sheet.Rows.Add("T-3", "Pintura", "Pintura", 8);
                screen.GetType().GetField("dtExcel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(screen, sheet);
                Find<SimpleButton>(screen, "simpleButtonImpEmployees").PerformClick();
                Application.DoEvents();
                screen.GetType().GetMethod("ReadExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { @"C:\data\tasks.xlsx" });
            });

            // The confirmation, the row without observations, and the read's failure.
            Assert.Equal(new[] { "Confirm import humanity", "Existing tasks", "OleDb is not implemented." }, messages);
            DataTable rows = Table("SELECT Number, Name, ExpectedHours, Observations FROM Tasks");
            Assert.Equal(new[] { "T-1|Corte|8|Corte de chapa", "T-3|Pintura|8|Pintura" }, rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(r => r).ToArray());
        }

        [Fact]
        public void AccessOperationShowsTheAccessScreen()
        {
            Parametro p = Start("accessoperation");
            string shown = null;

            List<string> messages = OnIntegration(p, "Integration_Access", 1, screen =>
                shown = string.Join(",", Find<PanelControl>(screen, "panelControlMain").Controls.Cast<Control>().Select(c => c.GetType().Name)));

            Assert.Empty(messages);
            Assert.Equal("MicrosoftAccess", shown);
        }
    }
}
