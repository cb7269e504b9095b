/*
 * Reads and writes employee time-balance tables in SQL Server: per-day real-time entries with
 * monthly per-type totals, daily resume rows with approval, lock and justification flags, monthly
 * balances, and manual adjustments for hours and compensatory break. Each method formats its
 * values into a SQL string, passing strings through EscapeSql and dates through
 * SharedUtils.DateTimeToString as "yyyy-MM-dd HH:mm:ss". It then runs that string through
 * GetFromDB or ExecuteScalar, inherited from MainObject, which needs the connection given to the
 * constructor. Deletes are soft: they stamp deletedAt with the current time, and every SELECT
 * keeps only rows whose deletedAt is NULL. InsertHourBalanceDate is the one method that chains the
 * others, reading and rewriting the monthly total around each change to a day's entry.
 */
using System;
using System.Data;
using time.track.utils;
using System.Linq;
using Newtonsoft.Json;
using time.track.utils.Shared;

namespace Data
{
    /// <summary>
    /// Declares no fields of its own; the connection set by the constructor is held through
    /// MainObject, so one instance serves every table below.
    /// </summary>
    public class HoursPackageRealTime : MainObject
    {
        /// <summary>
        /// The connection string goes to SetConnection first, since every query method below runs
        /// through the base class.
        /// </summary>
        public HoursPackageRealTime(string conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubles each single quote, so a value like it's becomes it''s and stays inside the
        /// quoted SQL literal it is formatted into. A null stays null, and string.Format or
        /// concatenation then writes nothing, leaving an empty '' literal in the query.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Records nMinutes of one type for an employee on a date and keeps the month's per-type
        /// total in HoursPackageRealTimeResume in step. Each total is recalculated as the stored
        /// month total, minus what the day's old entry contributed, plus the new minutes, and
        /// written back with UpdateHourPackageRealResumeOfEmpAndTypeDB. Returns 1 once a branch has
        /// run, and -1 only when the day lookup gives back null.
        /// </summary>
        public int InsertHourBalanceDate(string idEmployee, string idType, DateTime date, int nMinutes)
        {

            int r = -1;
            // The month total row for the incoming type is created with Total 0 when missing,
            // because the later total update matches by employee, type, year and month and would
            // change nothing if no such row existed.
            DataTable dtHourBalanceResume = GetRealHourBalanceByEmployeeTotalByTypeDT(idEmployee, idType, date);
            if (dtHourBalanceResume.Rows.Count < 1)
                InsertHourPackageRealTimeResumeDB(idEmployee, idType, 0, date);

            // The lookup compares the full timestamp, so a day entry is found only when callers
            // pass the same time of day each time they write it; only the first matching row is
            // used below.
            DataTable dtBalance = GetRealHourBalanceByEmployeeDate(idEmployee, date);
            
            if (dtBalance != null)
            {
                
                if (dtBalance.Rows.Count > 0) // si encuentra registros del día
                {
                    // The type already stored for the day decides the branch: the same type means
                    // editing in place, and a different type means moving the minutes from one
                    // monthly total to another.
                    string existingType = dtBalance.Rows[0]["idType"].ToString();
                    if (existingType == idType) //update del mismo type
                    {
                        // Worked example: month total 300, day row currently 60, new nMinutes 90,
                        // giving 300 - 60 + 90 = 330; the day row then holds 90 and the total 330.
                        int newTotalResumeByType =
                            GetRealHourBalanceByEmployeeTotalByTypeAndDate(idEmployee, idType, date);
                        newTotalResumeByType -= Convert.ToInt32(dtBalance.Rows[0]["nMinutes"]);
                        newTotalResumeByType += nMinutes;

                        UpdateHourPackageRealDB(dtBalance.Rows[0]["idHoursPackageRealTime"].ToString(), idEmployee,
                            idType, date, nMinutes);
                        UpdateHourPackageRealResumeOfEmpAndTypeDB(idEmployee, idType, newTotalResumeByType, date);

                        r = 1;
                    }
                    else //delete y insert de nuevo registro del nuevo type
                    {
                        // The old type's month total first loses the day's previous minutes, e.g.
                        // 200 - 60 = 140, before that day row is soft-deleted.
                        int newTotalResumeByType =
                            GetRealHourBalanceByEmployeeTotalByTypeAndDate(idEmployee, existingType, date);
                        newTotalResumeByType -= Convert.ToInt32(dtBalance.Rows[0]["nMinutes"]);
                        UpdateHourPackageRealResumeOfEmpAndTypeDB(idEmployee, existingType, newTotalResumeByType, date);

                        // The old row is soft-deleted and a fresh row with a new GUID is inserted
                        // instead of changing the type in place, so the previous entry stays in
                        // the table with its deletedAt stamp.
                        DeleteHourPackageRealDB(dtBalance.Rows[0]["idHoursPackageRealTime"].ToString());
                        InsertHourPackageRealTimeDB(idEmployee, idType, date, nMinutes);

                        // The new type's total is read after the insert; the insert touches only
                        // HoursPackageRealTime, so this is the month total before the new minutes,
                        // e.g. 120 with nMinutes 45 is written back as 165.
                        int newTotalResumeByType2 =
                            GetRealHourBalanceByEmployeeTotalByTypeAndDate(idEmployee, idType, date);
                        UpdateHourPackageRealResumeOfEmpAndTypeDB(idEmployee, idType, newTotalResumeByType2 + nMinutes, date);
                        
                        r = 1;
                    }
                    
                }
                else //si no encuentra registros del día
                {
                    // With no entry for that day, a new row is inserted and the month total,
                    // created as 0 above if it was missing, grows by nMinutes, e.g. 0 + 90 = 90.
                    InsertHourPackageRealTimeDB(idEmployee, idType, date, nMinutes);

                    int newTotalResumeByType =
                        GetRealHourBalanceByEmployeeTotalByTypeAndDate(idEmployee, idType, date);

                    UpdateHourPackageRealResumeOfEmpAndTypeDB(idEmployee, idType, newTotalResumeByType + nMinutes,
                        date);


                    r = 1;
                }

            }
            return r;
        }

        /// <summary>
        /// Returns the employee's live day entries whose date equals the given timestamp to the
        /// second. The first table is returned straight from the DataSet, without the null and
        /// empty checks that the readers further down use.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeDate(string idEmployee, DateTime date)
        {
            string sql = string.Format(
                @"SELECT   idHoursPackageRealTime, idEmployees, idType, date, nMinutes
                  FROM HoursPackageRealTime
                  WHERE deletedAt IS NULL AND date='{0}' and idEmployees='{1}'"

            , SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Both bounds are inclusive (&gt;= and &lt;=) and compared as full timestamps, so an end
        /// date at midnight leaves out entries made later that day.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeBetweenDate(string idEmployee, DateTime dateInit, DateTime dateEnd)
        {
            string sql = string.Format(
                @"SELECT   idHoursPackageRealTime, idEmployees, idType, date, nMinutes
                  FROM HoursPackageRealTime
                  WHERE deletedAt IS NULL AND date>='{0}' and date<='{1}' and idEmployees='{2}'"

            , SharedUtils.DateTimeToString(dateInit, "yyyy-MM-dd HH:mm:ss") 
            , SharedUtils.DateTimeToString(dateEnd, "yyyy-MM-dd HH:mm:ss")
            , EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Same exact-timestamp match as GetRealHourBalanceByEmployeeDate, narrowed to one type.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeDateType(string idEmployee, DateTime date, string idType)
        {
            string sql = string.Format(
                @"SELECT   idHoursPackageRealTime, idEmployees, idType, date, nMinutes
                  FROM HoursPackageRealTime
                  WHERE deletedAt IS NULL AND date='{0}' and idEmployees='{1}' and idType='{2}'"

                , SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), EscapeSql(idEmployee), EscapeSql(idType));

            DataSet ds = GetFromDB(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// The GUID key is created here and returned, so the caller can refer to the new row
        /// without reading it back; createdAt comes from SharedUtils.DateTimeNowToString rather
        /// than the database clock.
        /// </summary>
        public string InsertHourPackageRealTimeDB(string idEmployee, string idType, DateTime date, int nMinutes)
        {
            string id = Guid.NewGuid().ToString();

            // "set dateformat ymd" runs in the same batch, so SQL Server reads the formatted date
            // literal as year-month-day whatever the session's language settings are. nMinutes is
            // written as a quoted literal and left to the server to convert.
            string sql = string.Format(
                    @"set dateformat ymd 
                    INSERT INTO HoursPackageRealTime (idHoursPackageRealTime, [idEmployees],[idType],[date],[nMinutes], createdAt)
                    VALUES ('{0}','{1}','{2}','{3}','{4}', '{5}')"
                   , id, EscapeSql(idEmployee), EscapeSql(idType), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), nMinutes
                   , SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss")
                   );
            // The ExecuteScalar result is ignored, and the generated id is returned whether or not
            // the insert succeeded.
            ExecuteScalar(sql, false, false);
            return id;
        }

        /// <summary>
        /// Rewrites employee, type, date and minutes of the row chosen by its id, and returns the
        /// int result of ExecuteScalar unchanged.
        /// </summary>
        public int UpdateHourPackageRealDB(string id, string idEmployee, string idType, DateTime date, int nMinutes)
        {
            // The placeholders are out of order: {4} is the row id in the WHERE clause and {5} the
            // updatedAt timestamp, matching the argument list below.
            string sql = string.Format(
                    @"set dateformat ymd 
                    UPDATE HoursPackageRealTime
                    SET [idEmployees] = '{0}', [idType] = '{1}', [date] = '{2}', [nMinutes] = '{3}', updatedAt = '{5}'
                    WHERE idHoursPackageRealTime = '{4}'"

                   , EscapeSql(idEmployee), EscapeSql(idType), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), nMinutes
                    ,EscapeSql(id), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss")
                   );
            return ExecuteScalar(sql, false, false);
        }

        /// <summary>
        /// Soft delete: the deletedAt IS NULL guard keeps the first deletion time if the same id is
        /// deleted twice. Returns 1 whether or not a row matched.
        /// </summary>
        public int DeleteHourPackageRealDB(string id)
        {
            string sql = string.Format("UPDATE HoursPackageRealTime SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idHoursPackageRealTime = '{0}' ", EscapeSql(id), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 1;
        }

        /// <summary>
        /// Returns the month-total rows for employee and type in the year and month of date; the
        /// day and time of date play no part. An empty table is what makes InsertHourBalanceDate
        /// create the row.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeTotalByTypeDT(string idEmployee, string type, DateTime date)
        {
            string sql = string.Format(
                @"SELECT   idHoursPackageRealResume, idEmployees, idType, Total
                  FROM HoursPackageRealTimeResume
                  WHERE deletedAt IS NULL AND idEmployees = '{0}' and idType= '{1}' and year= '{2}' and month= '{3}'"

            , EscapeSql(idEmployee),EscapeSql(type), date.Year, date.Month
            );

            DataSet ds = GetFromDB(sql);
            return ds.Tables[0];
        }
        
        /// <summary>
        /// Sums Total over every month for one employee and type. Here the type is an int,
        /// formatted into the quoted literal, while the other methods take it as a string.
        /// </summary>
        public int GetRealHourBalanceByEmployeeTotalByType(string idEmployee, int type)
        {
            String sql = string.Format(
                @"SELECT     idEmployees, SUM(Total) AS Total
                  FROM HoursPackageRealTimeResume
                  WHERE deletedAt IS NULL AND (idEmployees = '{0}') AND (idType = '{1}')
                  GROUP BY idEmployees"

                     , EscapeSql(idEmployee), type
            );

            DataSet ds = GetFromDB(sql);
            // Grouping by employee makes SQL return no row at all when nothing matches, instead of
            // one NULL sum, so the Rows.Count check is what yields 0.
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                return Convert.ToInt32(ds.Tables[0].Rows[0]["Total"]);
            return 0;
        }

        /// <summary>
        /// Month-scoped version of the sum above; InsertHourBalanceDate reads it as the current
        /// total before each total update. With one live row per employee, type and month, the sum
        /// is just that row's Total.
        /// </summary>
        public int GetRealHourBalanceByEmployeeTotalByTypeAndDate(string idEmployee, string type, DateTime date)
        {
            String sql = string.Format(
                @"SELECT     idEmployees, SUM(Total) AS Total
                  FROM HoursPackageRealTimeResume
                  WHERE deletedAt IS NULL AND (idEmployees = '{0}') AND (idType = '{1}') AND year='{2}' AND month='{3}'
                  GROUP BY idEmployees"

                     , EscapeSql(idEmployee), EscapeSql(type), date.Year, date.Month
            );

            DataSet ds = GetFromDB(sql);
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                return Convert.ToInt32(ds.Tables[0].Rows[0]["Total"]);
            return 0;
        }

        /// <summary>
        /// Returns every live month-total row of the employee across all types and months.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeTotal(string idEmployee)
        {
            string sql = string.Format(
                @"SELECT   idHoursPackageRealResume, idEmployees, idType, Total
                  FROM HoursPackageRealTimeResume
                  WHERE deletedAt IS NULL AND idEmployees = '{0}'"

            , EscapeSql(idEmployee)
            );

            DataSet ds = GetFromDB(sql);
            return ds.Tables[0];
        }

        /// <summary>
        /// Creates a month-total row; year and month come from date, and nMinutes becomes the
        /// starting Total. Returns the new GUID.
        /// </summary>
        public string InsertHourPackageRealTimeResumeDB(string idEmployee, string idType, int nMinutes, DateTime date)
        {
            string id = Guid.NewGuid().ToString();

            string sql = string.Format(
                 @"INSERT INTO [HoursPackageRealTimeResume] (idHoursPackageRealResume, [idEmployees], [idType], [Total], [year], [month], createdAt)
                  VALUES ('{0}','{1}','{2}','{3}','{4}','{5}', '{6}')"
                  , id, EscapeSql(idEmployee), EscapeSql(idType), nMinutes, date.Year, date.Month, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss")
                  )
                    ;
            ExecuteScalar(sql, false, false);

            return id;
        }

        /// <summary>
        /// Sets employee, type and Total of the row with that id, and returns the id it was given
        /// rather than a database result.
        /// </summary>
        public string UpdateHourPackageRealResumeDB(string id, string idEmployee, string idType, int nMinutes)
        {
            string sql = string.Format(
                @"UPDATE HoursPackageRealTimeResume
                  SET [idEmployees] = '{0}',[idType] = '{1}',[Total] = '{2}', updatedAt = '{4}'
                  WHERE idHoursPackageRealResume='{3}'"
                , EscapeSql(idEmployee), EscapeSql(idType), nMinutes, EscapeSql(id), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"))
                ;
            ExecuteScalar(sql, false, false);
            return id;
        }

        /// <summary>
        /// Matches by employee, type, year and month rather than by id, so every row with that
        /// combination gets the same Total; the ExecuteScalar result is returned as text.
        /// </summary>
        public string UpdateHourPackageRealResumeOfEmpAndTypeDB(string idEmployee, string idType, int nMinutes, DateTime date)
        {
            string sql = string.Format(
                @"UPDATE HoursPackageRealTimeResume
                  SET  [Total] = '{2}', updatedAt = '{5}'
                  WHERE idEmployees='{0}' and idType='{1}' and year='{3}' and month='{4}'"
                , EscapeSql(idEmployee), EscapeSql(idType), nMinutes, date.Year, date.Month, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"))
                ;
            return ExecuteScalar(sql, false, false).ToString();
            
        }

        /// <summary>
        /// Same soft-delete pattern as DeleteHourPackageRealDB, applied to month-total rows.
        /// </summary>
        public int DeleteHourPackageRealResumeDB(string id)
        {
            string sql = string.Format("UPDATE HoursPackageRealTimeResume SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idHoursPackageRealResume = '{0}' ", EscapeSql(id), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 1;
        }

        /// <summary>
        /// Adds one daily resume row. The date is stored whole and also split into day, month and
        /// year columns, which GetHoursPackageResumeDay, DeleteHoursPackageResume and the monthly
        /// sums filter on.
        /// </summary>
        public string InsertHoursPackageResume(string idEmployee, int total, DateTime date, bool approved, string idTypeHourPackageReal, bool justificationByEmployee)
        {
            string id = Guid.NewGuid().ToString();

            // approved is concatenated through bool.ToString, giving True or False, while
            // justificationByEmployee goes through SharedUtils.BoolToInt; the readers compare both
            // columns with 'true' and 'false' and leave the conversion to SQL Server.
            string sql = @"INSERT INTO [HoursPackageResume] (idHoursPackageResume, [idEmployee], [total], [date], [day], [month], [year], createdAt, approved, idTypeHourPackageReal, justificationByEmployee)
                  VALUES ('" + id + "','" + EscapeSql(idEmployee) + "','" + total + "', '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + "', '" + date.Day + "', '" + date.Month + "', '" + date.Year + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', '" + approved + "', '" + EscapeSql(idTypeHourPackageReal) + "', '" + SharedUtils.BoolToInt(justificationByEmployee) + "')";
            // A negative ExecuteScalar result is reported as the string "-1"; any other result
            // returns the new GUID.
            if (ExecuteScalar(sql, false, false) < 0)
                return "-1";

            return id;
        }

        /// <summary>
        /// Soft-deletes one resume row by id and always returns 0.
        /// </summary>
        public int DeleteHoursPackageResumeById(string idHoursPackageResume)
        {
            string sql = string.Format("UPDATE HoursPackageResume SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idHoursPackageResume = '{0}' ", EscapeSql(idHoursPackageResume), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes every live resume row of the employee on the calendar day of date, found
        /// through the day, month and year columns, so the time part of date is ignored.
        /// </summary>
        public int DeleteHoursPackageResume(string idEmployee, DateTime date)
        {
            string sql = string.Format("UPDATE HoursPackageResume SET deletedAt = '{4}' WHERE deletedAt IS NULL AND idEmployee = '{0}' AND day = '{1}' AND month = '{2}' AND year = '{3}'", EscapeSql(idEmployee), date.Day, date.Month, date.Year, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Overwrites total and stamps updatedAt, matching the row by id only.
        /// </summary>
        public int UpdateHoursPackageResume(string idHoursPackageResume, int total)
        {
            string sql = "UPDATE HoursPackageResume SET total = '" + total + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Sets the type and the locked flag together in one statement.
        /// </summary>
        public int UpdateHoursPackageResumeTypeAndLocked(string idHoursPackageResume, string idTypeHourPackageReal, bool locked)
        {
            string sql = "UPDATE HoursPackageResume SET idTypeHourPackageReal = '" + EscapeSql(idTypeHourPackageReal) + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', locked = '" + SharedUtils.BoolToInt(locked) + "' WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// approved and the type are written together, so approving a row also fixes which type it
        /// counts under in the sums that filter on type.
        /// </summary>
        public int UpdateHoursPackageResumeApproved(string idHoursPackageResume, bool approved, string idTypeHourPackageReal)
        {
            string sql = "UPDATE HoursPackageResume SET approved = '" + SharedUtils.BoolToInt(approved) + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', idTypeHourPackageReal = '" + EscapeSql(idTypeHourPackageReal) + "' WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Saves the employee's justification answer and note. A false answer also locks the row,
        /// which takes it out of GetHoursPackageToJustificationByEmployee because that list shows
        /// only unlocked rows; a true answer leaves locked as it was.
        /// </summary>
        public int UpdateHoursPackageResumeJustificationAndNotesByEmployee(string idHoursPackageResume, bool justificationByEmployee, string notesByEmployee)
        {
            string locked = "";
            // The fragment starts with a comma, so it fits straight after the updatedAt assignment
            // in the SET list; when it is empty the statement is unchanged.
            if (justificationByEmployee == false)
            {
                locked = ", locked = '1'";
            }
            string sql = "UPDATE HoursPackageResume SET justificationByEmployee = '" + SharedUtils.BoolToInt(justificationByEmployee) + "', notesByEmployee = '" + EscapeSql(notesByEmployee) + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "'" + locked + " WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Returns justified resume rows of one employee between two timestamps, joined to
        /// Employees for name and number and sorted by date. Returns null after logging the SQL
        /// when the DataSet or its first table is missing.
        /// </summary>
        public DataTable GetHoursPackageResume(string idEmployee, DateTime startDate, DateTime endDate, bool onlyPackageHours, bool all)
        {
            string typeFilter = "";
            if (onlyPackageHours == true)
            {
                // onlyPackageHours keeps rows with no type or with the one fixed type id that the
                // monthly sums below also accept.
                typeFilter = " AND (hpr.idTypeHourPackageReal = '28e78659-e182-484f-9a16-3db0aaffd012' OR hpr.idTypeHourPackageReal IS NULL)";
            }

            string approvedFilter = "";
            if (all == false)
            {
                // Unless all is set, rows whose approved is false are dropped; rows approved
                // 'true' or not yet set (NULL) remain.
                approvedFilter = "AND (hpr.approved = 'true' OR hpr.approved IS NULL)";
            }

            // BETWEEN includes both ends at full precision, so an endDate at midnight excludes
            // that day's later rows; GetTotalHoursPackageFromEmployeeAndDate moves its end to
            // 23:59:59 for this reason.
            String sql = string.Format(
                @"SELECT hpr.idHoursPackageResume, hpr.idEmployee, hpr.total, hpr.date, hpr.day, hpr.month, hpr.year, hpr.approved, hpr.idTypeHourPackageReal, e.name, e.number, hpr.locked, hpr.manual, hpr.totalManual, hpr.justificationByEmployee, hpr.notesByEmployee FROM HoursPackageResume hpr, Employees e WHERE hpr.deletedAt IS NULL AND hpr.idEmployee = '{0}'AND hpr.date BETWEEN '{1}' AND '{2}' AND e.idEmployees = hpr.idEmployee AND hpr.justificationByEmployee = 'true' {3} {4} ORDER BY hpr.date ASC ",
                EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), typeFilter, approvedFilter);

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetHoursPackageToApprove");
            return null;
        }

        /// <summary>
        /// Lists justified rows still waiting for approval: approved must be exactly 'false', so
        /// rows whose approved is NULL do not appear.
        /// </summary>
        public DataTable GetHoursPackageToApprove(string idEmployee, DateTime startDate, DateTime endDate)
        {
            String sql = string.Format(
                @"SELECT hpr.idHoursPackageResume, hpr.idEmployee, hpr.total, hpr.date, hpr.day, hpr.month, hpr.year, e.name, e.number, hpr.locked, hpr.approved, hpr.totalManual, hpr.justificationByEmployee, hpr.notesByEmployee FROM HoursPackageResume hpr, Employees e WHERE hpr.deletedAt IS NULL AND hpr.idEmployee = '{0}'AND hpr.date BETWEEN '{1}' AND '{2}' AND hpr.approved = 'false' AND e.idEmployees = hpr.idEmployee AND hpr.justificationByEmployee = 'true' ",
                EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetHoursPackageToApprove");
            return null;
        }

        /// <summary>
        /// Lists rows the employee has not justified yet and that are not locked;
        /// UpdateHoursPackageResumeJustificationAndNotesByEmployee with false and
        /// UpdateHoursPackageResumeLocked with true both take a row out of this list.
        /// </summary>
        public DataTable GetHoursPackageToJustificationByEmployee(string idEmployee, DateTime startDate, DateTime endDate)
        {
            String sql = string.Format(
                @"SELECT hpr.idHoursPackageResume, hpr.idEmployee, hpr.total, hpr.date, hpr.day, hpr.month, hpr.year, e.name, e.number, hpr.locked, hpr.approved, hpr.totalManual, hpr.justificationByEmployee, hpr.notesByEmployee FROM HoursPackageResume hpr, Employees e WHERE hpr.deletedAt IS NULL AND hpr.idEmployee = '{0}'AND hpr.date BETWEEN '{1}' AND '{2}' AND hpr.justificationByEmployee = 'false' AND e.idEmployees = hpr.idEmployee AND hpr.locked = 'false' ",
                EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetHoursPackageToApprove");
            return null;
        }

        /// <summary>
        /// Returns all columns of the employee's live resume rows for the calendar day of date.
        /// </summary>
        public DataTable GetHoursPackageResumeDay(string idEmployee, DateTime date)
        {
            string sql = string.Format(
                @"SELECT * FROM HoursPackageResume WHERE deletedAt IS NULL AND idEmployee = '{0}'AND day = '{1}' AND month = '{2}' AND year = '{3}' ",
                EscapeSql(idEmployee), date.Day, date.Month, date.Year);

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetHoursPackageResumeDay");
            return null;
        }

        /// <summary>
        /// Returns the manual rows of one month that count toward the package: approved or unset,
        /// and untyped or of the fixed type. Unlike GetTotalHoursPackageFromMonthOfEmployee, no
        /// justification is required here.
        /// </summary>
        public DataTable GetHoursPackageManualFromMonthOfEmployee(string idEmployee, int month, int year)
        {
            string sql = string.Format(
                @"SELECT * FROM HoursPackageResume WHERE deletedAt IS NULL AND idEmployee = '{0}' AND month = '{1}' AND year = '{2}' AND (approved IS NULL OR approved = 'true' ) AND (idTypeHourPackageReal IS NULL OR idTypeHourPackageReal = '28e78659-e182-484f-9a16-3db0aaffd012' ) AND manual = 1 ",
                EscapeSql(idEmployee), month, year);
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromMonthOfEmployee: idEmployee  " + idEmployee + "  month " + month + "  year  " + year);
            return null;
        }

        /// <summary>
        /// Returns a one-row, one-column table with the month's summed total under the same
        /// approval and type rules, counting only justified rows. When nothing matches, SUM gives
        /// NULL, so the cell is DBNull and callers must check it before converting.
        /// </summary>
        public DataTable GetTotalHoursPackageFromMonthOfEmployee(string idEmployee, int month, int year, int day = -1)
        {
            string dayFilter = "";
            // The default -1 excludes no day; any other value leaves that day out, e.g. day 15
            // sums every other day of the month.
            if (day != -1) {
                dayFilter = string.Format("AND day <> '{0}'", day);
            }
            string sql = string.Format(
                @"SELECT SUM(total) FROM HoursPackageResume WHERE deletedAt IS NULL AND idEmployee = '{0}' AND month = '{1}' AND year = '{2}' AND (approved IS NULL OR approved = 'true' ) AND (idTypeHourPackageReal IS NULL OR idTypeHourPackageReal = '28e78659-e182-484f-9a16-3db0aaffd012' ) AND justificationByEmployee = 'true' {3} ",
                EscapeSql(idEmployee), month, year, dayFilter);
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromMonthOfEmployee: idEmployee  " + idEmployee + "  month " + month + "  year  " + year);
            return null;
        }

        /// <summary>
        /// All-time sum of the employee's justified rows, with no approval or type filter, returned
        /// as a one-cell table that holds DBNull when nothing matches.
        /// </summary>
        public DataTable GetTotalHoursPackageFromEmployee(string idEmployee)
        {
            string sql = string.Format(
                @"SELECT SUM(total) FROM HoursPackageResume WHERE deletedAt IS NULL AND idEmployee = '{0}' AND justificationByEmployee = 'true'",
                EscapeSql(idEmployee));
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromEmployee: idEmployee " + " " + idEmployee);
            return null;
        }

        /// <summary>
        /// Creates a monthly balance row with month and year taken from date; the ExecuteScalar
        /// result is ignored and 0 is always returned.
        /// </summary>
        public int InsertHoursPackage(string idEmployee, DateTime date, int balance)
        {
            string id = Guid.NewGuid().ToString();

            string sql = @"INSERT INTO [HoursPackage] (idHoursPackage, [idEmployee], [date], [month], [year], balance, createdAt)
                  VALUES ('" + id + "','" + EscapeSql(idEmployee) + "', '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + "', '" + date.Month + "', '" + date.Year + "', '" + balance + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "')";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Rows are chosen by employee, month and year rather than by id, so each row for that
        /// month gets the new balance.
        /// </summary>
        public int UpdateHoursPackage(string idEmployee, DateTime date, int balance)
        {
            string sql = "UPDATE [HoursPackage] SET balance = '" + balance + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE idEmployee = '" + EscapeSql(idEmployee) + "' AND month = '" + date.Month + "' AND year = '" + date.Year + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes the employee's balance rows for the month and year of date.
        /// </summary>
        public int DeleteHoursPackage(string idEmployee, DateTime date)
        {
            string sql = string.Format("UPDATE HoursPackage SET deletedAt = '{3}' WHERE deletedAt IS NULL AND idEmployee = '{0}' AND month = '{1}' AND year = '{2}'", EscapeSql(idEmployee), date.Month, date.Year, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Returns every live monthly balance row of all employees, in no set order.
        /// </summary>
        public DataTable GetAllHoursPackage()
        {
            string sql = "SELECT idHoursPackage, idEmployee, date, month, year, balance FROM HoursPackage WHERE deletedAt IS NULL ";

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetAllHoursPackage");
            return null;
        }

        /// <summary>
        /// Returns the employee's live balance rows for one month and year.
        /// </summary>
        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndDate(string idEmployee, int month, int year)
        {
            string sql = string.Format(
                "SELECT idHoursPackage, idEmployee, date, month, year, balance FROM HoursPackage WHERE deletedAt IS NULL AND idEmployee = '{0}' AND month = '{1}' AND year = '{2}'", EscapeSql(idEmployee), month, year);

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetAllHoursPackage");
            return null;
        }

        /// <summary>
        /// Returns the employee's balance rows newest first and adds a balanceStr column with the
        /// minutes shown as signed hours:minutes.
        /// </summary>
        public DataTable GetAllHoursPackageFiltrerByIdEmployee(string idEmployee)
        {
            string sql = string.Format(
                "SELECT idHoursPackage, idEmployee, date, month, year, balance FROM HoursPackage WHERE deletedAt IS NULL AND idEmployee = '{0}' ORDER BY date DESC", EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns.Add("balanceStr", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // balance is taken as minutes here; the compensatory-break reader treats
                        // it as seconds instead.
                        TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt32(dt.Rows[i]["balance"]));
                        // Hours come from truncating TotalHours and minutes from the "mm" custom
                        // format, which carries no sign, so any minus is stripped here and added
                        // back once below. For -30 minutes TotalHours is -0.5 and truncates to 0,
                        // so without the later check the sign would be lost.
                        string answer = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                        // Pads single-digit hours: 125 minutes gives "2:05", padded to "02:05",
                        // while 6000 minutes gives "100:00", which is already long enough.
                        if (answer.Length < 5)
                        {
                            answer = "0" + answer;
                        }
                        // The sign is restored from the TimeSpan itself: -125 minutes ends as
                        // "-02:05" and -30 as "-00:30".
                        if (t.TotalMinutes < 0)
                        {
                            answer = "-" + answer;
                        }
                        dt.Rows[i]["balanceStr"] = answer;
                    }
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetAllHoursPackage");
            return null;
        }

        /// <summary>
        /// Balance rows of several employees between two timestamps, joined to live Employees and
        /// Department rows and sorted by employee number, then date. idEmployeesList is placed
        /// inside IN ( ) exactly as given, so it must already be a comma-separated list of quoted
        /// ids such as 'a','b'.
        /// </summary>
        public DataTable GetAllHoursPackageFiltrerByAllEmployeesMonth(string idEmployeesList, DateTime startDate, DateTime endDate)
        {
            string sql = string.Format(
                @"SELECT hp.idHoursPackage, hp.idEmployee, hp.date, hp.month, hp.year, hp.balance, e.number, e.name, d.name AS depName, e.rhEmployeeNumber FROM HoursPackage hp, Employees e, Department d
                WHERE hp.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL AND hp.idEmployee IN ({0}) AND hp.idEmployee = e.idEmployees AND hp.date BETWEEN '{1}' AND '{2}' AND e.idDepartment = d.idDepartment
                ORDER BY e.number, hp.date", idEmployeesList, SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    // Same balanceStr conversion from minutes as
                    // GetAllHoursPackageFiltrerByIdEmployee.
                    dt.Columns.Add("balanceStr", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt32(dt.Rows[i]["balance"]));
                        string answer = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                        if (answer.Length < 5)
                        {
                            answer = "0" + answer;
                        }
                        if (t.TotalMinutes < 0)
                        {
                            answer = "-" + answer;
                        }
                        dt.Rows[i]["balanceStr"] = answer;
                    }
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetAllHoursPackage");
            return null;
        }

        /// <summary>
        /// Returns the employee's balance rows for months strictly before the month of date, newest
        /// first.
        /// </summary>
        public DataTable GetAllHoursPackageFiltrerByIdEmployeeAndBeforeDate(string idEmployee, DateTime date)
        {
            // The condition works out as "an earlier year, or the same year and an earlier month":
            // for month 3 of year Y it keeps months 1 and 2 of Y and all earlier years, but not
            // month 3 itself.
            string sql = string.Format(
                "SELECT idHoursPackage, idEmployee, date, month, year, balance FROM HoursPackage WHERE deletedAt IS NULL AND idEmployee = '{0}' AND ((month < '{1}' AND year <= '{2}') OR (year < '{2}')) ORDER BY date DESC ", EscapeSql(idEmployee), date.Month, date.Year);

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetAllHoursPackage");
            return null;
        }

        /// <summary>
        /// Soft-deletes every live monthly balance row and daily resume row of the employee in one
        /// batch of two statements, both stamped with the same time. Manual adjustments and the
        /// real-time tables are left untouched.
        /// </summary>
        public int ClearHoursPackage(string idEmployee)
        {
            string sql = string.Format(
                "UPDATE HoursPackage SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idEmployee = '{0}'; UPDATE HoursPackageResume SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idEmployee = '{0}';  ", EscapeSql(idEmployee), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// All approved-or-unset, justified resume rows of the employee, with no date or type
        /// filter, oldest first.
        /// </summary>
        public DataTable GetHoursPackageResume(string idEmployee)
        {
            string sql = string.Format(
                @"SELECT hpr.idHoursPackageResume, hpr.idEmployee, hpr.total, hpr.date, hpr.day, hpr.month, hpr.year, hpr.approved, hpr.idTypeHourPackageReal, e.name, e.number, hpr.locked, hpr.justificationByEmployee, hpr.notesByEmployee FROM HoursPackageResume hpr, Employees e WHERE hpr.deletedAt IS NULL AND hpr.idEmployee = '{0}' AND (hpr.approved = 'true' OR hpr.approved IS NULL) AND e.idEmployees = hpr.idEmployee AND hpr.justificationByEmployee = 'true' ORDER BY hpr.date ASC ",
                EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetHoursPackageToApprove");
            return null;
        }

        /// <summary>
        /// Returns the employee's live manual hour adjustments with balanceStr added; balance is
        /// read as minutes, as in the monthly balance readers.
        /// </summary>
        public DataTable GetHoursPackageManualAdjustments(string idEmployee)
        {
            string sql = string.Format(
                @"SELECT * FROM HoursPackageManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}'",
                EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns.Add("balanceStr", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        TimeSpan t = TimeSpan.FromMinutes(Convert.ToInt32(dt.Rows[i]["balance"]));
                        string answer = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                        if (answer.Length < 5)
                        {
                            answer = "0" + answer;
                        }
                        if (t.TotalMinutes < 0)
                        {
                            answer = "-" + answer;
                        }
                        dt.Rows[i]["balanceStr"] = answer;
                    }
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromEmployee: idEmployee " + " " + idEmployee);
            return null;
        }

        /// <summary>
        /// Manual hour adjustments of one month, without the balanceStr column.
        /// </summary>
        public DataTable GetHoursPackageManualAdjustmentsByDate(string idEmployee, int month, int year)
        {
            string sql = string.Format(
                @"SELECT * FROM HoursPackageManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}' AND month = '{1}' AND year = '{2}'",
                EscapeSql(idEmployee), month, year);

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromEmployee: idEmployee " + " " + idEmployee);
            return null;
        }

        /// <summary>
        /// Records a manual hour adjustment for a month; this table names its employee column
        /// idEmployees, while HoursPackage and HoursPackageResume use idEmployee.
        /// </summary>
        public int InsertHoursPackageManualAdjustments(string idEmployees, int month, int year, int balance)
        {
            string id = Guid.NewGuid().ToString();

            string sql = @"INSERT INTO [HoursPackageManualAdjustments] (idHoursPackageManualAdjustments, [idEmployees], [month], [year], balance, createdAt)
                  VALUES ('" + id + "','" + EscapeSql(idEmployees) + "', '" + month + "', '" + year + "', '" + balance + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "')";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes one manual hour adjustment by id.
        /// </summary>
        public int DeleteHoursPackageManualAdjustments(string idHoursPackageManualAdjustments)
        {
            string sql = string.Format("UPDATE HoursPackageManualAdjustments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idHoursPackageManualAdjustments = '{0}' ", EscapeSql(idHoursPackageManualAdjustments), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Sets only the locked flag; unlocking a row that has not been justified puts it back into
        /// GetHoursPackageToJustificationByEmployee.
        /// </summary>
        public int UpdateHoursPackageResumeLocked(string idHoursPackageResume, bool locked)
        {
            string sql = "UPDATE HoursPackageResume SET locked = '" + SharedUtils.BoolToInt(locked) + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "' WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Sums the employee's justified, approved daily totals between two dates under the same
        /// type rule as the monthly sums, optionally adding manual adjustments. Option 1 keeps only
        /// positive totals, option 2 only negative ones, and any other value keeps both. Returns 0
        /// when nothing matches.
        /// </summary>
        public int GetTotalHoursPackageFromEmployeeAndDate(string idEmployee, DateTime startDate, DateTime endDate, int option, bool includeManual)
        {
            int result = 0;

            string op = "";
            if (option == 1) // Extras
            {
                op = " AND total > 0 ";
            }
            else if (option == 2) // Negativas
            {
                op = " AND total < 0 ";
            }

            // approved must be exactly 'true' here, so unset (NULL) rows do not count, unlike in
            // the monthly sums. The end is moved to 23:59:59 of endDate's day, so an endDate at
            // 10:00 still covers the whole day.
            string sql = string.Format(
                @"SELECT SUM(total) as total FROM HoursPackageResume WHERE deletedAt IS NULL AND idEmployee = '{0}' AND date BETWEEN '{1}' AND '{2}' AND approved = 'true' AND justificationByEmployee = 'true' AND (idTypeHourPackageReal IS NULL OR idTypeHourPackageReal = '28e78659-e182-484f-9a16-3db0aaffd012' )  {3} ",
                EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate.Date.AddDays(1).AddSeconds(-1), "yyyy-MM-dd HH:mm:ss"), op);
            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    // SUM over no rows yields DBNull, whose ToString is empty; this check keeps
                    // result at 0 instead of passing DBNull to Convert.ToInt32.
                    if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != "")
                    {
                        result = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                    }
                }
            }

            //Manual balance adjustments
            if (includeManual == true)
            {
                // Adds every manual adjustment up to and including endDate's month, with no lower
                // bound from startDate and no sign filter from option; e.g. a range sum of 240
                // plus adjustments of -60 returns 180.
                sql = string.Format(
                    "SELECT SUM(balance) as total FROM HoursPackageManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}' AND ((month <= '{1}' AND year <= '{2}') OR year < '{2}')", EscapeSql(idEmployee), endDate.Month, endDate.Year);
                ds = GetFromDB(sql);
                {
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != "")
                            {
                                result += Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sums compensatory-break seconds for one employee from up to three independent parts
        /// added into result: WorkResume rows between the dates, all manual adjustments before
        /// endDate, and manual adjustments between the dates. option filters the sign of the
        /// WorkResume part only, as in GetTotalHoursPackageFromEmployeeAndDate.
        /// </summary>
        public int GetTotalCompensatoryBreakFromEmployeeAndDate(string idEmployee, DateTime startDate, DateTime endDate, int option, bool includeManual, bool onlyManual)
        {
            int result = 0;
            string sql;

            // onlyManual skips WorkResume entirely, so the result then comes from the adjustment
            // table alone.
            if (onlyManual == false)
            {
                string op = "";
                if (option == 1) // Extras
                {
                    op = " AND compensatoryBreakSeconds > 0 ";
                }
                else if (option == 2) // Negativas
                {
                    op = " AND compensatoryBreakSeconds < 0 ";
                }

                // The end is widened to the last second of endDate's day, the same way as in the
                // hours sum.
                sql = string.Format(
                    "SELECT SUM(compensatoryBreakSeconds) as total FROM WorkResume WHERE deletedAt IS NULL AND idEmployee = '{0}' AND date BETWEEN '{1}' AND '{2}' {3} ",
                    EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate.Date.AddDays(1).AddSeconds(-1), "yyyy-MM-dd HH:mm:ss"), op);
                DataSet ds = GetFromDB(sql);
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != "")
                        {
                            result = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                        }
                    }
                }
            }

            //Manual balance adjustments
            if (includeManual == true)
            {
                // Counts adjustments strictly before endDate as given, with no widening to the end
                // of the day and no start bound.
                sql = string.Format(
                    "SELECT SUM(balance) as total FROM CompensatoryBreakManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}' AND date < '{1}'", EscapeSql(idEmployee), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
                DataSet ds = GetFromDB(sql);
                {
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != "")
                            {
                                result += Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                            }
                        }
                    }
                }
            }

            //Manual balance adjustments between dates
            if (onlyManual == true)
            {
                // Both bounds are used as given, so an adjustment stamped later on the end day
                // counts only if endDate carries that time. When includeManual is also set, this
                // sum is added on top of the one above.
                sql = string.Format(
                    "SELECT SUM(balance) as total FROM CompensatoryBreakManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}' AND date BETWEEN '{1}' AND '{2}' ", EscapeSql(idEmployee), SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"));
                DataSet ds = GetFromDB(sql);
                {
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0].ToString() != "")
                            {
                                result += Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the employee's live compensatory-break adjustments with balanceStr added.
        /// </summary>
        public DataTable GetCompensatoryBreakManualAdjustments(string idEmployee)
        {
            string sql = string.Format(
                @"SELECT * FROM CompensatoryBreakManualAdjustments WHERE deletedAt IS NULL AND idEmployees = '{0}'",
                EscapeSql(idEmployee));

            DataSet ds = GetFromDB(sql);
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    dt.Columns.Add("balanceStr", typeof(string));
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // balance is read as seconds here, matching the seconds summed from
                        // WorkResume: 7500 seconds becomes "02:05" through the same formatting the
                        // minute-based readers use.
                        TimeSpan t = TimeSpan.FromSeconds(Convert.ToInt32(dt.Rows[i]["balance"]));
                        string answer = string.Format("{0}:{1:mm}", (int)t.TotalHours, t).Replace("-", "");
                        if (answer.Length < 5)
                        {
                            answer = "0" + answer;
                        }
                        if (t.TotalMinutes < 0)
                        {
                            answer = "-" + answer;
                        }
                        dt.Rows[i]["balanceStr"] = answer;
                    }
                    return ds.Tables[0];
                }
            }
            Log.Info(sql);
            Log.Error("GetTotalHoursPackageFromEmployee: idEmployee " + " " + idEmployee);
            return null;
        }

        /// <summary>
        /// Records a compensatory-break adjustment with a full date, whereas hour adjustments are
        /// stored by month and year; GetCompensatoryBreakManualAdjustments reads its balance as
        /// seconds.
        /// </summary>
        public int InsertCompensatoryBreakManualAdjustments(string idEmployees, DateTime date, int balance)
        {
            string id = Guid.NewGuid().ToString();

            string sql = @"INSERT INTO [CompensatoryBreakManualAdjustments] (idCompensatoryBreakManualAdjustments, [idEmployees], [date], balance, createdAt)
                  VALUES ('" + id + "','" + EscapeSql(idEmployees) + "', '" + SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss") + "', '" + balance + "', '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "')";
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes one compensatory-break adjustment by id.
        /// </summary>
        public int DeleteCompensatoryBreakManualAdjustments(string idCompensatoryBreakManualAdjustments)
        {
            string sql = string.Format("UPDATE CompensatoryBreakManualAdjustments SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idCompensatoryBreakManualAdjustments = '{0}' ", EscapeSql(idCompensatoryBreakManualAdjustments), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss"));
            ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Stores a manual total and flag on a resume row and also sets justificationByEmployee to
        /// 'true', so the row starts counting in the justified sums and leaves the to-justify list.
        /// </summary>
        public int UpdateHoursPackageResumeManual(string idHoursPackageResume, bool manual, int totalManual)
        {
            string sql = "UPDATE HoursPackageResume SET manual = '" + SharedUtils.BoolToInt(manual) + "', totalManual = '" + totalManual + "', updatedAt = '" + SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss") + "', justificationByEmployee = 'true' WHERE idHoursPackageResume = '" + EscapeSql(idHoursPackageResume) + "' ";

            ExecuteScalar(sql, false, false);
            return 0;
        }
    }
}
