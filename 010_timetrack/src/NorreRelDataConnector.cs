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
        private readonly string connectionString;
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
            try
            {
                using (objConnection = new SqlConnection(connectionString))
                {
                    objConnection.Open();
                }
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
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT name FROM sys.databases ORDER BY name", connectionString))
            {
                adapter.Fill(dbs);
            }
            return dbs;
        }

        internal int CountEmployees()
        {
            return 0;
        }
        internal int CountDepartments()
        {
            return 0;
        }

        internal int CountWorkResumes()
        {
            return 0;
        }

        internal int CountAbsences()
        {
            return 0;
        }

        public DataTable GetAllEmployees()
        {
            return null;
        }

        public bool SPGetAllEmployeesExists()
        {
            return true;
        }

        public DataTable GetAllDepartments()
        {
            return null;
        }

        public bool SPGetAllDepartmentsExists()
        {
            return true;
        }

        /// <summary>
        /// Hour amounts are passed as DateTime values, not TimeSpan.
        /// </summary>
        public int AddWorkResume(string idWorkResume, string idEmployee, int kamaeFuncID, DateTime date, bool onAbsences, bool onVacancies,
                                  bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, bool late, bool fault, DateTime lateTime)
        {
            return 0;
        }

        public int ChangeWorkResume(string idWorkResume, string idEmployee, int NorreRelEmpID, DateTime date, bool onAbsences, bool onVacancies,
                                  bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, bool late, bool fault, DateTime lateTime)
        {
            return 0;
        }
        #region Get Info
        internal int GetNextWorkResumeId()
        {
            return 0;
        }

        internal DataTable GetWorkResumeTable()
        {
            return null;
        }
        #endregion
    }
}
