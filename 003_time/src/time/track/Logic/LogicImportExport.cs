using System;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    /// <summary>
    /// Gathers absences, vacations and overtime for a period and writes them in payroll formats.
    /// </summary>
    public class LogicImportExport
    {
        private readonly Logic _logic;

        public LogicImportExport(Logic logic)
        {
            _logic = logic;
        }

        /// <summary>
        /// Each flag adds one kind of entry; rows carry hours and minutes for the fixed-width file
        /// and a quantity string for the sheet.
        /// </summary>
        public DataTable GetData(string idEmployee, DateTime startDate, DateTime endDate, bool absences, bool vacations, bool extraHours)
        {
            DataTable dt = new DataTable
            {
                Columns =
                {
                    {"rhEmployeeNumber", typeof(string)},
                    {"name", typeof(string)},
                    {"date", typeof(DateTime)},
                    {"type", typeof(string)},
                    {"code", typeof(string)},
                    {"quantity", typeof(string)},
                    {"hours", typeof(int)},
                    {"minutes", typeof(int)},
                    {"companyNumber", typeof(string)},
                    {"allowanceDiscount", typeof(int)}
                }
            };
            // The work summary covers startDate to one second before midnight after endDate, so
            // the last day is included.
            DataTable dtWorkResume = _logic.DbMethods.GetWorkResume(startDate.Date, endDate.Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false, false, false, false, false);
            if (absences)
            {
                DataTable dtShiftsToProcess = _logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
                if (dtShiftsToProcess != null)
                {
                    TimeSpan ts;
                    double nHours;

                    for (int row = 0; row < dtShiftsToProcess.Rows.Count; row++)
                    {
                        ts = new TimeSpan(Convert.ToInt32(dtShiftsToProcess.Rows[row]["hours"]), Convert.ToInt32(dtShiftsToProcess.Rows[row]["minutes"]), 0);
                        nHours = Math.Round(ts.TotalHours, 2);
                        // Absences are type "F" and written with allowanceDiscount 0.
                        dt.Rows.Add(dtShiftsToProcess.Rows[row]["rhEmployeeNumber"].ToString(), dtShiftsToProcess.Rows[row]["emplName"].ToString(), Convert.ToDateTime(dtShiftsToProcess.Rows[row]["startDate"]), "F", dtShiftsToProcess.Rows[row]["codereason"].ToString(), nHours.ToString().Replace('.', ','), ts.Hours, ts.Minutes, dtShiftsToProcess.Rows[row]["companyNumber"].ToString(), 0);
                    }
                }
            }

            if (vacations)
            {
                DataTable dtVacations = _logic.DbMethods.getEmployeeVacationsByPeriod(idEmployee, startDate, endDate);
                if (dtVacations != null)
                {
                    for (int row = 0; row < dtVacations.Rows.Count; row++)
                    {
                        DateTime dateTime = Convert.ToDateTime(dtVacations.Rows[row]["startDate"]);

                        int vHours = 0;
                        int vMinutes = 0;

                        // Matches the work summary row for the vacation day at midnight; with no
                        // match the vacation is exported as 0 hours 0 minutes.
                        DataRow[] result = dtWorkResume.Select("date = '" + SharedUtils.DateTimeToString(dateTime.Date, "yyyy-MM-dd HH:mm:ss") + "'");
                        if (result != null && result.Length > 0 )
                        {
                            TimeSpan ts = SharedUtils.GetTimeSpanFromString(result[0]["HoursExpectedWork"].ToString());
                            // A numberDays value below 1 is read as a half day, e.g. expected 8:00
                            // becomes 4:00.
                            if (SharedUtils.GetInt(dtVacations.Rows[row]["numberDays"], 0) < 1)
                            {
                                ts = TimeSpan.FromTicks(ts.Ticks / 2);
                            }

                            // Only Hours and Minutes are kept, so expected time of a day or more
                            // loses the whole days.
                            vHours = ts.Hours;
                            vMinutes = ts.Minutes;
                        }

                        // Vacations use an empty type and quantity "1".
                        dt.Rows.Add(dtVacations.Rows[row]["rhEmployeeNumber"].ToString(), dtVacations.Rows[row]["name"].ToString(), dateTime, "", _logic.Parameters.ParametersDto.VacationsCode, "1", vHours, vMinutes, dtVacations.Rows[row]["companyNumber"].ToString(), 0);
                    }
                }
            }

            if (extraHours)
            {
                DataTable dtExtraHours = _logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
                if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                {
                    int minExtraHoursToExport = 0;

                    try
                    {
                        
                        DataTable dtParamsEmployee = _logic.DbMethods.GetEmployeesParameters(idEmployee);
                        if (dtParamsEmployee != null && dtParamsEmployee.Rows.Count > 0)
                        {
                            for (int j = 0; j < dtParamsEmployee.Rows.Count; j++)
                            {
                                if (dtParamsEmployee.Rows[j]["name"].ToString() == "minExtraHoursToExport")
                                {
                                    minExtraHoursToExport = Convert.ToInt32(dtParamsEmployee.Rows[j]["value"]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("", ex);
                    }

                    // Same threshold and approval rules as the other overtime export.
                    for (int row = 0; row < dtExtraHours.Rows.Count; row++)
                    {
                        if (_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired)
                        {
                            DataTable tableApprovalExtraHourRequest = _logic.DbMethods.GetWorkResume(Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date, Convert.ToDateTime(dtExtraHours.Rows[row]["date"]).Date.AddDays(1).AddSeconds(-1), idEmployee, "", false, false,true, true, false, false);
                            if (tableApprovalExtraHourRequest == null || tableApprovalExtraHourRequest.Rows.Count == 0)
                            {
                                continue;
                            }
                        }

                        string quantity = dtExtraHours.Rows[row]["quantity"].ToString();

                        if (minExtraHoursToExport > 0)
                        {
                            try
                            {
                                double dblQuantity = SharedUtils.GetDouble(dtExtraHours.Rows[row]["quantity"], 0);
                                if (minExtraHoursToExport > dblQuantity)
                                {
                                    continue;
                                }
                                double dblRetVal = dblQuantity - minExtraHoursToExport;
                                if (dblRetVal > 0)
                                {
                                    quantity = string.Format("{0:0.00}", dblRetVal);
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error("", ex);
                            }
                        }

                        double quantityDo = 0;

                        try
                        {
                            quantityDo = Math.Round(SharedUtils.GetDouble(quantity, 0), 2);
                        }
                        catch (Exception ex1)
                        {
                            Log.Error("", ex1);
                        }

                        if (quantityDo > 0)
                        {
                            // Decimal hours become hours and minutes, e.g. 1.75 gives 1 h 45 min;
                            // 24 hours or more loses the whole days.
                            TimeSpan ts = TimeSpan.FromHours(quantityDo);

                            int hours = ts.Hours;
                            int minutes = ts.Minutes;

                            // Overtime is type "R" with allowanceDiscount 1.
                            dt.Rows.Add(dtExtraHours.Rows[row]["rhEmployeeNumber"].ToString(), dtExtraHours.Rows[row]["emplName"].ToString(), Convert.ToDateTime(dtExtraHours.Rows[row]["date"]), "R", dtExtraHours.Rows[row]["code"].ToString(), quantityDo.ToString().Replace('.', ','), hours, minutes,(dtExtraHours.Rows[row]["companyNumber"].ToString()), 1);
                        }
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Line layout: employee code right-aligned to 6, date yyyyMMdd, type, code right-aligned
        /// to 3, fourteen zeros, hours padded to 4, minutes padded to 2.
        /// </summary>
        public void GenerateFilePowerGest(string fileName, DataTable dtData)
        {
            StreamWriter sw = File.CreateText(fileName);
            for (int row = 0; row < dtData.Rows.Count; row++)
            {
                string dataC = "";
                string employeeCode = dtData.Rows[row]["rhEmployeeNumber"].ToString();
                while (employeeCode.Length < 6)
                {
                    employeeCode = " " + employeeCode;
                }
                dataC += employeeCode;
                dataC += Convert.ToDateTime(dtData.Rows[row]["date"]).ToString("yyyyMMdd");
                // Vacation rows have an empty type, so their lines are one character shorter and
                // later fields move left.
                dataC += dtData.Rows[row]["type"].ToString();
                string code = dtData.Rows[row]["code"].ToString();
                while (code.Length < 3)
                {
                    code = " " + code;
                }
                dataC += code;
                dataC += "00000000000000";
                string hours = dtData.Rows[row]["hours"].ToString();
                while (hours.Length < 4)
                {
                    hours = "0" + hours;
                }
                dataC += hours;
                string minutes = dtData.Rows[row]["minutes"].ToString();
                while (minutes.Length < 2)
                {
                    minutes = "0" + minutes;
                }
                dataC += minutes;

                sw.WriteLine(dataC);
            }

            sw.Close();
        }

        public void GenerateFileCentralGest(string fileName, DataTable dtData)
        {
            // Any failure is logged and swallowed; an empty or null table writes no file at all.
            try
            {
                if (dtData != null && dtData.Rows.Count > 0)
                {
                    Log.Debug("FileName: " + fileName);
                    XLWorkbook wbook = new XLWorkbook();
                    DataTable table = new DataTable
                    {
                        Columns =
                        {
                            {"RESERVADO", typeof(string)},
                            {"ABONODESC", typeof(int)},
                            {"CODABDESC", typeof(string)},
                            {"CODEMP", typeof(string)},
                            {"DATAREMUN", typeof(DateTime)},
                            {"Quantidade", typeof(string)},
                            {"TipoProcessamento", typeof(int)},
                            {"NEMPRESA", typeof(string)}
                        }
                    };
                    for (int row = 0; row < dtData.Rows.Count; row++)
                    {
                        // Processing type is always 1 and the reserved column is always empty.
                        table.Rows.Add("", SharedUtils.GetInt(dtData.Rows[row]["allowanceDiscount"], 0), dtData.Rows[row]["code"].ToString(), dtData.Rows[row]["rhEmployeeNumber"].ToString(), SharedUtils.GetDateTime(dtData.Rows[row]["date"], false).Date, dtData.Rows[row]["quantity"].ToString(), 1, dtData.Rows[row]["companyNumber"].ToString());
                    }

                    // ClosedXML turns the DataTable into a sheet with a header row made from the
                    // column names.
                    wbook.Worksheets.Add(table, "Funcionários");
                    wbook.Worksheet(1).Columns().AdjustToContents();
                    wbook.SaveAs(fileName);
                }
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }
    }
}
