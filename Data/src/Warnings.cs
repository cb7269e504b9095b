/*
 * Reads and writes warning notices in SQL Server: the warning rows, the employees each one is sent
 * to, its links to services, skills and departments, attached documents, and per-employee read and
 * download marks. Most statements are built as text, with values passed through SqlText, and run
 * through the inherited ExecuteScalar, GetFromDB and GetFromDBDataTable; the document insert uses
 * SqlCommand parameters and ExecuteNonQuery instead. Removal is done by stamping deletedAt, and
 * most reads skip rows where it is set. The composite update methods call UpdateWarningMessage
 * first, then soft-delete and recreate the employee links, then replace the service or skill
 * links, and stop with a negative code at the first step that fails. Each step runs as its own
 * statement, so a later failure leaves the earlier changes in place.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using time.track.utils.Shared;

using System.Security.Cryptography;
using System.Linq.Expressions;
using Data;
using System.Net.NetworkInformation;

namespace Data
{
    public class Warnings:MainObject
    {
        /// <summary>
        /// Service helper opened on the same connection string; UpdateWarning uses it to turn a
        /// list of service ids into the employees to notify.
        /// </summary>
        private readonly scalesServices scales;

        /// <summary>
        /// Both the inherited connection and the scales helper are set from conn, so they work
        /// against the same database.
        /// </summary>
        public Warnings(string conn)
        {
            SetConnection(conn);
            scales = new scalesServices(conn);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. Convert.ToString turns a null object into an empty string, so a null
        /// argument gives ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        /// <summary>
        /// Creates the warning, then one EmployeeWarnings row per row of employeesIds, and returns
        /// the new warning id, or "-1" if either step fails. If the link insert fails, the warning
        /// row already written stays, because the two are separate statements.
        /// </summary>
        public string InsertWarningAndEmployeeDeps(string title, string description, DateTime publishDate, DateTime entryDate, DataTable employeesIds, string idEmployees)
        {
            string val = this.InsertWarning(title, description, publishDate, entryDate, idEmployees);

            // InsertWarning signals failure with the string "-1" in place of an id.
            if (val != "-1")
            {
                int res = this.AddEmployeeWarningWithDataTable(employeesIds, val);
                if (res < 0)
                {
                    return "-1";
                }
                else return val;
            }
            return "-1";

        }

        /// <summary>
        /// Replaces a warning's text, its employee recipients and its skill link. Returns 0 on
        /// success, -3 if the text update fails, -1 if the employee step fails or employeesIds has
        /// no rows, and -2 if the skill step fails.
        /// </summary>
        public int UpdateWarningCat(string idWarning, string title, string description, DateTime publishDate, DataTable employeesIds, string idSkill)
        {
            int resUpWarningMessage = this.UpdateWarningMessage(idWarning, title, description, publishDate);

            if (resUpWarningMessage == 0)
            {
                int resDelEmployeesWarnings = this.DeleteEmployeesWarnings(idWarning);
                if (resDelEmployeesWarnings == 0)
                {
                    // An empty recipient table is rejected with -1 only after the text was updated
                    // and the old links soft-deleted, so the warning is left with no live
                    // recipients.
                    if (employeesIds.Rows.Count != 0)
                    {
                        int resAddEmployeeWarnings = this.AddEmployeeWarningWithDataTable(employeesIds, idWarning);
                        if (resAddEmployeeWarnings < 0)
                        {
                            return -1;
                        }

                        // Runs only after the new employee links were added, soft-deleting the
                        // warning's service links once recipients come from a skill.
                        this.DeleteScalesServicesWarnings(idWarning);
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }

                // Skill links are replaced as a whole: every live SkillsWarnings row of the
                // warning is stamped deleted, then one row for idSkill is inserted.
                int resDelSkillsWarnings = this.DeleteSkillsWarnings(idWarning);

                if (resDelSkillsWarnings == 0)
                {
                    int resAddSkillsWarnings = this.AddSkillsWarnings(idSkill,idWarning);
                    if (resAddSkillsWarnings < 0)
                    {
                        return -2;
                    }
                    else {
                        return 0;
                    }
                   
                }
                else
                    return -2;
            }
            else
            {
                return -3;
            }
        }

        /// <summary>
        /// Same flow as UpdateWarningCat without the skill and service steps: 0 on success, -3 if
        /// the text update fails, -1 if re-adding employees fails. An empty employeesIds is passed
        /// straight to AddEmployeeWarningWithDataTable, which then builds no INSERT.
        /// </summary>
        public int UpdateWarningDeps(string idWarning, string title, string description, DateTime publishDate, DataTable employeesIds)
        {
            int resUpWarningMessage = this.UpdateWarningMessage(idWarning, title, description, publishDate);

            if (resUpWarningMessage == 0)
            {
                int resDelEmployeesWarnings = this.DeleteEmployeesWarnings(idWarning);
                if (resDelEmployeesWarnings == 0)
                {
                    int resAddEmployeeWarnings = this.AddEmployeeWarningWithDataTable(employeesIds, idWarning);
                    if (resAddEmployeeWarnings < 0)
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }

                return 0;
            }
            else
            {
                return -3;
            }
        }

        /// <summary>
        /// Recipients come from services: idServicesAList is resolved to employees through the
        /// scales helper, the old links are replaced with those employees, then the service links
        /// are replaced with idServicesAList. Returns 0, -3 for a failed text update, -1 when the
        /// employee step fails or finds no employees, and -2 when the service step fails.
        /// </summary>
        public int UpdateWarning(string idWarning, string title, string description, DateTime publishDate, ArrayList idServicesAList)
        {
            int resUpWarningMessage = this.UpdateWarningMessage(idWarning, title, description, publishDate);

            if (resUpWarningMessage == 0)
            {
                int resDelEmployeesWarnings = this.DeleteEmployeesWarnings(idWarning);
                if (resDelEmployeesWarnings == 0)
                {
                    // A null or row-less result stops the update with -1, after the old employee
                    // links were already soft-deleted.
                    DataTable employeesIds = scales.GetEmployeesIdByScalesServices(idServicesAList);

                    if (employeesIds != null)
                    {
                        if (employeesIds.Rows.Count != 0)
                        {
                            int resAddEmployeeWarnings = this.AddEmployeeWarningWithDataTable(employeesIds, idWarning);
                            if (resAddEmployeeWarnings < 0)
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }

                // Service links are rewritten only after the employee links succeed, so both sets
                // come from the same idServicesAList.
                int resDelScalesServicesWarnings = this.DeleteScalesServicesWarnings(idWarning);
                if (resDelScalesServicesWarnings == 0)
                {
                    int resAddScalesServicesWarnings = this.AddScalesServicesWarnings(idServicesAList, idWarning);
                    if (resAddScalesServicesWarnings < 0)
                    {
                        return -2;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                    return -2;
            }
            else
            {
                return -3;
            }
        }

        /// <summary>
        /// The key is a new GUID made here, so the caller gets the id without reading it back; any
        /// non-negative ExecuteScalar result counts as success. Dates are written as yyyy-MM-dd
        /// HH:mm:ss text, and createdAt is the current time taken from SharedUtils.
        /// </summary>
        public string InsertWarning(string title, string description, DateTime publishDate, DateTime entryDate, string idEmployees)
        {
            string warningUUID = Guid.NewGuid().ToString();

            string consulta = string.Format(" INSERT INTO Warnings (idWarnings, title,description,publishDate,entryDate, createdAt, idEmployees) VALUES('{0}','{1}','{2}','{3}', '{4}', '{5}', '{6}') ",
                warningUUID,
                SqlText(title),
                SqlText(description),
                SharedUtils.DateTimeToString(publishDate, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeToString(entryDate, "yyyy-MM-dd HH:mm:ss"),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"),
                SqlText(idEmployees));

            int resultado = this.ExecuteScalar(consulta);
            if (resultado >= 0)
            {
                return warningUUID;
            }
            else return "-1";
        }

        /// <summary>
        /// Returns 0 on success or the negative value ExecuteScalar gave; updatedAt is stamped with
        /// the current time. In the format string {3} is the warning id and {4} the timestamp,
        /// matching the argument order rather than their order in the SQL.
        /// </summary>
        public int UpdateWarningMessage(string idWarning, string title, string description, DateTime publishDate)
        {
            string consulta = string.Format(" UPDATE [Warnings] SET [title] ='{0}', [description] = '{1}', [publishDate] = '{2}', updatedAt = '{4}' WHERE Warnings.idWarnings='{3}'",
                SqlText(title),
                SqlText(description),
                SharedUtils.DateTimeToString(publishDate, "yyyy-MM-dd HH:mm:ss"),
                SqlText(idWarning),
                SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss")
                );


            int resultado = ExecuteScalar(consulta);


            return resultado < 0 ? resultado : 0;
        }

        /// <summary>
        /// Lists every live warning by ascending publishDate then title, adding a SendToMe column
        /// that is 'TRUE' when idEmployees has a live EmployeeWarnings link to that warning and
        /// 'FALSE' otherwise. SET DATEFORMAT ymd makes SQL Server read date text as year-month-day,
        /// matching the format used throughout.
        /// </summary>
        public DataTable GetAllWarnings(string idEmployees)
        {
			string consulta = "SET DATEFORMAT ymd SELECT w.*, CASE WHEN EXISTS (SELECT ew.idWarnings FROM EmployeeWarnings ew WHERE ew.deletedAt IS NULL AND ew.idEmployees = '"+ SqlText(idEmployees) + "' AND ew.idWarnings = w.idWarnings) THEN 'TRUE' ELSE 'FALSE' END AS SendToMe FROM Warnings w WHERE w.deletedAt IS NULL ORDER BY w.publishDate, w.title ";

			DataSet ds = GetFromDB(consulta);

            // Null comes back when GetFromDB gives no DataSet or one without tables; the query
            // text is logged first.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// Returns live warnings published strictly before date, newest first, with the name of the
        /// employee stored on the warning, or '' when no live employee matches.
        /// </summary>
        public DataTable GetWarningsByDate(DateTime date, int numberOfRegisters)
        {
            string top = "";

            // Zero or a negative count means no limit; 5 puts "TOP 5 " right after SELECT.
            if (numberOfRegisters > 0)
            {
                top = String.Format("TOP {0} ", numberOfRegisters);
            }

            string consulta = @"SET DATEFORMAT ymd SELECT " + top + @" w.*, ISNULL(e.name, '') as name
                FROM Warnings w
                LEFT JOIN Employees e ON w.idEmployees = e.idEmployees AND e.deletedAt IS NULL
                WHERE w.deletedAt IS NULL AND w.publishDate < '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + @"'
                ORDER BY w.publishDate DESC, w.title ";

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// Like GetWarningsByDate, but limited to warnings linked to idEmployees and adding that
        /// link's id and read state. The WHERE tests on ew.deletedAt and ew.idEmployees drop rows
        /// without a live link for this employee, so the LEFT JOIN to EmployeeWarnings acts as an
        /// inner join.
        /// </summary>
        public DataTable GetWarningsByDateAndEmployee(DateTime date, string idEmployees, int numberOfRegisters)
        {
            string top = "";

            if (numberOfRegisters > 0)
            {
                top = String.Format("TOP {0} ", numberOfRegisters);
            }

            // Format slots: {0} is the cutoff date, {1} the employee id and {2} the optional TOP
            // clause.
            string consulta = String.Format(@"SET DATEFORMAT ymd 
            SELECT {2} w.*, ew.idEmployeeWarnings, ew.readed, ew.dateReaded, ISNULL(e.name, '') as name

            FROM Warnings w
			LEFT JOIN EmployeeWarnings ew ON ew.idWarnings = w.idWarnings
			LEFT JOIN Employees e ON w.idEmployees = e.idEmployees AND e.deletedAt IS NULL

            WHERE w.deletedAt IS NULL AND ew.deletedAt IS NULL AND w.publishDate < '{0}' AND ew.idEmployees = '{1}'

            ORDER BY w.publishDate DESC, w.title", SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), SqlText(idEmployees), top);

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// Fetches the core columns of one live warning by its id.
        /// </summary>
        public DataTable GetWarningById(string idWarnings)
        {
            string consulta = string.Format(" SELECT idWarnings,title,description,publishDate,entryDate FROM Warnings WHERE deletedAt IS NULL AND Warnings.idWarnings='{0}'", SqlText(idWarnings));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// BETWEEN includes both ends, so a warning published exactly at EndDate is returned.
        /// </summary>
        public DataTable GetWarningByublishDate(DateTime InitDate,DateTime EndDate)
        {
            string consulta = string.Format(" SELECT idWarnings,title,description,publishDate,entryDate FROM Warnings WHERE deletedAt IS NULL AND publishDate BETWEEN '{0}' AND '{1}'", SharedUtils.DateTimeToString(InitDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(EndDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }
        //---------------------  Adicionales CRUD ------------------------------------------------
        private int AddEmployeeWarningWithDataTable(DataTable employeesIds, string AddWarningResult)
        {
            // Builds one INSERT per row of employeesIds, joined with semicolons, and sends them as
            // a single batch. Each row needs an idEmployees column; links start with active 1 and
            // readed 0. Returns 0 unless ExecuteScalar reports a negative value.
            string consulta = string.Empty;

            for (int i = 0; i < employeesIds.Rows.Count; i++)
            {
                string employeeWarningUUID = Guid.NewGuid().ToString();

                consulta += string.Format("INSERT INTO EmployeeWarnings (idEmployeeWarnings, idEmployees, idWarnings, active, createdAt, readed) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '0');",
                    employeeWarningUUID,
                    SqlText(employeesIds.Rows[i]["idEmployees"].ToString()),
                    SqlText(AddWarningResult),
                    1, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            }
            int resultado = ExecuteScalar(consulta);

            return resultado < 0 ? resultado : 0;
        }

        /// <summary>
        /// Lists the department ids linked to a warning; DeleteDepsWarnings and DeleteWarnings
        /// remove these links.
        /// </summary>
        public DataTable GetDepsByWarnings(string idWarnings)
        {
            string pattern = " SELECT idDepartment FROM WarningsDepartments WHERE deletedAt IS NULL AND idWarnings='{0}'";

            string consulta = String.Format(pattern, SqlText(idWarnings));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// Returns the service ids currently linked to the warning, as written by
        /// AddScalesServicesWarnings.
        /// </summary>
        public DataTable GetServicesByWarnings(string idWarnings)
        {
            string consulta = string.Format(" SELECT id_ScalesServices FROM ScalesServicesWarnings WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarnings));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }
        /// <summary>
        /// Returns the skill ids currently linked to the warning, as written by AddSkillsWarnings.
        /// </summary>
        public DataTable GetSkillsByWarnings(string idWarnings)
        {
            string consulta = string.Format(" SELECT idSkills FROM SkillsWarnings WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarnings));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }


        /// <summary>
        /// Lists the employees with a live link to the warning whose active flag is 1; links set to
        /// 2 by MarkWarning or to 3 by DeactivateWarning are left out.
        /// </summary>
        public DataTable GetEmployeesByWarning(string idWarning)
        {
            string consulta = string.Format(" SELECT e.[idEmployees], [number], [name] FROM Employees as e, EmployeeWarnings as ew WHERE ew.deletedAt IS NULL AND e.idEmployees=ew.idEmployees AND ew.idWarnings= '{0}' AND ew.active = 1 ", SqlText(idWarning));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }

        /// <summary>
        /// Returns the employee's warnings newest first, leaving out those deactivated to active 3;
        /// marked ones at active 2 still appear.
        /// </summary>
        public DataTable GetEmployeeWarnings(string idEmployees)
        {
            string consulta = string.Format(" SELECT [EmployeeWarnings].idEmployees, [EmployeeWarnings].active, [Warnings].idWarnings, [Warnings].title, [Warnings].description, [Warnings].publishDate, [Warnings].entryDate FROM [Warnings], [EmployeeWarnings] WHERE Warnings.deletedAt IS NULL AND [EmployeeWarnings].idWarnings=[Warnings].idWarnings AND [EmployeeWarnings].idEmployees= '{0}' AND [EmployeeWarnings].active!=3 ORDER BY publishDate DESC", SqlText(idEmployees));

            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(consulta);
            Log.Error("Error select !");

            return null;
        }


      
        /// <summary>
        /// Sets the employee's link to the warning to active 3, which GetEmployeeWarnings hides;
        /// returns 0 whatever ExecuteScalar gives.
        /// </summary>
        public int DeactivateWarning(string idEmployee, string idWarning)
        {
            string consulta = string.Format(" UPDATE [EmployeeWarnings] SET active= '{0}', updatedAt = '{3}' WHERE idEmployees='{1}' AND idWarnings='{2}'", 3, SqlText(idEmployee), SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

            ExecuteScalar(consulta);

            return 0;

        }

        /// <summary>
        /// Sets the link to active 2; it still shows in GetEmployeeWarnings but not in
        /// GetEmployeesByWarning, which asks for 1. Returns 0 whatever the outcome.
        /// </summary>
        public int MarkWarning(string idEmployee, string idWarning)
        {
            string consulta = string.Format(" UPDATE [EmployeeWarnings] SET active= '{0}', updatedAt = '{3}' WHERE idEmployees='{1}' AND idWarnings='{2}'", 2, SqlText(idEmployee), SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

            ExecuteScalar(consulta);

            return 0;

        }

        /// <summary>
        /// Soft-deletes all live employee links of the warning and returns 0 whatever ExecuteScalar
        /// reports. The deletedAt IS NULL test keeps the first deletion time on rows already
        /// removed.
        /// </summary>
        public int DeleteEmployeesWarnings(string idWarning)
        {
            string consulta = string.Format(" UPDATE EmployeeWarnings SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

            ExecuteScalar(consulta);

            return 0;

        }

        /// <summary>
        /// Removes a warning by stamping the same time on its employee links, its department links
        /// and the warning row, in that order, within one batch.
        /// </summary>
        public int DeleteWarnings(string idWarning)
        {
            string consulta = string.Format("UPDATE EmployeeWarnings SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'; UPDATE WarningsDepartments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'; UPDATE Warnings SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

            ExecuteScalar(consulta);

            return 0;

        }

        /// <summary>
        /// Appends one INSERT per service id; each starts with a space, so the statements run
        /// together as one batch. widgetId goes through SqlText, so any object is turned into text.
        /// Returns 0 whatever ExecuteScalar reports.
        /// </summary>
        private int AddScalesServicesWarnings(ArrayList idServicesAList, string AddWarningResult)
        {
            string consulta = string.Empty;

            foreach (object widgetId in idServicesAList)
            {
                string scalesServicesWarningUUID = Guid.NewGuid().ToString();

                consulta += string.Format(" INSERT INTO ScalesServicesWarnings (idScalesServicesWarnings, idWarnings, id_ScalesServices, createdAt) VALUES ('{0}','{1}','{2}', '{3}')", scalesServicesWarningUUID, SqlText(AddWarningResult), SqlText(widgetId), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            }

            ExecuteScalar(consulta);
            return 0;
        }

        /// <summary>
        /// Soft-deletes every live service link of the warning and returns 0.
        /// </summary>
        public int DeleteScalesServicesWarnings(string idWarning)
        {
            string consulta = string.Format(" UPDATE ScalesServicesWarnings SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss")); ;
            ExecuteScalar(consulta);
            return 0;

        }

        /// <summary>
        /// Soft-deletes every live department link of the warning and returns 0.
        /// </summary>
        public int DeleteDepsWarnings(string idWarning)
        {
            string pattern = " UPDATE WarningsDepartments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings='{0}'";

            string consulta = String.Format(pattern, SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(consulta);
            return 0;

        }

        /// <summary>
        /// Soft-deletes every live skill link of the warning; it is called before AddSkillsWarnings
        /// so that only the new skill stays linked.
        /// </summary>
        private int DeleteSkillsWarnings(string idWarning)
        {
			string consulta = string.Format(" UPDATE SkillsWarnings SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings= '{0}'", SqlText(idWarning), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

			ExecuteScalar(consulta);

            return 0;

        }

        /// <summary>
        /// Inserts a single skill link under a fresh GUID and returns 0 whatever ExecuteScalar
        /// gives.
        /// </summary>
        private int AddSkillsWarnings(string idSkill, string idWarning)
        {
            string skillWarningUUID = Guid.NewGuid().ToString();
			string consulta = string.Format(" INSERT INTO SkillsWarnings (idSkillsWarnings, idWarnings,idSkills, createdAt) VALUES ('{0}', '{1}', '{2}', '{3}')", skillWarningUUID, SqlText(idWarning), SqlText(idSkill), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));

			ExecuteScalar(consulta);
            return 0;
        }

        /// <summary>
        /// Serves both to add and to remove: when filename is empty, file is null or idWarnings is
        /// empty, it soft-deletes documents instead of inserting. For example, filename "" removes
        /// all live documents of the warning, while filename "a.pdf" with file null removes only
        /// those named a.pdf. Otherwise it inserts the bytes and then one
        /// WarningsDocumentsEmployees row per row of dtEmployees.
        /// </summary>
        public int addWarningsDocuments(string filename, byte[] file, string idWarnings, DataTable dtEmployees)
        {
            if (filename == "" || file == null || idWarnings == "")
            {
                string qDel = string.Format("UPDATE WarningsDocuments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings = '{0}'", SqlText(idWarnings), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
                if (filename != "")
                {
                    qDel = string.Format("UPDATE WarningsDocuments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarnings = '{0}' AND documentName = '{2}' ", SqlText(idWarnings), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"), SqlText(filename));
                }
                ExecuteScalar(qDel);
                return 0;
            } 
            else
            {
                string uid = Guid.NewGuid().ToString();

                // Only uid and createdAt are written into the text; the warning id, name and bytes
                // go as parameters, so quotes and binary data need no escaping. Slot {1} is filled
                // with the parameter name @documentBytes.
                string sql = string.Format("INSERT INTO WarningsDocuments (idWarningsDocuments, [idWarnings], [documentName], [documentBytes], createdAt) VALUES ('{0}', @idWarnings, @documentName, {1}, '{2}')", uid, "@documentBytes", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
                
                // The VarBinary size is set to the file length, so the whole array is sent.
                SqlParameter sqlParameter = new SqlParameter("@documentBytes", SqlDbType.VarBinary, file.Length);
                try
                {
                    sqlParameter.Value = file;

                    using (SqlCommand command = new SqlCommand(sql))
                    {
                        command.Parameters.Add(sqlParameter);
                        command.Parameters.AddWithValue("@idWarnings", idWarnings ?? string.Empty);
                        command.Parameters.AddWithValue("@documentName", filename ?? string.Empty);
                        // Employee rows are written only after the document insert returns; an
                        // exception from either step is logged with the SQL and turns into -1.
                        this.ExecuteNonQuery(command);
                    }

                    AddWarningsDocumentsEmployees(dtEmployees, uid);
                }
                catch (Exception ex)
                {
                    Log.Info(sql);
                    Log.Error("Error addWarningsDocuments!", ex);
                    return -1;
                }

                return 0;
            }
        }
        /// <summary>
        /// Soft-deletes one document by its own id; its WarningsDocumentsEmployees rows are left as
        /// they are.
        /// </summary>
        public void deleteWarningsDocuments(string idWarningsDocuments)
        {
            string qDel = string.Format("UPDATE WarningsDocuments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idWarningsDocuments = '{0}'", SqlText(idWarningsDocuments), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(qDel);
        }
        /// <summary>
        /// Returns the live documents of a warning, bytes included; unlike most readers here it
        /// returns null without logging.
        /// </summary>
        public DataTable getWarningsDocumentsByWarning(string idWarnings)
        {
            string consulta = string.Format("SELECT idWarningsDocuments, idWarnings, documentBytes, documentName FROM WarningsDocuments WHERE deletedAt IS NULL AND idWarnings = '{0}' ", SqlText(idWarnings));
            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns one live document, bytes included, by its own id, or null without logging.
        /// </summary>
        public DataTable getWarningsDocumentsById(string idWarningsDocuments)
        {
            string consulta = string.Format("SELECT idWarningsDocuments, idWarnings, documentBytes, documentName FROM WarningsDocuments WHERE deletedAt IS NULL AND idWarningsDocuments = '{0}' ", SqlText(idWarningsDocuments));
            DataSet ds = GetFromDB(consulta);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            return null;
        }

        /// <summary>
        /// One INSERT per employee row, each with a fresh GUID and download and readed set to '0';
        /// the ExecuteScalar result for the batch is returned as is.
        /// </summary>
        private int AddWarningsDocumentsEmployees(DataTable employeesIds, string idWarningsDocuments)
        {
            string consulta = string.Empty;

            for (int i = 0; i < employeesIds.Rows.Count; i++)
            {
                consulta += string.Format("INSERT INTO WarningsDocumentsEmployees (id, idWarningsDocuments, idEmployees, download, readed, createdAt) VALUES ('{0}', '{1}', '{2}', '0', '0', '{3}');",
                    Guid.NewGuid(),
                    SqlText(idWarningsDocuments),
                    SqlText(employeesIds.Rows[i]["idEmployees"]),
                    SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            }

            return ExecuteScalar(consulta);
        }

        /// <summary>
        /// Marks one WarningsDocumentsEmployees row, chosen by its id, as downloaded now, and sets
        /// updatedAt too.
        /// </summary>
        public int UpdateWarningsDocumentsEmployeesDownload(string id)
        {
            return ExecuteScalar("SET DATEFORMAT ymd UPDATE WarningsDocumentsEmployees SET download = '1', dateDownload = '"+ SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE id = '" + SqlText(id) + "'");
        }
        /// <summary>
        /// Marks one WarningsDocumentsEmployees row, chosen by its id, as read now, and sets
        /// updatedAt too.
        /// </summary>
        public int UpdateWarningsDocumentsEmployeesReaded(string id)
        {
            return ExecuteScalar("SET DATEFORMAT ymd UPDATE WarningsDocumentsEmployees SET readed = '1', dateReaded = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE id = '" + SqlText(id) + "'");
        }

        /// <summary>
        /// Marks one EmployeeWarnings row as read, keyed by idEmployeeWarnings as returned by
        /// GetWarningsByDateAndEmployee.
        /// </summary>
        public int UpdateWarningsEmployeesReaded(string idEmployeeWarnings)
        {
            return ExecuteScalar("SET DATEFORMAT ymd UPDATE EmployeeWarnings SET readed = '1', dateReaded = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE idEmployeeWarnings = '" + SqlText(idEmployeeWarnings) + "'");
        }

        /// <summary>
        /// Returns the live tracking rows for one document and one employee.
        /// </summary>
        public DataTable GetWarningsDocumentsEmployees(string idWarningsDocuments, string idEmployees)
        {
            string consulta = "SET DATEFORMAT ymd SELECT * FROM WarningsDocumentsEmployees WHERE deletedAt IS NULL AND idWarningsDocuments = '" + SqlText(idWarningsDocuments) + "' AND idEmployees = '" + SqlText(idEmployees) + "' ";

            return GetFromDBDataTable(consulta, 0);
        }

        /// <summary>
        /// Builds a read and download report. listIdWarnings and listIdEmployees are placed inside
        /// IN (...) as given, so they must already be comma-separated quoted ids such as 'a','b';
        /// an empty listIdEmployees drops the employee filter. Only enabled employees with
        /// typeOfApproval 0, 3 or 4 appear.
        /// </summary>
        public DataTable GetWarningsDocumentsEmployeesByWarnings(string listIdWarnings, string listIdEmployees, DateTime startDate, DateTime endDate)
        {
            string employeeCond = "";

            if (!string.IsNullOrEmpty(listIdEmployees))
            {
                employeeCond = " AND wde.idEmployees in (" + listIdEmployees + ")";
            }

            // The first SELECT gives one row per document and employee, kept when createdAt,
            // dateDownload or dateReaded falls in the range. The second covers warnings with no
            // live documents, using EmployeeWarnings with documentName '' and download 'FALSE'.
            // UNION merges both and drops duplicate rows before ordering by title, documentName
            // and number.
            string consulta = @"SET DATEFORMAT ymd
            SELECT w.title, wd.documentName, wde.download, wde.dateDownload, wde.readed, wde.dateReaded, e.number, e.name, d.name as department
            FROM Warnings w, WarningsDocuments wd, WarningsDocumentsEmployees wde, Employees e, Department d
            WHERE w.deletedAt IS NULL AND wd.deletedAt IS NULL AND wde.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND e.enable = 'True' AND(e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
            AND w.idWarnings = wd.idWarnings AND wd.idWarningsDocuments = wde.idWarningsDocuments AND wde.idEmployees = e.idEmployees AND e.idDepartment = d.idDepartment
            AND w.idWarnings IN (" + listIdWarnings + ") " + employeeCond + " AND (wde.createdAt BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")
            + "' OR wde.dateDownload BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")
            + "' OR wde.dateReaded BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"')
            
            UNION 
            
            SELECT w.title, '' as documentName, 'FALSE' as download, NULL as dateDownload, wde.readed, wde.dateReaded, e.number, e.name, d.name as department
            FROM Warnings w, EmployeeWarnings wde, Employees e, Department d
            WHERE w.deletedAt IS NULL AND wde.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL
            AND e.enable = 'True' AND(e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
            AND w.idWarnings = wde.idWarnings AND wde.idEmployees = e.idEmployees AND e.idDepartment = d.idDepartment AND w.idWarnings NOT IN (SELECT idWarnings FROM WarningsDocuments WHERE deletedAt IS NULL)
            AND w.idWarnings IN (" + listIdWarnings + ") " + employeeCond + " AND (wde.createdAt BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss")
            + "' OR wde.dateReaded BETWEEN '" + SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss") + "' AND '" + SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss") + @"')

            ORDER BY title, documentName, number";

            return GetFromDBDataTable(consulta, 0);
        }

        /// <summary>
        /// Returns live warnings whose stored employee is idEmployees or that have a live link to
        /// that employee, with SendToMe fixed at 'TRUE', ordered by publishDate then title.
        /// </summary>
        public DataTable GetWarningsByEmployee(string idEmployees)
        {
			string consulta = "SET DATEFORMAT ymd SELECT *, 'TRUE' as SendToMe FROM Warnings WHERE deletedAt IS NULL AND (idEmployees = '" + SqlText(idEmployees) + "' OR (idWarnings in (SELECT idWarnings FROM EmployeeWarnings WHERE deletedAt IS NULL AND idEmployees = '" + SqlText(idEmployees) + "'))) ORDER BY publishDate, title ";

			return GetFromDBDataTable(consulta, 0);
        }
    }
}
