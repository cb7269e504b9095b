/*
 * Moves time-tracking data between the database and external text files or a SOAP service. Exports
 * pair a get method, which reads rows through the shared Logic's DbMethods into a DataTable with
 * fixed column names, with a generateFile method (called directly or through createFile) that
 * writes one text line per row. Web exports merge per-employee tables and post them as SOAP items.
 * Imports pair an importFile method, which slices fixed-width or pipe-separated ISO-8859-1 lines
 * into a text-only table, with an importDataTable method that writes those rows and returns how
 * many it applied. Some imports reload the cached AllAuxTab tables afterwards.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;
using time.track.utils.Shared;
using System.Globalization;
using System.Net;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Linq;
using time.track.logic.Resources.Localization;
using System.Collections;
using System.Collections.Generic;

namespace time.track.logic
{
    /// <summary>
    /// Holds no data of its own beyond the Logic it is given. Each generateFile method reads its
    /// columns by name, so it expects the table its get partner builds. Each importDataTable method
    /// likewise expects the table its importFile partner builds, so renaming a column on one side
    /// breaks the other.
    /// </summary>
    public class SAP
    {
        /// <summary>
        /// Every database query, parameter read and core calculation goes through this instance.
        /// That includes the cached AllAuxTab tables, which the class both reads and reloads.
        /// </summary>
        private readonly Logic _logic;

        /// <summary>
        /// Keeps the given Logic without checking it. A null here surfaces as a
        /// NullReferenceException on the first call that uses it.
        /// </summary>
        public SAP(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Returns the employee's movements between the two dates, as the store gives them, with
        /// two text columns added for the movement file. movimentTypeSAP is a type code chosen by
        /// whether each movement counts as an entry or an exit. codeSAP is the device number forced
        /// to exactly four characters. The table from the store is changed in place and returned.
        /// </summary>
        public System.Data.DataTable getMoviments(string idEmployee, DateTime startDate, DateTime endDate)
        {
            // The returned table must not already hold a column named like the two added below,
            // because DataColumnCollection.Add throws DuplicateNameException for a repeated name.
            System.Data.DataTable dt = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, startDate, endDate, false);
            dt.Columns.Add("movimentTypeSAP", typeof(string));
            dt.Columns.Add("codeSAP", typeof(string));

            // Each row is handled on its own. An empty table comes back with the new columns and
            // no rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Entry movements get P10 and exit movements P20. The entry test runs first, so a
                // type that both helpers accept is exported as P10.
                if (SharedUtils.IsEntryMovement(dt.Rows[i]["movimentType"].ToString(), false))
                {
                    dt.Rows[i]["movimentTypeSAP"] = "P10";
                }
                else if (SharedUtils.IsExitMovement(dt.Rows[i]["movimentType"].ToString(), false))
                {
                    dt.Rows[i]["movimentTypeSAP"] = "P20";
                }
                else
                {
                    // A type that is neither an entry nor an exit still exports as P10, so every
                    // row gets a type code and none reaches the file writer empty.
                    dt.Rows[i]["movimentTypeSAP"] = "P10";
                }

                // A DBNull device number turns into an empty string here, which the padding below
                // turns into 0000.
                string cSAP = dt.Rows[i]["deviceNumber"].ToString();
                // Left-pads with zeros to four characters. For example, device 7 becomes 0007 and
                // device 42 becomes 0042.
                while (cSAP.Length < 4)
                {
                    cSAP = "0" + cSAP;
                }

                // Longer numbers keep only their first four characters, so 12345 becomes 1234. The
                // code is therefore exactly four characters wide in every row, which the movement
                // file relies on.
                if (cSAP.Length > 4)
                {
                    cSAP = cSAP.Substring(0, 4);
                }

                dt.Rows[i]["codeSAP"] = cSAP;
            }
            return dt;
        }

        // Get Movimentos SAP por data de criação (data do registo de ponto) em vez de data do movimento
        public System.Data.DataTable getMovimentsByCreatedDate(string idEmployee, DateTime date)
        {
            // Selects the employee's movements by the day they were recorded rather than the day
            // they happened. The shape and the two added columns match getMoviments, so
            // generateFileMoviments can write either table.
            System.Data.DataTable dtt = _logic.DbMethods.GetLastEmployeeMovimentsFromCreatedAt(idEmployee, date);
            // dt and dtt name the same table object, so the columns added next change the table
            // the store returned, not a copy.
            System.Data.DataTable dt = dtt;
            dt.Columns.Add("movimentTypeSAP", typeof(string));
            dt.Columns.Add("codeSAP", typeof(string));

            // Repeats the rules of getMoviments row for row: P10 for entries and for unknown
            // types, P20 for exits, and the device number fitted to four characters.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (SharedUtils.IsEntryMovement(dt.Rows[i]["movimentType"].ToString(), false))
                {
                    dt.Rows[i]["movimentTypeSAP"] = "P10";
                }
                else if (SharedUtils.IsExitMovement(dt.Rows[i]["movimentType"].ToString(), false))
                {
                    dt.Rows[i]["movimentTypeSAP"] = "P20";
                }
                else
                {
                    dt.Rows[i]["movimentTypeSAP"] = "P10";
                }

                string cSAP = dt.Rows[i]["deviceNumber"].ToString();
                while (cSAP.Length < 4)
                {
                    cSAP = "0" + cSAP;
                }

                if (cSAP.Length > 4)
                {
                    cSAP = cSAP.Substring(0, 4);
                }

                dt.Rows[i]["codeSAP"] = cSAP;
            }
            return dt;
        }

        /// <summary>
        /// Builds the movement export from the movement log for the interval instead of the
        /// movement table. No entry or exit test is made here, so every log row carries the same
        /// type code.
        /// </summary>
        public System.Data.DataTable getMovimentsAll(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dt = _logic.DbMethods.GetLastEmployeeMovimentsLogsFrominterval(idEmployee, startDate, endDate);
            dt.Columns.Add("movimentTypeSAP", typeof(string));
            dt.Columns.Add("codeSAP", typeof(string));
            // A movimentType column is added so the table has the columns other movement tables
            // have. It stays DBNull in every row, and Add throws if the log query already returns
            // a column of that name.
            dt.Columns.Add("movimentType", typeof(string));

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Every row gets P10, so a file written from this table holds no P20 lines.
                dt.Rows[i]["movimentTypeSAP"] = "P10";

                // Builds the same four-character device code as the other movement methods: 7
                // becomes 0007 and 12345 becomes 1234.
                string cSAP = dt.Rows[i]["deviceNumber"].ToString();
                while (cSAP.Length < 4)
                {
                    cSAP = "0" + cSAP;
                }

                if (cSAP.Length > 4)
                {
                    cSAP = cSAP.Substring(0, 4);
                }

                dt.Rows[i]["codeSAP"] = cSAP;
            }
            return dt;
        }

        /// <summary>
        /// Writes one line per movement that has an RH number. Each line is the RH number as stored
        /// (unpadded), the time as twelve digits from year to minute, the three-character type code
        /// and the four-character device code. Rows must carry the movimentTypeSAP and codeSAP
        /// columns that the movement get methods add.
        /// </summary>
        public void generateFileMoviments(string fileName, System.Data.DataTable dtData)
        {
            // File.CreateText overwrites any existing file and writes UTF-8. The writer is closed
            // even if a row throws, though the file may then come out partial.
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    // Length counts spaces too, so an RH number made only of blanks still passes
                    // this test and is written.
                    if (dtData.Rows[i]["rhEmployeeNumber"].ToString().Length >= 1) //RH numero deve ter pelo menos 1 caracter, caso contratio não foi preenchido o campo RH número
                    {
                        string txt = "";
                        txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                        // Seconds are dropped, so a movement at 08:05:40 ends in 0805, and two
                        // movements in the same minute get the same timestamp.
                        txt += Convert.ToDateTime(dtData.Rows[i]["date"]).ToString("yyyyMMddHHmm");
                        txt += dtData.Rows[i]["movimentTypeSAP"].ToString();
                        txt += dtData.Rows[i]["codeSAP"].ToString();
                        // Fields are joined without separators, so the RH number's own length
                        // decides where the timestamp starts; a reader of the file has to know
                        // that width.
                        writer.WriteLine(txt);
                    }
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Hands back the employee's extra-hours rows for the interval, with an empty string as the
        /// last filter argument. generateFileExtraHours reads rhEmployeeNumber, date, code and
        /// quantity from the result.
        /// </summary>
        public System.Data.DataTable getExtraHours(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
        }

        /// <summary>
        /// Writes one line per extra-hours row: RH number, the day as eight digits, the code, then
        /// the quantity with two decimals zero-padded to ten characters. Unlike the movement file,
        /// rows without an RH number are still written.
        /// </summary>
        public void generateFileExtraHours(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["date"]).ToString("yyyyMMdd");
                    txt += dtData.Rows[i]["code"].ToString();
                    // The quantity is read with a default of 0 and rounded to two decimals by
                    // Math.Round, which rounds to even at exact midpoints. It is formatted in the
                    // current culture, so the separator may be a point or a comma: 2.5 hours gives
                    // 2.50 or 2,50.
                    string hours = String.Format("{0:0.00}", Math.Round(SharedUtils.GetDouble(dtData.Rows[i]["quantity"], 0), 2));

                    // The zeros go in front of the whole text, so 2.50 becomes 0000002.50. A value
                    // already ten characters or longer is left whole.
                    while (hours.Length < 10)
                    {
                        hours = "0" + hours;
                    }

                    txt += hours;

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Collects the employee's absences and vacations for the interval into one six-column text
        /// table, absence rows first and vacation rows after. A null result from either query is
        /// skipped, so an employee with neither gets an empty table with its columns set.
        /// </summary>
        public System.Data.DataTable getAbsences(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            // All columns are text, so absence and vacation rows, which come from differently
            // shaped queries, share one shape.
            dtResult.Columns.Add("rhEmployeeNumber", typeof(string));
            dtResult.Columns.Add("emplName", typeof(string));
            dtResult.Columns.Add("startDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("reasonName", typeof(string));
            dtResult.Columns.Add("codereason", typeof(string));

            // Every value is stored with ToString, so dates become text in the current culture.
            // generateFileAbsences parses them back in that same culture.
            System.Data.DataTable dt = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The array is positional: its order must match the order in which the columns
                    // were added above.
                    dtResult.Rows.Add(new object[] { dt.Rows[i]["rhEmployeeNumber"].ToString(),
                        dt.Rows[i]["emplName"].ToString(),
                        dt.Rows[i]["startDate"].ToString(),
                        dt.Rows[i]["endDate"].ToString(),
                        dt.Rows[i]["reasonName"].ToString(),
                        dt.Rows[i]["codereason"].ToString()});
                }
            }

            // The vacation query names the person column name rather than emplName, so its value
            // is mapped into emplName here.
            System.Data.DataTable dt2 = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
            if (dt2 != null)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    // Every vacation row gets the same fixed reason name and reason code, so all
                    // vacation periods export under that single code.
                    dtResult.Rows.Add(new object[] { dt2.Rows[i]["rhEmployeeNumber"].ToString(),
                        dt2.Rows[i]["name"].ToString(),
                        dt2.Rows[i]["startDate"].ToString(),
                        dt2.Rows[i]["endDate"].ToString(),
                        "Férias",
                        "0101"});
                }
            }

            return dtResult;
        }

        /// <summary>
        /// Writes one line per absence row: RH number, the start and end as twelve digits each
        /// (year to minute), then the reason code. Start and end are text turned back into dates
        /// with Convert.ToDateTime, so a value that does not parse throws and the file ends at that
        /// row.
        /// </summary>
        public void generateFileAbsences(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["startDate"]).ToString("yyyyMMddHHmm");
                    txt += Convert.ToDateTime(dtData.Rows[i]["endDate"]).ToString("yyyyMMddHHmm");
                    txt += dtData.Rows[i]["codereason"].ToString();

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Returns the employee's profile periods as the store gives them. generateFileChangeScale
        /// expects the rhEmployeeNumber, dataInit, dataEnd and code columns.
        /// </summary>
        public System.Data.DataTable getChangeScale(string idEmployee)
        {
            return _logic.DbMethods.GetEmployeeAllProfilesSAP(idEmployee);
        }

        /// <summary>
        /// Writes one line per profile period: RH number, begin and end as eight-digit days, then
        /// the profile code, with no separators and no padding.
        /// </summary>
        public void generateFileChangeScale(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["dataInit"]).ToString("yyyyMMdd");
                    txt += Convert.ToDateTime(dtData.Rows[i]["dataEnd"]).ToString("yyyyMMdd");
                    txt += dtData.Rows[i]["code"].ToString();

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Asks the store for the schedule changes of each day from start to stop, both days
        /// included, and stacks the rows into one table.
        /// </summary>
        public System.Data.DataTable getChangeSchedule(string idEmployee, DateTime start, DateTime stop)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            // Only the date parts are compared, so the stop day is included even when start
            // carries a later time of day. start keeps its time of day, and each query receives
            // that full value. For example, start at 15:00 on a Monday and stop at 09:00 on the
            // Wednesday give three queries, all at 15:00.
            while (start.Date <= stop.Date)
            {
                System.Data.DataTable dtTemp = _logic.DbMethods.GetEmployeeScheduleChangeFromDateSAP(idEmployee, start);
                // A day with a null or empty result adds nothing and the walk moves on.
                if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // dt begins as an empty table with no columns, so the first day that returns
                    // rows supplies both the schema and the first rows through Copy.
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        dt = dtTemp.Copy();
                    }
                    else
                    {
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            // Later days are appended with ItemArray, which places values by
                            // column position. Each day's result therefore needs the same columns
                            // in the same order as the first.
                            dt.Rows.Add(dtTemp.Rows[i].ItemArray);
                        }
                    }
                }

                start = start.AddDays(1);
            }

            // If no day has rows, the result is an empty table without columns, which createFile
            // turns into its no-rows code.
            return dt;
        }

        /// <summary>
        /// Writes one line per schedule change: RH number, then the change's day twice as eight
        /// digits, as begin and end of a one-day period, then the schedule code.
        /// </summary>
        public void generateFileChangeSchedule(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["date"]).ToString("yyyyMMdd");
                    txt += Convert.ToDateTime(dtData.Rows[i]["date"]).ToString("yyyyMMdd");
                    txt += dtData.Rows[i]["code"].ToString();
                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Writes an export's rows (type: a ConstSAP value) to a new file in the folder path, named
        /// after the export and the moment, through the export's generateFile method. Gives back the
        /// lines written, -1 when the folder does not exist and -2 when there is no row to write.
        /// </summary>
        public int createFile(System.Data.DataTable dtData, string path, string type)
        {
            // The folder check runs first, so a missing folder gives -1 even when there is nothing
            // to write.
            if (!Directory.Exists(path))
            {
                return -1;
            }
            // A null table and an empty table are treated alike.
            if (dtData == null || dtData.Rows.Count == 0)
            {
                return -2;
            }
            // The name is a fixed prefix, the type, an underscore, fourteen digits for the current
            // moment to the second, and .txt. Two calls with the same type in the same second
            // produce the same name, and File.CreateText then replaces the first file.
            string fileName = Path.Combine(path, "SAP" + type + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");
            // Dispatch is by exact type string, and each case hands the whole table to the writer
            // for that export.
            switch (type)
            {
                case ConstSAP.ABSENCES:
                    generateFileAbsences(fileName, dtData);
                    break;
                case ConstSAP.CHANGE_PLAN:
                    generateFileChangeSchedule(fileName, dtData);
                    break;
                case ConstSAP.CHANGE_SCALES:
                    generateFileChangeScale(fileName, dtData);
                    break;
            }
            // The count is the number of table rows. Each of the three writers dispatched above
            // writes one line per row.
            return dtData.Rows.Count;
        }

        /// <summary>
        /// Returns the employee's record, queried with true as the second argument. generateFileIDs
        /// uses its rhEmployeeNumber and number columns.
        /// </summary>
        public System.Data.DataTable getIDs(string idEmployee)
        {
            return _logic.DbMethods.getEmployee(idEmployee, true);
        }

        /// <summary>
        /// Writes one line per employee: the RH number as stored, directly followed by the internal
        /// number zero-padded to eight characters.
        /// </summary>
        public void generateFileIDs(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();

                    string id = dtData.Rows[i]["number"].ToString();
                    // Padding only lengthens: 4521 becomes 00004521, while a number of nine or
                    // more characters is written whole.
                    while (id.Length < 8)
                    {
                        id = "0" + id;
                    }

                    txt += id;
                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Works out, day by day from startDate to stopDate, how many hours of the employee's time
        /// fall inside the night window. It returns one row per day that reaches at least a whole
        /// hour. Each row holds the RH number, name, day, the night-work code from parameters and
        /// the hours.
        /// </summary>
        public System.Data.DataTable getNightWork(string idEmployee, DateTime startDate, DateTime stopDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("rhEmployeeNumber", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("date", typeof(string));
            dtResult.Columns.Add("code", typeof(string));
            dtResult.Columns.Add("hours", typeof(string));

            // The window's times of day come from the global parameters. Only their hour, minute
            // and second are used below; their dates are ignored.
            DateTime startHour = _logic.Parameters.ParametersDto.ExtraHourNightShift;
            DateTime endHour = _logic.Parameters.ParametersDto.ExtraHourNightShiftEnd;
            try
            {
                // Per-employee values replace the global ones only when the employee's
                // differentParameters flag is set.
                System.Data.DataTable dtEmployees = _logic.DbMethods.getEmployee(idEmployee, false);
                if (dtEmployees.Rows.Count > 0)
                {
                    // Convert.ToBoolean throws on a DBNull flag, and the catch below logs it and
                    // keeps the global times.
                    if (Convert.ToBoolean(dtEmployees.Rows[0]["differentParameters"]))
                    {
                        System.Data.DataTable dtParameters = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                        if (dtParameters != null && dtParameters.Rows.Count > 0)
                        {
                            // Parameters are matched by exact name and other names are skipped. If
                            // a name repeats, the value from its last row wins.
                            for (int ctrlPar = 0; ctrlPar < dtParameters.Rows.Count; ctrlPar++)
                            {
                                switch (dtParameters.Rows[ctrlPar]["name"].ToString())
                                {
                                    case "initHourNightShift":
                                        startHour = Convert.ToDateTime(dtParameters.Rows[ctrlPar]["value"]);
                                        break;

                                    case "endHourNightShift":
                                        endHour = Convert.ToDateTime(dtParameters.Rows[ctrlPar]["value"]);
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while reading per-employee values is logged and the method goes on. A
                // value already replaced before the failure stays replaced.
                time.track.utils.Shared.Log.Error("", ex);
            }

            try
            {
                // Days are walked with the time of day startDate carries, while stopDate is
                // compared in full. So with startDate at 10:00 and stopDate at 09:00 on the last
                // day, that last day is not visited.
                while (startDate <= stopDate)
                {
                    // Without a schedule, the day's movements are read from midnight to 23:59:59
                    // of that day.
                    DateTime sod = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                    DateTime eod = new DateTime(startDate.Year, startDate.Month, startDate.Day, 23, 59, 59);
                    bool startYesterday = false;
                    // With a schedule, the reading bounds come from the first schedule row and may
                    // reach into a neighbouring day. startPreviousDay marks a day that begins the
                    // evening before.
                    if (_logic.Core.HasEmployeeSchedule(idEmployee, startDate, out System.Data.DataTable dt, out _, out _))
                    {
                        sod = Convert.ToDateTime(dt.Rows[0]["startOfDay"]);
                        eod = Convert.ToDateTime(dt.Rows[0]["endOfDay"]);
                        startYesterday = Convert.ToBoolean(dt.Rows[0]["startPreviousDay"]);
                    }

                    // The window opens at the start time on this day and closes at the end time on
                    // the next day. With 22:00 and 06:00, day D gives D 22:00 to D+1 06:00.
                    DateTime hourStart = new DateTime(startDate.Year, startDate.Month, startDate.Day, startHour.Hour, startHour.Minute, startHour.Second);
                    DateTime hourEnd = new DateTime(startDate.Year, startDate.Month, startDate.Day, endHour.Hour, endHour.Minute, endHour.Second);
                    hourEnd = hourEnd.AddDays(1);
                    // For a day that starts the evening before, both ends move back one day, e.g.
                    // D-1 22:00 to D 06:00.
                    if (startYesterday)
                    {
                        hourStart = hourStart.AddDays(-1);
                        hourEnd = hourEnd.AddDays(-1);
                    }

                    // prevEntry starts at DateTime's default, far before any window, so an exit
                    // seen before any entry is counted from the window's opening.
                    DateTime prevEntry = new DateTime();
                    System.Data.DataTable dtMoviments = _logic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, sod, eod, false);
                    // t sums the night time of every entry and exit pair of the day. warn marks an
                    // entry made before the morning close of the window, which is hourEnd minus
                    // one day.
                    TimeSpan t = new TimeSpan(0, 0, 0);
                    bool warn = false;
                    if (dtMoviments != null)
                    {
                        for (int ctrlMov = 0; ctrlMov < dtMoviments.Rows.Count; ctrlMov++)
                        {
                            string type = dtMoviments.Rows[ctrlMov]["movimentType"].ToString();
                            DateTime date = Convert.ToDateTime(dtMoviments.Rows[ctrlMov]["date"]);
                            // Entries only record where the next pair starts; time is added when
                            // an exit arrives. The rows are therefore expected in time order.
                            if (SharedUtils.IsEntryMovement(type, false))
                            {
                                prevEntry = date;
                                // hourEnd minus one day is the morning end of the night that
                                // finished on this day, D 06:00 in the example. An entry before it
                                // began inside that earlier night.
                                if (date < hourEnd.AddDays(-1))
                                {
                                    warn = true;
                                }
                            }
                            else if (SharedUtils.IsExitMovement(type, false))
                            {
                                // An exit after the window opens adds the overlap of its pair with
                                // the window. An exit at or before the opening adds nothing in
                                // this block.
                                if (date > hourStart)
                                {
                                    // Exit past the close: time is counted from the later of the
                                    // entry and the opening up to the close, and only if the entry
                                    // came before the close. Entry 23:00 with exit 07:00 next day
                                    // adds 7 hours; entry 21:00 with exit 07:00 next day adds the
                                    // full 8.
                                    if (date > hourEnd)
                                    {
                                        if (prevEntry < hourEnd)
                                        {
                                            if (prevEntry < hourStart)
                                            {
                                                t += hourEnd - hourStart;
                                                // Clearing warn keeps the early-morning rule below
                                                // from counting this pair a second time.
                                                warn = false;
                                            }
                                            else
                                            {
                                                t += hourEnd - prevEntry;
                                                warn = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Exit inside the window: time is counted from the later
                                        // of the entry and the opening up to the exit. Entry 21:00
                                        // with exit 23:30 adds 1 h 30 min; entry 22:30 with exit
                                        // 23:30 adds 1 hour.
                                        if (prevEntry < hourStart)
                                        {
                                            t += date - hourStart;
                                            warn = false;
                                        }
                                        else
                                        {
                                            t += date - prevEntry;
                                            warn = false;
                                        }
                                    }
                                }
                                // An early entry whose exit did not pass the opening gets the
                                // morning part instead: the time from the entry to the morning
                                // close. Entry 04:00 with exit 12:00 and a 06:00 close adds 2
                                // hours. warn is cleared after any exit, so it never carries over
                                // to the next pair.
                                if (warn)
                                {
                                    DateTime eh = hourEnd.AddDays(-1);
                                    if (prevEntry < eh)
                                    {
                                        t += eh - prevEntry;
                                    }
                                    warn = false;
                                }
                            }
                        }
                    }
                    // Minute rounding: more than 55 minutes rounds up to the next whole hour, e.g.
                    // 2 h 57 min becomes 3 h. Only the hour part then gates output.
                    if (t.Minutes > 55)
                    {
                        t = new TimeSpan(t.Days, t.Hours + 1, 0, 0);
                    }

                    // Only the hour component is tested, after rounding. A day with 50 minutes
                    // gives no row, while 56 minutes rounds up to one hour and does.
                    if (t.Hours > 0)
                    {
                        // The employee record is read again for each day that produces a row. Its
                        // RH number is used when it is not blank; otherwise the internal number is
                        // used.
                        System.Data.DataTable dtEmpl = _logic.DbMethods.getEmployee(idEmployee, false);
                        if (dtEmpl != null && dtEmpl.Rows.Count > 0)
                        {
                            string rhN = dtEmpl.Rows[0]["rhEmployeeNumber"].ToString().Trim();
                            if (dtEmpl.Rows[0]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                rhN = dtEmpl.Rows[0]["number"].ToString();
                            }

                            dtResult.Rows.Add();
                            dtResult.Rows[dtResult.Rows.Count - 1]["rhEmployeeNumber"] = rhN;
                            dtResult.Rows[dtResult.Rows.Count - 1]["name"] = dtEmpl.Rows[0]["name"];
                            // Day and hours are stored as text in the current culture, and
                            // generateFileNightWork parses them back. Hours are TotalHours rounded
                            // to two decimals, so 1 h 30 min gives 1.5.
                            dtResult.Rows[dtResult.Rows.Count - 1]["date"] = startDate.ToString();
                            dtResult.Rows[dtResult.Rows.Count - 1]["code"] = _logic.Parameters.ParametersDto.NightWorkCode;
                            dtResult.Rows[dtResult.Rows.Count - 1]["hours"] = Math.Round(t.TotalHours, 2).ToString();
                        }
                    }

                    startDate = startDate.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the walk over days. Rows added for earlier days are kept and
                // returned.
                time.track.utils.Shared.Log.Error("", ex);
            }

            return dtResult;
        }

        /// <summary>
        /// Writes one line per night-work row in the extra-hours layout: RH number, the day as
        /// eight digits, the code, and the hours rounded to two decimals and zero-padded to ten
        /// characters. For example, 1.5 becomes 0000001.50, with the separator taken from the
        /// current culture.
        /// </summary>
        public void generateFileNightWork(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["date"]).ToString("yyyyMMdd");
                    txt += dtData.Rows[i]["code"].ToString();
                    string hours = String.Format("{0:0.00}", Math.Round(SharedUtils.GetDouble(dtData.Rows[i]["hours"], 0), 2));

                    while (hours.Length < 10)
                    {
                        hours = "0" + hours;
                    }

                    txt += hours;

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Turns movements with work codes into presence periods. A movement that opens a period
        /// (exit to exterior work or task start) records its time and work code. A later movement
        /// of another type on the same calendar day with the same work code closes it into one row.
        /// </summary>
        public System.Data.DataTable getPresences(string idEmployee, DateTime start, DateTime stop)
        {
            System.Data.DataTable dt = _logic.DbMethods.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, start, stop);
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("rhEmployeeNumber", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("beginDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("code", typeof(string));

            // Starting ten years back makes the same-day test fail for every row until a real
            // opening is seen.
            DateTime lastEntry = DateTime.Now.AddYears(-10);
            string workCode = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DateTime date = Convert.ToDateTime(dt.Rows[i]["date"]);
                string type = dt.Rows[i]["movimentType"].ToString();
                string wc = dt.Rows[i]["workCode"].ToString();
                // An opening replaces any earlier one, so of two openings in a row only the second
                // can be closed.
                if (type == Oids.oidMovimentsTypeExitToExteriorWork || type == Oids.oidMovimentsTypeTaskStart)
                {
                    lastEntry = date;
                    workCode = dt.Rows[i]["workCode"].ToString();
                }
                else if (lastEntry.Date == date.Date && wc == workCode)
                {
                    dtResult.Rows.Add();
                    dtResult.Rows[dtResult.Rows.Count - 1]["rhEmployeeNumber"] = dt.Rows[i]["rhEmployeeNumber"].ToString();
                    dtResult.Rows[dtResult.Rows.Count - 1]["name"] = dt.Rows[i]["name"].ToString();
                    // Begin and end are stored as text in the current culture, and
                    // generateFilePresences parses them back.
                    dtResult.Rows[dtResult.Rows.Count - 1]["beginDate"] = lastEntry.ToString();
                    dtResult.Rows[dtResult.Rows.Count - 1]["endDate"] = date.ToString();
                    dtResult.Rows[dtResult.Rows.Count - 1]["code"] = wc;
                }
            }

            return dtResult;
        }

        /// <summary>
        /// Writes one line per presence: RH number, begin and end as twelve digits each (year to
        /// minute), then the work code.
        /// </summary>
        public void generateFilePresences(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += Convert.ToDateTime(dtData.Rows[i]["beginDate"]).ToString("yyyyMMddHHmm");
                    txt += Convert.ToDateTime(dtData.Rows[i]["endDate"]).ToString("yyyyMMddHHmm");
                    txt += dtData.Rows[i]["code"].ToString();

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Returns the employee's vacation summary for the year and fills in a code wherever the
        /// store left it empty. One code is used when the employee's join date falls in the
        /// requested year, and another code otherwise.
        /// </summary>
        public System.Data.DataTable getVacations(string idEmployee, int year)
        {
            System.Data.DataTable dt = _logic.DbMethods.GetEmployeeYearVacationsResumeSAP(idEmployee, year);
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["code"].ToString() == "")
                    {
                        // joinDate is stored encrypted, so it is decrypted with CryptorEngine and
                        // parsed in the current culture. A value that does not parse throws out of
                        // the method.
                        if (Convert.ToDateTime(CryptorEngine.Decrypt(dt.Rows[i]["joinDate"].ToString())).Year == year)
                        {
                            dt.Rows[i]["code"] = "49";
                        }
                        else
                        {
                            dt.Rows[i]["code"] = "50";
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Writes one line per summary row: RH number, year, code and total as their stored text,
        /// with no padding. An empty code falls back to the value getVacations uses for a join date
        /// outside the year, so tables that skipped getVacations still get a code.
        /// </summary>
        public void generateFileVacations(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    string code = dtData.Rows[i]["code"].ToString();
                    if (code == "") code = "50";

                    txt += dtData.Rows[i]["rhEmployeeNumber"].ToString();
                    txt += dtData.Rows[i]["year"].ToString();
                    txt += code;
                    txt += dtData.Rows[i]["total"].ToString();

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Reads an employee file of fixed-width lines into a table of 37 trimmed text columns, one
        /// row per non-empty line. The table feeds importDataTableEmployees. The trailing comment
        /// on each slice gives the offset where that field ends.
        /// </summary>
        public System.Data.DataTable importFileEmployees(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("beginDate", typeof(string));
            dt.Columns.Add("endDate", typeof(string));
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("companyNumber", typeof(string));
            dt.Columns.Add("group", typeof(string));
            dt.Columns.Add("department", typeof(string));
            dt.Columns.Add("contract", typeof(string));
            dt.Columns.Add("identity", typeof(string));
            dt.Columns.Add("nif", typeof(string));
            dt.Columns.Add("socialSecurity", typeof(string));
            dt.Columns.Add("dateBirth", typeof(string));
            dt.Columns.Add("status", typeof(string));
            dt.Columns.Add("dependence", typeof(string));
            dt.Columns.Add("workerSpouse", typeof(string));
            dt.Columns.Add("deficientSpouse", typeof(string));
            dt.Columns.Add("numberDependences", typeof(string));
            dt.Columns.Add("numberDependencesDeficients", typeof(string));
            dt.Columns.Add("enable", typeof(string));
            dt.Columns.Add("iban", typeof(string));
            dt.Columns.Add("iban2", typeof(string));
            dt.Columns.Add("iban3", typeof(string));
            dt.Columns.Add("iban4", typeof(string));
            dt.Columns.Add("contactName", typeof(string));
            dt.Columns.Add("address", typeof(string));
            dt.Columns.Add("address2", typeof(string));
            dt.Columns.Add("postalCode", typeof(string));
            dt.Columns.Add("city", typeof(string));
            dt.Columns.Add("country", typeof(string));
            dt.Columns.Add("phone", typeof(string));
            dt.Columns.Add("com1", typeof(string));
            dt.Columns.Add("num1", typeof(string));
            dt.Columns.Add("com2", typeof(string));
            dt.Columns.Add("num2", typeof(string));
            dt.Columns.Add("com3", typeof(string));
            dt.Columns.Add("num3", typeof(string));
            dt.Columns.Add("email", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            // ISO-8859-1 stores each character in one byte, so the character offsets below match
            // the byte layout of the file.
            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    // Empty lines are skipped, but any other line must hold at least 888
                    // characters. Substring throws ArgumentOutOfRangeException on a shorter line,
                    // which ends the read and leaves the method without a table.
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string beginDate = line.Substring(0, 8); // 8
                        string enddate = line.Substring(8, 8); // 16
                        string number = line.Substring(16, 8); // 24
                        // Offsets chain, so each field starts where the previous one ended: the
                        // name at 24 with 80 characters ends at 104, where the company number
                        // starts. Changing one width means shifting every later offset.
                        string name = line.Substring(24, 80); //104
                        string companyNumber = line.Substring(104, 4); //108
                        string group = line.Substring(108, 1); //109
                        string department = line.Substring(109, 10); //119
                        string contract = line.Substring(119, 10); //129
                        string identity = line.Substring(129, 30); //159
                        string nif = line.Substring(159, 9); //168
                        string socialSecurity = line.Substring(168, 15); //183
                        string dateBirth = line.Substring(183, 8); //191
                        string status = line.Substring(191, 1); //192
                        string dependence = line.Substring(192, 2); //194
                        string workerSpouse = line.Substring(194, 1); //195
                        string deficientSpouse = line.Substring(195, 1); //196
                        string numberDependences = line.Substring(196, 2); //198
                        string numberDependencesDeficients = line.Substring(198, 2); //200
                        string enable = line.Substring(200, 1); //201
                        string iban = line.Substring(201, 42); // 243
                        string iban2 = line.Substring(243, 42); // 285
                        string iban3 = line.Substring(285, 42); // 327
                        string iban4 = line.Substring(327, 42); // 369
                        string contactName = line.Substring(369, 40); // 409
                        string address = line.Substring(409, 60); // 469
                        string address2 = line.Substring(469, 40); // 509
                        string postalCode = line.Substring(509, 10); // 519
                        string city = line.Substring(519, 40); // 559
                        string country = line.Substring(559, 3); // 562
                        string phone = line.Substring(562, 14); // 576
                        string com1 = line.Substring(576, 4); // 580
                        string num1 = line.Substring(580, 20); // 600
                        string com2 = line.Substring(600, 4); // 604
                        string num2 = line.Substring(604, 20); // 624
                        string com3 = line.Substring(624, 4); // 628
                        string num3 = line.Substring(628, 20); // 648
                        string email = line.Substring(648, 240); // 888


                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        // Values are trimmed, so a field of only spaces becomes an empty string,
                        // which importDataTableEmployees treats as not given.
                        dt.Rows[dt.Rows.Count - 1]["beginDate"] = beginDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["endDate"] = enddate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["number"] = number.Trim();
                        dt.Rows[dt.Rows.Count - 1]["name"] = name.Trim();
                        dt.Rows[dt.Rows.Count - 1]["companyNumber"] = companyNumber.Trim();
                        dt.Rows[dt.Rows.Count - 1]["group"] = group.Trim();
                        dt.Rows[dt.Rows.Count - 1]["department"] = department.Trim();
                        dt.Rows[dt.Rows.Count - 1]["contract"] = contract.Trim();
                        dt.Rows[dt.Rows.Count - 1]["identity"] = identity.Trim();
                        dt.Rows[dt.Rows.Count - 1]["nif"] = nif.Trim();
                        dt.Rows[dt.Rows.Count - 1]["socialSecurity"] = socialSecurity.Trim();
                        dt.Rows[dt.Rows.Count - 1]["dateBirth"] = dateBirth.Trim();
                        dt.Rows[dt.Rows.Count - 1]["status"] = status.Trim();
                        dt.Rows[dt.Rows.Count - 1]["dependence"] = dependence.Trim();
                        dt.Rows[dt.Rows.Count - 1]["workerSpouse"] = workerSpouse.Trim();
                        dt.Rows[dt.Rows.Count - 1]["deficientSpouse"] = deficientSpouse.Trim();
                        dt.Rows[dt.Rows.Count - 1]["numberDependences"] = numberDependences.Trim();
                        dt.Rows[dt.Rows.Count - 1]["numberDependencesDeficients"] = numberDependencesDeficients.Trim();
                        dt.Rows[dt.Rows.Count - 1]["enable"] = enable.Trim();
                        dt.Rows[dt.Rows.Count - 1]["iban"] = iban.Trim();
                        dt.Rows[dt.Rows.Count - 1]["iban2"] = iban2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["iban3"] = iban3.Trim();
                        dt.Rows[dt.Rows.Count - 1]["iban4"] = iban4.Trim();
                        dt.Rows[dt.Rows.Count - 1]["contactName"] = contactName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["address"] = address.Trim();
                        dt.Rows[dt.Rows.Count - 1]["address2"] = address2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["postalCode"] = postalCode.Trim();
                        dt.Rows[dt.Rows.Count - 1]["city"] = city.Trim();
                        dt.Rows[dt.Rows.Count - 1]["country"] = country.Trim();
                        dt.Rows[dt.Rows.Count - 1]["phone"] = phone.Trim();
                        dt.Rows[dt.Rows.Count - 1]["com1"] = com1.Trim();
                        dt.Rows[dt.Rows.Count - 1]["num1"] = num1.Trim();
                        dt.Rows[dt.Rows.Count - 1]["com2"] = com2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["num2"] = num2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["com3"] = com3.Trim();
                        dt.Rows[dt.Rows.Count - 1]["num3"] = num3.Trim();
                        dt.Rows[dt.Rows.Count - 1]["email"] = email.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Applies imported employee rows. Each row's number is looked up among the existing RH
        /// numbers. A match is updated, with blanks filled from the stored record; a row with a
        /// past end date only inactivates its match; an unmatched row is inserted with defaults.
        /// Returns how many were saved, or -1 when the user declines the overwrite prompt.
        /// </summary>
        public int importDataTableEmployees(System.Data.DataTable dtResult, bool warning)
        {
            // Maps RH number to employee id. When an RH number is duplicated, the first employee
            // seen keeps it.
            Hashtable ht = new Hashtable();
            // The employees are read fresh from the database for the signed-in user, not from the
            // AllAuxTab cache.
            System.Data.DataTable dt = _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, true, false);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string idEmployee = dt.Rows[i]["idEmployees"].ToString();
                    string rhNumber = dt.Rows[i]["rhEmployeeNumber"].ToString();
                    if (!ht.ContainsKey(rhNumber))
                    {
                        ht.Add(rhNumber, idEmployee);
                    }
                }
            }

            bool existnumber = false;
            // Only a yes or no is needed, so the scan stops at the first imported number that
            // already exists.
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string number = dtResult.Rows[i]["number"].ToString();
                if (ht.ContainsKey(number))
                {
                    existnumber = true;
                    break;
                }
            }

            if (existnumber)
            {
                // The prompt appears only when warning is true. Answering No returns -1 before
                // anything is written, while warning false goes straight on.
                if (warning == true && XtraMessageBox.Show(Resx.ThereAreOfficialsInTimeTrackWithTheSameNumberIfTheDataContinueToTimeTrackPeltedorReplacedWantToContinue, Resx.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return -1;
                }
            }

            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                // The number must be a whole number. Convert.ToInt32 throws on anything else,
                // which ends the import with earlier rows already saved and the employee cache not
                // reloaded.
                int number = Convert.ToInt32(dtResult.Rows[i]["number"]);
                // The file's number doubles as the RH number, both for the lookup and for what is
                // saved.
                string rhNumber = dtResult.Rows[i]["number"].ToString();
                // Single quotes are stripped from the text fields taken from the file.
                string name = dtResult.Rows[i]["name"].ToString().Replace("'", "");

                string email = dtResult.Rows[i]["email"].ToString().Replace("'", "");
                string address = dtResult.Rows[i]["address"].ToString().Replace("'", "") + dtResult.Rows[i]["address2"].ToString().Replace("'", "");
                string postalCode = dtResult.Rows[i]["postalCode"].ToString().Replace("'", "");

                int dependence = 0;
                int numberDependences = 0;

                // Defaults used when the file gives nothing that parses: today minus 30 years for
                // joinDate and today for endDate.
                DateTime joinDate = DateTime.Now.Date.AddYears(-30);
                DateTime endDate = DateTime.Now.Date;
                string image = "defaultMen.gif";

                int gender = 0;
                int deficiency = 0;

                string cardNumber = "-1";
                DateTime cardEmission = DateTime.Now.Date;
                string nif = "-1";
                string ss = "";

                string contactName = dtResult.Rows[i]["contactName"].ToString().Replace("'", "");
                string phone = dtResult.Rows[i]["phone"].ToString().Replace("'", "");
                string phone1 = dtResult.Rows[i]["num1"].ToString().Replace("'", "");
                string phone2 = dtResult.Rows[i]["num2"].ToString().Replace("'", "");
                string cellPhone = dtResult.Rows[i]["num3"].ToString().Replace("'", "");

                // The four phone fields are packed forward. phone takes the first non-empty of
                // num1, num2 and num3; then phone1 takes the first non-empty of what is left in
                // num2 and num3. For example, empty phone and num1 with num2 X and num3 Y end as
                // phone X and phone1 Y, with phone2 and cellPhone empty.
                if (phone == "" && phone1 != "")
                {
                    phone = phone1;
                    phone1 = "";
                }
                if (phone == "" && phone2 != "")
                {
                    phone = phone2;
                    phone2 = "";
                }
                if (phone == "" && cellPhone != "")
                {
                    phone = cellPhone;
                    cellPhone = "";
                }
                if (phone1 == "" && phone2 != "")
                {
                    phone1 = phone2;
                    phone2 = "";
                }
                if (phone1 == "" && cellPhone != "")
                {
                    phone1 = cellPhone;
                    cellPhone = "";
                }

                // devicePass is the existing employee's id, or 0 when the number is new. It
                // decides between the update branch and the insert branch below.
                string devicePass = "0";
                string device = string.Empty;

                int maritalStatus = -1;

                if (ht.ContainsKey(rhNumber))
                {
                    devicePass = ht[rhNumber].ToString();
                }

                // An end date other than the all-zero placeholder that lies before today skips the
                // row, inactivating the employee first if it exists. The skipped row is not
                // counted.
                string datev = dtResult.Rows[i]["endDate"].ToString();
                // A date that does not parse as yyyyMMdd is ignored, and the row is imported as if
                // it had no end date.
                try
                {
                    // Se tiver data de desligamento ignorar utilizador
                    if (datev != "00000000")
                    {
                        DateTime date = DateTime.ParseExact(dtResult.Rows[i]["endDate"].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).Date;
                        if (date < DateTime.Now.Date)
                        {
                            if (devicePass != "0")
                            {
                                _logic.DbMethods.inactiveEmployee(devicePass);
                            }
                            continue;
                        }
                    }
                }
                catch { }

                try
                {
                    // The file's begin date goes into endDate. The all-zero placeholder sets it to
                    // yesterday, and a value that does not parse leaves today.
                    if (dtResult.Rows[i]["beginDate"].ToString() == "00000000")
                    {
                        endDate = DateTime.Now;
                        endDate = endDate.AddDays(-1);
                        endDate = endDate.Date;
                    }
                    else
                    {
                        endDate = DateTime.ParseExact(dtResult.Rows[i]["beginDate"].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
                    }
                }
                catch { }

                try
                {
                    // The birth-date field fills joinDate. A value that fails to parse keeps the
                    // default of 30 years before today.
                    joinDate = DateTime.ParseExact(dtResult.Rows[i]["dateBirth"].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
                }
                catch { }

                // Identity, fiscal and social-security numbers replace their defaults
                // unconditionally, so a blank field gives an empty string. The update branch then
                // fills that from the stored record.
                cardNumber = dtResult.Rows[i]["identity"].ToString();
                nif = dtResult.Rows[i]["nif"].ToString();
                ss = dtResult.Rows[i]["socialSecurity"].ToString();
                string iban = dtResult.Rows[i]["iban"].ToString();
                string iban2 = dtResult.Rows[i]["iban2"].ToString();
                string iban3 = dtResult.Rows[i]["iban3"].ToString();
                string iban4 = dtResult.Rows[i]["iban4"].ToString();

                try
                {
                    // An empty or unparsable count stays 0, which the update branch reads as not
                    // given.
                    if (dtResult.Rows[i]["dependence"].ToString() != "")
                    {
                        dependence = Convert.ToInt32(dtResult.Rows[i]["dependence"]);
                    }
                }
                catch { }

                try
                {
                    if (dtResult.Rows[i]["numberDependences"].ToString() != "")
                    {
                        numberDependences = Convert.ToInt32(dtResult.Rows[i]["numberDependences"]);
                    }
                }
                catch { }

                try
                {
                    // Marital status codes are remapped: 2 and 3 swap, and 6 becomes 4. Any other
                    // number passes through. An empty or unparsable field leaves -1, which the
                    // update branch reads as not given.
                    if (dtResult.Rows[i]["status"].ToString() != "")
                    {
                        maritalStatus = Convert.ToInt32(dtResult.Rows[i]["status"]);
                        if (maritalStatus == 2)
                        {
                            maritalStatus = 3;
                        }
                        else if (maritalStatus == 3)
                        {
                            maritalStatus = 2;
                        }
                        else if (maritalStatus == 6)
                        {
                            maritalStatus = 4;
                        }
                    }
                }
                catch { }

                // Holiday and extra-hour flags start from the global parameters. The update branch
                // may replace them with the stored employee's flags.
                bool ignoreHolidays = _logic.Parameters.ParametersDto.IgnoreHolidays;
                bool ignoreExtraHours = _logic.Parameters.ParametersDto.IgnoreExtraHours;

                string id_city = Oids.oidCity;
                string id_country = Oids.oidCountry;

                // The city is matched by name. With no match the default city id stays, and the
                // update branch then keeps the stored city instead.
                System.Data.DataTable dt_city = _logic.DbMethods.getCitiesByName(dtResult.Rows[i]["city"].ToString());
                if (dt_city != null && dt_city.Rows.Count > 0)
                {
                    id_city = dt_city.Rows[0]["idCity"].ToString();
                }

                // Existing employee: every value the file left blank (or 0, or -1 for marital
                // status) is taken from the stored record. Most fields the file does not carry are
                // passed through from the record unchanged.
                if (devicePass != "0")
                {
                    // If the stored record cannot be read, nothing is saved for this row and it is
                    // not counted.
                    System.Data.DataTable dt_empl = _logic.DbMethods.getEmployee(devicePass, true);
                    if (dt_empl != null && dt_empl.Rows.Count > 0)
                    {
                        try
                        {
                            if (address == "")
                            {
                                address = dt_empl.Rows[0]["address"].ToString();
                            }
                            if (postalCode == "")
                            {
                                postalCode = dt_empl.Rows[0]["postalCode"].ToString();
                            }

                            // Counts of 0 are read as not given and are replaced by the stored
                            // values.
                            if (dependence == 0)
                            {
                                dependence = Convert.ToInt32(dt_empl.Rows[0]["dependenceNumber"]);
                            }

                            if (numberDependences == 0)
                            {
                                numberDependences = Convert.ToInt32(dt_empl.Rows[0]["vigilantNumber"]);
                            }

                            // This fills endDate only when it still holds DateTime's default
                            // value.
                            if (endDate == new DateTime() && dt_empl.Rows[0]["joinDate"].ToString() != string.Empty)
                            {
                                endDate = Convert.ToDateTime(dt_empl.Rows[0]["joinDate"]);
                            }

                            // gender and deficiency start at 0 and are not read from the file, so
                            // in this branch they always come from the stored record.
                            if (gender == 0)
                            {
                                gender = Convert.ToInt32(dt_empl.Rows[0]["gender"]);
                            }

                            if (deficiency == 0)
                            {
                                deficiency = Convert.ToInt32(dt_empl.Rows[0]["deficiency"]);
                            }

                            // The file's identity number is kept unless it is blank or still the
                            // -1 default.
                            if (cardNumber == "-1" || cardNumber == "")
                            {
                                cardNumber = dt_empl.Rows[0]["identityTicket"].ToString();
                            }

                            // The stored identity-card date replaces today whenever present, since
                            // the file carries no such date.
                            if (dt_empl.Rows[0]["identityTicketDate"].ToString() != string.Empty)
                            {
                                cardEmission = Convert.ToDateTime(dt_empl.Rows[0]["identityTicketDate"]);
                            }

                            if (nif == "-1" || nif == "")
                            {
                                nif = dt_empl.Rows[0]["fiscalNumber"].ToString();
                            }

                            if (ss == "")
                            {
                                ss = dt_empl.Rows[0]["socialSecurity"].ToString();
                            }

                            if (phone == "")
                            {
                                phone = dt_empl.Rows[0]["personalHousePhone"].ToString();
                            }

                            if (phone1 == "")
                            {
                                phone1 = dt_empl.Rows[0]["personalMobilePhone"].ToString();
                            }

                            if (cellPhone == "")
                            {
                                cellPhone = dt_empl.Rows[0]["companyMobilePhone"].ToString();
                            }

                            if (phone2 == "")
                            {
                                phone2 = dt_empl.Rows[0]["companyPhone"].ToString();
                            }

                            // device starts empty and the file has no device field, so the stored
                            // device name is always used here.
                            if (device == "")
                            {
                                device = dt_empl.Rows[0]["deviceName"].ToString();
                            }

                            if (iban == "")
                            {
                                iban = dt_empl.Rows[0]["nib"].ToString();
                            }

                            if (email == "")
                            {
                                email = dt_empl.Rows[0]["personalEmail"].ToString();
                            }

                            if (iban2 == "")
                            {
                                iban2 = dt_empl.Rows[0]["nib2"].ToString();
                            }

                            if (iban3 == "")
                            {
                                iban3 = dt_empl.Rows[0]["nib3"].ToString();
                            }

                            // Only the -1 left by an empty or unparsable status field takes the
                            // stored value; a remapped file value is kept.
                            if (maritalStatus == -1)
                            {
                                maritalStatus = Convert.ToInt32(dt_empl.Rows[0]["maritalStatus"]);
                            }

                            if (iban4 == "")
                            {
                                iban4 = dt_empl.Rows[0]["nib4"].ToString();
                            }


                            // A stored flag that fails to convert falls back to the global
                            // parameter.
                            try
                            {
                                if (dt_empl.Rows[0]["ignoreHolidays"] != null && dt_empl.Rows[0]["ignoreHolidays"].ToString() != "")
                                {
                                    ignoreHolidays = Convert.ToBoolean(dt_empl.Rows[0]["ignoreHolidays"]);
                                }
                            }
                            catch
                            {
                                ignoreHolidays = _logic.Parameters.ParametersDto.IgnoreHolidays;
                            }

                            try
                            {
                                if (dt_empl.Rows[0]["ignoreExtraHours"] != null && dt_empl.Rows[0]["ignoreExtraHours"].ToString() != "")
                                {
                                    ignoreExtraHours = Convert.ToBoolean(dt_empl.Rows[0]["ignoreExtraHours"]);
                                }
                            }
                            catch
                            {
                                ignoreExtraHours = _logic.Parameters.ParametersDto.IgnoreExtraHours;
                            }

                            // The stored city and country are kept unless the file named a known
                            // city. The country is never read from the file, so it comes from the
                            // record.
                            if (id_city == Oids.oidCity)
                            {
                                id_city = dt_empl.Rows[0]["city"].ToString();
                            }

                            if (id_country == Oids.oidCountry)
                            {
                                id_country = dt_empl.Rows[0]["country"].ToString();
                            }

                            if (contactName == "")
                            {
                                contactName = dt_empl.Rows[0]["emergencyName1"].ToString();
                            }

                            // An empty stored public-function join date is sent as a fixed early
                            // placeholder date.
                            DateTime publicFunctionJoinDate = new DateTime(1900, 1, 1);
                            if (dt_empl.Rows[0]["publicFunctionJoinDate"].ToString() != "")
                            {
                                publicFunctionJoinDate = Convert.ToDateTime(dt_empl.Rows[0]["publicFunctionJoinDate"].ToString());
                            }

                            // The update is keyed on the stored internal number, not the file's,
                            // and writes the file's number as the RH number. The arguments are
                            // positional and must stay in the order AddOrUpdateEmployee declares.
                            _logic.DbMethods.AddOrUpdateEmployee(Convert.ToInt32(dt_empl.Rows[0]["number"]),
                            name,
                            gender,
                            deficiency,
                            joinDate,
                            dt_empl.Rows[0]["idDepartment"].ToString(),
                            nif,
                            cardNumber,
                            cardEmission,
                            dt_empl.Rows[0]["identityTicketCity"].ToString(),
                            dt_empl.Rows[0]["passportNumber"].ToString(),
                            dt_empl.Rows[0]["passportCountry"].ToString(),
                            endDate,
                            dt_empl.Rows[0]["nationality"].ToString(),
                            address,
                            postalCode,
                            cellPhone,
                            id_city,
                            id_country,
                            phone,
                            phone1,
                            email,
                            phone2,
                            email,
                            dt_empl.Rows[0]["password"].ToString(),
                            dt_empl.Rows[0]["photo"].ToString(),
                            contactName,
                            dt_empl.Rows[0]["emergencyPhone1"].ToString(),
                            dt_empl.Rows[0]["emergencyName2"].ToString(),
                            dt_empl.Rows[0]["emergencyPhone2"].ToString(),
                            dt_empl.Rows[0]["bloodType"].ToString(),
                            true,
                            dt_empl.Rows[0]["notes"].ToString(),
                            devicePass,
                            false,
                            dt_empl.Rows[0]["idProfile"].ToString(),
                            ss,
                            dt_empl.Rows[0]["idAcademicDegree"].ToString(),
                            dt_empl.Rows[0]["workType"].ToString(),
                            device,
                            Convert.ToInt32(dt_empl.Rows[0]["devicePrivilege"]),
                            dt_empl.Rows[0]["minWeekHours"].ToString(),
                            rhNumber,
                            dt_empl.Rows[0]["activeDirName"].ToString(),
                            Convert.ToInt32(dt_empl.Rows[0]["hoursPackage"]),
                            maritalStatus,
                            numberDependences.ToString(),
                            iban,
                            Convert.ToInt32(dt_empl.Rows[0]["typeID1"]),
                            Convert.ToInt32(dt_empl.Rows[0]["typeID2"]),
                            dependence,
                            dt_empl.Rows[0]["initials"].ToString(),
                            0,
                            "1",
                            0,
                            iban2,
                            iban3,
                            iban4,
                            dt_empl.Rows[0]["workCity"].ToString(),
                            ignoreHolidays,
                            publicFunctionJoinDate,
                            dt_empl.Rows[0]["professionalSituation"].ToString(),
                            dt_empl.Rows[0]["numberProfessionalSituation"].ToString(),
                            ignoreExtraHours,
                            false,
                            0,
                            0,
                            0,
                            false,
                            false,
                            "",
                            true,
                            true,
                            dt_empl.Rows[0]["companyNumber"].ToString(),
                            dt_empl.Rows[0]["idCostCenter"].ToString(),
                            dt_empl.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                            dt_empl.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(),
                            dt_empl.Rows[0]["insuranceType"].ToString(),
                            dt_empl.Rows[0]["insuranceCompany"].ToString(),
                            dt_empl.Rows[0]["insurancePolicy"].ToString(),
                            Convert.ToDateTime(dt_empl.Rows[0]["insuranceStartDate"]),
                            Convert.ToDateTime(dt_empl.Rows[0]["insuranceEndDate"]),
                            Convert.ToDateTime(dt_empl.Rows[0]["exitDate"]),
                            Convert.ToDateTime(dt_empl.Rows[0]["a1"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["differentTypeExtraHours"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["dislocated"]),
                            dt_empl.Rows[0]["measure"].ToString(),
                            dt_empl.Rows[0]["measureDescription"].ToString(),
                            dt_empl.Rows[0]["humanResourcesArea"].ToString(),
                            dt_empl.Rows[0]["humanResourcesAreaDescription"].ToString(),
                            dt_empl.Rows[0]["humanResourcesSubarea"].ToString(),
                            dt_empl.Rows[0]["humanResourcesSubareaDescription"].ToString(),
                            dt_empl.Rows[0]["employeeGroup"].ToString(),
                            dt_empl.Rows[0]["employeeGroupDescription"].ToString(),
                            dt_empl.Rows[0]["employeeSubgroup"].ToString(),
                            dt_empl.Rows[0]["employeeSubgroupDescription"].ToString(),
                            dt_empl.Rows[0]["processingArea"].ToString(),
                            dt_empl.Rows[0]["processingAreaDescription"].ToString(),
                            dt_empl.Rows[0]["position"].ToString(),
                            dt_empl.Rows[0]["positionDescription"].ToString(),
                            dt_empl.Rows[0]["profession"].ToString(),
                            dt_empl.Rows[0]["professionDescription"].ToString(),
                            Convert.ToBoolean(dt_empl.Rows[0]["isPensioner"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["isDeceased"]),
                            false,
                            "",
                            true,
                            true
                            );

                            // The row is counted once the call returns without an exception.
                            count++;
                        }
                        catch (Exception ex)
                        {
                            // Any exception for this employee, such as a stored value that will
                            // not convert, is logged, and the next row is processed.
                            Log.Error("Employees, import button click ", ex);
                        }
                    }
                }
                else
                {
                    // New employee: inserted with the default department, profile, academic
                    // degree, cost-centre and nationality ids. It also gets work type Full-Time,
                    // the hour-package setting from parameters, and whatever the file supplied.
                    var update = _logic.DbMethods.AddOrUpdateEmployee(number,
                            name,
                            gender,
                            deficiency,
                            joinDate,
                            Oids.oidDepartment,
                            nif,
                            cardNumber,
                            cardEmission,
                            Oids.oidCity,
                            "0",
                            Oids.oidCountry,
                            endDate,
                            Oids.oidNationality,
                            address,
                            postalCode,
                            cellPhone,
                            id_city,
                            id_country,
                            phone,
                            phone1,
                            email,
                            phone2,
                            email,
                            "0",
                            image,
                            contactName,
                            "",
                            "",
                            "",
                            "",
                            true,
                            "",
                            devicePass,
                            true,
                            Oids.oidProfile,
                            ss,
                            Oids.oidAcademicDegree,
                            "Full-Time",
                            device,
                            1,
                            "",
                            rhNumber,
                            "",
                            Convert.ToInt32(_logic.Parameters.ParametersDto.UseHourPackage),
                            maritalStatus,
                            numberDependences.ToString(),
                            iban,
                            0,
                            0,
                            dependence,
                            "",
                            0,
                            "1",
                            0,
                            iban2,
                            iban3,
                            iban4,
                            Oids.oidCity,
                            ignoreHolidays,
                            new DateTime(1900, 1, 1),
                            "",
                            "",
                            ignoreExtraHours,
                            false,
                            0,
                            0,
                            0,
                            false,
                            false,
                            "",
                            true,
                            true,
                            "",
                            Oids.oidCostCenter,
                            "",
                            "",
                            "",
                            "",
                            "",
                            new DateTime(1900, 1, 1),
                            new DateTime(1900, 1, 1),
                            new DateTime(2100, 12, 31),
                            new DateTime(2100, 12, 31),
                            false,
                            false,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            false,
                            false,
                            false,
                            "",
                            true,
                            true
                            );

                    // The insert counts unless the store returns -1.
                    if (update != "-1")
                    {
                        count++;
                    }
                }
            }

            // Reloads the cached employee list so screens and later lookups see the inserted and
            // updated records.
            _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, false, false);
            return count;
        }

        /// <summary>
        /// Reads department assignments. Each non-empty line holds an 8-character employee number
        /// and an 8-character department code, so it must be at least 16 characters long or
        /// Substring throws.
        /// </summary>
        public System.Data.DataTable importFileEmployeesDepartment(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("code", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string number = line.Substring(0, 8); // 8
                        string code = line.Substring(8, 8); // 16

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["number"] = number.Trim();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Moves each listed employee to the department with the given code. The number is matched
        /// as an RH number. A row whose employee or department is not found is skipped silently and
        /// not counted.
        /// </summary>
        public int importDataTableEmployeesDepartment(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string number = dtResult.Rows[i]["number"].ToString();
                string codedep = dtResult.Rows[i]["code"].ToString();

                System.Data.DataTable dt = _logic.DbMethods.GetEmployeeFromRHNumber(number, false);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string idEmpl = dt.Rows[0]["idEmployees"].ToString();

                    System.Data.DataTable dtDep = _logic.DbMethods.getDepartmentByCode(codedep);
                    if (dtDep != null && dtDep.Rows.Count > 0)
                    {
                        string idDep = dtDep.Rows[0]["idDepartment"].ToString();
                        _logic.DbMethods.ChangeEmployeeDepartment(idEmpl, idDep);
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Reads profile assignments: RH number, begin day, end day and profile code, 8 characters
        /// each. A non-empty line therefore needs at least 32 characters.
        /// </summary>
        public System.Data.DataTable importFileEmployeesScales(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("beginDate", typeof(string));
            dt.Columns.Add("endDate", typeof(string));
            dt.Columns.Add("code", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string number = line.Substring(0, 8); // 8
                        string beginDate = line.Substring(8, 8); // 16
                        string endDate = line.Substring(16, 8); // 24
                        string code = line.Substring(24, 8); // 32

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["number"] = number.Trim();
                        dt.Rows[dt.Rows.Count - 1]["beginDate"] = beginDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["endDate"] = endDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Adds a profile period for each row whose employee and profile code both exist. The
        /// period is added only when the employee has no profile at either the begin day or the end
        /// day. The count is of periods added.
        /// </summary>
        public int importDataTableEmployeesScales(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string number = dtResult.Rows[i]["number"].ToString();
                string beginDate = dtResult.Rows[i]["beginDate"].ToString();
                string endDate = dtResult.Rows[i]["endDate"].ToString();
                string scale = dtResult.Rows[i]["code"].ToString();

                // Dates are cut by position into a four-digit year, a month and a day. A value
                // that is not eight digits, or not a real day, throws and stops the import with
                // earlier rows already applied.
                DateTime begin = new DateTime(Convert.ToInt32(beginDate.Substring(0, 4)), Convert.ToInt32(beginDate.Substring(4, 2)), Convert.ToInt32(beginDate.Substring(6, 2)), 0, 0, 0);
                DateTime end = new DateTime(Convert.ToInt32(endDate.Substring(0, 4)), Convert.ToInt32(endDate.Substring(4, 2)), Convert.ToInt32(endDate.Substring(6, 2)), 0, 0, 0);

                System.Data.DataTable dt = _logic.DbMethods.GetEmployeeFromRHNumber(number, false);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string idEmpl = dt.Rows[0]["idEmployees"].ToString();

                    System.Data.DataTable dtProf = _logic.DbMethods.GetProfilebyCode(scale);
                    if (dtProf != null && dtProf.Rows.Count > 0)
                    {
                        string idProf = dtProf.Rows[0]["idProfile"].ToString();

                        // Only the two end days are checked. A profile found on either day leaves
                        // the row unapplied, and the existing period is not changed.
                        System.Data.DataTable profileEmployee = _logic.DbMethods.getEmployeeProfileByDate(idEmpl, begin);
                        if (profileEmployee == null || profileEmployee.Rows.Count <= 0)
                        {
                            profileEmployee = _logic.DbMethods.getEmployeeProfileByDate(idEmpl, end);
                            if (profileEmployee == null || profileEmployee.Rows.Count <= 0)
                            {
                                _logic.DbMethods.addEmployeeProfile(idEmpl, idProf, begin, end);
                                count++;
                            }
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Reads departments: 8-character code and parent code, then a 20-character name. A
        /// non-empty line therefore needs at least 36 characters.
        /// </summary>
        public System.Data.DataTable importFileDepartments(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("father", typeof(string));
            dt.Columns.Add("name", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string code = line.Substring(0, 8); // 8
                        string father = line.Substring(8, 8); // 16
                        string name = line.Substring(16, 20); // 36

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                        dt.Rows[dt.Rows.Count - 1]["father"] = father.Trim();
                        dt.Rows[dt.Rows.Count - 1]["name"] = name.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Creates or updates each department by code and places it under the parent with the given
        /// code. Every row is counted, whether it was added or changed.
        /// </summary>
        public int importDataTableDepartments(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string codedep = dtResult.Rows[i]["code"].ToString();
                string codefather = dtResult.Rows[i]["father"].ToString();
                string name = dtResult.Rows[i]["name"].ToString();

                System.Data.DataTable dt_exit = _logic.DbMethods.getDepartmentByCode(codedep);
                // The parent is resolved from the database when the row runs. A parent listed
                // later in the same file is not yet known, so the child goes under the default
                // department.
                System.Data.DataTable dt_dep = _logic.DbMethods.getDepartmentByCode(codefather);
                string idfather = Oids.oidDepartment;
                // The all-zero parent code, or a code not found, puts the department under the
                // default root id.
                if (codefather != "00000000" && dt_dep.Rows.Count > 0)
                {
                    idfather = dt_dep.Rows[0]["idDepartment"].ToString();
                }

                // An existing code is updated in place, getting the new parent and name. The two
                // empty strings are passed for fields the file does not carry.
                if (dt_exit.Rows.Count > 0)
                {
                    _logic.DbMethods.changeDepartment(dt_exit.Rows[0]["idDepartment"].ToString(),
                        idfather,
                        name,
                        string.Empty,
                        codedep,
                        string.Empty);
                }
                else
                {
                    _logic.DbMethods.addDepartment(idfather,
                        name,
                        string.Empty,
                        codedep,
                        string.Empty);
                }
                count++;
            }

            return count;
        }

        /// <summary>
        /// Reads schedules from fixed-width lines: code, name, validity days, work hours, entry and
        /// exit times, and a break's code, times and duration. A non-empty line needs at least 83
        /// characters.
        /// </summary>
        public System.Data.DataTable importFileSchedules(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("beginDate", typeof(string));
            dt.Columns.Add("endDate", typeof(string));
            dt.Columns.Add("workHours", typeof(string));
            dt.Columns.Add("entryHour", typeof(string));
            dt.Columns.Add("exitHour", typeof(string));
            dt.Columns.Add("breakCode", typeof(string));
            dt.Columns.Add("breakEntry", typeof(string));
            dt.Columns.Add("breakExit", typeof(string));
            dt.Columns.Add("breakDuration", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string code = line.Substring(0, 4); // 4
                        string name = line.Substring(4, 15); // 19
                        string beginDate = line.Substring(19, 8); // 27
                        string endDate = line.Substring(27, 8); // 35
                        string workHours = line.Substring(35, 10); // 45
                        string entryHour = line.Substring(45, 6); // 51
                        string exitHour = line.Substring(51, 6); // 57
                        string breakCode = line.Substring(57, 4); // 61
                        string breakEntry = line.Substring(61, 6); // 67
                        string breakExit = line.Substring(67, 6); // 73
                        string breakDuration = line.Substring(73, 10); // 83

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                        dt.Rows[dt.Rows.Count - 1]["name"] = name.Trim();
                        dt.Rows[dt.Rows.Count - 1]["beginDate"] = beginDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["endDate"] = endDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["workHours"] = workHours.Trim();
                        dt.Rows[dt.Rows.Count - 1]["entryHour"] = entryHour.Trim();
                        dt.Rows[dt.Rows.Count - 1]["exitHour"] = exitHour.Trim();
                        dt.Rows[dt.Rows.Count - 1]["breakCode"] = breakCode.Trim();
                        dt.Rows[dt.Rows.Count - 1]["breakEntry"] = breakEntry.Trim();
                        dt.Rows[dt.Rows.Count - 1]["breakExit"] = breakExit.Trim();
                        dt.Rows[dt.Rows.Count - 1]["breakDuration"] = breakDuration.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Creates or updates one schedule per row by code and gives it exactly one lunch break,
        /// built from the break columns. The count is of schedules saved.
        /// </summary>
        public int importDataTableSchedules(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string code = dtResult.Rows[i]["code"].ToString();
                string name = dtResult.Rows[i]["name"].ToString();
                string wo = dtResult.Rows[i]["workHours"].ToString();
                string ent = dtResult.Rows[i]["entryHour"].ToString();
                string sai = dtResult.Rows[i]["exitHour"].ToString();
                string brent = dtResult.Rows[i]["breakEntry"].ToString();
                string brexi = dtResult.Rows[i]["breakExit"].ToString();
                string braw = dtResult.Rows[i]["breakDuration"].ToString();

                // A blank name falls back to the code.
                if (name == "")
                {
                    name = code;
                }

                string idSchedule = "0";
                System.Data.DataTable dt_exit = _logic.DbMethods.GetScheduleByCode(code);
                if (dt_exit != null && dt_exit.Rows.Count > 0)
                {
                    idSchedule = dt_exit.Rows[0]["idSchedules"].ToString();
                }

                // Work hours are given as hours and hundredths, split at the point. 7.50 gives 7 h
                // 30 min, since 50 × 60 / 100 = 30; 7.33 gives 7 h 19 min because the division is
                // integer. A value without a point throws IndexOutOfRangeException, and more than
                // 23 hours throws in the DateTime constructor.
                string[] ws = wo.Split('.');
                string totalTimeHr = ws[0];
                string totalTimeMin = ws[1];
                DateTime workNormalizedHours = new DateTime(2001, 1, 1, Convert.ToInt32(totalTimeHr), (Convert.ToInt32(totalTimeMin) * 60) / 100, 0);

                //Entrada

                int num = Convert.ToInt32(ent.Substring(0, 2));
                int num1 = Convert.ToInt32(ent.Substring(2, 2));
                int num2 = Convert.ToInt32(ent.Substring(4, 2));
                // Times are HHmmss. Hour 24 means end of day and is stored as 23:59:59, since
                // DateTime has no hour 24. So 240000 gives 23:59:59, while 083000 gives 08:30:00.
                if (num == 24)
                {
                    num = 23;
                    num1 = 59;
                    num2 = 59;
                }
                // All times sit on one fixed base day; only their time of day matters to the
                // schedule.
                DateTime startOfDay = new DateTime(2001, 1, 1, num, num1, num2);

                //Saida

                num = Convert.ToInt32(sai.Substring(0, 2));
                num1 = Convert.ToInt32(sai.Substring(2, 2));
                num2 = Convert.ToInt32(sai.Substring(4, 2));
                if (num == 24)
                {
                    num = 23;
                    num1 = 59;
                    num2 = 59;
                }
                DateTime endOfDay = new DateTime(2001, 1, 1, num, num1, num2);
                // The lunch start, lunch length, meal tolerance and meal values are the same fixed
                // values for every imported schedule; only the break columns vary per row.
                DateTime startLunchTime = new DateTime(2001, 1, 1, 4, 0, 0);
                DateTime lunchTime = new DateTime(2001, 1, 1, 1, 0, 0);
                DateTime toleranceMealOutside = new DateTime(2001, 1, 1, 0, 5, 0);
                DateTime meal = new DateTime(2001, 1, 1, 1, 0, 0);
                DateTime lunchDuration = new DateTime(2001, 1, 1, 0, 0, 0);

                //Pausa
                string[] wb = braw.Split('.');
                string totalTimeBreakHr = wb[0];
                string totalTimeBreakMin = wb[1];
                // Break duration uses the same hours-and-hundredths form as work hours, so 0.50
                // gives 30 minutes.
                DateTime breakNormalizedHours = new DateTime(2001, 1, 1, Convert.ToInt32(totalTimeBreakHr), (Convert.ToInt32(totalTimeBreakMin) * 60) / 100, 0);

                //Entrada

                num = Convert.ToInt32(brent.Substring(0, 2));
                num1 = Convert.ToInt32(brent.Substring(2, 2));
                num2 = Convert.ToInt32(brent.Substring(4, 2));
                if (num == 24)
                {
                    num = 23;
                    num1 = 59;
                    num2 = 59;
                }
                DateTime breakStart = new DateTime(2001, 1, 1, num, num1, num2);

                //Saida

                num = Convert.ToInt32(brexi.Substring(0, 2));
                num1 = Convert.ToInt32(brexi.Substring(2, 2));
                num2 = Convert.ToInt32(brexi.Substring(4, 2));
                if (num == 24)
                {
                    num = 23;
                    num1 = 59;
                    num2 = 59;
                }
                DateTime breakEnd = new DateTime(2001, 1, 1, num, num1, num2);

                // No schedule has this code yet, so it is added and the lunch break is attached to
                // the id that addSchedules returns.
                if (idSchedule == "0")
                {
                    var update = _logic.DbMethods.addSchedules(name,
                     workNormalizedHours,
                     startOfDay,
                     endOfDay,
                     startLunchTime,
                     toleranceMealOutside,
                     toleranceMealOutside,
                     lunchTime,
                     false,
                     "White",
                     0,
                     0,
                     "",
                     "Black",
                     false,
                     false,
                     lunchDuration,
                     meal,
                     false,
                     code,
                     meal,
                     false,
                     DateTime.Now.Date,
                     DateTime.Now.Date,
                     false,
                     DateTime.Now.Date,
                     DateTime.Now.Date,
                     DateTime.Now.Date,
                     true,
                     true,
                     false,
                     false,
                     DateTime.Now.Date,
                     false,
                     DateTime.Now.Date,
                     DateTime.Now.Date,
                     false);

                    // A returned -1 means the schedule was not added, so no break is attached and
                    // the row is not counted.
                    if (update != "-1")
                    {
                        _logic.DbMethods.addSchedulesBreaks(update,
                            Oids.oidBreakTypeLunch,
                            breakNormalizedHours,
                            breakStart,
                            breakEnd,
                            DateTime.MinValue,
                            DateTime.MinValue,
                            DateTime.MinValue,
                            DateTime.MinValue,
                            true,
                            false);

                        count++;
                    }
                }
                else
                {
                    // Existing schedule: it is updated in place. UpdateSchedules returns a number,
                    // so -1 is compared as an int here.
                    var update = _logic.DbMethods.UpdateSchedules(idSchedule,
                        name,
                        workNormalizedHours,
                        startOfDay,
                        endOfDay,
                        startLunchTime,
                        toleranceMealOutside,
                        toleranceMealOutside,
                        lunchTime,
                        false,
                        "White",
                        0,
                        0,
                        "",
                        "Black",
                        false,
                        false,
                        lunchDuration,
                        meal,
                        false,
                        code,
                        meal,
                        false,
                        DateTime.Now.Date,
                        DateTime.Now.Date,
                        false,
                        DateTime.Now.Date,
                        DateTime.Now.Date,
                        DateTime.Now.Date,
                        true,
                        true,
                        false,
                        false,
                        DateTime.Now.Date,
                        false,
                        DateTime.Now.Date,
                        DateTime.Now.Date,
                        false);

                    if (update != -1)
                    {
                        // Breaks are read before deleting so each break record can still be
                        // removed once its links to the schedule are gone. The single new break is
                        // then added.
                        System.Data.DataTable dtBreaks = _logic.DbMethods.getSchedulesBreaks(idSchedule);
                        if (dtBreaks != null && dtBreaks.Rows.Count > 0)
                        {
                            _logic.DbMethods.DelSchedulesBreaks(idSchedule);
                            for (int j = 0; j < dtBreaks.Rows.Count; j++)
                            {
                                string idBreak = dtBreaks.Rows[j]["idBreaks"].ToString();
                                _logic.DbMethods.DelBreak(idBreak);
                            }
                        }

                        _logic.DbMethods.addSchedulesBreaks(idSchedule,
                         Oids.oidBreakTypeLunch,
                         breakNormalizedHours,
                         breakStart,
                         breakEnd,
                         DateTime.MinValue,
                         DateTime.MinValue,
                         DateTime.MinValue,
                         DateTime.MinValue,
                         true,
                         false);

                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Reads weekly profiles: an 8-character code, a 3-character sequence, seven 4-character
        /// schedule codes for Monday to Sunday in that order, and a 20-character name. A non-empty
        /// line therefore needs at least 59 characters.
        /// </summary>
        public System.Data.DataTable importFileScales(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("seq", typeof(string));
            dt.Columns.Add("seg", typeof(string));
            dt.Columns.Add("ter", typeof(string));
            dt.Columns.Add("qua", typeof(string));
            dt.Columns.Add("qui", typeof(string));
            dt.Columns.Add("sex", typeof(string));
            dt.Columns.Add("sab", typeof(string));
            dt.Columns.Add("dom", typeof(string));
            dt.Columns.Add("name", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string code = line.Substring(0, 8); // 8
                        string seq = line.Substring(8, 3); // 11
                        string seg = line.Substring(11, 4); // 15
                        string ter = line.Substring(15, 4); // 19
                        string qua = line.Substring(19, 4); // 23
                        string qui = line.Substring(23, 4); // 27
                        string sex = line.Substring(27, 4); // 31
                        string sab = line.Substring(31, 4); // 35
                        string dom = line.Substring(35, 4); // 39
                        string name = line.Substring(39, 20); // 59

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                        dt.Rows[dt.Rows.Count - 1]["seq"] = seq.Trim();
                        dt.Rows[dt.Rows.Count - 1]["seg"] = seg.Trim();
                        dt.Rows[dt.Rows.Count - 1]["ter"] = ter.Trim();
                        dt.Rows[dt.Rows.Count - 1]["qua"] = qua.Trim();
                        dt.Rows[dt.Rows.Count - 1]["qui"] = qui.Trim();
                        dt.Rows[dt.Rows.Count - 1]["sex"] = sex.Trim();
                        dt.Rows[dt.Rows.Count - 1]["sab"] = sab.Trim();
                        dt.Rows[dt.Rows.Count - 1]["dom"] = dom.Trim();
                        dt.Rows[dt.Rows.Count - 1]["name"] = name.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// For each row, creates or updates the profile with the row's code. It then writes month
        /// schedules from January of the current year through December ten years on, giving each
        /// date the schedule code of its weekday. The count is of month schedules written, up to
        /// 132 per row, not of rows.
        /// </summary>
        public int importDataTableScales(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string code = dtResult.Rows[i]["code"].ToString();
                string seg = dtResult.Rows[i]["seg"].ToString();
                string ter = dtResult.Rows[i]["ter"].ToString();
                string qua = dtResult.Rows[i]["qua"].ToString();
                string qui = dtResult.Rows[i]["qui"].ToString();
                string sex = dtResult.Rows[i]["sex"].ToString();
                string sab = dtResult.Rows[i]["sab"].ToString();
                string dom = dtResult.Rows[i]["dom"].ToString();
                string name = dtResult.Rows[i]["name"].ToString();

                if (name == "")
                {
                    name = code;
                }

                System.Data.DataTable dt = _logic.DbMethods.GetProfilebyCode(code);

                string idProf;
                // A new profile makes the cached profile list reload. An existing profile is
                // renamed and reset to the fixed values passed here.
                if (dt == null || dt.Rows.Count == 0)
                {
                    idProf = _logic.DbMethods.addProfile(name, "", "Full-time", code, true, true);
                    _logic.Parameters.AllAuxTab.Profiles = _logic.DbMethods.getAllProfiles(_logic.Parameters.AllAuxTab.ListDepartments);
                }
                else
                {
                    idProf = dt.Rows[0]["idProfile"].ToString();
                    _logic.DbMethods.changeProfile(idProf, name, "", "Full-time", code, true, true);
                }

                if (idProf != "")
                {
                    // year runs from the current year to ten years later inclusive, which is 11
                    // years of 12 months each.
                    int year = DateTime.Now.Year;
                    int temp = 10 + year;

                    string idSeg = Oids.oidSchedules;
                    string idTer = Oids.oidSchedules;
                    string idQua = Oids.oidSchedules;
                    string idQui = Oids.oidSchedules;
                    string idSex = Oids.oidSchedules;
                    string idSab = Oids.oidSchedules;
                    string idDom = Oids.oidSchedules;

                    // Each weekday code is looked up once. An unknown code leaves the default
                    // schedule id for that weekday.
                    System.Data.DataTable dtSch = _logic.DbMethods.GetScheduleByCode(seg);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idSeg = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(ter);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idTer = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(qua);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idQua = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(qui);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idQui = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(sex);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idSex = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(sab);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idSab = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    dtSch = _logic.DbMethods.GetScheduleByCode(dom);
                    if (dtSch != null & dtSch.Rows.Count > 0)
                    {
                        idDom = dtSch.Rows[0]["idSchedules"].ToString();
                    }

                    while (year <= temp)
                    {
                        for (int j = 1; j < 13; j++)
                        {
                            string idMonthSched = "0";
                            // An existing month schedule for this profile, month and year is
                            // reused unless the check below replaces it.
                            System.Data.DataTable dtMonthCheck = _logic.DbMethods.getProfileMonthSchedules(idProf, j, year);
                            if (dtMonthCheck != null && dtMonthCheck.Rows.Count > 0)
                            {
                                idMonthSched = dtMonthCheck.Rows[0]["idMonthSchedules"].ToString();
                            }

                            // All 31 slots are always filled. A day the month lacks, such as the
                            // 31st of April or the 30th of February, makes the DateTime
                            // constructor throw and gets the default schedule id.
                            string[] days = new string[31];
                            for (int k = 1; k < 32; k++)
                            {
                                try
                                {
                                    DateTime dateF = new DateTime(year, j, k);
                                    // The weekday switch maps the columns seg to dom onto Monday
                                    // to Sunday.
                                    switch (dateF.DayOfWeek)
                                    {
                                        case DayOfWeek.Monday:
                                            days[k - 1] = idSeg;
                                            break;

                                        case DayOfWeek.Tuesday:
                                            days[k - 1] = idTer;
                                            break;

                                        case DayOfWeek.Wednesday:
                                            days[k - 1] = idQua;
                                            break;

                                        case DayOfWeek.Thursday:
                                            days[k - 1] = idQui;
                                            break;

                                        case DayOfWeek.Friday:
                                            days[k - 1] = idSex;
                                            break;

                                        case DayOfWeek.Saturday:
                                            days[k - 1] = idSab;
                                            break;

                                        case DayOfWeek.Sunday:
                                            days[k - 1] = idDom;
                                            break;

                                        default:
                                            Log.Error("import scales unable to identify day of week!");
                                            break;
                                    }
                                }
                                catch
                                {
                                    days[k - 1] = Oids.oidSchedules;
                                }
                            }

                            if(idMonthSched != "0")
                            {
                                System.Data.DataTable dtMonthIds = _logic.DbMethods.getProfileMonthSchedulesID(idMonthSched);
                                // A month schedule for which getProfileMonthSchedulesID returns
                                // more than one row is deleted and replaced by a new one rather
                                // than updated.
                                if (dtMonthIds != null && dtMonthIds.Rows.Count > 1)
                                {
                                    _logic.DbMethods.deleteProfileMonthScheduleID(idMonthSched);
                                    idMonthSched = "0";
                                }
                            }

                            if (idMonthSched == "0")
                            {
                                // addMonthSchedules takes the 31 day slots in order and returns
                                // the new month schedule's id.
                                string idm = _logic.DbMethods.addMonthSchedules(days[0],
                                days[1],
                                days[2],
                                days[3],
                                days[4],
                                days[5],
                                days[6],
                                days[7],
                                days[8],
                                days[9],
                                days[10],
                                days[11],
                                days[12],
                                days[13],
                                days[14],
                                days[15],
                                days[16],
                                days[17],
                                days[18],
                                days[19],
                                days[20],
                                days[21],
                                days[22],
                                days[23],
                                days[24],
                                days[25],
                                days[26],
                                days[27],
                                days[28],
                                days[29],
                                days[30]);

                                // The month is linked and counted only when neither the profile id
                                // nor the month id is -1.
                                if (idProf != "-1" && idm != "-1")
                                {
                                    _logic.DbMethods.addProfileMonthSchedule(year, j, idProf, idm);
                                    count++;
                                }
                            }
                            else
                            {
                                // A reused month schedule is overwritten day by day with the new
                                // weekly pattern and counted.
                                _logic.DbMethods.updateMonthSchedules(idMonthSched,
                                       days[0],
                                       days[1],
                                       days[2],
                                       days[3],
                                       days[4],
                                       days[5],
                                       days[6],
                                       days[7],
                                       days[8],
                                       days[9],
                                       days[10],
                                       days[11],
                                       days[12],
                                       days[13],
                                       days[14],
                                       days[15],
                                       days[16],
                                       days[17],
                                       days[18],
                                       days[19],
                                       days[20],
                                       days[21],
                                       days[22],
                                       days[23],
                                       days[24],
                                       days[25],
                                       days[26],
                                       days[27],
                                       days[28],
                                       days[29],
                                       days[30]);

                                count++;
                            }
                        }

                        year++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Reads organisational records of 37 fixed-width fields: employee, company, areas,
        /// department, function, category, cost centre, contract, three superiors, dates, login and
        /// email. A non-empty line needs at least 1152 characters or Substring throws.
        /// </summary>
        public System.Data.DataTable importFileOrganizationalData(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("number", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("beginDate", typeof(string));
            dt.Columns.Add("endDate", typeof(string));
            dt.Columns.Add("company", typeof(string));
            dt.Columns.Add("companyName", typeof(string));
            dt.Columns.Add("companyNif", typeof(string));
            dt.Columns.Add("area", typeof(string));
            dt.Columns.Add("subArea", typeof(string));
            dt.Columns.Add("group", typeof(string));
            dt.Columns.Add("subgroup", typeof(string));
            dt.Columns.Add("departmentId", typeof(string));
            dt.Columns.Add("departmentName", typeof(string));
            dt.Columns.Add("areaDepartmentId", typeof(string));
            dt.Columns.Add("areaDepartmentName", typeof(string));
            dt.Columns.Add("groupFuncId", typeof(string));
            dt.Columns.Add("groupFuncName", typeof(string));
            dt.Columns.Add("funcId", typeof(string));
            dt.Columns.Add("funcName", typeof(string));
            dt.Columns.Add("categoryId", typeof(string));
            dt.Columns.Add("category", typeof(string));
            dt.Columns.Add("costCenter", typeof(string));
            dt.Columns.Add("costCenterName", typeof(string));
            dt.Columns.Add("contractId", typeof(string));
            dt.Columns.Add("contract", typeof(string));
            dt.Columns.Add("numSup1", typeof(string));
            dt.Columns.Add("nameSup1", typeof(string));
            dt.Columns.Add("numSup2", typeof(string));
            dt.Columns.Add("nameSup2", typeof(string));
            dt.Columns.Add("numSup3", typeof(string));
            dt.Columns.Add("nameSup3", typeof(string));
            dt.Columns.Add("ssc", typeof(string));
            dt.Columns.Add("S", typeof(string));
            dt.Columns.Add("entryDate", typeof(string));
            dt.Columns.Add("exitDate", typeof(string));
            dt.Columns.Add("login", typeof(string));
            dt.Columns.Add("email", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string number = line.Substring(0, 8); // 8
                        string name = line.Substring(8, 80); // 88
                        string beginDate = line.Substring(88, 8); // 96
                        string endDate = line.Substring(96, 8); // 104
                        string company = line.Substring(104, 4); // 108
                        string companyName = line.Substring(108, 25); // 133
                        string companyNif = line.Substring(133, 20); // 153
                        string area = line.Substring(153, 4); // 157
                        string subArea = line.Substring(157, 4); // 161
                        string group = line.Substring(161, 1); // 162
                        string subgroup = line.Substring(162, 2); // 164
                        string departmentId = line.Substring(164, 10); // 174
                        string departmentName = line.Substring(174, 40); // 214
                        string areaDepartmentId = line.Substring(214, 8); // 222
                        string areaDepartmentName = line.Substring(222, 40); // 262
                        string groupFuncId = line.Substring(262, 5); // 267
                        string groupFuncName = line.Substring(267, 65); // 332
                        string funcId = line.Substring(332, 8); // 340
                        string funcName = line.Substring(340, 40); // 380
                        string categoryId = line.Substring(380, 6); // 386
                        string category = line.Substring(386, 64); // 450
                        string costCenter = line.Substring(450, 10); // 460
                        string costCenterName = line.Substring(460, 30); // 490
                        string contractId = line.Substring(490, 2); // 492
                        string contract = line.Substring(492, 20); // 512
                        string numSup1 = line.Substring(512, 8); // 520
                        string nameSup1 = line.Substring(520, 80); // 600
                        string numSup2 = line.Substring(600, 8); // 608
                        string nameSup2 = line.Substring(608, 80); // 688
                        string numSup3 = line.Substring(688, 8); // 696
                        string nameSup3 = line.Substring(696, 80); // 776
                        string ssc = line.Substring(776, 3); // 779
                        string S = line.Substring(779, 1); // 780
                        string entryDate = line.Substring(780, 8); // 788
                        string exitDate = line.Substring(788, 8); // 796
                        string login = line.Substring(796, 100); // 896
                        string email = line.Substring(896, 256); // 1152

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["number"] = number.Trim();
                        dt.Rows[dt.Rows.Count - 1]["name"] = name.Trim();
                        dt.Rows[dt.Rows.Count - 1]["beginDate"] = beginDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["endDate"] = endDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["company"] = company.Trim();
                        dt.Rows[dt.Rows.Count - 1]["companyName"] = companyName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["companyNif"] = companyNif.Trim();
                        dt.Rows[dt.Rows.Count - 1]["area"] = area.Trim();
                        dt.Rows[dt.Rows.Count - 1]["subArea"] = subArea.Trim();
                        dt.Rows[dt.Rows.Count - 1]["group"] = group.Trim();
                        dt.Rows[dt.Rows.Count - 1]["subgroup"] = subgroup.Trim();
                        dt.Rows[dt.Rows.Count - 1]["departmentId"] = departmentId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["departmentName"] = departmentName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["areaDepartmentId"] = areaDepartmentId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["areaDepartmentName"] = areaDepartmentName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["groupFuncId"] = groupFuncId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["groupFuncName"] = groupFuncName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["funcId"] = funcId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["funcName"] = funcName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["categoryId"] = categoryId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["category"] = category.Trim();
                        dt.Rows[dt.Rows.Count - 1]["costCenter"] = costCenter.Trim();
                        dt.Rows[dt.Rows.Count - 1]["costCenterName"] = costCenterName.Trim();
                        dt.Rows[dt.Rows.Count - 1]["contractId"] = contractId.Trim();
                        dt.Rows[dt.Rows.Count - 1]["contract"] = contract.Trim();
                        dt.Rows[dt.Rows.Count - 1]["numSup1"] = numSup1.Trim();
                        dt.Rows[dt.Rows.Count - 1]["nameSup1"] = nameSup1.Trim();
                        dt.Rows[dt.Rows.Count - 1]["numSup2"] = numSup2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["nameSup2"] = nameSup2.Trim();
                        dt.Rows[dt.Rows.Count - 1]["numSup3"] = numSup3.Trim();
                        dt.Rows[dt.Rows.Count - 1]["nameSup3"] = nameSup3.Trim();
                        dt.Rows[dt.Rows.Count - 1]["ssc"] = ssc.Trim();
                        dt.Rows[dt.Rows.Count - 1]["S"] = S.Trim();
                        dt.Rows[dt.Rows.Count - 1]["entryDate"] = entryDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["exitDate"] = exitDate.Trim();
                        dt.Rows[dt.Rows.Count - 1]["login"] = login.Trim();
                        dt.Rows[dt.Rows.Count - 1]["email"] = email.Trim();
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Applies organisational rows to existing employees: department, career function and up to
        /// three superiors. Rows for one employee are expected next to each other, and of those the
        /// open-ended rows and the group's last row are applied. Every row is counted, applied or
        /// not.
        /// </summary>
        public int importDataTableOrganizationalData(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string number = dtResult.Rows[i]["number"].ToString();
                string beginDate = dtResult.Rows[i]["beginDate"].ToString().Replace("'", "");
                string endDate = dtResult.Rows[i]["endDate"].ToString().Replace("'", "");

                string company = dtResult.Rows[i]["company"].ToString().Replace("'", "");
                string companyName = dtResult.Rows[i]["companyName"].ToString().Replace("'", "");

                string departmentId = dtResult.Rows[i]["departmentId"].ToString().Replace("'", "");
                string areaDepartmentId = dtResult.Rows[i]["areaDepartmentId"].ToString().Replace("'", "");

                string category = dtResult.Rows[i]["category"].ToString().Replace("'", "");

                string numSup1 = dtResult.Rows[i]["numSup1"].ToString().Replace("'", "");
                string numSup2 = dtResult.Rows[i]["numSup2"].ToString().Replace("'", "");
                string numSup3 = dtResult.Rows[i]["numSup3"].ToString().Replace("'", "");

                bool ignore = false;
                // A row is applied when its end date is the open-ended 99991231, or when it is the
                // last row for its number. For rows A closed, A open, B closed: the first A row is
                // skipped because the next row is also A, the second A row is open, and B is last
                // for its number.
                if (endDate != "99991231")
                {
                    if (dtResult.Rows.Count > i + 1)
                    {
                        if (dtResult.Rows[i + 1]["number"].ToString() != number)
                        {
                            ignore = true;
                        }
                    }
                    else
                    {
                        ignore = true;
                    }
                }

                if (endDate == "99991231" || ignore)
                {
                    // Employees are matched by RH number. Unknown numbers are skipped without
                    // creating anything.
                    System.Data.DataTable dt_empl_actual = _logic.DbMethods.GetEmployeeFromRHNumber(number, false);
                    if (dt_empl_actual != null && dt_empl_actual.Rows.Count > 0)
                    {
                        // Atualizar dados

                        string idEmployee = dt_empl_actual.Rows[0]["idEmployees"].ToString();

                        string idDepartment = Oids.oidDepartment;
                        // The company code is tried as a department code first, then the company
                        // name as a department name, with the default department as the last
                        // resort.
                        System.Data.DataTable dt_com = _logic.DbMethods.getDepartmentByCode(company);
                        if (dt_com != null && dt_com.Rows.Count > 0)
                        {
                            idDepartment = dt_com.Rows[0]["idDepartment"].ToString();
                        }
                        else
                        {
                            dt_com = _logic.DbMethods.GetDepartmentDataTableByName(companyName);
                            if (dt_com != null && dt_com.Rows.Count > 0)
                            {
                                idDepartment = dt_com.Rows[0]["idDepartment"].ToString();
                            }
                        }

                        string idDep;
                        System.Data.DataTable dt_dep;
                        // The row's own department code wins when found; otherwise the company's
                        // department stands in.
                        if (departmentId != "")
                        {
                            dt_dep = _logic.DbMethods.getDepartmentByCode(departmentId);
                            if (dt_dep != null && dt_dep.Rows.Count > 0)
                            {
                                idDep = dt_dep.Rows[0]["idDepartment"].ToString();
                            }
                            else
                            {
                                idDep = idDepartment;
                            }
                        }
                        else
                        {
                            idDep = idDepartment;
                        }

                        string idArea;
                        // An area code other than the all-zero one wins over the department when
                        // it is found. The employee is moved to the first that exists of area,
                        // department, company and default.
                        if (areaDepartmentId != "00000000")
                        {
                            System.Data.DataTable dt_departArea = _logic.DbMethods.getDepartmentByCode(areaDepartmentId);
                            if (dt_departArea != null && dt_departArea.Rows.Count > 0)
                            {
                                idArea = dt_departArea.Rows[0]["idDepartment"].ToString();
                            }
                            else
                            {
                                idArea = idDep;
                            }
                        }
                        else
                        {
                            idArea = idDep;
                        }

                        _logic.DbMethods.ChangeEmployeeDepartment(idEmployee, idArea);

                        string careerFunction;
                        // The category is matched by name among career functions and added when
                        // missing, so each new category text creates one new function.
                        System.Data.DataTable dt_career = _logic.DbMethods.getCareerFunctionsByName(category);
                        if (dt_career != null && dt_career.Rows.Count > 0)
                        {
                            careerFunction = dt_career.Rows[0]["idCareerFunction"].ToString();
                        }
                        else
                        {
                            careerFunction = _logic.DbMethods.addCareerFunctions(category);
                        }

                        // Defaults for when parsing fails: now as the start, and ten years from
                        // now as the stop.
                        DateTime startDate = DateTime.Now;
                        DateTime stopDate = DateTime.Now.AddYears(10);
                        try
                        {
                            startDate = DateTime.ParseExact(beginDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                        }
                        catch { }
                        try
                        {
                            // The open-ended value becomes a fixed far-future stop date instead of
                            // being parsed.
                            if (endDate == "99991231")
                            {
                                stopDate = new DateTime(2100, 12, 31);
                            }
                            else
                            {
                                stopDate = DateTime.ParseExact(endDate, "yyyyMMdd", CultureInfo.InvariantCulture);
                            }
                        }
                        catch { }

                        if (careerFunction != "" && careerFunction != "-1")
                        {
                            // A function already linked to the employee is not added again,
                            // whatever its dates, and the existing link keeps its dates.
                            bool addNew = true;
                            System.Data.DataTable dt_emplCareerFunc = _logic.DbMethods.GetEmployeeCareerFunction(idEmployee);
                            if (dt_emplCareerFunc != null)
                            {
                                foreach (System.Data.DataRow dr in dt_emplCareerFunc.Rows)
                                {
                                    if (dr["idCareerFunction"].ToString() == careerFunction)
                                    {
                                        addNew = false; // Já existe regista
                                        break;
                                    }
                                }
                            }

                            if (addNew)
                            {
                                // The link runs from the start day's midnight to the last second
                                // of the stop day: stopDate.Date plus one day minus one second,
                                // i.e. 23:59:59.
                                _logic.DbMethods.addEmployeeCareerFunction(idEmployee, careerFunction, startDate.Date, stopDate.Date.AddDays(1).AddSeconds(-1));
                            }
                        }

                        // All superiors are removed before the new ones are added, so an applied
                        // row with no superior numbers leaves the employee with none.
                        _logic.DbMethods.DeleteEmployeeSuperior(idEmployee);

                        // Superiors are found by RH number and added at levels 1, 2 and 3 with the
                        // same fixed string argument. An empty, all-zero or unknown number is
                        // skipped.
                        if (numSup1 != "" && numSup1 != "00000000")
                        {
                            System.Data.DataTable dt_sup = _logic.DbMethods.GetEmployeeFromRHNumber(numSup1, false);
                            if (dt_sup != null && dt_sup.Rows.Count > 0)
                            {
                                string idsup = dt_sup.Rows[0]["idEmployees"].ToString();
                                _logic.DbMethods.addEmployeeSuperior(idEmployee, idsup, 1, "0,1,2");
                            }
                        }

                        if (numSup2 != "" && numSup2 != "00000000")
                        {
                            System.Data.DataTable dt_sup = _logic.DbMethods.GetEmployeeFromRHNumber(numSup2, false);
                            if (dt_sup != null && dt_sup.Rows.Count > 0)
                            {
                                string idsup = dt_sup.Rows[0]["idEmployees"].ToString();
                                _logic.DbMethods.addEmployeeSuperior(idEmployee, idsup, 2, "0,1,2");
                            }
                        }

                        if (numSup3 != "" && numSup3 != "00000000")
                        {
                            System.Data.DataTable dt_sup = _logic.DbMethods.GetEmployeeFromRHNumber(numSup3, false);
                            if (dt_sup != null && dt_sup.Rows.Count > 0)
                            {
                                string idsup = dt_sup.Rows[0]["idEmployees"].ToString();
                                _logic.DbMethods.addEmployeeSuperior(idEmployee, idsup, 3, "0,1,2");
                            }
                        }
                    }
                }

                count++;
            }
            return count;
        }

        /// <summary>
        /// Reads an organisational tree: sequence, object type, code, counts, the sequence numbers
        /// of neighbouring rows (down, next, up, prev), an abbreviation and a text. A non-empty
        /// line needs at least 153 characters.
        /// </summary>
        public System.Data.DataTable importFileOrganizationalStructure(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("seq", typeof(string));
            dt.Columns.Add("ot", typeof(string));
            dt.Columns.Add("code", typeof(string));
            dt.Columns.Add("objCount", typeof(string));
            dt.Columns.Add("down", typeof(string));
            dt.Columns.Add("next", typeof(string));
            dt.Columns.Add("up", typeof(string));
            dt.Columns.Add("prev", typeof(string));
            dt.Columns.Add("abrev", typeof(string));
            dt.Columns.Add("text", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        //Pegar informação das colunas
                        string seq = line.Substring(0, 4); // 4
                        string ot = line.Substring(4, 2); // 6
                        string code = line.Substring(6, 45); // 51
                        string objCount = line.Substring(51, 10); // 61
                        string down = line.Substring(61, 10); // 71
                        string next = line.Substring(71, 10); // 81
                        string up = line.Substring(81, 10); // 91
                        string prev = line.Substring(91, 10); // 101
                        string abrev = line.Substring(101, 12); // 113
                        string text = line.Substring(113, 40); // 153


                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["seq"] = seq.Trim();
                        dt.Rows[dt.Rows.Count - 1]["ot"] = ot.Trim();
                        dt.Rows[dt.Rows.Count - 1]["code"] = code.Trim();
                        dt.Rows[dt.Rows.Count - 1]["objCount"] = objCount.Trim();
                        dt.Rows[dt.Rows.Count - 1]["down"] = down.Trim();
                        dt.Rows[dt.Rows.Count - 1]["next"] = next.Trim();
                        dt.Rows[dt.Rows.Count - 1]["up"] = up.Trim();
                        dt.Rows[dt.Rows.Count - 1]["prev"] = prev.Trim();
                        dt.Rows[dt.Rows.Count - 1]["abrev"] = abrev.Trim();
                        dt.Rows[dt.Rows.Count - 1]["text"] = text.Trim();
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Adds departments for rows of object type O that have a parent; the parent is the row
        /// whose seq equals this row's up. Existing department codes are left unchanged, and every
        /// row is counted.
        /// </summary>
        public int importDataTableOrganizationalStructure(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string cd = dtResult.Rows[i]["ot"].ToString();
                string code = dtResult.Rows[i]["code"].ToString();
                string up = dtResult.Rows[i]["up"].ToString();
                string name = dtResult.Rows[i]["text"].ToString();

                string idfather = Oids.oidDepartment;

                // A row with up 0 is a root and is not turned into a department, nor is any row of
                // another object type.
                if (up != "0" && cd == "O")
                {

                    System.Data.DataTable dt = _logic.DbMethods.getDepartmentByCode(code);
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        // Buscar departamento pai
                        System.Data.DataRow[] drs = dtResult.Select(string.Format("seq = '{0}' ", up));
                        // The parent row is found in the imported table by its seq, then looked up
                        // in the database by its code. Rows run in order, so a parent added
                        // earlier in the same run is found. A parent listed later is not, and the
                        // department goes under the default root.
                        if (drs.Length > 0)
                        {
                            System.Data.DataTable dt_dep_pai = _logic.DbMethods.getDepartmentByCode(drs[0]["code"].ToString());
                            if (dt_dep_pai != null && dt_dep_pai.Rows.Count > 0)
                            {
                                idfather = dt_dep_pai.Rows[0]["idDepartment"].ToString();
                            }
                        }

                        //Adicionar departamento na base de dados
                        _logic.DbMethods.addDepartment(idfather,
                            name,
                            string.Empty,
                            code,
                            string.Empty);
                    }
                }

                count++;
            }

            return count;
        }

        /// <summary>
        /// Reads a pipe-separated employee file into 25 text columns. Fields are taken by position
        /// and trimmed, and missing trailing fields become empty strings, so short lines are
        /// accepted.
        /// </summary>
        public System.Data.DataTable importFileEmployeesAO(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Codigo", typeof(string));
            dt.Columns.Add("Nome", typeof(string));
            dt.Columns.Add("NmAbr", typeof(string));
            dt.Columns.Add("Cartao", typeof(string));
            dt.Columns.Add("Cargo", typeof(string));
            dt.Columns.Add("DsCargo", typeof(string));
            dt.Columns.Add("Area", typeof(string));
            dt.Columns.Add("DsArea", typeof(string));
            dt.Columns.Add("SubArea", typeof(string));
            dt.Columns.Add("DsSubArea", typeof(string));
            dt.Columns.Add("Grupo", typeof(string));
            dt.Columns.Add("DsGrupo", typeof(string));
            dt.Columns.Add("Subgrupo", typeof(string));
            dt.Columns.Add("DsSubgrupo", typeof(string));
            dt.Columns.Add("CCst", typeof(string));
            dt.Columns.Add("DsCCst", typeof(string));
            dt.Columns.Add("UnidOrg", typeof(string));
            dt.Columns.Add("DsUnidOrg", typeof(string));
            dt.Columns.Add("Sexo", typeof(string));
            dt.Columns.Add("Dependentes", typeof(string));
            dt.Columns.Add("DiasFerias", typeof(string));
            dt.Columns.Add("Email", typeof(string));
            dt.Columns.Add("DtIniAct", typeof(string));
            dt.Columns.Add("DtFimAct", typeof(string));
            dt.Columns.Add("DtNasc", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        // Split keeps empty fields, so two pipes in a row leave an empty value in
                        // that position rather than shifting the later fields.
                        string[] ls = line.Split('|');
                        string Codigo = ls.Length > 0 ? ls[0].Trim() : "";
                        string Nome = ls.Length > 1 ? ls[1].Trim() : "";
                        string NmAbr = ls.Length > 2 ? ls[2].Trim() : "";
                        string Cartao = ls.Length > 3 ? ls[3].Trim() : "";
                        string Cargo = ls.Length > 4 ? ls[4].Trim() : "";
                        string DsCargo = ls.Length > 5 ? ls[5].Trim() : "";
                        string Area = ls.Length > 6 ? ls[6].Trim() : "";
                        string DsArea = ls.Length > 7 ? ls[7].Trim() : "";
                        string SubArea = ls.Length > 8 ? ls[8].Trim() : "";
                        string DsSubArea = ls.Length > 9 ? ls[9].Trim() : "";
                        string Grupo = ls.Length > 10 ? ls[10].Trim() : "";
                        string DsGrupo = ls.Length > 11 ? ls[11].Trim() : "";
                        string Subgrupo = ls.Length > 12 ? ls[12].Trim() : "";
                        string DsSubgrupo = ls.Length > 13 ? ls[13].Trim() : "";
                        string CCst = ls.Length > 14 ? ls[14].Trim() : "";
                        string DsCCst = ls.Length > 15 ? ls[15].Trim() : "";
                        string UnidOrg = ls.Length > 16 ? ls[16].Trim() : "";
                        string DsUnidOrg = ls.Length > 17 ? ls[17].Trim() : "";
                        string Sexo = ls.Length > 18 ? ls[18].Trim() : "";
                        string Dependentes = ls.Length > 19 ? ls[19].Trim() : "";
                        string DiasFerias = ls.Length > 20 ? ls[20].Trim() : "";
                        string Email = ls.Length > 21 ? ls[21].Trim() : "";
                        string DtIniAct = ls.Length > 22 ? ls[22].Trim() : "";
                        string DtFimAct = ls.Length > 23 ? ls[23].Trim() : "";
                        string DtNasc = ls.Length > 24 ? ls[24].Trim() : "";

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["Codigo"] = Codigo;
                        dt.Rows[dt.Rows.Count - 1]["Nome"] = Nome;
                        dt.Rows[dt.Rows.Count - 1]["NmAbr"] = NmAbr;
                        dt.Rows[dt.Rows.Count - 1]["Cartao"] = Cartao;
                        dt.Rows[dt.Rows.Count - 1]["Cargo"] = Cargo;
                        dt.Rows[dt.Rows.Count - 1]["DsCargo"] = DsCargo;
                        dt.Rows[dt.Rows.Count - 1]["Area"] = Area;
                        dt.Rows[dt.Rows.Count - 1]["DsArea"] = DsArea;
                        dt.Rows[dt.Rows.Count - 1]["SubArea"] = SubArea;
                        dt.Rows[dt.Rows.Count - 1]["DsSubArea"] = DsSubArea;
                        dt.Rows[dt.Rows.Count - 1]["Grupo"] = Grupo;
                        dt.Rows[dt.Rows.Count - 1]["DsGrupo"] = DsGrupo;
                        dt.Rows[dt.Rows.Count - 1]["Subgrupo"] = Subgrupo;
                        dt.Rows[dt.Rows.Count - 1]["DsSubgrupo"] = DsSubgrupo;
                        dt.Rows[dt.Rows.Count - 1]["CCst"] = CCst;
                        dt.Rows[dt.Rows.Count - 1]["DsCCst"] = DsCCst;
                        dt.Rows[dt.Rows.Count - 1]["UnidOrg"] = UnidOrg;
                        dt.Rows[dt.Rows.Count - 1]["DsUnidOrg"] = DsUnidOrg;
                        dt.Rows[dt.Rows.Count - 1]["Sexo"] = Sexo;
                        dt.Rows[dt.Rows.Count - 1]["Dependentes"] = Dependentes;
                        dt.Rows[dt.Rows.Count - 1]["DiasFerias"] = DiasFerias;
                        dt.Rows[dt.Rows.Count - 1]["Email"] = Email;
                        dt.Rows[dt.Rows.Count - 1]["DtIniAct"] = DtIniAct;
                        dt.Rows[dt.Rows.Count - 1]["DtFimAct"] = DtFimAct;
                        dt.Rows[dt.Rows.Count - 1]["DtNasc"] = DtNasc;
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Inserts or updates employees from the pipe-separated table, with Codigo as both number
        /// and RH number. A match gets name, gender, birth and start dates, department, email,
        /// dependents and end date from the file, and the rest from its stored record. An RFID card
        /// and the current year's vacation days are then set when given. Returns how many were
        /// saved.
        /// </summary>
        public int importDataTableEmployeesAO(System.Data.DataTable dtResult)
        {
            Hashtable ht = new Hashtable();
            // Existing RH numbers come from the cached AllAuxTab.Employees table. That is why the
            // cache is reloaded at the end: otherwise a second import would not see employees
            // inserted by the first.
            if (_logic.Parameters.AllAuxTab.Employees != null && _logic.Parameters.AllAuxTab.Employees.Rows.Count > 0)
            {
                for (int i = 0; i < _logic.Parameters.AllAuxTab.Employees.Rows.Count; i++)
                {
                    string idEmployee = _logic.Parameters.AllAuxTab.Employees.Rows[i]["idEmployees"].ToString();
                    string rhNumber = _logic.Parameters.AllAuxTab.Employees.Rows[i]["rhEmployeeNumber"].ToString();
                    if (!ht.ContainsKey(rhNumber))
                    {
                        ht.Add(rhNumber, idEmployee);
                    }
                }
            }

            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string devicePass = "0";

                // Codigo must be a whole number. Convert.ToInt32 throws on anything else and ends
                // the import with earlier rows already saved.
                int number = Convert.ToInt32(dtResult.Rows[i]["Codigo"]);
                string name = dtResult.Rows[i]["Nome"].ToString().Replace("'", "");
                string cardNumber = dtResult.Rows[i]["Cartao"].ToString().Replace("'", "");
                string deptCod = dtResult.Rows[i]["CCst"].ToString().Replace("'", "");
                string gender = dtResult.Rows[i]["Sexo"].ToString().Replace("'", "");
                string depend = dtResult.Rows[i]["Dependentes"].ToString().Replace("'", "");
                string vacationsDays = dtResult.Rows[i]["DiasFerias"].ToString().Replace("'", "");
                string email = dtResult.Rows[i]["Email"].ToString().Replace("'", "");
                string startDate = dtResult.Rows[i]["DtIniAct"].ToString().Replace("'", "");
                string endDate = dtResult.Rows[i]["DtFimAct"].ToString().Replace("'", "");
                string bdate = dtResult.Rows[i]["DtNasc"].ToString().Replace("'", "");

                string idDepartment = Oids.oidDepartment;

                // The cost-centre code is looked up as a department code. An empty or unknown code
                // keeps the default department.
                if (deptCod != "")
                {
                    System.Data.DataTable dt = _logic.DbMethods.getDepartmentByCode(deptCod);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        idDepartment = dt.Rows[0]["idDepartment"].ToString();
                    }

                }

                // Only F maps to 1; every other value, including an empty one, maps to 0.
                int genderInt = gender == "F" ? 1 : 0;
                int dependenceInt = 0;
                if (int.TryParse(depend, out int outD))
                {
                    dependenceInt = outD;
                }

                // -1 marks vacation days as not given; 0 is a valid count and is applied.
                int vacationsDaysInt = -1;
                if (int.TryParse(vacationsDays, out int out2))
                {
                    vacationsDaysInt = out2;
                }

                DateTime startDateDt = DateTime.Now;
                DateTime endDateDt = new DateTime(2100, 12, 31);
                DateTime BDate = new DateTime(2000, 1, 1);
                // Dates are parsed with DateTime.TryParse in the current culture. Failures keep
                // the defaults: now for the start, a far-future end, and a fixed birth date.
                if (DateTime.TryParse(startDate, out DateTime d1))
                {
                    startDateDt = d1;
                }
                if (DateTime.TryParse(endDate, out d1))
                {
                    endDateDt = d1;
                }
                if (DateTime.TryParse(bdate, out d1))
                {
                    BDate = d1;
                }

                // The map's keys are strings, so number is looked up in its string form.
                if (ht.ContainsKey(number.ToString()))
                {
                    devicePass = ht[number.ToString()].ToString();
                }

                // Existing employee: the stored record supplies everything the file does not
                // carry.
                if (devicePass != "0")
                {
                    System.Data.DataTable dt_empl = _logic.DbMethods.getEmployee(devicePass, true);
                    if (dt_empl != null && dt_empl.Rows.Count > 0)
                    {
                        try
                        {
                            // The number is written both as the number and, as text, as the RH
                            // number. The arguments are positional and must follow
                            // AddOrUpdateEmployee's declared order.
                            var update = _logic.DbMethods.AddOrUpdateEmployee(number,
                            name,
                            genderInt,
                            Convert.ToInt32(dt_empl.Rows[0]["deficiency"]),
                            BDate,
                            idDepartment,
                            dt_empl.Rows[0]["fiscalNumber"].ToString(),
                            dt_empl.Rows[0]["identityTicket"].ToString(),
                            Convert.ToDateTime(dt_empl.Rows[0]["identityTicketDate"]),
                            dt_empl.Rows[0]["identityTicketCity"].ToString(),
                            dt_empl.Rows[0]["passportNumber"].ToString(),
                            dt_empl.Rows[0]["passportCountry"].ToString(),
                            startDateDt,
                            dt_empl.Rows[0]["nationality"].ToString(),
                            dt_empl.Rows[0]["address"].ToString(),
                            dt_empl.Rows[0]["postalCode"].ToString(),
                            dt_empl.Rows[0]["companyMobilePhone"].ToString(),
                            dt_empl.Rows[0]["city"].ToString(),
                            dt_empl.Rows[0]["country"].ToString(),
                            dt_empl.Rows[0]["personalHousePhone"].ToString(),
                            dt_empl.Rows[0]["personalMobilePhone"].ToString(),
                            email,
                            dt_empl.Rows[0]["companyPhone"].ToString(),
                            email,
                            dt_empl.Rows[0]["password"].ToString(),
                            dt_empl.Rows[0]["photo"].ToString(),
                            dt_empl.Rows[0]["emergencyName1"].ToString(),
                            dt_empl.Rows[0]["emergencyPhone1"].ToString(),
                            dt_empl.Rows[0]["emergencyName2"].ToString(),
                            dt_empl.Rows[0]["emergencyPhone2"].ToString(),
                            dt_empl.Rows[0]["bloodType"].ToString(),
                            true,
                            dt_empl.Rows[0]["notes"].ToString(),
                            devicePass,
                            false,
                            dt_empl.Rows[0]["idProfile"].ToString(),
                            dt_empl.Rows[0]["socialSecurity"].ToString(),
                            dt_empl.Rows[0]["idAcademicDegree"].ToString(),
                            dt_empl.Rows[0]["workType"].ToString(),
                            dt_empl.Rows[0]["deviceName"].ToString(),
                            Convert.ToInt32(dt_empl.Rows[0]["devicePrivilege"]),
                            dt_empl.Rows[0]["minWeekHours"].ToString(),
                            number.ToString(),
                            dt_empl.Rows[0]["activeDirName"].ToString(),
                            Convert.ToInt32(dt_empl.Rows[0]["hoursPackage"]),
                            Convert.ToInt32(dt_empl.Rows[0]["maritalStatus"]),
                            dt_empl.Rows[0]["vigilantNumber"].ToString(),
                            dt_empl.Rows[0]["nib"].ToString(),
                            Convert.ToInt32(dt_empl.Rows[0]["typeID1"]),
                            Convert.ToInt32(dt_empl.Rows[0]["typeID2"]),
                            dependenceInt,
                            dt_empl.Rows[0]["initials"].ToString(),
                            0,
                            "1",
                            0,
                            dt_empl.Rows[0]["nib2"].ToString(),
                            dt_empl.Rows[0]["nib3"].ToString(),
                            dt_empl.Rows[0]["nib4"].ToString(),
                            dt_empl.Rows[0]["workCity"].ToString(),
                            Convert.ToBoolean(dt_empl.Rows[0]["ignoreHolidays"]),
                            Convert.ToDateTime(dt_empl.Rows[0]["publicFunctionJoinDate"].ToString()),
                            dt_empl.Rows[0]["professionalSituation"].ToString(),
                            dt_empl.Rows[0]["numberProfessionalSituation"].ToString(),
                            Convert.ToBoolean(dt_empl.Rows[0]["ignoreExtraHours"]),
                            false,
                            0,
                            0,
                            0,
                            false,
                            false,
                            "",
                            true,
                            true,
                            dt_empl.Rows[0]["companyNumber"].ToString(),
                            dt_empl.Rows[0]["idCostCenter"].ToString(),
                            dt_empl.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                            dt_empl.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(),
                            dt_empl.Rows[0]["insuranceType"].ToString(),
                            dt_empl.Rows[0]["insuranceCompany"].ToString(),
                            dt_empl.Rows[0]["insurancePolicy"].ToString(),
                            Convert.ToDateTime(dt_empl.Rows[0]["insuranceStartDate"]),
                            Convert.ToDateTime(dt_empl.Rows[0]["insuranceEndDate"]),
                            endDateDt,
                            Convert.ToDateTime(dt_empl.Rows[0]["a1"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["differentTypeExtraHours"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["dislocated"]),
                            dt_empl.Rows[0]["measure"].ToString(),
                            dt_empl.Rows[0]["measureDescription"].ToString(),
                            dt_empl.Rows[0]["humanResourcesArea"].ToString(),
                            dt_empl.Rows[0]["humanResourcesAreaDescription"].ToString(),
                            dt_empl.Rows[0]["humanResourcesSubarea"].ToString(),
                            dt_empl.Rows[0]["humanResourcesSubareaDescription"].ToString(),
                            dt_empl.Rows[0]["employeeGroup"].ToString(),
                            dt_empl.Rows[0]["employeeGroupDescription"].ToString(),
                            dt_empl.Rows[0]["employeeSubgroup"].ToString(),
                            dt_empl.Rows[0]["employeeSubgroupDescription"].ToString(),
                            dt_empl.Rows[0]["processingArea"].ToString(),
                            dt_empl.Rows[0]["processingAreaDescription"].ToString(),
                            dt_empl.Rows[0]["position"].ToString(),
                            dt_empl.Rows[0]["positionDescription"].ToString(),
                            dt_empl.Rows[0]["profession"].ToString(),
                            dt_empl.Rows[0]["professionDescription"].ToString(),
                            Convert.ToBoolean(dt_empl.Rows[0]["isPensioner"]),
                            Convert.ToBoolean(dt_empl.Rows[0]["isDeceased"]),
                            true,
                            "",
                            true,
                            true
                            );

                            // Card and vacation changes run only when the update did not return
                            // -1, and the row counts only then.
                            if (update != "-1")
                            {
                                // Cartão RFID
                                if (cardNumber != "")
                                {
                                    try
                                    {
                                        // The first card listed for the employee gets the new
                                        // number; with no card, one is added. A card failure is
                                        // logged and the row still counts.
                                        System.Data.DataTable dt_cards = _logic.DbMethods.GetEmployeeRfidCards(dt_empl.Rows[0]["idEmployees"].ToString(), false);
                                        if (dt_cards != null && dt_cards.Rows.Count > 0)
                                        {
                                            if (_logic.DbMethods.UpdateRfidCard(dt_cards.Rows[0]["idRfidCards"].ToString(), cardNumber, true, "0") == -1)
                                            {
                                                Log.Error("Error updating card to employee");
                                            }
                                        }
                                        else
                                        {
                                            if (_logic.DbMethods.addRfidCards(dt_empl.Rows[0]["idEmployees"].ToString(), cardNumber, true, "") == -1)
                                            {
                                                Log.Error("Error adding card to employee");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("Error processing card number", ex);
                                    }
                                }

                                // Férias
                                if (vacationsDaysInt >= 0)
                                {
                                    // The current year's vacation summary is created with
                                    // CalcVacationsResume when missing. Its total is then set to
                                    // the file's days, while used, older, code and notes are
                                    // written back unchanged.
                                    System.Data.DataTable resume = _logic.DbMethods.GetEmployeeYearVacationsResume(devicePass, DateTime.Now.Year);
                                    if (resume == null || resume.Rows.Count == 0)
                                    {
                                        _logic.Core.CalcVacationsResume(devicePass, DateTime.Now.Year);
                                        resume = _logic.DbMethods.GetEmployeeYearVacationsResume(devicePass, DateTime.Now.Year);
                                    }

                                    if (resume != null && resume.Rows.Count > 0)
                                    {
                                        _logic.DbMethods.UpdateVacationsResume(resume.Rows[0]["idVacationsResume"].ToString(), devicePass, DateTime.Now.Year, vacationsDaysInt, SharedUtils.GetDouble(resume.Rows[0]["used"], 0), SharedUtils.GetDouble(resume.Rows[0]["older"], 0), resume.Rows[0]["code"].ToString(), resume.Rows[0]["notes"].ToString());
                                    }
                                }
                                count++;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception while updating one employee, such as a stored value
                            // that will not convert, is logged, and the next row runs.
                            Log.Error("PHC Employees, import button click ", ex);
                        }
                    }
                }
                else
                {
                    // New employee: inserted with default ids and empty personal fields. The
                    // returned id is then used for the card and the vacation summary.
                    var update = _logic.DbMethods.AddOrUpdateEmployee(number,
                            name,
                            genderInt,
                            0,
                            BDate,
                            idDepartment,
                            "",
                            "",
                            DateTime.Now,
                            Oids.oidCity,
                            "0",
                            Oids.oidCountry,
                            startDateDt,
                            Oids.oidNationality,
                            "",
                            "",
                            string.Empty,
                            Oids.oidCity,
                            Oids.oidCountry,
                            "",
                            "",
                            email,
                            string.Empty,
                            email,
                            "0",
                            "",
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            string.Empty,
                            true,
                            string.Empty,
                            devicePass,
                            true,
                            Oids.oidProfile,
                            "",
                            Oids.oidAcademicDegree,
                            "Full-Time",
                            name,
                            1,
                            string.Empty,
                            number.ToString(),
                            string.Empty,
                            Convert.ToInt32(_logic.Parameters.ParametersDto.UseHourPackage),
                            0,
                            "0",
                            "",
                            0,
                            4,
                            dependenceInt,
                            string.Empty,
                            0,
                            "1",
                            0,
                            "",
                            "",
                            "",
                            Oids.oidCity,
                            _logic.Parameters.ParametersDto.IgnoreHolidays,
                            new DateTime(1900, 1, 1),
                            "",
                            "",
                            _logic.Parameters.ParametersDto.IgnoreExtraHours,
                            false,
                            0,
                            0,
                            0,
                            false,
                            false,
                            "",
                            true,
                            true,
                            "",
                            Oids.oidCostCenter,
                            "",
                            "",
                            "",
                            "",
                            "",
                            new DateTime(1900, 1, 1),
                            new DateTime(1900, 1, 1),
                            endDateDt,
                            new DateTime(2100, 12, 31),
                            false,
                            false,
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                            false,
                            false,
                            false,
                            "",
                            true,
                            true
                            );

                    // The insert returns the new employee's id, or -1 on failure.
                    if (update != "-1")
                    {
                        // Cartão RFID
                        if (cardNumber != "")
                        {
                            try
                            {
                                if (_logic.DbMethods.addRfidCards(update, cardNumber, true, "") == -1)
                                {
                                    Log.Error("Error adding card to employee");
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error("Error processing card number", ex);
                            }
                        }

                        // Férias
                        _logic.Core.CalcVacationsResume(update, DateTime.Now.Year);
                        // The summary is calculated for every new employee. The file's days
                        // replace its total only when given.
                        if (vacationsDaysInt >= 0)
                        {
                            System.Data.DataTable resume = _logic.DbMethods.GetEmployeeYearVacationsResume(update, DateTime.Now.Year);
                            if (resume != null && resume.Rows.Count > 0)
                            {
                                _logic.DbMethods.UpdateVacationsResume(resume.Rows[0]["idVacationsResume"].ToString(), update, DateTime.Now.Year, vacationsDaysInt, SharedUtils.GetDouble(resume.Rows[0]["used"], 0), SharedUtils.GetDouble(resume.Rows[0]["older"], 0), resume.Rows[0]["code"].ToString(), resume.Rows[0]["notes"].ToString());
                            }
                        }

                        count++;
                    }
                }
            }
            _logic.Parameters.AllAuxTab.Employees = _logic.DbMethods.getAllEmployeesDetails(_logic.Parameters.UserAutentication.IdUser, false, false);
            return count;
        }

        /// <summary>
        /// Reads a pipe-separated hierarchy file into five text columns: hierarchy code,
        /// description, two responsible numbers and parent code. Missing trailing fields become
        /// empty.
        /// </summary>
        public System.Data.DataTable importFileHierarchiesAO(string path)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("CdHrq", typeof(string));
            dt.Columns.Add("DsHrq", typeof(string));
            dt.Columns.Add("CdRsp1", typeof(string));
            dt.Columns.Add("CdRsp2", typeof(string));
            dt.Columns.Add("CdHrqPai", typeof(string));

            if (dt != null)
            {
                dt.Rows.Clear();
            }

            using (StreamReader source = new StreamReader(path, System.Text.Encoding.GetEncoding("iso-8859-1")))
            {
                string line;
                while ((line = source.ReadLine()) != null)
                {
                    if (line.Length > 0)
                    {
                        string[] ls = line.Split('|');
                        string CdHrq = ls.Length > 0 ? ls[0].Trim() : "";
                        string DsHrq = ls.Length > 1 ? ls[1].Trim() : "";
                        string CdRsp1 = ls.Length > 2 ? ls[2].Trim() : "";
                        string CdRsp2 = ls.Length > 3 ? ls[3].Trim() : "";
                        string CdHrqPai = ls.Length > 4 ? ls[4].Trim() : "";

                        //Adicionar registos a datatable para preencher o grid
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["CdHrq"] = CdHrq;
                        dt.Rows[dt.Rows.Count - 1]["DsHrq"] = DsHrq;
                        dt.Rows[dt.Rows.Count - 1]["CdRsp1"] = CdRsp1;
                        dt.Rows[dt.Rows.Count - 1]["CdRsp2"] = CdRsp2;
                        dt.Rows[dt.Rows.Count - 1]["CdHrqPai"] = CdHrqPai;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// For each hierarchy whose code matches a department, replaces the superiors of every
        /// employee in that department. The row's first and second responsible, matched by RH
        /// number, are added at levels 1 and 2. The count is of departments that had employees.
        /// </summary>
        public int importDataTableHierarchiesAO(System.Data.DataTable dtResult)
        {
            int count = 0;
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                string cdHrq = dtResult.Rows[i]["CdHrq"].ToString().Replace("'", "");
                string supNumber = dtResult.Rows[i]["CdRsp1"].ToString().Replace("'", "");
                string sup2Number = dtResult.Rows[i]["CdRsp2"].ToString().Replace("'", "");


                System.Data.DataTable dt = _logic.DbMethods.getDepartmentByCode(cdHrq);
                if (dt != null && dt.Rows.Count > 0)
                {
                    System.Data.DataTable dt_employees = _logic.DbMethods.GetEmployeesByDep(dt.Rows[0]["idDepartment"].ToString());
                    if (dt_employees != null && dt_employees.Rows.Count > 0)
                    {
                        count++;
                        foreach (System.Data.DataRow dr in dt_employees.Rows)
                        {
                            string idEmployeeToSup = dr["idEmployees"].ToString();
                            // Superiors are cleared even when both responsible numbers are empty
                            // or unknown, which leaves those employees with none.
                            _logic.DbMethods.DeleteEmployeeSuperior(idEmployeeToSup);

                            if (supNumber != "")
                            {
                                System.Data.DataTable dt_sup = _logic.DbMethods.GetEmployeeFromRHNumber(supNumber, false);
                                if (dt_sup != null && dt_sup.Rows.Count > 0)
                                {
                                    string idsup = dt_sup.Rows[0]["idEmployees"].ToString();
                                    _logic.DbMethods.addEmployeeSuperior(idEmployeeToSup, idsup, 1, "0,1,2");
                                }
                            }

                            if (sup2Number != "")
                            {
                                System.Data.DataTable dt_sup = _logic.DbMethods.GetEmployeeFromRHNumber(sup2Number, false);
                                if (dt_sup != null && dt_sup.Rows.Count > 0)
                                {
                                    string idsup = dt_sup.Rows[0]["idEmployees"].ToString();
                                    _logic.DbMethods.addEmployeeSuperior(idEmployeeToSup, idsup, 2, "0,1,2");
                                }
                            }
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Builds the absence file rows for one employee, or for whatever the store returns for an
        /// empty id. Dates are ddMMyyyy, times HHmm and quantity in hours. Reasons flagged
        /// groupOnExport merge into one row per reason, and the vacations in the interval collapse
        /// into one row.
        /// </summary>
        public System.Data.DataTable getAbsencesAO(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("number", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("code", typeof(string));
            dtResult.Columns.Add("startDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("quantity", typeof(string));
            dtResult.Columns.Add("startTime", typeof(string));
            dtResult.Columns.Add("endTime", typeof(string));

            System.Data.DataTable dt = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
            if (dt != null)
            {
                // Keyed by reason id. The tuple holds RH number, name, code, first start, latest
                // end and the summed time.
                Dictionary<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>> ht = new Dictionary<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DateTime inDate = Convert.ToDateTime(dt.Rows[i]["startDate"]);
                    DateTime outDate = Convert.ToDateTime(dt.Rows[i]["endDate"]);
                    // The hours and minutes columns form the quantity, so 7 and 30 give 7.5 hours.
                    TimeSpan hours = new TimeSpan(Convert.ToInt32(dt.Rows[i]["hours"]), Convert.ToInt32(dt.Rows[i]["minutes"]), 0);
                    string rhNumber = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                    if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                    {
                        rhNumber = dt.Rows[i]["number"].ToString();
                    }

                    // Grouped reasons keep the first row's number, name, code and start, take the
                    // end of the latest row processed, and add up the time. Three rows of 8 h give
                    // one row of 24.00 spanning the first start to the last end.
                    if (Convert.ToBoolean(dt.Rows[i]["groupOnExport"]))
                    {
                        if (ht.ContainsKey(dt.Rows[i]["idReason"].ToString()))
                        {
                            ht[dt.Rows[i]["idReason"].ToString()] = new Tuple<string, string, string, DateTime, DateTime, TimeSpan>(ht[dt.Rows[i]["idReason"].ToString()].Item1, ht[dt.Rows[i]["idReason"].ToString()].Item2, ht[dt.Rows[i]["idReason"].ToString()].Item3, ht[dt.Rows[i]["idReason"].ToString()].Item4, outDate, ht[dt.Rows[i]["idReason"].ToString()].Item6.Add(hours));
                        }
                        else
                        {
                            // codeReason and codereason reach the same column when the table has
                            // only one of the two spellings, because DataTable falls back to a
                            // case-insensitive name match.
                            ht.Add(dt.Rows[i]["idReason"].ToString(), new Tuple<string, string, string, DateTime, DateTime, TimeSpan>(rhNumber, dt.Rows[i]["emplName"].ToString(), dt.Rows[i]["codeReason"].ToString(), inDate, outDate, hours));
                        }

                    }
                    else
                    {
                        // Ungrouped rows keep their own times. The quantity has two decimals in
                        // the current culture.
                        dtResult.Rows.Add(new object[] { rhNumber,
                        dt.Rows[i]["emplName"].ToString(),
                        dt.Rows[i]["codereason"].ToString() ,
                        inDate.ToString("ddMMyyyy"),
                        outDate.ToString("ddMMyyyy"),
                        string.Format("{0:0.00}", hours.TotalHours),
                        inDate.ToString("HHmm"),
                        outDate.ToString("HHmm")} );
                    }

                }
                // Grouped rows are appended after all ungrouped ones, with empty start and end
                // times.
                if (ht.Count > 0)
                {
                    foreach (KeyValuePair<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>> entry in ht)
                    {
                        dtResult.Rows.Add(new object[] { entry.Value.Item1,
                        entry.Value.Item2,
                        entry.Value.Item3 ,
                        entry.Value.Item4.ToString("ddMMyyyy"),
                        entry.Value.Item5.ToString("ddMMyyyy"),
                        string.Format("{0:0.00}", entry.Value.Item6.TotalHours),
                        "",
                        ""} );
                    }
                }
            }

            // All vacation rows in the interval become one row, with the start of the first row,
            // the end of the last, and the number of rows as quantity: five rows give 5.00. The
            // span therefore depends on the order the store returns.
            System.Data.DataTable dt2 = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                DateTime inDate = Convert.ToDateTime(dt2.Rows[0]["startDate"]);
                DateTime outDate = Convert.ToDateTime(dt2.Rows[dt2.Rows.Count - 1]["endDate"]);
                string rhNumber = dt2.Rows[0]["rhEmployeeNumber"].ToString().Trim();
                if (dt2.Rows[0]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    rhNumber = dt2.Rows[0]["number"].ToString();
                }

                // The vacation row uses the code set in parameters rather than a reason code, and
                // has empty times.
                dtResult.Rows.Add(new object[] { rhNumber,
                        dt2.Rows[0]["name"].ToString(),
                        _logic.Parameters.ParametersDto.VacationsCode,
                        inDate.ToString("ddMMyyyy"),
                        outDate.ToString("ddMMyyyy"),
                        string.Format("{0:0.00}", dt2.Rows.Count),
                        "",
                        ""} );
            }
            return dtResult;
        }

        /// <summary>
        /// Writes each absence row as fixed-width fields right-aligned with spaces: number 8, code
        /// 4, start 8, end 8, quantity 7, start time 4, end time 4. That is 43 characters when no
        /// value exceeds its width; longer values are written whole and push the later fields
        /// along.
        /// </summary>
        public void generateFileAbsencesAO(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    string val = dtData.Rows[i]["number"].ToString();
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    val = dtData.Rows[i]["code"].ToString();
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    val = dtData.Rows[i]["startDate"].ToString();
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    val = dtData.Rows[i]["endDate"].ToString();
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    // The decimal separator is removed, so the quantity is in hundredths of an
                    // hour: 7.50 or 7,50 becomes 750, written as four spaces followed by 750.
                    val = dtData.Rows[i]["quantity"].ToString().Replace(",", "").Replace(".", "");
                    while (val.Length < 7)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    val = dtData.Rows[i]["startTime"].ToString();
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    val = dtData.Rows[i]["endTime"].ToString();
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }

                    txt += val;

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Runs the same query as getExtraHours. generateFileExtraHoursAO reads number, date, code
        /// and quantity from the result.
        /// </summary>
        public System.Data.DataTable getExtraHoursAO(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
        }

        /// <summary>
        /// Writes each extra-hours row as pipe-separated fields right-aligned with spaces. The
        /// fields are number 8, the day twice as ddMMyyyy, code 4, and quantity 9 with two decimals
        /// in the current culture. Then come the row's time of day twice as HHmm and a final single
        /// space.
        /// </summary>
        public void generateFileExtraHoursAO(string fileName, System.Data.DataTable dtData)
        {
            StreamWriter writer = File.CreateText(fileName);
            try
            {
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    string txt = "";
                    DateTime date = Convert.ToDateTime(dtData.Rows[i]["date"]);
                    string val = dtData.Rows[i]["number"].ToString();
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = date.ToString("ddMMyyyy");
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = date.ToString("ddMMyyyy");
                    while (val.Length < 8)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = dtData.Rows[i]["code"].ToString();
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = String.Format("{0:0.00}", Math.Round(SharedUtils.GetDouble(dtData.Rows[i]["quantity"], 0), 2));
                    while (val.Length < 9)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    // Start and end time both come from the row's date value, so a date without a
                    // time writes 0000 in both.
                    val = date.ToString("HHmm");
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = date.ToString("HHmm");
                    while (val.Length < 4)
                    {
                        val = " " + val;
                    }
                    txt += val + "|";

                    val = " ";
                    while (val.Length < 1)
                    {
                        val = " " + val;
                    }
                    txt += val;

                    writer.WriteLine(txt);
                }
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// The absences between the dates of the employees whose ids are listed (of every employee
        /// when no list is given), in the web service's form (getAbsencesAOPelbevo), one table.
        /// </summary>
        public System.Data.DataTable GetDataAbsences(DateTime startDate, DateTime endDate, System.Collections.IList employeeIds = null)
        {
            System.Data.DataTable dtResult = null;
            // Every employee from getAllEmployeesDetails with an empty argument is visited; the id
            // list, when given, only filters them.
            System.Data.DataTable dtEmployees = _logic.DbMethods.getAllEmployeesDetails("");
            foreach (System.Data.DataRow employee in dtEmployees.Rows)
            {
                // IList.Contains compares with Equals, so ids must be given as strings to match.
                if (employeeIds != null && !employeeIds.Contains(employee["idEmployees"].ToString())) continue;
                System.Data.DataTable dt = getAbsencesAOPelbevo(employee["idEmployees"].ToString(), startDate, endDate);
                // Merge adds the rows of later employees to the first employee's table, since all
                // share the same columns. That first table becomes the result.
                if (dtResult == null) dtResult = dt; else dtResult.Merge(dt);
            }
            // With no employee selected, an empty-id call still returns a table with the export
            // columns, so callers get a table rather than null.
            return dtResult ?? getAbsencesAOPelbevo("", startDate, endDate);
        }

        /// <summary>
        /// Sends the absences listed (those of the dates when none were listed) to the SAP web
        /// service at url.
        /// </summary>
        public void ExportAbsences(DateTime startDate, DateTime endDate, string url, System.Data.DataTable dataTable)
        {
            // Login and password are passed empty. A null table means the rows are built here for
            // the dates.
            ExportToWS(url, "", "", dataTable ?? GetDataAbsences(startDate, endDate));
        }

        /// <summary>
        /// Builds the absence rows for the web export with the same grouping as getAbsencesAO.
        /// Dates are yyyy-MM-dd and times HH:mm:ss, which ExportToWS parses back. Grouped rows get
        /// 00:00:00 for both times, and the vacation row carries the first start's and last end's
        /// times.
        /// </summary>
        public System.Data.DataTable getAbsencesAOPelbevo(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("number", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("code", typeof(string));
            dtResult.Columns.Add("startDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("quantity", typeof(string));
            dtResult.Columns.Add("startTime", typeof(string));
            dtResult.Columns.Add("endTime", typeof(string));

            System.Data.DataTable dt = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
            if (dt != null)
            {
                // Per-reason totals for groupOnExport reasons, merged as in getAbsencesAO: first
                // row's identity and start, latest end, summed time.
                Dictionary<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>> ht = new Dictionary<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DateTime inDate = Convert.ToDateTime(dt.Rows[i]["startDate"]);
                    DateTime outDate = Convert.ToDateTime(dt.Rows[i]["endDate"]);
                    TimeSpan hours = new TimeSpan(Convert.ToInt32(dt.Rows[i]["hours"]), Convert.ToInt32(dt.Rows[i]["minutes"]), 0);
                    string rhNumber = dt.Rows[i]["rhEmployeeNumber"].ToString().Trim();
                    if (dt.Rows[i]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                    {
                        rhNumber = dt.Rows[i]["number"].ToString();
                    }

                    if (Convert.ToBoolean(dt.Rows[i]["groupOnExport"]))
                    {
                        if (ht.ContainsKey(dt.Rows[i]["idReason"].ToString()))
                        {
                            ht[dt.Rows[i]["idReason"].ToString()] = new Tuple<string, string, string, DateTime, DateTime, TimeSpan>(ht[dt.Rows[i]["idReason"].ToString()].Item1, ht[dt.Rows[i]["idReason"].ToString()].Item2, ht[dt.Rows[i]["idReason"].ToString()].Item3, ht[dt.Rows[i]["idReason"].ToString()].Item4, outDate, ht[dt.Rows[i]["idReason"].ToString()].Item6.Add(hours));
                        }
                        else
                        {
                            ht.Add(dt.Rows[i]["idReason"].ToString(), new Tuple<string, string, string, DateTime, DateTime, TimeSpan>(rhNumber, dt.Rows[i]["emplName"].ToString(), dt.Rows[i]["codeReason"].ToString(), inDate, outDate, hours));
                        }

                    }
                    else
                    {
                        // Ungrouped rows write their own times, e.g. 08:00:00 to 12:30:00 with
                        // quantity 4.50.
                        dtResult.Rows.Add(new object[] { rhNumber,
                        dt.Rows[i]["emplName"].ToString(),
                        dt.Rows[i]["codereason"].ToString() ,
                        inDate.ToString("yyyy-MM-dd"),
                        outDate.ToString("yyyy-MM-dd"),
                        string.Format("{0:0.00}", hours.TotalHours),
                        inDate.ToString("HH:mm:ss"),
                        outDate.ToString("HH:mm:ss")} );
                    }

                }
                // Grouped rows come after the ungrouped ones. Their times are set to midnight so
                // ExportToWS can parse them.
                if (ht.Count > 0)
                {
                    foreach (KeyValuePair<string, Tuple<string, string, string, DateTime, DateTime, TimeSpan>> entry in ht)
                    {
                        dtResult.Rows.Add(new object[] { entry.Value.Item1,
                        entry.Value.Item2,
                        entry.Value.Item3 ,
                        entry.Value.Item4.ToString("yyyy-MM-dd"),
                        entry.Value.Item5.ToString("yyyy-MM-dd"),
                        string.Format("{0:0.00}", entry.Value.Item6.TotalHours),
                        "00:00:00",
                        "00:00:00"} );
                    }
                }
            }

            // One vacation row, with the first start, the last end and the row count as quantity.
            System.Data.DataTable dt2 = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                DateTime inDate = Convert.ToDateTime(dt2.Rows[0]["startDate"]);
                DateTime outDate = Convert.ToDateTime(dt2.Rows[dt2.Rows.Count - 1]["endDate"]);
                string rhNumber = dt2.Rows[0]["rhEmployeeNumber"].ToString().Trim();
                if (dt2.Rows[0]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    rhNumber = dt2.Rows[0]["number"].ToString();
                }

                dtResult.Rows.Add(new object[] { rhNumber,
                        dt2.Rows[0]["name"].ToString(),
                        _logic.Parameters.ParametersDto.VacationsCode,
                        inDate.ToString("yyyy-MM-dd"),
                        outDate.ToString("yyyy-MM-dd"),
                        string.Format("{0:0.00}", dt2.Rows.Count),
                        inDate.ToString("HH:mm:ss"),
                        outDate.ToString("HH:mm:ss")} );
            }
            return dtResult;
        }

        /// <summary>
        /// Posts the absence table to url as one SOAP request, with one item per row: RH number,
        /// code, start and end time, hours, start and end day. Errors from building, sending or
        /// reading are logged and not passed on, so the method returns normally either way.
        /// </summary>
        public void ExportToWS(string url, string login, string password, System.Data.DataTable dataTable)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

                // Headers.Add with a single string splits it at the colon, so this adds a header
                // named SOAP with the value Action.
                req.Headers.Add("SOAP:Action");
                req.ContentType = "text/xml;charset=\"utf-8\"";
                req.Accept = "text/xml";
                req.Method = "POST";
                // Because PreAuthenticate is set, the credentials go with the first request.
                // ExportAbsences passes them empty.
                NetworkCredential networkCredential = new NetworkCredential(login, password);
                req.PreAuthenticate = true;
                req.Credentials = networkCredential;

                string dataItems = "";
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Text columns are parsed back with Convert.ToDateTime in the current culture.
                    // A time-only value such as 08:00:00 gives today's date at that time, and only
                    // the time part is written.
                    DateTime startDate = Convert.ToDateTime(dataTable.Rows[i]["startDate"]);
                    DateTime endDate = Convert.ToDateTime(dataTable.Rows[i]["endDate"]);
                    DateTime startTime = Convert.ToDateTime(dataTable.Rows[i]["startTime"]);
                    DateTime endTime = Convert.ToDateTime(dataTable.Rows[i]["endTime"]);

                    // Row values go into the XML text as they are, so a value containing a
                    // character such as < or & makes LoadXml below fail, and the send is logged as
                    // an error.
                    dataItems += string.Format(@"
                            <item>
                               <Pernr>{0}</Pernr>
                               <Subty>{1}</Subty>
                               <Beguz>{2:HH:mm:ss}</Beguz>
                               <Enduz>{3:HH:mm:ss}</Enduz>
                               <Stdaz>{4}</Stdaz>
                               <Begda>{5:yyyy-MM-dd}</Begda>
                               <Endda>{6:yyyy-MM-dd}</Endda>
                            </item>",
                    dataTable.Rows[i]["number"], // Número de RH
                    dataTable.Rows[i]["code"], // Código da falta
                    startTime, // Hora inicio
                    endTime, // Hora fim
                    dataTable.Rows[i]["quantity"].ToString().Replace(",", "."), // Horas
                    startDate, // Data inicio
                    endDate); // Data fim
                }

                XmlDocument soapEnvelopeXml = new XmlDocument();
                // The items are placed inside the envelope text before parsing, so the whole
                // request must be well-formed XML before anything is sent.
                soapEnvelopeXml.LoadXml(@"
                <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:urn=""urn:sap-com:document:sap:soap:functions:mc-style"">
                   <soapenv:Header/>
                   <soapenv:Body>
                      <urn:ZhrWsFaltas>
                         <!--Optional:-->
                         <ItFaltas>
                            <!--Zero or more repetitions: -->
                            " + dataItems + @"
                         </ItFaltas>
                      </urn:ZhrWsFaltas>
                   </soapenv:Body>
                </soapenv:Envelope> ");

                Log.Debug("SAP Pelbevo request: " + soapEnvelopeXml.InnerXml);

                // Writing to the request stream opens the connection. GetResponse then completes
                // the call and throws WebException for an error status, which the catch logs.
                using (Stream stream = req.GetRequestStream())
                {
                    soapEnvelopeXml.Save(stream);
                }

                using (WebResponse webResponse = req.GetResponse())
                {
                    using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                    {
                        // The reply is only printed and logged; nothing in it is checked.
                        string soapResult = rd.ReadToEnd();
                        Console.WriteLine(soapResult);
                        Log.Debug("SAP Pelbevo response: " + soapResult);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("SAP Pelbevo error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the extra-hours rows for the web export and gives each one a start and end time.
        /// The end is the last valid movement of the day and the start is that minus the hours.
        /// Further rows on the same day are placed back to back before it.
        /// </summary>
        public System.Data.DataTable getExtraHoursAOPelbevo(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("number", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("code", typeof(string));
            dtResult.Columns.Add("startDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("quantity", typeof(string));
            dtResult.Columns.Add("startTime", typeof(string));
            dtResult.Columns.Add("endTime", typeof(string));

            // Per day, the start time of the block placed last. The next row on that day ends
            // where that block begins.
            Dictionary<DateTime, DateTime> inoutSame = new Dictionary<DateTime, DateTime>();

            // The work resume gives one row per day with the movement columns m1 to m10 read
            // below.
            System.Data.DataTable dtMov = _logic.DbMethods.GetWorkResume(startDate, endDate, idEmployee, "", false, false, false, false, false, false);

            // Columns are scanned from m10 down to m1, so the first usable value found is the
            // latest-numbered movement of the day.
            string[] movimentColumns = { "m10", "m9", "m8", "m7", "m6", "m5", "m4", "m3", "m2", "m1" };

            System.Data.DataTable dt = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                string name = dr["emplName"].ToString().Trim();

                string rhNumber = dr["rhEmployeeNumber"].ToString().Trim();
                if (dr["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    rhNumber = dr["number"].ToString();
                }

                double hours = SharedUtils.GetDouble(dr["quantity"], 0);

                DateTime date = Convert.ToDateTime(dr["date"]).Date;

                DateTime inDate = Convert.ToDateTime(dr["date"]);
                DateTime outDate = Convert.ToDateTime(dr["date"]);

                // Second and later rows of a day end where the previous one began. With a last
                // movement at 19:00, rows of 1.5 h and 2 h become 17:30–19:00 and 15:30–17:30.
                if (inoutSame.ContainsKey(date))
                {
                    outDate = inoutSame[date];
                    inDate = outDate.AddHours(-hours);
                    inoutSame[date] = inDate;
                }
                else
                {
                    // The day is matched as yyyy-MM-dd text in the Select filter. A day without a
                    // resume row keeps the row's own date as both start and end and records
                    // nothing, so later rows that day end up here too.
                    System.Data.DataRow[] tempDrs = dtMov.Select($"date = '{date:yyyy-MM-dd}'");
                    if (tempDrs != null && tempDrs.Length > 0)
                    {
                        // Última marcação válida do dia
                        foreach (string column in movimentColumns)
                        {
                            // A column counts only when it is not empty and its year is after
                            // 2007. If no column qualifies, the end stays at the row's date and
                            // the start is that minus the hours.
                            if (tempDrs[0][column].ToString() != "" && Convert.ToDateTime(tempDrs[0][column]).Year > 2007)
                            {
                                outDate = Convert.ToDateTime(tempDrs[0][column]);
                                break;
                            }
                        }

                        inDate = outDate.AddHours(-hours);
                        inoutSame.Add(date, inDate);
                    }
                }

                // Start and end day are the same day. The quantity is copied as stored text, and
                // ExportToWSExtraHours only swaps a comma for a point.
                dtResult.Rows.Add(new object[] { rhNumber,
                    name,
                    dr["code"].ToString().Trim(),
                    date.ToString("yyyy-MM-dd"),
                    date.ToString("yyyy-MM-dd"),
                    dr["quantity"].ToString().Trim(),
                    inDate.ToString("HH:mm:ss"),
                    outDate.ToString("HH:mm:ss")});
            }

            return dtResult;
        }

        /// <summary>
        /// Posts the extra-hours table to url as one SOAP request, one item per row with number,
        /// code, start and end time, quantity and days. Errors are logged and not passed on.
        /// </summary>
        public void ExportToWSExtraHours(string url, string login, string password, System.Data.DataTable dataTable)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

                req.Headers.Add("SOAP:Action");
                req.ContentType = "text/xml;charset=\"utf-8\"";
                req.Accept = "text/xml";
                req.Method = "POST";
                NetworkCredential networkCredential = new NetworkCredential(login, password);
                req.PreAuthenticate = true;
                req.Credentials = networkCredential;

                string dataItems = "";
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // These four values are only parsed; their text goes into the items unchanged.
                    // A value that does not parse still throws, and the whole send is then logged
                    // as an error.
                    DateTime startDate = Convert.ToDateTime(dataTable.Rows[i]["startDate"]);
                    DateTime endDate = Convert.ToDateTime(dataTable.Rows[i]["endDate"]);
                    DateTime startTime = Convert.ToDateTime(dataTable.Rows[i]["startTime"]);
                    DateTime endTime = Convert.ToDateTime(dataTable.Rows[i]["endTime"]);

                    // Unlike ExportToWS, times and days are written as the table's text, so the
                    // table must already hold HH:mm:ss and yyyy-MM-dd values.
                    dataItems += string.Format(@"
                            <item>
                               <Pernr>{0}</Pernr>
                               <Subty>{1}</Subty>
                               <Beguz>{2}</Beguz>
                               <Enduz>{3}</Enduz>
                               <Anzhl>{4}</Anzhl>
                               <Begda>{5}</Begda>
                               <Endda>{6}</Endda>
                            </item>",
                    dataTable.Rows[i]["number"], // Número de RH
                    dataTable.Rows[i]["code"], // Código
                    dataTable.Rows[i]["startTime"], // Hora inicio
                    dataTable.Rows[i]["endTime"], // Hora fim
                    dataTable.Rows[i]["quantity"].ToString().Replace(",", "."), // Horas
                    dataTable.Rows[i]["startDate"], // Data inicio
                    dataTable.Rows[i]["endDate"]); // Data fim
                }

                XmlDocument soapEnvelopeXml = new XmlDocument();
                soapEnvelopeXml.LoadXml(@"
                <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:urn=""urn:sap-com:document:sap:soap:functions:mc-style"">
                   <soapenv:Header/>
                   <soapenv:Body>
                      <urn:ZhrWsHorasextra>
                         <ItData>
                            " + dataItems + @"
                         </ItData>
                      </urn:ZhrWsHorasextra>
                   </soapenv:Body>
                </soapenv:Envelope> ");

                Log.Debug("SAP Pelbevo request: " + soapEnvelopeXml.InnerXml);

                using (Stream stream = req.GetRequestStream())
                {
                    soapEnvelopeXml.Save(stream);
                }

                using (WebResponse webResponse = req.GetResponse())
                {
                    using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                    {
                        string soapResult = rd.ReadToEnd();
                        Console.WriteLine(soapResult);
                        Log.Debug("SAP Pelbevo response: " + soapResult);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("SAP Pelbevo error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The cost-centre allocations between the dates of the employees whose ids are listed (of
        /// every employee when no list is given), in the web service's form
        /// (GetCostCenterAllocationAOPelbevo), one table.
        /// </summary>
        public System.Data.DataTable GetDataCostCenterAllocation(DateTime startDate, DateTime endDate, System.Collections.IList employeeIds = null)
        {
            System.Data.DataTable dtResult = null;
            System.Data.DataTable dtEmployees = _logic.DbMethods.getAllEmployeesDetails("");
            foreach (System.Data.DataRow employee in dtEmployees.Rows)
            {
                // Ids are compared as strings through IList.Contains, as in GetDataAbsences.
                if (employeeIds != null && !employeeIds.Contains(employee["idEmployees"].ToString())) continue;
                System.Data.DataTable dt = GetCostCenterAllocationAOPelbevo(employee["idEmployees"].ToString(), startDate, endDate);
                if (dtResult == null) dtResult = dt; else dtResult.Merge(dt);
            }
            // The empty-id fallback gives a table with the allocation columns instead of null.
            return dtResult ?? GetCostCenterAllocationAOPelbevo("", startDate, endDate);
        }

        /// <summary>
        /// Sends the cost-centre allocations listed (those of the dates when none were listed) to
        /// the SAP web service at url.
        /// </summary>
        public void ExportCostCenterAllocation(DateTime startDate, DateTime endDate, string url, System.Data.DataTable dataTable)
        {
            // Empty credentials, as in ExportAbsences. A null table is built here for the dates.
            ExportToWSCostCenterAllocation(url, "", "", dataTable ?? GetDataCostCenterAllocation(startDate, endDate));
        }

        /// <summary>
        /// Works out how the employee's time in the interval splits over cost centres. An employee
        /// with a fixed cost centre gets one row at 100 percent. Otherwise each cost centre linked
        /// to the employee gets a percentage from the days with movements charged to it.
        /// </summary>
        public System.Data.DataTable GetCostCenterAllocationAOPelbevo(string idEmployee, DateTime startDate, DateTime endDate)
        {
            System.Data.DataTable dtResult = new System.Data.DataTable();
            dtResult.Columns.Add("number", typeof(string));
            dtResult.Columns.Add("name", typeof(string));
            dtResult.Columns.Add("startDate", typeof(string));
            dtResult.Columns.Add("endDate", typeof(string));
            dtResult.Columns.Add("company", typeof(string));
            dtResult.Columns.Add("costCenter", typeof(string));
            dtResult.Columns.Add("percentage", typeof(string));

            System.Data.DataTable dtEmpl = _logic.DbMethods.getEmployee(idEmployee, true);
            if (dtEmpl != null && dtEmpl.Rows.Count > 0)
            {
                // Uses the RH number when it is not blank and the internal number otherwise, as in
                // the other web exports.
                string rhNumber = dtEmpl.Rows[0]["rhEmployeeNumber"].ToString().Trim();
                if (dtEmpl.Rows[0]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                {
                    rhNumber = dtEmpl.Rows[0]["number"].ToString();
                }

                if (Convert.ToBoolean(dtEmpl.Rows[0]["fixedCostCenter"]))
                {
                    string cc = dtEmpl.Rows[0]["idCostCenter"].ToString();
                    // The default cost-centre id, and ids missing from the cached CostCenter
                    // table, give no row.
                    if (cc != Oids.oidCostCenter)
                    {
                        // The cost-centre code is read from the cached AllAuxTab.CostCenter table
                        // by id, with the id placed inside the filter text.
                        System.Data.DataRow[] drs = _logic.Parameters.AllAuxTab.CostCenter.Select("idCostCenter = '" + cc + "'");
                        if (drs != null && drs.Length > 0)
                        {
                            dtResult.Rows.Add(new object[] {rhNumber,
                            dtEmpl.Rows[0]["name"].ToString(),
                            startDate.ToString("yyyy-MM-dd"),
                            endDate.ToString("yyyy-MM-dd"),
                            dtEmpl.Rows[0]["companyNumber"].ToString(),
                            drs[0]["code"].ToString(),
                            "100"});
                        }
                    }
                }
                else
                {
                    System.Data.DataTable dtCostCenter = _logic.DbMethods.GetEmployeesCostCenter(idEmployee);
                    if (dtCostCenter != null && dtCostCenter.Rows.Count > 0)
                    {
                        int daysCount = 0;
                        List<DateTime> alldays = new List<DateTime>();
                        // days holds, per cost centre, the distinct days with movements charged to
                        // it, and daysPerc holds their count. daysCount is the total of those
                        // counts.
                        Dictionary<string, List<DateTime>> days = new Dictionary<string, List<DateTime>>();
                        Dictionary<string, int> daysPerc = new Dictionary<string, int>();
                        foreach (System.Data.DataRow dr in dtCostCenter.Rows)
                        {
                            // Dictionary.Add throws ArgumentException if the employee's list
                            // repeats a cost centre.
                            days.Add(dr["idCostCenter"].ToString(), new List<DateTime>());
                            daysPerc.Add(dr["idCostCenter"].ToString(), 0);
                        }

                        System.Data.DataTable dt = _logic.DbMethods.GetEmployeesMovimentsFromInterval(idEmployee, startDate, endDate);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in dt.Rows)
                            {
                                DateTime date = Convert.ToDateTime(dr["date"]).Date;
                                string costId = dr["idCostCenter"].ToString();
                                if (!alldays.Contains(date))
                                {
                                    alldays.Add(date);
                                }

                                // Movements charged to a cost centre not linked to the employee
                                // are ignored. A day counts once per cost centre, so a day split
                                // between two centres counts once for each.
                                if (days.ContainsKey(costId) && !days[costId].Contains(date))
                                {
                                    days[costId].Add(date);
                                    daysPerc[costId] = daysPerc[costId] + 1;
                                    daysCount++;
                                }
                            }
                        }

                        foreach (System.Data.DataRow da in dtCostCenter.Rows)
                        {
                            string cc = da["idCostCenter"].ToString();
                            System.Data.DataRow[] drs = _logic.Parameters.AllAuxTab.CostCenter.Select("idCostCenter = '" + cc + "'");
                            if (drs != null && drs.Length > 0)
                            {
                                // The percentage is 100 × the centre's days over the total,
                                // rounded. 12 and 8 days give 60 and 40; three centres of one day
                                // each give 33 apiece, so the percentages need not sum to 100.
                                int perc = (int)Math.Round((double)(100 * daysPerc[cc]) / (double)daysCount);
                                if (perc >= 0)
                                {
                                    dtResult.Rows.Add(new object[] {rhNumber,
                                dtEmpl.Rows[0]["name"].ToString(),
                                startDate.ToString("yyyy-MM-dd"),
                                endDate.ToString("yyyy-MM-dd"),
                                dtEmpl.Rows[0]["companyNumber"].ToString(),
                                drs[0]["code"].ToString(),
                                perc.ToString()});
                                }
                            }
                        }
                    }
                }
            }

            return dtResult;
        }

        /// <summary>
        /// Posts the allocation table to url as one SOAP request, one item per row with number,
        /// begin and end day, company, cost-centre code and percentage. Errors are logged and not
        /// passed on.
        /// </summary>
        public void ExportToWSCostCenterAllocation(string url, string login, string password, System.Data.DataTable dataTable)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

                req.Headers.Add("SOAP:Action");
                req.ContentType = "text/xml;charset=\"utf-8\"";
                req.Accept = "text/xml";
                req.Method = "POST";
                NetworkCredential networkCredential = new NetworkCredential(login, password);
                req.PreAuthenticate = true;
                req.Credentials = networkCredential;

                string dataItems = "";
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Day text is parsed in the current culture and written back as yyyy-MM-dd.
                    DateTime startDate = Convert.ToDateTime(dataTable.Rows[i]["startDate"]);
                    DateTime endDate = Convert.ToDateTime(dataTable.Rows[i]["endDate"]);

                    dataItems += string.Format(@"
                            <item>
                               <Pernr>{0}</Pernr>
                               <Begda>{1:yyyy-MM-dd}</Begda>
                               <Endda>{2:yyyy-MM-dd}</Endda>
                               <Kbu01>{3}</Kbu01>
                               <Kst01>{4}</Kst01>
                               <Kpr01>{5}</Kpr01>
                            </item>",
                    dataTable.Rows[i]["number"],
                    startDate,
                    endDate,
                    dataTable.Rows[i]["company"],
                    dataTable.Rows[i]["costCenter"],
                    dataTable.Rows[i]["percentage"]);
                }

                XmlDocument soapEnvelopeXml = new XmlDocument();
                soapEnvelopeXml.LoadXml(@"
                <soapenv:Envelope xmlns:soapenv=""http://schemas.xmlsoap.org/soap/envelope/"" xmlns:urn=""urn:sap-com:document:sap:soap:functions:mc-style"">
                   <soapenv:Header/>
                   <soapenv:Body>
                      <urn:ZhrWsAfetacaocustos>
                         <!--Optional:-->
                         <ItCustos>
                            <!--Zero or more repetitions: -->
                            " + dataItems + @"
                         </ItCustos>
                      </urn:ZhrWsAfetacaocustos>
                   </soapenv:Body>
                </soapenv:Envelope> ");

                Log.Debug("SAP Pelbevo request: " + soapEnvelopeXml.InnerXml);

                using (Stream stream = req.GetRequestStream())
                {
                    soapEnvelopeXml.Save(stream);
                }

                using (WebResponse webResponse = req.GetResponse())
                {
                    using (StreamReader rd = new StreamReader(webResponse.GetResponseStream()))
                    {
                        string soapResult = rd.ReadToEnd();
                        Console.WriteLine(soapResult);
                        Log.Debug("SAP Pelbevo response: " + soapResult);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("SAP Pelbevo error: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Adiciona um horário ao utilizador
        /// </summary>
        public int AddSchedule(int number, string rhNumber, DateTime startDate, DateTime endDate, string scheduleCode)
        {
            System.Data.DataTable dtEmployee = null;
            // The number is used when it is zero or more; pass a negative number to look the
            // employee up by RH number instead. If neither finds the employee, the method returns
            // -1.
            if (number >= 0)
            {
                dtEmployee = _logic.DbMethods.GetEmployeeFromNumber(number, false, false);
            }
            else if (!string.IsNullOrEmpty(rhNumber))
            {
                dtEmployee = _logic.DbMethods.GetEmployeeFromRHNumber(rhNumber, false);
            }

            if (dtEmployee == null || dtEmployee.Rows.Count == 0)
            {
                return -1;
            }
            string idEmployee = dtEmployee.Rows[0]["idEmployees"].ToString();
            // The profile in force at startDate is reused. The default profile, or -1, means the
            // employee needs a profile of their own.
            string idProfile = _logic.DbMethods.GetEmployeeProfile(idEmployee, startDate);
            if (idProfile == Oids.oidProfile || idProfile == "-1")
            {
                Log.Debug("Profile does not exist. Adding profile!");

                string nomeCompleto = dtEmployee.Rows[0]["name"].ToString();
                // Names of more than two words keep only the first and last, so four words A B C D
                // give A D. The profile is named number, a dash, then that name.
                string[] words = nomeCompleto.Split(' ');
                if (words.Length > 2)
                {
                    nomeCompleto = words[0] + ' ' + words[words.Length - 1];
                }

                idProfile = _logic.DbMethods.addProfile(dtEmployee.Rows[0]["number"].ToString() + " - " + nomeCompleto, "Importação Excel", "Full-Time", "", true, true);
                if (idProfile != Oids.oidProfile)
                {
                    // The cached profile list is reloaded so the new profile is visible elsewhere.
                    // The employee is then switched to it and given a period from startDate to a
                    // far-future end.
                    _logic.Parameters.AllAuxTab.Profiles = _logic.DbMethods.getAllProfiles(_logic.Parameters.AllAuxTab.ListDepartments);
                    int res = _logic.DbMethods.ChangeEmployeeProfile(idEmployee, idProfile);
                    _logic.DbMethods.addEmployeeProfile(idEmployee, idProfile, startDate, new DateTime(2100, 1, 1, 0, 0, 0));
                    // A failed switch returns -2, and the period added just before stays.
                    if (res == -1)
                    {
                        Log.Debug("Error changing profile");
                        return -2;
                    }
                }
                else
                {
                    Log.Debug("Error adding profile!");
                    return -2;
                }
            }

            // Days run from startDate up to but not including endDate, compared with their times
            // of day. Start 08:00 and end 08:00 the next day set one day.
            while (startDate < endDate)
            {
                string idMonths = "";
                // Each day looks up the month schedule of its own month and year, so a range
                // crossing a month end fills both months.
                System.Data.DataTable dtMonthIds = _logic.DbMethods.getProfileMonthSchedules(idProfile, startDate.Month, startDate.Year);
                if (dtMonthIds == null || dtMonthIds.Rows.Count == 0)
                {
                    // A missing month is created with the default schedule on all 31 days and
                    // linked to the profile. An id that is not a GUID returns -3.
                    idMonths = _logic.DbMethods.addMonthSchedules(Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules,
                        Oids.oidSchedules);

                    if (Guid.TryParse(idMonths, out _))
                    {
                        _logic.DbMethods.addProfileMonthSchedule(startDate.Year, startDate.Month, idProfile, idMonths);
                    }
                    else
                    {
                        return -3;
                    }
                }
                else
                {
                    idMonths = dtMonthIds.Rows[0]["idMonthSchedules"].ToString();
                }

                // An id that is not a GUID returns -5, and days set before that stay set.
                if (Guid.TryParse(idMonths, out _))
                {
                    System.Data.DataTable dtSchedule = _logic.DbMethods.GetScheduleByCode(scheduleCode);
                    if (dtSchedule != null && dtSchedule.Rows.Count > 0)
                    {
                        // Only the one day's column, day1 to day31, changes, so the 7th sets day7.
                        // An unknown schedule code returns -4, with earlier days already changed.
                        _logic.DbMethods.UpdateMonthSchedulesDay(idMonths, $"day{startDate.Day}", dtSchedule.Rows[0]["idSchedules"].ToString());
                    }
                    else
                    {
                        return -4;
                    }
                }
                else
                {
                    return -5;
                }

                startDate = startDate.AddDays(1);
            }
            // 1 means every day in the range was set.
            return 1;
        }
    }
}
