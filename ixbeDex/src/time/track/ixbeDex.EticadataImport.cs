/*
 * Keeps local work tasks, worked hours and employees in step with an ERP reached over REST, all
 * inside CheckImportEticadata. Each cycle takes at most one of two branches. With the work-order
 * URLs set, it imports work sheets as tasks with phase sectors, then pushes phase states and
 * closing costs back. Otherwise, with the project URLs set, it imports projects and their lines as
 * tasks with cost centres and zones, and sends validated entry/exit pairs as worked hours. An
 * employee import follows on its own timer, and EscapeFilterValue quotes text placed in
 * DataTable.Select filters. Every ERP call replays the shared cookies field, renewed by a login
 * plus company-open pair when absent or older than nine minutes, while lastEticadataUpdate,
 * lastEticadataLogin and the import timestamps carry state from one cycle to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using time.track.logic;
using time.track.utils;
using ixbeDex.Models;
using Utils = time.track.logic.Utils;

namespace time.track
{
    partial class ixbeDex
    {
        /// <summary>
        /// Runs one sync cycle against the ERP REST endpoints. The work-order branch and the GOP
        /// project branch are exclusive: GOP runs only when the work-order URLs are not all
        /// configured. The employee import below is checked independently of both. Any exception
        /// ends the whole cycle in the catch below.
        /// </summary>
        private void CheckImportEticadata()
        {
            try
            {
                // The client id is prefixed only when UseCloud is set; otherwise the prefix is an
                // empty string. Every log call in this method builds its text with the same
                // prefix, so log lines of one client share a common start in cloud mode.
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Start CheckImportEticadata: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                // The work-order branch needs all fifteen settings non-empty: six endpoint URLs,
                // the logout URL, the five login values and the three company values. If any one
                // of them is empty, control falls through to the project branch test, which needs
                // its own set of URLs plus the same login and company values.
                if (URLLogin != "" && URLOpenCompany != "" && URLGetTasks != "" && URLGetTasksByID != "" && URLUpdateState != "" && URLFinish != "" &&
                    EticadataLogin != "" && EticadataPassword != "" && EticadataLanguage != "" && EticadataServer != "" && EticadataSystem != "" &&
                    EticadataCompany != "" && EticadataExercise != "" && EticadataSection != "" && URLLogout != "")
                {
                    // Logs the since-window that the movement and last-sector queries further down
                    // use. The window is only moved forward at the very end of this branch, so a
                    // cycle that ends in the catch block keeps the old value for the next attempt.
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " eticadata process: " + lastEticadataUpdate.ToString());

                    // since days, update DB table "TaskManagement", set "active" to false
                    if (lastUpdateTaskDisable.Date <= DateTime.Now.Date)
                    {
                        // Tasks created before now minus the configured number of months are set
                        // inactive. For example, with the parameter at 6, every task created more
                        // than six months before this moment loses its active flag, whatever its
                        // state in the ERP.
                        Logic.DbMethods.UpdateTaskManagementActiveByCreatedAt(false, DateTime.Now.AddMonths(-Logic.Parameters.ParametersDto.NumberOfMonthsToKeepInEticadataTasksIntegration));
                        // Stamping tomorrow's time makes the date test above false for the rest of
                        // today, so the deactivation runs at most once per calendar day, on the
                        // first cycle of this branch after midnight.
                        lastUpdateTaskDisable = DateTime.Now.AddDays(1);
                    }

                    // do login if need
                    if (cookies == null || lastEticadataLogin.AddMinutes(9) < DateTime.Now)
                    {
                        // Entered when no session cookies are held or the last login is more than
                        // nine minutes old. A login at 10:00 is reused by every cycle up to 10:09
                        // and replaced on the first cycle after that, so the session is renewed
                        // well before any cycle that runs less often would notice.
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " need to do login in eticadata");

                        // Cleared first, so a login that throws leaves cookies null and forces a
                        // new login on the next cycle.
                        cookies = null;

                        // do login
                        RestClient loginClient = new RestClient(URLLogin);
                        // The login is a POST whose JSON body carries the user, password,
                        // language, server and system settings. Its reply must be JSON, and the
                        // cookies it sets become the session for every later request of this and
                        // the following cycles.
                        var loginRequest = new RestRequest(Method.POST);
                        // Redirects are not followed so the session cookies are read from the
                        // login response itself.
                        loginClient.FollowRedirects = false;
                        loginRequest.AddHeader("content-type", "application/json; charset=UTF-8");
                        loginRequest.AddJsonBody(new
                        {
                            sUserName = EticadataLogin,
                            sPassword = EticadataPassword,
                            sLanguage = EticadataLanguage,
                            sServer = EticadataServer,
                            sSystem = EticadataSystem
                        });

                        // RestSharp's Execute returns a response object instead of throwing on an
                        // HTTP error status, so a rejected login does not stop here; it only
                        // surfaces when the body is parsed below or when later calls run with
                        // whatever cookies came back.
                        IRestResponse loginResponse =  loginClient.Execute(loginRequest);
                        // Stamped before the body is parsed. If parsing throws, cookies are still
                        // null, so the next cycle logs in again regardless of this time.
                        lastEticadataLogin = DateTime.Now;

                        // JObject.Parse throws on an empty or non-JSON body, which ends the cycle.
                        JObject loginResult = JObject.Parse(loginResponse.Content);

                        // read the cookies from the response to fwd to next requests
                        IList<RestResponseCookie> loginResponseCookies = loginResponse.Cookies;
                        // Stored in the shared cookies field, which is replayed on every later
                        // request of this cycle and of later cycles until the next login replaces
                        // it.
                        cookies = loginResponse.Cookies;

                        // open company
                        RestClient ApiClient = new RestClient(URLOpenCompany);
                        // Opening the company is a second POST that replays the login cookies and
                        // names the company, exercise and section from the settings.
                        // ACTIVATE_CACHE and FORCE_OPEN are sent as the strings "true" and
                        // "false", not as JSON booleans.
                        var request1 = new RestRequest(Method.POST);
                        request1.AddHeader("content-type", "application/json; charset=UTF-8");
                        // send cookies from previous call
                        foreach (RestResponseCookie item in cookies)
                        {
                            // Each stored cookie is sent back by name and value only; the domain,
                            // path and expiry of the stored cookies are not passed on.
                            request1.AddCookie(item.Name, item.Value);
                        }
                        request1.AddJsonBody(new
                        {
                            ACTIVATE_CACHE = "true",
                            FORCE_OPEN = "false",
                            sEmpresa = EticadataCompany,
                            sExercicio = EticadataExercise,
                            sSeccao = EticadataSection
                        });
                        // If the reply parsed next is not JSON, the cycle ends with cookies
                        // already set and lastEticadataLogin fresh, so the following cycles reuse
                        // this session without reopening the company until nine minutes have
                        // passed.
                        IRestResponse response1 = ApiClient.Execute(request1);
                        // The company and exercise must be opened in the session before the task
                        // list is requested with the same cookies.
                        JObject openCompanyResult = JObject.Parse(response1.Content);
                    }

                    // getTasks
                    RestClient client = new RestClient(URLGetTasks);
                    // The work-sheet list is fetched with a GET carrying only the session cookies.
                    // It runs on every cycle of this branch, not only after a login, so the import
                    // below sees the ERP's current list each time.
                    var request = new RestRequest(Method.GET);
                    request.AddHeader("content-type", "application/json; charset=UTF-8");
                    // send cookies from previous call
                    foreach (RestResponseCookie item in cookies)
                    {
                        // When this cycle did not log in, these are the cookies of the last login,
                        // at most nine minutes old.
                        request.AddCookie(item.Name, item.Value);
                    }
                    // The reply must be a JSON array. Each element is deserialized as a JSON
                    // object and turned back into text so it can be parsed as a dynamic JObject
                    // inside the loop; a body that is not an array throws and ends the cycle.
                    IRestResponse tasksResponse = client.Execute(request);
                    // proccess list of tasks
                    List<Object> listTasks = JsonConvert.DeserializeObject<List<Object>>(tasksResponse.Content);
                    // Items are handled in the order the ERP returns them. An exception on one
                    // item ends the whole cycle, so items after it wait for the next cycle while
                    // those before it have already been written to the database.
                    for (int i = 0; i < listTasks.Count; i++)
                    {
                        // Dynamic member access on a JObject yields null for a property the item
                        // lacks, so a missing text field below arrives as null rather than
                        // throwing.
                        dynamic task = JObject.Parse(listTasks[i].ToString());
                        // Section, exercise, number and document abbreviation together form the
                        // key that identifies a work sheet locally; the four strOri/intOri fields
                        // form the key of the document it came from and are stored with the task
                        // as its parent key.
                        string codSection = task.strCodSeccao;
                        string codExercise = task.strCodExercicio;
                        string number = task.strNumero;
                        string abbrevTpDoc = task.strAbrevTpDoc;
                        string codSectionParent = task.strOriCodSeccao;
                        string codExerciseParent = task.strOriCodExercicio;
                        string numberParent = task.intOriNumero;
                        string abbrevTpDocParent = task.strOriAbrevTpDoc;
                        string desc = task.strObs;
                        
                        // Each CA_faseN flag says whether phase N applies to the work sheet. The
                        // ten flags decide which of the ten sector blocks after the task insert
                        // run, and every dependency check inside those blocks reads them as well.
                        bool CA_fase1 = Convert.ToBoolean(task.CA_fase1);
                        // fase2
                        bool CA_fase2 = Convert.ToBoolean(task.CA_fase2);
                        // fase3
                        bool CA_fase3 = Convert.ToBoolean(task.CA_fase3);
                        // fase4
                        bool CA_fase4 = Convert.ToBoolean(task.CA_fase4);
                        // fase5
                        bool CA_fase5 = Convert.ToBoolean(task.CA_fase5);
                        // fase6
                        bool CA_fase6 = Convert.ToBoolean(task.CA_fase6);
                        // fase7
                        bool CA_fase7 = Convert.ToBoolean(task.CA_fase7);
                        // fase8
                        bool CA_fase8 = Convert.ToBoolean(task.CA_fase8);
                        // fase9
                        bool CA_fase9 = Convert.ToBoolean(task.CA_fase9);
                        // fase10
                        bool CA_fase10 = Convert.ToBoolean(task.CA_fase10);

                        // The opening date is compared with the same month cutoff used by the
                        // daily deactivation. A value that Convert.ToDateTime cannot read throws
                        // and ends the cycle.
                        DateTime dtmAbertura = Convert.ToDateTime(task.dtmAbertura);
                        string codCliente = task.codCliente;
                        // Only a null client name selects the key-based description below; an
                        // empty name still takes the other path, so exercise "E1" with client name
                        // "" gives the description "E1 - ".
                        string nomeCliente = task.nomeCliente;
                        // An empty CA_suspenso counts as not suspended.
                        bool closed = task.CA_suspenso.ToString() != "" ? Convert.ToBoolean(task.CA_suspenso) : false;
                        string CA_motivoSuspensao = task.CA_motivoSuspensao;

                        // Only work sheets opened inside the same window are imported, so tasks
                        // older than the deactivation cutoff are not recreated.
                        if (dtmAbertura >= DateTime.Now.AddMonths(-Logic.Parameters.ParametersDto.NumberOfMonthsToKeepInEticadataTasksIntegration))
                        {
                            // Reloaded for every listed task, so tasks inserted earlier in this
                            // loop count for both the code number and the duplicate check.
                            DataTable dtAllTaskManagement = Logic.DbMethods.getAllTaskManagement("", true, Oids.oidUsers, true, false, false);
                            // Next code is the code of the most recently created task plus one,
                            // e.g. newest code 157 gives 158. With no tasks the code is 100.
                            int codeNumber = 100;
                            // A null table is treated like an empty one, leaving the code at its
                            // starting value.
                            if (dtAllTaskManagement != null && dtAllTaskManagement.Rows.Count > 0)
                            {
                                // The newest row is chosen by creation time, not by the largest
                                // code: if the newest task has code 90 and an older one has 157,
                                // the next code is 91.
                                DataTable dt = Utils.OrderDataTable(dtAllTaskManagement, "createdAt DESC");
                                // The code column goes through Convert.ToInt32, so a newest task
                                // whose code is not a whole number throws and ends the cycle.
                                if (dt != null && dt.Rows.Count > 0) codeNumber = Convert.ToInt32(dt.Rows[0]["code"]) + 1;
                            }

                            // get taskManagement with codSection, codExercise, number and abbrevTpDoc == folha obra
                            DataRow[] rowTask =
                                    dtAllTaskManagement.Select(string.Format("codSeccao = '{0}' " +
                                                                         "AND codExercicio = '{1}' " +
                                                                         "AND numDoc = '{2}' " +
                                                                         "AND tipoDoc = '{3}'",
                                        EscapeFilterValue(codSection), EscapeFilterValue(codExercise), EscapeFilterValue(number), EscapeFilterValue(abbrevTpDoc)));

                            // when is new task
                            if (rowTask.Length == 0)
                            {
                                // No local task shares all four key values with this work sheet,
                                // so it is created. The values are compared as text inside quoted
                                // filter literals, after EscapeFilterValue has doubled any single
                                // quotes in them.
                                Shared.Log.Debug((UseCloud ? ClientId : "") + 
                                    " new task, codSeccao: " + codSection
                                    + ", codExercicio: " + codExercise
                                    + ", numDoc: " + number
                                    + ", tipoDoc: " + abbrevTpDoc + " ");
                                // get stdUnit
                                DataTable stdUnit = Logic.DbMethods.getAllTaskManagementUnits();
                                // Creates the default unit when none exists, because the task
                                // insert below reads the first unit row.
                                if (stdUnit != null && stdUnit.Rows.Count == 0)
                                    {
                                        // The default unit is named with the literal "Padrão", and
                                        // the table is read again so that the new row and its id
                                        // are available to the insert below.
                                        Logic.DbMethods.addTaskManagementUnits("Padrão");
                                    stdUnit = Logic.DbMethods.getAllTaskManagementUnits();
                                }
                                
                                // Without a client name the description is the key joined by ';',
                                // e.g. "S1;FO;EX1;12". Otherwise it is the exercise and the client
                                // name with quotes removed.
                                string strDescriptionFile = (nomeCliente == null) ? codSection + ";" + abbrevTpDoc + ";" + codExercise + ";" + number : codExercise + " - " + nomeCliente.Replace("'","");
                                // Passing "-1" as the id asks AddOrUpdateTaskManagement to insert,
                                // and the call returns the new id or "-1". The task gets the
                                // computed code, the description built above, the standard task
                                // profile, the first unit row, the default cost centre, the ERP
                                // remark with quotes stripped, today's date without time, the
                                // work-sheet key, the parent key, and false for sendedEticadata so
                                // the closing step below can pick it up later.
                                string idMainTaskManagement2 = Logic.DbMethods.AddOrUpdateTaskManagement("-1",
                                                                                                        codeNumber.ToString(),
                                                                                                        strDescriptionFile,
                                                                                                        /* Standard */ Oids.oidTaskManagementProfileTask,
                                                                                                        1,
                                                                                                        "", "", "",
                                                                                                        /* Unit */ stdUnit.Rows[0]["idTaskManagementUnits"].ToString(),
                                                                                                        0, 0, 0, 0,
                                                                                                        /*entidade padrão*/Oids.oidCostCenter,
                                                                                                        "",
                                                                                                        /*desc*/ (desc ?? "").Replace("'", ""),
                                                                                                        /*creation*/ DateTime.Now.Date,
                                                                                                        "", "", null, "", "",
                                                                                                        /*eticadataSection*/ codSection,
                                                                                                        /*eticadataExercise*/ codExercise,
                                                                                                        /*eticadataNumber*/ number,
                                                                                                        /*eticadataAbbrevTpDoc*/ abbrevTpDoc,
                                                                                                        /*eticadataSectionParent*/ codSectionParent,
                                                                                                        /*eticadataExerciseParent*/ codExerciseParent,
                                                                                                        /*eticadataIntNumeroParent*/ numberParent,
                                                                                                        /*eticadataAbbrevTpDocParent*/ abbrevTpDocParent,
                                                                                                        /*sendedEticadata*/ false);
                                // "-1" means the insert failed, so no phases are attached.
                                if (idMainTaskManagement2 != "-1")
                                {
                                    // Loaded once per task. Each phase flag 1 to 10 maps to the
                                    // sector whose "number" matches.
                                    DataTable dtSectors = Logic.DbMethods.GetSectors("", -1);
                                    // For each flagged phase the matching sector is attached.
                                    // addSector becomes false when any sector it depends on
                                    // (idSectorsMain) is itself a flagged phase. For example,
                                    // phase 3 depending on sector 2 with both flags set is
                                    // attached with addSector false. Dependencies on sectors
                                    // numbered outside 1 to 10 are ignored. The same block repeats
                                    // for phases 2 to 10.
                                    if (CA_fase1)
                                    {
                                        // Phase 1 maps to the sector whose number column is 1. If
                                        // no such sector exists, the flag is ignored and nothing
                                        // is attached for this phase.
                                        DataRow[] sector = dtSectors.Select("number = 1");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            // GetSectorsDependent returns rows whose idSectorsMain
                                            // column names another sector. Each of these rows is
                                            // resolved against the sector list loaded once above.
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                // A dependency whose sector is not in the loaded
                                                // list yields no match and is passed over without
                                                // changing addSector.
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    // The number of the sector depended on picks which
                                                    // phase flag is consulted; a number outside 1 to 10
                                                    // matches no case.
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    // Every case can only clear addSector and never sets
                                                    // it back, so the order of the dependency rows does
                                                    // not change the result, and one flagged dependency
                                                    // is enough.
                                                    switch (dependentNumber)
                                                    {
                                                        // Inside the phase 1 block CA_fase1 is known to be
                                                        // true, so a sector listed as depending on itself
                                                        // always ends with addSector false.
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // The sector is attached with phase number 1 as the
                                            // third argument, false as the fourth (as in every
                                            // block), and the computed addSector last. The call
                                            // runs whether addSector ended true or false; only the
                                            // last argument differs.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 1, false, addSector);
                                        }
                                    }

                                    // The phase blocks run independently and in order 1 to 10, so
                                    // a work sheet with phases 1 and 2 flagged gets two sector
                                    // rows, attached in that order.
                                    if (CA_fase2)
                                    {
                                        // If several sectors share number 2, only the first row
                                        // returned by Select is used; every other block takes the
                                        // first row the same way.
                                        DataRow[] sector = dtSectors.Select("number = 2");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            // Dependencies are read from the database once per
                                            // flagged phase, so a work sheet with all ten flags
                                            // set makes ten GetSectorsDependent calls.
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        // Here case 2 is the block's own phase, so a
                                                        // self-dependency clears addSector just as it does
                                                        // in the phase 1 block.
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // Attached with phase number 2. Traced example: only
                                            // phases 1 and 2 flagged, sector 1 with no
                                            // dependencies and sector 2 depending on sector 1 give
                                            // sector 1 with addSector true and sector 2 with
                                            // addSector false.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 2, false, addSector);
                                        }
                                    }

                                    // Example for phase 3: sector 3 depends on sectors 1 and 5,
                                    // and only flags 3 and 5 are set. Case 1 leaves addSector
                                    // true, case 5 clears it, so sector 3 is attached with false.
                                    if (CA_fase3)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 3");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            // An empty dependency table gives the foreach no
                                            // iterations and leaves addSector at true.
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // The phase number passed always equals the number
                                            // used in this block's sector filter.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 3, false, addSector);
                                        }
                                    }

                                    // Dependency lookups are not cached, so the same sector list
                                    // is filtered again for every dependency row of every flagged
                                    // phase.
                                    if (CA_fase4)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 4");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    // Convert.ToInt32 throws on a sector whose number is
                                                    // DBNull; the task inserted above then keeps only
                                                    // the sectors of the phases already attached, and
                                                    // the cycle ends.
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // One attach call per flagged phase, made only after
                                            // all of that phase's dependencies have been checked.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 4, false, addSector);
                                        }
                                    }

                                    // A dependency on a phase whose flag is false changes nothing:
                                    // sector 5 depending only on sector 8 while CA_fase8 is false
                                    // is attached with addSector true.
                                    if (CA_fase5)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 5");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // The sector attached is the row selected with number
                                            // = 5 at the top of this block.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 5, false, addSector);
                                        }
                                    }

                                    // All ten flags used in this block's switch come from the
                                    // current ERP item and were read once at the top of the loop,
                                    // so they are the same in every block.
                                    if (CA_fase6)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 6");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            // The dependency query is keyed by the idSectors of
                                            // the first sector numbered 6.
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // The switch checks all of phases 1 to 10, including
                                            // phases later than 6, so a phase can be held back by
                                            // a later flagged phase.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 6, false, addSector);
                                        }
                                    }

                                    // Phase 7 has the same shape as every other block: select the
                                    // sector, scan its dependencies, attach it once.
                                    if (CA_fase7)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 7");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 7, false, addSector);
                                        }
                                    }

                                    // If CA_fase8 is false this whole block is skipped and sector
                                    // 8 is not attached, yet CA_fase8 is still read by the
                                    // dependency checks of the other blocks.
                                    if (CA_fase8)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 8");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 8, false, addSector);
                                        }
                                    }

                                    // The switch here also covers phase 9 itself and phase 10.
                                    if (CA_fase9)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 9");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 9, false, addSector);
                                        }
                                    }

                                    // The last phase block. After it the loop moves to the next
                                    // ERP item; on later cycles this work sheet is found by its
                                    // four-field key and goes to the else branch instead.
                                    if (CA_fase10)
                                    {
                                        DataRow[] sector = dtSectors.Select("number = 10");
                                        if (sector.Length != 0)
                                        {
                                            bool addSector = true;
                                            DataTable dtDependent = Logic.DbMethods.GetSectorsDependent(sector[0]["idSectors"].ToString());
                                            foreach (DataRow r in dtDependent.Rows)
                                            {
                                                var dependentsSectors = dtSectors.Select(string.Format("idSectors = '{0}'", r["idSectorsMain"]));
                                                if (dependentsSectors.Length != 0)
                                                {
                                                    int dependentNumber = Convert.ToInt32(dependentsSectors[0]["number"]);
                                                    switch (dependentNumber)
                                                    {
                                                        case 1:
                                                            if (CA_fase1)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (CA_fase2)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (CA_fase3)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (CA_fase4)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (CA_fase5)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (CA_fase6)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (CA_fase7)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (CA_fase8)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        case 9:
                                                            if (CA_fase9)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                        // Case 10 inside the phase 10 block is again the
                                                        // self-dependency case.
                                                        case 10:
                                                            if (CA_fase10)
                                                            {
                                                                addSector = false;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            // After this call the new task holds one sector row
                                            // per flagged phase that has a matching sector.
                                            Logic.DbMethods.AddTaskManagementSectors(idMainTaskManagement2, sector[0]["idSectors"].ToString(), 10, false, addSector);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An existing task is deactivated when suspended in the ERP. It is
                                // reactivated when no longer suspended, but only if it has not yet
                                // been sent back. Tasks already sent stay inactive.
                                if (closed && Convert.ToBoolean(rowTask[0]["active"])) Logic.DbMethods.UpdateTaskManagementActive(rowTask[0]["idTaskManagement"].ToString(), false);
                                // The two tests cannot both pass, since closed is true in the
                                // first and false in the second. A task that is active and not
                                // suspended, or inactive and already sent, is left unchanged.
                                if (!closed && !Convert.ToBoolean(rowTask[0]["active"]) && !Convert.ToBoolean(rowTask[0]["sendedEticadata"])) Logic.DbMethods.UpdateTaskManagementActive(rowTask[0]["idTaskManagement"].ToString(), true);
                            }
                        }
                    }

                    // atualizar estado/fase da tarefa e atualizar custo maquina e mao obra quando fecha tarefa, desde a ultima atualização (campo "lastEticadataUpdate")
                    DataTable dt2 = Logic.DbMethods.getAllTaskManagement("", false, Oids.oidUsers, false, false, false);
                    // Every task row of this second query is visited on each cycle, whether or not
                    // it came from the import that just ran.
                    foreach (DataRow row2 in dt2.Rows)
                    {
                        // State is pushed only for tasks with employee or machine movements since
                        // lastEticadataUpdate. The phase code comes from the first returned row.
                        DataTable dtEmployeesOrMachines = Logic.DbMethods.GetLastTaskManagementEmployeesOrMachinesMovements(row2["idTaskManagement"].ToString(), lastEticadataUpdate);
                        // A null or empty movements table skips the state request for this task in
                        // this cycle.
                        if (dtEmployeesOrMachines != null && dtEmployeesOrMachines.Rows.Count > 0)
                        {
                            RestClient client2 = new RestClient(URLUpdateState);
                            var request2 = new RestRequest(Method.POST);
                            request2.AddHeader("content-type", "application/json; charset=UTF-8");
                            foreach (RestResponseCookie item in cookies)
                            {
                                request2.AddCookie(item.Name, item.Value);
                            }
                            // The local columns map onto the ERP fields: codSeccao, codExercicio,
                            // numDoc and tipoDoc give the work-sheet key, and the _encomenda
                            // columns give the parent document key. iNumero and iOriNumero are
                            // sent as text, and bFechar is true on every call.
                            request2.AddJsonBody(new
                            {
                                sCodSeccao = row2["codSeccao"].ToString(),
                                sCodExercicio = row2["codExercicio"].ToString(),
                                iNumero = row2["numDoc"].ToString(),
                                sAbrevTpDoc = row2["tipoDoc"].ToString(),
                                sOriCodSeccao = row2["codSeccao_encomenda"].ToString(),
                                sOriCodExercicio = row2["codExercicio_encomenda"].ToString(),
                                iOriNumero = row2["numDoc_encomenda"].ToString(),
                                sOriAbrevTpDoc = row2["tipoDoc_encomenda"].ToString(),
                                bFechar = true,
                                sCA_fase = dtEmployeesOrMachines.Rows[0]["codeEticadata"].ToString()
                            });
                            // The reply must be JSON. A body that is not throws and ends the
                            // cycle, and because lastEticadataUpdate is then not moved forward,
                            // the same movements trigger this update again on the next cycle.
                            IRestResponse response2 = client2.Execute(request2);
                            JObject o = JObject.Parse(response2.Content);
                            // The request body and the reply are logged after the call; the
                            // reply's content is only logged, not tested.
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " body update: " + request2.Body.Value.ToString());
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " response update: " + o.ToString());
                        }


                        // check if task have more than one Sector and is the last sector
                        DataTable dtTaskSectors = Logic.DbMethods.GetTaskManagementSectors(row2["idTaskManagement"].ToString());
                        // GetTaskManagementSectors returns the sector rows of the task. done and
                        // lastSector go through Convert.ToBoolean, which throws on DBNull and ends
                        // the cycle.
                        foreach (DataRow row3 in dtTaskSectors.Rows)
                        {
                            // Closing is sent once per sector that is both done and flagged as the
                            // last sector. It is repeated each cycle until the task is marked as
                            // sent.
                            if (Convert.ToBoolean(row3["done"]) && Convert.ToBoolean(row3["lastSector"]))
                            {
                                // The machine cost defaults to 0 and is replaced by the first
                                // column of the first row of GetTaskMachinesCost when that text
                                // parses as a number.
                                double custoMaquina = 0;
                                DataTable dtTaskMachinesCost = Logic.DbMethods.GetTaskMachinesCost(row2["idTaskManagement"].ToString());
                                if (dtTaskMachinesCost != null && dtTaskMachinesCost.Rows.Count > 0)
                                {
                                    // Double.TryParse without a culture argument uses the thread's
                                    // current culture, so "12,5" reads as 12.5 under a
                                    // comma-decimal culture; a failed parse resets the value to 0.
                                    if (!Double.TryParse(dtTaskMachinesCost.Rows[0][0].ToString(), out custoMaquina)) custoMaquina = 0;
                                }

                                // When either number fails to parse, the else branch marks the
                                // task as sent without making any call, so this task is not closed
                                // in the ERP on later cycles either.
                                int numDoc;
                                int numDoc_encomenda;
                                // Both numbers must parse, because the Convert.ToInt32 calls below
                                // would otherwise throw and abort the cycle.
                                if (int.TryParse(row2["numDoc"].ToString(), out numDoc) && int.TryParse(row2["numDoc_encomenda"].ToString(), out numDoc_encomenda)) // verificar se os campos numDoc e numDoc_encomenda são realmente números
                                {
                                    // Formats with at most two decimals and forces a dot whatever
                                    // the thread culture, e.g. 1234.567 gives "1234.57".
                                    string custoMaquina2 = String.Format("{0:0.##}", custoMaquina).Replace(",", ".");
                                    // The finish payload carries the work-sheet key, the parent
                                    // key, the sector's codeEticadata as CA_estado, the machine
                                    // cost as dotted text, and an empty list of labour lines
                                    // filled below.
                                    FinalizarFolhaObra finalizarFolhaObra = new FinalizarFolhaObra
                                    {
                                        codSeccao = row2["codSeccao"].ToString(),
                                        codExercicio = row2["codExercicio"].ToString(),
                                        numDoc = Convert.ToInt32(row2["numDoc"]),
                                        tipoDoc = row2["tipoDoc"].ToString(),
                                        codSeccao_encomenda = row2["codSeccao_encomenda"].ToString(),
                                        codExercicio_encomenda = row2["codExercicio_encomenda"].ToString(),
                                        numDoc_encomenda = Convert.ToInt32(row2["numDoc_encomenda"]),
                                        tipoDoc_encomenda = row2["tipoDoc_encomenda"].ToString(),
                                        CA_estado = row3["codeEticadata"].ToString(),
                                        custoMaquina = custoMaquina2,
                                        linesMaoObra = new List<FinalizarFolhaObraLines>()
                                    };
                                    // get employees & hours
                                    DataTable dtEmployeesHours = Logic.DbMethods.GetTaskEmployeesHours(row2["idTaskManagement"].ToString());
                                    // A null hours table sends the finish with no labour lines; a
                                    // table whose rows all have zero minutes does the same.
                                    if (dtEmployeesHours != null)
                                    {
                                        foreach (DataRow row4 in dtEmployeesHours.Rows)
                                        {
                                            double minutes = Convert.ToDouble(row4["minutes"]);
                                            // Employees with zero or negative minutes get no
                                            // labour line.
                                            if (minutes > 0)
                                            {
                                                string idEmployee = row4["idEmployees"].ToString();
                                                // get employee cost
                                                DataTable dtEmployeeCost = Logic.DbMethods.GetTaskEmployeesCost(row2["idTaskManagement"].ToString(), idEmployee);
                                                // Each hours row gets its own cost lookup for this
                                                // task and employee, and each row with positive
                                                // minutes adds its own labour line.
                                                double custoMaoObra = 0;
                                                // A missing or unparsable cost is sent as 0.
                                                if (dtEmployeeCost != null && dtEmployeeCost.Rows.Count > 0)
                                                {
                                                    // Parsed with the current culture, like the machine
                                                    // cost; a null or empty cost table leaves 0.
                                                    if (!Double.TryParse(dtEmployeeCost.Rows[0][0].ToString(), out custoMaoObra)) custoMaoObra = 0;
                                                }

                                                DataRow[] r = dtEmployeeCost?.Select("");
                                                // Minutes become decimal hours, e.g. 90 gives "1.5"
                                                // and 100 gives "1.67".
                                                string minutes2 = String.Format("{0:0.##}", minutes / 60.0).Replace(",", ".");
                                                // Formatted like the machine cost, so 7.5 gives
                                                // "7.5" and 7 gives "7".
                                                string custoMaoObra2 = String.Format("{0:0.##}", custoMaoObra).Replace(",", ".");
                                                // The ERP receives the employee's rhEmployeeNumber,
                                                // not the local idEmployees used for the cost
                                                // lookup.
                                                finalizarFolhaObra.linesMaoObra.Add(new FinalizarFolhaObraLines
                                                {
                                                    codFuncionario = row4["rhEmployeeNumber"].ToString(),
                                                    custoMaoObra = custoMaoObra2,
                                                    quantidadeTempo = minutes2
                                                });
                                            }
                                        }
                                    }

                                    // The finish call goes to URLFinish with the session cookies
                                    // and the payload object serialized as the JSON body.
                                    RestClient client3 = new RestClient(URLFinish);
                                    var request3 = new RestRequest(Method.POST);
                                    request3.AddHeader("content-type", "application/json; charset=UTF-8");
                                    foreach (RestResponseCookie item in cookies)
                                    {
                                        request3.AddCookie(item.Name, item.Value);
                                    }
                                    request3.AddJsonBody(
                                        finalizarFolhaObra
                                    );
                                    IRestResponse response3 = client3.Execute(request3);
                                    // A reply that is not JSON throws here, after the request was
                                    // already sent, ending the cycle with the task still unsent.
                                    JObject o = JObject.Parse(response3.Content);
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " body close: " + request3.Body.Value.ToString());
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " response close: " + o.ToString());
                                    string response = o.ToString();
                                    // Marked as sent only when the indented JObject text contains
                                    // exactly "sucesso": true. Any other reply leaves the task
                                    // unsent, so it is closed again on a later cycle.
                                    if (response.Contains("\"sucesso\": true"))
                                        Logic.DbMethods.UpdateTaskManagementSendedEticadata(row2["idTaskManagement"].ToString(), true);
                                }
                                else
                                {
                                    // strings are not values numeric
                                    Logic.DbMethods.UpdateTaskManagementSendedEticadata(row2["idTaskManagement"].ToString(), true);
                                }
                            }
                        }
                    }
                    
                    // get task management tasks updated in the last sector
                    DataTable dtTaskManagementUpdated = Logic.DbMethods.GetTaskManagementUpdatedInLastSector(lastEticadataUpdate);
                    // Tasks whose last sector changed after lastEticadataUpdate get a second state
                    // update that uses the phase code of the query row itself, so one task can
                    // receive an update from both passes in the same cycle.
                    if (dtTaskManagementUpdated != null && dtTaskManagementUpdated.Rows.Count > 0)
                    {
                        foreach (DataRow row4 in dtTaskManagementUpdated.Rows)
                        {
                            RestClient client2 = new RestClient(URLUpdateState);
                            var request2 = new RestRequest(Method.POST);
                            request2.AddHeader("content-type", "application/json; charset=UTF-8");
                            foreach (RestResponseCookie item in cookies)
                            {
                                request2.AddCookie(item.Name, item.Value);
                            }
                            request2.AddJsonBody(new
                            {
                                sCodSeccao = row4["codSeccao"].ToString(),
                                sCodExercicio = row4["codExercicio"].ToString(),
                                iNumero = row4["numDoc"].ToString(),
                                sAbrevTpDoc = row4["tipoDoc"].ToString(),
                                sOriCodSeccao = row4["codSeccao_encomenda"].ToString(),
                                sOriCodExercicio = row4["codExercicio_encomenda"].ToString(),
                                iOriNumero = row4["numDoc_encomenda"].ToString(),
                                sOriAbrevTpDoc = row4["tipoDoc_encomenda"].ToString(),
                                bFechar = true,
                                sCA_fase = row4["codeEticadata"].ToString()
                            });
                            IRestResponse response2 = client2.Execute(request2);
                            JObject o = JObject.Parse(response2.Content);
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " body update 2: " + request2.Body.Value.ToString());
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " response update 2: " + o.ToString());
                        }
                    }

                    // Seconds are dropped, so the next window starts at the beginning of this
                    // minute. Anything stamped earlier in this minute is picked up again next
                    // cycle.
                    lastEticadataUpdate = DateTime.Now; // atualizar a data de atualização
                    // Only whole seconds are removed: 10:41:37.250 becomes 10:41:00.250, with the
                    // milliseconds kept.
                    lastEticadataUpdate = lastEticadataUpdate.AddSeconds(-lastEticadataUpdate.Second); //retirar os segundos
                }
                // importar GOP
                else if (URLLogin != "" && URLOpenCompany != "" && URLGop != "" && URLGopEmployees != "" &&
                    EticadataLogin != "" && EticadataPassword != "" && EticadataLanguage != "" && EticadataServer != "" && EticadataSystem != "" &&
                    EticadataCompany != "" && EticadataExercise != "" && EticadataSection != "" && URLLogout != "")
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " eticadata process: " + lastEticadataUpdate.ToString());
                    // do login if need
                    if (cookies == null || lastEticadataLogin.AddMinutes(9) < DateTime.Now)
                    {
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " need to do login in eticadata");

                        // The login here matches the work-order branch except that neither reply
                        // body is parsed, so a failed login or company open does not throw; the
                        // cookies of whatever reply came back are stored.
                        cookies = null;

                        // do login
                        RestClient loginClient = new RestClient(URLLogin);
                        var loginRequest = new RestRequest(Method.POST);
                        loginClient.FollowRedirects = false;
                        loginRequest.AddHeader("content-type", "application/json; charset=UTF-8");
                        loginRequest.AddJsonBody(new
                        {
                            sUserName = EticadataLogin,
                            sPassword = EticadataPassword,
                            sLanguage = EticadataLanguage,
                            sServer = EticadataServer,
                            sSystem = EticadataSystem
                        });
                        IRestResponse loginResponse = loginClient.Execute(loginRequest);
                        // Stamped right after the call, so this session is reused for nine minutes
                        // whatever the login returned.
                        lastEticadataLogin = DateTime.Now;

                        // read the cookies from the response to fwd to next requests
                        cookies = loginResponse.Cookies;

                        // open company
                        RestClient ApiClient = new RestClient(URLOpenCompany);
                        var request1 = new RestRequest(Method.POST);
                        request1.AddHeader("content-type", "application/json; charset=UTF-8");
                        // send cookies from previous call
                        foreach (RestResponseCookie item in cookies)
                        {
                            request1.AddCookie(item.Name, item.Value);
                        }
                        request1.AddJsonBody(new
                        {
                            ACTIVATE_CACHE = "true",
                            FORCE_OPEN = "false",
                            sEmpresa = EticadataCompany,
                            sExercicio = EticadataExercise,
                            sSeccao = EticadataSection
                        });
                        // The company-open reply is not read; the requests that follow rely only
                        // on its effect through the shared cookies.
                        IRestResponse response1 = ApiClient.Execute(request1);
                    }

                    // The GOP project import runs at most every 30 minutes. The time is stamped
                    // before the import, so a failure waits the full interval.
                    if (lastEticadataImport.AddMinutes(30) < DateTime.Now)
                    {
                        lastEticadataImport = DateTime.Now;
                        // lista de projetos/obras
                        RestClient client = new RestClient(URLGop);
                        // Projects are listed with a GET carrying only the cookies, and the reply
                        // must be a JSON array, like the work-sheet list.
                        var request = new RestRequest(Method.GET);
                        request.AddHeader("content-type", "application/json; charset=UTF-8");
                        // send cookies from previous call
                        foreach (RestResponseCookie item in cookies)
                        {
                            request.AddCookie(item.Name, item.Value);
                        }
                        IRestResponse response = client.Execute(request);
                        // proccess list of tasks
                        List<Object> list = JsonConvert.DeserializeObject<List<Object>>(response.Content);
                        // The default unit is ensured once per import, before the project loop,
                        // because every main and child task insert reads its first row.
                        DataTable dtUnit = Logic.DbMethods.getAllTaskManagementUnits();
                        if (dtUnit != null && dtUnit.Rows.Count == 0)
                        {
                            Logic.DbMethods.addTaskManagementUnits("Padrão");
                            dtUnit = Logic.DbMethods.getAllTaskManagementUnits();
                        }
                        // Loaded once per import. Tasks created in this loop are not seen by later
                        // lookups in the same run.
                        DataTable dtTaskManagement = Logic.DbMethods.getAllTaskManagement("", true, Oids.oidUsers, true, false, false);
                        // Projects are processed in payload order; each yields a cost centre, a
                        // main task and child tasks, each either created or refreshed.
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Parsed as a dynamic JObject, so text fields that the item lacks read
                            // as null.
                            dynamic task = JObject.Parse(list[i].ToString());
                            string codSection = task.strCodSeccao;
                            string codExercise = task.strCodExercicio;
                            string oriAbbrevTpDoc = task.strAbrevTpDoc;
                            // intNumero is read into a string; with section, exercise and
                            // abbreviation it makes up the comma-joined code below.
                            string number = task.intNumero;
                            string description = task.strDescricao;
                            string detailDescription = task.strDescricaoDet;

                            // Appending "" turns a missing value into an empty string. When
                            // present, the work number replaces the description.
                            string numObra = task.strNumDescricaoObra + "";
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " strNumDescricaoObra " + numObra + " ");
                            // A non-empty strNumDescricaoObra wins, so an item with strDescricao
                            // "Roof" and strNumDescricaoObra "OB-12" is stored as "OB-12".
                            if (!String.IsNullOrEmpty(numObra))
                            {
                                description = numObra;
                            }

                            // remove special chars
                            description = description.Replace("'", "");
                            // A null strDescricaoDet makes Replace throw, which ends the cycle for
                            // this and all later projects.
                            detailDescription = detailDescription.Replace("'", "");

                            // find the work director
                            string idEmployee = task.intWorkDirector;
                            // Stays empty when the director cannot be resolved, and is then passed
                            // as an empty id to the task, zone and update calls.
                            string idWorkDirector = "";
                            // The work director stays empty when the number does not parse or no
                            // employee has that number.
                            if (int.TryParse(idEmployee, out int codEmployee))
                            {
                                // intWorkDirector is an employee number looked up with
                                // GetEmployeeFromNumber; the idEmployees of the first matching row
                                // becomes the director.
                                DataTable dtEmployee = Logic.DbMethods.GetEmployeeFromNumber(codEmployee, false, true);
                                if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                                {
                                    idWorkDirector = dtEmployee.Rows[0]["idEmployees"].ToString();
                                }
                            }

                            // add/get cost center to the task
                            string code = codSection + "," + codExercise + "," + oriAbbrevTpDoc + "," + number;

                            // add or get cost center from db
                            DataTable dtCostcenter = Logic.DbMethods.GetCostCenterByCode(code);
                            string idCostcenter;
                            // The cost centre uses the same comma-joined code as the main task,
                            // e.g. "S1,E1,OB,42". An existing one is reused; otherwise
                            // AddCentrosCusto creates it under the default entity with the
                            // description and that code.
                            if (dtCostcenter != null && dtCostcenter.Rows.Count > 0)
                            {
                                idCostcenter = dtCostcenter.Rows[0]["idCostCenter"].ToString();
                            }
                            else
                            {
                                idCostcenter = Logic.DbMethods.AddCentrosCusto(
                                    /*idEntity*/Oids.oidCostCenter,
                                    description.Replace("'", ""),
                                    "",
                                    code
                                );
                            }

                            // Starts at "-1", so the child step below is skipped unless a main
                            // task id is found or created.
                            string idMainTaskManagement = "-1";
                            // The main task is matched by code alone in the snapshot loaded before
                            // the loop.
                            DataRow[] rows = dtTaskManagement.Select(string.Format("code = '{0}' ", EscapeFilterValue(code)));
                            if (rows.Length == 0)
                            {
                                // A new project creates its main task, then a zone named after the
                                // description with one geofence, then the link between zone and
                                // task.
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " new task, code " + code + ", strDescricao " + description + " ");
                                // cria main task
                                idMainTaskManagement = Logic.DbMethods.AddOrUpdateTaskManagement("-1",
                                                                code,
                                                                description,
                                                                /* Standard */ Oids.oidTaskManagementProfileTask,
                                                                1,
                                                                "", "", "",
                                                                /* Unit */ dtUnit.Rows[0]["idTaskManagementUnits"].ToString(),
                                                                0, 0, 0, 0,
                                                                idCostcenter,
                                                                "",
                                                                /*desc*/ detailDescription,
                                                                /*creation*/ DateTime.Now.Date,
                                                                "", "", null, "", idWorkDirector,
                                                                codSection, codExercise, "", "", "", "", "", "", false);

                                // create zone and link to the task
                                Shared.Log.Debug((UseCloud ? ClientId : "") + " create zone for task, code " + code + ", strDescricao " + description + " ");
                                // The zone is created with its end one second before its start
                                // day.
                                string idZone = Logic.DbMethods.AddZones(description, DateTime.Now.Date, DateTime.Now.Date.AddSeconds(-1), idWorkDirector);
                                // One circular geofence is added with a new GUID, the value "50"
                                // and a fixed centre; it is added whatever AddZones returned.
                                Logic.DbMethods.AddGeofences(Guid.NewGuid().ToString(), idZone, "circle", "50", "39.44045, -9.185469");
                                // The zone is linked only when both the zone and the task were
                                // created.
                                if (idZone != "-1" && idMainTaskManagement != "-1") Logic.DbMethods.AddZonesTaskManagement(idZone, idMainTaskManagement);
                            }
                            else
                            {
                                // update task description
                                idMainTaskManagement = rows[0]["idTaskManagement"].ToString();
                                // An existing task gets its name and director refreshed on every
                                // import. Its zones take the current director as well.
                                Logic.DbMethods.UpdateTaskManagementName(idMainTaskManagement, description, idWorkDirector);

                                // update zones employees
                                DataTable dtZones = Logic.DbMethods.GetZonesOfTaskManagement(idMainTaskManagement);
                                // Every zone linked to the task is reassigned to the current
                                // director, including an empty director when none was resolved.
                                if (dtZones != null && dtZones.Rows.Count > 0)
                                {
                                    foreach (DataRow row in dtZones.Rows)
                                    {
                                        Logic.DbMethods.UpdateZonesEmployees(row["idZones"].ToString(), idWorkDirector);
                                    }
                                }
                            }

                            // create mainTask children
                            if (idMainTaskManagement != "-1")
                            {
                                // Each element of the item's GopProjectosLines array becomes a
                                // child task, processed only when the main task id is known.
                                for (int i1 = 0; i1 < task.GopProjectosLines.Count; i1++)
                                {
                                    // Line number, item and description are read through .Value,
                                    // so each must be present on every line for the loop to go on.
                                    string lineNumber = task.GopProjectosLines[i1].intNumLinha.Value.ToString();
                                    string strItem = task.GopProjectosLines[i1].strItem.Value.ToString();
                                    string strDescricao = task.GopProjectosLines[i1].strDescricao.Value.ToString();

                                    // some rows information are ignored because db column is varchar(50)
                                    string strDescricao2 = strDescricao;
                                    // The name is cut to 50 characters, while the full text is
                                    // still stored as the description.
                                    if (strDescricao2.Length > 50) strDescricao2 = strDescricao2.Substring(0, 50);

                                    // The child code extends the main code with item and line
                                    // number, e.g. "S1,E1,OB,42,A7,3"; children are matched by
                                    // this exact code.
                                    string code2 = codSection + "," + codExercise + "," + oriAbbrevTpDoc + "," + number + "," + strItem + "," + lineNumber;

                                    DataRow[] row2 = dtTaskManagement.Select(string.Format("code = '{0}' ", EscapeFilterValue(code2)));
                                    // No child with this code in the snapshot means a new child is
                                    // inserted; otherwise only its name and director are
                                    // refreshed.
                                    if (row2.Length == 0)
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " new task, code child " + code2 + ", strDescricao " + strDescricao + " ");
                                        // A new child takes the truncated name, the full line text
                                        // as its description, the main task's id in the position
                                        // the main insert leaves empty, and the project's cost
                                        // centre and director.
                                        string idChildTaskManagement = Logic.DbMethods.AddOrUpdateTaskManagement(
                                            "-1",
                                            code2,
                                            strDescricao2,
                                            /* Standard */ Oids.oidTaskManagementProfileTask,
                                            1,
                                            "", idMainTaskManagement, "",
                                            /* Unit */ dtUnit.Rows[0]["idTaskManagementUnits"].ToString(),
                                            0,
                                            0,
                                            0,
                                            0,
                                            idCostcenter,
                                            "",
                                            strDescricao,
                                            DateTime.Now.Date,
                                            "", "", null, "", /*employee*/ idWorkDirector, codSection, codExercise, "", "", "", "", "", "", false);
                                    }
                                    else
                                    {
                                        // atualiza description e creation date
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " update task, code child " + code2 + ", strDescricao " + strDescricao + " ");
                                        // Only the truncated name and the director are passed for
                                        // an existing child.
                                        Logic.DbMethods.UpdateTaskManagementName(row2[0]["idTaskManagement"].ToString(), strDescricao2, /*employee*/ idWorkDirector);
                                    }
                                }
                            }
                        }
                    }

                    // enviar as horas trabalhadas em obra de cada par entrada/saída validado
                    DataTable dtMovimentsNotSent = Logic.DbMethods.GetTaskMovementsNotSentToEticadata();
                    // Pairs consecutive rows into entry/exit couples. This relies on the query
                    // returning rows ordered so that an employee's entry is directly followed by
                    // the matching exit. A row that does not start a pair is skipped, and the loop
                    // moves on by one, not two. An exit row is then looked at as a start and fails
                    // the type check.
                    for (int i = 0; i < dtMovimentsNotSent.Rows.Count; i++)
                    {
                        // The last row has no successor, so it can never start a pair and waits
                        // for a later cycle.
                        if (i + 1 < dtMovimentsNotSent.Rows.Count)
                        {

                            // The current row supplies the type, employee number and work code;
                            // the next row must meet all four conditions below to close the pair.
                            string movimentType = Convert.ToString(dtMovimentsNotSent.Rows[i]["movimentType"]);
                            int number = Convert.ToInt32(dtMovimentsNotSent.Rows[i]["number"]);
                            // workCode holds the comma-separated work reference of the movement
                            // and must be identical on both rows of a pair.
                            string workCode = dtMovimentsNotSent.Rows[i]["workCode"].ToString();

                            /* rules to group rows */
                            if (movimentType == Oids.oidMovimentsTypeTaskStart &&
                                number == Convert.ToInt32(dtMovimentsNotSent.Rows[i + 1]["number"]) &&
                                Convert.ToString(dtMovimentsNotSent.Rows[i + 1]["movimentType"]) == Oids.oidMovimentsTypeTaskStop &&
                                workCode == Convert.ToString(dtMovimentsNotSent.Rows[i + 1]["workCode"]))
                            {

                                // Entry and exit timestamps; their difference is the worked time
                                // that is sent.
                                DateTime dtInput = Convert.ToDateTime(dtMovimentsNotSent.Rows[i]["date"]);
                                DateTime dtOutput = Convert.ToDateTime(dtMovimentsNotSent.Rows[i + 1]["date"]);

                                // Split on commas: parts 1 to 3 are sent as text, parts 4 and 6 as
                                // integers.
                                string[] workCodeA = workCode.Split(',');
                                string idMovimentInput = Convert.ToString(dtMovimentsNotSent.Rows[i]["idMoviments"]);
                                string idMovimentOutput = Convert.ToString(dtMovimentsNotSent.Rows[i + 1]["idMoviments"]);

                                // workCode must have at least four comma-separated parts: work
                                // code, work number, work type and a numeric type code. Part six,
                                // if present, is the situation. With fewer parts the pair is never
                                // sent and stays unsent.
                                if (workCodeA.Length > 3)
                                {
                                    // check if the work is validated
                                    DataTable dtExportHours = Logic.DbMethods.GetWorkResume(dtInput.Date, dtInput.Date.AddDays(1).AddSeconds(-1), dtMovimentsNotSent.Rows[i]["idEmployees"].ToString(), "", false, false, false, false, false, false);
                                    // GetWorkResume is asked about the entry's whole day, from
                                    // midnight to 23:59:59, for that employee, and the pair is
                                    // sent only when its first row has validatedForExport true. An
                                    // unvalidated day leaves both movements unsent, so they are
                                    // checked again on every cycle.
                                    if (dtExportHours != null && dtExportHours.Rows.Count > 0 && Convert.ToBoolean(dtExportHours.Rows[0]["validatedForExport"]))
                                    {
                                        // send worked time
                                        RestClient client2 = new RestClient(URLGopEmployees);
                                        var request2 = new RestRequest(Method.POST);
                                        request2.AddHeader("content-type", "application/json; charset=UTF-8");
                                        foreach (RestResponseCookie item in cookies)
                                        {
                                            request2.AddCookie(item.Name, item.Value);
                                        }
                                        string codeFolhaObra = workCodeA.Length > 0 ? workCodeA[0] : "";
                                        string numeroFolhaObra = workCodeA.Length > 1 ? workCodeA[1] : "";
                                        string tipoFolhaObra = workCodeA.Length > 2 ? workCodeA[2] : "";
                                        // Convert.ToInt32 throws on a non-numeric fourth part,
                                        // which aborts the whole cycle.
                                        int tipo = workCodeA.Length > 3 ? Convert.ToInt32(workCodeA[3]) : 0;
                                        // The ERP receives the movement's number column as the
                                        // employee, not an internal id.
                                        int codFuncionario = number;
                                        // An exit after midnight still carries the entry's date:
                                        // entry 22:00 and exit 01:15 the next day give the entry's
                                        // date, time 22:00, timeSaida 01:15 and tempo 3.25.
                                        string date = dtInput.ToString("yyyy-MM-dd");
                                        // Times use a 24-hour clock to the minute, so the seconds
                                        // of the movements are not sent.
                                        string timeInput = dtInput.ToString("HH:mm");
                                        // Duration in decimal hours with at most two decimals and
                                        // a dot separator, e.g. 08:00 to 12:30 gives "4.5", and 20
                                        // minutes gives "0.33".
                                        string numberHours = String.Format("{0:0.##}", (dtOutput - dtInput).TotalHours).Replace(",", ".");
                                        string timeOutput = dtOutput.ToString("HH:mm");
                                        /* situacao = folha de obra */
                                        int situacao = workCodeA.Length > 5 ? Convert.ToInt32(workCodeA[5]) : 0;

                                        // Fixed values: entrada "1", no overtime, not relocated,
                                        // not validated and version "0". dataRegisto is the send
                                        // time to the minute, and sUtilizador is the login user.
                                        request2.AddJsonBody(new
                                        {
                                            entrada = "1",
                                            codObra = codeFolhaObra,
                                            numObra = numeroFolhaObra,
                                            tipoObra = tipoFolhaObra,
                                            tipoCodFunct = tipo,
                                            funcionario = codFuncionario,
                                            bLancarHoraExtra = 0,
                                            data = date, // 2018-01-15
                                            time = timeInput, // 09:00
                                            tempo = numberHours, // 12.00
                                            timeSaida = timeOutput,
                                            bDeslocado = "0",
                                            sOperador = "API Lorvenex-Dalbevia",
                                            sUtilizador = EticadataLogin,
                                            dataRegisto = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                                            bValidado = "0",
                                            iVersion = "0",
                                            sNotas = "",
                                            iSituacao = situacao,
                                            CA_aggrcontract = ""
                                        });
                                        // The POST goes to URLGopEmployees with the session
                                        // cookies.
                                        IRestResponse response2 = client2.Execute(request2);
                                        // A non-JSON reply throws here, before the movements are
                                        // marked, so the pair is sent again on a later cycle.
                                        JObject o = JObject.Parse(response2.Content);
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " body update 2: " + request2.Body.Value.ToString());
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + " response update 2: " + o.ToString());

                                        // Both movements are marked as sent once the call returns,
                                        // whatever the response body holds. The IDs are passed as
                                        // a quoted, comma-separated list.
                                        Logic.DbMethods.UpdateMovimentsSentToEticadata("'" + idMovimentInput + "', '" + idMovimentOutput + "'");
                                    }
                                }
                            }
                        }
                    }

                    // Same truncation to the minute as in the work-order branch.
                    lastEticadataUpdate = DateTime.Now; // atualizar a data de atualização
                    lastEticadataUpdate = lastEticadataUpdate.AddSeconds(-lastEticadataUpdate.Second); //retirar os segundos
                }

                // import Eticadata employees
                if (URLLogin != "" && URLOpenCompany != "" && URLEmployees != "" &&
                    EticadataLogin != "" && EticadataPassword != "" && EticadataLanguage != "" && EticadataServer != "" && EticadataSystem != "" &&
                    EticadataCompany != "" && EticadataExercise != "" && EticadataSection != "" && URLLogout != "")
                {
                    // The employee import runs at most every 120 minutes, stamped before the work
                    // starts.
                    if (lastEticadataImportEmployees.AddMinutes(120) < DateTime.Now)
                    {
                        lastEticadataImportEmployees = DateTime.Now;
                        Shared.Log.Debug((UseCloud ? ClientId : "") + " eticadata import employees process: " + lastEticadataImportEmployees.ToString());
                        // do login if need
                        if (cookies == null || lastEticadataLogin.AddMinutes(9) < DateTime.Now)
                        {
                            // Reuses the session of the branch above when it is less than nine
                            // minutes old; otherwise it logs in with the same unparsed sequence as
                            // the project branch.
                            Shared.Log.Debug((UseCloud ? ClientId : "") + " need to do login in eticadata");

                            cookies = null;

                            // do login
                            RestClient loginClient = new RestClient(URLLogin);
                            var loginRequest = new RestRequest(Method.POST);
                            loginClient.FollowRedirects = false;
                            loginRequest.AddHeader("content-type", "application/json; charset=UTF-8");
                            loginRequest.AddJsonBody(new
                            {
                                sUserName = EticadataLogin,
                                sPassword = EticadataPassword,
                                sLanguage = EticadataLanguage,
                                sServer = EticadataServer,
                                sSystem = EticadataSystem
                            });
                            IRestResponse loginResponse = loginClient.Execute(loginRequest);
                            lastEticadataLogin = DateTime.Now;

                            // read the cookies from the response to fwd to next requests
                            cookies = loginResponse.Cookies;

                            // open company
                            RestClient ApiClient = new RestClient(URLOpenCompany);
                            var request1 = new RestRequest(Method.POST);
                            request1.AddHeader("content-type", "application/json; charset=UTF-8");
                            // send cookies from previous call
                            foreach (RestResponseCookie item in cookies)
                            {
                                request1.AddCookie(item.Name, item.Value);
                            }
                            request1.AddJsonBody(new
                            {
                                ACTIVATE_CACHE = "true",
                                FORCE_OPEN = "false",
                                sEmpresa = EticadataCompany,
                                sExercicio = EticadataExercise,
                                sSeccao = EticadataSection
                            });
                            IRestResponse response1 = ApiClient.Execute(request1);
                        }

                        // list of all employees
                        RestClient client = new RestClient(URLEmployees);
                        var request = new RestRequest(Method.GET);
                        request.AddHeader("content-type", "application/json; charset=UTF-8");
                        // send cookies from previous call
                        foreach (RestResponseCookie item in cookies)
                        {
                            request.AddCookie(item.Name, item.Value);
                        }
                        // Employees are listed with a GET, and the reply must be a JSON array of
                        // employee objects.
                        IRestResponse response = client.Execute(request);
                        // proccess list of employees
                        List<Object> list = JsonConvert.DeserializeObject<List<Object>>(response.Content);
                        // All local employees are loaded once, inactive ones included, so matching
                        // sees every number; employees created in this loop are not added to the
                        // table.
                        DataTable dbEmployees = Logic.DbMethods.getAllEmployeesDetails(Oids.oidUsers, /*onlyActive*/ false, /*onlyTerminals*/ false);

                        for (int i = 0; i < list.Count; i++)
                        {

                            dynamic task = JObject.Parse(list[i].ToString());
                            // intCodigo must convert to an int; it is the key that matches local
                            // employees by their number column.
                            int number = Convert.ToInt32(task.intCodigo);
                            string name = task.strNome;
                            // A null strNome makes Replace throw, which ends the import for this
                            // and all later items.
                            name = name.Replace("'", "");
                            string address = task.strMorada1 ?? "";
                            if (string.IsNullOrEmpty(address)) address = "";
                            address = address.Replace("'", "");
                            string postCode = task.strCodPostal ?? "";
                            string city = task.strCidade ?? "";
                            // Used when no city with this name exists.
                            string idCity = Oids.oidCity;
                            // The city is looked up by name through getCitiesByName, and the first
                            // match wins; an empty name is looked up like any other.
                            DataTable dtCities = Logic.DbMethods.getCitiesByName(city);
                            if (dtCities != null && dtCities.Rows.Count > 0)
                            {
                                idCity = dtCities.Rows[0]["idCity"].ToString();
                            }
                            string phone = task.strTelefone ?? "";
                            string mobilePhone = task.strTelemovel ?? "";
                            string email = task.strEmail ?? "";
                            // The ERP flag marks inactive, so it is inverted.
                            bool active = !Convert.ToBoolean(task.bitInativo);

                            Shared.Log.Debug((UseCloud ? ClientId : "") + " name: " + name);

                            // get new name for employee
                            string newName;
                            // The short name keeps the first and last words, e.g. "A B C" gives "A
                            // C". A single word is kept whole.
                            string[] names = name.Split(' ');
                            // The split is on single spaces, so "A  B" with two spaces gives ["A",
                            // "", "B"] and the short name "A B".
                            if (names.Length > 1)
                            {
                                newName = names[0] + " " + names[names.Length - 1];
                            }
                            else
                            {
                                newName = name;
                            }

                            // check if employees exists to do update or create
                            System.Data.DataRow[] employees = dbEmployees.Select(string.Format("number = '{0}'", number));
                            // A match on number updates the name, address, postcode, city, phones,
                            // email and active flag, and the short name is used only when
                            // creating. Without a match, a new employee is created from the ERP
                            // values with fixed defaults for every other field.
                            if (employees != null && employees.Length != 0)
                            {
                                // update employee with new attributes
                                Logic.DbMethods.UpdateEmployee(employees[0]["idEmployees"].ToString(), number, name, address, postCode, idCity, /*Telefone*/ phone, /*Telemovel*/ mobilePhone, /*CA_email*/ email, active);
                            }
                            else
                            {
                                // create employee with attributes
                                string idEmployee = Logic.DbMethods.AddOrUpdateEmployee(
                                    number, //Numero
                                    name, //Nome
                                    0, //Total Anos Empresa
                                    0, //Total Anos Grupo
                                    new DateTime(2000, 1, 1), //Data Admissão
                                    Oids.oidDepartment, //Entidade
                                    "", //Numero Dependentes
                                    "", //Numero Identificação
                                    DateTime.Now, //Data Validade Identificação
                                    /*idCountries*/ Oids.oidCity, // Portugal
                                    "0", //Código da País
                                    Oids.oidCountry, // Categoria Padrão
                                    DateTime.Now, // Data de Rescisão
                                    Oids.oidNationality, // Estabelecimento
                                    address, //Morada
                                    postCode, //CodigoPostal
                                    string.Empty, //NIB
                                    idCity,
                                    Oids.oidCountry, // Posto de Trabalho
                                    phone, // Telefone
                                    mobilePhone, //Telemovel
                                    email, //CA_email
                                    string.Empty,
                                    string.Empty, // Observação
                                    "0", //FotoChk
                                    "defaultMen.gif", // UrlFile
                                    string.Empty, //User
                                    string.Empty, //Password
                                    string.Empty, // "RestricaoHorario" 
                                    string.Empty, // "RestricaoMembros"
                                    string.Empty,
                                    active,
                                    string.Empty, // "idLoginType"
                                    "0", // "iColor"
                                    true, //"lvSector"
                                    Oids.oidProfile, // "idShiftType"
                                    "", //"idShifts"
                                    Oids.oidAcademicDegree, // "idEmployeesTypeRh"
                                    "Full-Time", // "idEmployeesBondType"
                                    newName, // "RhName"
                                    1, // "RhActive"
                                    string.Empty, // "RhEmail"
                                    number.ToString(), // "RhEmployeeNumber"
                                    string.Empty, // "RhNotes"
                                    /*PackageHoursMonth*/ Convert.ToInt32(Logic.Parameters.ParametersDto.UseHourPackage), // "PackageHoursMonth"
                                    0, // "PackageHoursWeek"
                                    "0", // RhCurrentCost
                                    "", // "RhCostReference"
                                    0, // "RhHourCostWithoutWage"
                                    4, // "CafeteriaCategory"
                                    0, // "NivelEnsinoEducacao"
                                    string.Empty, // "GrupoRemuneracao"
                                    0, // "RhEmployeesBondType"
                                    "1", // "Calendar"
                                    0, // "OutOfCompanyIsMainTask"
                                    "", // "CA_N_Funcionario"
                                    "", // "CA_DataNascimento"
                                    "", // "CA_Sexo"
                                    /*idCountries*/ Oids.oidCity, // Portugal
                                    /*IgnoreHolidays*/ Logic.Parameters.ParametersDto.IgnoreHolidays,
                                    /*EQ_ReferenceDate*/ new DateTime(1900, 1, 1),
                                    "", // "EQ_HolidayType"
                                    "", // "EQ_ShiftReference"
                                    /*IgnoreExtraHours*/ Logic.Parameters.ParametersDto.IgnoreExtraHours, // "EQ_IgnoreExtraTime"
                                    false, // "EQ_IsPattern"
                                    0, // "AGT_TypeIRS"
                                    0, // "AGT_TypeSS"
                                    0, // "AGT_Moradia"
                                    false, // "AGT_IsAutonomous"
                                    false, // "AGT_IsPayedByCheck"
                                    "", // "CA_ContractType"
                                    true, // "ReceiveEmailVacationApproved"
                                    true, // "ReceiveEmailVacationRejected"
                                    "", // "Buddy"
                                    Oids.oidCostCenter, // "idReportModel"
                                    "", // "idEmployeesType"
                                    "", //"idEmployeesMotherType"
                                    "", //"idGravity"
                                    "", // "idColaboratorType"
                                    "", //"idGroup"
                                    new DateTime(1900, 1, 1), // "firstContration"
                                    new DateTime(1900, 1, 1), // "contractStart"
                                    new DateTime(2100, 12, 31), // "contractEnd"
                                    new DateTime(2100, 12, 31), // "permanenciaEnd"
                                    false, // "isOutaff"
                                    false, // "isRepresentant"
                                    "", // "departureOutRh"
                                    "", // "AdmitionColaboratorType"
                                    "", // "GDH_Internal"
                                    "", // "GDH_Colaborador"
                                    "", // "GDH_Number"
                                    "", // "GDH_OutaffNumber"
                                    "", // "GDH_Establishment"
                                    "", // "GDH_Category"
                                    "", // "GDH_Role"
                                    "", // "GDH_WorkPlace"
                                    "", // "GDH_Group"
                                    "", // "GDH_Team"
                                    "", // "GDH_Section"
                                    "", // "GDH_Area"
                                    "", // "GDH_SectorActivity"
                                    "", // "GDH_Sector"
                                    false, //"testTimesIsActive"
                                    false, // "sendDoAsEvent"
                                    true, // "SyncWithExch"
                                    "", // "email"
                                    true,
                                    true);

                                // A new employee gets a vacation summary for the current year. Its
                                // yearly days are then reset to the configured value, keeping the
                                // used and carried-over amounts.
                                if (idEmployee != "-1")
                                {
                                    // Reached only for a newly created employee whose insert
                                    // returned an id other than "-1".
                                    string idEmployeeYear = idEmployee;
                                    // check if the employee year vacation exists, if not, add

                                    DataTable dtResume = Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployeeYear, DateTime.Now.Year);
                                    // The summary is created only when none exists yet for the
                                    // current year.
                                    if (dtResume == null || dtResume.Rows.Count == 0)
                                    {
                                        // add
                                        Logic.Core.CalcVacationsResume(idEmployeeYear, DateTime.Now.Year);

                                        // update used vacations
                                        dtResume = Logic.DbMethods.GetEmployeeYearVacationsResume(idEmployeeYear, DateTime.Now.Year);
                                        if (dtResume != null && dtResume.Rows.Count > 0)
                                        {
                                            // The summary is rewritten with VacationsDays from the
                                            // parameters as the yearly days, together with the
                                            // used, older, code and notes values just read back.
                                            Logic.DbMethods.UpdateVacationsResume(dtResume.Rows[0]["idVacationsResume"].ToString(),
                                                    idEmployeeYear, DateTime.Now.Year, Logic.Parameters.ParametersDto.VacationsDays,
                                                    Convert.ToDouble(dtResume.Rows[0]["used"]), Convert.ToDouble(dtResume.Rows[0]["older"]),
                                                    dtResume.Rows[0]["code"].ToString(), dtResume.Rows[0]["notes"].ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere skips every later step of this cycle. That includes the
                // lastEticadataUpdate assignment, so the next cycle reuses the same "since"
                // window.
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error CheckImportEticadata: " + ex.Message, ex);
            }
            finally
            {
                // Runs both after success and after a caught error, so every cycle logs a start
                // line and a finish line.
                Shared.Log.Debug((UseCloud ? ClientId : "") + " Finish CheckImportEticadata: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        // quotes a value for use inside a quoted DataTable filter literal
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted DataTable filter literal.
            // Null stays null.
            return value?.Replace("'", "''");
        }
    }
}
