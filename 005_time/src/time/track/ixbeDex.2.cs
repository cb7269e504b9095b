using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using time.track.logic;
using System.IO;
using time.track.utils;
using System.Threading;

namespace time.track
{
    /// <summary>
    /// Use this service to calculations. - ixbeDex.cs
    /// </summary>
    partial class ixbeDex
    {
        /// <summary>
        /// Load all devices from database
        /// * Build all connector of device
        /// </summary>
        public void LoadDevices()
        {
            // Rebuilds the device connection list from the Devices table. A row that fails to
            // parse is logged and skipped, and the other rows are still loaded.
            DataTable dt = Logic.Parameters.AllAuxTab.Devices;
        

            if (Logic.Parameters.AllDevices != null)
                Logic.Parameters.AllDevices.Clear();

            // The list is replaced on each call, so callers must read AllDevices again after this
            // method.
            Logic.Parameters.AllDevices = new ArrayList();
            // The Suprema SDK is initialised once per load, on the first Suprema-family connection
            // that uses it, whichever model that is.
            bool InitSuprema = false;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try 
                {
                    DeviceConnections.DeviceConnection dev = null;
                    string idDevice = dt.Rows[i]["idDevices"].ToString();

                    // Ignorar dispositivo PC
                    if (idDevice == "1b427d1e-48e0-43b4-b960-30020af78eaa")
                        continue;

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
                    // Optional columns fall back to defaults when a value cannot be converted.
                    // Required columns that fail to convert throw, and that whole device is
                    // dropped.
                    int timeZone = 0;
                    int valueAddInSummerTime = Convert.ToInt32(dt.Rows[i]["valueAddInSummerTime"]);
                    string login = dt.Rows[i]["communicationLogin"].ToString();
                    string pwd = dt.Rows[i]["communicationPassword"].ToString();
                    try { timeZone = Convert.ToInt32(dt.Rows[i]["deviceTimeZone"]); }
                    catch (Exception e){ Shared.Log.Error((UseCloud ? ClientId : "") + " LoadDevices: Error convert timezone to device ", e); }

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

                    bool timeAndAccessMovementDefinedInDevice = Convert.ToBoolean(dt.Rows[i]["timeAndAccessMovementDefinedInDevice"]);
                    bool exclusiveTaskDevice = Convert.ToBoolean(dt.Rows[i]["exclusiveTaskDevice"]);

                    if (type == "2c15c7ac-8fbc-4f47-8f47-c18269bfcf03")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkRfidDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "bf77c7a5-301c-41d2-bd5f-1ffae2229e33")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "1425918c-d245-47c5-be23-9cae40e31862")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "00df803b-453f-489a-a052-68c4a76d2991")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkIClockDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "00df803b-453f-489a-a052-68c4a76d2992") // iClock com Work Code
                    {
                        dev = DeviceConnections.SuportedDevices.ZkIClockWorkCodeDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "6ad93fd3-90c9-4534-a679-41b10616f713")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUSBBioDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "f6af72fb-4bc6-4e94-a056-e1c89efebdfd")
                    {
                        // For this type, serialNumber must be numeric, or the row is dropped.
                        dev = DeviceConnections.SuportedDevices.AnvizConnector(idDevice, name, location, password, ipAddress, Logic.Parameters.ParametersDto.IpServer, portNumber, Convert.ToInt32(serialNumber), timerInterval, anvizMode, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (Logic.Parameters.AnvizSerialRelations == null)
                            Logic.Parameters.AnvizSerialRelations = new System.Collections.Generic.Dictionary<string, string>();

                        // The first device loaded for a serial number keeps its mapping. Later
                        // duplicates are ignored, and the dictionary is never cleared here, so it
                        // keeps entries across reloads.
                        if (!Logic.Parameters.AnvizSerialRelations.ContainsKey(serialNumber.ToString()))
                            Logic.Parameters.AnvizSerialRelations.Add(serialNumber.ToString(), idDevice);
                    }
                    else if (type == "60124f46-0695-47be-a207-6082c344fb71")
                    {
                        dev = DeviceConnections.SuportedDevices.AnvizConnectorT50(idDevice, name, location, password, ipAddress, Logic.Parameters.ParametersDto.IpServer, portNumber, number, timerInterval, anvizMode, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "b78dd4f5-d508-4f75-ab6d-3b21553ca296")
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaUSBConnector(idDevice, name, location, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "0e0d5693-15e4-41fe-8d58-5fce70077ef5")
                    {
                        // Suprema types need serialNumber to fit in a UInt32. Each device gets its
                        // own SupremaServer instance.
                        dev = DeviceConnections.SuportedDevices.SupremaConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "4691422f-76b5-423b-a221-bfbc28aa8830")
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBioLiteConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "0c4a8184-6382-4108-90f6-b7b542dd563d")
                    {
                        dev = DeviceConnections.SuportedDevices.PCConnector(idDevice, name, location, ipAddress, code, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "d43e88a2-0717-401e-a640-96aa4d337ab8")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkNewDevice(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "ff856601-7068-4aaf-b59e-fefa5654e9d3")
                    {
                        dev = DeviceConnections.SuportedDevices.FKT58TConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "7d2495a1-fa23-40a0-a1f2-5f387ebd768b")
                    {
                        dev = DeviceConnections.SuportedDevices.ZKiFaceConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "f34daccb-5441-495d-a9e5-67ad7234d0d5") // Biostation A2
                    {
                        // This type always registers as both a time device and an access device,
                        // whatever the row says.
                        dev = DeviceConnections.SuportedDevices.SupremaBioEntryConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), true, true, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a") // Xpass
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaXpassConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "dfb2ae7d-5e68-4949-80b5-27b790528e3f")
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUSB_v10_Connector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "424325e1-33d0-4f6c-b9fb-830f97f8743a") // MobileConnector
                    {
                        dev = DeviceConnections.SuportedDevices.MobileConnector(idDevice, name, location, ipAddress, code, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "c0598826-2bcd-49a3-84e3-e143a55d1c3b") // Biostation2
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBioEntryConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "4ce6cb71-bf6e-4301-b08b-95d424592084") // Xpass
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaXpassConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "8ee29a9c-3c15-434b-a35b-41405b338530") // Biostation2 vendido na Australia
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaBiostation2Connector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "57da021f-b2a9-4104-93c2-f4a38d73524b") // ZK InBio (alterada a rota do InBio para IClock)
                    {
                        dev = DeviceConnections.SuportedDevices.ZKInBioConnector(idDevice, name, location, password, ipAddress, port, enable, number, "", false, isTime, isAccess, isAdms, null, deleteMovimentsAfterImport, 0,
                                isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "5d317201-bb42-4227-a37d-781d55cb125f") // KMTronic
                    {
                        dev = DeviceConnections.SuportedDevices.KMTronicConector(idDevice, name, location, ipAddress, port, enable, login, pwd, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "784a4bb1-4c4b-43e6-8207-e575c8643e46") // Biostation 2.1
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaFirmware2Connector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), false, isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "784a4bb1-4c4b-43e6-8207-e575c8643e49") // ZK Universal
                    {
                        dev = DeviceConnections.SuportedDevices.ZkUniversalConnector(idDevice, name, location, password, ipAddress, port, enable, number, isTime, isAccess, isAdms, null, serialNumber, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;
                    }
                    else if (type == "8413ca58-45f0-411b-b85b-19c57ab09faf") // Suprema Face Station
                    {
                        dev = DeviceConnections.SuportedDevices.SupremaFaceStationConnector(idDevice, name, location, Convert.ToUInt32(serialNumber), ipAddress, port, timerInterval, supremaMode, new SupremaServer.SupremaServer(), isTime, isAccess, deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups, addHoursInDaylightSavings, timeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice, 0);
                        dev.Enable = enable;

                        if (!InitSuprema)
                        {
                            dev.InitSDK();
                            InitSuprema = true;
                        }
                    }
                    else if (type == "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2" || type == "304014cd-fdd7-4996-ad41-fdcd0e1455f0" ||
                        type == "874a4bb1-4c4b-43e6-8207-e575c8643e44" || type == "784a4bb1-4c4b-43e6-8207-e575c8643e54")
                    {
                        // TCP/IP Connector (223)
                        // REST Api Connector  (304)
                        // Hikvision device
                    }
                    else
                        Shared.Log.Error(((UseCloud ? ClientId : "") + " " + "Parameters LoadDevices -> Unable to identify device type! deviceType : " + type));


                    // dev is null only for the recognised but unbuilt types and for unknown types.
                    if (dev != null)
                        Logic.Parameters.AllDevices.Add(dev);
                }
                catch (Exception ex)
                {
                    Shared.Log.Error((UseCloud ? ClientId : "") + " " + "DEVICE - ERROR on parameters! ", ex);
                }
            }
        }

        public void ProcessService() {
            // Parameters are reloaded once per calendar day, on the first pass after the date
            // changes.
            if (this.runningDate != DateTime.Now.Date) {
                this.LoadParameters();
                this.runningDate = DateTime.Now.Date;
            }
            Shared.Log.Debug(("CheckChanges begin at " + (this.UseCloud ? this.ClientId : "")));
            try {
                if (this.NeedToProcessPlayAlarm) {
                    this.ProcessAlarms();
                }
            }
            catch (Exception e) {
                Shared.Log.Error(((this.UseCloud ? this.ClientId : "") + " Error processing alarm: " + e.Message), e);
            }
            try {
                Shared.Log.Debug(((this.UseCloud ? this.ClientId : "") + " Check services"));
                DataTable dataServices = this.Logic.DbMethods.GetServicesToRun();
                foreach (DataRow serviceRow in dataServices.Rows) {
                    string idCloudService = serviceRow["idCloudService"].ToString();
                    // A service that is still running on its own thread is skipped, so the same
                    // service is not started twice at once.
                    if (this.RunningServices.Contains(idCloudService)) {
                    }
                    else {
                        // A service with no nextRun is not executed. It only gets a nextRun
                        // computed and stored, and it can run on a later pass.
                        if (string.IsNullOrEmpty(serviceRow["nextRun"].ToString())) {
                            this.Logic.DbMethods.UpdateServiceNextRun(idCloudService, SharedUtils.GetNextRunDate(time.track.logic.Utils.GetBoolFromString(serviceRow["repeat"].ToString(), true), Convert.ToDateTime(serviceRow["date"]), serviceRow["daysToRepeat"].ToString(), serviceRow["time"].ToString(), time.track.logic.Utils.GetBoolFromString(serviceRow["repeatTime"].ToString(), true), serviceRow["timeToRepeat"].ToString(), serviceRow["repeatDuration"].ToString()));
                        }
                        else {
                            Thread serviecThread = new Thread(() => {
                                // The id is added inside the new thread, so a pass that runs
                                // before the thread starts will not yet see the service as
                                // running. RunningServices is shared with these threads.
                                this.RunningServices.Add(idCloudService);
                                this.Logic.DbMethods.UpdateServiceLastRun(idCloudService, DateTime.Now);
                                this.ExecuteServiceTask(serviceRow);
                                // The next run is recomputed only after the task returns, so a
                                // long task delays its own schedule.
                                this.Logic.DbMethods.UpdateServiceNextRun(idCloudService, SharedUtils.GetNextRunDate(time.track.logic.Utils.GetBoolFromString(serviceRow["repeat"].ToString(), true), Convert.ToDateTime(serviceRow["date"]), serviceRow["daysToRepeat"].ToString(), serviceRow["time"].ToString(), time.track.logic.Utils.GetBoolFromString(serviceRow["repeatTime"].ToString(), true), serviceRow["timeToRepeat"].ToString(), serviceRow["repeatDuration"].ToString()));
                                this.RunningServices.Remove(idCloudService);
                            });
                            serviecThread.IsBackground = true;
                            serviecThread.Start();
                        }
                    }
                }
            }
            catch (Exception e) {
                Shared.Log.Error((this.UseCloud ? this.ClientId : "") + " Error processing if task need to run: " + e.Message, e);
            }
            // A WaitOne with a zero timeout reports whether the last batch of tasks has finished
            // without blocking. While the event is unset, the previous worker is still running, so
            // no new worker is started. If that worker has run longer than TimeToKillThread
            // minutes, the event is set so the next pass can start a new worker. The old thread is
            // aborted only when ForceAbort is on.
            if (this.m_shutdownEvent != null && !this.m_shutdownEvent.WaitOne(TimeSpan.Zero, true)) {
                // The year check stops the time limit from applying when no worker has started yet
                // and threadStarted still holds its default. A TimeToKillThread of 0 or less turns
                // the limit off.
                if (threadStarted.Year > 2010 && TimeToKillThread > 0 && threadStarted.AddMinutes(TimeToKillThread) < DateTime.Now) {
                    Shared.Log.Debug((this.UseCloud ? this.ClientId : "") + " the thread has been running for a long time, forcing thread to terminate");
                    this.m_shutdownEvent.Set();
                    workerThread.Join(1000);
                    if (ForceAbort) {
                        workerThread.Abort();
                    }
                }
                else {
                    Shared.Log.Info((this.UseCloud ? this.ClientId : "") + " Another thread is running, not check if are task to execute");

                }
            }
            else {
                // A fresh unset event marks a worker as running. ExecuteTasks sets the event when
                // all of its checks have completed.
                this.m_shutdownEvent = new ManualResetEvent(false);
                workerThread = new Thread(() => {
                    this.ExecuteTasks();
                });
                workerThread.IsBackground = true;
                workerThread.Start();
                threadStarted = DateTime.Now;
            }
        }
        private void ExecuteTasks() {
            this.CheckFolderSAP();
            this.CheckAlerts();
            this.CheckEmails();
            this.CheckSMS();
            this.CheckEmployeesDeleted();
            this.CheckNotTratedMovements();
            this.CheckRensanexExcel();
            this.CheckAutomaticInsOuts();
            this.CheckSapWS();
            this.CheckNotTratedTaskMovements();
            this.CheckAutomaticalyAppovedTaskMovements();
            this.CheckImportEticadata();
            this.CheckExportTaksSGM();
            // Setting the event is the signal that lets ProcessService start the next batch. If
            // one of the checks above throws, the event is not set here, and a new worker is
            // started only after the time limit expires.
            this.m_shutdownEvent.Set();
            Shared.Log.Debug(((this.UseCloud ? this.ClientId : "") + " End running thread: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// Reads AppSettings.txt next to the entry assembly. After Globals.Decode, the text is
        /// split on '|': field 2 holds the connection string and field 3 holds the cloud flag. Each
        /// client entry is "Account_id|ModuleService". Any error turns cloud mode off and returns
        /// whatever clients were collected.
        /// </summary>
        public static bool CheckCloud(out List<string> clients) {
            clients = new List<string>();
            bool UseCloud = false;
            try {
                string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string connectionString = "";

                if (File.Exists(dir + "\\AppSettings.txt")) {
                    string stringPath = File.ReadAllText(dir + "\\AppSettings.txt");
                    string decodeString = Globals.Decode(stringPath, dir);
                    string[] splits = decodeString.Split('|');
                    connectionString = (splits.Length > 2 ? splits[2] : "");
                    // Cloud mode needs at least four fields. A value other than "true" or "false"
                    // throws and falls into the catch block.
                    UseCloud = (splits.Length > 3 && Convert.ToBoolean(splits[3]));
                }
                if (UseCloud) {
                    DataTable dtAccounts = GetAccounts(connectionString);
                    for (int i = 0; i < dtAccounts.Rows.Count; i++) {
                        clients.Add(dtAccounts.Rows[i]["Account_id"].ToString() + "|" + dtAccounts.Rows[i]["ModuleService"].ToString());
                    }
                }
            }
            catch (Exception ex) {
                UseCloud = false;
                Shared.Log.Error("", ex);
            }
            return UseCloud;
        }

        /// <summary>
        /// Returns the active TIMETRACK_CLOUD accounts whose expiration date is today or later.
        /// When nothing matches, or an error occurs, an empty table with no columns is returned.
        /// </summary>
        public static DataTable GetAccounts(string connectionString) {
            DataTable accounts = new DataTable();
            string queryExpired = "select * from Accounts where state > 0 " +
                                  "AND AccountType_id = 'TIMETRACK_CLOUD' AND ExpirationDate >= '{0}' ";
            string query = "";

            // Today's date is formatted into the query text itself, not passed as a parameter. The
            // time part is always 00:00:00, so accounts that expire today are still included.
            query = string.Format(queryExpired, DateTime.Now.Date.ToString("yyyy-MM-dd HH:mm:ss"));

            try {
                // An empty connection string skips the query and returns the empty table.
                if (connectionString != "") {
                    try {
                        DataSet ds;
                        using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString)) {
                            ds = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(con, System.Data.CommandType.Text, query);
                        }

                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                            accounts = ds.Tables[0];
                        }
                    }
                    catch (Exception ex) {
                        Shared.Log.Error("", ex);
                    }
                }
            }
            catch (Exception e) {
                Shared.Log.Error("GetAccounts: " + e.Message, e);
            }

            return accounts;
        }

        #region Play alarm

        /// <summary>
        /// Errors from any single alarm stop the remaining alarms for that pass.
        /// </summary>
        private void ProcessAlarms() {
            try {
                DataTable dt = Logic.DbMethods.getAllAlarms(false);

                if (dt == null || dt.Rows.Count == 0)
                    return;

                foreach (DataRow dr in dt.Rows) {
                    if (Convert.ToBoolean(dr["active"])) {
                        if (ShouldStartAlarm(dr)) {
                            StartAlarm(dr);
                        }
                    }
                }
            }
            catch (Exception ex) {
                Shared.Log.Error((UseCloud ? ClientId : "") + " timerStartAlarm_Tick error", ex);
            }
        }

        private bool ShouldStartAlarm(DataRow row) {
            bool start = false;

            bool repeat = Convert.ToBoolean(row["repeat"]);

            if (repeat) {
                string daysToRepeat = row["daysToRepeat"].ToString();
                // DayOfWeek counts Sunday as 0, so adding 1 gives the 1 to 7 day number stored in
                // daysToRepeat. The Contains call is a plain substring test on that string.
                string current = ((int)DateTime.Now.DayOfWeek + 1).ToString();

                if (daysToRepeat.Contains(current)) {
                    start = true;
                }
            }
            else {
                DateTime date = Convert.ToDateTime(row["date"]);
                DateTime now = DateTime.Now;
                if (date.Date == now.Date) {
                    start = true;
                }
            }

            return start;
        }

        private void StartAlarm(DataRow row) {
            string time = row["time"].ToString();
            int delay = GetDelay(row);
            int relayToPlay = Convert.ToInt32(row["relay"]);
            bool alldev = Convert.ToBoolean(row["allDevices"]);
            string devids = row["devicesIds"].ToString().ToLower();

            DateTime dt = DateTime.Now;
            string[] splits = time.Split(':');
            // The stored time must be "HH:mm" or "HH:mm:ss". A value without a colon throws here,
            // and ProcessAlarms catches the error, which skips the remaining alarms for that pass.
            DateTime auxDate = new DateTime(dt.Year, dt.Month, dt.Day, Convert.ToInt32(splits[0]), Convert.ToInt32(splits[1]), 0);

            // Only the hour and minute are compared, so the alarm fires on every call to
            // ProcessService that falls within that minute. Each firing reloads the devices and
            // opens the relays again.
            if (auxDate.Hour == dt.Hour && auxDate.Minute == dt.Minute) {
                // The device list is rebuilt before the relays are opened, so an alarm acts on the
                // current device table rather than on connections built earlier.
                LoadDevices();

                Shared.Log.Debug(((UseCloud ? ClientId : "") + " Play Alarm at " + (UseCloud ? ClientId : "") + ": " + auxDate.ToString("HH:mm:ss")));

                foreach (DeviceConnections.DeviceConnection dev in Logic.Parameters.AllDevices) {
                    // devicesIds is matched with a substring test on lower-cased text, so any
                    // device id contained in the stored list receives the alarm.
                    if (alldev || devids.Contains(dev.IdDevice.ToLower())) {
                        PlayAlarmOnDevice(dev, delay, relayToPlay);
                    }
                }
            }
        }

        private int GetDelay(DataRow row) {
            try {
                return Convert.ToInt32(row["secondsToPlay"]);
            }
            catch {
                // A missing or non-numeric secondsToPlay falls back to 10 seconds.
                return 10;
            }
        }

        private void PlayAlarmOnDevice(DeviceConnections.DeviceConnection dev, int delay, int relayToPlay) {
            try {

                Shared.Log.Debug((UseCloud ? ClientId : "") + " TimeTrackDeviceType: " + dev.TimeTrackDeviceType.ToString());
                if (IsSupportedDevice(dev)) {
                    // Restabelecer conexão
                    if (!dev.Connected) {
                        dev.ConnectEthernet();
                    }

                    bool result = UnlockDeviceDoor(dev, delay, relayToPlay);

                    Shared.Log.Debug(result ? (UseCloud ? ClientId : "") + " Open relay success" : (UseCloud ? ClientId : "") + " Open relay failed");
                    // Only ZK-family connections are dropped after the alarm. KMTronic connections
                    // are left as they are.
                    if (IsZkDevice(dev)) {
                        dev.Disconnect();
                    }
                }
                else {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " device not KMTronic!");
                }
            }
            catch (Exception ex) {
                Shared.Log.Error(((UseCloud ? ClientId : "") + " Error playing alarm on device: " + ex.Message), ex);
            }
        }

        private bool IsSupportedDevice(DeviceConnections.DeviceConnection dev) {
            return dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.KMTronicConector ||
                   IsZkDevice(dev);
        }

        private bool IsZkDevice(DeviceConnections.DeviceConnection dev) {
            return dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkBioConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkIClockConector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkIClockConectorWorkCode ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkUSBBioConnector ||
                   dev.TimeTrackDeviceType == DeviceConnections.DeviceConnection.TimeTrackDevicesType.ZkNewConnector;
        }

        private bool UnlockDeviceDoor(DeviceConnections.DeviceConnection dev, int delay, int relayToPlay) {
            // A relay value of 1 or 2 opens only that relay. Any other value opens relay 1 and
            // then relay 2. Because of the && short-circuit, relay 2 is skipped when relay 1
            // fails.
            if (relayToPlay == 1 || relayToPlay == 2) {
                return dev.UnlockDoor(delay, relayToPlay);
            }
            else {
                return dev.UnlockDoor(delay, 1) && dev.UnlockDoor(delay, 2);
            }
        }
        #endregion

        /// <summary>
        /// Decides whether a service is due in the current minute. It matches the start time
        /// exactly, or any slot in its repeat window when repeatTime is set.
        /// </summary>
        private bool ShouldExecuteService(DataRow serviceRow) {
            bool shouldExecute = false;
            DateTime date = Convert.ToDateTime(serviceRow["date"]);
            // Repeating services run on any day whose number appears in daysToRepeat, where Sunday
            // is 1 and Saturday is 7. The check is a substring test, so "135" matches Sunday,
            // Tuesday and Thursday. One-off services run only on their own calendar date.
            bool execute = Convert.ToBoolean(serviceRow["repeat"]) ? serviceRow["daysToRepeat"].ToString().Contains(((int)DateTime.Now.DayOfWeek + 1).ToString()) : date.Date == DateTime.Now.Date;
            if (execute) {
                string time = serviceRow["time"].ToString();
                bool repeatTime = Convert.ToBoolean(serviceRow["repeatTime"]);
                string repeatTimeCadence = serviceRow["timeToRepeat"].ToString();
                string repeatDuration = serviceRow["repeatDuration"].ToString();
                DateTime timeNow = DateTime.Now;
                TimeSpan currentTime = SharedUtils.GetTimeSpanFromString(time);
                if ((currentTime.Hours == timeNow.Hour && currentTime.Minutes == timeNow.Minute)) {
                    shouldExecute = true;//check if we are on the exact time of this task.
                }
                else {
                    if (repeatTime) {
                        DateTime baseDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " " + time);
                        // A start time later than now is taken as yesterday's start, so a repeat
                        // window that began yesterday and runs past midnight can still match
                        // today.
                        if (baseDate > DateTime.Now) {
                            baseDate = baseDate.AddDays(-1);
                        }
                        DateTime cadence = Convert.ToDateTime((DateTime.Now.ToString("yyyy-MM-dd") + " " + repeatTimeCadence));
                        DateTime duration = Convert.ToDateTime((DateTime.Now.ToString("yyyy-MM-dd") + " " + repeatDuration));

                        DateTime currDate = baseDate.AddHours(cadence.Hour).AddMinutes(cadence.Minute).AddSeconds(cadence.Second);
                        DateTime currdeny = baseDate.AddHours(duration.Hour).AddMinutes(duration.Minute).AddSeconds(duration.Second);

                        // A cadence of 00:00 would leave currDate unchanged on every pass and the
                        // loop below would never end, so it is raised to one hour. currDate was
                        // already computed from the zero cadence, so the first slot is the base
                        // time itself.
                        if (cadence.Hour == 0 && cadence.Minute == 0) {
                            cadence = new DateTime(cadence.Year, cadence.Month, cadence.Day, 1, 0, 0);
                        }

                        // Walks the repeat slots from the start time plus one cadence up to the
                        // start time plus the duration, and matches on hour and minute only. For
                        // example, a start of 08:00, a cadence of 00:30 and a duration of 02:00
                        // match at 08:30, 09:00, 09:30 and 10:00. The exact start time is matched
                        // by the check above. A zero cadence never reaches this loop as zero,
                        // because of the reset just above.
                        while (currDate <= currdeny) {
                            if (currDate.Hour == timeNow.Hour && currDate.Minute == timeNow.Minute) {
                                shouldExecute = true;
                                break;
                            }
                            currDate = currDate.AddHours(cadence.Hour).AddMinutes(cadence.Minute).AddSeconds(cadence.Second);
                        }
                    }
                }
            }
            return shouldExecute;
        }
    }
}
