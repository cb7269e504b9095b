/*
 * Reads and writes employees' skills and the skills linked to scale services. It builds SQL text
 * by formatting quote-doubled parameters and runs it through the base class's GetFromDB and
 * ExecuteScalar. Links are soft-deleted by stamping deletedAt, and the link queries keep only rows
 * with deletedAt IS NULL. The update methods replace a whole set: they stamp every live link of an
 * employee or service as deleted, then insert one new row per id. The "not working" lookups
 * subtract scheduled employees from skill holders, either in SQL with NOT EXISTS or by fetching
 * two tables and filtering in memory.
 */
using System;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Collections.Generic;
using time.track.utils.Shared;

namespace Data
{
    public class Skills : MainObject
    {

        /// <summary>
        /// SQL templates filled by string.Format; every {0} id sits inside single quotes, so
        /// callers pass values through Escape before formatting.
        /// </summary>
        private readonly string SQL_Get_SkillByEmployee = "SELECT s.idSkill,s.name, empS.recicleDate FROM Skill as s, EmployeeSkill as empS Where s.deletedAt IS NULL AND empS.deletedAt IS NULL AND s.idSkill=empS.idSkill and empS.idEmployee= '{0}'";
        private readonly string SQL_Get_AllSkills = "SELECT s.idSkill,s.name FROM Skill as s WHERE deletedAt IS NULL ";
        private readonly string SQL_Get_SkillsByService = "SELECT s.idSkill,s.name FROM Skill as s, ScalesServicesSkills as sss WHERE s.deletedAt IS NULL AND sss.idSkill=s.idSkill AND sss.id_scalesServices= '{0}'";
        private readonly string SQL_Get_EmployeeBySkill = "SELECT idEmployees,number,name,idDepartment,idProfile,initials,id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee AND es.idSkill= '{0}'";
        /// <summary>
        /// {2} and {3} receive timestamps already turned into "yyyy-MM-dd HH:mm:ss" text, not
        /// DateTime values.
        /// </summary>
        private readonly string SQL_Insert_Skill =  "INSERT INTO EmployeeSkill (idSkill,idEmployee,recicleDate, createdAt) VALUES ('{0}', '{1}', '{2}', '{3}')";
        private readonly string SQL_Insert_Skill_Service =  "INSERT INTO ScalesServicesSkills ([idSkill],[id_ScalesServices], createdAt) VALUES ('{0}', '{1}', '{2}')";
        /// <summary>
        /// {1} is the deletion time and {0} the owner id, so the format arguments must stay id
        /// first, time second. Only live rows are stamped, which keeps an earlier deletedAt from
        /// being overwritten.
        /// </summary>
        private readonly string SQL_Del_SkillOfEmployee = "UPDATE EmployeeSkill SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idEmployee='{0}' ";
        private readonly string SQL_Del_SkillOfService = "UPDATE ScalesServicesSkills SET deletedAt = '{1}' WHERE deletedAt IS NULL AND id_ScalesServices='{0}' ";

        /// <summary>
        /// Hands the connection string to SetConnection from the base class; the queries below run
        /// through the base class's GetFromDB and ExecuteScalar.
        /// </summary>
        public Skills(string conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Null is returned unchanged, and string.Format then renders it as an empty
        /// string.
        /// </summary>
        private static string Escape(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the employee's whole skill set: all live links are soft-deleted first, then
        /// each skill is inserted with the date at the same index. recicleDates must hold at least
        /// as many entries as idSills, or indexing throws after the deletion has already run. An
        /// empty list just clears the set. The result is always 0.
        /// </summary>
        public int UpdateEmpSkill(string idEmp, List<string> idSills, List< DateTime > recicleDates)
        {
            int value = this.DelSkillsOfEmployee(idEmp);
            for (int i =0; i<idSills.Count; i++)
                value = this.InsertSkill(idSills[i], idEmp, recicleDates[i]);

            return value;
        }

        /// <summary>
        /// Same replace-all pattern for a service's skills, without dates; always returns 0.
        /// </summary>
        public int UpdateServSkill(string idServ, List<string> idSills)
        {
            int value = this.DelSkillsOfService(idServ);
            for (int i = 0; i < idSills.Count; i++)
                value = this.InsertSkillService(idSills[i], idServ);
            return value;
        }
        /// <summary>
        /// Collects the skillID column as strings; a failed query yields an empty list. With all
        /// set, the underlying CROSS JOIN repeats every skill once per live link of the service, so
        /// 2 links and 5 skills give 10 entries.
        /// </summary>
        public List<string> GetRequestedSkills(string idScalesServices, bool all)
        {
            List<string> result = new List<string>();

            DataTable dataTable = this.DBGetRequestedServiceSkills(idScalesServices, all);
            if (dataTable == null)
                return result;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                result.Add(dataRow["skillID"].ToString());
            }
            dataTable.Dispose();

            return result;
        }

        public DataTable GetEmployeeBySkill(string idSkill)
        {
            string query = string.Format(this.SQL_Get_EmployeeBySkill, Escape(idSkill));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select Devices!");
            return null;
        }

        /// <summary>
        /// Skill holders with no live Scale row whose date equals the given moment to the second; a
        /// Scale row at another time of the same day does not exclude them. DISTINCT folds repeated
        /// EmployeeSkill links into one row.
        /// </summary>
        public DataTable GetEmployeeBySkillNotWorking(string idSkill, DateTime date)
        {
            string query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es " +
                "WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee AND es.idSkill= '{0}' AND NOT EXISTS (SELECT 1 FROM Scale sc WHERE sc.deletedAt IS NULL AND sc.idEmployees=e.idEmployees AND sc.date = '{1}')";
            query = string.Format(query, Escape(idSkill), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select!");
            return null;
        }

        /// <summary>
        /// Runs the same query as GetEmployeeBySkillNotWorking with the same arguments, so both
        /// return the same rows.
        /// </summary>
        public DataTable GetEmployeeNotWorkingSkill(string idSkill, DateTime date)
        {
            string query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es " +
                "WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee AND es.idSkill= '{0}' AND NOT EXISTS (SELECT 1 FROM Scale sc WHERE sc.deletedAt IS NULL AND sc.idEmployees=e.idEmployees AND sc.date = '{1}')";
            query = string.Format(query, Escape(idSkill), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select!");
            return null;
        }

        /// <summary>
        /// Skill holders with no live Scale row on any date at all; no date is checked. Two queries
        /// are fetched and the second is subtracted from the first in memory.
        /// </summary>
        public DataTable GetEmployeeNotWorkingSkillNoDate(string idSkill)
        {
            // Starts as an empty table so a failed query leaves zero rows to scan rather than a
            // null.
            DataTable subTablaSkill = new DataTable();
            string query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es " +
                "WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee AND es.idSkill= '{0}'";
            query = string.Format(query, Escape(idSkill));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    subTablaSkill = ds.Tables[0];
                }
            }

            DataTable subTablaScale = new DataTable();
            query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, Scale sc " +
                "WHERE sc.deletedAt IS NULL AND sc.idEmployees=e.idEmployees";
            ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    subTablaScale = ds.Tables[0];
                }
            }

            // Copy followed by Clear keeps only the column schema of the scale query. Rows are
            // added by ItemArray position, so both SELECT lists must keep the same columns in the
            // same order.
            DataTable result = subTablaScale.Copy();
            result.Clear();
            if (subTablaSkill != null && subTablaScale != null)
            {
                for (int n = 0; n < subTablaSkill.Rows.Count; n++)
                {
                    bool encontrado = false;
                    // Compares idEmployees as strings and stops at the first match; the cost is
                    // holders times scheduled employees comparisons.
                    for (int br = 0; br < subTablaScale.Rows.Count; br++)
                    {
                        if (subTablaScale.Rows[br]["idEmployees"].ToString() == subTablaSkill.Rows[n]["idEmployees"].ToString())
                        {
                            encontrado = true;
                            break;
                        }
                    }
                    if (!encontrado)
                    {
                        result.Rows.Add(subTablaSkill.Rows[n].ItemArray);
                    }
                }
            }
            
            return result;
        }

        /// <summary>
        /// Employees holding any live skill but with no live Scale row at exactly the given moment.
        /// For example, holders A, B, C with only B scheduled at that moment yield A and C.
        /// </summary>
        public DataTable GetEmployeeNotWorkingAnySkill(DateTime date)
        {
            DataTable subTablaEmp = new DataTable();
            string query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es " +
                "WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee";
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    subTablaEmp = ds.Tables[0];
                }
            }

            DataTable subTablaSc = new DataTable();
            query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, Scale sc " +
                "WHERE sc.deletedAt IS NULL AND sc.idEmployees=e.idEmployees AND sc.date='{0}'";
            query = string.Format(query, SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"));
            ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    subTablaSc = ds.Tables[0];
                }
            }

            // Same schema rule as above: the result takes the scale query's columns, and employee
            // rows are added positionally.
            DataTable result = subTablaSc.Copy();
            result.Clear();
            if (subTablaEmp != null && subTablaSc != null)
            {
                for (int n = 0; n < subTablaEmp.Rows.Count; n++)
                {
                    bool encontrado = false;
                    for (int br = 0; br < subTablaSc.Rows.Count; br++)
                    {
                        if (subTablaSc.Rows[br]["idEmployees"].ToString() == subTablaEmp.Rows[n]["idEmployees"].ToString())                       
                        {
                            encontrado = true;
                            break;
                        }
                    }
                    if (!encontrado)
                    {
                        result.Rows.Add(subTablaEmp.Rows[n].ItemArray);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// All employees with at least one live skill link; no Scale check is made.
        /// </summary>
        public DataTable GetEmployeeNotWorkingAnySkillNoDate()
        {
            string query = "SELECT distinct(e.idEmployees),number,name,idDepartment,idProfile,initials, e.id_ScalesServices,idSuperior FROM Employees e, EmployeeSkill es WHERE es.deletedAt IS NULL AND e.idEmployees=es.idEmployee";
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Returns idSkill, name and recicleDate for each live link whose skill is also live.
        /// </summary>
        public DataTable GetSkillByEmployee(string idEmp)
        {
            string query = string.Format(this.SQL_Get_SkillByEmployee, Escape(idEmp));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetAllSkills()
        {
            // With no arguments the template is returned unchanged; it contains no placeholders.
            string query = string.Format(this.SQL_Get_AllSkills);
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select !");
            return null;
        }

        public DataTable GetAllSkillsByService(string idServ)
        {
            string query = string.Format(this.SQL_Get_SkillsByService, Escape(idServ));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Maps idSkill to name. Dictionary.Add throws ArgumentException if a skill id repeats,
        /// e.g. when one skill has two live links to the service. A failed query returns an empty
        /// dictionary without logging.
        /// </summary>
        public Dictionary<string, string> GetSkillsDictByService(string idServ)
        {
            DataTable dt = null;
            Dictionary<string, string> result = new Dictionary<string, string>();
            string query = string.Format(this.SQL_Get_SkillsByService, Escape(idServ));
            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
            }

            if (dt != null)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                    result.Add(dt.Rows[n]["idSkill"].ToString(), dt.Rows[n]["name"].ToString());
            }

            return result;
        }

        /// <summary>
        /// recicleDate is formatted to the second and createdAt is taken from the current time. The
        /// scalar result is discarded, so 0 is returned whether or not the insert took effect.
        /// </summary>
        public int InsertSkill(string idSkill, string idEmployee, DateTime recicleDate)
        {
            string query = string.Format(this.SQL_Insert_Skill,
                                         Escape(idSkill),
                                         Escape(idEmployee),
                                         SharedUtils.DateTimeToString(recicleDate, "yyyy-MM-dd HH:mm:ss"),
                                         SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            this.ExecuteScalar(query, false, false);

            return 0;
        }

        /// <summary>
        /// Used only by UpdateServSkill; the result is discarded and 0 is returned the same way.
        /// </summary>
        private int InsertSkillService(string idSkill, string idServ)
        {
            string query = string.Format(this.SQL_Insert_Skill_Service,
                                         Escape(idSkill),
                                         Escape(idServ),
                                         SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            this.ExecuteScalar(query, false, false);

            return 0;
        }

        /// <summary>
        /// Without all, the inner join gives one row per live link with its skill's name. With all,
        /// the CROSS JOIN pairs each live link with every Skill row, deleted skills included, so
        /// skillID no longer matches ssk.idSkill. The id is concatenated directly into the text
        /// after Escape.
        /// </summary>
        public DataTable DBGetRequestedServiceSkills(string idScalesServices, bool all)
        {
            string query;
            if (all)
                query = "  SELECT     ssk.idScalesServicesSkills, ssk.idSkill, ssk.id_ScalesServices, s.name AS 'skillName', s.idSkill AS 'skillID' " +
                        "FROM ScalesServicesSkills AS ssk CROSS JOIN Skill AS s " +
                        "WHERE ssk.deletedAt IS NULL AND (ssk.id_ScalesServices = '" + Escape(idScalesServices) + "')";
            else
                query = "SELECT     ssk.idScalesServicesSkills, ssk.idSkill, ssk.id_ScalesServices, s.name AS 'skillName', s.idSkill AS 'skillID' " +
                        "FROM ScalesServicesSkills AS ssk JOIN Skill s on(s.idSkill=ssk.idSkill) " +
                        "WHERE ssk.deletedAt IS NULL AND (ssk.id_ScalesServices = '" + Escape(idScalesServices) + "')";

            DataSet ds = this.GetFromDB(query);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }

            Log.Info(query);
            Log.Error("Error select !");
            return null;
        }

        /// <summary>
        /// Soft-deletes every live skill link of the employee with the current time. It is public,
        /// so calling it alone leaves the employee with no live skills.
        /// </summary>
        public int DelSkillsOfEmployee(string idEmp)
        {
            string query = string.Format(this.SQL_Del_SkillOfEmployee, Escape(idEmp), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            this.ExecuteScalar(query, false, false);
            return 0;
        }

        /// <summary>
        /// Used only by UpdateServSkill to clear a service's live links before reinserting them.
        /// </summary>
        private int DelSkillsOfService(string idServ)
        {
            string query = string.Format(this.SQL_Del_SkillOfService, Escape(idServ), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            this.ExecuteScalar(query, false, false);
            return 0;
        }
    }
}
