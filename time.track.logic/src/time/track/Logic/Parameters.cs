/*
 * Holds the application's runtime configuration and builds it from database rows. LoadParameters
 * copies name/value rows into a ParametersDto by reflection, and SaveParameters writes the changed
 * DTO properties back as one batch of UPDATE statements. LoadConfigurationParametro works out the
 * global reporting period kept in Utils.appStartDate and Utils.appEndDate. LoadAuxiliarParameters
 * fills the localized month, year and schedule-operation lists, and LoadDevices builds one
 * connector for each row of AllAuxTab.Devices, choosing a factory by the row's type. AllAuxTab
 * must be assigned before LoadDevices runs, and calling LoadAuxiliarParameters after LoadDevices
 * empties the Anviz serial map that LoadDevices filled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using log4net;
using time.track.logic.Properties;
using time.track.utils;
using time.track.logic.Resources.Localization;
using DataLayer;
using System.Linq;
using System.Reflection;
using System.Data.SqlClient;
using time.track.logic.Dtos;
using System.Text;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Single shared settings object: other code reads its properties and lists once the load
    /// methods have filled them, and its methods reach the database only through the Logic instance
    /// given to the constructor.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// Defined application Language
        /// </summary>
        public enum AppLanguage
        {
            /// <summary>
            /// Portuguese (Portugal)
            /// </summary>
            pt_PT,//default

            /// <summary>
            /// English (Great Britain)
            /// </summary>
            en_GB,

            /// <summary>
            /// French (France)
            /// </summary>
            fr_FR,

            /// <summary>
            /// Spanish (Spain)
            /// </summary>
            es_ES
        }
        /// <summary>
        ///Para usar no filtro geral do programa de INFORMAÇÔES
        /// </summary>
        public enum OutsTypes
        {
            /// <summary>
            /// Underlying values are 0, 1 and 2 in declaration order, so reordering the members
            /// changes any integer that is stored or compared elsewhere.
            /// </summary>
            HOLIDAY,
            VACATION,
            ABSENCE
        }

        /// <summary>
        /// Used to retrive parameters from database
        /// </summary>
        private readonly Logic _logic;
        /// <summary>
        /// Backing field for AnvizSerialRelations, mapping an Anviz serial number (as text) to its
        /// idDevices value; it stays null until the first read or assignment.
        /// </summary>
        private Dictionary<string, string> _anvizSerialRelations;

        /// <summary>
        ///  Application Parameters.
        /// </summary>
        public ParametersDto ParametersDto { get; set; }

        /// <summary>
        /// List of schedules Operations that could be used in the application.
        /// </summary>
        public ArrayList SchedulesOperations { get; set; }

        /// <summary>
        /// Lista de todos os aparelhos
        /// </summary>
        public ArrayList AllDevices { get; set; }

        /// <summary>
        /// Apenas para o administrador do cliente não possa abusar abaixando as extra torna facil de desativar esta opção
        /// </summary>
        public bool IsClientAdmin { get; set; }

        /// <summary>
        /// User language
        /// </summary>
        public AppLanguage Language { get; set; }

        /// <summary>
        /// User Autentication. Could be a database user or a NT User.
        /// </summary>
        public AutUser UserAutentication { get; set; }

        /// <summary>
        /// TimeTrack permitions. Validated with the database.
        /// </summary>
        public Version TimeTrackPermitions { get; set; }

        /// <summary>
        /// Application Version Name.
        /// </summary>
        public string AppVersionName => Shared.ReplaceStrings(TimeTrackPermitions.AppVersionName);

        /// <summary>
        /// Auxiliar Tables
        /// </summary>
        public AllAuxTables AllAuxTab { get; set; }

        /// <summary>
        /// Field Value contains full local on wich pictures are saved.
        /// </summary>
        public string PicturesLocation { get; set; } = "";

        /// <summary>
        /// Never returns null: the getter creates an empty dictionary on first read, so callers can
        /// look up or add without a null check. The setter may still store null, which the next
        /// read replaces with a fresh empty dictionary.
        /// </summary>
        public Dictionary<string, string> AnvizSerialRelations
        {
            get
            {
                if (_anvizSerialRelations==null)
                {
                    _anvizSerialRelations = new Dictionary<string, string>();
                }
                return _anvizSerialRelations;
            }
            set => _anvizSerialRelations = value;
        }

        #region Controle de Tabelas Auxiliares com a Bll

        /// <summary>
        /// Lista de Meses
        /// </summary>
        public ArrayList Months { get; set; }

        /// <summary>
        /// Lista de Anos
        /// </summary>
        public ArrayList Years { get; set; }

        /// <summary>
        /// Database is connected with the new configurations?
        /// </summary>
        public bool DbConnected { get; set; } = true;

        /// <summary>
        /// Server version. !!Important - Not related with TimeTrack Permitions!!
        /// </summary>
        public string ServerVersion { get; set; } = "0";

        /// <summary>
        /// Application HardwareID. It`s used to generate a OrganizationID.
        /// </summary>
        public string HardwareID { get; set; } = "";

        #endregion

        /// <summary>
        /// Parameters Class Constructor.
        /// </summary>
        public Parameters(Logic logic)
        {
            _logic = logic;
            // The DTO starts with its own defaults. LoadParameters later overwrites its properties
            // from database rows, and LoadConfigurationParametro reads StartDayOfPeriod and
            // NumberOfDaysToChangePeriod from whatever it holds at call time.
            ParametersDto = new ParametersDto();
        }

        /// <summary>
        /// Load Main Configuration Parameters.
        /// </summary>
        public bool LoadConfigurationParametro(String pictures)
        {
            // Language is reset to Portuguese here whatever was stored, and AutoLoadUSBfingers is
            // forced on, overwriting any value LoadParameters set earlier.
            Language = AppLanguage.pt_PT;
            ParametersDto.AutoLoadUSBfingers = true;
            PicturesLocation = pictures;

            // A trailing backslash is ensured so callers can append a file name directly:
            // "C:\Pics" becomes "C:\Pics\" and "C:\Pics\" stays as it is. A null argument makes
            // EndsWith throw.
            if (!PicturesLocation.EndsWith(@"\"))
                PicturesLocation += @"\";

            //Maneira de colocar a data inicial caso o caractere de tootip tenha sido desactivado.
            int currentYear = DateTime.Now.Year;
            int currentMonth = DateTime.Now.Month;
            // The candidate period start is built at midnight on a day of the current month. A
            // StartDayOfPeriod beyond the month's length is clamped to its last day (31 in a
            // 30-day month gives day 30), and zero or negative values fall back to day 1.
            int DaysInCurrentMonth=DateTime.DaysInMonth(currentYear, currentMonth);
            if (ParametersDto.StartDayOfPeriod > 0)
            {
                if (ParametersDto.StartDayOfPeriod > DaysInCurrentMonth)
                {
                    Utils.appStartDate = new DateTime(currentYear, currentMonth, DaysInCurrentMonth);
                }
                else
                {
                    Utils.appStartDate = new DateTime(currentYear, currentMonth, ParametersDto.StartDayOfPeriod);
                }
            }
            else
            {
                Utils.appStartDate = new DateTime(currentYear, currentMonth, 1);
            }

            // If that day has not been reached yet this month, the period began last month. For
            // example, on day 10 with StartDayOfPeriod 15, the start becomes day 15 of the
            // previous month.
            if (Utils.appStartDate > DateTime.Now)
                Utils.appStartDate = Utils.appStartDate.AddMonths(-1);

            // NumberOfDaysToChangePeriod is a grace window after the period start. Once more than
            // that many days have passed, the running period is used and ends one second before
            // today's midnight, that is at 23:59:59 yesterday. Continuing the example with 5 days:
            // day 15 of last month plus 5 days has already passed on day 10, so the end becomes
            // yesterday 23:59:59.
            if (DateTime.Now > Utils.appStartDate.AddDays(ParametersDto.NumberOfDaysToChangePeriod))
            {
                Utils.appEndDate = DateTime.Now.Date.AddSeconds(-1);
            }
            else
            {
                // Inside the grace window the start steps back one more month, and the end is
                // exactly one month after that start minus one second. A start on day 15 gives an
                // end on day 14 of the following month at 23:59:59.
                Utils.appStartDate = Utils.appStartDate.AddMonths(-1);
                Utils.appEndDate =  Utils.appStartDate.AddMonths(1).AddSeconds(-1);
            }

            // Pushes the SendToCloud flag to the database layer, reading it through
            // _logic.Parameters rather than through this instance's own ParametersDto.
            _logic.DbMethods.SetSendToCloud(_logic.Parameters.ParametersDto.SendToCloud);

            // Returns true on every path that completes; a failure surfaces as an exception rather
            // than as false.
            return true;
        }

        /// <summary>
        /// Names that are never read from or written to the Parameters table: LoadParameters skips
        /// rows with these names and SaveParameters skips changed properties with these names. The
        /// HashSet uses the default ordinal, case-sensitive comparison, so a name that differs only
        /// in case is not skipped.
        /// </summary>
        private static readonly HashSet<string> IgnoredProperties = new HashSet<string>
        {
            "TimeTrackPermitions",
            "DbConnected",
            "ServerVersion",
            "HardwareID",
            "AllAuxTab",
            "Months",
            "Years",
            "SchedulesOperations",
            "AllDevices",
            "UserAutentication",
            "PicturesLocation",
            "AnvizSerialRelations",
            "AppVersionName"
        };

        /// <summary>
        /// Keys are ParametersDto property names and values are the names stored in the Parameters
        /// table. SaveParameters maps a key to its value and LoadParameters maps a value back to
        /// its key, so each value must stay unique for the reverse lookup to find the right
        /// property.
        /// </summary>
        private static readonly Dictionary<string, string> NameMappings = new Dictionary<string, string>
        {
            { "HiddeExtraHoursOnDayWithSchedule", "hiddeExtraHours" },
            { "RoundExtraHours", "extraHour3030" },
            { "ExtraHourNightShift", "initHourNightShift" },
            { "ExtraHourNightShiftEnd", "endHourNightShift" },
            { "TimeToCheckOnStart", "timeCheckBefore" }
        };

        public Parameters LoadParameters(Parameters parameters, DataTable dtParameters)
        {
            foreach (DataRow row in dtParameters.Rows)
            {
                // Each row must have name and value columns; a missing column throws outside the
                // try below and stops the whole load. The ignore check uses the raw database name,
                // before any mapping.
                string paramName = row["name"].ToString();
                if (IgnoredProperties.Contains(paramName)) continue;

                // A stored name such as "extraHour3030" is translated to the property
                // RoundExtraHours. FirstOrDefault takes the first pair with that value, which
                // ContainsValue has just confirmed exists.
                if (NameMappings.ContainsValue(paramName))
                {
                    paramName = NameMappings.FirstOrDefault(x => x.Value == paramName).Key;
                }

                // The value is read as text whatever its database type. DBNull becomes an empty
                // string, which Convert.ChangeType rejects for numeric and bool targets.
                string paramValue = row["value"].ToString();

                // The lookup ignores case, so a row named "sendtocloud" still sets SendToCloud.
                // Unknown names and read-only properties go to the else branch and are only
                // logged.
                PropertyInfo prop = typeof(ParametersDto).GetProperty(paramName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop != null && prop.CanWrite)
                {
                    try
                    {
                        // AppLanguage properties are matched by type name and converted from
                        // culture codes like "en-GB" through GetEnumLanguage, because
                        // Convert.ChangeType does not produce an enum. An unrecognised code
                        // becomes pt_PT rather than throwing.
                        if (prop.PropertyType.Name == "AppLanguage")
                        {
                            prop.SetValue(parameters.ParametersDto, GetEnumLanguage(paramValue));
                        }
                        else
                        {
                            // Every other property goes through Convert.ChangeType with the
                            // current culture, so "1" for a bool or "abc" for an int throws and
                            // lands in the catch. The property then keeps its previous value, and
                            // the loop continues with the next row.
                            object safeValue = Convert.ChangeType(paramValue, prop.PropertyType);
                            prop.SetValue(parameters.ParametersDto, safeValue);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Conversion failures are logged at Debug level only, so they do not
                        // appear when the log threshold is set higher.
                        Shared.Log.Debug($"Erro ao converter o valor do parâmetro {paramName}: {ex.Message}");
                    }
                }
                else
                {
                    Shared.Log.Debug($"Parâmetro {paramName} não encontrado na classe {typeof(Parameters).Name}.");
                }
            }
            // The instance passed in is the one modified and returned; this object's own
            // ParametersDto changes only when the caller passes this.
            return parameters;
        }

        public int SaveParameters(ParametersDto oldParametersDto, ParametersDto newParametersDto)
        {
            int result;
            // The returned names are used as ParametersDto property names, both for reading the
            // new values and for choosing the row to update.
            List<string> modifiedProperties = SharedUtils.GetModifiedProperties(oldParametersDto, newParametersDto);

            if (modifiedProperties.Count > 0)
            {
                var sb = new StringBuilder();
                // SET DATEFORMAT ymd goes first in the batch so that SQL Server reads date strings
                // in the statements that follow, including updatedAt, as year-month-day, whatever
                // the session language.
                sb.AppendLine("SET DATEFORMAT ymd");
                foreach (string propertyName in modifiedProperties)
                {
                    // The new value is read with the default case-sensitive GetProperty, so each
                    // returned name must match a public ParametersDto property exactly.
                    object newValue = typeof(ParametersDto).GetProperty(propertyName).GetValue(newParametersDto, null);

                    string truePropertyName = propertyName;
                    if (IgnoredProperties.Contains(truePropertyName)) continue;
                    // Properties listed in NameMappings are stored under a different row name; for
                    // example, RoundExtraHours is written to the row named extraHour3030.
                    if (NameMappings.ContainsKey(truePropertyName))
                    {
                        truePropertyName = NameMappings[truePropertyName];
                    }

                    // Single quotes are doubled, so it's becomes 'it''s' inside the literal. A
                    // null value gives a null string, which the interpolation renders as empty and
                    // stores as ''. Convert.ToString uses the current culture, so decimals and
                    // dates are written in that culture's format.
                    string safeValue = Convert.ToString(newValue)?.Replace("'", "''");
                    // Only existing rows change: a changed property with no matching row affects
                    // nothing, because UPDATE inserts no rows. The collation makes the name match
                    // ignore both case and accents.
                    string query = $"UPDATE [Parameters] SET value = '{safeValue}', updatedAt = '{Utils.DateTimeNowToString()}' WHERE name COLLATE Latin1_General_CI_AI = '{truePropertyName}';";
                    sb.AppendLine(query);
                }
                // All statements run as one batch in a single ExecuteQueries call, and its return
                // value goes straight back to the caller.
                result = _logic.DbMethods.ExecuteQueries(sb.ToString(), false);
            }
            else
            {
                // With no changes, nothing is sent to the database and 1 is returned.
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Retrive Application Language from the Database Language.
        /// </summary>
        public AppLanguage GetEnumLanguage(String lang)
        {
            // Matching is exact and case-sensitive: "pt-PT" maps, but "pt-pt" or "pt_PT" falls to
            // the default.
            switch (lang)
            {
                case "pt-PT":
                    return AppLanguage.pt_PT;
                case "en-GB":
                    return AppLanguage.en_GB;
                case "fr-FR":
                    return AppLanguage.fr_FR;
                case "es-ES":
                    return AppLanguage.es_ES;
                default:
                {
                    // Unrecognised codes, including null, are logged with the cloud account id as
                    // a prefix when UseCloud is set, then treated as Portuguese.
                    Shared.Log.Warn($"{(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "")} Unable to regognize app language from parameters! pt-PT assumed");
                    return AppLanguage.pt_PT;
                }
            }
        }

        /// <summary>
        /// Retrive a Databse Language from the Application Language.
        /// </summary>
        /// <param name="enumLang"></param>
        public string GetStringLanguage(AppLanguage enumLang)
        {
            // Inverse of GetEnumLanguage: each member maps to the code GetEnumLanguage accepts, so
            // a round trip returns the original value. An undefined value cast from an int falls
            // back to "pt-PT".
            switch (enumLang)
            {
                case AppLanguage.pt_PT:
                    return "pt-PT";
                case AppLanguage.en_GB:
                    return "en-GB";
                case AppLanguage.fr_FR:
                    return "fr-FR";
                case AppLanguage.es_ES:
                    return "es-ES";
                default:
                    return "pt-PT";
            }
        }

        /// <summary>
        /// Load Auxiliar Parameters.
        /// </summary>
        public void LoadAuxiliarParameters()
        {
            // Replaces the Anviz serial map with an empty one, discarding any entries LoadDevices
            // added; LoadDevices refills it for Anviz rows.
            AnvizSerialRelations = new Dictionary<string, string>();

            #region Meses

            // Twelve localized month names in calendar order, so index 0 is January and index 11
            // is December. The texts are taken from Resx at the time of the call.
            Months = new ArrayList
            {
                Resx.January,
                Resx.February,
                Resx.March,
                Resx.April,
                Resx.May,
                Resx.June,
                Resx.July,
                Resx.August,
                Resx.September,
                Resx.October,
                Resx.November,
                Resx.December
            };

            #endregion

            #region Anos

            // Years covers 21 consecutive years centred on the current one: in year Y the list
            // runs from Y-10 to Y+10, stored as boxed ints.
            int start = DateTime.Now.Year - 10;
            Years = new ArrayList();

            for (int i = 0; i < 21; i++)
            {
                Years.Add(start);
                start++;
            }
            #endregion

            #region Operation

            // Twelve localized schedule-operation labels. Callers receive them in this order, so
            // inserting or reordering an entry shifts the position of every label after it.
            SchedulesOperations = new ArrayList
            {
                Resx.EveryDay,
                Resx.EveryWorkingDay,
                Resx.EveryWeekend,
                Resx.AllOddWeeks,
                Resx.AllEvenWeeks,
                Resx.EveryMonday,
                Resx.EveryTuesday,
                Resx.EveryWednesday,
                Resx.EveryThursday,
                Resx.EveryFriday,
                Resx.EverySaturday,
                Resx.EverySunday
            }
            ;

            #endregion
        }

        /// <summary>
        /// Load all devices from database
        /// * Build all connector of device
        /// </summary>
        public void LoadDevices()
        {
            // AllAuxTab must already be set, and its Devices table supplies one row per device.
            DataTable dt = AllAuxTab.Devices;
        

            // The previous list is emptied before it is replaced, so any other reference still
            // holding the old ArrayList also sees it cleared.
            if (AllDevices != null)
                AllDevices.Clear();

            AllDevices = new ArrayList();
            // Records whether a Suprema SDK initialisation has already run during this call, so
            // InitSDK runs at most once even when several Suprema devices are configured.
            bool InitSuprema = false;

            // Rows are processed in table order, so AllDevices keeps that order and InitSDK runs
            // on the first qualifying Suprema row.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row has its own try block: a failure on one device is logged and the loop
                // moves on, so one bad row does not stop the others from loading.
                try 
                {
                    DeviceConnections.DeviceConnection dev = null;
                    // idDevices is read first so the excluded device row can be skipped before any
                    // other column is converted.
                    string idDevice = dt.Rows[i]["idDevices"].ToString();

                    // Ignorar dispositivo PC
                    if (idDevice == Oids.oidDevices)
                        continue;

                    // Columns read with Convert.ToInt32 or Convert.ToBoolean outside a local try
                    // are required: DBNull or text that does not parse throws, and the outer catch
                    // skips the whole row. Columns read with ToString accept DBNull as an empty
                    // string, but a missing column still throws.
                    string name = dt.Rows[i]["name"].ToString();
                    bool ethernet = Convert.ToBoolean(dt.Rows[i]["ethernet"]);
                    int password = Convert.ToInt32(dt.Rows[i]["password"]);
                    string ipAddress = dt.Rows[i]["ipAddress"].ToString();
                    int port = Convert.ToInt32(dt.Rows[i]["port"]);
                    string type = dt.Rows[i]["type"].ToString();
                    int number = Convert.ToInt32(dt.Rows[i]["number"]);
                    bool enable = Convert.ToBoolean(dt.Rows[i]["enable"]);
                    string location = dt.Rows[i]["location"].ToString();
                    int gprsPort = Convert.ToInt32(dt.Rows[i]["gprsPort"]);
                    bool isGPRS = Convert.ToBoolean(dt.Rows[i]["isGPRS"]);
                    int timerInterval = Convert.ToInt32(dt.Rows[i]["timerInterval"]);
                    int portNumber = Convert.ToInt32(dt.Rows[i]["portNumber"]);
                    string serialNumber = dt.Rows[i]["serialNumber"].ToString();
                    string code = dt.Rows[i]["code"].ToString();
                    int timeZone = 0;
                    int valueAddInSummerTime = Convert.ToInt32(dt.Rows[i]["valueAddInSummerTime"]);
                    string login = dt.Rows[i]["communicationLogin"].ToString();
                    string pwd = dt.Rows[i]["communicationPassword"].ToString();
                    // A bad deviceTimeZone is logged as an error but does not drop the device; the
                    // timezone simply stays 0.
                    try { timeZone = Convert.ToInt32(dt.Rows[i]["deviceTimeZone"]); }
                    catch (Exception e){ Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " LoadDevices: Error convert timezone to device ", e); }

                    // Optional columns: a missing column, DBNull or an unparsable value silently
                    // keeps the default shown. That default is 0 for the modes, true for isTime
                    // and isAccess, and false or 0 for the rest.
                    int anvizMode = 0; try { anvizMode = Convert.ToInt32(dt.Rows[i]["anvizMode"]); } catch { }
                    int supremaMode = 0; try { supremaMode = Convert.ToInt32(dt.Rows[i]["supremaMode"]); } catch { }
                    bool isTime = true; try { isTime = Convert.ToBoolean(dt.Rows[i]["isTimeDevice"]); } catch { }
                    bool isAccess = true; try { isAccess = Convert.ToBoolean(dt.Rows[i]["isAccessDevice"]); } catch { }
                    bool isAdms = false; try { isAdms = Convert.ToBoolean(dt.Rows[i]["isAdms"]); } catch { }

                    bool deleteMovimentsAfterImport = false;
                    try { deleteMovimentsAfterImport = Convert.ToBoolean(dt.Rows[i]["deleteMovimentsAfterImport"]); } catch { }
                    bool isIntegrated = false; try { isIntegrated = Convert.ToBoolean(dt.Rows[i]["isIntegrated"]); } catch { }
                    bool needCardConversion = false; try { needCardConversion = Convert.ToBoolean(dt.Rows[i]["needCardConversion"]); } catch { }
                    bool needSentTwoCards = false; try { needSentTwoCards = Convert.ToBoolean(dt.Rows[i]["needSentTwoCards"]); } catch { }
                    int numberToAddTwoCards = 0; try { numberToAddTwoCards = Convert.ToInt32(dt.Rows[i]["numberToAddTwoCards"]); } catch { }
                    bool useGroups = false; try { useGroups = Convert.ToBoolean(dt.Rows[i]["useGroups"]); } catch { }
                    int addHoursInDaylightSavings = 0; try { addHoursInDaylightSavings = Convert.ToInt32(dt.Rows[i]["addHoursInDaylightSavings"]); } catch { }

                    // These two flags have no local try, so a row lacking either column is skipped
                    // entirely.
                    bool timeAndAccessMovementDefinedInDevice = Convert.ToBoolean(dt.Rows[i]["timeAndAccessMovementDefinedInDevice"]);
                    bool exclusiveTaskDevice = Convert.ToBoolean(dt.Rows[i]["exclusiveTaskDevice"]);

                    // The type column selects a factory, and each branch also sets dev.Enable from
                    // the row after construction.
                    if (type == Oids.oidDevicesTypeZKRFID)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkRfidDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKBio)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKBioRFID)
                    {
                        // ZK Bio RFID rows use the same ZkBioDevice factory as plain ZK Bio rows.
                        dev = DeviceConnections.SuportedDevices.ZkBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKiClock)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkIClockDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKiClockWorkCode) // iClock com Work Code
                    {
                        dev = DeviceConnections.SuportedDevices.ZkIClockWorkCodeDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKUSBv9)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUSBBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeAnviz)
                    {
                        // Anviz takes the serial number parsed to int and the server address from
                        // ParametersDto.IpServer. A serial that is not a whole number in int range
                        // throws, and the device is skipped before it reaches the serial map.
                        dev = DeviceConnections.SuportedDevices.AnvizConnector(idDevice, name, location, password, ipAddress, ParametersDto.IpServer, portNumber, Convert.ToInt32(serialNumber), timerInterval, anvizMode, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (AnvizSerialRelations == null)
                            AnvizSerialRelations = new System.Collections.Generic.Dictionary<string, string>();

                        // Records which device owns each serial number. If two rows share a
                        // serial, the first row keeps the entry and later ones are not mapped.
                        if (!AnvizSerialRelations.ContainsKey(serialNumber.ToString()))
                            AnvizSerialRelations.Add(serialNumber.ToString(), idDevice);
                    }
                    else if (type == Oids.oidDevicesTypeAnvizT50)
                    {
                        // The T50 variant passes the number column where plain Anviz passes the
                        // serial, and it is not added to AnvizSerialRelations.
                        dev = DeviceConnections.SuportedDevices.AnvizConnectorT50(idDevice, name, location, password, ipAddress, ParametersDto.IpServer, portNumber, number, timerInterval, anvizMode, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaUSB)
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaUSBConnector(idDevice, name, location, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaBiostation)
                    {
                        // Suprema connectors parse the serial as an unsigned int, so negative or
                        // non-numeric serials throw and skip the row. Each one gets its own new
                        // SupremaServer instance, and this Biostation branch does not call
                        // InitSDK.
                        dev = DeviceConnections.SuportedDevices.SupremaConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaBiolite)
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBioLiteConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        // InitSDK runs on the first device whose branch has this check (Biolite,
                        // XPass, XPass Slim, BioEntry W, Biostation2, Suprema2, Face Station) and
                        // is skipped for later ones in the same call. InitSuprema is local, so the
                        // next LoadDevices call initialises again.
                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypePC)
                    {
                        // PC and Mobile connectors take the code column in place of password, port
                        // and serial.
                        dev = DeviceConnections.SuportedDevices.PCConnector(idDevice, name, location, ipAddress, code, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKWorkCode)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkNewDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeT58)
                    {
                        dev = DeviceConnections.SuportedDevices.FKT58TConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeZKiFace)
                    {
                        dev = DeviceConnections.SuportedDevices.ZKiFaceConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaBioEntry) // Biostation A2
                    {
                        // BioEntry rows always pass true for both the time and access flags,
                        // whatever isTimeDevice and isAccessDevice hold, and they do not call
                        // InitSDK.
                        dev = DeviceConnections.SuportedDevices.SupremaBioEntryConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), true, true, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaXPass) // Xpass
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaXpassConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypeZKUSBv10)
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUSB_v10_Connector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeMobile) // MobileConnector
                    {
                        dev = DeviceConnections.SuportedDevices.MobileConnector(idDevice, name, location, ipAddress, code, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaBioEntryW) // Biostation2
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBioEntryConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypeSupremaXPassSlim) // Xpass
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaXpassConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypeSupremaBiostation2) // Biostation2 vendido na Australia
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBiostation2Connector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypeZKInbio) // ZK InBio (alterada a rota do InBio para IClock)
                    {
                        // InBio passes fixed values for several positional arguments (an empty
                        // string, false, null and 0) instead of row data.
                        dev = DeviceConnections.SuportedDevices.ZKInBioConnector(idDevice, name, location, password, ipAddress, port, enable, number, "", false, isTime, isAccess, isAdms, null, deleteMovimentsAfterImport, 0,
                                isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeKMTronic) // KMTronic
                    {
                        // KMTronic is the only branch that uses the communicationLogin and
                        // communicationPassword columns.
                        dev = DeviceConnections.SuportedDevices.KMTronicConector(idDevice, name, location, ipAddress, port, enable, login, pwd, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSuprema2) // Biostation 2.1
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaFirmware2Connector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), false, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesTypeZkUniversal) // ZK Universal
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUniversalConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == Oids.oidDevicesTypeSupremaFacestation) // Suprema Face Station
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaFaceStationConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == Oids.oidDevicesType || type == Oids.oidDevicesTypeZKC3 ||
                        type == Oids.oidDevicesTypeRaspberry || type == Oids.oidDevicesTypeNG)
                    {
                        // TCP/IP Connector (223)
                        // REST Api Connector  (304)
                        // Hikvision device
                    }
                    else
                        Shared.Log.Error(((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " " + "Parameters LoadDevices -> Unable to identify device type! deviceType : " + type));


                    // The generic, ZKC3, Raspberry and NG types match a branch that builds no
                    // connector, so dev stays null and they are neither added nor logged. Any
                    // other unknown type is logged as an error and is also not added.
                    if (dev != null)
                        AllDevices.Add(dev);
                }
                catch (Exception ex)
                {
                    // Errors carry the cloud account id as a prefix when UseCloud is set, so
                    // failures can be told apart per account.
                    Shared.Log.Error((_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID : "") + " " + "DEVICE - ERROR on parameters! ", ex);
                }
            }
        }

        /// <summary>
        /// Convert String To Boolean.
        /// </summary>
        /// <param name="dataRow"></param>
        public bool ConvertStringToBoolean(DataRow dataRow)
        {
            // Accepts 0/1 and false/true in any letter case. Any other text returns false after a
            // warning, and an exception, such as a missing value column, is logged and also
            // returns false.
            try
            {
                // Reads the row's "value" field, as LoadParameters does for the Parameters table.
                String value = dataRow["value"].ToString().ToLower();
                // Surrounding spaces are not trimmed, so " true" or "1 " fall to the default and
                // give false.
                switch (value)
                {
                    case "0":
                        return false;
                    case "false":
                        return false;
                    case "1":
                        return true;
                    case "true":
                        return true;
                    default:
                        Shared.Log.Warn("Unable to recognize bool value : " + value + " ! assume true value!!");
                        return false;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Warn("Error on recognize bool value : " + dataRow + " ! assume true value!!", ex);
                return false;
            }
        }

        /// <summary>
        /// Convert String To Boolean.
        /// </summary>
        /// <param name="dataRow"></param>
        public bool ConvertStringToBoolean(string dataRow)
        {
            // Applies the same rules as the DataRow overload to a plain string; a null argument
            // throws inside the try and is reported as false.
            try
            {
                // ToString on a string returns that same string, so only ToLower changes the input
                // before matching.
                String value = dataRow.ToString().ToLower();
                switch (value)
                {
                    case "0":
                        return false;
                    case "false":
                        return false;
                    case "1":
                        return true;
                    case "true":
                        return true;
                    default:
                        Shared.Log.Warn("Unable to recognize bool value : " + value + " ! assume true value!!");
                        return false;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Warn("Error on recognize bool value : " + dataRow + " ! assume true value!!", ex);
                return false;
            }
        }
    }
}
