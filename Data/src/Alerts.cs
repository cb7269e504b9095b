/*
 * Builds T-SQL text for alert definitions and the employee and visitor links to them. It also
 * covers queued email and SMS messages, manual SMS and their replies, and an in-app mailbox. Each
 * method formats its arguments into a SQL string, passing text through Escape, and hands it to the
 * base-class helpers GetFromDBDataTable, GetFromDB or ExecuteScalar. Most statements start with
 * SET DATEFORMAT ymd, and dates go in as yyyy-MM-dd HH:mm:ss text so the server reads them
 * year-month-day. Rows are removed by stamping deletedAt, and the reads skip stamped rows of their
 * main table. The lastProcess reads pair with the lastProcess updates, and the queue reads
 * (dateSend IS NULL) pair with the dateSend updates that take a row out of the queue.
 */
using Microsoft.ApplicationBlocks.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Policy;
using time.track.utils;

namespace Data
{
    /// <summary>
    /// Data access for the alert tables, built on MainObject, whose helpers run the SQL strings
    /// formed here against the connection given to the constructor.
    /// </summary>
    public class Alerts : MainObject
    {
        /// <summary>
        /// Initialize a new instfance of the Alerts class.
        /// </summary>
        /// <param name="conn">connection string</param>
        public Alerts(String conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubles every single quote so a value stays inside its quoted SQL literal; for example
        /// O'Brien becomes O''Brien. A null input returns null, and String.Format renders that as
        /// an empty string, so the column receives ''.
        /// </summary>
        private static String Escape(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts a new alert when idAlerts is "-1", otherwise updates the row with that id. On
        /// insert it returns the new GUID, or "-2" if anything throws. On update it returns "0", or
        /// "-3" on an exception. Callers can tell the two outcomes apart only by these string
        /// codes, because every exception is logged and swallowed here.
        /// </summary>
        public String newOrUpdateAlerts(String idAlerts, String idAlertType, String name, String strTime, DateTime date, int active, int repeat,String daysToRepeat,
                                            bool sendToEmployees, String employeesSubjectTemplate, String employeesBodyTemplate,
                                            bool sendToSuperior, String superiorSubjectTemplate, String superiorBodyTemplate, bool oneTimePerMonth, int dayOfMonth,
                                                String properties, DateTime lastProcess, String sendToSpecificEmail, String sendToSpecificSMS, bool sendToEmployeesSMS, bool sendToSuperiorSMS, bool associateWithNewEmployees, bool onlySendIfEmployeeHasFingerPrint,
                                                bool onlySendOnScheduledTime, bool mergeEmailsIntoOne)
        {
            // The literal "-1" is the only value that selects the insert path; any other string,
            // including an empty one, is treated as an existing id to update.
            if (idAlerts == "-1")
            {
                try
                {
                    // The id is generated on the client, so it can be returned without reading it
                    // back from the database.
                    String newIdAlerts = Guid.NewGuid().ToString();
                    // Bool parameters passed straight into String.Format are rendered as the text
                    // True or False, while the last four go through SharedUtils.BoolToInt.
                    // lastProcess is written only here, so an update never changes it. createdAt
                    // comes from the current time.
                    String sql = String.Format("SET DATEFORMAT ymd INSERT INTO Alerts (idAlerts, idAlertType, name, time, date, active, repeat, daysToRepeat, sendToEmployees, employeesSubjectTemplate, employeesBodyTemplate, sendToSuperior, superiorSubjectTemplate, superiorBodyTemplate, oneTimePerMonth, dayOfMonth, properties, lastProcess, createdAt, sendToSpecificEmail, sendToSpecificSMS, sendToEmployeesSMS, sendToSuperiorSMS, associateWithNewEmployees, onlySendIfEmployeeHasFingerPrint, onlySendOnScheduledTime, mergeEmailsIntoOne) Values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}', '{11}', '{12}', '{13}', '{14}', '{15}', '{16}', '{17}', '{18}', '{19}', '{20}', '{21}', '{22}', '{23}', '{24}', '{25}', '{26}')",
                                            newIdAlerts, Escape(idAlertType), Escape(name), Escape(strTime), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), active, repeat, Escape(daysToRepeat), sendToEmployees, Escape(employeesSubjectTemplate), Escape(employeesBodyTemplate), sendToSuperior, Escape(superiorSubjectTemplate), Escape(superiorBodyTemplate), oneTimePerMonth,
                                            dayOfMonth, Escape(properties), SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(sendToSpecificEmail), Escape(sendToSpecificSMS), sendToEmployeesSMS, sendToSuperiorSMS, SharedUtils.BoolToInt(associateWithNewEmployees), SharedUtils.BoolToInt(onlySendIfEmployeeHasFingerPrint),
                                            SharedUtils.BoolToInt(onlySendOnScheduledTime), SharedUtils.BoolToInt(mergeEmailsIntoOne));
                    int result = ExecuteScalar(sql, false, false);

                    // Returned only after ExecuteScalar completes without throwing; the result
                    // value is not examined.
                    return newIdAlerts;
                }
                catch (System.Exception exception)
                {
                    Shared.Log.Error("Error add new Alerts!", exception);
                }
                // Reached only from the catch block, because the try block returns the new id on
                // success.
                return "-2";
            }
            else
            {
                try
                {
                    // The placeholder numbers are not in argument order. {15} is the escaped
                    // idAlerts, the 16th argument, and it is used only in the WHERE clause, while
                    // {16} and {17} fill idAlertType and dayOfMonth. Any added column must keep
                    // these indexes aligned with the argument list. updatedAt is set to now, and
                    // the lastProcess parameter is not used on this path.
                    String sql = String.Format("SET DATEFORMAT ymd UPDATE Alerts SET name = '{0}', time = '{1}', date = '{2}', active = '{3}', repeat = '{4}', daysToRepeat = '{5}', sendToEmployees = '{6}', employeesSubjectTemplate = '{7}', employeesBodyTemplate = '{8}', sendToSuperior = '{9}', superiorSubjectTemplate = '{10}', superiorBodyTemplate = '{11}', oneTimePerMonth = '{12}', properties = '{13}', updatedAt = '{14}', idAlertType = '{16}', dayOfMonth = '{17}', sendToSpecificEmail = '{18}', sendToSpecificSMS = '{19}', sendToEmployeesSMS = '{20}', sendToSuperiorSMS = '{21}', associateWithNewEmployees = '{22}', onlySendIfEmployeeHasFingerPrint = '{23}', onlySendOnScheduledTime = '{24}', mergeEmailsIntoOne = '{25}' WHERE idAlerts = '{15}'",
                                        Escape(name), Escape(strTime), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), active, repeat, Escape(daysToRepeat), sendToEmployees, Escape(employeesSubjectTemplate), Escape(employeesBodyTemplate), sendToSuperior, Escape(superiorSubjectTemplate), Escape(superiorBodyTemplate), oneTimePerMonth,
                            Escape(properties), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlerts), Escape(idAlertType), dayOfMonth, Escape(sendToSpecificEmail), Escape(sendToSpecificSMS), sendToEmployeesSMS, sendToSuperiorSMS,
                            SharedUtils.BoolToInt(associateWithNewEmployees), SharedUtils.BoolToInt(onlySendIfEmployeeHasFingerPrint), SharedUtils.BoolToInt(onlySendOnScheduledTime), SharedUtils.BoolToInt(mergeEmailsIntoOne));
                    int result = ExecuteScalar(sql, false, false);
                }
                catch (System.Exception exception)
                {
                    Shared.Log.Error("Error change Alerts!", exception);
                    return "-3";
                }
                // An update that matches no row still returns "0", because the affected row count
                // is not checked.
                return "0";
            }
        }

        /// <summary>
        /// Returns the live alert with this id, or an empty or null table from the helper if it is
        /// missing or soft-deleted.
        /// </summary>
        public DataTable getAlertsById(String idAlerts)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM Alerts WHERE idAlerts = '{0}' AND deletedAt IS NULL", Escape(idAlerts));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Returns a ready-made, parenthesised SQL list of quoted alert type ids. It is spliced
        /// directly after IN or NOT IN, so it must keep its surrounding parentheses and quoting.
        /// </summary>
        public String GetListOfImmediateAlerts()
        {
            return "('08d8268f-7d1f-4cc5-9380-0238302a9f10', '08d8268f-7d1f-4cc5-9380-0238302a9f11', '08d8268f-7d1f-4cc5-9380-0238302a9f12', '08d8268f-7d1f-4cc5-9380-0238302a9f13', "
                + "'08d8268f-7d1f-4cc5-9380-0238302a9f15', '08d8268f-7d1f-4cc5-9380-0238302a9f16', '08d8268f-7d1f-4cc5-9380-0238302a9f18', '08d8268f-7d1f-4cc5-9380-0238302a9f19', '08d8268f-7d1f-4cc5-9380-0238302a9f24', "
                + "'08d8268f-7d1f-4cc5-9380-0238302a9f32', '08d8268f-7d1f-4cc5-9380-0238302a9f33', '08d8268f-7d1f-4cc5-9380-0238302a9f34', '08d8268f-7d1f-4cc5-9380-0238302a9f36')";
        }

        /// <summary>
        /// Reads alerts whose lastProcess is strictly earlier than the given time. When
        /// processSpecific is true, the whole query is replaced by one that also restricts
        /// idAlertType to GetListOfImmediateAlerts and requires active = '1'. Alerts with a NULL
        /// lastProcess never match either form, because NULL &lt; value is not true.
        /// </summary>
        public DataTable getAlertsByLastProcess(DateTime lastProcess, bool processSpecific)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM Alerts WHERE deletedAt IS NULL AND lastProcess < '{0}' ", SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"));
            if (processSpecific)
            {
                // This form has no String.Format call; it concatenates the same formatted
                // timestamp and the type list onto the base filter.
                sql = "SET DATEFORMAT ymd SELECT * FROM Alerts WHERE deletedAt IS NULL AND lastProcess < '" + SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss") + "' AND idAlertType IN " + this.GetListOfImmediateAlerts() + " AND active = '1' ";
            }
            return GetFromDBDataTable(sql, 0);
        }

       /// <summary>
       /// Matches the name exactly as the column collation compares it, and can return several rows
       /// because nothing here enforces a unique name.
       /// </summary>
       public DataTable getAlertsByName(String name)
       {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM Alerts WHERE name = '{0}' AND deletedAt IS NULL", Escape(name));
            return GetFromDBDataTable(sql, 0);
       }

        /// <summary>
        /// Returns every live alert sorted by name, with no filter on active.
        /// </summary>
        public DataTable getAllAlerts()      
        {
            String sql = "SET DATEFORMAT ymd SELECT * FROM Alerts WHERE deletedAt IS NULL ORDER BY name";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Reads the alert type catalogue, sorted by name, so a caller can offer the choices for
        /// idAlertType.
        /// </summary>
        public DataTable getAllAlertsType()
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM AlertsType WHERE deletedAt IS NULL ORDER BY name ");
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Finds the emails queued on the given calendar day for one alert and one employee, by
        /// joining AlertsEmail to EmployeesAlerts to Alerts.
        /// </summary>
        public DataTable getAllAlertsEmailOfEmployeeByDate(DateTime date, String idAlerts, String idEmployees)
        {
            // The time of day in date is dropped. For an input at 14:35, the window runs from
            // 00:00:00 to 23:59:59 of that same day, and BETWEEN includes both ends.
            DateTime startDate = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
            DateTime endDate = new DateTime(date.Year, date.Month, date.Day, 23, 59, 59);
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM AlertsEmail ae, EmployeesAlerts ea, Alerts a " +
                            "WHERE ae.deletedAt IS NULL AND ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ae.createdAt BETWEEN '{0}' AND '{1}' AND ae.idEmployeesAlerts = ea.idEmployeesAlerts AND ea.idAlerts = a.idAlerts AND a.idAlerts = '{2}' AND ea.idEmployees = '{3}' ", SharedUtils.DateTimeToString(startDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"),
                            Escape(idAlerts), Escape(idEmployees));
            return  GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Lists the live email templates sorted by name; this class does not read them anywhere
        /// else.
        /// </summary>
        public DataTable getAllAlertsEmailTemplates()
        {
            String sql = "SET DATEFORMAT ymd SELECT * FROM AlertsEmailTemplates WHERE deletedAt IS NULL ORDER BY name ";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Builds the outgoing email queue from three UNIONed branches, each limited to live rows
        /// with dateSend NULL. The first branch reaches the alert through EmployeesAlerts. The
        /// second treats idEmployeesAlerts as an alert id and joins Alerts directly. The third
        /// takes rows whose idEmployeesAlerts is the fixed GUID literal in the query and fills the
        /// alert columns with constants. All three must keep the same column count and order, and
        /// UNION drops rows that are identical across branches.
        /// </summary>
        public DataTable getEmailsToSend()
        {
            String sql = @"SET DATEFORMAT ymd 
            SELECT ae.idAlertsEmail, ae.idEmployeesAlerts, ae.emailsToSend, ae.subjecToSend, ae.bodyToSend, ae.attachPath, ae.dateSend, a.idAlertType, a.onlySendOnScheduledTime, a.oneTimePerMonth, a.dayOfMonth, a.repeat, a.daysToRepeat, a.date, a.time
            FROM AlertsEmail ae, EmployeesAlerts ea, Alerts a
            WHERE ae.deletedAt IS NULL AND ae.dateSend IS NULL
            AND ae.idEmployeesAlerts = ea.idEmployeesAlerts AND ea.idAlerts = a.idAlerts
            UNION
            SELECT ae.idAlertsEmail, ae.idEmployeesAlerts, ae.emailsToSend, ae.subjecToSend, ae.bodyToSend, ae.attachPath, ae.dateSend, a.idAlertType, a.onlySendOnScheduledTime, a.oneTimePerMonth, a.dayOfMonth, a.repeat, a.daysToRepeat, a.date, a.time
            FROM AlertsEmail ae, Alerts a
            WHERE ae.deletedAt IS NULL AND ae.dateSend IS NULL
            AND ae.idEmployeesAlerts = a.idAlerts
            UNION
            SELECT ae.idAlertsEmail, ae.idEmployeesAlerts, ae.emailsToSend, ae.subjecToSend, ae.bodyToSend, ae.attachPath, ae.dateSend, '00000000-0000-0000-0000-000000000000' as idAlertType, 0 as onlySendOnScheduledTime, 0 as oneTimePerMonth, 1 as dayOfMonth, 0 as repeat, '' as daysToRepeat, GETDATE() as date, '' as time
            FROM AlertsEmail ae
            WHERE ae.deletedAt IS NULL AND ae.dateSend IS NULL
            AND ae.idEmployeesAlerts = '00000000-0000-0000-0000-000000000000' ";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Returns every live employee-to-alert link joined to its live alert, regardless of active
        /// or lastProcess.
        /// </summary>
        public DataTable getEmployeesAlerts()
        {
            String sql = "SET DATEFORMAT ymd SELECT * FROM EmployeesAlerts ea, Alerts a WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ea.idAlerts = a.idAlerts";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Returns the employees linked to one alert, joined to their employee and department rows.
        /// Only enabled employees whose typeOfApproval is 0, 3 or 4 are included. The aliases
        /// employeeName, employeeNumber and department give unambiguous names for the columns that
        /// share the name "name" across tables.
        /// </summary>
        public DataTable getEmployeesAlertsByAlerts(String idAlerts)
        {
            String sql = @"
            SET DATEFORMAT ymd;
            SELECT 
                ea.*, 
                a.*,  
                e.*, 
                e.name AS employeeName, 
                e.number AS employeeNumber, 
                d.name AS department
            FROM 
                EmployeesAlerts ea
            JOIN 
                Alerts a ON ea.idAlerts = a.idAlerts 
            JOIN 
                Employees e ON ea.idEmployees = e.idEmployees 
            JOIN 
                Department d ON d.idDepartment = e.idDepartment 
            WHERE 
                ea.deletedAt IS NULL AND a.deletedAt IS NULL AND e.deletedAt IS NULL AND d.deletedAt IS NULL 
                AND e.enable = 'True' AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4)
                AND ea.idAlerts = '" + Escape(idAlerts) + "'";

            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// All live links of one employee, joined to their live alerts, with no filter on active.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployee(String idEmployee)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM EmployeesAlerts ea, Alerts a WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ea.idAlerts = a.idAlerts AND ea.idEmployees = '{0}' ",
                Escape(idEmployee));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Restricts the links to active alerts of one type. It also exposes ea.lastProcess as
        /// lastProcessEmployee, so the link's value can be read separately from the alert's own
        /// lastProcess column that SELECT * also returns.
        /// </summary>
        public DataTable getEmployeesAlertsByEmployeeAndType(String idEmployee, String idAlertType)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT *, ea.lastProcess as lastProcessEmployee FROM EmployeesAlerts ea, Alerts a WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ea.idAlerts = a.idAlerts AND a.active = 1 AND ea.idEmployees = '{0}' AND a.idAlertType = '{1}' ",
                Escape(idEmployee), Escape(idAlertType));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Returns one employee's links to active alerts that are due. A link is due when its
        /// lastProcess is earlier than the given time or was never set (NULL).
        /// </summary>
        public DataTable getEmployeesAlertsByEmployeeAndLastProcess(String idEmployee, DateTime lastProcess)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM EmployeesAlerts ea, Alerts a WHERE a.active = 1 AND ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ea.idAlerts = a.idAlerts AND ea.idEmployees = '{0}' AND (ea.lastProcess < '{1}' OR ea.lastProcess IS NULL) ",
                Escape(idEmployee), SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// The scheduled counterpart of getAlertsByLastProcess with processSpecific set. It reads
        /// due employee links of active alerts whose type is NOT IN GetListOfImmediateAlerts, so
        /// the two queries divide alert types between them. Due means the link's lastProcess is
        /// earlier than the given time or NULL. Only enabled employees with typeOfApproval 0, 3 or
        /// 4 are included, along with their department name.
        /// </summary>
        public DataTable getEmployeesAlertsByLastProcess(DateTime lastProcess)
        {
            string sql = @"
            SET DATEFORMAT ymd;

            SELECT 
                ea.*, 
                a.*,  
                e.*, 
                e.name AS employeeName, 
                e.number AS employeeNumber, 
                d.name AS department
            FROM 
                EmployeesAlerts ea
            JOIN 
                Alerts a ON ea.idAlerts = a.idAlerts 
            JOIN 
                Employees e ON ea.idEmployees = e.idEmployees 
            JOIN 
                Department d ON d.idDepartment = e.idDepartment 
            WHERE 
                e.enable = 'True'  AND (e.typeOfApproval = 0 OR e.typeOfApproval = 3 OR e.typeOfApproval = 4) 
                AND ea.deletedAt IS NULL AND a.deletedAt IS NULL AND d.deletedAt IS NULL 
                AND (ea.lastProcess < '" + SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss") + "' OR ea.lastProcess IS NULL) " + "AND a.active = 1 " + "AND a.idAlertType NOT IN " + this.GetListOfImmediateAlerts() + ";";

            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Soft-deletes the alert by stamping deletedAt with the current time. The deletedAt IS
        /// NULL guard keeps the first stamp if the method is called again. It always returns 0.
        /// </summary>
        public int deleteAlerts(String idAlerts)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE Alerts SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idAlerts = '{0}'", Escape(idAlerts) , SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes every live employee link of the given alert, not a single link, because the
        /// WHERE clause filters on idAlerts.
        /// </summary>
        public int deleteEmployeesAlerts(String idAlerts)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE EmployeesAlerts SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idAlerts = '{0}'", Escape(idAlerts), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);
            return 0;
        }

        /// <summary>
        /// Soft-deletes a single queued email by its id, keeping any earlier deletedAt stamp.
        /// </summary>
        public int deleteAlertsEmails(String idAlertsEmails)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE AlertsEmail SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idAlertsEmail = '{0}'", Escape(idAlertsEmails), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);
            return 0;
        }


        /// <summary>
        /// Creates a link between an employee and an alert with a new GUID. The link's lastProcess
        /// is seeded with nextProcess, which sets when the lastProcess-based reads will first treat
        /// the link as due.
        /// </summary>
        public int AddEmployeesAlerts(String idEmployee, String idAlerts, DateTime nextProcess)
        {
            String newIdEmployeesAlerts = Guid.NewGuid().ToString();
            String sql = String.Format("SET DATEFORMAT ymd INSERT INTO EmployeesAlerts (idEmployeesAlerts, idEmployees, idAlerts, createdAt, lastProcess) Values('{0}', '{1}', '{2}', '{3}', '{4}')", 
                newIdEmployeesAlerts, Escape(idEmployee), Escape(idAlerts), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), SharedUtils.DateTimeToString(nextProcess, "yyyy-MM-dd HH:mm:ss"));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }
        /// <summary>
        /// Queues an email and returns 0 in most paths. When mergeEmailsIntoOne is set and an
        /// unsent, live email already exists for the same idEmployeesAlerts, the new body is
        /// appended to that row instead, and the result of that update is returned. In that case
        /// the duplicate check and the insert are skipped, and the new subject and attachPath are
        /// ignored.
        /// </summary>
        public int AddAlertsEmail(String idEmployeesAlerts, String emailsToSend, String subjecToSend, String bodyToSend, String attachPath, Boolean checkOnlyEmail, Boolean checkEmailSendOnDate, bool mergeEmailsIntoOne)
        {
            if (mergeEmailsIntoOne)
            {
                DataTable dt = GetFromDBDataTable("SET DATEFORMAT ymd SELECT * FROM AlertsEmail WHERE deletedAt IS NULL AND dateSend IS NULL AND idEmployeesAlerts = '" + Escape(idEmployeesAlerts) + "' ", 0);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Appends with a single space. For example, an existing body "A" plus the new
                    // body "B" becomes "A B". Only the first returned row is extended, even if
                    // several pending rows match.
                    string newBody = Convert.ToString(dt.Rows[0]["bodyToSend"]) + " " + bodyToSend;
                    return ExecuteScalar(string.Format("UPDATE AlertsEmail SET bodyToSend = '{0}' WHERE idAlertsEmail = '{1}' ", Escape(newBody), dt.Rows[0]["idAlertsEmail"]), false, false);
                }
            }

            // The duplicate rule depends on the two flags, as handled in CheckDuplicateEmails.
            // When any matching row is found, nothing is inserted and the method still returns 0.
            DataTable duplicateRecords = CheckDuplicateEmails(emailsToSend, subjecToSend, bodyToSend, checkOnlyEmail, checkEmailSendOnDate);
            if (duplicateRecords != null && duplicateRecords.Rows.Count > 0)
            {
                return 0;
            }

            String newIdAlertsEmail = Guid.NewGuid().ToString();
            // dateSend is left NULL, which is what puts the row in the getEmailsToSend queue until
            // UpdateAlertsEmail stamps it.
            String sql = String.Format("SET DATEFORMAT ymd INSERT INTO AlertsEmail (idAlertsEmail, idEmployeesAlerts, emailsToSend, subjecToSend, bodyToSend, createdAt, attachPath) Values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')",
                newIdAlertsEmail, Escape(idEmployeesAlerts), Escape(emailsToSend), Escape(subjecToSend), Escape(bodyToSend), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(attachPath));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }
        /// <summary>
        /// Marks a queued email as sent by setting dateSend, which removes it from getEmailsToSend
        /// and from the merge and pending-duplicate checks.
        /// </summary>
        public int UpdateAlertsEmail(String idAlertsEmail, DateTime dateSend)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE AlertsEmail SET dateSend = '{0}', updatedAt = '{1}' WHERE idAlertsEmail = '{2}'", SharedUtils.DateTimeToString(dateSend, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlertsEmail));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }
        /// <summary>
        /// Advances an alert's lastProcess so that getAlertsByLastProcess stops returning it until
        /// the next cutoff passes that time. Unlike the other update methods here, it returns the
        /// ExecuteScalar result.
        /// </summary>
        public int UpdateAlertsLastProcess(String idAlerts, DateTime lastProcess)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE Alerts SET lastProcess = '{0}', updatedAt = '{1}' WHERE idAlerts = '{2}'", SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlerts));
            int result = ExecuteScalar(sql, false, false);

            return result;
        }
        /// <summary>
        /// Advances one employee link's lastProcess, which controls when the
        /// getEmployeesAlerts…LastProcess reads next see the link as due.
        /// </summary>
        public int UpdateEmployeesAlertsLastProcess(String idEmployeesAlerts, DateTime lastProcess)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE EmployeesAlerts SET lastProcess = '{0}', updatedAt = '{1}' WHERE idEmployeesAlerts = '{2}'", SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idEmployeesAlerts));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Looks for an existing live email that would duplicate a new one. checkOnlyEmail takes
        /// precedence: any unsent email to the same address counts. Otherwise, checkEmailSendOnDate
        /// matches the same address, subject and body created today, whether sent or not. With
        /// neither flag set, it matches the same address, subject and body that is still unsent.
        /// </summary>
        public DataTable CheckDuplicateEmails(String emailsToSend, String subjecToSend, String bodyToSend, Boolean checkOnlyEmail, Boolean checkEmailSendOnDate)
        {
            string sql;
            if (checkOnlyEmail)
            {
                sql = String.Format("SET DATEFORMAT ymd SELECT * FROM AlertsEmail WHERE deletedAt IS NULL AND emailsToSend = '{0}' AND dateSend IS NULL ", Escape(emailsToSend));
            }
            else if (checkEmailSendOnDate)
            {
                // The date of today comes from the local clock of this process, and both sides are
                // cast to DATE, so only the calendar day of createdAt is compared.
                sql = String.Format("SET DATEFORMAT ymd SELECT * FROM AlertsEmail WHERE deletedAt IS NULL AND emailsToSend = '{0}' AND subjecToSend = '{1}' AND bodyToSend = '{2}' AND CAST(createdAt as DATE) = CAST('{3}' as DATE) ", Escape(emailsToSend), Escape(subjecToSend), Escape(bodyToSend), DateTime.Now.ToString("yyyy-MM-dd"));
            }
            else
            {
                sql = String.Format("SET DATEFORMAT ymd SELECT * FROM AlertsEmail WHERE deletedAt IS NULL AND emailsToSend = '{0}' AND subjecToSend = '{1}' AND bodyToSend = '{2}' AND dateSend IS NULL ", Escape(emailsToSend), Escape(subjecToSend), Escape(bodyToSend));
            }

            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Returns due visitor-alert links joined to their alerts. A link is due when its
        /// lastProcess is earlier than the cutoff or NULL. There is no active filter, unlike the
        /// employee version. The alias ea here refers to VisitorsAlerts.
        /// </summary>
        public DataTable getVisitorsAlertsByLastProcess(DateTime lastProcess)
        {
            String sql = String.Format("SET DATEFORMAT ymd SELECT * FROM VisitorsAlerts ea, Alerts a WHERE ea.deletedAt IS NULL AND a.deletedAt IS NULL AND ea.idAlerts = a.idAlerts AND (ea.lastProcess < '{0}' OR ea.lastProcess IS NULL) ",
                SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"));

            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Advances a visitor link's lastProcess, which takes it out of
        /// getVisitorsAlertsByLastProcess until the next cutoff passes it.
        /// </summary>
        public int UpdateVisitorsAlertsLastProcess(String idVisitorsAlerts, DateTime lastProcess)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE VisitorsAlerts SET lastProcess = '{0}', updatedAt = '{1}' WHERE idVisitorsAlerts = '{2}'", SharedUtils.DateTimeToString(lastProcess, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idVisitorsAlerts));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Reads the mailbox addressed to idEmployees as the superior column, newest occurrence
        /// first. When all is false, only unread rows are returned.
        /// </summary>
        public DataTable GetMailBox(String idEmployees, Boolean all, int numberOfRegisters)
        {
            string where = "";
            if (!all)
            {
                where = "AND readed = 0";
            }
            string numberOfRegs = "";
            // A limit of 0 or less means no limit. For example, numberOfRegisters 5 produces
            // SELECT TOP 5 * FROM MailBox.
            if (numberOfRegisters > 0)
            {
                numberOfRegs = string.Format("TOP {0}", numberOfRegisters);
            }

            // Placeholder {2} is the TOP clause and {1} is the unread filter; either can be an
            // empty string.
            string sql = String.Format("SET DATEFORMAT ymd SELECT {2} * FROM MailBox WHERE deletedAt IS NULL AND idEmployeesSuperior = '{0}' {1} ORDER BY occurrenceDate DESC ", Escape(idEmployees), where, numberOfRegs);
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Finds unread live mailbox entries with exactly this message, for any recipient.
        /// </summary>
        public DataTable CheckDuplicateMailBox(String message)
        {
            string sql = String.Format("SET DATEFORMAT ymd SELECT * FROM MailBox WHERE deletedAt IS NULL AND message = '{0}' AND readed = '0' ", Escape(message));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Adds mailbox entries and returns the ExecuteScalar result. With toSuperior, one row is
        /// inserted per live superior of the employee listed in EmployeeSuperior, so an employee
        /// with no superiors gets no rows. Otherwise, a single row is written in which the employee
        /// is also the recipient.
        /// </summary>
        public int AddMailBox(String idEmployees, String typeMailBox, DateTime occurrenceDate, String message, bool toSuperior)
        {
            if (toSuperior)
            {
                // INSERT … SELECT copies the fixed values into every selected Employees row,
                // taking idEmployeesSuperior from each matched superior's idEmployees. This insert
                // supplies no idMailBox.
                String sqlToSuperiorsFilter = String.Format(@"SET DATEFORMAT ymd 
            INSERT INTO MailBox (idEmployees, idEmployeesSuperior, typeMailBox, occurrenceDate, message, readed, createdAt) 
            SELECT '{0}' as idEmployees, idEmployees as idEmployeesSuperior, '{1}' as typeMailBox, '{2}' as occurrenceDate, '{3}' as message, 0 as readed, '{4}' as createdAt
            FROM Employees 
            WHERE idEmployees in (SELECT idEmployeesSuperior FROM EmployeeSuperior WHERE idEmployees = '{0}' AND deletedAt IS NULL);
            ", Escape(idEmployees), Escape(typeMailBox), SharedUtils.DateTimeToString(occurrenceDate, "yyyy-MM-dd HH:mm:ss"), Escape(message), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

                return ExecuteScalar(sqlToSuperiorsFilter, false, false);

            }
            else
            {

                String newIdMailBox = Guid.NewGuid().ToString();
                // Placeholder {1} fills both idEmployees and idEmployeesSuperior, so the entry
                // appears in the employee's own GetMailBox results.
                String sql = String.Format("SET DATEFORMAT ymd INSERT INTO MailBox (idMailBox, idEmployees, idEmployeesSuperior, typeMailBox, occurrenceDate, message, readed, createdAt) VALUES ('{0}', '{1}', '{1}', '{2}', '{3}', '{4}', 0, '{5}');",
                                    newIdMailBox, Escape(idEmployees), Escape(typeMailBox), SharedUtils.DateTimeToString(occurrenceDate, "yyyy-MM-dd HH:mm:ss"), Escape(message), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

                return ExecuteScalar(sql, false, false);
            }
        }

        /// <summary>
        /// Sets readed to 1, which hides the entry from GetMailBox when all is false and from
        /// CheckDuplicateMailBox.
        /// </summary>
        public int UpdateMailBoxReaded(String idMailBox)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE MailBox SET readed = '1', updatedAt = '{1}' WHERE idMailBox = '{0}'", Escape(idMailBox), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Checks whether a matching SMS (same number and same message text) already exists. By
        /// default, a live row counts if it is unsent or was sent within the last 30 minutes; for
        /// example, at 10:00 the cutoff is 09:30. With checkSMSSendOnDate, any live row created
        /// today counts instead, whether it was sent or not.
        /// </summary>
        public DataTable CheckDuplicateSMS(string numberToSend, string messageToSend, bool checkSMSSendOnDate)
        {
            String sql;
            int minutes = -30;
            sql = String.Format("SET DATEFORMAT ymd " +
            "SELECT * FROM AlertsSMS " +
            "WHERE deletedAt IS NULL" +
            " AND numberToSend = '{0}'" +
            " AND messageToSend = '{1}'" +
            " AND (dateSend IS NULL OR dateSend > '{2}') "
            , Escape(numberToSend), Escape(messageToSend), SharedUtils.DateTimeToString(DateTime.Now.AddMinutes(minutes), "yyyy-MM-dd HH:mm:ss"));

            // If building the date-based query throws, the error is logged, and the 30-minute
            // query built above is still run.
            try {
                
                if (checkSMSSendOnDate)
                {
                    sql = String.Format("SET DATEFORMAT ymd " +
                        "SELECT * FROM AlertsSMS " +
                        "WHERE deletedAt IS NULL" +
                        " AND numberToSend = '{0}'" +
                        " AND messageToSend = '{1}'" +
                        " AND CAST(createdAt as DATE) = CAST('{2}' as DATE) "
                        , Escape(numberToSend), Escape(messageToSend), DateTime.Now.ToString("yyyy-MM-dd"));
                }
            }catch (Exception ex)
            {
                Shared.Log.Error("", ex);
            }

            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Queues an SMS with a NULL dateSend unless CheckDuplicateSMS finds a match. It returns 0
        /// both when it skips and when it inserts.
        /// </summary>
        public int AddAlertsSMS(string idEmployeesAlerts, string numberToSend, string messageToSend, Boolean checkSMSSendOnDate)
        {
            DataTable duplicateRecords = CheckDuplicateSMS(numberToSend, messageToSend, checkSMSSendOnDate);
            if (duplicateRecords != null && duplicateRecords.Rows.Count > 0)
            {
                return 0;
            }

            String newIdAlertsSMS = Guid.NewGuid().ToString();
            String sql = String.Format("SET DATEFORMAT ymd INSERT INTO AlertsSMS (idAlertsSMS, idEmployeesAlerts, numberToSend, messageToSend, createdAt) Values('{0}', '{1}', '{2}', '{3}', '{4}')",
                newIdAlertsSMS, Escape(idEmployeesAlerts), Escape(numberToSend), Escape(messageToSend), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Stamps dateSend on a queued SMS, which removes it from GetSMSToSend and moves it out of
        /// the 30-minute duplicate window once that time has passed.
        /// </summary>
        public int UpdateAlertsSMS(String idAlertsSMS, DateTime dateSend)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE AlertsSMS SET dateSend = '{0}', updatedAt = '{1}' WHERE idAlertsSMS = '{2}'", SharedUtils.DateTimeToString(dateSend, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlertsSMS));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Soft-deletes one SMS row, keeping any earlier deletedAt stamp.
        /// </summary>
        public int DeleteAlertsSMS(string idAlertsSMS)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE AlertsSMS SET deletedAt = '{0}' WHERE deletedAt IS NULL AND idAlertsSMS = '{1}'", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idAlertsSMS));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Returns unsent live SMS rows. The inner joins keep only rows whose idEmployeesAlerts
        /// resolves through EmployeesAlerts to an alert, whose type is returned as idAlertType.
        /// </summary>
        public DataTable GetSMSToSend()
        {
            String sql = @"SET DATEFORMAT ymd 
            SELECT ae.idAlertsSMS, ae.idEmployeesAlerts, ae.numberToSend, ae.messageToSend, ae.dateSend, a.idAlertType
            FROM AlertsSMS ae, EmployeesAlerts ea, Alerts a
            WHERE ae.deletedAt IS NULL AND ae.dateSend IS NULL
            AND ae.idEmployeesAlerts = ea.idEmployeesAlerts AND ea.idAlerts = a.idAlerts ";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Adds the counts of sent, live rows from AlertsSMS and ManualSMS in a single scalar
        /// query. If no result table or row comes back, the SQL text is logged and 0 is returned.
        /// </summary>
        public int GetTotalOfSMSSended()
        {
            String sql = "SELECT (SELECT COUNT(*) FROM AlertsSMS WHERE deletedAt IS NULL AND dateSend IS NOT NULL) + (SELECT COUNT(*) FROM ManualSMS WHERE deletedAt IS NULL AND dateSend IS NOT NULL) as total";
            DataSet ds = GetFromDB(sql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32((ds.Tables[0].Rows[0][0]));
            }

            Shared.Log.Info(sql);
            return 0;
        }

        /// <summary>
        /// SMS rows that carry a value in id but have no dateConfirmation yet, newest first.
        /// </summary>
        public DataTable GetAlertsSMSPendingConfirmation()
        {
            String sql = @"SET DATEFORMAT ymd 
            SELECT *
            FROM AlertsSMS
            WHERE deletedAt IS NULL AND dateConfirmation IS NULL AND id IS NOT NULL
            ORDER BY createdAt DESC";
            return GetFromDBDataTable(sql, 0);
        }

        public int UpdateAlertsSMSConfirmation(String idAlertsSMS, DateTime date)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE AlertsSMS SET dateConfirmation = '{1}', updatedAt = '{2}' WHERE idAlertsSMS = '{0}'", Escape(idAlertsSMS), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }



        /// <summary>
        /// Manual SMS rows that are still unsent, newest first.
        /// </summary>
        public DataTable GetManualSMSToSend()
        {
            String sql = @"SET DATEFORMAT ymd 
            SELECT *
            FROM ManualSMS
            WHERE deletedAt IS NULL AND dateSend IS NULL
            ORDER BY createdAt DESC";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Manual SMS rows that have an id but no dateConfirmation. A row gains its id through
        /// UpdateManualSMS, so rows appear here only after that update.
        /// </summary>
        public DataTable GetManualSMSPendingConfirmation()
        {
            String sql = @"SET DATEFORMAT ymd 
            SELECT *
            FROM ManualSMS
            WHERE deletedAt IS NULL AND dateConfirmation IS NULL AND id IS NOT NULL
            ORDER BY createdAt DESC";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Marks a manual SMS as sent and stores the given integer id. Setting this id is what
        /// makes the row eligible for GetManualSMSPendingConfirmation. The parameter idAlertsSMS is
        /// matched against idManualSMS.
        /// </summary>
        public int UpdateManualSMS(String idAlertsSMS, DateTime dateSend, int id)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE ManualSMS SET dateSend = '{1}', id = '{2}', updatedAt = '{3}' WHERE idManualSMS = '{0}'", Escape(idAlertsSMS), SharedUtils.DateTimeToString(dateSend, "yyyy-MM-dd HH:mm:ss"), id, SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Setting dateConfirmation removes the row from GetManualSMSPendingConfirmation.
        /// </summary>
        public int UpdateManualSMSConfirmation(String idAlertsSMS, DateTime date)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE ManualSMS SET dateConfirmation = '{1}', updatedAt = '{2}' WHERE idManualSMS = '{0}'", Escape(idAlertsSMS), SharedUtils.DateTimeToString(date, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }

        /// <summary>
        /// Finds manual SMS sent since midnight today to this number. It matches the number either
        /// as given or with the literal prefix in the code removed, so a stored value with or
        /// without that prefix is found. A null number throws in Replace before any query runs.
        /// </summary>
        public DataTable GetManualSMSByNumber(string number)
        {
            String sql = String.Format(@"SET DATEFORMAT ymd 
            SELECT *
            FROM ManualSMS
            WHERE deletedAt IS NULL AND (number = '{0}' OR number = '{2}') AND dateSend > '{1}'
            ORDER BY createdAt DESC", Escape(number), SharedUtils.DateTimeToString(DateTime.Now.Date, "yyyy-MM-dd HH:mm:ss"), Escape(number.Replace("+351", "")));
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Stores a received reply against a manual SMS and returns the ExecuteScalar result.
        /// </summary>
        public int AddManualSMSResponses(string idManualSMS, String number, String message, DateTime dateReceived)
        {
            String newIdManualSMSResponses = Guid.NewGuid().ToString();
            String sql = String.Format("SET DATEFORMAT ymd INSERT INTO ManualSMSResponses (idManualSMSResponses, idManualSMS, number, message, dateReceived, createdAt) Values('{0}', '{1}', '{2}', '{3}', '{4}', '{5}')",
                newIdManualSMSResponses, Escape(idManualSMS), Escape(number), Escape(message), SharedUtils.DateTimeToString(dateReceived, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            return ExecuteScalar(sql, false, false);
        }

        /// <summary>
        /// Alerts flagged for automatic linking to new employees, whether they are active or not.
        /// </summary>
        public DataTable GetAlertsToAssociateWithNewEmployees()
        {
            String sql = "SET DATEFORMAT ymd SELECT * FROM Alerts WHERE deletedAt IS NULL AND associateWithNewEmployees = 1 ";
            return GetFromDBDataTable(sql, 0);
        }

        /// <summary>
        /// Soft-deletes one manual SMS row, keeping any earlier deletedAt stamp.
        /// </summary>
        public int DeleteManualSMS(string idManualSMS)
        {
            String sql = String.Format("SET DATEFORMAT ymd UPDATE ManualSMS SET deletedAt = '{0}' WHERE deletedAt IS NULL AND idManualSMS = '{1}'", SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), Escape(idManualSMS));
            int result = ExecuteScalar(sql, false, false);

            return 0;
        }
        /// <summary>
        /// Compares AlertsEmail.idEmployeesAlerts with an alert id, which matches the rows the
        /// second branch of getEmailsToSend joins directly to Alerts. With DESC ordering, SQL
        /// Server places rows with a NULL dateSend (unsent) last.
        /// </summary>
        public DataTable GetAlertsEmailByAlert(string idAlerts)
        {
            string sql = "SET DATEFORMAT ymd " +
            "SELECT * " +
            "FROM AlertsEmail " +
            "WHERE deletedAt IS NULL AND idEmployeesAlerts = '" + Escape(idAlerts) + "'  " +
            "ORDER BY dateSend DESC ";
            return GetFromDBDataTable(sql, 0);
        }

    }
}
