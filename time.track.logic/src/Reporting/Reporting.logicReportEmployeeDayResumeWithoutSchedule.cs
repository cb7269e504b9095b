/*
 * Builds daily attendance report tables from clock movements. For each employee it reads
 * movements, collects each day's rows and pairs entries with exits, sums the paired time and adds
 * one row per day. The first class gets every employee's movements in one device-filtered query
 * and fills a result table and a parallel export table with as many movement columns as the
 * busiest day needs. The second class queries each employee separately, fills five fixed
 * entry/exit pairs and can add empty rows for days with no movements. Both consume rows as they
 * go, so an exit borrowed from the next day to close an open entry is not counted again.
 */
using time.track.logic;
using time.track.utils.Shared;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;

namespace Reporting
{
    /// <summary>
    /// Per-day report whose movements are restricted to the given devices, with a variable number
    /// of movement columns shared by the result and export tables.
    /// </summary>
    public class logicReportEmployeeDayResumeFilterByDevices
    {

        /// <summary>
        /// Iterates selectedIdEmployees, while listIdEmployees and listIdDevices are passed only to
        /// the database query. The three ref tables are always replaced with new ones, and the
        /// returned table is the same object as result. Any exception is logged and the tables are
        /// returned as far as they were filled.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, ArrayList selectedIdEmployees, string listIdEmployees, string listIdDevices, DateTime searchStart, DateTime searchStop,
                                            ref DataTable result, ref DataTable selectedEmployees, ref DataTable export)
        {

            // Cria uma tabela nova para o resultado 
            result = new DataTable();
            // The guid column links each result row to its movement list in dic, which is used to
            // fill the mov columns once their number is known. Column order must match the values
            // passed to result.Rows.Add.
            result.Columns.Add("guid", typeof(String));
            result.Columns.Add("idEmployees", typeof(String));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("rhEmployeeNumber", typeof(String));
            result.Columns.Add("name", typeof(String));
            result.Columns.Add("depName", typeof(String));
            result.Columns.Add("date", typeof(String));
            result.Columns.Add("weekDayName", typeof(String));
            result.Columns.Add("weekCalc", typeof(int));
            result.Columns.Add("efectiveHours", typeof(String));
            // Receives workday.TotalMinutes, so it holds minutes: 8h30 is stored as 510.
            result.Columns.Add("HoursEfectiveWork", typeof(float));

            // Cria uma tab especifica para exportação
            export = new DataTable();
            // Same data as result without guid, idEmployees and minutes. Rows are added to both
            // tables together, so row j of export matches row j of result, and the final fill loop
            // relies on that.
            export.Columns.Add("Número", typeof(int));
            export.Columns.Add("Número ERP", typeof(String));
            export.Columns.Add("Nome", typeof(String));
            export.Columns.Add("Departamento", typeof(String));
            export.Columns.Add("Data", typeof(String));
            export.Columns.Add("Dia da semana", typeof(String));
            export.Columns.Add("Semana", typeof(int));
            export.Columns.Add("Horas efetivas", typeof(String));

            // Cria um dic (guid , List<movimentos>) para alimentar as movimentações
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();

            // Cria uma tabela para guardar os colaboradores
            selectedEmployees = new DataTable();
            // Gets one row per employee that has at least one movement in the range. Employees
            // without movements never appear.
            selectedEmployees.Columns.Add("idEmployees", typeof(String));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(String));
            selectedEmployees.Columns.Add("depName", typeof(String));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(String));

            // On any failure the catch only logs, so callers can receive partly filled tables with
            // no exception raised.
            try
            {

                // Obter todos os empregados com as respectivas movimentações que possui no intervalo
                DataTable allLastMovimentsEmployees = pLogic.DbMethods.GetEmployeesMovimentsWithoutWorkCodeFromintervalAndFilterByDevices(listIdEmployees, listIdDevices, searchStart, searchStop,false);

                // Largest number of movement slots on any single day across all employees. It
                // decides how many mov and Movimento columns are added after the loops.
                int maxMov = 0;

                // Percorrer os empregados 
                foreach (System.String idEmployees in selectedIdEmployees)
                {
                    // The day cursor is reset for each employee and walks from searchStart up to,
                    // but not including, searchStop.
                    DateTime datemp = searchStart;
                    DateTime datefn = searchStop;

                    // Selecciona a aprtir da tabela global as dos employees actuais
                    DataRow[] alllastMovimentsEmployeesFilterTemp = allLastMovimentsEmployees.Select(string.Format("idEmployees = '{0}'", idEmployees));

                    // Employees listed in selectedIdEmployees but without rows in the query result
                    // are skipped entirely.
                    if (alllastMovimentsEmployeesFilterTemp.Length > 0 )
                    {

                        // Clone copies only the schema. Importing the matching rows gives this
                        // employee a private table, so rows can be removed as they are consumed
                        // without touching allLastMovimentsEmployees.
                        DataTable alllastMovimentsEmployeesFilter = allLastMovimentsEmployees.Clone();

                        foreach (DataRow row in alllastMovimentsEmployeesFilterTemp)
                        {
                            alllastMovimentsEmployeesFilter.ImportRow(row);
                        }


                        if (alllastMovimentsEmployeesFilter != null && alllastMovimentsEmployeesFilter.Rows.Count > 0)
                        {
                            // Identity fields are read from the employee's first movement row and
                            // reused on every day row.
                            string idEmp = alllastMovimentsEmployeesFilter.Rows[0]["idEmployees"].ToString();
                            int number = Convert.ToInt32(alllastMovimentsEmployeesFilter.Rows[0]["number"]);
                            string name = alllastMovimentsEmployeesFilter.Rows[0]["name"].ToString();
                            string depName = alllastMovimentsEmployeesFilter.Rows[0]["depName"].ToString();
                            string rhEmployeeNumber = alllastMovimentsEmployeesFilter.Rows[0]["rhEmployeeNumber"].ToString();

                            // Adiciona o employee a tabela que contendo os que existem na Tabela de resultados 
                            selectedEmployees.Rows.Add(idEmp, number, name, depName, rhEmployeeNumber);

                            // Percorre as datas alvo do estudo
                            while (datemp < datefn)
                            {
                                // for each day alllastMovimentsEmployeesFilterTemp
                                DataRow[] dr = alllastMovimentsEmployeesFilter.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(datemp), Utils.DateTimeToString(datemp.AddDays(1))));

                                // Days without movements produce no row in this report.
                                if (dr.Length > 0)
                                {

                                    // Variaveis
                                    string guidMovDay = Guid.NewGuid().ToString();
                                    // pos is the parity of the next slot in listMov: 0 expects an
                                    // entry and 1 an exit. Empty strings fill slots for missing
                                    // partners, so the list always alternates entry and exit.
                                    int pos = 0;
                                    List<String> listMov = new List<string>();
                                    TimeSpan workday = new TimeSpan();
                                    // The default DateTime marks that no entry is open. Time is
                                    // added only when an exit closes an entry that was actually
                                    // seen.
                                    DateTime entryInstant = new DateTime();

                                    // percorre as linhas desta tabela com o filtro !
                                    foreach (DataRow row in dr)
                                    {
                                        // Movimentos para contabiliza horas efectivas
                                        DateTime instant = Convert.ToDateTime(row["date"]);

                                        // Example: an entry at 08:00, an exit at 12:00, then an
                                        // exit at 17:00 gives ["08:00","12:00","","17:00"] with 4h
                                        // of work, because the second exit has no entry. Rows that
                                        // are neither entries nor exits leave pos unchanged but
                                        // are still removed.
                                        if ((pos % 2) == 0)
                                        {
                                            if (SharedUtils.IsEntryMovement(row["movimentType"].ToString(), false))
                                            { // entrada na posição PAR - OK 
                                                entryInstant = instant;
                                                listMov.Add(instant.ToString("HH:mm"));
                                                pos = 1;
                                            }
                                            else if (SharedUtils.IsExitMovement(row["movimentType"].ToString(), false))
                                            { // saida na posição PAR - NOK
                                                // An exit with no open entry is placed in the exit
                                                // slot after an empty entry slot and adds no time.
                                                entryInstant = new DateTime();
                                                listMov.Add("");
                                                listMov.Add(instant.ToString("HH:mm"));
                                                pos = 0;
                                            }
                                        }
                                        else
                                        { // pos IMPAR
                                            if (SharedUtils.IsEntryMovement(row["movimentType"].ToString(), false))
                                            {  // entrada na posição IMPAR - NOK
                                                entryInstant = instant;
                                                // Two entries in a row: an empty string closes the
                                                // earlier entry's exit slot. The new entry starts a
                                                // fresh pair, and the unmatched earlier entry
                                                // contributes no time.
                                                listMov.Add("");
                                                listMov.Add(instant.ToString("HH:mm"));
                                                pos = 1;
                                            }
                                            else if (SharedUtils.IsExitMovement(row["movimentType"].ToString(), false))
                                            { // saida a posição IMPAR - OK
                                                // Adds the span from the open entry to this exit,
                                                // for example 13:00 to 17:30 adds 4h30.
                                                if (entryInstant != new DateTime())
                                                {
                                                    workday += instant - entryInstant;
                                                }
                                                listMov.Add(instant.ToString("HH:mm"));
                                                pos = 0;
                                            }
                                        }

                                        // Remove row
                                        alllastMovimentsEmployeesFilter.Rows.Remove(row);

                                    }//foreach

                                    // The day ended with an open entry. If the first row selected
                                    // for the next day is an exit, it closes the pair across
                                    // midnight. Example: an entry at 22:00 and a next-day exit at
                                    // 06:00 adds 8h and shows "06:00*".
                                    if (pos == 1)
                                    {
                                        DataRow[] dr2 = alllastMovimentsEmployeesFilter.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(datemp.AddDays(1)), Utils.DateTimeToString(datemp.AddDays(2))));

                                        if (dr2.Length > 0 && (SharedUtils.IsExitMovement(dr2[0]["movimentType"].ToString(), false)))
                                        {
                                            DateTime instant = Convert.ToDateTime(dr2[0]["date"]);
                                            if (entryInstant != new DateTime())
                                            {
                                                workday += instant - entryInstant;
                                            }
                                            listMov.Add(instant.ToString("HH:mm") + "*");
                                            // The borrowed exit is removed so the next day does
                                            // not start with an unmatched exit.
                                            alllastMovimentsEmployeesFilter.Rows.Remove(dr2[0]);
                                        }
                                    }



                                    // Example: days with 4 and 6 slots give maxMov 6, so six
                                    // movement columns are added.
                                    if (listMov.Count > maxMov)
                                        maxMov = listMov.Count;


                                    // The guid is new for each day, so keys in dic do not collide.
                                    dic.Add(guidMovDay, listMov);

                                    // Export and result rows are added together to keep their row
                                    // indexes aligned. Worked time is formatted as hours and
                                    // minutes, so 8h30 shows as 08:30.
                                    export.Rows.Add(number, rhEmployeeNumber, name, depName, Utils.DateTimeToStringToShowToUser(datemp), Utils.GetWeekDayName(datemp, 0), Utils.GetWeekCalc(datemp), workday.ToString(@"hh\:mm"));
                                    result.Rows.Add(guidMovDay, idEmp, number, rhEmployeeNumber, name, depName, Utils.DateTimeToStringToShowToUser(datemp), Utils.GetWeekDayName(datemp, 0), Utils.GetWeekCalc(datemp), workday.ToString(@"hh\:mm"), workday.TotalMinutes);
                                }

                                // Cada dia incrementa 1 dia
                                datemp = datemp.AddDays(1);

                            } // while
                        }
                    }//if
                }//foreach

                // Columns are added only after all rows exist, because the count depends on every
                // day. They are untyped, and existing rows hold DBNull in them until filled below.
                for (int i = 0; i < maxMov; i++)
                {
                    result.Columns.Add("mov" + (i + 1));
                    export.Columns.Add("Movimento " + (i + 1));
                }

                // Uses the same index j for both tables, which relies on the rows having been
                // added in pairs.
                for (int j = 0; j < result.Rows.Count; j++)
                {
                    // A day with fewer movements than maxMov keeps DBNull in its remaining
                    // columns.
                    List<string> movList = dic[result.Rows[j]["guid"].ToString()];

                    for (int i = 0; i < movList.Count; i++)
                    {
                        result.Rows[j]["mov" + (i + 1)] = movList[i];
                        export.Rows[j]["Movimento " + (i + 1)] = movList[i];
                    }
                }





            }

            catch (Exception ex)
            {
                // Only the exception is logged. The method continues to the return.
                Log.Error("", ex);
            }
            // This is the same table object as the ref result parameter.
            return result;
        }
    }
    /// <summary>
    /// Per-day report with up to five fixed entry/exit pairs per day and optional rows for days
    /// without movements.
    /// </summary>
    public class logicReportEmployeeDayResumeWithoutSchedule
    {

        /// <summary>
        /// Queries movements separately for each employee. result and selectedEmployees are always
        /// replaced with new tables, and the returned table is the same object as result.
        /// </summary>
        public static DataTable ConsultData(time.track.logic.Logic pLogic, ArrayList selectedIdEmployees, DateTime searchStart, DateTime searchStop,
                                            ref DataTable result, ref DataTable selectedEmployees)
        {

            // Cria uma tabela nova para o resultado 
            result = new DataTable();
            result.Columns.Add("idEmployees", typeof(String));
            result.Columns.Add("number", typeof(int));
            result.Columns.Add("rhEmployeeNumber", typeof(String));
            result.Columns.Add("name", typeof(String));
            result.Columns.Add("depName", typeof(String));
            result.Columns.Add("date", typeof(String));
            result.Columns.Add("weekDayName", typeof(String));
            result.Columns.Add("weekCalc", typeof(int));
            // Ten fixed columns hold pairs 1 to 5. Movements beyond the fifth pair on a day are
            // not shown.
            result.Columns.Add("movEntry1", typeof(String));
            result.Columns.Add("movExit1", typeof(String));
            result.Columns.Add("movEntry2", typeof(String));
            result.Columns.Add("movExit2", typeof(String));
            result.Columns.Add("movEntry3", typeof(String));
            result.Columns.Add("movExit3", typeof(String));
            result.Columns.Add("movEntry4", typeof(String));
            result.Columns.Add("movExit4", typeof(String));
            result.Columns.Add("movEntry5", typeof(String));
            result.Columns.Add("movExit5", typeof(String));
            result.Columns.Add("efectiveHours", typeof(String));
            result.Columns.Add("HoursEfectiveWork", typeof(float));

            // Cria uma tabela para guardar os colaboradores
            selectedEmployees = new DataTable();
            // Gets one row per employee that has movements in the range.
            selectedEmployees.Columns.Add("idEmployees", typeof(String));
            selectedEmployees.Columns.Add("number", typeof(int));
            selectedEmployees.Columns.Add("name", typeof(String));
            selectedEmployees.Columns.Add("depName", typeof(String));
            selectedEmployees.Columns.Add("rhEmployeeNumber", typeof(String));

            try
            {

                // Percorrer os empregados 
                foreach (System.String idEmployees in selectedIdEmployees)
                {
                    DateTime datemp = searchStart;
                    DateTime datefn = searchStop;

                    // A fresh table for each employee over the whole interval. It is owned here,
                    // so consumed rows can be removed from it.
                    DataTable alllastMovimentsEmployeesFilter = pLogic.DbMethods.GetLastEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, searchStart, searchStop,false);

                    // Employees without any movement in the range get no rows, even when all days
                    // are requested in reports.
                    if (alllastMovimentsEmployeesFilter != null && alllastMovimentsEmployeesFilter.Rows.Count > 0)
                    {
                        string idEmp = alllastMovimentsEmployeesFilter.Rows[0]["idEmployees"].ToString();
                        int number = Convert.ToInt32(alllastMovimentsEmployeesFilter.Rows[0]["number"]);
                        string name = alllastMovimentsEmployeesFilter.Rows[0]["name"].ToString();
                        string depName = alllastMovimentsEmployeesFilter.Rows[0]["depName"].ToString();
                        string rhEmployeeNumber = alllastMovimentsEmployeesFilter.Rows[0]["rhEmployeeNumber"].ToString();

                        // Adiciona o employee a tabela que contendo os que existem na Tabela de resultados 
                        selectedEmployees.Rows.Add(idEmp, number, name, depName, rhEmployeeNumber);

                        // Percorre as datas alvo do estudo
                        while (datemp < datefn)
                        {
                            // for each day alllastMovimentsEmployeesFilterTemp
                            DataRow[] dr = alllastMovimentsEmployeesFilter.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(datemp), Utils.DateTimeToString(datemp.AddDays(1))));

                            if (dr.Length > 0)
                            {
                                // A year 2000 value means the slot was never set. The sums below
                                // check this before using a pair.
                                DateTime eD1 = new DateTime(2000, 1, 1);
                                DateTime sD1 = new DateTime(2000, 1, 1);
                                DateTime eD2 = new DateTime(2000, 1, 1);
                                DateTime sD2 = new DateTime(2000, 1, 1);
                                DateTime eD3 = new DateTime(2000, 1, 1);
                                DateTime sD3 = new DateTime(2000, 1, 1);
                                DateTime eD4 = new DateTime(2000, 1, 1);
                                DateTime sD4 = new DateTime(2000, 1, 1);
                                DateTime eD5 = new DateTime(2000, 1, 1);
                                DateTime sD5 = new DateTime(2000, 1, 1);
                                string str_eD1 = "";
                                string str_sD1 = "";
                                string str_eD2 = "";
                                string str_sD2 = "";
                                string str_eD3 = "";
                                string str_sD3 = "";
                                string str_eD4 = "";
                                string str_sD4 = "";
                                string str_eD5 = "";
                                string str_sD5 = "";

                                // State machine: 0 means nothing recorded yet, an odd value 2k-1
                                // means entry k is waiting for its exit, and an even value 2k
                                // means exit k has been recorded. Example: entries at 08:00 and
                                // 13:00 with exits at 12:00 and 17:00 move the state 0→1→2→3→4 and
                                // give 8h.
                                int type = 0;

                                // percorre as linhas deste empregado, na tabela com o filtro !
                                foreach (DataRow row in dr)
                                {
                                    // Movimentos para contabiliza horas efectivas
                                    DateTime instant = Convert.ToDateTime(row["date"]);
                                    string movementType = row["movimentType"].ToString();
                                    if (SharedUtils.IsEntryMovement(movementType, false))
                                    {
                                        switch (type)
                                        {
                                            case 0:
                                                eD1 = instant;
                                                str_eD1 = instant.ToString("HH:mm");
                                                type = 1;
                                                break;
                                            // A second entry while entry 1 is still open moves on
                                            // to pair 2. The exit of pair 1 stays blank and pair 1
                                            // adds no time.
                                            case 1:
                                            case 2:
                                                eD2 = instant;
                                                str_eD2 = instant.ToString("HH:mm");
                                                type = 3;
                                                break;
                                            case 3:
                                            case 4:
                                                eD3 = instant;
                                                str_eD3 = instant.ToString("HH:mm");
                                                type = 5;
                                                break;
                                            case 5:
                                            case 6:
                                                eD4 = instant;
                                                str_eD4 = instant.ToString("HH:mm");
                                                type = 7;
                                                break;
                                            case 7:
                                            case 8:
                                                eD5 = instant;
                                                str_eD5 = instant.ToString("HH:mm");
                                                type = 9;
                                                break;
                                            // At state 9 or 10, further entries are ignored.
                                            default:
                                                break;
                                        }
                                    }
                                    else if (SharedUtils.IsExitMovement(movementType, false))
                                    {
                                        switch (type)
                                        {
                                            // An exit with no prior entry fills sD1 and moves to
                                            // state 2, so pair 1 has only an exit and adds no
                                            // time.
                                            case 0:
                                            case 1:
                                                sD1 = instant;
                                                str_sD1 = instant.ToString("HH:mm");
                                                type = 2;
                                                break;
                                            // An exit right after exit 1 is stored as exit 2 with
                                            // no entry 2, so that pair is shown but not summed.
                                            case 2:
                                            case 3:
                                                sD2 = instant;
                                                str_sD2 = instant.ToString("HH:mm");
                                                type = 4;
                                                break;
                                            case 4:
                                            case 5:
                                                sD3 = instant;
                                                str_sD3 = instant.ToString("HH:mm");
                                                type = 6;
                                                break;
                                            case 6:
                                            case 7:
                                                sD4 = instant;
                                                str_sD4 = instant.ToString("HH:mm");
                                                type = 8;
                                                break;
                                            case 8:
                                            case 9:
                                                sD5 = instant;
                                                str_sD5 = instant.ToString("HH:mm");
                                                type = 10;
                                                break;
                                            // At state 10, further exits are ignored.
                                            default:
                                                break;
                                        }
                                    }

                                    // Remove row
                                    alllastMovimentsEmployeesFilter.Rows.Remove(row);

                                }

                                // If gived an error we try to get the next exit movement and put * in the end
                                if (type == 1 || type == 3 || type == 5 || type == 7 || type == 9)
                                {
                                    // An odd state means the day ended with an open entry. The
                                    // first row selected for the next day is checked, and if it is
                                    // an exit it closes that entry with "*".
                                    DataRow[] dr2 = alllastMovimentsEmployeesFilter.Select(string.Format("date >= '{0}' AND date < '{1}' ", Utils.DateTimeToString(datemp.AddDays(1)), Utils.DateTimeToString(datemp.AddDays(2))));

                                    if (dr2.Length > 0 && (SharedUtils.IsExitMovement(dr2[0]["movimentType"].ToString(), false)))
                                    {
                                        DateTime instant = Convert.ToDateTime(dr2[0]["date"]);
                                        // Only odd states reach here, so each one fills the exit
                                        // of the pair that is currently open. For example, state 3
                                        // fills sD2 and moves to 4.
                                        switch (type)
                                        {
                                            case 0:
                                            case 1:
                                                sD1 = instant;
                                                str_sD1 = instant.ToString("HH:mm") + "*";
                                                type = 2;
                                                break;
                                            case 2:
                                            case 3:
                                                sD2 = instant;
                                                str_sD2 = instant.ToString("HH:mm") + "*";
                                                type = 4;
                                                break;
                                            case 4:
                                            case 5:
                                                sD3 = instant;
                                                str_sD3 = instant.ToString("HH:mm") + "*";
                                                type = 6;
                                                break;
                                            case 6:
                                            case 7:
                                                sD4 = instant;
                                                str_sD4 = instant.ToString("HH:mm") + "*";
                                                type = 8;
                                                break;
                                            case 8:
                                            case 9:
                                                sD5 = instant;
                                                str_sD5 = instant.ToString("HH:mm") + "*";
                                                type = 10;
                                                break;
                                            default:
                                                break;
                                        }
                                        // The borrowed exit is removed so the next day does not
                                        // count it again.
                                        alllastMovimentsEmployeesFilter.Rows.Remove(dr2[0]);
                                    }
                                }

                                // A day whose rows are all neither entries nor exits leaves the
                                // state at 0. It then produces no row, and the empty-day row below
                                // is not added either.
                                if (type > 0)
                                {
                                    TimeSpan workday = new TimeSpan();
                                    // Pair k counts only once the state has reached its exit and
                                    // both of its ends are set. Across midnight, an entry at 22:00
                                    // and an exit at 06:00 the next day still give a positive 8h.
                                    if (type >= 2 && eD1.Year != 2000 && sD1.Year != 2000) { workday += sD1 - eD1; }
                                    if (type >= 4 && eD2.Year != 2000 && sD2.Year != 2000) { workday += sD2 - eD2; }
                                    if (type >= 6 && eD3.Year != 2000 && sD3.Year != 2000) { workday += sD3 - eD3; }
                                    if (type >= 8 && eD4.Year != 2000 && sD4.Year != 2000) { workday += sD4 - eD4; }
                                    if (type >= 10 && eD5.Year != 2000 && sD5.Year != 2000) { workday += sD5 - eD5; }

                                    // Values follow the column order defined above, ending with
                                    // the hh:mm text and the total minutes.
                                    result.Rows.Add(idEmp, number, rhEmployeeNumber, name, depName, Utils.DateTimeToStringToShowToUser(datemp), Utils.GetWeekDayName(datemp, 0), Utils.GetWeekCalc(datemp), str_eD1, str_sD1, str_eD2, str_sD2, str_eD3, str_sD3, str_eD4, str_sD4, str_eD5, str_sD5, workday.ToString(@"hh\:mm"), workday.TotalMinutes);
                                }
                            }
                            else if (pLogic.Parameters.ParametersDto.AllDaysInReports)
                            {
                                // When the all-days parameter is on, a day with no movements gets
                                // a row with empty slots, 00:00 and 0 minutes.
                                result.Rows.Add(idEmp, number, rhEmployeeNumber, name, depName, Utils.DateTimeToStringToShowToUser(datemp), Utils.GetWeekDayName(datemp, 0), Utils.GetWeekCalc(datemp), "", "", "", "", "", "", "", "", "", "", "00:00", 0);
                            }

                            // Cada dia incrementa 1 dia
                            datemp = datemp.AddDays(1);

                        } // while
                    }
                }//foreach
            }
            catch (Exception ex)
            {
                // Only logs the exception. Whatever was added before the failure is returned.
                Log.Error("", ex);
            }
            // This is the same table object as the ref result parameter.
            return result;
        }
    }
}
