/*
 * Exposes storage operations as public methods of the partial DataLayer class: work-day summaries,
 * hour-balance packages, extra hours, schedule sequences and their elements, month schedules,
 * devices and logs, exceptions, employee movements, constructions, scale services and contracts.
 * Each method hands its arguments to one storage object (dbSchedules, dbHoursPackage, dbDevices,
 * dbMoviments, dbEmployees, dbConstructions or dbAuxTables) and returns that call's result.
 * DelScheduleSequence is the only method that makes two storage calls and combines their results.
 * Some readers unwrap the first table of a DataSet with ?.Tables[0], while others return a
 * DataTable or DataSet as received. No method validates or caches input, so when order matters,
 * such as deleting and then re-adding scale-service rows, the caller must sequence the calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataLayer
{
    public partial class DataLayer
    {
        /// <summary>
        /// Every argument is passed positionally and in the same order as the storage method's
        /// parameters. Many neighbouring parameters share the type DateTime or bool, so swapping
        /// two of them still compiles but stores values in the wrong columns.
        /// </summary>
        public int changeWorkResume(string idWorkResume, string idEmployee, DateTime date, string idSchedule, bool onAbsences, bool onVacancies, bool changedSchedule, bool isento, DateTime expectedWorkHours, DateTime efectiveWorkHours, DateTime extraHours, string comments, string resumeInfo, bool late, bool fault, DateTime lateTime, bool existExceptions, DateTime expectedBreakHours, DateTime breakHours, int absenceHours, int absenceMinutes, bool removeBreakHour, DateTime fullEfectiveWorkHours, DateTime hoursPackage, DateTime m1, DateTime m2, DateTime m3, DateTime m4, DateTime m5, DateTime m6, DateTime m7, DateTime m8, DateTime m9, DateTime m10, DateTime extraDiurnal, DateTime extraStart, DateTime extraEnd, DateTime extraNight, DateTime extraNightStart, DateTime extraNightEnd, DateTime weeklyComplementaryBreakUntil8h, DateTime weeklyComplementaryBreakAfter8h, DateTime holidayUntil8h, DateTime holidayAfter8h, DateTime compensatoryBreak, DateTime weeklyRequiredBreakUntil8h, DateTime weeklyRequiredBreakAfter8h, int meal, int compensatoryBreakSeconds, bool isPackageHoursDay, bool hasExceptions, string extraHoursToDisplay, string textColor, string backColor, string absenceDescription, string absenceDescriptionDetails, string absenceDescriptionCode, string absenceDescriptionOnlyName, DateTime startOfDay, DateTime endOfDay, DateTime nightWork, bool extraHoursManual, DateTime extraHoursManualValue, bool hasMovementsToApprove, bool hasAbsencesToApprove, bool hasVacationsToApprove, bool hasHoursPackageToApprove, bool isHoliday)
        {
            // The int result comes straight from the storage layer and is not checked here.
            return dbSchedules.changeWorkResume(idWorkResume, idEmployee, date, idSchedule, onAbsences, onVacancies, changedSchedule, isento, expectedWorkHours, efectiveWorkHours, extraHours, comments, resumeInfo, late, fault, lateTime, existExceptions, expectedBreakHours, breakHours, absenceHours, absenceMinutes, removeBreakHour, fullEfectiveWorkHours, hoursPackage, m1, m2, m3, m4, m5, m6, m7, m8, m9, m10, extraDiurnal, extraStart, extraEnd, extraNight, extraNightStart, extraNightEnd, weeklyComplementaryBreakUntil8h, weeklyComplementaryBreakAfter8h, holidayUntil8h, holidayAfter8h, compensatoryBreak, weeklyRequiredBreakUntil8h, weeklyRequiredBreakAfter8h, meal, compensatoryBreakSeconds, isPackageHoursDay, hasExceptions, extraHoursToDisplay, textColor, backColor, absenceDescription, absenceDescriptionDetails, absenceDescriptionCode, absenceDescriptionOnlyName, startOfDay, endOfDay, nightWork, extraHoursManual, extraHoursManualValue, hasMovementsToApprove, hasAbsencesToApprove, hasVacationsToApprove, hasHoursPackageToApprove, isHoliday);
        }

        /// <summary>
        /// Sets only the isPackageHoursDay value, which changeWorkResume also takes, for the single
        /// summary chosen by idWorkResume. The long argument list does not have to be resent.
        /// </summary>
        public int changeWorkResumeIsPackageHoursDay(string idWorkResume, bool isPackageHoursDay)
        {
            return dbSchedules.changeWorkResumeIsPackageHoursDay(idWorkResume, isPackageHoursDay);
        }

        /// <summary>
        /// closedState is not among changeWorkResume's arguments, so among these methods this call
        /// is the only way to set it. The storage result is returned unchanged.
        /// </summary>
        public int changeWorkResumeClosedState(string idWorkResume, bool closedState)
        {
            return dbSchedules.changeWorkResumeClosedState(idWorkResume, closedState);
        }

        /// <summary>
        /// Sets the manual extra-hours flag and its value together, the same pair changeWorkResume
        /// takes as extraHoursManual and extraHoursManualValue. When the flag is false, the value
        /// is still forwarded exactly as given.
        /// </summary>
        public int changeWorkResumeExtraHoursManual(string idWorkResume, bool extraHoursManual, DateTime extraHoursManualValue)
        {
            return dbSchedules.changeWorkResumeExtraHoursManual(idWorkResume, extraHoursManual, extraHoursManualValue);
        }

        /// <summary>
        /// Sends the extraHours time and its display string in one call so they are written as a
        /// pair. Nothing here checks that the string matches the time.
        /// </summary>
        public int changeWorkResumeExtraHoursToDisplay(string idWorkResume, DateTime extraHours, string extraHoursToDisplay)
        {
            return dbSchedules.changeWorkResumeExtraHoursToDisplay(idWorkResume, extraHours, extraHoursToDisplay);
        }

        /// <summary>
        /// Deletes one work summary by id. The storage count is returned as is, and this class does
        /// nothing else on delete.
        /// </summary>
        public int delWorkResume(string idWorkResume)
        {
            return dbSchedules.delWorkResume(idWorkResume);
        }

        #region HourPackage

        /// <summary>
        /// nMinutes is stored as given. No sign or range check is made here.
        /// </summary>
        public int InsertHourBalanceDate(string idEmployee, string idType, DateTime date, int nMinutes)
        {
            // Returns an int, while InsertHourPackageRealTimeDB takes the same four arguments in
            // the same order and returns a string instead.
            return dbHoursPackage.InsertHourBalanceDate(idEmployee, idType, date, nMinutes);
        }


        /// <summary>
        /// The storage object already gives a DataTable, which is returned directly. The
        /// ?.Tables[0] null handling used by the schedule-sequence readers does not apply to this
        /// group of readers.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeBetweenDate(string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeBetweenDate(idEmployee, startDate, endDate);
        }

        /// <summary>
        /// This is the single-date form of the range reader above. It calls a separate storage
        /// method rather than the range one with equal start and end dates.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeDate(string idEmployee, DateTime date)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeDate(idEmployee, date);
        }

        /// <summary>
        /// Narrows the single-date reader to one balance type. idType is the same string form that
        /// the insert and update methods take.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeDateType(string idEmployee, DateTime date, string idType)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeDateType(idEmployee, date, idType);
        }

        /// <summary>
        /// The argument order here is employee, type, date, minutes, while
        /// InsertHourPackageRealTimeResumeDB puts minutes before date. Because int and DateTime are
        /// different types, mixing up the two orders fails to compile rather than storing wrong
        /// values.
        /// </summary>
        public string InsertHourPackageRealTimeDB(string idEmployee, string idType, DateTime date, int nMinutes)
        {
            return dbHoursPackage.InsertHourPackageRealTimeDB(idEmployee, idType, date, nMinutes);
        }

        /// <summary>
        /// Takes the row id plus the same four values as the insert, in the same order. It returns
        /// an int from storage rather than the string the insert returns.
        /// </summary>
        public int UpdateHourPackageRealDB(string id, string idEmployee, string idType, DateTime date, int nMinutes)
        {
            return dbHoursPackage.UpdateHourPackageRealDB(id, idEmployee, idType, date, nMinutes);
        }

        /// <summary>
        /// Deletes by id through the non-Resume storage method. DeleteHourPackageRealResumeDB is a
        /// separate call, and nothing here deletes from both.
        /// </summary>
        public int DeleteHourPackageRealDB(string id)
        {
            return dbHoursPackage.DeleteHourPackageRealDB(id);
        }

        /// <summary>
        /// Takes the type as a string together with a date and returns a table.
        /// GetRealHourBalanceByEmployeeTotalByType below takes the type as an int, has no date, and
        /// returns a single int. The two type forms are not converted into each other here.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeTotalByTypeDT(string idEmployee, string type, DateTime date)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeTotalByTypeDT(idEmployee, type, date);
        }

        /// <summary>
        /// No date is passed, so nothing in this call bounds the total by time. The int the storage
        /// method computes is returned unchanged.
        /// </summary>
        public int GetRealHourBalanceByEmployeeTotalByType(string idEmployee, int type)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeTotalByType(idEmployee, type);
        }

        /// <summary>
        /// Passes only the employee, with no type or date filter. The table is returned as
        /// received.
        /// </summary>
        public DataTable GetRealHourBalanceByEmployeeTotal(string idEmployee)
        {
            return dbHoursPackage.GetRealHourBalanceByEmployeeTotal(idEmployee);
        }

        /// <summary>
        /// The Resume variant takes nMinutes before date, the reverse of
        /// InsertHourPackageRealTimeDB. A call copied between the two needs its last two arguments
        /// reordered.
        /// </summary>
        public string InsertHourPackageRealTimeResumeDB(string idEmployee, string idType, int nMinutes, DateTime date)
        {
            return dbHoursPackage.InsertHourPackageRealTimeResumeDB(idEmployee, idType, nMinutes, date);
        }

        /// <summary>
        /// Unlike UpdateHourPackageRealDB, this returns a string and takes no date argument at all.
        /// </summary>
        public string UpdateHourPackageRealResumeDB(string id, string idEmployee, string idType, int nMinutes)
        {
            return dbHoursPackage.UpdateHourPackageRealResumeDB(id, idEmployee, idType, nMinutes);
        }

        /// <summary>
        /// Addresses the row by employee and type instead of by id, so a caller does not need the
        /// row id first. Here date comes last, after nMinutes.
        /// </summary>
        public string UpdateHourPackageRealResumeOfEmpAndTypeDB(string idEmployee, string idType, int nMinutes, DateTime date)
        {
            return dbHoursPackage.UpdateHourPackageRealResumeOfEmpAndTypeDB(idEmployee, idType, nMinutes, date);
        }

        /// <summary>
        /// Returns an int, even though the Resume insert and update methods above return strings.
        /// </summary>
        public int DeleteHourPackageRealResumeDB(string id)
        {
            return dbHoursPackage.DeleteHourPackageRealResumeDB(id);
        }

        #endregion HourPackage

        #region ExtraHours

        /// <summary>
        /// quantity is a string and is forwarded without parsing, so any format check happens only
        /// in storage, if at all. date and dateOfProccess are both DateTime, so passing them
        /// swapped still compiles.
        /// </summary>
        public int AddExtraHours(DateTime date, string quantity, string idTypeExtrahours, string idEmployees,
            string idTypeExtraHoursByCountry, DateTime dateOfProccess)
        {
            return dbSchedules.AddExtraHours(date, quantity, idTypeExtrahours, idEmployees, idTypeExtraHoursByCountry, dateOfProccess);
        }

        /// <summary>
        /// Removes a single entry by its id. To remove all of an employee's entries on one day, use
        /// DelExtraHoursFromEmployeeOnDate.
        /// </summary>
        public int DelExtraHours(string idExtraHours)
        {
            return dbSchedules.DelExtraHours(idExtraHours);
        }

        /// <summary>
        /// This delete is scoped to one date. For a range, DeleteExtraHoursFromEmployeeOnPeriod
        /// takes start and end, so a range does not have to be deleted one date at a time.
        /// </summary>
        public int DelExtraHoursFromEmployeeOnDate(string idEmployees, DateTime date)
        {
            return dbSchedules.DelExtraHoursFromEmployeeOnDate(idEmployees, date);
        }

        /// <summary>
        /// The prefix is Delete here but Del in the single-date form. Both forward to dbSchedules
        /// with the employee id first.
        /// </summary>
        public int DeleteExtraHoursFromEmployeeOnPeriod(string idEmployees, DateTime startDate, DateTime endDate)
        {
            return dbSchedules.DeleteExtraHoursFromEmployeeOnPeriod(idEmployees, startDate, endDate);
        }

        /// <summary>
        /// Returns the whole DataSet, unlike most readers here that return a DataTable, so the
        /// caller must pick the table it needs.
        /// </summary>
        public DataSet GetEmployeeExtraHours(string idEmployees, DateTime date)
        {
            return dbSchedules.GetEmployeeExtraHours(idEmployees, date);
        }

        /// <summary>
        /// An empty idTypeExtraHours is the default and is forwarded as is. It is passed by name so
        /// the call does not depend on its position.
        /// </summary>
        public DataTable GetEmployeeDatePeriodExtraHours(string idEmployees, DateTime startDate, DateTime endDate,
            string idTypeExtraHours = "")
        {
            return dbSchedules.GetEmployeeDatePeriodExtraHours(idEmployees, startDate, endDate, idTypeExtraHours: idTypeExtraHours);
        }

        #endregion ExtraHours

        #region ScheduleSequence

        /// <summary>
        /// Creates only the sequence row. Elements are added one at a time through AddSSElement,
        /// which takes an idScheduleSequence.
        /// </summary>
        public string AddScheduleSequence(string code, string name, int numberDays, bool enable)
        {
            return dbSchedules.AddScheduleSequence(code, name, numberDays, enable);
        }

        /// <summary>
        /// numberDays is forwarded as given. Nothing here compares it with the number of elements
        /// stored for the sequence.
        /// </summary>
        public int UpdateScheduleSequence(string idScheduleSequence, string code, string name, int numberDays, bool enable)
        {
            return dbSchedules.UpdateScheduleSequence(idScheduleSequence, code, name, numberDays, enable);
        }

        /// <summary>
        /// The two deletes run as separate calls with no transaction here. If the second one fails,
        /// the elements are already gone.
        /// </summary>
        public int DelScheduleSequence(string idScheduleSequence)
        {
            // Elements are deleted before the sequence that owns them, so no element row is left
            // pointing at a removed sequence. Keep this order if the steps change.
            int affected = dbSchedules.DelAllSSElementFromScheduleSequence(idScheduleSequence);
            // The return value adds up the rows from both deletes. For example, a sequence with 7
            // elements returns 8. A sequence with no elements returns 1, or 0 if the id did not
            // match.
            affected += dbSchedules.DelScheduleSequence(idScheduleSequence);
            return affected;
        }

        public DataTable GetAllScheduleSequence()
        {
            // The null-conditional returns null when the storage call returns no DataSet. Only the
            // first table is passed on, and a DataSet with no tables still throws on Tables[0].
            return dbSchedules.GetAllScheduleSequence()?.Tables[0];
        }

        /// <summary>
        /// Reads one sequence by id and uses the same first-table unwrapping as
        /// GetAllScheduleSequence.
        /// </summary>
        public DataTable GetScheduleSequence(string idScheduleSequence)
        {
            return dbSchedules.GetScheduleSequence(idScheduleSequence)?.Tables[0];
        }

        #endregion ScheduleSequence

        #region SSElement

        /// <summary>
        /// number and idSchedule are forwarded as given. Nothing here stops two elements of one
        /// sequence from sharing the same number.
        /// </summary>
        public string AddSSElement(string idScheduleSequence, int number, string idSchedule)
        {
            return dbSchedules.AddSSElement(idScheduleSequence, number, idSchedule);
        }

        /// <summary>
        /// Resends the owning sequence id along with the element's number and schedule. The storage
        /// count is returned unchanged.
        /// </summary>
        public int UpdateSSElement(string idSSElement, string idScheduleSequence, int number, string idSchedule)
        {
            return dbSchedules.UpdateSSElement(idSSElement, idScheduleSequence, number, idSchedule);
        }

        /// <summary>
        /// Deletes a single element. DelScheduleSequence removes all of a sequence's elements
        /// through DelAllSSElementFromScheduleSequence instead.
        /// </summary>
        public int DelSSElement(string idSSElement)
        {
            return dbSchedules.DelSSElement(idSSElement);
        }

        public DataTable GetAllSSElementFromScheduleSequence(string idScheduleSequence)
        {
            // Returns null if the storage layer returns no DataSet.
            return dbSchedules.GetAllSSElementFromScheduleSequence(idScheduleSequence)?.Tables[0];
        }

        #endregion SSElement

        #region MonthSchedule

        /// <summary>
        /// day is an int forwarded without a range check, so a value outside the month reaches
        /// storage unchanged.
        /// </summary>
        public int SetMonthScheduleIdScheduleInDay(string idMonthSchedule, int day, string idSchedule)
        {
            return dbSchedules.SetMonthScheduleIdScheduleInDay(idMonthSchedule, day, idSchedule);
        }

        public DataTable GetProfileIdScheduleAndIdMonthScheduleFromDate(string idProfile, DateTime date)
        {
            // Only the first table of the result is returned. The same null rule as the other
            // ?.Tables[0] calls applies.
            return dbSchedules.GetProfileIdScheduleAndIdMonthScheduleFromDate(idProfile, date)?.Tables[0];
        }

        #endregion MonthSchedule

        #region Device

        /// <summary>
        /// Returns the first table of the device's PC movement logs, or null when storage returns
        /// no DataSet.
        /// </summary>
        public DataTable GetPcMovementsLogs(string idDevice)
        {
            return dbDevices.GetPcMovementsLogs(idDevice)?.Tables[0];
        }

        /// <summary>
        /// hora is the movement time. movementType and enrollNumber are both ints, so swapping them
        /// compiles and stores each in the other's place, while swaps involving the string
        /// arguments fail to compile.
        /// </summary>
        public int AddPcMovimentLog(DateTime hora, int movementType, string idDevice, int enrollNumber, string obs, string activeDirName)
        {
            return dbDevices.AddPcMovimentLog(hora, movementType, idDevice, enrollNumber, obs, activeDirName);
        }

        #endregion Device

        public int SetImportedPcMov(string idPcMovementsTemp)
        {
            // Marks a temporary PC movement as imported, identified by idPcMovementsTemp.
            return dbDevices.SetImportedPcMov(idPcMovementsTemp);
        }

        /// <summary>
        /// pcId is passed as the device code for the lookup. The resulting string is returned with
        /// no null check here.
        /// </summary>
        public string GetIdDeviceByCode(string pcId)
        {
            return dbDevices.GetIdDeviceByCode(pcId);
        }

        #region Devices

        /// <summary>
        /// Calls the storage method GetAllDevices, whose name differs from this one only by the
        /// capital G. Its table is returned directly.
        /// </summary>
        public DataTable getAllDevices()
        {
            return dbDevices.GetAllDevices();
        }

        /// <summary>
        /// Passes idUser as the only filter and returns the table as received.
        /// </summary>
        public DataTable getDevicesByUser(string idUser)
        {
            return dbDevices.GetDevicesByUser(idUser);
        }

        /// <summary>
        /// The argument order must match dbDevices.addDevices exactly. Several neighbouring
        /// parameters share a type, so a misordering would still compile.
        /// </summary>
        public string addDevices(string name, string location, bool ethernet, int password, string ipAddress, int port,
            int portNumber, int baundRate, string type, bool enable, int number, bool isGPRS, int gprsPort, bool importFingerPrints, int timerInterval, string serialNumber, string code, int enrollNumber, int versionFingerPrint, int deviceTimeZone, string communicationLogin, string communicationPassword, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, bool isAdms, bool importPalm, bool deleteMovimentsAfterImport, string idCostCenter, string idDevicesTypeBrand, string idDevicesTypeModel, bool allMovsTimeAndAccess, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int timezonePushDevices, bool fleetActive, string fleetURL, string fleetUsername, string fleetPassword, string fleetImei, int supremaTimezone, bool supremaSyncTime)
        {
            // Returns a string from storage, whereas changeDevices returns an int.
            return dbDevices.addDevices(name, location, ethernet, password, ipAddress, port, portNumber, baundRate, type, enable, number, isGPRS, gprsPort, importFingerPrints, timerInterval, serialNumber, code, enrollNumber, versionFingerPrint, deviceTimeZone, communicationLogin, communicationPassword, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, isAdms, importPalm, deleteMovimentsAfterImport, idCostCenter, idDevicesTypeBrand, idDevicesTypeModel, allMovsTimeAndAccess, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, timezonePushDevices, fleetActive, fleetURL, fleetUsername, fleetPassword, fleetImei, supremaTimezone, supremaSyncTime);
        }

        /// <summary>
        /// Same argument order as addDevices, with idDevice added at the front.
        /// </summary>
        public int changeDevices(string idDevice, string name, string location, bool ethernet, int password, string ipAddress,
            int port, int portNumber, int baundRate, string type, bool enable, int number, bool isGPRS, int gprsPort, bool importFingerPrints, int timerInterval, string serialNumber, string code, int enrollNumber, int versionFingerPrint, int deviceTimeZone, string communicationLogin, string communicationPassword, bool importFaces, int anvizMode, int supremaMode, bool isTimeDevice, bool isAccessDevice, bool isAdms, bool importPalm, bool deleteMovimentsAfterImport, string idCostCenter, string idDevicesTypeBrand, string idDevicesTypeModel, bool allMovsTimeAndAccess, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int timezonePushDevices, bool fleetActive, string fleetURL, string fleetUsername, string fleetPassword, string fleetImei, int supremaTimezone, bool supremaSyncTime)
        {
            // isTimeDevice, isAccessDevice and allMovsTimeAndAccess are passed as independent
            // flags. This method does not reconcile them with each other.
            return dbDevices.changeDevices(idDevice, name, location, ethernet, password, ipAddress, port, portNumber, baundRate, type, enable, number, isGPRS, gprsPort, importFingerPrints, timerInterval, serialNumber, code, enrollNumber, versionFingerPrint, deviceTimeZone, communicationLogin, communicationPassword, importFaces, anvizMode, supremaMode, isTimeDevice, isAccessDevice, isAdms, importPalm, deleteMovimentsAfterImport, idCostCenter, idDevicesTypeBrand, idDevicesTypeModel, allMovsTimeAndAccess, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, timezonePushDevices, fleetActive, fleetURL, fleetUsername, fleetPassword, fleetImei, supremaTimezone, supremaSyncTime);
        }

        /// <summary>
        /// machineNumber is an int lookup key, and the matching device id comes back as a string
        /// from the storage call.
        /// </summary>
        public string getIdDeviceFromMachineNumber(int machineNumber)
        {
            return dbDevices.getIdDeviceFromMachineNumber(machineNumber);
        }

        /// <summary>
        /// Looks up a device's address by id. The string is returned unchanged, with no parsing or
        /// format check.
        /// </summary>
        public string GetIpDeviceFromIdDevice(string idDevice)
        {
            return dbDevices.GetIpDeviceFromIdDevice(idDevice);
        }

        /// <summary>
        /// Forwards to the storage method named delDevices.
        /// </summary>
        public int delDevice(string idDevice)
        {
            return dbDevices.delDevices(idDevice);
        }

        #endregion Devices

        #region Exceptions

        public DataTable GetEmployeeExceptionFromDate(string idEmployee, DateTime date)
        {
            // Returns null when the storage layer gives no DataSet.
            return dbMoviments.GetEmployeeExceptionFromDate(idEmployee, date)?.Tables[0];
        }

        /// <summary>
        /// Uses the same first-table unwrapping as GetEmployeeExceptionFromDate, with start and
        /// stop bounding the interval.
        /// </summary>
        public DataTable GetEmployeeExceptionFromDateInterval(string idEmployee, DateTime start, DateTime stop)
        {
            return dbMoviments.GetEmployeeExceptionFromDateInterval(idEmployee, start, stop)?.Tables[0];
        }

        /// <summary>
        /// The only filter is idUser, not an employee. The first table is returned, or null when
        /// storage returns no DataSet.
        /// </summary>
        public DataTable GetNotTratedExceptions(string idUser)
        {
            return dbMoviments.GetNotTratedExceptions(idUser)?.Tables[0];
        }

        /// <summary>
        /// emplName and department are adjacent string filters, and start and stop are adjacent
        /// DateTime bounds. All are forwarded by position, so swapping either pair still compiles.
        /// </summary>
        public DataTable GetNotTratedShowExceptions(string idUser, string emplName, string department,
            DateTime start, DateTime stop)
        {
            return dbMoviments.GetNotTratedShowExceptions(idUser, emplName, department, start, stop)?.Tables[0];
        }

        public string addException(DateTime date, string idEmployee, string idMoviment, string exceptionType,
            int priority, string description)
        {
            // Here exceptionType is a string and priority is an int. The string from storage is
            // returned unchanged.
            return dbMoviments.addException(date, idEmployee, idMoviment, exceptionType, priority, description);
        }

        /// <summary>
        /// exceptionType is an int here, while addException takes it as a string. Callers must
        /// convert between the two forms.
        /// </summary>
        public int changeException(string idException, DateTime date, string idEmployee, string idMoviment, int exceptionType,
            int priority, string description, bool trated, bool ignored)
        {
            // trated and ignored are both written in this one call. To change just one of them,
            // use setExceptionTrated or setExceptionIgnored.
            return dbMoviments.changeException(idException, date, idEmployee, idMoviment, exceptionType, priority, description, trated, ignored);
        }

        #endregion Exceptions

        #region EmployeeMoviments

        public int setExceptionTrated(string idException, bool trated)
        {
            // Changes only the trated flag of one exception. The other fields are not passed.
            return dbMoviments.setExceptionTrated(idException, trated);
        }

        public int setExceptionIgnored(string idException, bool ignored)
        {
            // Changes only the ignored flag of one exception. It is the single-flag counterpart of
            // changeException.
            return dbMoviments.setExceptionIgnored(idException, ignored);
        }

        public int delEmployeeAbsencesFromDate(string idEmployee, DateTime date)
        {
            // Forwards to DelAbsencesFromDate on dbEmployees, a differently named method on the
            // employees storage object rather than on dbMoviments.
            return dbEmployees.DelAbsencesFromDate(idEmployee, date);
        }

        public int DelEmployeeAbsencesRelationFromDate(string idEmployee, DateTime date)
        {
            // Separate from delEmployeeAbsencesFromDate, and the two are never called together
            // here. A caller that needs both deletes must call each one.
            return dbEmployees.DelEmployeeAbsencesRelationFromDate(idEmployee, date);
        }

        public DataTable GetNextMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            // numbMovs comes first and is forwarded as given, with no bound applied here.
            return dbMoviments.GetNextMovimentFromDateTime(numbMovs, idEmployee, date);
        }

        public string addMoviment(DateTime date, string idEmp, string movType, string device, string photo, string idUser, string just, string workCode, bool approved, bool isTimeMoviment, bool isAccessMoviment, bool approvedBySuperior, int insertType)
        {
            // This overload passes an empty string and false for the two trailing arguments.
            // Callers that need to set those values must use the longer overload below.
            return dbMoviments.addMoviment(date, idEmp, movType, device, photo, idUser, just, workCode, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, "", false);
        }

        /// <summary>
        /// idZones defaults to an empty string, and that value is forwarded unchanged.
        /// </summary>
        public string addMoviment(DateTime date, string idEmp, string movimentType, string device, string photo, string idUser,
            string just, string workCode, string latitude, string longitude, bool approved, bool isTimeMoviment,
            bool isAccessMoviment, bool approvedBySuperior, int insertType, bool manualyClassified, string idZones = "")
        {
            // Unlike the shorter overload, this one carries latitude, longitude and
            // manualyClassified and calls the matching longer storage overload.
            return dbMoviments.addMoviment(date, idEmp, movimentType, device, photo, idUser, just, workCode, latitude, longitude, approved, isTimeMoviment, isAccessMoviment, approvedBySuperior, insertType, manualyClassified, idZones);
        }

        public int getMovimentsCount()
        {
            // Takes no filter arguments and returns the storage count as an int.
            return dbMoviments.getMovimentsCount();
        }

        public string addMovimentFromTimeTrackMobile(DateTime date, string idEmp, string movimentType, string device,
           string photo, string idUser, string just, string workCode, string latitude, string longitude, bool approved, bool approvedBySuperior)
        {
            // Movements from the mobile app are always recorded as time movements (true) and never
            // as access movements (false). The caller cannot override this.
            return dbMoviments.addMovimentFromTimeTrackMobile(date, idEmp, movimentType, device, photo, idUser, just, workCode, latitude, longitude, approved, true, false, approvedBySuperior);
        }

        public int setMovimentIgnored(string idMoviment, bool ignored)
        {
            // Sets or clears the ignored flag of one movement, chosen by id.
            return dbMoviments.setMovimentIgnored(idMoviment, ignored);
        }

        public int updateMovimentType(string idMoviment, string idMovimentType)
        {
            // This two-argument form changes only the movement type. The six-argument overload
            // below also sets the time, access and break-time flags and the zones.
            return dbMoviments.updateMovimentType(idMoviment, idMovimentType);
        }

        public int updateMovimentTypeAndManualyClassified(string idMoviment, string idMovimentType, bool manualyClassified)
        {
            // Sends the type and the manual-classification flag together so both change in one
            // storage call.
            return dbMoviments.updateMovimentTypeAndManualyClassified(idMoviment, idMovimentType, manualyClassified);
        }

        public int updateMovimentTypeAndWorkCode(string idMoviment, string idMovimentType, string workCode)
        {
            // Sends the type and the work code together. updateMovimentWorkCode changes the work
            // code alone.
            return dbMoviments.updateMovimentTypeAndWorkCode(idMoviment, idMovimentType, workCode);
        }

        /// <summary>
        /// This overload shares its name with the two-argument updateMovimentType. It also sets the
        /// time, access and break-time flags and the zones.
        /// </summary>
        public int updateMovimentType(string idMoviment, string idMovimentType, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            // idZones has no default here, unlike in addMoviment, so every caller must pass it.
            return dbMoviments.updateMovimentType(idMoviment, idMovimentType, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
        }

        public int updateTimeAccessMoviment(string idMoviment, bool isTimeMoviment, bool isAccessMoviment, bool ignoreToBreakTime, string idZones)
        {
            // Takes the same flags and zones as the longer updateMovimentType but leaves the
            // movement type out of the call.
            return dbMoviments.updateTimeAccessMoviment(idMoviment, isTimeMoviment, isAccessMoviment, ignoreToBreakTime, idZones);
        }

        public int updateMovimentApproved(string idMoviment, bool approved)
        {
            // Sets the approved flag only. approvedBySuperior, which addMoviment takes, is not
            // passed here.
            return dbMoviments.updateMovimentApproved(idMoviment, approved);
        }

        public int updateMovimentTypeAndDate(string idMoviment, string idMovimentType, DateTime date)
        {
            // Changes the type and the movement date in one call. date is the only DateTime, so it
            // cannot be confused with the string arguments.
            return dbMoviments.updateMovimentTypeAndDate(idMoviment, idMovimentType, date);
        }

        public int updateManualyClassified(string idMoviment)
        {
            // Takes no value argument, so the storage method decides what is written. Use
            // updateManualyClassifiedValue to choose the value explicitly.
            return dbMoviments.updateManualyClassified(idMoviment);
        }

        public int updateMovimentInsertType(string idMoviment, int insertType, bool isTimeMoviment, bool isAccessMoviment, string movimentType)
        {
            // movimentType is the last argument here but the second one in the updateMovimentType
            // overloads. Both are strings next to other strings, so a misplaced id still compiles.
            return dbMoviments.updateMovimentInsertType(idMoviment, insertType, isTimeMoviment, isAccessMoviment, movimentType);
        }

        public int updateManualyClassifiedValue(string idMoviment, bool value)
        {
            // This is the explicit-value counterpart of updateManualyClassified. value is
            // forwarded as given.
            return dbMoviments.updateManualyClassifiedValue(idMoviment, value);
        }

        public int updateMovimentWorkCode(string idMoviment, string workCode)
        {
            // Changes only the work code. updateMovimentTypeAndWorkCode also changes the type.
            return dbMoviments.updateMovimentWorkCode(idMoviment, workCode);
        }

        public DataTable GetMovimentFromDevice(string idEmployee, DateTime date, string device)
        {
            // Adds a device argument to the employee and date pair that GetMoviment takes. device
            // is forwarded as given.
            return dbMoviments.GetMovimentFromDevice(idEmployee, date, device);
        }

        public DataTable GetMoviment(string idEmployee, DateTime date)
        {
            return dbMoviments.GetMoviment(idEmployee, date);
        }

        /// <summary>
        /// Has the same arguments as GetMoviment but calls a different storage method, so the two
        /// cannot be swapped for each other.
        /// </summary>
        public DataTable GetMovimentInDB(string idEmployee, DateTime date)
        {
            return dbMoviments.GetMovimentInDB(idEmployee, date);
        }

        public DataTable GetLastEmployeeMovimentsLogsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // Calls the Logs storage method for the interval. The movement reader
            // GetLastEmployeeMovimentsFrominterval is a separate storage method.
            return dbMoviments.GetLastEmployeeMovimentsLogsFrominterval(idEmployee, start, end);
        }

        public DataTable GetLastMovimentFromDate(string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastMovimentFromDate(idEmployee, date);
        }

        public DataTable GetLastMovimentFromDateFiltredByMovimentType(string idEmployee, DateTime date, string idMovimentType)
        {
            // Adds a movement-type filter, idMovimentType, to the arguments of
            // GetLastMovimentFromDate.
            return dbMoviments.GetLastMovimentFromDateFiltredByMovimentType(idEmployee, date, idMovimentType);
        }
        /// <summary>
        /// numbMovs comes first here, while GetLastEmployeeMoviments takes its count last. In both,
        /// the count is an int next to a string, so a swap does not compile.
        /// </summary>
        public DataTable GetLastTimeMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastTimeMovimentFromDateTime(numbMovs, idEmployee, date);
        }

        public DataTable GetLastMovimentFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastMovimentFromDateTime(numbMovs, idEmployee, date);
        }

        /// <summary>
        /// Bounded by startDate and endDate instead of a single date, while the count stays the
        /// first argument.
        /// </summary>
        public DataTable GetLastTimeMovementFromInterval(int numbMovs, string idEmployee, DateTime startDate, DateTime endDate)
        {
            return dbMoviments.GetLastTimeMovementFromInterval(numbMovs, idEmployee, startDate, endDate);
        }

        public DataTable GetLastMovimentFromDateTimeExteriorWork(int numbMovs, string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastMovimentFromDateTimeExteriorWork(numbMovs, idEmployee, date);
        }

        /// <summary>
        /// Same argument order as GetLastMovimentFromDateTime, but it calls the log storage method.
        /// </summary>
        public DataTable GetLastMovimentLogFromDateTime(int numbMovs, string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastMovimentLogFromDateTime(numbMovs, idEmployee, date);
        }

        /// <summary>
        /// The count is the second argument here, unlike the other GetLast readers, which take it
        /// first.
        /// </summary>
        public DataTable GetLastEmployeeMoviments(string idEmployee, int numberOfMovs)
        {
            return dbMoviments.GetLastEmployeeMoviments(idEmployee, numberOfMovs);
        }

        /// <summary>
        /// Takes only a date and no employee, so the result covers whatever employees the storage
        /// method returns.
        /// </summary>
        public DataTable GetLastMovimentFromEachEmployee(DateTime date)
        {
            return dbMoviments.GetLastMovimentFromEachEmployee(date);
        }

        public DataTable GetLastMoviments(int numberOfMovs, string idUser, DateTime startDate, DateTime endDate, string idDevices = "")
        {
            // The storage call receives false and 0 for its two extra arguments, so this facade
            // can never request the other variants. An empty idDevices is passed through
            // unchanged.
            return dbMoviments.GetLastMoviments(numberOfMovs, idUser, startDate, endDate, false, 0, idDevices);
        }

        public DataTable GetLastMovimentsTasks(int numberOfMovs, string idUser)
        {
            // Has no date bounds, unlike GetLastMoviments, so only numberOfMovs and idUser limit
            // the result.
            return dbMoviments.GetLastMovimentsTasks(numberOfMovs, idUser);
        }

        #region Schedules

        /// <summary>
        /// By default only approved movements are returned. Pass false to include the others.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsFrominterval(string idEmployee, DateTime start, DateTime end, bool onlyApproved = true)
        {
            return dbMoviments.GetLastEmployeeMovimentsFrominterval(idEmployee, start, end, onlyApproved);
        }

        public DataTable GetLastEmployeeMovimentsFromCreatedAt(string idEmployee, DateTime date)
        {
            return dbMoviments.GetLastEmployeeMovimentsFromCreatedAt(idEmployee, date);
        }

        public DataTable GetAllLastEmployeeMovimentsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // Has no onlyApproved argument, unlike GetLastEmployeeMovimentsFrominterval, so any
            // approval filtering is left to the storage method.
            return dbMoviments.GetAllLastEmployeeMovimentsFrominterval(idEmployee, start, end);
        }

        /// <summary>
        /// An empty listIdEmployees is the default and is forwarded to the storage layer as is.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsFromintervalToApprove(string idEmployee, DateTime start, DateTime end, string listIdEmployees = "")
        {
            return dbMoviments.GetLastEmployeeMovimentsFromintervalToApprove(idEmployee, start, end, listIdEmployees);
        }

        /// <summary>
        /// By default access movements are excluded. Pass true to include them.
        /// </summary>
        public DataTable GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end, bool accessMoviments = false)
        {
            return dbMoviments.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployee, start, end, accessMoviments);
        }

        public DataTable GetLastEmployeeMovimentsWorkCodeFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            return dbMoviments.GetLastEmployeeMovimentsWorkCodeFrominterval(idEmployee, start, end);
        }

        public DataTable GetLastEmployeeMovimentsFromintervalWithWorkCode(string idEmployee, DateTime start, DateTime end, string code)
        {
            // code is forwarded as given to select the work code to match within the interval.
            return dbMoviments.GetLastEmployeeMovimentsFromintervalWithWorkCode(idEmployee, start, end, code);
        }

        public DataTable GetEmployeeWithWorkCode(string code, DateTime start, DateTime end)
        {
            // Starts from a work code and an interval rather than from an employee.
            return dbMoviments.GetEmployeeWithWorkCode(code, start, end);
        }

        public DataTable GetEmployeeAllMovimentsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            return dbMoviments.GetEmployeeAllMovimentsFrominterval(idEmployee, start, end);
        }

        public DataTable GetAccessMovimentsFrominterval(string listIdEmployees, DateTime start, DateTime end)
        {
            // listIdEmployees is a single string, not a List<string> like
            // GetMovimentsFromIntervalByDepList takes, so its expected format is set by the
            // storage method.
            return dbMoviments.GetAccessMovimentsFrominterval(listIdEmployees, start, end);
        }

        public DataTable GetEmployeeAllMovimentsByListIdEmployeesAndInterval(string listIdEmployees, DateTime start, DateTime end)
        {
            return dbMoviments.GetEmployeeAllMovimentsByListIdEmployeesAndInterval(listIdEmployees, start, end);
        }

        public DataTable GetMovimentsByIdDeviceAndDate(string idDevice, DateTime start, DateTime end)
        {
            // Bounded by device and interval rather than by employee.
            return dbMoviments.GetMovimentsByIdDeviceAndDate(idDevice, start, end);
        }

        #endregion Schedules

        public DataTable GetMovimentsFromIntervalByDep(string idDep, DateTime start, DateTime end)
        {
            // Takes one department id as a string. For several departments, use
            // GetMovimentsFromIntervalByDepList.
            return dbMoviments.GetMovimentsFromIntervalByDep(idDep, start, end);
        }

        public DataTable GetMovimentsFromIntervalByDepList(List<string> idDep, DateTime start, DateTime end)
        {
            // The list reference is forwarded unchanged, and an empty or null list is passed on
            // without a check.
            return dbMoviments.GetMovimentsFromIntervalByDepList(idDep, start, end);
        }

        /// <summary>
        /// Forwards to the storage method named GetMovimentsFromIntervalByEmpl.
        /// </summary>
        public DataTable GetMovimentsFromIntervalByEmp(List<string> idEmpl, DateTime start, DateTime end)
        {
            return dbMoviments.GetMovimentsFromIntervalByEmpl(idEmpl, start, end);
        }

        #endregion EmployeeMoviments

        #region Constructions

        public DataTable getAllConstructions(bool active)
        {
            // active is a required filter. No method here returns constructions without it.
            return dbConstructions.GetAllConstructions(active);
        }

        public DataTable getConstructionsName(string name, bool active)
        {
            // Both name and active are forwarded as given.
            return dbConstructions.GetConstructionsName(name, active);
        }

        public DataTable getConstructionsByID(string id)
        {
            return dbConstructions.GetConstructionsByID(id);
        }

        public int closeConstruction(string idConstruction)
        {
            // Closes a construction by id through its own storage call, and nothing else is
            // changed here.
            return dbConstructions.closeConstruction(idConstruction);
        }

        #endregion Constructions


        /// <summary>
        /// The day, month and year are passed separately from date. The caller is responsible for
        /// keeping them consistent with it.
        /// </summary>
        public int AddMovimentsLogs(string idEmployee, DateTime date, int day, int month, int year, int accessMethod, string idDevice)
        {
            return dbMoviments.AddMovimentsLogs(idEmployee, date, day, month, year, accessMethod, idDevice);
        }

        public DataTable GetMovimentLog(string idEmployee, DateTime date)
        {
            return dbMoviments.GetMovimentLog(idEmployee, date);
        }

        public DataTable GetMovimentsType()
        {
            // This reads the mobile movement-type list, not a general one, even though the facade
            // name does not say so.
            return dbMoviments.GetMovimentsTypeToMobile();
        }

        public DataTable GetDeviceLastMovimentLog(string idDevice)
        {
            // Calls the log storage method. GetDeviceLastMoviment below calls a different storage
            // method with the same idDevice argument.
            return dbMoviments.GetDeviceLastMovimentLog(idDevice);
        }

        public DataTable GetDeviceLastMoviment(string idDevice)
        {
            return dbMoviments.GetDeviceLastMoviment(idDevice);
        }

        public DataTable GetEmployeeAllMovimentsLogsFrominterval(string idEmployee, DateTime start, DateTime end)
        {
            // Forwards to the storage method named GetEmployeeALLMovimentsLogsFrominterval.
            return dbMoviments.GetEmployeeALLMovimentsLogsFrominterval(idEmployee, start, end);
        }

        #region ScaleServices

        public DataTable GetScaleServiceSkills(string idScaleServices)
        {
            // Reads one scale service's skills from dbEmployees and returns the table as received.
            return dbEmployees.GetScaleServiceSkills(idScaleServices);
        }

        /// <summary>
        /// This removes every skill of the scale service. A caller replacing the list should call
        /// it before AddScaleServiceSkills, or the old and new skills end up mixed.
        /// </summary>
        public int DelAllScaleServiceSkills(string idScaleServices)
        {
            return dbEmployees.DelAllScaleServiceSkills(idScaleServices);
        }

        public int AddScaleServiceSkills(string idScaleServices, string skill)
        {
            // Adds one skill per call, so a list is written by calling this once per skill after
            // DelAllScaleServiceSkills.
            return dbEmployees.AddScaleServiceSkills(idScaleServices, skill);
        }

        /// <summary>
        /// This removes every schedule of the scale service. Call it before
        /// AddScaleServiceSchedules when rewriting the set, or the old and new rows would coexist.
        /// </summary>
        public int DelAllScaleServiceSchedules(string idScaleServices)
        {
            return dbEmployees.DelAllScaleServiceSchedules(idScaleServices);
        }

        /// <summary>
        /// The seven weekday flags and the three holiday flags are forwarded positionally in this
        /// order, so they must match the storage parameter order.
        /// </summary>
        public int AddScaleServiceSchedules(string idScaleServices, string idSchedules, bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool dom, bool vFer, bool fer, bool aFer, int numberOfEmpl, int numberOfHoursCompensation)
        {
            // numberOfEmpl and numberOfHoursCompensation are the two trailing ints and sit side by
            // side, so swapping them still compiles.
            return dbEmployees.AddScaleServiceSchedules(idScaleServices, idSchedules, seg, ter, qua, qui, sex, sab, dom, vFer, fer, aFer, numberOfEmpl, numberOfHoursCompensation);
        }

        #endregion ScaleServices

        #region Contracts

        public DataTable getAllContracts()
        {
            // Contracts are read through dbEmployees but written through dbAuxTables.
            return dbEmployees.getAllContracts();
        }

        public DataTable getContractById(string idContract)
        {
            return dbEmployees.getContractById(idContract);
        }

        /// <summary>
        /// Writes go to dbAuxTables, while reads come from dbEmployees.
        /// </summary>
        public int addContracts(string name)
        {
            return dbAuxTables.addContracts(name);
        }

        public int changeContracts(string idContract, string name)
        {
            // Sends the id and the new name to dbAuxTables. The name is the only field changed
            // through this call.
            return dbAuxTables.changeContracts(idContract, name);
        }

        public int delContracts(string idContract)
        {
            // Deletes by id through dbAuxTables, the same storage object that addContracts writes
            // to.
            return dbAuxTables.delContracts(idContract);
        }

        #endregion Contracts
    }
}
