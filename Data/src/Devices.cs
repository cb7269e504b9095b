/*
 * Reads and writes the SQL Server tables behind time-clock terminals through the query helpers
 * inherited from MainObject, always passing values as SqlParameters. Reads go through Select and
 * SelectString, which reduce a DataSet to its first table or first cell and give null or "" when
 * nothing comes back. Deletes are soft: they stamp deletedAt, and most reads skip stamped rows.
 * Inserts and updates of a device share one parameter list built by DeviceValues, with GUID
 * references passed through Ref. PC clock punches pass through a temporary table where they are
 * added unimported, read back in date order, then flagged as imported one by one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using time.track.utils.Shared;

namespace Data
{
    /// <summary>
    /// Terminals: the Devices table, their connection log, the employees sent to mobile and GPRS
    /// terminals, and the punches of the PC clock. Keys are GUIDs made here; values go in as
    /// parameters.
    /// </summary>
    public class Devices : MainObject
    {
        /// <summary>
        /// Role id compared against each of the user's role rows in GetDevicesByUser; the row value
        /// is lowercased first, so this constant must stay lowercase for a match.
        /// </summary>
        private const string AdminRole = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";

        /// <summary>
        /// Built from the same connection string as this object; only GetDevicesByUser uses it, to
        /// read the user's roles and assigned devices.
        /// </summary>
        private readonly AuxTables aux;

        public Devices(String conn)
        {
            // The connection is set before AuxTables is built, so both objects point at the same
            // database.
            SetConnection(conn);
            aux = new AuxTables(conn);
        }

        #region Helpers

        private DataTable Select(string sql, params SqlParameter[] parameters)
        {
            // Returns null both when the query yields no DataSet and when the DataSet has no
            // tables, so callers must check for null as well as for zero rows.
            var ds = GetFromDBWithParameters(sql, parameters);
            return ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private string SelectString(string sql, params SqlParameter[] parameters)
        {
            var dt = Select(sql, parameters);
            // Takes only the first column of the first row; with no rows it gives "", and a
            // database NULL also becomes "" through DBNull.ToString, so callers cannot tell a
            // missing row from a NULL value.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        private static object Ref(string value)
        {
            // Turns a text id into a Guid, or into null when the text is empty or not a GUID, so a
            // reference column gets no value rather than a malformed string.
            Guid g;
            return Guid.TryParse(value, out g) ? (object)g : null;
        }

        private static SqlParameter[] DeviceValues(string name, string location, bool ethernet, int password, string ipAddress, int port, int portNumber, int baundRate, string type, bool enable, int number, bool isGPRS, int gprsPort, bool importFingerPrints, int timerInterval, string serialNumber, string code, int enrollNumber, int versionFingerPrint, int deviceTimeZone, string communicationLogin, string communicationPassword, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, bool isAdms, bool importPalm, bool deleteMovimentsAfterImport, string idCostCenter, string idDevicesTypeBrand, string idDevicesTypeModel, bool allMovsTimeAndAccess, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int timezonePushDevices, bool fleetActive, string fleetURL, string fleetUsername, string fleetPassword, string fleetImei, int supremaTimezone, bool supremaSyncTime)
        {
            // One list feeds both addDevices and changeDevices, so a new Devices column needs a
            // parameter added here and in both signatures. The three foreign keys (cost center,
            // brand, model) go through Ref so a blank choice is written without a GUID value.
            return new[]
            {
                Param("@name", name), Param("@location", location), Param("@ethernet", ethernet), Param("@password", password), Param("@ipAddress", ipAddress), Param("@port", port),
                Param("@portNumber", portNumber), Param("@baundRate", baundRate), Param("@type", type), Param("@enable", enable), Param("@number", number), Param("@isGPRS", isGPRS),
                Param("@gprsPort", gprsPort), Param("@importFingerPrints", importFingerPrints), Param("@timerInterval", timerInterval), Param("@serialNumber", serialNumber), Param("@code", code),
                Param("@enrollNumber", enrollNumber), Param("@versionFingerPrint", versionFingerPrint), Param("@deviceTimeZone", deviceTimeZone), Param("@communicationLogin", communicationLogin),
                Param("@communicationPassword", communicationPassword), Param("@importFaces", importFaces), Param("@anvizMode", anvizMode), Param("@supremaMode", supremaMode),
                Param("@isTimeDevice", isTimeDevice), Param("@isAccessDevice", isAccessDevice), Param("@isAdms", isAdms), Param("@importPalm", importPalm),
                Param("@deleteMovimentsAfterImport", deleteMovimentsAfterImport), Param("@idCostCenter", Ref(idCostCenter)), Param("@idDevicesTypeBrand", Ref(idDevicesTypeBrand)),
                Param("@idDevicesTypeModel", Ref(idDevicesTypeModel)), Param("@allMovsTimeAndAccess", allMovsTimeAndAccess), Param("@valueAddInSummerTime", valueAddInSummerTime),
                Param("@timeAndAccessMovementDefinedInDevice", timeAndAccessMovementDefinedInDevice), Param("@exclusiveTaskDevice", exclusiveTaskDevice), Param("@timezonePushDevices", timezonePushDevices),
                Param("@fleetActive", fleetActive), Param("@fleetURL", fleetURL), Param("@fleetUsername", fleetUsername), Param("@fleetPassword", fleetPassword), Param("@fleetImei", fleetImei),
                Param("@supremaTimezone", supremaTimezone), Param("@supremaSyncTime", supremaSyncTime)
            };
        }

        #endregion

        #region Devices

        /// <summary>
        /// lastCommunication is the device's latest connection in its log (DevicesLog), empty when
        /// it has none.
        /// </summary>
        private const string DeviceSelect = "SELECT d.*, cc.name AS costCenter, (SELECT MAX(l.dateConected) FROM DevicesLog AS l WHERE l.deletedAt IS NULL AND l.idDevices = d.idDevices) AS lastCommunication FROM Devices AS d LEFT JOIN CostCenter AS cc ON cc.idCostCenter = d.idCostCenter WHERE d.deletedAt IS NULL ";

        /// <summary>
        /// Returns the new device id, or "-1" on failure.
        /// </summary>
        public string addDevices(string name, string location, bool ethernet, int password, string ipAddress, int port, int portNumber, int baundRate, string type, bool enable, int number, bool isGPRS, int gprsPort, bool importFingerPrints, int timerInterval, string serialNumber, string code, int enrollNumber, int versionFingerPrint, int deviceTimeZone, string communicationLogin, string communicationPassword, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, bool isAdms, bool importPalm, bool deleteMovimentsAfterImport, string idCostCenter, string idDevicesTypeBrand, string idDevicesTypeModel, bool allMovsTimeAndAccess, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int timezonePushDevices, bool fleetActive, string fleetURL, string fleetUsername, string fleetPassword, string fleetImei, int supremaTimezone, bool supremaSyncTime)
        {
            // Success is read from the returned string; InsertDeviceLog and the other Add methods
            // below turn the same "-1" into -1 and anything else into 1.
            return InsertWithParameters("Devices", "idDevices", DeviceValues(name, location, ethernet, password, ipAddress, port, portNumber, baundRate, type, enable, number, isGPRS, gprsPort, importFingerPrints, timerInterval, serialNumber, code, enrollNumber, versionFingerPrint, deviceTimeZone, communicationLogin, communicationPassword, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, isAdms, importPalm, deleteMovimentsAfterImport, idCostCenter, idDevicesTypeBrand, idDevicesTypeModel, allMovsTimeAndAccess, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, timezonePushDevices, fleetActive, fleetURL, fleetUsername, fleetPassword, fleetImei, supremaTimezone, supremaSyncTime));
        }

        public int changeDevices(string idDevice, string name, string location, bool ethernet, int password, string ipAddress, int port, int portNumber, int baundRate, string type, bool enable, int number, bool isGPRS, int gprsPort, bool importFingerPrints, int timerInterval, string serialNumber, string code, int enrollNumber, int versionFingerPrint, int deviceTimeZone, string communicationLogin, string communicationPassword, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, bool isAdms, bool importPalm, bool deleteMovimentsAfterImport, string idCostCenter, string idDevicesTypeBrand, string idDevicesTypeModel, bool allMovsTimeAndAccess, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int timezonePushDevices, bool fleetActive, string fleetURL, string fleetUsername, string fleetPassword, string fleetImei, int supremaTimezone, bool supremaSyncTime)
        {
            return UpdateWithParameters("Devices", "idDevices", idDevice, DeviceValues(name, location, ethernet, password, ipAddress, port, portNumber, baundRate, type, enable, number, isGPRS, gprsPort, importFingerPrints, timerInterval, serialNumber, code, enrollNumber, versionFingerPrint, deviceTimeZone, communicationLogin, communicationPassword, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, isAdms, importPalm, deleteMovimentsAfterImport, idCostCenter, idDevicesTypeBrand, idDevicesTypeModel, allMovsTimeAndAccess, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, timezonePushDevices, fleetActive, fleetURL, fleetUsername, fleetPassword, fleetImei, supremaTimezone, supremaSyncTime));
        }

        public int delDevices(string idDevice)
        {
            // Only stamps deletedAt; the row stays, and the reads built on DeviceSelect or
            // filtering deletedAt IS NULL stop returning it.
            return ExecuteScalarWithParameters("UPDATE Devices SET deletedAt = GETDATE() WHERE idDevices = @id", Param("@id", idDevice));
        }

        public int UpdateDeviceBrandAndModel(string idDevice, string idDevicesTypeBrand, string idDevicesTypeModel)
        {
            // Updates just the brand and model columns; an empty or non-GUID id is passed through
            // Ref, so it clears the reference instead of storing the text.
            return UpdateWithParameters("Devices", "idDevices", idDevice, Param("@idDevicesTypeBrand", Ref(idDevicesTypeBrand)), Param("@idDevicesTypeModel", Ref(idDevicesTypeModel)));
        }

        public int UpdateLastEmailSend(string idDevices)
        {
            // Uses the application's clock (DateTime.Now), whereas delete stamps in this class use
            // the database's GETDATE().
            return UpdateWithParameters("Devices", "idDevices", idDevices, Param("@lastEmailSend", DateTime.Now));
        }

        public DataTable GetAllDevices()
        {
            // DeviceSelect already ends in a WHERE clause followed by a space, so callers append
            // either ORDER BY or further AND conditions directly. Its LEFT JOIN keeps devices with
            // no cost center, with costCenter NULL.
            return Select(DeviceSelect + "ORDER BY d.number");
        }

        /// <summary>
        /// All devices for the administrator role, else the devices given to the user.
        /// </summary>
        public DataTable GetDevicesByUser(string idUser)
        {
            DataSet roles = aux.GetUserRoles(idUser);
            // A single matching role row is enough to short-circuit to every device; a null or
            // table-less roles result falls through to the per-user list.
            if (roles != null && roles.Tables.Count > 0 && roles.Tables[0].Rows.Cast<DataRow>().Any(r => r["idRoles"].ToString().ToLower() == AdminRole))
            {
                return GetAllDevices();
            }
            var list = new List<SqlParameter>();
            // The list starts with an empty literal so the IN clause stays valid SQL when the user
            // has no assigned devices.
            var names = new List<string> { "''" };
            DataSet devices = aux.getUsersDevices(idUser);
            if (devices != null && devices.Tables.Count > 0)
            {
                foreach (DataRow row in devices.Tables[0].Rows)
                {
                    // The name is added before the parameter so both use the same index; two
                    // assigned devices give "'', @ip0, @ip1" with @ip0 and @ip1 holding their
                    // addresses.
                    names.Add("@ip" + list.Count);
                    list.Add(Param("@ip" + list.Count, row["ipAddress"].ToString()));
                }
            }
            // Devices are matched to the user by IP address, not by id, so assigned rows whose
            // address differs from the Devices row are not returned.
            return Select(DeviceSelect + "AND d.ipAddress IN (" + string.Join(", ", names) + ") ORDER BY d.number", list.ToArray());
        }

        public DataTable GetDeviceById(string idDevices)
        {
            // Returns a table with no rows, not null, when the id is unknown or soft-deleted, as
            // long as the query itself succeeds.
            return Select(DeviceSelect + "AND d.idDevices = @id", Param("@id", idDevices));
        }

        public DataTable GetDeviceByIp(string ip)
        {
            return Select(DeviceSelect + "AND d.ipAddress = @ip", Param("@ip", ip));
        }

        /// <summary>
        /// The id of the device with that name, or "".
        /// </summary>
        public string GetDeviceByName(string name)
        {
            // With several live devices of the same name, the first row returned is used; the
            // query has no ORDER BY, so which one is not fixed.
            return SelectString("SELECT idDevices FROM Devices WHERE deletedAt IS NULL AND name = @name", Param("@name", name));
        }

        public string GetIdDeviceByCode(string pcId)
        {
            return SelectString("SELECT idDevices FROM Devices WHERE deletedAt IS NULL AND code = @code", Param("@code", pcId));
        }

        public string getIdDeviceFromMachineNumber(int machineNumber)
        {
            return SelectString("SELECT idDevices FROM Devices WHERE deletedAt IS NULL AND number = @number", Param("@number", machineNumber));
        }

        public string GetIpDeviceFromIdDevice(string idDevice)
        {
            // Unlike the lookups above, this does not filter deletedAt, so a soft-deleted device
            // still yields its address.
            return SelectString("SELECT ipAddress FROM Devices WHERE idDevices = @id", Param("@id", idDevice));
        }

        public int GetVersionFingerPrint(string idDevices)
        {
            int version;
            // Gives -1 when no row exists, when the column is NULL (SelectString yields ""), or
            // when the value is not an integer.
            return int.TryParse(SelectString("SELECT versionFingerPrint FROM Devices WHERE idDevices = @id", Param("@id", idDevices)), out version) ? version : -1;
        }

        /// <summary>
        /// The address of the server the terminals send to, from the parameters.
        /// </summary>
        public string GetIpServer()
        {
            // Reads the Parameters table row named IpServer; "" when that row is absent.
            return SelectString("SELECT value FROM Parameters WHERE name = 'IpServer'");
        }

        public DataTable GetDevicesInbioConfigurations(string idDevices)
        {
            // Rows come in door order, one per configured door of the panel, skipping soft-deleted
            // ones.
            return Select("SELECT * FROM DevicesInbioConfigurations WHERE deletedAt IS NULL AND idDevices = @id ORDER BY doorNumber", Param("@id", idDevices));
        }

        /// <summary>
        /// The enabled employees to load on the terminal, with their card; for an Inbio panel
        /// (doorsInbio > 0) each row also carries the panel's door count.
        /// </summary>
        public DataTable GetUsersInDevice(string idDevice, int doorsInbio)
        {
            // idDevice does not filter employees; every enabled, non-deleted employee with a
            // nonzero number is returned, and idDevice and doorsInbio are echoed as columns on
            // each row. The card subquery takes one active, non-deleted card linked to the
            // employee, or NULL when there is none.
            return Select("SELECT e.idEmployees, e.number, e.name, e.deviceName, e.devicePrivilege, e.password, e.deviceNumber, (SELECT TOP 1 c.number FROM EmployeeRfidCards AS erc INNER JOIN RfidCard AS c ON c.idRfidCard = erc.idRfidCard WHERE erc.deletedAt IS NULL AND c.deletedAt IS NULL AND c.active = 1 AND erc.idEmployees = e.idEmployees) AS card, @doors AS doorsInbio, @idDevice AS idDevices FROM Employees AS e WHERE e.deletedAt IS NULL AND e.enable = 1 AND e.number <> 0 ORDER BY e.number",
                Param("@doors", doorsInbio), Param("@idDevice", idDevice));
        }

        public DataTable GetVisitorsInDevice(string idDevice, int doorsInbio)
        {
            // As with employees, the device id only labels the rows; visitors qualify by being
            // active, allowed access and not deleted.
            return Select("SELECT v.idVisitors, v.number, v.name, v.password, v.template, @doors AS doorsInbio, @idDevice AS idDevices FROM Visitors AS v WHERE v.deletedAt IS NULL AND v.active = 1 AND v.allowAcess = 1 ORDER BY v.number",
                Param("@doors", doorsInbio), Param("@idDevice", idDevice));
        }

        #endregion

        #region Devices Log

        public int InsertDeviceLog(string idDevices, string DeviceName, DateTime dateConected)
        {
            // The device id goes through Ref, so a non-GUID id is logged without a device
            // reference; the row still counts toward DeviceSelect's lastCommunication only when it
            // carries that id.
            return InsertWithParameters("DevicesLog", "idDevicesLog", Param("@idDevices", Ref(idDevices)), Param("@deviceName", DeviceName), Param("@dateConected", dateConected)) == "-1" ? -1 : 1;
        }

        public DataSet GetDeviceLogLastDateConected(string idDevice)
        {
            // Sorting by dateConected descending with TOP 1 yields the latest live log row, or an
            // empty table when the device has no log.
            return GetFromDBWithParameters("SELECT TOP 1 * FROM DevicesLog WHERE deletedAt IS NULL AND idDevices = @id ORDER BY dateConected DESC", Param("@id", idDevice));
        }

        #endregion

        #region Mobile and GPRS employees

        public DataTable GetEmployeesInMobileDevice(string idDevices)
        {
            // The inner join drops assignments whose employee row is missing; rows are ordered by
            // employee number.
            return Select("SELECT em.*, e.number, e.name FROM EmployeesInMobile AS em INNER JOIN Employees AS e ON e.idEmployees = em.idEmployees WHERE em.deletedAt IS NULL AND em.idDevices = @id ORDER BY e.number", Param("@id", idDevices));
        }

        public int AddEmployeesInMobile(string idDevices, string idEmployees)
        {
            // Ids are passed as given, not through Ref.
            return InsertWithParameters("EmployeesInMobile", "idEmployeesInMobile", Param("@idDevices", idDevices), Param("@idEmployees", idEmployees)) == "-1" ? -1 : 1;
        }

        /// <summary>
        /// Takes the employee off every mobile device.
        /// </summary>
        public int delEmployeesInMobile(string idEmployees)
        {
            // Only live rows are stamped, so rows deleted earlier keep their original deletion
            // time.
            return ExecuteScalarWithParameters("UPDATE EmployeesInMobile SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @id", Param("@id", idEmployees));
        }

        public DataTable GetEmployeesInGPRS(string idDevices)
        {
            // Same shape as GetEmployeesInMobileDevice, reading EmployeesInGPRS instead.
            return Select("SELECT eg.*, e.number, e.name FROM EmployeesInGPRS AS eg INNER JOIN Employees AS e ON e.idEmployees = eg.idEmployees WHERE eg.deletedAt IS NULL AND eg.idDevices = @id ORDER BY e.number", Param("@id", idDevices));
        }

        public int AddEmployeesInGPRS(string idEmployees, string idDevices)
        {
            // The arguments come employee first, then device, the reverse of AddEmployeesInMobile;
            // callers must keep that order.
            return InsertWithParameters("EmployeesInGPRS", "idEmployeesInGPRS", Param("@idEmployees", idEmployees), Param("@idDevices", idDevices)) == "-1" ? -1 : 1;
        }

        public int DelEmployeesInGRPS(string idEmployees, string idDevices)
        {
            // Removes one employee from one GPRS device only, unlike delEmployeesInMobile, which
            // clears all mobile devices.
            return ExecuteScalarWithParameters("UPDATE EmployeesInGPRS SET deletedAt = GETDATE() WHERE deletedAt IS NULL AND idEmployees = @idEmployees AND idDevices = @idDevices", Param("@idEmployees", idEmployees), Param("@idDevices", idDevices));
        }

        #endregion

        #region PC movements

        public DataSet GetPcMovementsLogs(string idDevice)
        {
            // A NULL imported flag counts as not imported; punches come back oldest first so they
            // can be processed in time order.
            return GetFromDBWithParameters("SELECT * FROM PcMovementsTemp WHERE deletedAt IS NULL AND ISNULL(imported, 0) = 0 AND idDevices = @id ORDER BY date", Param("@id", idDevice));
        }

        public int AddPcMovimentLog(DateTime hora, int movementType, string idDevice, int enrollNumber, string obs, string activeDirName)
        {
            // New punches always start with imported set to false, so the next GetPcMovementsLogs
            // call picks them up; the device id goes through Ref.
            return InsertWithParameters("PcMovementsTemp", "idPcMovementsTemp", Param("@date", hora), Param("@movementType", movementType), Param("@idDevices", Ref(idDevice)), Param("@enrollNumber", enrollNumber),
                Param("@obs", obs), Param("@activeDirName", activeDirName), Param("@imported", false)) == "-1" ? -1 : 1;
        }

        public int SetImportedPcMov(string idPcMovementsTemp)
        {
            // Marks one temp row by its id; once set, GetPcMovementsLogs no longer returns it, so
            // this must run only after the punch has been processed.
            return UpdateWithParameters("PcMovementsTemp", "idPcMovementsTemp", idPcMovementsTemp, Param("@imported", true));
        }

        #endregion
    }
}
