using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using time.track;

namespace DalbeVia
{
    /// <summary>
    /// The texts of the MEDIDATA, WinGSL and month schedule export screens.
    /// </summary>
    public static class Messages
    {
        public const string ErrorDirectoryNoExists = "The folder does not exist.";
        public const string MsgAllDayAbsences = "Only whole-day absences";
        public const string MsgCompany = "Company";
        public const string MsgCreateCSVFile = "Create CSV file";
        public const string MsgData = "Date";
        public const string MsgDefaultFolder = "Default folder";
        public const string MsgDepartment = "Department";
        public const string MsgDepartments = "Departments";
        public const string MsgEmpNumber = "Employee number";
        public const string MsgEmployee = "Employee";
        public const string MsgEmployees = "Employees";
        public const string MsgEndDate = "End date";
        public const string MsgEndDateBiggerStartDate = "The start date may not be after the end date.";
        public const string MsgEnterSavedReport = "Choose a folder.";
        public const string MsgErrorArgumentException = "The folder path is not valid.";
        public const string MsgErrorNome = "Error";
        public const string MsgFolderFilePath = "Folder";
        public const string MsgGetFile = "...";
        public const string MsgHours = "Hours";
        public const string MsgId = "Id";
        public const string MsgImportAdditionalAbsences = "Additional absences";
        public const string MsgIncludeSubstitutions = "Include substitutions";
        public const string MsgIntervalDate = "Period";
        public const string MsgMonth = "Month";
        public const string MsgName = "Name";
        public const string MsgNoDepartmentsAvailable = "No departments available";
        public const string MsgNumber = "Number";
        public const string MsgReference = "Reference";
        public const string MsgSavedReportsDir = "Saved files folder";
        public const string MsgStartDate = "Start date";
        public const string MsgSubDepartment = "Sub-department";
        public const string MsgType = "Type";
        public const string MsgTypeRegist = "Record type";
        public const string MsgWarning = "Warning";
        public const string MsgYear = "Year";
    }

    /// <summary>
    /// The message box of these screens: the caption first, then the text.
    /// </summary>
    public static class SweetMessageBox
    {
        public static DialogResult Show(string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>
    /// The settings passed with each request to the integration API.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// The language the texts are asked in (the culture of the program's user interface).
        /// </summary>
        public static string Refid
        {
            get { return System.Threading.Thread.CurrentThread.CurrentUICulture.Name; }
        }
    }

    /// <summary>
    /// The program's database as the export screens read the organisation: the departments and
    /// sub-departments are numbered from 1 in the order read, and those numbers stand for their ids.
    /// </summary>
    public class SecurityDatabaseEntities : IDisposable
    {
        public readonly DataLayer.DataLayer Database;
        private readonly List<string> departmentIds = new List<string>();

        public SecurityDatabaseEntities(DataLayer.DataLayer database)
        {
            Database = database;
        }

        /// <summary>
        /// The number that stands for a department's id in this context.
        /// </summary>
        public int DepartmentNumber(string idDepartment)
        {
            int i = departmentIds.IndexOf(idDepartment);
            if (i < 0)
            {
                departmentIds.Add(idDepartment);
                i = departmentIds.Count - 1;
            }
            return i + 1;
        }

        public string DepartmentId(int number)
        {
            return number >= 1 && number <= departmentIds.Count ? departmentIds[number - 1] : "";
        }

        public DataRow[] Departments()
        {
            DataTable departments = Database.getAllDepartments();
            return departments == null ? new DataRow[0] : departments.Select();
        }

        public void Dispose()
        {
        }
    }

    public class DepartmentSubdepartment
    {
        public int DepartmentSubdepartmentId { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// An employee of a department: the number identifies it (UserId and EmployeeIdentity).
    /// </summary>
    public class BaseEmployee
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int EmployeeIdentity { get; set; }
    }

    public static class DepartmentDB
    {
        /// <summary>
        /// The departments at the top of the organisation (those without a parent).
        /// </summary>
        public static List<Department> ReadDepartments(SecurityDatabaseEntities context)
        {
            return context.Departments().Where(r => r["idFather"] == DBNull.Value || r["idFather"].ToString() == "")
                .Select(r => new Department { DepartmentId = context.DepartmentNumber(r["idDepartment"].ToString()), Description = r["name"].ToString() }).ToList();
        }
    }

    public static class SubdepartmentDB
    {
        public static List<DepartmentSubdepartment> GetDepartmentSubdepartments(int departmentId, SecurityDatabaseEntities context)
        {
            string idDepartment = context.DepartmentId(departmentId);
            return context.Departments().Where(r => r["idFather"].ToString() == idDepartment)
                .Select(r => new DepartmentSubdepartment { DepartmentSubdepartmentId = context.DepartmentNumber(r["idDepartment"].ToString()), Description = r["name"].ToString() }).ToList();
        }
    }

    public static class EmployeeDB
    {
        /// <summary>
        /// The employees of a department and of the departments under it (the tree shows the top
        /// ones only; the device group does not narrow them: the program has one).
        /// </summary>
        public static List<BaseEmployee> ReadBaseEmployees(int deviceGroup, int departmentId, SecurityDatabaseEntities context)
        {
            List<BaseEmployee> employees = new List<BaseEmployee>();
            List<string> ids = new List<string> { context.DepartmentId(departmentId) };
            DataRow[] departments = context.Departments();
            for (int i = 0; i < ids.Count; i++)
                ids.AddRange(departments.Where(r => r["idFather"].ToString() == ids[i] && !ids.Contains(r["idDepartment"].ToString())).Select(r => r["idDepartment"].ToString()).ToList());
            DataTable rows = context.Database.GetEmployeesByDep(string.Join(",", ids));
            if (rows == null)
                return employees;
            foreach (DataRow row in rows.Rows)
            {
                int number = Convert.ToInt32(row["number"]);
                employees.Add(new BaseEmployee { UserId = number, FirstName = row["name"].ToString(), LastName = "", EmployeeIdentity = number });
            }
            return employees;
        }
    }

    /// <summary>
    /// The answer of the integration API: Content is what it sent back (a text beginning with the
    /// status, or the status and the data).
    /// </summary>
    public class ApiResponse
    {
        public JToken Content { get; set; }
    }

    /// <summary>
    /// The client of the integration API (its address is the program's APIIntegration setting):
    /// each call POSTs its arguments in JSON to the address and the method's name.
    /// </summary>
    public class IntegrationRequest
    {
        public ApiResponse GetAbsences_WSEXT(int userId, short companyId, DateTime from, DateTime to, string type, Globals globals, string persistence, string country = "")
        {
            return Post(persistence, "GetAbsences_WSEXT", new JObject { ["UserId"] = userId, ["CompanyId"] = companyId, ["From"] = from, ["To"] = to, ["Type"] = type, ["Language"] = Globals.Refid, ["Country"] = country });
        }

        public ApiResponse GetAbsences(int userId, short companyId, DateTime from, DateTime to, string type, Globals globals, CheckBox allDayAbsences, string persistence, int page)
        {
            return Post(persistence, "GetAbsences", new JObject { ["UserId"] = userId, ["CompanyId"] = companyId, ["From"] = from, ["To"] = to, ["Type"] = type, ["Language"] = Globals.Refid, ["AllDayAbsences"] = allDayAbsences.Checked, ["Page"] = page });
        }

        private static ApiResponse Post(string api, string method, JObject request)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<ApiResponse>(client.UploadString(api.TrimEnd('/') + "/" + method, request.ToString(Formatting.None)));
            }
        }
    }

    public static class DataProcess
    {
        /// <summary>
        /// Writes the table to a CSV file, its cells joined by the options' separator (the column
        /// names first when header is true).
        /// </summary>
        public static void ToCsv(CsvExportOptions options, DataTable table, string path, bool header)
        {
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                if (header)
                    writer.WriteLine(string.Join(options.Separator, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    writer.WriteLine(string.Join(options.Separator, row.ItemArray.Select(v => Convert.ToString(v))));
            }
        }
    }
}
