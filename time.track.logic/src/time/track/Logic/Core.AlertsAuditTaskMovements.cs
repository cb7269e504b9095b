/*
 * Queues alert emails and SMS messages, writes multilingual audit entries, picks colours for grid
 * cells, refreshes yearly vacation totals, flags odd daily movement counts, turns pending task
 * readings into movements, and can add schedule-based movements around a given movement. The
 * methods read and write through _logic.DbMethods and read settings from _logic.Parameters. Every
 * method except GetColorForCell catches its own exceptions and logs them, adding the account id
 * when DbMethods.UseCloud is set, so callers get no exception back. The parameterless
 * processTaskMoviments reads pending task rows and hands each to its overload, which resolves
 * device, employee and task before calling NewMoviment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using time.track.logic;
using time.track.logic.Dtos;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track.logic
{
    public partial class Core
    {

        /// <summary>
        /// Works through every alert configuration row for this employee and alert type and queues
        /// messages for three audiences: the employee, the employee's superiors and fixed addresses
        /// or numbers stored on the row. Each row's template columns are filled by
        /// Utils.replaceStringTemplates with the same arguments. Email goes through AddAlertsEmail
        /// and SMS through AddAlertsSMS, keyed by the row's idEmployeesAlerts. If an exception
        /// occurs, later rows are not processed, but messages already queued for earlier rows stay
        /// queued.
        /// </summary>
        public void needToSendAlert(string idEmployee, string idAlertsType, DateTime occurrenceDate, string movimentFailure, string alertLimit, string hoursTotal, string daysTotal, string documentType, string idGeneral, string strApprovedDeleted, string urlPath, string listOfDates, string timetrackPortalURL, string absencesVacationsMovements = "", string reasonName = "")
        {
            try
            {
                // MailBox runs first and on every call, before any alert configuration is read, so
                // it happens even when no alert rows exist for this type.
                MailBox(idEmployee, idAlertsType, occurrenceDate, strApprovedDeleted);

                // Each returned row is one alert configuration with its send flags, templates and
                // mergeEmailsIntoOne setting. When there are no rows, nothing after MailBox runs.
                DataTable dtEmployeesAlerts = _logic.DbMethods.getEmployeesAlertsByEmployeeAndType(idEmployee, idAlertsType);
                if (dtEmployeesAlerts != null && dtEmployeesAlerts.Rows.Count > 0)
                {
                    // The employee row is loaded once and reused by every alert row. Only Rows[0]
                    // is read, both for template filling and for contact details.
                    DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployee, true);
                    if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtEmployeesAlerts.Rows.Count; i++)
                        {
                            //colaborador
                            if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToEmployees"]) || Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToEmployeesSMS"]))
                            {

                                // Subject and body are both rendered as soon as either employee
                                // flag is set. The SMS branch reuses the body only and never uses
                                // the subject.
                                string employeeSubject = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["employeesSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                string employeeBody = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["employeesBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToEmployees"]))
                                {
                                    string companyEmail = dtEmployee.Rows[0]["companyEmail"].ToString();
                                    if (companyEmail == "" || companyEmail.Length < 6)
                                        companyEmail = dtEmployee.Rows[0]["personalEmail"].ToString();
                                    if (companyEmail != "" && companyEmail.Length >= 6)
                                        _logic.DbMethods.AddAlertsEmail(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), companyEmail, employeeSubject, employeeBody, "", false, false, Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                }

                                if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToEmployeesSMS"]))
                                {
                                    // The same 6-character rule applies to phone numbers: company
                                    // mobile first, then personal mobile, and no SMS if both are
                                    // too short.
                                    string companyCellPhone = dtEmployee.Rows[0]["companyMobilePhone"].ToString();
                                    if (companyCellPhone == "" || companyCellPhone.Length < 6)
                                        companyCellPhone = dtEmployee.Rows[0]["personalMobilePhone"].ToString();
                                    if (companyCellPhone != "" && companyCellPhone.Length >= 6)
                                        _logic.DbMethods.AddAlertsSMS(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), companyCellPhone, employeeBody, false);
                                }
                            }

                            //superior
                            if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToSuperior"]) || Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToSuperiorSMS"]))
                            {
                                // Turns a semicolon list into a quote-separated form before it
                                // reaches GetApprovalsById. For example, "a;b;" loses its trailing
                                // ';' to become "a;b" and then "a','b". The result contains no
                                // ';', so later alert rows that reuse the reassigned idGeneral
                                // leave it unchanged.
                                if(idGeneral.Contains(";"))
                                {
                                    if(idGeneral.EndsWith(";"))
                                        idGeneral = idGeneral.Remove(idGeneral.Length - 1);
                                    idGeneral = idGeneral.Replace(";", "','");
                                }

                                // The superior list is loaded again for each alert row that
                                // targets superiors. Each row carries a level, a typeOfLevel
                                // string and contact columns.
                                DataTable dtEmployeeSuperior = _logic.DbMethods.GetEmployeeSuperior(idEmployee);
                                if (dtEmployeeSuperior != null && dtEmployeeSuperior.Rows.Count > 0)
                                {
                                    // dtApproval stays null unless approval by levels and level-up
                                    // are both enabled and an approval id was given. A null
                                    // dtApproval means no level filtering is applied to the
                                    // superiors.
                                    DataTable dtApproval = null;
                                    if (_logic.Parameters.ParametersDto.ApprovalByLevels && _logic.Parameters.ParametersDto.ApprovalLevelUp && idGeneral != "")
                                    {
                                        dtApproval = _logic.DbMethods.GetApprovalsById(idGeneral);
                                        if (dtApproval != null && dtApproval.Rows.Count > 0)
                                        {
                                            // Only the first approval row's type is checked. When
                                            // level approval is switched off for that type
                                            // (vacations, absences, moviments, or extraHours with
                                            // ApprovalExtraHoursRequired off), the approval is
                                            // discarded, so every superior passes the level
                                            // filter.
                                            string typeOfApproval = dtApproval.Rows[0]["typeOfApproval"].ToString();
                                            if ((typeOfApproval == "vacations" && !_logic.Parameters.ParametersDto.ApprovalByLevelsVacations) ||
                                                (typeOfApproval == "absences" && !_logic.Parameters.ParametersDto.ApprovalByLevelsAbsences) ||
                                                (typeOfApproval == "moviments" && !_logic.Parameters.ParametersDto.ApprovalByLevelsMoviments) ||
                                                (typeOfApproval == "extraHours" && !_logic.Parameters.ParametersDto.ApprovalExtraHoursRequired))
                                                dtApproval = null;
                                        }
                                    }

                                    string superiorSubject = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                    string superiorBody = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["superiorBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                    // Collects the addresses of all accepted superiors, each
                                    // followed by ';', so that one email per alert row is queued
                                    // for all of them together.
                                    string superiorsEmail = "";
                                    for (int y = 0; y < dtEmployeeSuperior.Rows.Count; y++)
                                    {
                                        bool needToAddAlert = true;
                                        //verificar se já necessário aprovação deste nivel, se não for para adicionar alerta
                                        if (dtApproval != null)
                                        {
                                            // With an approval present, a superior is accepted
                                            // only if at least one approval row matches its level.
                                            // Any other superior is skipped for this alert.
                                            needToAddAlert = false;
                                            foreach (DataRow dr in dtApproval.Rows)
                                            {
                                                //nivel da aprovacao é igual a level + 1 do superior atual do funcionario
                                                if (Convert.ToInt32(dtEmployeeSuperior.Rows[y]["level"]) == (Convert.ToInt32(dr["levelOfApproval"]) + 1))
                                                {
                                                    needToAddAlert = true;
                                                    break;
                                                }
                                            }
                                        }

                                        //verificar se o alerta é para superior como tem de ser trabalho,vacatoes,faltas e tem de saber se ele é de x dos alertas
                                        if (needToAddAlert)
                                        {
                                            string typeOfLevel = dtEmployeeSuperior.Rows[y]["typeOfLevel"].ToString();
                                            // This check is skipped only when typeOfLevel contains
                                            // all three of "0", "1" and "2". Otherwise, for the
                                            // seven listed alert types, the superior is kept only
                                            // if typeOfLevel contains the code that matches the
                                            // alert. Alert types outside the list keep their
                                            // earlier decision.
                                            if (!typeOfLevel.Contains("0") || !typeOfLevel.Contains("1") || !typeOfLevel.Contains("2"))
                                            {
                                                if (idAlertsType == Oids.oidAlertsTypeApproveAbences || idAlertsType == Oids.oidAlertsTypeApproveMoviments || //Movimentos inválidos
                                                    idAlertsType == Oids.oidAlertsTypeApproveVacations || idAlertsType == Oids.oidAlertsTypeMarkAbsences || //Previsão de falta
                                                    idAlertsType == Oids.oidAlertsTypeMarkMoviments || idAlertsType == Oids.oidAlertsTypeMarkVacations || //Marcação de falta
                                                    idAlertsType == Oids.oidAlertsTypeUnmarkVacations //Aprovação de faltas em atraso
                                                    )
                                                {
                                                    needToAddAlert = false;
                                                    string type = "";
                                                    if (idAlertsType == Oids.oidAlertsTypeApproveAbences || idAlertsType == Oids.oidAlertsTypeMarkAbsences)
                                                        type = "0";//entrada
                                                    else if (idAlertsType == Oids.oidAlertsTypeApproveVacations || idAlertsType == Oids.oidAlertsTypeMarkVacations || idAlertsType == Oids.oidAlertsTypeUnmarkVacations)
                                                        type = "1"; //saída
                                                    else if (idAlertsType == Oids.oidAlertsTypeApproveMoviments || idAlertsType == Oids.oidAlertsTypeMarkMoviments)
                                                        type = "2"; //movimentos
                                                    // Each of the seven alert types in the condition
                                                    // above maps to a code, so type is never empty
                                                    // inside this branch. For example,
                                                    // oidAlertsTypeMarkVacations maps to "1", and a
                                                    // superior with typeOfLevel "02" is then dropped.
                                                    if (type != "")
                                                    {
                                                        if(typeOfLevel.Contains(type))
                                                            needToAddAlert = true;
                                                    }
                                                }
                                            }
                                        }

                                        if (needToAddAlert)
                                        {
                                            if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToSuperior"]))
                                            {
                                                // Superior email follows the same rule as the
                                                // employee's: company address first, personal as
                                                // fallback, and the address is added only if it has
                                                // at least 6 characters.
                                                string superiorCompanyEmail = dtEmployeeSuperior.Rows[y]["companyEmail"].ToString();
                                                if (superiorCompanyEmail == "" || superiorCompanyEmail.Length < 6)
                                                    superiorCompanyEmail = dtEmployeeSuperior.Rows[y]["personalEmail"].ToString();
                                                if (superiorCompanyEmail != "" && superiorCompanyEmail.Length >= 6)
                                                    superiorsEmail = superiorsEmail + superiorCompanyEmail + ";";
                                            }

                                            // SMS is queued right away for each accepted superior,
                                            // while email waits until the loop ends so it can be
                                            // queued once for all superiors.
                                            if (Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["sendToSuperiorSMS"]))
                                            {
                                                string superiorCompanyCellPhone = dtEmployeeSuperior.Rows[y]["companyMobilePhone"].ToString();
                                                if (superiorCompanyCellPhone == "" || superiorCompanyCellPhone.Length < 6)
                                                    superiorCompanyCellPhone = dtEmployeeSuperior.Rows[y]["personalMobilePhone"].ToString();
                                                if (superiorCompanyCellPhone != "" && superiorCompanyCellPhone.Length >= 6)
                                                    _logic.DbMethods.AddAlertsSMS(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), superiorCompanyCellPhone, superiorBody, false);
                                            }
                                        }
                                    }

                                    // Nothing is queued when no superior passed the filters or
                                    // none had a usable address. The list keeps its trailing ';'.
                                    if (superiorsEmail != "")
                                        _logic.DbMethods.AddAlertsEmail(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), superiorsEmail, superiorSubject, superiorBody, "", false, false, Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                }
                            }

                            //responsaveis
                            if ((dtEmployeesAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "") || (dtEmployeesAlerts.Rows[i]["sendToSpecificSMS"].ToString() != ""))
                            {
                                // These recipients get the superior subject and body templates,
                                // because the row is read only through its superior template
                                // columns here.
                                string specificSubject = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["superiorSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                string specificBody = Utils.replaceStringTemplates(dtEmployee, dtEmployeesAlerts.Rows[i]["superiorBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, strApprovedDeleted, urlPath, "", listOfDates, timetrackPortalURL, String.Empty, absencesVacationsMovements, reasonName);
                                if (dtEmployeesAlerts.Rows[i]["sendToSpecificEmail"].ToString() != "")
                                {
                                    // The sendToSpecificEmail value is passed on as one recipient
                                    // string without being split. SMS numbers, in contrast, are
                                    // split on ';' below.
                                    _logic.DbMethods.AddAlertsEmail(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), dtEmployeesAlerts.Rows[i]["sendToSpecificEmail"].ToString(), specificSubject, specificBody, "", false, false, Convert.ToBoolean(dtEmployeesAlerts.Rows[i]["mergeEmailsIntoOne"]));
                                }
                                if (dtEmployeesAlerts.Rows[i]["sendToSpecificSMS"].ToString() != "")
                                {
                                    // A value such as "111;222;" becomes three parts. The empty
                                    // last part is skipped, so two SMS messages are queued.
                                    string[] ss = dtEmployeesAlerts.Rows[i]["sendToSpecificSMS"].ToString().Split(';');
                                    foreach (string s in ss)
                                    {
                                        if (s != "")
                                        {
                                            _logic.DbMethods.AddAlertsSMS(dtEmployeesAlerts.Rows[i]["idEmployeesAlerts"].ToString(), s, specificBody, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Catches every failure in the loop, including missing columns or flag values that
                // Convert.ToBoolean cannot read. The failure is only logged and the caller sees no
                // exception.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "Error process alert: " : "Error process alert: ", exception);
            }
        }


        /// <summary>
        /// Writes one audit row for the given audit type with four language texts. Each text is
        /// built by using the type's resource entry as a format string and the matching description
        /// as its argument. Any failure, including a format mismatch, is logged and not rethrown.
        /// </summary>
        public void addSystemAudit(string oid, string descriptionPT, string descriptionEN, string descriptionFR, string descriptionES, string user, string app)
        {
            try
            {
                if (user == Oids.oidUsersLP)
                    return;//autentication by API
                string resources = "";
                // Looks up the audit type in the cached auxiliary table, doubling single quotes so
                // the id cannot end the filter's string literal. A null oid formats as an empty
                // value, finds no row and leaves resources empty.
                DataRow[] dr = _logic.Parameters.AllAuxTab.SystemAuditType.Select(string.Format("idSystemAuditType = '{0}'", oid == null ? oid : oid.Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    resources = dr[0]["resources"].ToString();
                }
                // The same resources key is resolved once for each of PT, EN, FR and ES. Each
                // description fills the {0} placeholder of its own language's text, and
                // DateTime.Now gives the local time of the call.
                _logic.DbMethods.insertSystemAudit(user, oid, DateTime.Now, string.Format(Shared.Rm_GetString(resources, "PT"), descriptionPT), string.Format(Shared.Rm_GetString(resources, "EN"), descriptionEN), string.Format(Shared.Rm_GetString(resources, "FR"), descriptionFR), string.Format(Shared.Rm_GetString(resources, "ES"), descriptionES), app);
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "Error add system audit: " + ex.Message : "Error add system audit: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Maps a cell's text to a colour. The text is lower-cased and stripped of spaces first, so
        /// " F. 3" and "f.3" are treated the same. Prefixes are tested in order and the first match
        /// wins. A null cellText throws here, because this method has no catch.
        /// </summary>
        public Color GetColorForCell(string cellText, bool backColor)
        {
            string textColor = cellText.ToLower();
            textColor = textColor.Replace(" ", "");
            // "f." must be tested before "f-", and only this branch takes its colours from
            // settings. The setting strings are parsed as HTML colours, so an invalid value
            // throws.
            if (textColor.StartsWith("f."))
            {
                if (backColor)
                    return ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsBackColor);
                return ColorTranslator.FromHtml(_logic.Parameters.ParametersDto.VacationsTextColor);
            }
            else if (textColor.StartsWith("j-"))
            {
                if (backColor)
                    return Color.FromArgb(255, 255, 255);
                return Color.FromArgb(124, 146, 202);
            }
            else if (textColor.StartsWith("i-"))
            {
                if (backColor)
                    return Color.FromArgb(255, 255, 255);
                return Color.FromArgb(231, 78, 52);
            }
            else if (textColor.StartsWith("h-"))
            {
                // The "h-", "f-" and "a-" prefixes and the exact text "e" return the same colour
                // whatever the value of backColor.
                return Color.FromArgb(234, 132, 62);
            }
            else if (textColor.StartsWith("f-"))
            {
                return Color.FromArgb(234, 216, 79);
            }
            else if (textColor.StartsWith("a-"))
            {
                return Color.FromArgb(124, 146, 202);
            }
            else if (textColor == "e")
            {
                return Color.FromArgb(176, 99, 168);
            }
            else
            {
                // Any other text, including an empty string, gives white for background and black
                // for text.
                if (backColor)
                    return Color.White;
                return Color.Black;
            }
        }

        /// <summary>
        /// Recomputes how many vacation days an employee used in a year and saves that value on the
        /// year's resume row. The total, older and code values stored on that row are written back
        /// unchanged.
        /// </summary>
        public void RefreshVacationsResume(string idEmployee, int year, string notes)
        {
            try
            {
                // The used total starts from the numberDays of each vacation record for the year.
                // A value that SharedUtils.GetDouble cannot read counts as 0.
                double totalUsed = 0;
                DataTable dtUsedVacations = _logic.DbMethods.GetEmployeeAllVacationsYear(idEmployee, year);
                for (int i = 0; i < dtUsedVacations.Rows.Count; i++)
                {
                    totalUsed = totalUsed + SharedUtils.GetDouble(dtUsedVacations.Rows[i]["numberDays"],0);
                }

                DataTable dataTable = _logic.DbMethods.GetEmployeeAbsencesDiscountVacations(idEmployee, year, -1);
                if (dataTable != null)
                {
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        TimeSpan ts = new TimeSpan(Convert.ToInt32(dr["hours"]), Convert.ToInt32(dr["minutes"]), 0);
                        // Each absence that is discounted from vacations counts as a whole day
                        // when it is longer than 300 minutes, and as half a day otherwise. For
                        // example, 4h30 (270 min) adds 0.5, exactly 5h00 (300 min) also adds 0.5,
                        // and 5h01 (301 min) adds 1.
                        if (ts.TotalMinutes > 300)
                        {
                            totalUsed = totalUsed + 1;//1 day of vacations
                        }
                        else
                        {
                            totalUsed = totalUsed + 0.5;//half day of vacations
                        }
                    }
                }

                DataTable dtResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);

                // If no resume row exists yet, CalcVacationsResume is expected to create one, and
                // the row is read again. If it is still missing, nothing is updated.
                if (dtResume == null || dtResume.Rows.Count == 0)
                {
                    CalcVacationsResume(idEmployee, year);
                    dtResume = _logic.DbMethods.GetEmployeeYearVacationsResume(idEmployee, year);
                }
                if (dtResume != null && dtResume.Rows.Count > 0)
                {
                    // Passing notes as "-1" keeps the stored notes. Any other value, including an
                    // empty string, replaces them.
                    _logic.DbMethods.UpdateVacationsResume(dtResume.Rows[0]["idVacationsResume"].ToString(), idEmployee, year, SharedUtils.GetDouble(dtResume.Rows[0]["total"],0)
                        , totalUsed, SharedUtils.GetDouble(dtResume.Rows[0]["older"], 0), dtResume.Rows[0]["code"].ToString(), notes == "-1" ? dtResume.Rows[0]["notes"].ToString() : notes);
                }
            }
            catch (Exception exception)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "Error refresh vacations resume" + exception.Message : "Error refresh vacations resume" + exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns true when the day's movement count is odd, after recording an odd-movements
        /// exception for that date. It returns false for an even count, including zero, and also
        /// when an error is caught. A null table ends in the catch and returns false.
        /// </summary>
        public bool CheckExceptions(string idEmployee, DateTime date, DataTable todayMoviments)
        {
            try
            {
                if (todayMoviments.Rows.Count % 2 != 0)
                {
                    Shared.Log.Debug(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "ApplicationCore (resumeWorkHours) - unable to calculate work hours because exist exceptions not trated." : "ApplicationCore (resumeWorkHours) - unable to calculate work hours because exist exceptions not trated.");
                    // The exception row points at the first movement of the day, whichever
                    // movement is actually unpaired. For example, with three movements, it
                    // references Rows[0].
                    _logic.DbMethods.addException(date, idEmployee, todayMoviments.Rows[0]["idMoviments"].ToString(), Oids.oidExceptionTypeOddMoviments, 1, "O funcionário tem movimentos ímpares!");
                    return true;
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
            return false;
        }

        /// <summary>
        /// Recalculates data for the selected employees between the two dates by delegating to
        /// RecalcData with fixed arguments. Any failure is logged and not rethrown.
        /// </summary>
        public void ReportRecalData(ArrayList selectedIdEmployees, DateTime startDate, DateTime endDate)
        {
            try
            {
                this.RecalcData(null, "", startDate, endDate, true, true, selectedIdEmployees);
            }
            catch (Exception exception)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", exception);
            }
        }

        /// <summary>
        /// Loads the pending task readings and processes them one at a time. A failure inside one
        /// reading is caught by the overload, so the loop goes on. A date that cannot be converted
        /// throws here instead and stops the rest of the batch.
        /// </summary>
        public void processTaskMoviments()
        {
            try
            {
                DataTable dataTable = _logic.DbMethods.GetTaskMoviments(1, "");
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    Shared.Log.Debug(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "Task moviments not trated: " + dataTable.Rows.Count.ToString() : "Task moviments not trated: " + dataTable.Rows.Count.ToString());
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        this.processTaskMoviments(dataTable.Rows[i]["idTaskManagementMoviments"].ToString(), dataTable.Rows[i]["cardNumber"].ToString(), dataTable.Rows[i]["taskNumber"].ToString(), Convert.ToDateTime(dataTable.Rows[i]["date"]), dataTable.Rows[i]["ip"].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", exception);
            }
        }

        /// <summary>
        /// Turns one task reading into a work movement. It resolves the device from the IP, the
        /// employee from the card and the task from its number, creating the task if needed. It
        /// then marks the reading as 1 if the movement was created, or as 2 if no employee has that
        /// card.
        /// </summary>
        public void processTaskMoviments(string idTaskManagementMoviments, string cardNumber, string taskNumber, DateTime date, string ip)
        {
            try
            {
                Shared.Log.Debug(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "taskNumber before: " + taskNumber : "taskNumber before: " + taskNumber);
                // Keeps only the output of Utils.GetNumbers and then removes any '%'. The log
                // lines before and after show the value before and after this cleanup.
                taskNumber = Utils.GetNumbers(taskNumber).Replace("%", "");
                Shared.Log.Debug(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " + "taskNumber after: " + taskNumber : "taskNumber after: " + taskNumber);
                // The default device and cost center are used when no device is registered for the
                // IP. A matching device replaces both values.
                string idDevice = Oids.oidDevices;
                string idCostCenter = Oids.oidCostCenter;
                DataTable dtDevice = _logic.DbMethods.GetDeviceByIp(ip);
                if (dtDevice != null && dtDevice.Rows.Count > 0)
                {
                    idDevice = dtDevice.Rows[0]["idDevices"].ToString();
                    idCostCenter = dtDevice.Rows[0]["idCostCenter"].ToString();
                }
                DataTable dtEmployeeFromCard = _logic.DbMethods.GetEmployeeFromCardNumberWithoutUser(cardNumber);
                if (dtEmployeeFromCard != null && dtEmployeeFromCard.Rows.Count > 0)
                {
                    string codeTaskManagement = "";
                    // The task is looked up by code first and then by barcode. On a barcode match,
                    // the task's own code is used, not the scanned number.
                    DataTable dtTasks = _logic.DbMethods.getTaskManagementByCode(taskNumber);
                    if (dtTasks != null && dtTasks.Rows.Count > 0)
                    {
                        codeTaskManagement = taskNumber;
                    }
                    else
                    {
                        dtTasks = _logic.DbMethods.getTaskManagementByBarcodeNumber(taskNumber);
                        if (dtTasks != null && dtTasks.Rows.Count > 0)
                        {
                            codeTaskManagement = dtTasks.Rows[0]["code"].ToString();
                        }
                        else
                        {
                            // When neither lookup finds a task, one is created with the cleaned
                            // number as its code. A return value of "-1" means creation failed:
                            // codeTaskManagement stays empty and the reading is left without a
                            // status change.
                            if (_logic.DbMethods.AddOrUpdateTaskManagement("-1", taskNumber, taskNumber, Oids.oidTaskManagementProfileTask,
                                1, taskNumber, "", "", "00000000-0000-0000-0000-000000000000", 0, 0, 0, 0, idCostCenter, taskNumber, "", DateTime.Now.Date,
                                "", "", null, "", "", "", "", "", "", "", "", "", "", false) != "-1")
                            {
                                codeTaskManagement = taskNumber;
                            }
                        }
                    }

                    if (codeTaskManagement != "")
                    {

                        // Only a successful NewMoviment marks the reading as done (1). If it
                        // returns false, the reading's status is left unchanged.
                        if (_logic.Core.NewMoviment(idDevice, 0, date, Convert.ToInt32(dtEmployeeFromCard.Rows[0]["number"]), 0, false, codeTaskManagement, false, -1, dtEmployeeFromCard.Rows[0]["idEmployees"].ToString(), dtEmployeeFromCard.Rows[0]["name"].ToString(), null ,null))
                        {
                            _logic.DbMethods.UpdateTaskManagementMoviments(idTaskManagementMoviments, 1);
                        }
                    }
                }
                else
                {
                    // Status 2 is written when no employee is linked to the card. The task lookup
                    // and creation steps are skipped in that case.
                    _logic.DbMethods.UpdateTaskManagementMoviments(idTaskManagementMoviments, 2);
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }


        /// <summary>
        /// For one movement, this may add schedule-based movements on the schedule's limits,
        /// controlled by a setting. If the movement falls before the entry tolerance, an entry
        /// movement is created at the scheduled entry hour. If it falls after the exit tolerance,
        /// an exit movement is created at the exit hour. Break movements are handled against each
        /// break. A movement is added only when no movement without a work code already exists in
        /// the matching tolerance window.
        /// </summary>
        public void CheckRejectedMovementsOutsideScheduleCreateMovementOnSchedule(string idEmployees, string idMoviments, System.Data.DataTable dtMovements)
        {
            try
            {
                // The global setting can be overridden for employees flagged with
                // differentParameters. If several custom rows carry this name, the last one wins,
                // and a value that cannot be read as a bool gives false.
                bool rejectedMovementsOutsideScheduleCreateMovementOnSchedule = _logic.Parameters.ParametersDto.RejectedMovementsOutsideScheduleCreateMovementOnSchedule;
                DataTable dtEmployee = _logic.DbMethods.getEmployee(idEmployees, false);
                if (dtEmployee != null && dtEmployee.Rows.Count > 0 && Convert.ToBoolean(dtEmployee.Rows[0]["differentParameters"]))
                {
                    DataTable dtCustomParameters = _logic.DbMethods.GetEmployeesParameters(idEmployees);
                    if (dtCustomParameters != null && dtCustomParameters.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtCustomParameters.Rows.Count; i++)
                        {
                            if (dtCustomParameters.Rows[i]["name"].ToString() == "rejectedMovementsOutsideScheduleCreateMovementOnSchedule")
                                rejectedMovementsOutsideScheduleCreateMovementOnSchedule = SharedUtils.GetBool(dtCustomParameters.Rows[i]["value"], false);
                        }
                    }
                }

                if (rejectedMovementsOutsideScheduleCreateMovementOnSchedule)
                {
                    // The movement is found in the supplied table, not in the database, with
                    // single quotes doubled for the filter. If the id is not in the table, nothing
                    // happens.
                    DataRow[] drMov = dtMovements.Select(string.Format("idMoviments = '{0}'", idMoviments == null ? idMoviments : idMoviments.Replace("'", "''")));
                    if (drMov.Length > 0)
                    {
                        DateTime date = Convert.ToDateTime(drMov[0]["date"]);
                        string workCode = drMov[0]["movimentType"].ToString();

                        DataTable dt;
                        bool holidayWorkCode;
                        bool businessWork;
                        // Continues only when the employee has a schedule that day and it is not
                        // the default schedule id. The holiday and business-work outputs are not
                        // used here.
                        if (_logic.Core.HasEmployeeSchedule(idEmployees, date, out dt, out holidayWorkCode, out businessWork)
                            && dt != null && dt.Rows.Count > 0 && dt.Rows[0]["idSchedules"].ToString() != Oids.oidSchedules)
                        {

                            Schedules schedule = new Schedules(_logic, dt.Rows[0]["idSchedules"].ToString());
                            DateTime dtFirst = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            dtFirst = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                            // The working day starts at HourToChangeDay on the movement's date, or
                            // on the day before if StartPreviousDay is set. dtLast is one second
                            // short of 24 hours later. For example, with a change hour of 06:00,
                            // the window runs from 06:00 on day D to 05:59:59 on day D+1.
                            dtFirst = dtFirst.AddHours(schedule.SchedulesDto.HourToChangeDay.Hour).AddMinutes(schedule.SchedulesDto.HourToChangeDay.Minute);
                            if (schedule.SchedulesDto.StartPreviousDay)
                                dtFirst = dtFirst.AddDays(-1);

                            DateTime dtLast = dtFirst.AddDays(1).AddSeconds(-1);

                            DateTime entryHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.EntryHour.Hour, schedule.SchedulesDto.EntryHour.Minute, schedule.SchedulesDto.EntryHour.Second);
                            // The entry hour is built on the movement's date and then shifted by a
                            // day to fall inside the window. For example, with a window from 06:00
                            // on D, an entry of 02:00 on D is moved to 02:00 on D+1.
                            if (entryHour < dtFirst)
                                entryHour = entryHour.AddDays(1);
                            if (entryHour > dtLast)
                                entryHour = entryHour.AddDays(-1);
                            // The tolerance window runs from StartEntryHour before the entry hour
                            // to StopEntryHour after it. For example, an entry at 08:00 with 00:30
                            // and 01:00 gives 07:30 to 09:00.
                            DateTime startEntryHour = entryHour.AddHours(-schedule.SchedulesDto.StartEntryHour.Hour).AddMinutes(-schedule.SchedulesDto.StartEntryHour.Minute).AddSeconds(-schedule.SchedulesDto.StartEntryHour.Second);
                            DateTime stopEntryHour = entryHour.AddHours(schedule.SchedulesDto.StopEntryHour.Hour).AddMinutes(schedule.SchedulesDto.StopEntryHour.Minute).AddSeconds(schedule.SchedulesDto.StopEntryHour.Second);

                            DateTime exitHour = new DateTime(date.Year, date.Month, date.Day, schedule.SchedulesDto.ExitHour.Hour, schedule.SchedulesDto.ExitHour.Minute, schedule.SchedulesDto.ExitHour.Second);
                            if (exitHour < dtFirst)
                                exitHour = exitHour.AddDays(1);
                            if (exitHour > dtLast)
                                exitHour = exitHour.AddDays(-1);
                            DateTime startExitHour = exitHour.AddHours(-schedule.SchedulesDto.StartExitHour.Hour).AddMinutes(-schedule.SchedulesDto.StartExitHour.Minute).AddSeconds(-schedule.SchedulesDto.StartExitHour.Second);
                            DateTime stopExitHour = exitHour.AddHours(schedule.SchedulesDto.StopExitHour.Hour).AddMinutes(schedule.SchedulesDto.StopExitHour.Minute).AddSeconds(schedule.SchedulesDto.StopExitHour.Second);


                            // The branches are exclusive and tested in order: early against the
                            // entry tolerance first, then late against the exit tolerance, and
                            // only then the break checks for break-type movements.
                            if (date < startEntryHour)
                            {
                                DataTable dtNotTratedMoviments = _logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, startEntryHour, stopEntryHour, false);
                                if (dtNotTratedMoviments != null && dtNotTratedMoviments.Rows.Count == 0)
                                {
                                    // The new entry movement is recorded on the default device and
                                    // the authenticated user, with a fixed note in Portuguese.
                                    _logic.DbMethods.addMoviment(entryHour, idEmployees, Oids.oidMovimentsTypeEntryWork, Oids.oidDevices, "", _logic.Parameters.UserAutentication.IdUser, "Movimento criado com a rejeição de um movimento fora do horário", "0", "", "", true, true, false, true, 0, false, "");
                                }
                            }
                            else if (date > stopExitHour)
                            {
                                DataTable dtNotTratedMoviments = _logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, startExitHour, stopExitHour, false);
                                if (dtNotTratedMoviments != null && dtNotTratedMoviments.Rows.Count == 0)
                                {
                                    _logic.DbMethods.addMoviment(exitHour, idEmployees, Oids.oidMovimentsTypeExitWork, Oids.oidDevices, "", _logic.Parameters.UserAutentication.IdUser, "Movimento criado com a rejeição de um movimento fora do horário", "0", "", "", true, true, false, true, 0, false, "");
                                }
                            }
                            else if (workCode == Oids.oidMovimentsTypeEntryAfterBreak || workCode == Oids.oidMovimentsTypeExitForBreak)
                            {
                                // Breaks are loaded for the same day window. Every break is
                                // checked on its own, so a single movement can lead to movements
                                // being added for more than one break.
                                schedule.LoadScheduleBreaks(dtFirst, dtLast, true);
                                foreach (time.track.logic.Dtos.BreakDto drBreak in schedule.SchedulesDto.BreaksList)
                                {
                                    // A movement before a break's entry tolerance adds an
                                    // exit-for-break movement at that break's EntryHour, unless
                                    // the break's entry window already holds a movement without a
                                    // work code.
                                    if (date < drBreak.StartEntryHour)
                                    {
                                        DataTable dtNotTratedMoviments = _logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, drBreak.StartEntryHour, drBreak.StopEntryHour, false);
                                        if (dtNotTratedMoviments != null && dtNotTratedMoviments.Rows.Count == 0)
                                        {
                                            _logic.DbMethods.addMoviment(drBreak.EntryHour, idEmployees, Oids.oidMovimentsTypeExitForBreak, Oids.oidDevices, "", _logic.Parameters.UserAutentication.IdUser, "Movimento criado com a rejeição de um movimento fora do horário", "0", "", "", true, true, false, true, 0, false, "");
                                        }
                                    }
                                    else if (date > drBreak.StopExitHour)
                                    {
                                        // A movement after a break's exit tolerance adds an
                                        // entry-after-break movement at that break's ExitHour,
                                        // under the same rule for the break's exit window.
                                        DataTable dtNotTratedMoviments = _logic.DbMethods.GetAllEmployeeMovimentsWithoutWorkCodeFrominterval(idEmployees, drBreak.StartExitHour, drBreak.StopExitHour, false);
                                        if (dtNotTratedMoviments != null && dtNotTratedMoviments.Rows.Count == 0)
                                        {
                                            _logic.DbMethods.addMoviment(drBreak.ExitHour, idEmployees, Oids.oidMovimentsTypeEntryAfterBreak, Oids.oidDevices, "", _logic.Parameters.UserAutentication.IdUser, "Movimento criado com a rejeição de um movimento fora do horário", "0", "", "", true, true, false, true, 0, false, "");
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
                // Any failure, for example a bad date or a schedule that cannot be loaded, is only
                // logged. Movements added before the failure are kept.
                Shared.Log.Error(_logic.DbMethods.UseCloud ? _logic.DbMethods.AccountID + " " : "", ex);
            }
        }

    }
}
