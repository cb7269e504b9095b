/*
 * Exposes a flat set of data-access entry points for zones, geofences, telework, palm templates,
 * hour packages, salaries, device commands, SMS alerts, warnings documents and related employee
 * records. Each method forwards its arguments, in the same order and unchanged, to one of the
 * store objects dbAuxTables, dbEmployees, dbMoviments, dbSchedules, dbScalesServices,
 * dbHoursPackage, dbAlerts, dbDevices or dbWarnings, and returns what that call returns. No method
 * here validates input, converts types, catches exceptions or keeps state of its own, so nulls,
 * empty lists and out-of-range values reach the store as given, and errors from it propagate to
 * the caller. Some store methods hand back a DataSet; the matching methods here reduce it to its
 * first DataTable with ?.Tables[0]. No call order is enforced between the methods; any sequencing,
 * such as deleting rows before adding replacements, is left to the caller.
 */
using Data;
using System;
using System.Data;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Passes the identifier straight to dbAuxTables and returns its int unchanged; no check is
        /// made here that the id exists or is non-empty.
        /// </summary>
        public int changeSchoolSchedulesScales(string idSchoolSchedulesScales)
        {
            return dbAuxTables.changeSchoolSchedulesScales(idSchoolSchedulesScales);
        }

        /// <summary>
        /// Same pass-through shape as the change method above, also through dbAuxTables; the int
        /// result comes from that call untouched.
        /// </summary>
        public int deleteSchoolSchedulesScales(string idSchoolSchedulesScales)
        {
            return dbAuxTables.deleteSchoolSchedulesScales(idSchoolSchedulesScales);
        }



        /// <summary>
        /// Stores a palm template for an employee through dbEmployees and returns that call's
        /// string result. The index and the template text are not checked here, so a negative,
        /// repeated or out-of-range index reaches the store as given.
        /// </summary>
        public string AddPalm(string idEmployee, int index, string template)
        {
            return dbEmployees.AddPalm(idEmployee, index, template);
        }

        /// <summary>
        /// Unlike AddPalm this returns an int, and its first argument is named idFace; the three
        /// values go into dbEmployees.UpdatePalm in the same order they arrive.
        /// </summary>
        public int UpdatePalm(string idFace, int index, string template)
        {
            return dbEmployees.UpdatePalm(idFace, index, template);
        }

        public DataTable GetRelationShipEmployeesPalm(string idEmployee)
        {
            // dbEmployees returns a DataSet here, and ?.Tables[0] keeps only its first table. If
            // the store returns null the caller gets null rather than an exception; if the set
            // held two tables, only the first would reach the caller and the second is dropped.
            return dbEmployees.GetRelationShipEmployeesPalm(idEmployee)?.Tables[0];
        }

        /// <summary>
        /// Deletes one palm row by its own id, whereas DeleteEmployeePalmAll further down takes an
        /// employee id.
        /// </summary>
        public int DeletePalm(string idPalm)
        {
            return dbEmployees.DeletePalm(idPalm);
        }

        public DataTable GetEmployeesPalm(string idEmployee)
        {
            // Unlike GetRelationShipEmployeesPalm above, dbEmployees already returns a DataTable
            // here, so nothing is unwrapped and the table, or null, is returned as is.
            return dbEmployees.GetEmployeesPalm(idEmployee);
        }

        public int setExceptionsIgnored(string idEmployees, DateTime date)
        {
            // The identifier is named in the plural but passed as one string; the date goes
            // through without any truncation to a day boundary.
            return dbMoviments.setExceptionsIgnored(idEmployees, date);
        }

        public DataTable getEmployeesPackageHours(string idEmployee)
        {
            // Read side of the package-hours settings for one employee; the Delete and Add methods
            // below go through the same dbEmployees object.
            return dbEmployees.getEmployeesPackageHours(idEmployee);
        }










        public int DeleteEmployeesPackageHours(string idEmployees)
        {
            // Removes package-hours settings by employee id. Nothing here couples it to
            // AddEmployeesPackageHours, so a caller replacing settings must make both calls
            // itself.
            return dbEmployees.DeleteEmployeesPackageHours(idEmployees);
        }

        /// <summary>
        /// Forwards 33 arguments by position to dbEmployees.AddEmployeesPackageHours. Most are
        /// strings or bools, so two adjacent values of the same type can be swapped in a call
        /// without a compile error; when adding or reordering a setting, change the parameter list
        /// and both argument lists together. Numeric limits and percentages arrive as strings and
        /// are not parsed here.
        /// </summary>
        public int AddEmployeesPackageHours(string idEmployees, bool hoursPackageAutomaticallyApproved, bool hoursPackageNegativeValues, string hourPackageDayToUse, bool hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork, bool hourPackageUseAutomaticallyAbsences, bool hourPackageUseAutomaticallyDelays, bool hourPackagePermitDiscountFullDayOfAbsence, string hourPackageMaxDayMinutes, string hourPackageMaxMonthMinutes, string hourPackageMaxMonthPass, string hourPackageMinDayMinutes, bool hourPackageFullDayHoliday, string hourPackageDayToUseNegative, bool hourPackageNotCountNightWork, string hourPackageFirstToExtraHours, string hourPackageFirstToPackageHours, string hoursPackagePercent, string hourPackageMaxQuarterPass, string hourPackageMaxDayMinutesNegative, string hourPackageMaxMonthMinutesNegative, string hourPackageNumberOfMinutesToAccumulateForEachExtraHours, string hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, bool hourPackageOnlyUnroundedTimeOfExtraHoursCounts, string hourPackageFirstHourPercentage, string hourPackageSecondHourPercentage, string hourPackageThirdHourPercentage, string hourPackageSaturdayPercentage, string hourPackageSundayPercentage, string hourPackageHolidayPercentage, bool hourPackageNeedEmployeeJustification, string hourPackageHolidayFixedValue, string hourPackageHolidayMinTimeToUseFixedValue)
        {
            return dbEmployees.AddEmployeesPackageHours(idEmployees, hoursPackageAutomaticallyApproved, hoursPackageNegativeValues, hourPackageDayToUse, hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork, hourPackageUseAutomaticallyAbsences, hourPackageUseAutomaticallyDelays, hourPackagePermitDiscountFullDayOfAbsence, hourPackageMaxDayMinutes, hourPackageMaxMonthMinutes, hourPackageMaxMonthPass, hourPackageMinDayMinutes, hourPackageFullDayHoliday, hourPackageDayToUseNegative, hourPackageNotCountNightWork, hourPackageFirstToExtraHours, hourPackageFirstToPackageHours, hoursPackagePercent, hourPackageMaxQuarterPass, hourPackageMaxDayMinutesNegative, hourPackageMaxMonthMinutesNegative, hourPackageNumberOfMinutesToAccumulateForEachExtraHours, hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours, hourPackageOnlyUnroundedTimeOfExtraHoursCounts, hourPackageFirstHourPercentage, hourPackageSecondHourPercentage, hourPackageThirdHourPercentage, hourPackageSaturdayPercentage, hourPackageSundayPercentage, hourPackageHolidayPercentage, hourPackageNeedEmployeeJustification, hourPackageHolidayFixedValue, hourPackageHolidayMinTimeToUseFixedValue);
        }

        /// <summary>
        /// Records one raw device event through dbMoviments: device id, enroll number, verify and
        /// in/out modes, work code, time, door, event fields and an imported flag as an int.
        /// Returns the store's string result unchanged.
        /// </summary>
        public string AddMovimentsFromDevice(string idDevices, string enrollNumber, string verifyMode, string inOutMode, string workCode, DateTime date, string doorID, string tnaEvent, string eventType, int imported)
        {
            return dbMoviments.AddMovimentsFromDevice(idDevices, enrollNumber, verifyMode, inOutMode, workCode, date, doorID, tnaEvent, eventType, imported);
        }

        public int SetMovimentsFromDeviceImported(string idDevices, string enrollNumber, DateTime date, string description)
        {
            // Marks a device event imported by the device id, enroll number and date together
            // rather than by a row id, plus a description text.
            return dbMoviments.SetMovimentsFromDeviceImported(idDevices, enrollNumber, date, description);
        }

        public DataTable GetMovimentsFromDevice(string idDevices, bool onlyNotImported, bool filterByDate, DateTime startDate, DateTime endDate)
        {
            // startDate and endDate are always forwarded; whether they are applied depends on
            // filterByDate inside dbMoviments. The DataSet result is cut to its first table, with
            // null passed through.
            return dbMoviments.GetMovimentsFromDevice(idDevices, onlyNotImported, filterByDate, startDate, endDate)?.Tables[0];
        }

        public DataTable GetMovimentsFromDeviceReport(string listIdDevices, bool all, DateTime startDate, DateTime endDate)
        {
            // listIdDevices is one string holding several ids and is passed on without splitting;
            // the all flag is forwarded beside it, and the first table of the result is returned.
            return dbMoviments.GetMovimentsFromDeviceReport(listIdDevices, all, startDate, endDate)?.Tables[0];
        }

        /// <summary>
        /// The SQL text and the cloud flag go to dbAuxTables unchanged; callers that omit the flag
        /// pass false. The int result is whatever that call reports.
        /// </summary>
        public int ExecuteQueries(string strSql, bool ignoreSendToCloud = false)
        {
            return dbAuxTables.ExecuteQueries(strSql, ignoreSendToCloud);
        }

        public DataTable GetSchedulesDepartments(string idSchedules)
        {
            // Departments linked to a schedule, read through dbSchedules; the profile variant
            // below uses the same object.
            return dbSchedules.GetSchedulesDepartments(idSchedules);
        }

        public DataTable GetProfileDepartments(string idProfile)
        {
            return dbSchedules.GetProfileDepartments(idProfile);
        }

        public int AddWorkCodeToDevice(string code, string name, string serialNumber, string idDevice, string idUser)
        {
            // Adds a work code for a device, carrying both the serial number and the device id
            // plus the acting user id; DeleteWorkCodeFromDevice below takes the same identifiers
            // minus the name.
            return dbAuxTables.AddWorkCodeToDevice(code, name, serialNumber, idDevice, idUser);
        }

        public int DeleteWorkCodeFromDevice(string code, string serialNumber, string idDevice, string idUser)
        {
            return dbAuxTables.DeleteWorkCodeFromDevice(code, serialNumber, idDevice, idUser);
        }

        public DataTable GetEmployeeScale(string idEmployees, DateTime date)
        {
            // The scale lookup for one employee on one date goes through dbScalesServices rather
            // than dbSchedules.
            return dbScalesServices.GetEmployeeScale(idEmployees, date);
        }

        public int GetTotalHoursPackageFromEmployeeAndDate(string idEmployee, DateTime startDate, DateTime endDate, int option, bool includeManual)
        {
            // Returns an int total from dbHoursPackage; option and includeManual are forwarded
            // without interpretation. Compare GetTotalCompensatoryBreakFromEmployeeAndDate below,
            // which returns a double.
            return dbHoursPackage.GetTotalHoursPackageFromEmployeeAndDate(idEmployee, startDate, endDate, option, includeManual);
        }

        public DataTable GetCareerFunctionByListOfEmployeesAndDate(string listIdEmployees, DateTime date)
        {
            // listIdEmployees is a single string of ids; splitting or formatting it is left to
            // dbEmployees.
            return dbEmployees.GetCareerFunctionByListOfEmployeesAndDate(listIdEmployees, date);
        }

        public DataTable GetBirthdaysOfMonth(string idUser, int month)
        {
            // Filters by the requesting user id and a month number; the month is not range-checked
            // here, so 0 or 13 is passed on as is.
            return dbEmployees.GetBirthdaysOfMonth(idUser, month);
        }

        public DataTable GetTrainingAccumulatedByYear(string listIdEmployees, int year)
        {
            return dbEmployees.GetTrainingAccumulatedByYear(listIdEmployees, year);
        }

        public DataTable getSalaryType()
        {
            // Takes no arguments and returns the salary type table from dbEmployees.
            return dbEmployees.getSalaryType();
        }
        public string AddEmployeesSalary(string idSalaryType, string idEmployees, DateTime date, double value, string fileName, byte[] fileBytes)
        {
            // Stores a salary entry with an attached file; the byte array is passed by reference,
            // so changes the caller makes to it before the store reads it would be visible there.
            return dbEmployees.AddEmployeesSalary(idSalaryType, idEmployees, date, value, fileName, fileBytes);
        }

        public DataTable GetEmployeesSalary(string idEmployee)
        {
            return dbEmployees.GetEmployeesSalary(idEmployee);
        }

        public int DeleteEmployeesSalary(string idEmployeesSalary)
        {
            return dbEmployees.DeleteEmployeesSalary(idEmployeesSalary);
        }

        public DataTable GetSalaryAccumulatedByMonth(string listIdEmployees, int month, int year)
        {
            // Month and year are plain ints and are forwarded without validation.
            return dbEmployees.GetSalaryAccumulatedByMonth(listIdEmployees, month, year);
        }

        public DataTable GetEmployeeScheduleFromLastSevenDays(string idEmployee, DateTime date)
        {
            // Only the reference date is passed; the seven-day window is worked out inside
            // dbSchedules.
            return dbSchedules.GetEmployeeScheduleFromLastSevenDays(idEmployee, date);
        }

        public int UpdateEmployeeAuxiliar(DateTime date, string idEmployee)
        {
            // Note the argument order: date comes first and the employee id second, matching
            // dbEmployees.UpdateEmployeeAuxiliar.
            return dbEmployees.UpdateEmployeeAuxiliar(date, idEmployee);
        }

        public DataTable GetZones(String idZones, bool onlyEnable = true)
        {
            // Callers that omit onlyEnable pass true; pass false explicitly to forward the other
            // setting to dbAuxTables.
            return dbAuxTables.GetZones(idZones, onlyEnable);
        }

        public String AddZones(string name, DateTime startHour, DateTime endHour, String idEmployees)
        {
            // Start and end hours travel as DateTime values; only what dbAuxTables reads from them
            // matters, as nothing is trimmed here.
            return dbAuxTables.AddZones(name, startHour, endHour, idEmployees);
        }

        public int UpdateZones(string idZones, string name, DateTime startHour, DateTime endHour, String idEmployees)
        {
            // Same fields as AddZones plus the zone id, which comes first.
            return dbAuxTables.UpdateZones(idZones, name, startHour, endHour, idEmployees);
        }

        public int UpdateZonesActive(string idZones, bool active)
        {
            // Sets only the active flag of a zone, leaving name, hours and employees to
            // UpdateZones.
            return dbAuxTables.UpdateZonesActive(idZones, active);
        }

        public int DeleteZones(string idZones)
        {
            // Deletes a zone by id. Geofence rows for the zone are removed by DeleteGeofences, a
            // separate call that this method does not make.
            return dbAuxTables.DeleteZones(idZones);
        }

        public DataTable GetPolygons(string idZones)
        {
            // Delegates to dbAuxTables.GetGeofences, so the public name and the store method name
            // differ; trace polygon reads under GetGeofences.
            return dbAuxTables.GetGeofences(idZones);
        }

        public int AddGeofences(string idPolygons, string idZones, String type, String radius, String coordinates)
        {
            // Type, radius and coordinates are strings and are forwarded without parsing, so a
            // non-numeric radius reaches the store as given.
            return dbAuxTables.AddGeofences(idPolygons, idZones, type, radius, coordinates);
        }

        public int DeleteGeofences(string idZones)
        {
            // Removes geofences by zone id rather than by polygon id, so every geofence stored for
            // that zone is targeted by one call.
            return dbAuxTables.DeleteGeofences(idZones);
        }

        public DataTable GetTaskMoviments(int option, string idUser)
        {
            // The option int selects behaviour inside dbMoviments; the DataSet result is reduced
            // to its first table, with null passed through.
            return dbMoviments.GetTaskMoviments(option, idUser)?.Tables[0];
        }

        public DataTable GetEmployeeFromCardNumber(string cardNumber)
        {
            // Card lookup through dbEmployees; the WithoutUser variant below takes the same card
            // number and calls a separate store method.
            return dbEmployees.GetEmployeeFromCardNumber(cardNumber);
        }

        public DataTable GetEmployeeFromCardNumberWithoutUser(string cardNumber)
        {
            return dbEmployees.GetEmployeeFromCardNumberWithoutUser(cardNumber);
        }

        public int UpdateTaskManagementMoviments(string idTaskManagementMoviments, int imported)
        {
            // imported is an int, not a bool, and is forwarded as given.
            return dbMoviments.UpdateTaskManagementMoviments(idTaskManagementMoviments, imported);
        }

        public DataTable GetDeviceByIp(string ip)
        {
            // Looks up a device by its IP text; no address format check is made here.
            return dbDevices.GetDeviceByIp(ip);
        }

        public DataTable GetMovimentsDenied(DateTime start, DateTime end)
        {
            // Denied movements in a time range; the visitors variant below takes the same range
            // and uses a separate query.
            return dbMoviments.GetMovimentsDenied(start, end);
        }

        public DataTable GetInbioDoorName(string idDevice, int doorID)
        {
            // doorID is an int here, while AddMovimentsFromDevice takes door ids as strings.
            return dbMoviments.GetInbioDoorName(idDevice, doorID);
        }

        public DataTable GetMovimentsVisitorsDenied(DateTime start, DateTime end)
        {
            return dbMoviments.GetMovimentsVisitorsDenied(start, end);
        }

        public DataTable GetCompensatoryBreakManualAdjustments(string idEmployee)
        {
            // Manual compensatory-break adjustments for one employee, read through dbHoursPackage
            // like the insert and delete below.
            return dbHoursPackage.GetCompensatoryBreakManualAdjustments(idEmployee);
        }

        public int InsertCompensatoryBreakManualAdjustments(string idEmployees, DateTime date, int balance)
        {
            // The balance is an int and may be negative or zero; no sign check happens here.
            return dbHoursPackage.InsertCompensatoryBreakManualAdjustments(idEmployees, date, balance);
        }

        public int DeleteCompensatoryBreakManualAdjustments(String idCompensatoryBreakManualAdjustments)
        {
            return dbHoursPackage.DeleteCompensatoryBreakManualAdjustments(idCompensatoryBreakManualAdjustments);
        }

        public double GetTotalCompensatoryBreakFromEmployeeAndDate(string idEmployee, DateTime startDate, DateTime endDate, int option, bool includeManual, bool onlyManual)
        {
            // Returns a double total, unlike the int returned by
            // GetTotalHoursPackageFromEmployeeAndDate. includeManual and onlyManual are both
            // forwarded; how they combine is decided by dbHoursPackage.
            return dbHoursPackage.GetTotalCompensatoryBreakFromEmployeeAndDate(idEmployee, startDate, endDate, option, includeManual, onlyManual);
        }

        public DataTable GetMailBox(string idEmployees, bool all, int numberOfRegisters)
        {
            // numberOfRegisters is forwarded with the all flag; how a zero or negative count is
            // treated is up to dbAlerts.
            return dbAlerts.GetMailBox(idEmployees, all, numberOfRegisters);
        }

        public int AddMailBox(string idEmployees, string typeMailBox, DateTime occurrenceDate, string message, bool toSuperior)
        {
            // toSuperior is forwarded as a bool beside the message text and occurrence date.
            return dbAlerts.AddMailBox(idEmployees, typeMailBox, occurrenceDate, message, toSuperior);
        }

        public int UpdateMailBoxReaded(string idMailBox)
        {
            // Flags one mailbox message as read by its id.
            return dbAlerts.UpdateMailBoxReaded(idMailBox);
        }

        public String AddEmployeesNotAllowVacations(String idEmployees, DateTime startDate, DateTime endDate)
        {
            // Adds a blocked vacation period; the start and end dates are not compared here, so an
            // end before the start is passed on.
            return dbEmployees.AddEmployeesNotAllowVacations(idEmployees, startDate, endDate);
        }

        public int DeleteEmployeesNotAllowVacations(String idEmployeesNotAllowVacations)
        {
            return dbEmployees.DeleteEmployeesNotAllowVacations(idEmployeesNotAllowVacations);
        }

        public DataTable GetEmployeesNotAllowVacations(string idEmployees)
        {
            // Read side of the blocked vacation periods, by employee id.
            return dbEmployees.GetEmployeesNotAllowVacations(idEmployees);
        }

        public DataTable GetEmployeesParameters(string idEmployee)
        {
            // Read side of per-employee parameters; the Delete and Add below use the same
            // dbEmployees object.
            return dbEmployees.GetEmployeesParameters(idEmployee);
        }

        public int DeleteEmployeesParameters(string idEmployees)
        {
            // Removes an employee's parameters; as with package hours, any delete-then-add
            // sequence is the caller's job.
            return dbEmployees.DeleteEmployeesParameters(idEmployees);
        }

        public int AddEmployeesParameters(string idEmployees, String initHourNightShift, string endHourNightShift, string minExtraHoursToExport, bool allowMobileMovement, bool allowPortalMovement, bool allowTeleworkMovement, bool allowDrag, bool notAllowRemoveSendPosition, bool needToSendDetails, String gmtTime, bool requiredApprovalMovementsOutsideSchedule, bool rejectedMovementsOutsideScheduleCreateMovementOnSchedule, bool allowOfflineMovements, bool mandatoryToMake2Movements, bool mandatoryToMake4Movements, bool sendDriveStatus, bool mandatoryChooseTask, bool oneMoveADay, bool twoMovesADay, bool fourMovesADay)
        {
            // Forwards 21 arguments by position. The bool flags sit next to each other, so a
            // swapped pair compiles silently; keep parameter and argument lists aligned. Shift
            // hours, the extra-hours minimum and gmtTime are strings and are not parsed here.
            return dbEmployees.AddEmployeesParameters(idEmployees, initHourNightShift, endHourNightShift, minExtraHoursToExport, allowMobileMovement, allowPortalMovement, allowTeleworkMovement, allowDrag, notAllowRemoveSendPosition, needToSendDetails, gmtTime, requiredApprovalMovementsOutsideSchedule, rejectedMovementsOutsideScheduleCreateMovementOnSchedule, allowOfflineMovements, mandatoryToMake2Movements, mandatoryToMake4Movements, sendDriveStatus, mandatoryChooseTask, oneMoveADay, twoMovesADay, fourMovesADay);
        }

        public int AddAlertsSMS(string idEmployeesAlerts, string numberToSend, string messageToSend, bool checkSMSSendOnDate)
        {
            // Queues an SMS for an employee alert with the number, text and a date-check flag.
            return dbAlerts.AddAlertsSMS(idEmployeesAlerts, numberToSend, messageToSend, checkSMSSendOnDate);
        }

        public int UpdateAlertsSMS(string idAlertsSMS, DateTime dateSend)
        {
            // Records the send time of one queued SMS by its id.
            return dbAlerts.UpdateAlertsSMS(idAlertsSMS, dateSend);
        }

        public int DeleteAlertsSMS(string idAlertsSMS)
        {
            return dbAlerts.DeleteAlertsSMS(idAlertsSMS);
        }

        public DataTable GetSMSToSend()
        {
            // Returns the SMS table from dbAlerts with no filter arguments.
            return dbAlerts.GetSMSToSend();
        }

        public int GetTotalOfSMSSended()
        {
            // Returns an int count from dbAlerts with no filter arguments.
            return dbAlerts.GetTotalOfSMSSended();
        }

        public DataTable GetVisitorsToNotify()
        {
            // Visitor notifications to process; UpdateVisitorsNotification below takes the id of
            // one such row.
            return dbEmployees.GetVisitorsToNotify();
        }

        public int UpdateVisitorsNotification(string idVisitorsNotification)
        {
            return dbEmployees.UpdateVisitorsNotification(idVisitorsNotification);
        }

        public int UpdateLastEmailSend(string idDevices)
        {
            // Updates a device's last-email field by device id only; no timestamp is passed from
            // here.
            return dbDevices.UpdateLastEmailSend(idDevices);
        }

        public DataTable GetLastDeviceMovimentsWithoutWorkCodeFrominterval(string idDevices, DateTime start, DateTime end)
        {
            // Returns the first table of the dbMoviments result for one device and interval, or
            // null when that call returns null.
            return dbMoviments.GetLastDeviceMovimentsWithoutWorkCodeFrominterval(idDevices, start, end)?.Tables[0];
        }

        public DataTable GetTeleworkPictures(String listEmployees, DateTime startDate, DateTime endDate)
        {
            // Telework pictures for a list of employees in a date range; listEmployees is one
            // string of ids.
            return dbEmployees.GetTeleworkPictures(listEmployees, startDate, endDate);
        }

        public DataTable GetTeleworkPicturesByMovement(string idMoviments, int option)
        {
            // Pictures for one movement; option is forwarded without interpretation.
            return dbEmployees.GetTeleworkPicturesByMovement(idMoviments, option);
        }

        public DataTable GetLastEmployeeMovimentsTelework(string idEmployee, int numberOfMovs)
        {
            // numberOfMovs is passed to dbMoviments to bound the result; the first table is
            // returned.
            return dbMoviments.GetLastEmployeeMovimentsTelework(idEmployee, numberOfMovs)?.Tables[0];
        }

        public DataTable GetLastMovimentsTelework(int numberOfMovs, string idUser, DateTime startDate, DateTime endDate)
        {
            // Same unwrapping as above, filtered by requesting user and a date range as well as
            // the count.
            return dbMoviments.GetLastMovimentsTelework(numberOfMovs, idUser, startDate, endDate)?.Tables[0];
        }

        public DataTable GetMovimentsTeleworkIdEmployees(string idsEmployees, DateTime startDate, DateTime endDate)
        {
            // idsEmployees is one string of ids; the first table of the result is returned.
            return dbMoviments.GetMovimentsTeleworkIdEmployees(idsEmployees, startDate, endDate)?.Tables[0];
        }

        public int GetTelewrokUsersOnline()
        {
            // Returns an int count from dbMoviments with no arguments.
            return dbMoviments.GetTelewrokUsersOnline();
        }

        public DataTable GetCommands(int option, DateTime startDate = new DateTime(), DateTime endDate = new DateTime(), string idDevices = "", string idUsers = "", bool byUpdatedAt = false, string listIdDevices = "", string order = "")
        {
            // Every default is forwarded as written: dates default to DateTime.MinValue and the
            // string filters to empty strings, so dbAuxTables must tell unset values apart itself.
            return dbAuxTables.GetCommands(option, startDate, endDate, idDevices, idUsers, byUpdatedAt, listIdDevices, order);
        }

        public int UpdateCommand(string idCommandsDevices, int done, string lastMessage, string logMessage)
        {
            // done is an int, and both a last message and a log message are passed on.
            return dbAuxTables.UpdateCommand(idCommandsDevices, done, lastMessage, logMessage);
        }

        public int DeleteCommand(string idCommandsDevices, int done, string lastMessage, string logMessage)
        {
            // Takes exactly the same four arguments as UpdateCommand, including done and the
            // messages, and forwards them to dbAuxTables.DeleteCommand.
            return dbAuxTables.DeleteCommand(idCommandsDevices, done, lastMessage, logMessage);
        }

        public int CreateCommand(string idDevices, string idCommandsDevicesType, string command, string idUsers, string description)
        {
            // Creates a device command with its type id, command text, user and description.
            return dbAuxTables.CreateCommand(idDevices, idCommandsDevicesType, command, idUsers, description);
        }

        public DataTable GetUsersInDevice(string idDevice, int doorsInbio)
        {
            // doorsInbio is an int forwarded beside the device id; the visitors variant below
            // takes the same pair.
            return dbDevices.GetUsersInDevice(idDevice, doorsInbio);
        }

        public DataTable GetVisitorsInDevice(string idDevice, int doorsInbio)
        {
            return dbDevices.GetVisitorsInDevice(idDevice, doorsInbio);
        }

        public DataTable GetTemperatureRecord(int type, DateTime startDate, DateTime endDate)
        {
            // type is an int selector forwarded to dbAuxTables with the date range.
            return dbAuxTables.GetTemperatureRecord(type, startDate, endDate);
        }

        public DataTable GetMovementsWithCoordinates(DateTime start, DateTime end)
        {
            // Movements with coordinates in a range; the first table of the DataSet, or null.
            return dbMoviments.GetMovementsWithCoordinates(start, end)?.Tables[0];
        }

        public int UpdateEmployeeDepartment(string idEmployees, string idDepartment)
        {
            // Each of these single-field employee updates forwards an id and one value to
            // dbEmployees and returns its int.
            return dbEmployees.UpdateEmployeeDepartment(idEmployees, idDepartment);
        }

        public int UpdateEmployeeMaritalStatus(string idEmployees, int maritalStatus)
        {
            return dbEmployees.UpdateEmployeeMaritalStatus(idEmployees, maritalStatus);
        }

        public int UpdateEmployeeGender(string idEmployees, int gender)
        {
            return dbEmployees.UpdateEmployeeGender(idEmployees, gender);
        }

        public int UpdateEmployeeInfo(string idEmployees, int removeLunchHour, int removeLunchHourWithoutMoviments, bool ignoreHolidays, bool ignoreExtraHours, bool differentParameters, bool hoursPackage)
        {
            // removeLunchHour and removeLunchHourWithoutMoviments are ints while the other
            // switches are bools; all are forwarded in order.
            return dbEmployees.UpdateEmployeeInfo(idEmployees, removeLunchHour, removeLunchHourWithoutMoviments, ignoreHolidays, ignoreExtraHours, differentParameters, hoursPackage);
        }

        public int UpdateEmployeePackageHoursDifferentConfigurations(string idEmployees, bool differentPackageHoursConfigurations)
        {
            return dbEmployees.UpdateEmployeePackageHoursDifferentConfigurations(idEmployees, differentPackageHoursConfigurations);
        }

        public int UpdateEmployee(string idEmployees, int number, string name, DateTime dateBirth, bool enable, string rhEmployeeNumber, int gender)
        {
            // Updates core employee fields in one call; gender is an int, as in
            // UpdateEmployeeGender above.
            return dbEmployees.UpdateEmployee(idEmployees, number, name, dateBirth, enable, rhEmployeeNumber, gender);
        }

        public int UpdateDeviceBrandAndModel(string idDevice, string idDevicesTypeBrand, string idDevicesTypeModel)
        {
            // Sets brand and model ids for a device through dbDevices.
            return dbDevices.UpdateDeviceBrandAndModel(idDevice, idDevicesTypeBrand, idDevicesTypeModel);
        }

        public int CreateUsersVerificationCode(string idUsers, string code)
        {
            // Stores a verification code text for a user; the code is not generated or checked
            // here.
            return dbAuxTables.CreateUsersVerificationCode(idUsers, code);
        }

        public DataTable GetScalesRules()
        {
            // Returns the first table of the scale rules DataSet, or null.
            return dbScalesServices.GetScalesRules()?.Tables[0];
        }

        public DataTable GetScalesServicesRules(string idScalesServices)
        {
            return dbScalesServices.GetScalesServicesRules(idScalesServices)?.Tables[0];
        }

        public int DeleteScalesServicesRules(string idScaleServices)
        {
            // Removes rules for a scale service; AddScalesServicesRules below adds one rule at a
            // time with its colours and restrictions.
            return dbScalesServices.DeleteScalesServicesRules(idScaleServices);
        }

        public int AddScalesServicesRules(string idScaleServices, string idScalesRules, string restrictions, string textColor, string backColor)
        {
            return dbScalesServices.AddScalesServicesRules(idScaleServices, idScalesRules, restrictions, textColor, backColor);
        }

        public DataTable GetVacationsByDepartment(string idDepartment, DateTime startDate, DateTime endDate)
        {
            // Vacations by department and date range, read through dbEmployees.
            return dbEmployees.GetVacationsByDepartment(idDepartment, startDate, endDate);
        }

        public int UpdateHoursPackageResumeManual(string idHoursPackageResume, bool manual, int totalManual)
        {
            // Sets the manual flag and manual total of one hours-package resume row; totalManual
            // is an int.
            return dbHoursPackage.UpdateHoursPackageResumeManual(idHoursPackageResume, manual, totalManual);
        }

        public DataTable GetOlderVacationsToApprove(string idEmployees, int year)
        {
            // Returns the first table of the DataSet for one employee and year.
            return dbEmployees.GetOlderVacationsToApprove(idEmployees, year)?.Tables[0];
        }

        public int UpdateVacationsResumeOlderApproved(string idVacationsResume, bool olderApproved)
        {
            // Sets the older-approved flag of one vacations resume row.
            return dbEmployees.UpdateVacationsResumeOlderApproved(idVacationsResume, olderApproved);
        }

        public int AddZonesTaskManagement(string idZones, string idTaskManagement)
        {
            // Links a zone to a task; DeleteZonesTaskManagementByZone clears every link of a zone
            // in one call.
            return dbAuxTables.AddZonesTaskManagement(idZones, idTaskManagement);
        }

        public int DeleteZonesTaskManagementByZone(string idZones)
        {
            return dbAuxTables.DeleteZonesTaskManagementByZone(idZones);
        }

        public int UpdateZonesEmployees(string idZones, string idEmployees)
        {
            // Replaces a zone's employee value; the string is passed whole to dbAuxTables.
            return dbAuxTables.UpdateZonesEmployees(idZones, idEmployees);
        }

        public DataTable GetZonesTaskManagementByZone(string idZones)
        {
            // Tasks of a zone; GetZonesOfTaskManagement below reads the same link from the task
            // side.
            return dbAuxTables.GetZonesTaskManagementByZone(idZones);
        }

        public DataTable GetZonesOfTaskManagement(string idTaskManagement)
        {
            return dbAuxTables.GetZonesOfTaskManagement(idTaskManagement);
        }

        public DataTable GetEmployeesVacationsOverall(string listIdEmployees, int year)
        {
            // Returns the first table of the yearly vacations DataSet for a list of employees.
            return dbEmployees.GetEmployeesVacationsOverall(listIdEmployees, year)?.Tables[0];
        }

        public DataTable GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool accessMoviments = false)
        {
            // Callers that omit accessMoviments pass false; the first table of the result is
            // returned.
            return dbMoviments.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, end, accessMoviments)?.Tables[0];
        }

        public DataTable GetAllEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // Work-code movements for one employee and interval; the first table of the result is
            // returned.
            return dbMoviments.GetAllEmployeeMovimentsWorkCodeFrominterval(idEmployee, start, end)?.Tables[0];
        }

        public String AddEmployeesZones(string idEmployees, string idZones)
        {
            // Adds an employee-zone link and returns the store's string result; deletion below
            // takes the link's own id.
            return dbEmployees.AddEmployeesZones(idEmployees, idZones);
        }

        public int DeleteEmployeesZones(string idEmployeesZones)
        {
            return dbEmployees.DeleteEmployeesZones(idEmployeesZones);
        }

        public DataTable GetEmployeesZones(string idEmployees)
        {
            return dbEmployees.GetEmployeesZones(idEmployees);
        }

        public String AddEmployeesTaskManagement(string idEmployees, string idTaskManagement)
        {
            // Adds an employee-task link, mirroring the employee-zone methods above.
            return dbEmployees.AddEmployeesTaskManagement(idEmployees, idTaskManagement);
        }

        public int DeleteEmployeesTaskManagement(string idEmployeesTaskManagement)
        {
            return dbEmployees.DeleteEmployeesTaskManagement(idEmployeesTaskManagement);
        }

        public DataTable GetEmployeesTaskManagement(string idEmployees)
        {
            return dbEmployees.GetEmployeesTaskManagement(idEmployees);
        }

        public void addWarningsDocuments(string filename, Byte[] file, string idWarnings, DataTable dtEmployees)
        {
            // Returns nothing, so the outcome shows only through exceptions from dbWarnings. The
            // employees table is passed by reference, not copied here.
            dbWarnings.addWarningsDocuments(filename, file, idWarnings, dtEmployees);
        }

        public void deleteWarningsDocuments(string idWarningsDocuments)
        {
            // Also void; removes one warnings document by its id.
            dbWarnings.deleteWarningsDocuments(idWarningsDocuments);
        }

        public DataTable getWarningsDocumentsByWarning(string idWarnings)
        {
            // Reads all documents of a warning, while getWarningsDocumentsById below reads one.
            return dbWarnings.getWarningsDocumentsByWarning(idWarnings);
        }

        public DataTable getWarningsDocumentsById(string idWarningsDocuments)
        {
            return dbWarnings.getWarningsDocumentsById(idWarningsDocuments);
        }

        public int DeleteEmployeeFaceVisibleLightAll(String idEmployee)
        {
            // Removes every visible-light face record of an employee; the photo and palm variants
            // below use the same employee id key.
            return dbEmployees.DeleteEmployeeFaceVisibleLightAll(idEmployee);
        }

        public int DeleteEmployeeBioPhotoAll(String idEmployee)
        {
            return dbEmployees.DeleteEmployeeBioPhotoAll(idEmployee);
        }
        public int DeleteEmployeePalmAll(String idEmployee)
        {
            return dbEmployees.DeleteEmployeePalmAll(idEmployee);
        }

        public DataTable GetEmployeesDetailAccess()
        {
            // Takes no arguments and returns the detail-access table from dbEmployees.
            return dbEmployees.GetEmployeesDetailAccess();
        }

        public int changeWorkResumeAbsenceInfo(string idWorkResume, string absenceDescription, string absenceDescriptionDetails, string absenceDescriptionCode, string absenceDescriptionOnlyName, string textColor, string backColor)
        {
            // Overwrites the absence text fields and colours of one work resume row in a single
            // call.
            return dbSchedules.changeWorkResumeAbsenceInfo(idWorkResume, absenceDescription, absenceDescriptionDetails, absenceDescriptionCode, absenceDescriptionOnlyName, textColor, backColor);
        }

        public DataTable GetMovimentsWithDescriptionByDescriptionA(string descriptionA, DateTime start, DateTime end)
        {
            // Movements filtered by descriptionA and a range; the first table of the result is
            // returned.
            return dbMoviments.GetMovimentsWithDescriptionByDescriptionA(descriptionA, start, end)?.Tables[0];
        }

        public DataTable GetMovimentsWithDescriptionByDate(DateTime start, DateTime end)
        {
            return dbMoviments.GetMovimentsWithDescriptionByDate(start, end)?.Tables[0];
        }

        public DataTable GetMovimentsWithDescriptionByEmployees(string listIdEmployees, DateTime start, DateTime end)
        {
            return dbMoviments.GetMovimentsWithDescriptionByEmployees(listIdEmployees, start, end)?.Tables[0];
        }

        public DataTable GetAllMovimentsReasons()
        {
            // Reads every movement reason; the By-id, add, change and delete methods below go
            // through dbAuxTables too.
            return dbAuxTables.GetAllMovimentsReasons();
        }

        public DataTable GetMovimentsReasonsById(string idMovimentsReasons)
        {
            return dbAuxTables.GetMovimentsReasonsById(idMovimentsReasons);
        }

        public int AddMovimentsReasons(string name)
        {
            // Adds a reason from its name alone; the int result comes from dbAuxTables.
            return dbAuxTables.AddMovimentsReasons(name);
        }

        public int ChangeMovimentsReasons(string idMovimentsReasons, string name)
        {
            return dbAuxTables.ChangeMovimentsReasons(idMovimentsReasons, name);
        }

        public int DeleteMovimentsReasons(string idMovimentsReasons)
        {
            return dbAuxTables.DeleteMovimentsReasons(idMovimentsReasons);
        }

        public int AddWorkResumeExtraHours(string idWorkResume, DateTime extraStart, DateTime extraEnd, DateTime extraHours, bool extraHoursApproved)
        {
            // extraHours is a DateTime carrying the duration beside the start and end; all are
            // forwarded unchanged.
            return dbSchedules.AddWorkResumeExtraHours(idWorkResume, extraStart, extraEnd, extraHours, extraHoursApproved);
        }

        public int DeleteWorkResumeExtraHours(string idWorkResume)
        {
            // Removes the extra hours of a whole work resume, while the ById variant below removes
            // one extra-hours row.
            return dbSchedules.DeleteWorkResumeExtraHours(idWorkResume);
        }

        public int DeleteWorkResumeExtraHoursById(string idWorkResumeExtraHours)
        {
            return dbSchedules.DeleteWorkResumeExtraHoursById(idWorkResumeExtraHours);
        }

        public DataTable GetWorkResumeExtraHoursDetails(string idWorkResume)
        {
            // Overloaded: this form takes a work resume id and reads through dbSchedules, while
            // the four-argument form below reads through dbEmployees.
            return dbSchedules.GetWorkResumeExtraHoursDetails(idWorkResume);
        }

        public DataTable GetWorkResumeExtraHoursDetailsWithEmployee(string idWorkResume)
        {
            return dbEmployees.GetWorkResumeExtraHoursDetailsWithEmployee(idWorkResume);
        }

        public DataTable GetWorkResumeExtraHoursDetails(string listIdEmployees, DateTime startDate, DateTime endDate, bool onlyApproved)
        {
            // Chosen by argument count over the one-argument form; onlyApproved is forwarded with
            // the list and range.
            return dbEmployees.GetWorkResumeExtraHoursDetails(listIdEmployees, startDate, endDate, onlyApproved);
        }

        public int ChangeWorkResumeExtraHoursDetailsApprovedAndComents(string idWorkResumeExtraHours, bool extraHoursAproved, string validationObs, string compensation, string fundament, DateTime extraHours)
        {
            // Approval flag, notes, compensation, fundament and the adjusted duration are written
            // for one extra-hours row.
            return dbSchedules.ChangeWorkResumeExtraHoursDetailsApprovedAndComents(idWorkResumeExtraHours, extraHoursAproved, validationObs, compensation, fundament, extraHours);
        }

        public string AddEmployeesMonthBalance(string idEmployees, int balance, int month, int year)
        {
            // Adds a month balance and returns the store's string result; month and year are not
            // range-checked here.
            return dbEmployees.AddEmployeesMonthBalance(idEmployees, balance, month, year);
        }

        public int UpdateEmployeesMonthBalance(String idEmployeesMonthBalance, int balance, int month, int year)
        {
            // Updates by the balance row's own id, not the employee id.
            return dbEmployees.UpdateEmployeesMonthBalance(idEmployeesMonthBalance, balance, month, year);
        }

        public int DeleteEmployeesMonthBalance(String idEmployeesMonthBalance)
        {
            return dbEmployees.DeleteEmployeesMonthBalance(idEmployeesMonthBalance);
        }

        public DataTable GetEmployeesMonthBalance(String idEmployees)
        {
            return dbEmployees.GetEmployeesMonthBalance(idEmployees);
        }

        public DataTable GetEmployeesMonthBalanceByMonthAndYear(String idEmployees, int month, int year)
        {
            // Reads one employee's balance for a given month and year.
            return dbEmployees.GetEmployeesMonthBalanceByMonthAndYear(idEmployees, month, year);
        }

        public DataTable GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(string listIdEmployees, string listIdDevices, DateTime start, DateTime end, bool accessMoviments = false)
        {
            return dbMoviments.GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(listIdEmployees, listIdDevices, start, end, accessMoviments)?.Tables[0];
        }
    }
}
