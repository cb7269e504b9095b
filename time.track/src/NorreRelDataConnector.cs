/*
 * Wraps SQL Server access to the ERP database through one stored connection string: each method
 * opens its own connection per call, through SqlConnection, SqlDataAdapter or SqlHelper, and
 * returns a table, a count or a number of affected rows. Reads come from the procedures
 * GetAllEmployees and GetAllDepartments, from sys.databases and sys.objects, and from the
 * WorkResumes table. Writes go to WorkResumes: AddWorkResume asks GetNextWorkResumeId for a new
 * WorkResumeID just before it inserts, while ChangeWorkResume finds rows by IdWorkResume and
 * leaves WorkResumeID as it is. Both statements receive the same fourteen parameters from one
 * shared builder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using DataLayer;

namespace time.track
{
    /// <summary>
    /// Holds the connection string for the external ERP's SQL Server database. The string is fixed
    /// at construction.
    /// </summary>
    public class NorreRelDataConnector
    {
        /// <summary>
        /// Read by every query method below, and each of them opens and closes its own connection
        /// from it.
        /// </summary>
        private readonly string connectionString;
        /// <summary>
        /// Only VerifyConnection assigns this field, and no other method reads it.
        /// </summary>
        private SqlConnection objConnection;

        public NorreRelDataConnector(string connString)
        {
            // Only stores the string. Nothing here opens a connection or checks that the string is
            // valid.
            this.connectionString = connString;
        }

        /// <summary>
        /// Whether the database server takes the connection string.
        /// </summary>
        public bool VerifyConnection()
        {
            // Any exception becomes false instead of being thrown, whether it comes from a
            // malformed string in the SqlConnection constructor or from a failed Open.
            try
            {
                using (objConnection = new SqlConnection(connectionString))
                {
                    objConnection.Open();
                }
                // Reached only when Open succeeded, and the using block has already closed the
                // connection by this point.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The databases of the server (column name).
        /// </summary>
        public DataTable GetExistentDBs()
        {
            DataTable dbs = new DataTable();
            // Fill opens and closes the connection itself, and the resulting table has a single
            // column, name, sorted alphabetically.
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT name FROM sys.databases ORDER BY name", connectionString))
            {
                adapter.Fill(dbs);
            }
            return dbs;
        }

        internal int CountEmployees()
        {
            return Count("Employees");
        }
        internal int CountDepartments()
        {
            return Count("Departments");
        }

        internal int CountWorkResumes()
        {
            return Count("WorkResumes");
        }

        /// <summary>
        /// Counts only the WorkResumes rows with OnAbsences = 1, out of the same table that
        /// CountWorkResumes counts in full.
        /// </summary>
        internal int CountAbsences()
        {
            return Count("WorkResumes", "OnAbsences = 1");
        }

        /// <summary>
        /// The rows of a table of the ERP's database (those matching the filter, when given).
        /// </summary>
        private int Count(string table, string filter = null)
        {
            // Builds, for example, SELECT COUNT(*) FROM [WorkResumes] WHERE OnAbsences = 1. The
            // brackets quote the table name, the filter text is appended as it is, and the scalar
            // is converted to int.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT COUNT(*) FROM [" + table + "]" + (filter == null ? "" : " WHERE " + filter)));
        }

        /// <summary>
        /// The ERP's employees (procedure GetAllEmployees): FuncID, Number, Name, Address,
        /// PostalCode, Phone, MobilePhone, Email, Sex, DeptID, DeptName.
        /// </summary>
        public DataTable GetAllEmployees()
        {
            // Tables[0] is the procedure's first result set. If the procedure is absent the call
            // throws, which is why NorreRelEmployees checks SPGetAllEmployeesExists before it
            // enables import.
            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, "EXEC GetAllEmployees").Tables[0];
        }

        public bool SPGetAllEmployeesExists()
        {
            return ProcedureExists("GetAllEmployees");
        }

        /// <summary>
        /// The ERP's departments (procedure GetAllDepartments): DeptID, Name.
        /// </summary>
        public DataTable GetAllDepartments()
        {
            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, "EXEC GetAllDepartments").Tables[0];
        }

        public bool SPGetAllDepartmentsExists()
        {
            return ProcedureExists("GetAllDepartments");
        }

        private bool ProcedureExists(string name)
        {
            // Counts the stored procedures (type 'P') with exactly this name, passed as a
            // parameter, and any match gives true. Schema is not part of the filter, so a
            // procedure of that name in any schema counts.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT COUNT(*) FROM sys.objects WHERE type = 'P' AND name = @name", new SqlParameter("@name", name))) > 0;
        }

        /// <summary>
        /// Hour amounts are passed as DateTime values, not TimeSpan.
        /// </summary>
        public int AddWorkResume(string idWorkResume, string idEmployee, int kamaeFuncID, DateTime date, bool onAbsences, bool onVacancies,
                                  bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, bool late, bool fault, DateTime lateTime)
        {
            // GetNextWorkResumeId runs as a separate query before the insert and takes the current
            // maximum plus one. The insert then returns the number of rows affected.
            return SqlHelper.ExecuteNonQuery(connectionString, CommandType.Text,
                "INSERT INTO WorkResumes (WorkResumeID, IdWorkResume, IdEmployee, FuncID, Date, OnAbsences, OnVacancies, Isento, ExpectedWorkHours, EfectiveWorkHours, ExtraHours, Late, Fault, LateTime) " +
                "VALUES (@WorkResumeID, @IdWorkResume, @IdEmployee, @FuncID, @Date, @OnAbsences, @OnVacancies, @Isento, @ExpectedWorkHours, @EfectiveWorkHours, @ExtraHours, @Late, @Fault, @LateTime)",
                WorkResumeParameters(GetNextWorkResumeId(), idWorkResume, idEmployee, kamaeFuncID, date, onAbsences, onVacancies, isento, expectedWorkHours, efectiveWorkHours, extraHours, late, fault, lateTime));
        }

        public int ChangeWorkResume(string idWorkResume, string idEmployee, int NorreRelEmpID, DateTime date, bool onAbsences, bool onVacancies,
                                  bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, bool late, bool fault, DateTime lateTime)
        {
            // Matches on IdWorkResume, so every row carrying that key is updated. The 0 passed for
            // WorkResumeID is bound, but the statement never refers to it. The result is the
            // number of rows affected.
            return SqlHelper.ExecuteNonQuery(connectionString, CommandType.Text,
                "UPDATE WorkResumes SET IdEmployee = @IdEmployee, FuncID = @FuncID, Date = @Date, OnAbsences = @OnAbsences, OnVacancies = @OnVacancies, Isento = @Isento, ExpectedWorkHours = @ExpectedWorkHours, " +
                "EfectiveWorkHours = @EfectiveWorkHours, ExtraHours = @ExtraHours, Late = @Late, Fault = @Fault, LateTime = @LateTime WHERE IdWorkResume = @IdWorkResume",
                WorkResumeParameters(0, idWorkResume, idEmployee, NorreRelEmpID, date, onAbsences, onVacancies, isento, expectedWorkHours, efectiveWorkHours, extraHours, late, fault, lateTime));
        }

        private static SqlParameter[] WorkResumeParameters(int workResumeId, string idWorkResume, string idEmployee, int funcId, DateTime date, bool onAbsences, bool onVacancies,
                                  bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, bool late, bool fault, DateTime lateTime)
        {
            // SqlClient binds these by name rather than by position, so each name must match its
            // placeholder in the statements above.
            return new[]
            {
                new SqlParameter("@WorkResumeID", workResumeId), new SqlParameter("@IdWorkResume", idWorkResume), new SqlParameter("@IdEmployee", idEmployee),
                new SqlParameter("@FuncID", funcId), new SqlParameter("@Date", date), new SqlParameter("@OnAbsences", onAbsences), new SqlParameter("@OnVacancies", onVacancies),
                new SqlParameter("@Isento", isento), new SqlParameter("@ExpectedWorkHours", expectedWorkHours), new SqlParameter("@EfectiveWorkHours", efectiveWorkHours),
                new SqlParameter("@ExtraHours", extraHours), new SqlParameter("@Late", late), new SqlParameter("@Fault", fault), new SqlParameter("@LateTime", lateTime)
            };
        }
        #region Get Info
        internal int GetNextWorkResumeId()
        {
            // ISNULL makes an empty table give 1: with no rows MAX is NULL, so the result is 0 +
            // 1. With a maximum of 41, the next id is 42.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString, CommandType.Text, "SELECT ISNULL(MAX(WorkResumeID), 0) + 1 FROM WorkResumes"));
        }

        /// <summary>
        /// The work resumes the ERP holds (IdWorkResume is the program's key of each).
        /// </summary>
        internal DataTable GetWorkResumeTable()
        {
            // Returns every column and row, ordered by WorkResumeID, the numeric id that
            // GetNextWorkResumeId allocates.
            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, "SELECT * FROM WorkResumes ORDER BY WorkResumeID").Tables[0];
        }
        #endregion
    }
}
