using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceProcess;
using System.Text;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;
using UNCAccessWithCredentials;
using System.Globalization;
using System.Threading;
using System.IO;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Collection runs for every employee first and file generation only afterwards. An
        /// exception during collection is logged by the catch at the end, and then no file is
        /// written. An exception while generating stops the remaining files, but the files already
        /// written stay in place.
        /// </summary>
        private void ProcessOutFiles(string folderSAPOut, DataTable dtEmployees)
        {
            try
            {
                // The absence table gets a fixed six-column schema up front, because rows from
                // both the standard and the AO absence queries are appended to it by ItemArray.
                // Each source row's values must fit these six columns in order.
                DataTable dtAbsences = new DataTable();
                dtAbsences = new DataTable();
                dtAbsences.Columns.Add("rhEmployeeNumber", typeof(string));
                dtAbsences.Columns.Add("emplName", typeof(string));
                dtAbsences.Columns.Add("startDate", typeof(string));
                dtAbsences.Columns.Add("endDate", typeof(string));
                dtAbsences.Columns.Add("reasonName", typeof(string));
                dtAbsences.Columns.Add("codereason", typeof(string));
                // These accumulators start with no columns. The first non-empty per-employee
                // result replaces one by Copy, which brings that result's schema, and later
                // results are appended by ItemArray. A kind with no rows for any employee stays a
                // column-less empty table when it reaches its generate call.
                DataTable dtExtraHours = new DataTable();
                DataTable dtMoviments = new DataTable();
                DataTable dtChangeScale = new DataTable();
                DataTable dtChangeSchedule = new DataTable();
                DataTable dtIDs = new DataTable();
                DataTable dtNightWork = new DataTable();
                DataTable dtPresences = new DataTable();
                DataTable dtVacations = new DataTable();
                // The window is the whole previous calendar day, from 00:00:00 to 23:59:59,
                // whatever time the run starts. Most date-based queries below use it.
                DateTime lastDay = DateTime.Now.AddDays(-1);
                DateTime startDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, 0, 0, 0);
                DateTime endDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, 23, 59, 59);
                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {

                    
                    // idEmployees is the only column read from the employee table, here and in the
                    // other methods.
                    String idEmployee = dtEmployees.Rows[i]["idEmployees"].ToString();
                    // A blank configured file name turns a kind off completely: its data is not
                    // fetched and its file is not written. Standard and AO absence rows are added
                    // to the same dtAbsences, so each of the two absence files receives the
                    // combined rows.
                    if (this.NameFileAbsences != "")
                    {
                        DataTable dtAbsences2 = sap.getAbsences(idEmployee, startDate, endDate);
                        if (dtAbsences2 != null && dtAbsences2.Rows.Count > 0)
                        {
                            for (int j = 0; j < dtAbsences2.Rows.Count; j++)
                            {
                                dtAbsences.Rows.Add(dtAbsences2.Rows[j].ItemArray);
                            }
                        }
                    }
                    if (this.NameFileAbsencesSapAO != "")
                    {
                        DataTable dtAbsences2AO = sap.getAbsencesAO(idEmployee, startDate, endDate);
                        if (dtAbsences2AO != null && dtAbsences2AO.Rows.Count > 0)
                        {
                            for (int j = 0; j < dtAbsences2AO.Rows.Count; j++)
                            {
                                dtAbsences.Rows.Add(dtAbsences2AO.Rows[j].ItemArray);
                            }
                        }
                    }
                    if (this.NameFileExtraHours != "")
                    {
                        DataTable dtExtraHours2 = sap.getExtraHours(idEmployee, startDate, endDate);
                        if (dtExtraHours2 != null && dtExtraHours2.Rows.Count > 0)
                        {
                            // An accumulator with no rows is replaced rather than appended to. An
                            // empty result for one employee therefore never fixes the schema used
                            // for the later ones.
                            if (dtExtraHours == null || dtExtraHours.Rows.Count == 0)
                            {
                                dtExtraHours = dtExtraHours2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtExtraHours2.Rows.Count; j++)
                                {
                                    dtExtraHours.Rows.Add(dtExtraHours2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    // AO extra hours are added to the same dtExtraHours as the standard ones, so
                    // both extra-hours files receive the combined rows.
                    if (this.NameFileExtraHoursSapAO != "")
                    {
                        DataTable dtExtraHours2 = sap.getExtraHoursAO(idEmployee, startDate, endDate);
                        if (dtExtraHours2 != null && dtExtraHours2.Rows.Count > 0)
                        {
                            if (dtExtraHours == null || dtExtraHours.Rows.Count == 0)
                            {
                                dtExtraHours = dtExtraHours2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtExtraHours2.Rows.Count; j++)
                                {
                                    dtExtraHours.Rows.Add(dtExtraHours2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    // Exactly one movement source is used, in this order of precedence:
                    // MovimentsWithouTreatment first, then MovimentsByCreatedAt, and otherwise the
                    // plain range query on the previous day.
                    if (this.NameFileMoviments != "")
                    {
                        if (MovimentsWithouTreatment)
                        {
                            DataTable dtMoviments2 = sap.getMovimentsAll(idEmployee, startDate, endDate);
                            if (dtMoviments2 != null && dtMoviments2.Rows.Count > 0)
                            {
                                if (dtMoviments == null || dtMoviments.Rows.Count == 0)
                                {
                                    dtMoviments = dtMoviments2.Copy();
                                }
                                else
                                {
                                    for (int j = 0; j < dtMoviments2.Rows.Count; j++)
                                    {
                                        dtMoviments.Rows.Add(dtMoviments2.Rows[j].ItemArray);
                                    }
                                }
                            }
                        }
                        else if (MovimentsByCreatedAt)
                        {
                            // Created-at mode starts at 07:00 of the previous day and passes no
                            // end time. The midnight-to-midnight window is not used in this
                            // branch.
                            DateTime startDateCreatedAt = DateTime.Now.AddDays(-1);
                            startDateCreatedAt = new DateTime(startDateCreatedAt.Year, startDateCreatedAt.Month, startDateCreatedAt.Day, 7, 0, 0);
                            DataTable dtMoviments2 = sap.getMovimentsByCreatedDate(idEmployee, startDateCreatedAt);
                            if (dtMoviments2 != null && dtMoviments2.Rows.Count > 0)
                            {
                                if (dtMoviments == null || dtMoviments.Rows.Count == 0)
                                {
                                    dtMoviments = dtMoviments2.Copy();
                                }
                                else
                                {
                                    for (int j = 0; j < dtMoviments2.Rows.Count; j++)
                                    {
                                        dtMoviments.Rows.Add(dtMoviments2.Rows[j].ItemArray);
                                    }
                                }
                            }
                        }
                        else
                        {
                            DataTable dtMoviments2 = sap.getMoviments(idEmployee, startDate, endDate);
                            if (dtMoviments2 != null && dtMoviments2.Rows.Count > 0)
                            {
                                if (dtMoviments == null || dtMoviments.Rows.Count == 0)
                                {
                                    dtMoviments = dtMoviments2.Copy();
                                }
                                else
                                {
                                    for (int j = 0; j < dtMoviments2.Rows.Count; j++)
                                    {
                                        dtMoviments.Rows.Add(dtMoviments2.Rows[j].ItemArray);
                                    }
                                }
                            }
                        }
                    }
                    if (this.NameFileChangeScale != "")
                    {

                        // Scale changes and IDs are fetched per employee without any date range.
                        DataTable dtChangeScale2 = sap.getChangeScale(idEmployee);
                        if (dtChangeScale2 != null && dtChangeScale2.Rows.Count > 0)
                        {
                            if (dtChangeScale == null || dtChangeScale.Rows.Count == 0)
                            {
                                dtChangeScale = dtChangeScale2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtChangeScale2.Rows.Count; j++)
                                {
                                    dtChangeScale.Rows.Add(dtChangeScale2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    if (this.NameFileChangeSchedules != "")
                    {

                        DataTable dtChangeSchedule2 = sap.getChangeSchedule(idEmployee, startDate, endDate);
                        if (dtChangeSchedule2 != null && dtChangeSchedule2.Rows.Count > 0)
                        {
                            if (dtChangeSchedule == null || dtChangeSchedule.Rows.Count == 0)
                            {
                                dtChangeSchedule = dtChangeSchedule2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtChangeSchedule2.Rows.Count; j++)
                                {
                                    dtChangeSchedule.Rows.Add(dtChangeSchedule2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    if (this.NameFileIDs != "")
                    {

                        DataTable dtIDs2 = sap.getIDs(idEmployee);
                        if (dtIDs2 != null && dtIDs2.Rows.Count > 0)
                        {
                            if (dtIDs == null || dtIDs.Rows.Count == 0)
                            {
                                dtIDs = dtIDs2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtIDs2.Rows.Count; j++)
                                {
                                    dtIDs.Rows.Add(dtIDs2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    if (this.NameFileNightWork != "")
                    {

                        DataTable dtNightWork2 = sap.getNightWork(idEmployee, startDate, endDate);
                        if (dtNightWork2 != null && dtNightWork2.Rows.Count > 0)
                        {
                            if (dtNightWork == null || dtNightWork.Rows.Count == 0)
                            {
                                dtNightWork = dtNightWork2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtNightWork2.Rows.Count; j++)
                                {
                                    dtNightWork.Rows.Add(dtNightWork2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    if (this.NameFilePresences != "")
                    {

                        DataTable dtPresences2 = sap.getPresences(idEmployee, startDate, endDate);
                        if (dtPresences2 != null && dtPresences2.Rows.Count > 0)
                        {
                            if (dtPresences == null || dtPresences.Rows.Count == 0)
                            {
                                dtPresences = dtPresences2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtPresences2.Rows.Count; j++)
                                {
                                    dtPresences.Rows.Add(dtPresences2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                    if (this.NameFileVacations != "")
                    {

                        // Vacations are requested for the calendar year of the previous day. On a
                        // run on the first day of a year, that is the year that just ended.
                        DataTable dtVacations2 = sap.getVacations(idEmployee, startDate.Year);
                        if (dtVacations2 != null && dtVacations2.Rows.Count > 0)
                        {
                            if (dtVacations == null || dtVacations.Rows.Count == 0)
                            {
                                dtVacations = dtVacations2.Copy();
                            }
                            else
                            {
                                for (int j = 0; j < dtVacations2.Rows.Count; j++)
                                {
                                    dtVacations.Rows.Add(dtVacations2.Rows[j].ItemArray);
                                }
                            }
                        }
                    }
                }
                // Each generate call gets the full path made by joining the output folder, a
                // backslash and the configured name.
                if (this.NameFileAbsences != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of absences");
                    sap.generateFileAbsences(folderSAPOut + "\\" + this.NameFileAbsences, dtAbsences);
                }
                if (this.NameFileAbsencesSapAO != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of absences SAP AO");
                    // The "MM" and "yyyy" tokens in the AO file name become the current month and
                    // year, taken from now and not from the previous day. So a run on the first of
                    // a month names the file after the new month even though the data belongs to
                    // the old one. Any other "MM" or "yyyy" in the name is replaced as well.
                    sap.generateFileAbsencesAO(folderSAPOut + "\\" + this.NameFileAbsencesSapAO.Replace("MM", DateTime.Now.ToString("MM")).Replace("yyyy", DateTime.Now.ToString("yyyy")), dtAbsences);
                }
                if (this.NameFileExtraHours != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of extra hours");
                    sap.generateFileExtraHours(folderSAPOut + "\\" + this.NameFileExtraHours, dtExtraHours);
                }
                if (this.NameFileExtraHoursSapAO != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of extra hours SAP AO");
                    // Uses the same token replacement as the AO absence file name, with the
                    // combined extra-hours table.
                    sap.generateFileExtraHoursAO(folderSAPOut + "\\" + this.NameFileExtraHoursSapAO.Replace("MM", DateTime.Now.ToString("MM")).Replace("yyyy", DateTime.Now.ToString("yyyy")), dtExtraHours);
                }
                if (this.NameFileMoviments != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of moviments");
                    sap.generateFileMoviments(folderSAPOut + "\\" + this.NameFileMoviments, dtMoviments);
                }
                if (this.NameFileChangeScale != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of ChangeScale");
                    sap.generateFileChangeScale(folderSAPOut + "\\" + this.NameFileChangeScale, dtChangeScale);
                }
                if (this.NameFileChangeSchedules != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of ChangeSchedule");
                    sap.generateFileChangeSchedule(folderSAPOut + "\\" + this.NameFileChangeSchedules, dtChangeSchedule);
                }
                if (this.NameFileIDs != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of IDs");
                    sap.generateFileIDs(folderSAPOut + "\\" + this.NameFileIDs, dtIDs);
                }
                if (this.NameFileNightWork != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of NightWork");
                    sap.generateFileNightWork(folderSAPOut + "\\" + this.NameFileNightWork, dtNightWork);
                }
                if (this.NameFilePresences != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of Presences");
                    sap.generateFilePresences(folderSAPOut + "\\" + this.NameFilePresences, dtPresences);
                }
                if (this.NameFileVacations != "")
                {
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of Vacations");
                    sap.generateFileVacations(folderSAPOut + "\\" + this.NameFileVacations, dtVacations);
                }
            }
            catch (Exception ex)
            {

                // Errors are only logged, so the caller cannot tell that files were skipped. The
                // ClientId prefix appears only when UseCloud is set.
                Log.Error((UseCloud ? this.ClientId : "") + " Error processing Out Files", ex);
            }


        }

        /// <summary>
        /// Builds one Primavera table for all employees over a window of daysBack whole days that
        /// ends at yesterday 23:59:59. Extra hours become "H" rows. Absences and scheduled weekday
        /// vacations become "F" rows, and vacations always use code F50. The method returns true
        /// after the file is generated, and false if any exception occurs, in which case nothing is
        /// written. The finally block logs the finish time either way.
        /// </summary>
        private bool ProcessPrimaveraFiles(int daysBack, DataTable dtEmployees)
        {
            Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Start export Primavera files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            try
            {
                
                DataTable dt = new DataTable();

                dt.Columns.Add("HorasFaltas");
                dt.Columns.Add("Funcionario");
                dt.Columns.Add("Data");
                dt.Columns.Add("Codigo");
                dt.Columns.Add("Duracao");
                dt.Columns.Add("Horas");
                dt.Columns.Add("Subs.Alimentacao");
                dt.Columns.Add("Subs.Turno");
                dt.Columns.Add("ExcluiEstatisticas");
                dt.Columns.Add("ExcluiProcessamento");

                // Window example with daysBack 3: it starts at midnight three days ago and ends at
                // yesterday 23:59:59. With daysBack 0 it starts at today's midnight and ends one
                // second before that, so the end comes before the start.
                DateTime lastDay = DateTime.Now.AddDays(-daysBack);
                DateTime startDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, 0, 0, 0);
                DateTime endDate = startDate.AddDays(daysBack).AddSeconds(-1);

                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {

                    // subsAlim is reset for each employee, and every row below sets it again
                    // before writing it.
                    int subsAlim = 0;
                    String idEmployee = dtEmployees.Rows[i]["idEmployees"].ToString();
                    //Generate Extra Hours File
                    DataTable dtExtraHours = new DataTable();
                    // The dtExtraHours created just above is replaced at once by this query's
                    // result.
                    dtExtraHours = Logic.DbMethods.GetEmployeeDatePeriodExtraHours(idEmployee, startDate, endDate, "");
                    if (dtExtraHours != null && dtExtraHours.Rows.Count > 0)
                    {
                        for (Int32 j = 0; j < dtExtraHours.Rows.Count; j++)
                        {
                            // Rows whose rhEmployeeNumber is blank or only whitespace are skipped,
                            // and the same check is made for absences and vacations.
                            if(dtExtraHours.Rows[j]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                continue;
                            }

                            // Rows.Add() with no arguments appends an empty row. Its fields are
                            // then filled through the index of the last row.
                            dt.Rows.Add();
                            dt.Rows[dt.Rows.Count - 1]["HorasFaltas"] = "H";
                            dt.Rows[dt.Rows.Count - 1]["Funcionario"] = dtExtraHours.Rows[j]["rhEmployeeNumber"];
                            dt.Rows[dt.Rows.Count - 1]["Data"] = dtExtraHours.Rows[j]["date"];
                            dt.Rows[dt.Rows.Count - 1]["Codigo"] = dtExtraHours.Rows[j]["code"];
                            // For extra hours, Duracao is the quantity column's text as it stands.
                            // Absences and vacations instead compute hours and write them with a
                            // comma decimal.
                            dt.Rows[dt.Rows.Count - 1]["Duracao"] = dtExtraHours.Rows[j]["quantity"].ToString();
                            dt.Rows[dt.Rows.Count - 1]["Horas"] = "1";
                            dt.Rows[dt.Rows.Count - 1]["Subs.Alimentacao"] = "0";
                            dt.Rows[dt.Rows.Count - 1]["Subs.Turno"] = "0";
                            dt.Rows[dt.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                            dt.Rows[dt.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                        }
                    }
                    //Generate Absences File
                    DataTable dtAbsences = Logic.DbMethods.GetEmployeeDatePeriodAbsencesAll(idEmployee, startDate, endDate, true);
                    if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                    {
                        if (dtAbsences != null && dtAbsences.Rows.Count > 0)
                        {
                            for (Int32 j = 0; j < dtAbsences.Rows.Count; j++)
                            {

                                if(dtAbsences.Rows[j]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                                {
                                    continue;
                                }
                                dt.Rows.Add();
                                dt.Rows[dt.Rows.Count - 1]["HorasFaltas"] = "F";
                                dt.Rows[dt.Rows.Count - 1]["Funcionario"] = dtAbsences.Rows[j]["rhEmployeeNumber"];
                                // The absence row is dated with the absence's endDate.
                                dt.Rows[dt.Rows.Count - 1]["Data"] = dtAbsences.Rows[j]["endDate"];
                                dt.Rows[dt.Rows.Count - 1]["Codigo"] = dtAbsences.Rows[j]["codeReason"];

                                // The duration comes from the hours and minutes columns. For
                                // example, 7 and 30 give 7.5 hours, written "7,5", and 1 and 20
                                // give 1.333…, rounded to 1.33 and written "1,33". Replace turns a
                                // dot from the current culture's number format into a comma.
                                TimeSpan duration = new TimeSpan(Convert.ToInt32(dtAbsences.Rows[j]["hours"]), Convert.ToInt32(dtAbsences.Rows[j]["minutes"]), 0);
                                double duracao = duration.TotalHours;
                                duracao = System.Math.Round(duracao, 2);

                                dt.Rows[dt.Rows.Count - 1]["Duracao"] = duracao.ToString().Replace('.', ',');
                                dt.Rows[dt.Rows.Count - 1]["Horas"] = "1";
                                // The meal allowance depends only on the hours column. For
                                // example, 8 hours 0 minutes gives 1, and 7 hours 59 minutes gives
                                // 0.
                                if(Convert.ToInt32(dtAbsences.Rows[j]["hours"].ToString()) >= 8)
                                {
                                    subsAlim = 1;
                                }
                                else
                                {
                                    subsAlim = 0;
                                }
                                dt.Rows[dt.Rows.Count - 1]["Subs.Alimentacao"] = subsAlim.ToString();
                                dt.Rows[dt.Rows.Count - 1]["Subs.Turno"] = "0";
                                dt.Rows[dt.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                dt.Rows[dt.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                            }
                        }
                    }
                    //Generate Vacations File                
                    DataTable dtVacations = Logic.DbMethods.getEmployeeVacationsByPeriodToPrimavera(idEmployee, startDate, endDate);
                    if (dtVacations != null && dtVacations.Rows.Count > 0)
                    {
                        for (Int32 j = 0; j < dtVacations.Rows.Count; j++)
                        {
                            if (dtVacations.Rows[j]["rhEmployeeNumber"].ToString().Trim() == string.Empty)
                            {
                                continue;
                            }
                            
                            // Each vacation row produces at most one output row, dated at its
                            // startDate. numberDays only decides between a half day and a full
                            // day.
                            DateTime date = Convert.ToDateTime(dtVacations.Rows[j]["startDate"]);
                            double numberDays = Convert.ToDouble(dtVacations.Rows[j]["numberDays"]);

                            DataTable dtSchedule = new DataTable();
                            bool isAnnualScale, isTimeStamp;
                            // A row is written only when the employee has a schedule on that date,
                            // VerifyHolidays returns false, and the date is not a Saturday or
                            // Sunday. DayOfWeek.ToString gives the enum names, so the weekend
                            // check does not depend on culture.
                            if (Logic.Core.HasEmployeeSchedule(idEmployee, date, out dtSchedule, out isAnnualScale, out isTimeStamp))
                            {
                                if (!Logic.Core.VerifyHolidays(date, idEmployee)
                                && (!date.DayOfWeek.ToString().Equals("Saturday") && !date.DayOfWeek.ToString().Equals("Sunday")))
                                {
                                    dt.Rows.Add();
                                    dt.Rows[dt.Rows.Count - 1]["HorasFaltas"] = "F";
                                    dt.Rows[dt.Rows.Count - 1]["Funcionario"] = dtVacations.Rows[j]["rhEmployeeNumber"];
                                    // Unlike the other rows, this date is written with
                                    // DateTime.ToString, so its format follows the current
                                    // culture.
                                    dt.Rows[dt.Rows.Count - 1]["Data"] = date.ToString();
                                    dt.Rows[dt.Rows.Count - 1]["Codigo"] = "F50";

                                    // Only the time of day of the first schedule row's
                                    // minWorkHours is used. For example, 08:00 gives 8 and becomes
                                    // "4" for a half day, and 07:30 gives 7.5, or "3,75" for a
                                    // half day.
                                    DateTime dayDuration = Convert.ToDateTime(dtSchedule.Rows[0]["minWorkHours"]);
                                    TimeSpan duration = new TimeSpan(dayDuration.Hour, dayDuration.Minute, dayDuration.Second);
                                    double duracao = duration.TotalHours;
                                    if (numberDays < 1) duracao = duracao / 2;
                                    duracao = System.Math.Round(duracao, 2);

                                    dt.Rows[dt.Rows.Count - 1]["Duracao"] = duracao.ToString().Replace('.', ',');
                                    dt.Rows[dt.Rows.Count - 1]["Horas"] = "1";

                                    // The meal allowance here is set only when numberDays is at
                                    // least one full day.
                                    if (numberDays >= 1)
                                    {
                                        subsAlim = 1;
                                    }
                                    else
                                    {
                                        subsAlim = 0;
                                    }
                                    dt.Rows[dt.Rows.Count - 1]["Subs.Alimentacao"] = subsAlim.ToString();
                                    dt.Rows[dt.Rows.Count - 1]["Subs.Turno"] = "0";
                                    dt.Rows[dt.Rows.Count - 1]["ExcluiEstatisticas"] = "0";
                                    dt.Rows[dt.Rows.Count - 1]["ExcluiProcessamento"] = "0";
                                }
                            }
                        }
                    }
                }
                // One file holds every employee and every row kind. It is generated even when no
                // row was added.
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of moviments");
                primavera.generateFile(dt, PrimaveraFilename, PrimaveraFolderLocation);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? this.ClientId : "") + " Error processing Out Files", ex);
                return false;
            }
            finally
            {
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Finish export Primavera files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

        }

        /// <summary>
        /// Reads numberDaysBack from the service row and loads the employee list once, then runs
        /// the Drarilin export. If the export returns false, it waits one minute and tries again
        /// with the same employees, up to 20 more times. That is at most 21 attempts and about 20
        /// minutes during which the calling thread is blocked. An exception while reading the
        /// settings or the employees is logged with an empty prefix.
        /// </summary>
        private void ProcessExportFilesDrarilin(DataRow serviceRow)
        {
            try
            {
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Start export Drarilin files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                int countTrys = 0;
                int numberDaysBack = Convert.ToInt32(serviceRow["numberDaysBack"]);
                DataTable dtEmployees = GetEmployees(serviceRow);
                bool result = ProcessOutDrarilinFiles(this.FolderDrarilinExport, numberDaysBack, dtEmployees);
                while (result == false && countTrys < 20)
                {
                    System.Threading.Thread.Sleep(60000);
                    result = ProcessOutDrarilinFiles(this.FolderDrarilinExport, numberDaysBack, dtEmployees);
                    countTrys++;
                }
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Finish export Drarilin files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }

        /// <summary>
        /// Builds one row per movement, with device, card, entry/exit type, a yyMMdd date and an
        /// HHmmss time, and writes a single file at the Drarilin folder plus NameFileDrarilin. Any
        /// exception returns false, and ProcessExportFilesDrarilin then retries.
        /// </summary>
        private bool ProcessOutDrarilinFiles(String folderDrarilinExport, int daysBack, DataTable dtEmployees)
        {
            try
            {

                DataTable dt = new DataTable();
                dt.Columns.Add("device");
                dt.Columns.Add("card");
                dt.Columns.Add("entryExit");
                dt.Columns.Add("date");
                dt.Columns.Add("time");

                DateTime lastDay = DateTime.Now.AddDays(-daysBack);
                // The Drarilin window starts at 03:00, not midnight. With daysBack 1 it runs from
                // yesterday 03:00 to today 02:59:59, so clockings just after midnight belong to
                // the previous day.
                DateTime startDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, 3, 0, 0);
                DateTime endDate = startDate.AddDays(daysBack).AddSeconds(-1);

                for (int i = 0; i < dtEmployees.Rows.Count; i++)
                {
                    String idEmployee = dtEmployees.Rows[i]["idEmployees"].ToString();
                    DataTable dtMoviments;
                    if (MovimentsByCreatedAt)
                    {
                        // Created-at mode starts at 07:00 daysBack days ago and does not use the
                        // 03:00 window computed above.
                        DateTime startDateCreatedAt = DateTime.Now.AddDays(-daysBack);
                        startDateCreatedAt = new DateTime(startDateCreatedAt.Year, startDateCreatedAt.Month, startDateCreatedAt.Day, 7, 0, 0);
                        dtMoviments = drarilin.getMovimentsByCreatedDate(idEmployee, startDateCreatedAt);
                    }
                    else
                    {
                        dtMoviments = drarilin.getMoviments(idEmployee, startDate, endDate);
                    }

                    // A null movement table throws here, so this method returns false and its
                    // caller retries.
                    for (int j = 0; j < dtMoviments.Rows.Count; j++)
                    {
                        dt.Rows.Add();
                        dt.Rows[dt.Rows.Count - 1]["device"] = dtMoviments.Rows[j]["codeDevice"].ToString();
                        string rfidStr = "";
                        // Cards are looked up for each movement, and only the first card row is
                        // used. A number of "-1" counts as no card, and the card then becomes all
                        // zeros below.
                        DataTable dtCards = Logic.DbMethods.GetEmployeeRfidCards(idEmployee, true);
                        if (dtCards.Rows.Count > 0)
                        {
                            try
                            {
                                if (dtCards.Rows[0]["number"].ToString() != "-1")
                                {
                                    rfidStr = dtCards.Rows[0]["number"].ToString();
                                }
                            }
                            catch (Exception) { }
                        }

                        // With ConvertCardDrarilin set, the card number's hexadecimal bytes are
                        // reversed and read back as decimal. For example, 1193046 is hex 123456,
                        // which reverses to 563412 and is written as 5649426.
                        if (rfidStr.ToString() != "" && ConvertCardDrarilin)
                        {
                            // Convert to hex value                              
                            long result = long.Parse(rfidStr);
                            string hex = result.ToString("x");
                            string hexConvert = hex;
                            string rfid = "";

                            //revert
                            while ((hexConvert.Length > 0))
                            {
                                // An odd-length hex string gets a zero in front of its last
                                // remaining digit. For example, "abc" first yields "bc" and then
                                // "0a", giving "bc0a".
                                if (hexConvert.Length == 1)
                                {
                                    hexConvert = '0' + hexConvert;
                                }
                                rfid += hexConvert.Substring(hexConvert.Length - 2, 2);
                                hexConvert = hexConvert.Substring(0, hexConvert.Length - 2);
                            }
                            // A stored card number that is not numeric throws here. The whole
                            // Drarilin export then fails and is retried.
                            rfidStr = long.Parse(rfid, NumberStyles.HexNumber).ToString();
                        }

                        // The card is left-padded with zeros to at least 12 characters, so no card
                        // becomes "000000000000". Longer numbers are kept as they are.
                        while (rfidStr.Length < 12)
                        {
                            rfidStr = '0' + rfidStr;
                        }

                        dt.Rows[dt.Rows.Count - 1]["card"] = rfidStr;
                        // The entry/exit value is copied from the movement's movimentTypeDrarilin
                        // column without mapping.
                        dt.Rows[dt.Rows.Count - 1]["entryExit"] = dtMoviments.Rows[j]["movimentTypeDrarilin"].ToString();
                        dt.Rows[dt.Rows.Count - 1]["date"] = Convert.ToDateTime(dtMoviments.Rows[j]["date"]).ToString("yyMMdd");
                        dt.Rows[dt.Rows.Count - 1]["time"] = Convert.ToDateTime(dtMoviments.Rows[j]["date"]).ToString("HHmmss");
                    }
                }
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Generate file of moviments");
                drarilin.generateFileDrarilin(folderDrarilinExport + "\\" + NameFileDrarilin, dt);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? this.ClientId : "") + " Error processing Out Files", ex);
                return false;
            }
        }

        /// <summary>
        /// Sets the export window to run from midnight numberDaysBack days ago until now. When
        /// onlyFromLastExport is set and at least two task rows exist for the service name, the
        /// window becomes row 1's createdAt to row 0's createdAt. It may import movements first,
        /// runs the file export with or without network credentials, and records a service task
        /// only when the export returns true.
        /// </summary>
        private void ProcessExportFilesInfos(DataRow serviceRow)
        {
            try
            {
                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Start export InfosMULTI files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // idCloudService is the code passed to AddServiceTask after a successful export.
                String scheduleCode = serviceRow["idCloudService"].ToString();
                int numberDaysBack = Convert.ToInt32(serviceRow["numberDaysBack"]);
                DateTime date = DateTime.Now.AddDays(-numberDaysBack);
                DateTime startDate = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                DateTime endDate = DateTime.Now;
                String companyCode = serviceRow["companyCode"].ToString();

                if (Convert.ToBoolean(serviceRow["onlyFromLastExport"]) == true)
                {
                    DataTable dtAllTasks = Logic.DbMethods.GetCloudServiceTaskByName(serviceRow["name"].ToString());
                    // With fewer than two task rows, the default window from above is kept.
                    if (dtAllTasks != null && dtAllTasks.Rows.Count > 1)
                    {
                        startDate = Convert.ToDateTime(dtAllTasks.Rows[1]["createdAt"]);
                        endDate = Convert.ToDateTime(dtAllTasks.Rows[0]["createdAt"]);
                    }
                }

                Shared.Log.Debug(string.Format("{0} startDate: {1:yyyy-MM-dd HH:mm},  endDate: {2:yyyy-MM-dd HH:mm}", (UseCloud ? this.ClientId : ""), startDate, endDate));

                //import before export
                try
                {
                    if (ImportMovementsBeforeExport == true)
                    {
                        Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Need to import before export");
                        // The processing time is today's date joined with the service row's time
                        // text. The import runs only when the last import happened before that
                        // time today.
                        DateTime timeToProcess = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd ") + serviceRow["time"].ToString());
                        if(lastImportMovements < timeToProcess)
                        {
                            Shared.Log.Debug((UseCloud ? this.ClientId : "") + " last import was before the date of process, start import: " + lastImportMovements.ToString("yyyy-MM-dd HH:mm") + " " + timeToProcess.ToString("yyyy-MM-dd HH:mm"));
                            // The stamp is set before the import runs, so an import that throws is
                            // not repeated on later calls while the stamp is after the day's
                            // processing time.
                            lastImportMovements = DateTime.Now;
                            ImportMovements(1);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed import is logged, and the export still goes ahead.
                    Shared.Log.Error((UseCloud ? this.ClientId : "") + " ", ex);
                }

                if (this.NeedNetworkCredentials)
                {
                    // The share logged on to is the directory part of the service row's fileName.
                    String cmdPath = serviceRow["fileName"].ToString();
                    String pathCmd = Path.GetDirectoryName(cmdPath);
                    Shared.Log.Debug((UseCloud ? this.ClientId : "") + " trying to login in path: " + pathCmd);
                    using (var unc = new UNCAccessWithCredentials.UNCAccessWithCredentials())
                    {
                        if (unc.NetUseWithCredentials(pathCmd, NetworkCredentialsLogin, NetworkCredentialsDomain, NetworkCredentialsPassword))
                        {
                            Shared.Log.Debug((UseCloud ? this.ClientId : "") + " succes in login on folder");
                            // The raw fileName, with its date tokens still in it, is passed on,
                            // and ProcessInfosMULTIFiles resolves them.
                            if (ProcessInfosMULTIFiles(startDate, endDate, companyCode, GetEmployees(serviceRow), serviceRow["fileName"].ToString()))
                            {
                                Logic.DbMethods.AddServiceTask(scheduleCode, true);
                            }
                        }
                        else
                        {
                            // A failed logon only logs the error text: no file is written and no
                            // task is recorded.
                            Shared.Log.Debug((UseCloud ? this.ClientId : "") + " error in login on folder: " + unc.LastError.ToString());
                        }
                    }
                }
                else
                {
                    if (ProcessInfosMULTIFiles(startDate, endDate, companyCode, GetEmployees(serviceRow), serviceRow["fileName"].ToString()))
                    {
                        Logic.DbMethods.AddServiceTask(scheduleCode, true);
                    }

                }

                Shared.Log.Debug((UseCloud ? this.ClientId : "") + " Finish export InfosMULTI files " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
        }

        /// <summary>
        /// Writes one fixed-layout text line for each movement created within the window for the
        /// given employees. A line has "@", a terminal character, "0", B1 or B2, "1", a ten-digit
        /// yyMMddHHmm stamp, "0", "000000", a two-character company code and an employee number of
        /// at least five digits, so 30 characters for numbers up to five digits. It returns false
        /// without creating a file when the query returns null, and false on any exception,
        /// including one raised after the file has been created.
        /// </summary>
        private bool ProcessInfosMULTIFiles(DateTime startDate, DateTime endDate, String companyCode, DataTable dtEmployees, String fileName)
        {
            StreamWriter sw = null;
            try
            {
                DateTime now = DateTime.Now;
                List<string> idEmployees = new List<string>();
                foreach(DataRow row in dtEmployees.Rows)
                {
                    idEmployees.Add(row["idEmployees"].ToString());
                }
                // Tokens are replaced in order and case-sensitively, so "MM" becomes the month and
                // "mm" the minutes. For example, "MOV_yyyyMMdd_HHmm.txt" gets the current year,
                // month, day, hour and minute. The same letter pairs anywhere else in the path are
                // replaced too.
                fileName = fileName.Replace("yyyy", now.ToString("yyyy")).Replace("MM", now.ToString("MM")).Replace("dd", now.ToString("dd")).Replace("HH", now.ToString("HH")).Replace("mm", now.ToString("mm")).Replace("ss", now.ToString("ss"));

                // Movements are selected by their createdAt time, not by the clocking date.
                DataTable dtMoviments = Logic.DbMethods.GetMovimentsFromIntervalByCreatedAt(idEmployees, startDate, endDate);
                if (dtMoviments == null)
                    return false;

                // A name without a backslash is placed in InfosMULTIFolderLocation.
                if(!fileName.Contains("\\"))
                {
                    fileName = InfosMULTIFolderLocation + "\\" + fileName;
                }

                // The writer is closed when the method leaves, on success or failure.
                sw = File.CreateText(fileName);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dtMoviments.Rows.Count; i++)
                {
                    sb.Append("@");
                    // The terminal character is the first character of deviceNumber with its code
                    // raised by 16. For example, '1' (49) becomes 'A' (65) and '0' becomes '@'. An
                    // empty deviceNumber throws here.
                    char test = dtMoviments.Rows[i]["deviceNumber"].ToString()[0];
                    int convert = Convert.ToInt32(test);
                    convert = convert + 16;
                    test = Convert.ToChar(convert);
                    sb.Append(test); //TerminalInternID
                    sb.Append("0");
                    String movTypeId = dtMoviments.Rows[i]["movimentType"].ToString();
                    // Work entries, entries after a break and extra-hours entries are written as
                    // B1. Every other movement type is written as B2.
                    if (movTypeId == Oids.oidMovimentsTypeEntryWork || movTypeId == Oids.oidMovimentsTypeEntryAfterBreak || movTypeId == Oids.oidMovimentsTypeEntryExtraHours)
                    {
                        sb.Append("B1"); //NETWORK_Message
                    }
                    else
                    {
                        sb.Append("B2"); //NETWORK_Message
                    }
                    sb.Append("1");
                    DateTime date = Convert.ToDateTime(dtMoviments.Rows[i]["date"]);
                    // The stamp is two digits each for year, month, day, hour and minute, with no
                    // seconds.
                    sb.Append(string.Format("{0:yy}", date)); //STAMP_Year
                    sb.Append(string.Format("{0:MM}", date)); //STAMP_Month
                    sb.Append(string.Format("{0:dd}", date)); //STAMP_Day
                    sb.Append(string.Format("{0:HH}", date)); //STAMP_Hour
                    sb.Append(string.Format("{0:mm}", date)); //STAMP_Minutes
                    sb.Append("0");
                    sb.Append("000000"); //Number_of_batterie_changes
                    // The company code is cut or left-padded to exactly two characters. For
                    // example, "7" becomes "07", "1234" becomes "12" and an empty code becomes
                    // "00".
                    String companyCodeStr = companyCode;
                    if (companyCodeStr.Length > 2)
                    {
                        companyCodeStr = companyCodeStr.Substring(0, 2);
                    }
                    while (companyCodeStr.Length < 2)
                    {
                        companyCodeStr = "0" + companyCodeStr;
                    }
                    sb.Append(companyCodeStr);

                    int mecNumber = Convert.ToInt32(dtMoviments.Rows[i]["number"]);
                    // The format gives at least five digits. For example, 42 becomes "00042", and
                    // 123456 stays "123456", which makes the line longer.
                    String mecNumberFinal = mecNumber.ToString("#00000");

                    sb.Append(mecNumberFinal); //5 numeros max e fica alinhado a direita

                    // WriteLine writes the builder's text, and a new builder is started for the
                    // next line.
                    sw.WriteLine(sb);
                    sb = new StringBuilder("");
                }

                if (dtMoviments != null) dtMoviments.Dispose();
                if (sw != null) sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                Log.Error((UseCloud ? this.ClientId : "") + " Error processing Out Files", ex);
                return false;
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
    }
}
