/*
 * Reads and writes construction records, and the links between constructions and employees or
 * devices, in SQL Server tables, building each statement as text with String.Format. String
 * parameters pass through EscapeSql before they are placed between quotes, and dates are written
 * as yyyy-MM-dd HH:mm:ss under SET DATEFORMAT ymd. Reads go through the inherited GetFromDB or
 * GetFromDBDataTable and writes through ExecuteScalar, all on the connection the constructor sets.
 * No statement here deletes rows: removal stamps deletedAt, and every SELECT filters on deletedAt
 * IS NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Data
{
    public class Constructions : MainObject
    {
        /// <summary>
        /// The connection string goes to the base class before any query runs, so an instance is
        /// ready to use once it is constructed.
        /// </summary>
        public Constructions(String conn)
        {
            SetConnection(conn);
        }

        /// <summary>
        /// Doubling each single quote lets a value sit inside a '...' literal, so O'Brien becomes
        /// O''Brien. Null stays null, and String.Format renders null as an empty string, which the
        /// NULLIF calls below rely on.
        /// </summary>
        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// A construction without cost center or department keeps them NULL (their columns are
        /// uniqueidentifiers, which an empty text is not).
        /// Return codes: a new id after an insert, "-2" for a duplicate number or insert failure,
        /// "-1" if the select returned no table, "-3" for update failure, and "0" after an update.
        /// </summary>
        public String NewOrUpdateConstruction(bool insert, int number, string name, string place, DateTime beginDate, DateTime endDate, bool active, string idCostCenter, string idDepartment)
        {
            if (insert) // new construction
            {
                try
                {
                    // ConfirmConstructionData returns -1 when its query fails. Since -1 is not
                    // above zero, the insert still goes ahead in that case.
                    if (ConfirmConstructionData(number) > 0)
                    {
                        time.track.utils.Shared.Log.Info("Insert Construction : Já existe uma construção com o mesmo nr!  - construção (" + name + ") nr " + number ?? "");
                        return "-2";
                    }

                    String idConstructionId = Guid.NewGuid().ToString();

                    // SET DATEFORMAT ymd makes the server read the yyyy-MM-dd literals as
                    // year-month-day whatever the session language is. With idCostCenter null or
                    // empty, '{7}' renders as '' and NULLIF('','') stores NULL.
                    String sSql = String.Format("SET DATEFORMAT ymd " +
                                                "INSERT INTO Constructions " +
                                                "(idConstructions, number, name, place, beginDate, endDate, active, idCostCenter, idDepartment, createdAt) " +
                                                "VALUES " +
                                                "('{0}','{1}','{2}','{3}','{4}','{5}','{6}',NULLIF('{7}',''),NULLIF('{8}',''), '{9}')",
                                                 idConstructionId, number, EscapeSql(name), EscapeSql(place), SharedUtils.DateTimeToString(beginDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), active, EscapeSql(idCostCenter), EscapeSql(idDepartment), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

                    // The generated GUID is not read back from the insert. The new row is found
                    // again by its number in the next query.
                    ExecuteScalar(sSql, false, false);

                    //send back construction id
                    String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                                 "SELECT idConstructions " +
                                                 "FROM Constructions " +
                                                 "WHERE deletedAt IS NULL AND number ='{0}' ORDER BY idConstructions DESC", number);


                    DataSet dContConstruction = GetFromDB(sSQLt);

                    // When GetFromDB returns null, the method logs and returns "-1".
                    if (dContConstruction != null)
                    {
                        if (dContConstruction.Tables.Count > 0)
                        {
                            // Only the first row of the first table is read. An empty table makes
                            // Rows[0] throw, and the catch below turns that into "-2".
                            DataRow drConstruction = dContConstruction.Tables[0].Rows[0];
                            return drConstruction[0].ToString();
                        }
                        else
                        {
                            time.track.utils.Shared.Log.Error("Error select construction id!");
                            return "-1";
                        }
                    }
                    else
                    {
                        time.track.utils.Shared.Log.Error("Error select construction id!");
                        return "-1";
                    }
                }
                catch (Exception e)
                {
                    time.track.utils.Shared.Log.Error("Error add new construction!", e);
                    return "-2";
                }
            }
            else
            {
                try
                {
                    // On update the construction number is the lookup key. The row is found by
                    // number, and the same number is written back unchanged.
                    String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                                 "SELECT idConstructions " +
                                                 "FROM Constructions " +
                                                 "WHERE deletedAt IS NULL AND number ='{0}'", number);

                    DataSet dContConstruction = GetFromDB(sSQLt);
                    // A null DataSet or a number with no live row throws here or on the next line,
                    // and the catch returns "-3" without any update.
                    DataTable dtconstructions = dContConstruction.Tables[0];

                    String iid = dtconstructions.Rows[0][0].ToString();

                    // Placeholder {9} holds the current time for updatedAt and {8} holds the
                    // looked-up id. Their order in the argument list differs from their order in
                    // the SQL text.
                    sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "UPDATE Constructions SET number ='{0}', name = '{1}', place = '{2}', beginDate = '{3}', endDate = '{4}', active = '{5}', idCostCenter =NULLIF('{6}',''), idDepartment =NULLIF('{7}',''), updatedAt = '{9}' WHERE idConstructions ='{8}'", number, EscapeSql(name), EscapeSql(place), SharedUtils.DateTimeToString(beginDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), active, EscapeSql(idCostCenter), EscapeSql(idDepartment), EscapeSql(iid), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss",false));
                    ExecuteScalar(sSQLt, false, false);
                }
                catch (Exception e)
                {
                    time.track.utils.Shared.Log.Error("Error change construction!", e);
                    return "-3";
                }
            }

            return "0";

        }

        /// <summary>
        /// Returns how many live constructions use this number: zero means the number is free, a
        /// positive count means it is taken, and -1 means GetFromDB returned null.
        /// NewOrUpdateConstruction uses it as its duplicate check.
        /// </summary>
        public int ConfirmConstructionData(int number)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                "SELECT idConstructions FROM Constructions WHERE deletedAt IS NULL AND number ='{0}'",
                                 number);

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                // Assumes a non-null DataSet has at least one table. Tables[0] throws otherwise,
                // and no catch here handles it.
                DataTable dtconstructions = dt.Tables[0];
                time.track.utils.Shared.Log.Info(dtconstructions.Rows.Count.ToString());
                return dtconstructions.Rows.Count;

            }
            else
            {
                time.track.utils.Shared.Log.Info(sSQLt);
                time.track.utils.Shared.Log.Error("Error checking if exist equal employee number!");
                return -1;
            }
        }

        /// <summary>
        /// The flag works as a filter. True returns only rows whose active column matches 'True',
        /// while false returns every live construction, inactive ones included.
        /// </summary>
        public DataTable GetAllConstructions(bool active)
        {

            String sSQLt;
            if (!active)
            {
                sSQLt = String.Format("SET DATEFORMAT ymd " +
                                    "SELECT idConstructions, number, name, place, beginDate, endDate, active, idCostCenter, idDepartment " +
                                    "FROM Constructions " +
                                    "WHERE deletedAt IS NULL ");
            }
            else
            {
                sSQLt = String.Format("SET DATEFORMAT ymd " +
                                      "SELECT idConstructions,number,name,place,beginDate,endDate,active, idCostCenter, idDepartment " +
                                      "FROM Constructions " +
                                      "WHERE deletedAt IS NULL AND active ='True'");
            }

            return GetFromDBDataTable(sSQLt);
        }

        /// <summary>
        /// Matches the exact name and active state, and puts the highest idConstructions first.
        /// </summary>
        public DataTable GetConstructionsName(string name, bool active)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructions,number,name,place,beginDate,endDate,active, idCostCenter, idDepartment " +
                                         "FROM Constructions " +
                                         "WHERE deletedAt IS NULL AND name = '{0}' AND active = '{1}' ORDER BY idConstructions DESC", EscapeSql(name), active);

            return GetFromDBDataTable(sSQLt);
        }

        public DataTable GetConstructionsByID(string id)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructions,number,name,place,beginDate,endDate,active,idCostCenter, idDepartment " +
                                         "FROM Constructions " +
                                         "WHERE deletedAt IS NULL AND idConstructions ='{0}'", EscapeSql(id));

            return GetFromDBDataTable(sSQLt);
        }

        /// <summary>
        /// Closing sets active to SharedUtils.BoolToInt(false) and stamps both endDate and
        /// updatedAt with the current time. It returns 0 whether or not ExecuteScalar changed a
        /// row.
        /// </summary>
        public int closeConstruction(String idConstruction)
        {
            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "UPDATE Constructions SET active = '{0}', endDate = '{1}', updatedAt = '{3}' WHERE idConstructions ='{2}'",
                                          SharedUtils.BoolToInt(false), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false), EscapeSql(idConstruction), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(sSQLt, false, false);

            return 0;
        }

        /// <summary>
        /// Each call inserts a new link row with a fresh GUID. Nothing checks for an existing live
        /// link, so calling it twice with the same pair stores two rows.
        /// </summary>
        public int AddConstructionsEmployees(String idConstruction, String idEmployees)
        {
            string iid = Guid.NewGuid().ToString();
            string sSQL = String.Format("SET DATEFORMAT ymd " +
                                        "INSERT INTO ConstructionEmployees " +
                                        "(idConstructionEmployees, idConstructions, idEmployees, createdAt) " +
                                        "VALUES " +
                                        "('{0}','{1}','{2}', '{3}')",
                                         iid, EscapeSql(idConstruction), EscapeSql(idEmployees), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(sSQL, false, false);

            return 0;
        }

        /// <summary>
        /// Soft-deletes every live employee link of the construction at once. The deletedAt IS NULL
        /// filter keeps earlier deletion stamps as they were.
        /// </summary>
        public int DelConstructionsEmployees(String idConstruction)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "UPDATE ConstructionEmployees SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idConstructions ='{0}'", EscapeSql(idConstruction), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(sSQLt, false, false);

            return 0;
        }

        /// <summary>
        /// Returns null, after logging the query, both when GetFromDB gives null and when the
        /// DataSet has no tables. An empty table is still returned, so callers must check the row
        /// count themselves.
        /// </summary>
        public DataSet GetConstructionsEmployeesByIdConstructions(String idConstruction)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructionEmployees, idConstructions, idEmployees FROM ConstructionEmployees WHERE deletedAt IS NULL AND idConstructions ='{0}'", EscapeSql(idConstruction));

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                if (dt.Tables.Count > 0)
                {
                    return dt;
                }
            }

            time.track.utils.Shared.Log.Info(sSQLt);
            time.track.utils.Shared.Log.Error("GetConstructionsEmployeesByIdConstructions!");
            return null;

        }

        /// <summary>
        /// Soft-deletes every live device link of the construction, using the same stamping as
        /// DelConstructionsEmployees.
        /// </summary>
        public int DelConstructionsDevices(string idConstruction)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "UPDATE ConstructionDevices SET deletedAt = '{1}' WHERE deletedAt IS NULL AND idConstructions ='{0}'", EscapeSql(idConstruction), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));
            ExecuteScalar(sSQLt, false, false);

            return 0;
        }

        /// <summary>
        /// The link stores its own beginDate and endDate. GetConstructionsEmployeesByDate later
        /// tests these values for overlap.
        /// </summary>
        public int AddConstructionsDevices(String idConstruction, String idDevices, DateTime beginDate, DateTime endDate)
        {
            string iid = Guid.NewGuid().ToString();
            string sSQL = String.Format("SET DATEFORMAT ymd " +
                                        "INSERT INTO ConstructionDevices " +
                                        "(idConstructionDevices, idConstructions, idDevices, beginDate, endDate, createdAt) " +
                                        "VALUES " +
                                        "('{0}','{1}', '{2}', '{3}', '{4}', '{5}')",
                                         iid, EscapeSql(idConstruction), EscapeSql(idDevices), SharedUtils.DateTimeToString(beginDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeNowToString("yyyy-MM-dd HH:mm:ss", false));

            ExecuteScalar(sSQL, false, false);

            return 0;
        }

        /// <summary>
        /// This overload reads ConstructionDevices rather than ConstructionEmployees, and returns
        /// the live links between one construction and one device.
        /// </summary>
        public DataSet GetConstructionsEmployeesByIdConstructions(String idConstruction, String idDevices)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructionDevices, idConstructions, idDevices, beginDate, endDate FROM ConstructionDevices WHERE deletedAt IS NULL AND idConstructions ='{0}' AND idDevices ='{1}'", EscapeSql(idConstruction), EscapeSql(idDevices));

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                if (dt.Tables.Count > 0)
                {
                    return dt;
                }
            }

            time.track.utils.Shared.Log.Info(sSQLt);
            time.track.utils.Shared.Log.Error("GetConstructionsEmployeesByIdConstructions!");
            return null;

        }

        /// <summary>
        /// Only bDate, eDate and idDevices reach the SQL, as {0}, {1} and {4}. The four BETWEEN
        /// tests find every stored range that overlaps bDate to eDate. For a stored range of 10:00
        /// to 12:00 and a request from 11:00 to 13:00, 11:00 lies inside the stored range and the
        /// row matches. BETWEEN includes its bounds, so ranges that only touch at one instant also
        /// match.
        /// </summary>
        public DataSet GetConstructionsEmployeesByDate(DateTime bDate, DateTime eDate, DateTime beginDate, DateTime endDate, String idDevices)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructionDevices, idConstructions, idDevices, beginDate, endDate FROM ConstructionDevices WHERE deletedAt IS NULL AND " +
                                         "('{0}' BETWEEN beginDate AND endDate OR " +
                                         "'{1}' BETWEEN beginDate AND endDate OR " +
                                         "beginDate BETWEEN '{0}' AND '{1}' OR " +
                                         "endDate BETWEEN '{0}' AND '{1}') " +
                                         "AND idDevices ='{4}'", SharedUtils.DateTimeToString(bDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(eDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(beginDate, "yyyy-MM-dd HH:mm:ss"), SharedUtils.DateTimeToString(endDate, "yyyy-MM-dd HH:mm:ss"), EscapeSql(idDevices));

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                if (dt.Tables.Count > 0)
                {
                    return dt;
                }
            }

            time.track.utils.Shared.Log.Info(sSQLt);
            time.track.utils.Shared.Log.Error("GetConstructionsEmployeesByDate!");
            return null;

        }

        /// <summary>
        /// Returns only the begin and end dates of every live link for the device, with no ids.
        /// Callers can therefore see when the device is taken, but not by which construction.
        /// </summary>
        public DataSet getConstructionDevicesByIdDevices(String idDevices)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT beginDate, endDate FROM ConstructionDevices WHERE deletedAt IS NULL AND idDevices ='{0}'", EscapeSql(idDevices));

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                if (dt.Tables.Count > 0)
                {
                    return dt;
                }
            }

            time.track.utils.Shared.Log.Info(sSQLt);
            time.track.utils.Shared.Log.Error("GetConstructionsEmployeesByDate!");
            return null;

        }

        /// <summary>
        /// Lists every live device link of one construction. It follows the same null-on-failure
        /// rule as the other DataSet getters.
        /// </summary>
        public DataSet getConstructionDevicesByIdConstructions(String idConstructions)
        {

            String sSQLt = String.Format("SET DATEFORMAT ymd " +
                                         "SELECT idConstructionDevices, idConstructions, idDevices, beginDate, endDate FROM ConstructionDevices WHERE deletedAt IS NULL AND idConstructions ='{0}'", EscapeSql(idConstructions));

            DataSet dt = GetFromDB(sSQLt);

            if (dt != null)
            {

                if (dt.Tables.Count > 0)
                {
                    return dt;
                }
            }

            time.track.utils.Shared.Log.Info(sSQLt);
            time.track.utils.Shared.Log.Error("GetConstructionsEmployeesByDate!");
            return null;

        }


    }
}
