/*
 * Builds a per-device report of entry/exit pairs from the movements recorded in a time window. For
 * each requested device id, its movements are walked in the order returned, holding one pending
 * movement at a time. The next movement by the same employee on the same calendar day closes the
 * pending one into a pair with a duration; otherwise the pending one is written as an entry with
 * no exit. Both output tables are created fresh through the ref parameters, and selectedDevices
 * lists each device that produced at least one row.
 */
using System;
using System.Collections;
using System.Data;
using time.track.logic;

namespace Reporting
{
    public class logicReportAccumulatedPerDevice
    {
        /// <summary>
        /// The returned table is the same object assigned to result. A device with no movements
        /// adds no rows and does not appear in selectedDevices.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, ArrayList selectedIdDevices, DateTime searchStart,
                                            DateTime searchStop,
                                            ref DataTable result,
                                            ref DataTable selectedDevices)
        {
            // Rows are added below as positional object arrays, so every array must follow this
            // column order.
            result = new DataTable();
            result.Columns.Add("idDevices", typeof(string));
            result.Columns.Add("deviceName", typeof(string));
            result.Columns.Add("idEmployee", typeof(string));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("name", typeof(string));
            result.Columns.Add("depName", typeof(string));
            result.Columns.Add("date", typeof(string));
            result.Columns.Add("weekDayName", typeof(string));
            result.Columns.Add("weekCalc", typeof(int));
            result.Columns.Add("movEntry1", typeof(string));
            result.Columns.Add("movExit1", typeof(string));
            result.Columns.Add("efectiveHours", typeof(string));
            result.Columns.Add("extraInfo", typeof(string));
            result.Columns.Add("efectiveMinutes", typeof(float));

            selectedDevices = new DataTable();
            selectedDevices.Columns.Add("idDevices", typeof(string));
            selectedDevices.Columns.Add("name", typeof(string));

            try
            {
                // Each element of selectedIdDevices must be a string, since the foreach casts it.
                foreach (string idDevice in selectedIdDevices)
                {
                    DataTable movsDt = pLogic.DbMethods.GetLastDeviceMovimentsWithoutWorkCodeFrominterval(idDevice,
                        searchStart, searchStop);
                    // An empty idEmployee means no movement is pending. date and device are read
                    // only while one is pending, so the DateTime.Now and null starting values are
                    // never used.
                    string idEmployee = "";
                    DateTime date = DateTime.Now;
                    DataRow device = null;
                    foreach (DataRow dr in movsDt.Rows)
                    {
                        string idDevEmployee = dr["idEmployees"].ToString();
                        DateTime dtTime = Convert.ToDateTime(dr["date"]);
                        if (idEmployee == "")
                        {
                            date = dtTime;
                            idEmployee = idDevEmployee;
                            device = dr;
                        }
                        else
                        {
                            // Example: a pending 08:00 movement for employee A followed by A at
                            // 12:00 on the same day gives a row from 08:00 to 12:00 with 04:00 and
                            // 240 minutes. A movement by B, or by A on another day, takes the else
                            // branch instead.
                            if ((idDevEmployee == idEmployee) && (date.Date == dtTime.Date))
                            {
                                if (date.Date == dtTime.Date)
                                {
                                    // Both times fall on one day, so the span is under 24 hours
                                    // and the hh:mm text shows it whole.
                                    TimeSpan efectiveHours = dtTime - date;
                                    result.Rows.Add(new object[]
                                    {
                                        idDevice, dr["deviceName"].ToString(), idDevEmployee, dr["number"].ToString(),
                                        dr["name"].ToString(), dr["depName"].ToString(),
                                        dtTime.ToString("yyyy-MM-dd"),
                                        Utils.GetWeekDayName(dtTime), Utils.GetWeekCalc(dtTime),
                                        date.ToString("HH:mm"), dtTime.ToString("HH:mm"),
                                        efectiveHours.ToString(@"hh\:mm"), "",
                                        efectiveHours.TotalMinutes
                                    });
                                    // Adds the device only once, because Select finds any existing
                                    // row with this id.
                                    if (selectedDevices.Select(string.Format("idDevices = '{0}'", idDevice)).Length == 0)
                                    {
                                        selectedDevices.Rows.Add(new object[]
                                            {idDevice, dr["deviceName"].ToString()});
                                    }

                                    // Clearing the pending employee makes the next movement start
                                    // a new pair instead of pairing with this exit.
                                    idEmployee = "";
                                }
                            }
                            else
                            {
                                // The pending movement had no matching exit. It is written from
                                // its own row with an empty exit, 00:00 and zero minutes, and the
                                // current movement becomes the pending one.
                                result.Rows.Add(new object[]
                                {
                                    idDevice, device["deviceName"].ToString(), idEmployee, device["number"].ToString(),
                                    device["name"].ToString(), device["depName"].ToString(),
                                    date.ToString("yyyy-MM-dd"),
                                    Utils.GetWeekDayName(date), Utils.GetWeekCalc(date),
                                    date.ToString("HH:mm"), "",
                                    "00:00", "", 0
                                });
                                if (selectedDevices.Select(string.Format("idDevices = '{0}'", idDevice)).Length == 0)
                                {
                                    selectedDevices.Rows.Add(new object[]
                                        {idDevice, dr["deviceName"].ToString()});
                                }

                                date = dtTime;
                                idEmployee = idDevEmployee;
                                device = dr;
                            }
                        }
                    }

                    // A movement still pending after the last row is written as an unmatched
                    // entry, so a trailing movement is not lost.
                    if (idEmployee != "")
                    {
                        result.Rows.Add(new object[]
                        {
                            idDevice, device["deviceName"].ToString(), idEmployee, device["number"].ToString(),
                            device["name"].ToString(), device["depName"].ToString(),
                            date.ToString("yyyy-MM-dd"),
                            Utils.GetWeekDayName(date), Utils.GetWeekCalc(date),
                            date.ToString("HH:mm"), "",
                            "00:00", "", 0
                        });
                        if (selectedDevices.Select(string.Format("idDevices = '{0}'", idDevice)).Length == 0)
                        {
                            selectedDevices.Rows.Add(new object[] {idDevice, device["deviceName"].ToString()});
                        }
                    }
                }
            }
            catch (Exception lErr)
            {
                // Logs and rethrows, so the caller sees the failure while result and
                // selectedDevices keep whatever rows were added before it.
                time.track.utils.Shared.Log.Error("", lErr);
                throw;
            }

            return result;
        }
    }
}
