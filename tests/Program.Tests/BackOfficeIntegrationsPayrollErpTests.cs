/*
 * Runs the ArtSoft, ArtSoft2, CentralGest, Dynamics, NorreRel and PowerGest integrations end to
 * end. Each test seeds rows through Sql, drives the screen inside OnIntegration, then compares the
 * collected messages and the output with expected values. File exports go to a GUID-named temp
 * folder, whose lines are read, sorted and deleted before asserting; CentralGest's output is an
 * .xlsx that CentralGestRows reads with ClosedXML. The NorreRel tests build a separate ERP
 * database from a script through NorreRelErp and connect the screen to the same SQL Server. They
 * then check either the employees imported into the program's tables or the WorkResumes rows
 * written into the ERP. CheckDepartment is the shared way to tick a department under treeList1's
 * first root together with its employees.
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
using time.track.logic.Resources.Localization;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The integrations filled later (ArtSoft, CentralGest, Dynamics, NorreRel employees, Sage, Sendys,
    /// PowerGest, Access): each opened from FormMain's import/export screen as a user opens it.
    /// </summary>
    public partial class BackOfficeIntegrationsTests
    {
        [Fact]
        public void ArtSoftWritesTheExtraHoursOfTheCheckedEmployees()
        {
            Parametro p = Start("artsoft");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Artsoft Norte', GETDATE())", idDepartment);
            // Type code HE50 becomes the fourth field of each ArtSoft line.
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, name, description, createdAt) VALUES (@id, 'HE50', 'HE50', 'Extra 50%', GETDATE())", idType);
            foreach (int number in new[] { 911, 912 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Artsoft " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Two hours starting at 18:00 yesterday: the line shows the start as "18:00" and
                // the quantity as 120, the 2 hours in minutes.
                Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, idTypeExtraHours, date, quantity, createdAt) VALUES (NEWID(), @id, '" + idType + "', @p1, '2', GETDATE())", idEmployee, yesterday.AddHours(18));
            }
            string folder = Path.Combine(Path.GetTempPath(), "artsoft_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "ArtSoftFile", 0, screen =>
            {
                CheckDepartment(screen, "Artsoft Norte");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                // simpleButtonGetFileMonthSchedules is clicked before either create click, as it
                // also is in the ArtSoft2 and Dynamics tests.
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                // This create click has no path yet and must produce the first expected message,
                // the path label followed by the required-field text.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                // The second create click, with the folder set, produces the success message and
                // the file.
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // Lines of all the folder's files, sorted across files.
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Equal(new[] { Resx.Path + ": " + Resx.RequiredField, Resx.FileCreatedSuccess }, messages);
            string day = yesterday.ToString("yyyyMMdd");
            // One line per employee: number, the day twice as yyyyMMdd, HE50, the quoted start
            // "18:00", then 0,0,120,0.
            Assert.Equal(new[] { "911," + day + "," + day + ",HE50,\"18:00\",0,0,120,0", "912," + day + "," + day + ",HE50,\"18:00\",0,0,120,0" }, lines);
        }

        [Fact]
        public void ArtSoft2WritesTheAbsencesOfTheCheckedEmployees()
        {
            Parametro p = Start("artsoft2");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Artsoft Sul', GETDATE())", idDepartment);
            // Reason FAL, named Falta; its code, id and name all appear in the expected line.
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, 'FAL', 'Falta', GETDATE())", idReason);
            foreach (int number in new[] { 921, 922 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Artsoft " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // A one-day approved absence starting at 09:00 with hours 2 and minutes 0;
                // startDate and endDate are both bound to @p1.
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, 2, 0, GETDATE())", idAbsence, yesterday.AddHours(9));
                // EmployeeAbsences links each employee to its own absence row.
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
            }
            string folder = Path.Combine(Path.GetTempPath(), "artsoft2_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "ArtSoft2File", 0, screen =>
            {
                CheckDepartment(screen, "Artsoft Sul");
                // The option is chosen through EditValue 2 here, not through SelectedIndex as in
                // the Filosoft and Freesoft tests.
                Find<RadioGroup>(screen, "radioGroup1").EditValue = 2;
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            // The file list is kept so that its single name can be checked below.
            string[] files = Directory.GetFiles(folder);
            string[] lines = files.SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Equal(new[] { Resx.FileCreatedSuccess }, messages);
            // Exactly one file must exist (Single throws otherwise), named with the Absences
            // resource text followed by Artsoft2_.
            Assert.StartsWith(Resx.Absences + "Artsoft2_", Path.GetFileName(files.Single()));
            // The rest of each line, traced from the seed: code FAL, start "09:00", 1,0,1, the
            // Absences text, the reason id, end "11:00" (09:00 plus 2 hours), 2.00 hours, name
            // Falta and duration 02:00.
            string day = yesterday.ToString("yyyyMMdd"), rest = ",FAL,\"09:00\",1,0,1," + Resx.Absences + "," + idReason + ",\"11:00\",2.00,Falta,02:00";
            Assert.Equal(new[] { "921," + day + "," + day + rest, "922," + day + "," + day + rest }, lines);
        }

        [Fact]
        public void CentralGestWritesTheAbsencesOfTheCheckedEmployeesToTheSheet()
        {
            Parametro p = Start("centralgest");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'CentralGest Centro', GETDATE())", idDepartment);
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, 'F12', 'Falta', GETDATE())", idReason);
            foreach (int number in new[] { 931, 932 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                // rhEmployeeNumber RH931 and companyNumber C1 show up as the third and last fields
                // of each sheet row.
                Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, companyNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'RH" + number + "', 'C1', 'CentralGest " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Three hours, the 3 in each expected row.
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, 3, 0, GETDATE())", idAbsence, yesterday.AddHours(9));
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
            }
            // CentralGestRows opens the screen, exports and returns the sheet's rows sorted; the
            // messages come back through the out parameter.
            string[] rows = CentralGestRows(p, "CentralGest Centro", yesterday, out List<string> messages);

            Assert.Equal(new[] { Resx.FileCreatedSuccess }, messages);
            string day = yesterday.ToString("yyyyMMdd");
            // Row format 0|code|HR number|yyyyMMdd|quantity|company, built from sheet cells 2, 3,
            // 4, 5, 6 and 8.
            Assert.Equal(new[] { "0|F12|RH931|" + day + "|3|C1", "0|F12|RH932|" + day + "|3|C1" }, rows);
        }

        [Fact]
        public void DynamicsWritesTheExtraHoursAndAbsencesOfTheCheckedEmployees()
        {
            Parametro p = Start("dynamics");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString(), idType = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'Dynamics Oeste', GETDATE())", idDepartment);
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, 'F12', 'Falta', GETDATE())", idReason);
            Sql("INSERT INTO TypeExtraHours (idTypeExtraHours, code, name, createdAt) VALUES (@id, 'HE1', 'HE1', GETDATE())", idType);
            foreach (int number in new[] { 941, 942 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                Sql("INSERT INTO Employees (idEmployees, number, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + number + ", 'Dynamics " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Each employee gets both an overtime row (2 hours at 18:00, type HE1) and an
                // absence (3 hours from 09:00, reason F12), so the file holds two lines per
                // employee.
                Sql("INSERT INTO ExtraHours (idExtraHours, idEmployees, idTypeExtraHours, date, quantity, createdAt) VALUES (NEWID(), @id, '" + idType + "', @p1, '2', GETDATE())", idEmployee, yesterday.AddHours(18));
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, 3, 0, GETDATE())", idAbsence, yesterday.AddHours(9));
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
            }
            string folder = Path.Combine(Path.GetTempPath(), "dynamics_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "Integration_Dynamics", 0, screen =>
            {
                CheckDepartment(screen, "Dynamics Oeste");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonGetFileMonthSchedules").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonCreateFile").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            Assert.Equal(new[] { Resx.FileCreatedSuccess }, messages);
            string day = yesterday.ToString("ddMMyyyy");
            // Number padded to five digits (941 becomes 00941), code, date as ddMMyyyy, quantity,
            // then H; after sorting, F12 comes before HE1 for each employee.
            Assert.Equal(new[] { "00941;F12;" + day + ";3;H", "00941;HE1;" + day + ";2;H", "00942;F12;" + day + ";3;H", "00942;HE1;" + day + ";2;H" }, lines);
        }

        [Fact]
        public void NorreRelEmployeesImportsTheEmployeesOfTheErp()
        {
            Parametro p = Start("norrerelemp");
            // The ERP gets one department (DeptID 10) and two employees in it, with Sex 1 and 0.
            string erp = NorreRelErp(
                "INSERT INTO Departments (DeptID, Name) VALUES (10, 'Armazem NorreRel'); " +
                "INSERT INTO Employees (FuncID, Number, Name, Address, PostalCode, Phone, MobilePhone, Email, Sex, DeptID) VALUES (1, 'N-1', 'Ana Norre', 'Rua A', '1000-001', '210000001', '910000001', 'ana@erp', 1, 10); " +
                "INSERT INTO Employees (FuncID, Number, Name, Address, PostalCode, Phone, MobilePhone, Email, Sex, DeptID) VALUES (2, 'N-2', 'Rui Norre', 'Rua B', '1000-002', '210000002', '910000002', 'rui@erp', 0, 10)");
            // Grid row count after choosing operation 1, captured inside the callback.
            int listed = 0;

            List<string> messages = OnIntegration(p, "Integration_NorreRel", 0, screen =>
            {
                // Host and port separated by a comma, pointing the screen at the same SQL Server
                // that _sql uses.
                Find<TextEdit>(screen, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(screen, "textEditLogin").Text = "sa";
                Find<TextEdit>(screen, "textEditPassword").Text = _sql.Password;
                // Connect runs before lookUpEditDbNames is set to the new ERP database.
                Find<SimpleButton>(screen, "simpleButtonDBConnect").PerformClick();
                Find<LookUpEdit>(screen, "lookUpEditDbNames").EditValue = erp;
                // Operation 1 fills gridControl1 with the ERP's employees; the work-resume test
                // below uses operation 2.
                Find<LookUpEdit>(screen, "lookUpEditOperations").EditValue = 1;
                listed = ((System.Data.DataTable)Find<DevExpress.XtraGrid.GridControl>(screen, "gridControl1").DataSource).Rows.Count;
                Find<SimpleButton>(screen, "simpleButtonImport").PerformClick();
            });

            Assert.Equal(2, listed);
            // A single message: the Employees resource text and the import count, 2.
            Assert.Equal(new[] { Resx.Employees + ": 2" }, messages);
            // Imported rows are found by rhEmployeeNumber, which takes the ERP's Number (N-1,
            // N-2); ordering by it gives Ana, then Rui.
            System.Data.DataTable rows = Table("SELECT e.name, e.address, e.personalEmail, d.name AS department FROM Employees e INNER JOIN Department d ON d.idDepartment = e.idDepartment WHERE e.rhEmployeeNumber IN ('N-1', 'N-2') ORDER BY e.rhEmployeeNumber");
            // ItemArray joined by spaces: name, address, personalEmail (from the ERP's Email) and
            // the department name taken from the ERP's Departments row.
            Assert.Equal(new[] { "Ana Norre Rua A ana@erp Armazem NorreRel", "Rui Norre Rua B rui@erp Armazem NorreRel" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToArray());
        }

        [Fact]
        public void NorreRelWorkResumesWritesTheCheckedEmployeesDaysToTheErp()
        {
            Parametro p = Start("norrerelwr");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            // ERP employees 7 and 8 carry Numbers W-1 and W-2, which match the program employees'
            // rhEmployeeNumber below.
            string erp = NorreRelErp("INSERT INTO Employees (FuncID, Number, Name, DeptID) VALUES (7, 'W-1', 'Ana Erp', 1); INSERT INTO Employees (FuncID, Number, Name, DeptID) VALUES (8, 'W-2', 'Rui Erp', 1)");
            string idDepartment = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'NorreRel Resumos', GETDATE())", idDepartment);
            foreach (int number in new[] { 1, 2 })
            {
                string idEmployee = Guid.NewGuid().ToString();
                // Program numbers 951 and 952, with rhEmployeeNumber W-1 and W-2.
                Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + (950 + number) + ", 'W-" + number + "', 'Resumo " + number + "', 1, 0, @p1, GETDATE())", idEmployee, idDepartment);
                // Times are stored on 1900-01-01: expected 08:00, effective 08:00 plus number
                // hours (09:00, 10:00), and extra 0<number>:00 (01:00, 02:00).
                Sql("INSERT INTO WorkResume (idWorkResume, idEmployee, date, expectedWorkHours, efectiveWorkHours, extraHours, lateTime, onAbsences, onVacancies, isento, late, fault, createdAt) " +
                    "VALUES (NEWID(), @id, @p1, '1900-01-01 08:00', '1900-01-01 " + (8 + number).ToString("00") + ":00', '1900-01-01 0" + number + ":00', '1900-01-01 00:00', 0, 0, 0, 0, 0, GETDATE())", idEmployee, yesterday);
            }

            List<string> messages = OnIntegration(p, "Integration_NorreRel", 0, screen =>
            {
                Find<TextEdit>(screen, "textEditInstance").Text = "127.0.0.1," + _sql.Port;
                Find<TextEdit>(screen, "textEditLogin").Text = "sa";
                Find<TextEdit>(screen, "textEditPassword").Text = _sql.Password;
                Find<SimpleButton>(screen, "simpleButtonDBConnect").PerformClick();
                Find<LookUpEdit>(screen, "lookUpEditDbNames").EditValue = erp;
                // Operation 2 is chosen before the department, dates and refresh are set.
                Find<LookUpEdit>(screen, "lookUpEditOperations").EditValue = 2;
                CheckDepartment(screen, "NorreRel Resumos");
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                // Export runs after Refresh, the same order CentralGestRows uses.
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });

            // The Export text followed by the count written, 2.
            Assert.Equal(new[] { Resx.Export + ": 2" }, messages);
            // Read directly from the ERP database, ordered by FuncID.
            System.Data.DataTable rows = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(_sql.ConnectionString(erp), System.Data.CommandType.Text, "SELECT FuncID, Date, EfectiveWorkHours, ExtraHours FROM WorkResumes ORDER BY FuncID").Tables[0];
            // FuncID 7 gets W-1's 09:00 effective and 01:00 extra hours, and FuncID 8 gets W-2's
            // 10:00 and 02:00; the times are read back as DateTime and formatted HH:mm.
            Assert.Equal(new[] { "7 " + yesterday.ToString("yyyyMMdd") + " 09:00 01:00", "8 " + yesterday.ToString("yyyyMMdd") + " 10:00 02:00" },
                rows.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + ((DateTime)r[1]).ToString("yyyyMMdd") + " " + ((DateTime)r[2]).ToString("HH:mm") + " " + ((DateTime)r[3]).ToString("HH:mm")).ToArray());
        }

        /// <summary>
        /// The NorreRel ERP's database (stubs/NorreRelDatabase/norrerel.sql) in a new database, with the rows given.
        /// </summary>
        private string NorreRelErp(string rows)
        {
            string erp = _sql.NewDatabaseName("norrerelerp");
            // The name is placed unquoted into CREATE DATABASE on the master connection, then
            // returned for the screen and for later queries.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_sql.ConnectionString("master"), System.Data.CommandType.Text, "CREATE DATABASE " + erp);
            // GO is a batch separator for SQL tools, not T-SQL, so the script is split on it and
            // each batch runs on its own; only GO lines with CRLF on both sides are treated as
            // separators.
            foreach (string batch in File.ReadAllText(Path.Combine(ServiceFixture.Root, "stubs", "NorreRelDatabase", "norrerel.sql")).Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_sql.ConnectionString(erp), System.Data.CommandType.Text, batch);
            // The caller's rows run last, after the script has created the tables.
            Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteNonQuery(_sql.ConnectionString(erp), System.Data.CommandType.Text, rows);
            return erp;
        }

        [Fact]
        public void PowerGestWritesTheAbsencesOfTheChosenEmployees()
        {
            Parametro p = Start("powergest");
            DateTime yesterday = DateTime.Now.Date.AddDays(-1);
            string idDepartment = Guid.NewGuid().ToString(), idWest = Guid.NewGuid().ToString(), idReason = Guid.NewGuid().ToString();
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'PowerGest Leste', GETDATE())", idDepartment);
            Sql("INSERT INTO Department (idDepartment, name, createdAt) VALUES (@id, 'PowerGest Oeste', GETDATE())", idWest);
            Sql("INSERT INTO Reasons (idReasons, code, name, createdAt) VALUES (@id, '12', 'Falta', GETDATE())", idReason);
            foreach (int number in new[] { 1, 2, 3 })
            {
                string idEmployee = Guid.NewGuid().ToString(), idAbsence = Guid.NewGuid().ToString();
                // Employee 3 goes to PowerGest Oeste and employees 1 and 2 to PowerGest Leste;
                // numbers run 961 to 963 and HR numbers P1 to P3.
                Sql("INSERT INTO Employees (idEmployees, number, rhEmployeeNumber, name, enable, typeOfApproval, idDepartment, createdAt) VALUES (@id, " + (960 + number) + ", 'P" + number + "', 'PowerGest " + number + "', 1, 0, @p1, GETDATE())", idEmployee, number == 3 ? idWest : idDepartment);
                // Reason code 12 and 8 hours from 09:00; each expected line has 12 after "F " and
                // ends in 0800.
                Sql("INSERT INTO Absences (idAbsences, startDate, endDate, numberDays, idReasons, approved, hours, minutes, createdAt) VALUES (@id, @p1, @p1, 1, '" + idReason + "', 1, 8, 0, GETDATE())", idAbsence, yesterday.AddHours(9));
                Sql("INSERT INTO EmployeeAbsences (idEmployeeAbsences, idEmployees, idAbsences, createdAt) VALUES (NEWID(), @id, @p1, GETDATE())", idEmployee, idAbsence);
                if (number == 1)
                    Parametro.appLogic.Logic.DbMethods.addEmployeeVacations(idEmployee, yesterday, yesterday, 1, "", true, "", out _, true);
            }
            string folder = Path.Combine(Path.GetTempPath(), "powergest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            List<string> messages = OnIntegration(p, "IntegrationPowerGest", 0, screen =>
            {
                PopupContainerEdit employees = Find<PopupContainerEdit>(screen, "popupContainerEdit1");
                TreeList tree = Find<TreeList>(screen, "treeList1");
                // The department tree is shown in the popup before its nodes are checked, and
                // closed afterwards.
                employees.ShowPopup();
                // Both departments checked, the first focused: the second's employee is exported too.
                foreach (TreeListNode department in tree.Nodes.Cast<TreeListNode>().Where(n => n.GetValue("NAME").ToString().StartsWith("PowerGest ")))
                {
                    department.Checked = true;
                    foreach (TreeListNode employee in department.Nodes) employee.Checked = true;
                }
                tree.FocusedNode = tree.Nodes.Cast<TreeListNode>().Single(n => n.GetValue("NAME").ToString() == "PowerGest Leste");
                employees.ClosePopup();
                // Lets pending window messages from closing the popup be handled before the dates
                // are set.
                Application.DoEvents();
                Find<DateEdit>(screen, "dateEditStart").DateTime = yesterday;
                Find<DateEdit>(screen, "dateEditStop").DateTime = yesterday;
                ((FolderBrowserDialog)screen.GetType().GetField("folderBrowserDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen)).SelectedPath = folder;
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
            string[] lines = Directory.GetFiles(folder).SelectMany(File.ReadAllLines).OrderBy(l => l).ToArray();
            Directory.Delete(folder, true);

            // The success text is compared as a literal, not through a resource lookup.
            Assert.Equal(new[] { "Exportado com sucesso" }, messages);
            string day = yesterday.ToString("yyyyMMdd");
            // The vacation's empty type keeps its one-character place in the line.
            Assert.Matches("^    P1" + day + " [ \\w]{3}0{14}\\d{6}$", lines[0]);
            // The remaining sorted lines are the three absences, P1 to P3, including P3 from the
            // other department.
            Assert.Equal(new[] { "    P1" + day + "F 1200000000000000000800", "    P2" + day + "F 1200000000000000000800", "    P3" + day + "F 1200000000000000000800" }, lines.Skip(1));
        }

        /// <summary>
        /// CentralGest's sheet of the day for a department checked in its tree (refresh, then export to
        /// a folder): each row's allowance/discount, code, HR number, date, quantity and company.
        /// </summary>
        private static string[] CentralGestRows(Parametro p, string department, DateTime day, out List<string> messages)
        {
            // A GUID-named folder per call, deleted after the workbook is read.
            string folder = Path.Combine(Path.GetTempPath(), "centralgest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            messages = OnIntegration(p, "IntegrationCentralGest", 0, screen =>
            {
                CheckDepartment(screen, department);
                Find<DateEdit>(screen, "dateEditStart").DateTime = day;
                Find<DateEdit>(screen, "dateEditStop").DateTime = day;
                // Refresh comes before the path is set and before Export.
                Find<SimpleButton>(screen, "simpleButtonRefresh").PerformClick();
                Find<TextEdit>(screen, "textEditFilePath").Text = folder;
                Find<SimpleButton>(screen, "simpleButtonExport").PerformClick();
            });
            string[] rows;
            // Single throws unless exactly one CentralGest_*.xlsx was written; the using block
            // disposes the workbook before the folder is deleted.
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(Directory.GetFiles(folder, "CentralGest_*.xlsx").Single()))
            {
                // Skip(1) drops the first used row; each remaining row becomes cells 2, 3, 4, 5 (a
                // date formatted yyyyMMdd), 6 and 8 joined by |, and the rows are then sorted.
                rows = book.Worksheet(1).RowsUsed().Skip(1).Select(r => string.Join("|", r.Cell(2).GetString(), r.Cell(3).GetString(), r.Cell(4).GetString(), r.Cell(5).GetDateTime().ToString("yyyyMMdd"), r.Cell(6).GetString(), r.Cell(8).GetString())).OrderBy(r => r).ToArray();
            }
            Directory.Delete(folder, true);
            return rows;
        }

        /// <summary>
        /// Checks a department of the screen's tree (treeList1) and its employees.
        /// </summary>
        private static void CheckDepartment(Control screen, string name)
        {
            TreeList tree = Find<TreeList>(screen, "treeList1");
            // Departments sit under treeList1's first root node and are matched by the Name
            // column; Single throws on zero or several matches.
            TreeListNode department = tree.Nodes[0].Nodes.Cast<TreeListNode>().Single(n => n.GetValue("Name").ToString() == name);
            department.Checked = true;
            // Each employee is checked explicitly, after its department.
            foreach (TreeListNode employee in department.Nodes) employee.Checked = true;
        }
    }
}
