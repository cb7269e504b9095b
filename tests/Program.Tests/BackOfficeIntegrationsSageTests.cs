/*
 * Exercises the SageForAccountants and SagePastelPayroll export screens. Each test seeds a
 * department, employees and their extra hours or absences. SageFolder saves a fresh folder as the
 * export folder before the screen opens through OnIntegration. The screen steps pick the
 * department with ChooseDepartment, set a one-day range of yesterday, build the schedules and
 * create the file. The assertions read the written text files, the collected messages and, for
 * Pastel, rows and parameters stored in the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using time.track;
using time.track.logic;
using time.track.logic.Resources.Localization;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The Sage exports (SageForAccountants, SagePastelPayroll), each opened from FormMain's
    /// import/export screen as a user opens it, the folder chosen before (its parameter).
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void SageForAccountantsWritesTheExtraHoursOfTheChosenEmployees()
        {
            Parametro p = Start("sageaccountants");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Sage Contas', GETDATE())", idDepartment);
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, name, createdAt) VALUES (@id, 'HE1', 'HE1', GETDATE())", idType);
            foreach (int number in new[] { 971, 972 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Sage " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Quantity '2' at 18:00 yesterday is written as 0002.0, next to the number padded
                // to five digits, so 971 becomes 00971.
                Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, idTypeExtraHours, date, quantity, createdAt) VALUES (NEWID(), @id, '" + idType + "', @p1, '2', GETDATE())", idEmployee, yesterday.AddHours(18));
            }
            string folder = SageFolder(ConfigurationParameterXML.SAGE_FOR_ACCOUNTANTS);

            List<string> messages = OnIntegration(p, "SageForAccountants", 0, screen =>
            {
                ChooseDepartment(screen, "Sage Contas");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // Lines from every matching file are read and sorted, so the assertion doesn't depend
            // on file order. The folder is deleted before asserting so that a failure doesn't
            // leave it behind.
            string[] lines = Directory.GetFiles(folder, "SageForAccountants_*.txt").SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            // The first message counts employees and records: two employees with one record each
            // give 2/2.
            Assert.Equal(new[] { "Exportação concluída com sucesso (2 Funcionários/2 Marcações)!", Resx.FileCreatedSuccess }, messages);
            string day = yesterday.ToString("ddMMyyyy");
            Assert.Equal(new[] { "00971;" + day + ";HE1;0002.0", "00972;" + day + ";HE1;0002.0" }, lines);
        }

        [Fact]
        public void SagePastelPayrollWritesTheAbsencesAndRecordsTheMonthExported()
        {
            Parametro p = Start("sagepastel");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Sage Pastel', GETDATE())", idDepartment);
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, 'F12', 'Falta', GETDATE())", idReason);
            foreach (int number in new[] { 1, 2 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                // Numbers are 981 and 982, with rhEmployeeNumber SP1 and SP2, and the file lines
                // start with the SP code rather than the number.
                Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + (980 + number) + ", 'SP" + number + "', 'Pastel " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // 3 hours 30 minutes is expected in the file as 3.50, that is 3 + 30/60 hours.
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, 3, 30, GETDATE())", idAbsence, yesterday.AddHours(9));
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
            }
            string folder = SageFolder(ConfigurationParameterXML.SAGE_PASTEL_PAYROLL_NO_LICENSE);

            bool startShown = false;
            List<string> messages = OnIntegration(p, "SagePastelPayroll", 0, screen =>
            {
                // Checking the month to export and unchecking it again shows both dates again.
                CheckEdit month = Find<CheckEdit>(screen, "checkEditDefineMonthToExport");
                month.Checked = true;
                month.Checked = false;
                // Read right after the toggling and before any other edit, so it reflects the
                // uncheck alone.
                startShown = Find<DateEdit>(screen, "dateEditStart").Visible;
                ChooseDepartment(screen, "Sage Pastel");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                ((FolderBrowserDialog)screen.GetType().GetField("folderBrowserDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen)).SelectedPath = folder;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder, "Sage*.txt").SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Equal(new[] { "Exportação concluída com sucesso (2 Funcionários/2 Marcações)!", Resx.FileCreatedSuccess }, messages);
            Assert.True(startShown);
            Assert.Equal(new[] { "SP1,F12,,,3.50,,,N", "SP2,F12,,,3.50,,,N" }, lines);
            // One SagePayrollAuthorizations row per employee is expected for yesterday's year and
            // month in yyyyMM form.
            Assert.Equal(2, Table("SELECT EMH_EMPLOYEE FROM SagePayrollAuthorizations WHERE EMH_YEARMONTH = '" + yesterday.ToString("yyyyMM") + "'").Rows.Count);
        }

        [Fact]
        public void SagePastelPayrollBuildsAgainWithTheSettingsItSaved()
        {
            Parametro p = Start("sagepastelsettings");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString(), idEmployee = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Sage Pastel Settings', GETDATE())", idDepartment);
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, name, createdAt) VALUES (@id, 'HE1', 'HE1', GETDATE())", idType);
            Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, 990, 'SP9', 'Pastel 9', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
            Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, idTypeExtraHours, date, quantity, createdAt) VALUES (NEWID(), @id, '" + idType + "', @p1, '2', GETDATE())", idEmployee, yesterday.AddHours(18));
            // The same steps run on two openings of the screen, and build stops after building the
            // schedules, so no file is created.
            Action<Control> build = screen =>
            {
                ChooseDepartment(screen, "Sage Pastel Settings");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                ((FolderBrowserDialog)screen.GetType().GetField("folderBrowserDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen)).SelectedPath = Path.GetTempPath();
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
            };

            // The first opening's messages are discarded, since its only job is to save the
            // settings that the second opening loads.
            OnIntegration(p, "SagePastelPayroll", 0, build);
            List<string> again = OnIntegration(p, "SagePastelPayroll", 0, build);

            // The second opening loads the saved grouping flags as ints into the checkboxes; saving them again works.
            Assert.Equal(new[] { "Exportação concluída com sucesso (1 Funcionários/1 Marcações)!" }, again);
            // SG_DATE_END holds the stop date in yyyy-MM-dd form.
            Assert.Equal(yesterday.ToString("yyyy-MM-dd"), Table("SELECT value FROM Parameters WHERE name = 'SG_DATE_END'").Rows[0][0]);
        }

        [Fact]
        public void SagePastelPayrollMonthModeTakesTheChosenMonth()
        {
            Parametro p = Start("sagepastelmonth");
            DateTime start = DateTime.MinValue, stop = DateTime.MinValue;
            OnIntegration(p, "SagePastelPayroll", 0, screen =>
            {
                // EditValue 1 switches the screen to month mode, where the year and month combos
                // set both dates.
                Find<RadioGroup>(screen, "radioGroup1").EditValue = 1;
                Find<ComboBoxEdit>(screen, "comboBoxEditYear").EditValue = "2026";
                Find<ComboBoxEdit>(screen, "comboBoxEditMonth").SelectedIndex = 2;
                // The dates are read straight after the edits, with no button clicked, so the
                // combos alone must set them.
                start = Find<DateEdit>(screen, "dateEditStart").DateTime;
                stop = Find<DateEdit>(screen, "dateEditStop").DateTime;
            });

            // March, the third month, whatever the culture's day and month order.
            Assert.Equal(new DateTime(2026, 3, 1), start);
            Assert.Equal(new DateTime(2026, 3, 31), stop);
        }

        /// <summary>
        /// A new folder, kept as the integration's export folder (as its choose-folder button keeps it).
        /// </summary>
        private static string SageFolder(ConfigurationParameterXML option)
        {
            string folder = Path.Combine(Path.GetTempPath(), "sage_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The folder is saved under the option passed in, so each test's export finds its own
            // folder.
            new LogicImportExport(Parametro.appLogic.Logic).UpdateOrInsertGridRowCompanyScheduleByOption(folder, option);
            return folder;
        }

        /// <summary>
        /// Picks a department and its employees in the screen's employee drop-down (popupContainerEdit2).
        /// </summary>
        private static void ChooseDepartment(Control screen, string name)
        {
            PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit2");
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // The pop-up is shown before the tree is touched and closed afterwards, as a user
            // would pick in it.
            employees.ShowPopup();
            // Only top-level nodes are searched, by their NAME value. Single throws unless exactly
            // one department has that name, which each test's own department name keeps true.
            TreeListNode department = tree.Nodes.Cast<TreeListNode>().Single(n => n.GetValue("NAME").ToString() == name);
            department.Checked = true;
            foreach (TreeListNode employee in department.Nodes) employee.Checked = true;
            tree.FocusedNode = department;
            employees.ClosePopup();
            // Processes the messages queued by the close before the caller goes on.
            Application.DoEvents();
        }
    }
}
