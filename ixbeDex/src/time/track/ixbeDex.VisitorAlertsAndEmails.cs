/*
 * Handles daily visitor alerts and turns alert rows into queued emails and SMS messages; it also
 * builds a spreadsheet of access movements for each recipient. ProcessAlertsVisitors walks the
 * alert table and, for each alert type, checks whether today meets a visitor's payment, annuity,
 * birthday or absence condition. When it does, it calls NeedToSendEmailsVisitors to queue the
 * message, then writes a next-process date back for the row. NeedToSendEmails does the same
 * queuing for employee alerts, sending one alert to the employee, their superiors and fixed
 * addresses, or gathering the superior and fixed-address emails into the shared
 * _dtEmployeesMissingSchedule row. ProcessAccessReport groups the shared _dtAccessReport rows by
 * destination address, writes one Excel workbook per group from two calendar days of movements,
 * and queues it as an attachment. No code here sends anything itself; every message is handed to
 * Logic.DbMethods.AddAlertsEmail or AddAlertsSMS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceProcess;
using System.Threading;
using System.Net.Mail;
using time.track.utils;
using time.track.logic;
using RestSharp;
using System.Linq;
using ClosedXML.Excel;

namespace time.track
{
    partial class ixbeDex
    {
        #region Process Annual calendar events, check payment, birthday, exceding days without visit
        /// <summary>
        /// Runs one pass over the visitor alert rows. Each row needs idAlertType, idVisitors and
        /// idVisitorsAlerts, and the threshold types also need a numeric properties column. For
        /// each row the method either evaluates the alert and writes a next date, or only writes
        /// the next date when the gate says to skip. An exception outside the inner try blocks of
        /// each type (for example in a schedule update or a column read) ends the whole loop, so
        /// later rows wait for the next pass. The error is logged with the client id when UseCloud
        /// is set.
        /// </summary>
        private void ProcessAlertsVisitors(DataTable dtAlerts)
        {
            try
            {
                // now is captured once, so every gated row is checked against the same instant.
                DateTime now = DateTime.Now;
                // Today's date at 04:00, written back as the next process date for visitor-type
                // rows and for rows the gate skips. Example: a pass running at 00:10 stores 04:00
                // of that same day.
                DateTime proximoAgendamentoInterno = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 04, 00, 00);

                // Rows are handled in order, and there is no try block per row at this level, so
                // one failing row stops the rest.
                for (int i = 0; i < dtAlerts.Rows.Count; i++)
                {
                    string idAlertType = dtAlerts.Rows[i]["idAlertType"].ToString();


                    // Only the three device and schedule-failure types go through NeedToExecute.
                    // Every other type is evaluated on each pass that includes it.
                    bool needToExecute = true;
                    if (idAlertType == Utils.IdAlertType.MISSED_IN_DEVICE || idAlertType == Utils.IdAlertType.SCHEDULE_FAILURE || idAlertType == Utils.IdAlertType.SCHEDULE_FAILURE_NOT_AUTHORIZED)
                    {
                        needToExecute = NeedToExecute(dtAlerts.Rows[i], now);
                    }

                    if (needToExecute) //só executa os que tem que ser executados
                    {
                        string idVisitors = dtAlerts.Rows[i]["idVisitors"].ToString();


                        DateTime dtConsiderToday = DateTime.Now.AddDays(-1);//Considera como dia de hoje, o dia anterior, pois, o serviço inicia a meia noite
                        // An idAlertType that matches no case falls through with no message and no
                        // schedule update, so that row is left unchanged.
                        switch (idAlertType)
                        {
                            #region Eventos fixos
                            // Each fixed-calendar type sends nothing on this path. It only moves
                            // the row's date one year ahead through
                            // UpdateEmployeesAlertsLastProcess, keyed by the row's
                            // idVisitorsAlerts value.
                            case Utils.IdAlertType.RADIATION: //Eventos fixos de radiação


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.FATIGUE: //Eventos fixos de hidratação


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.DRUGSTORE1: //Eventos fixos de medicações


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));

                                break;
                            case Utils.IdAlertType.DRUGSTORE2: //Eventos fixos de medicações


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.STRETCHING: //Eventos fixos de alongamento


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));

                                break;
                            case Utils.IdAlertType.SURGERY1: //Eventos fixos de cirurgias


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.EXAMS1: //Eventos fixos de exames


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.PAYSLIP: //Eventos fixos de holerits


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.INTERNAL_ALERT: //Eventos fixos de mensagem interna


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.THINKS_REGISTER_FINGERPRINT: //Eventos fixos de pense em registrar a biometria, caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_PRESCRIPTION_REGISTER_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem prescrições - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_PRESCRIPTION_UPDATE_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem prescrições - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_PRESCRIPTION_UPDATE_FINGERPRINT_EMPLOYEE: //Eventos fixos de Não é possível trabalhar sem prescrições - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.NOT_WORKING_CERTIFICATE_REGISTER_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem atestado - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_CERTIFICATE_UPDATE_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem atestado - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_CERTIFICATE_REGISTER_FINGERPRINT_EMPLOYEE: //Eventos fixos de Não é possível trabalhar sem atestado - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.NOT_WORKING_ABSENCE_JUSTIFICATION_REGISTER_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem atestado de Justificativa de ausência - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_ABSENCE_JUSTIFICATION_UPDATE_FINGERPRINT: //Eventos fixos de Não é possível trabalhar sem atestado de Justificativa de ausência - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            case Utils.IdAlertType.NOT_WORKING_ABSENCE_JUSTIFICATION_REGISTER_FINGERPRINT_EMPLOYEE: //Eventos fixos de Não é possível trabalhar sem atestado de Justificativa de ausência - Registrar seu vínculo com a biometria em nosso sistema,  caso o colaborador não tenha a biometria cadastrada


                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                            //Fim dos eventos fixos
                            #endregion

                            case Utils.IdAlertType.VISITOR_DUE_INVOICE_OR_PAYMENT: //Se o visitante está pago.
                                #region "Se o visitante está pago."
                                {
                                    // Any failure here is swallowed without a log, and the
                                    // schedule update below still runs. Failures include a missing
                                    // or non-date lastPayment, a non-numeric properties value, or
                                    // a failing lookup or queue call.
                                    try
                                    {
                                        // The visitor is loaded by id. No row, or a null table,
                                        // means no message but still a schedule update.
                                        DataTable dtVisitor = Logic.DbMethods.getVisitor(idVisitors);
                                        if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                                        {
                                            DateTime dtDataPagamento = Convert.ToDateTime(dtVisitor.Rows[0]["lastPayment"]);

                                            // properties is the number of days added to the last
                                            // payment date. Example: lastPayment on day D with
                                            // properties 30 gives D+30. The test below is strictly
                                            // earlier than today, so the first alert goes out on
                                            // D+31 and again on every later pass until lastPayment
                                            // moves forward.
                                            int quantosDiasAntesAvisar = Convert.ToInt32(dtAlerts.Rows[i]["properties"]);

                                            dtDataPagamento = dtDataPagamento.AddDays(quantosDiasAntesAvisar);//Adiciona os dias para verificar se tem visitantes para enviar alerta por email
                                            if (dtDataPagamento.Date < DateTime.Now.Date)//Paramos na data atual
                                            {
                                                NeedToSendEmailsVisitors(dtAlerts.Rows[i], DateTime.Now, "", "", "", "", "");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }


                                    // This runs whether or not a message was queued, and it sits
                                    // outside the inner try, so a failing update ends the
                                    // remaining rows.
                                    Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                                    break;
                                }
                            #endregion

                            case Utils.IdAlertType.SPECIFIC_DATE: //Envia na data expecífica do mês.
                                #region "Envia na data expecífica do mês."
                                {
                                    try
                                    {
                                        DataTable dtVisitor = Logic.DbMethods.getVisitor(idVisitors);
                                        if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                                        {


                                            // Only the month and day of annuity matter. AddYears
                                            // by the difference in years moves it into the current
                                            // year, so the alert matches on that one day of each
                                            // year.
                                            DateTime dtDiaAnuidade = Convert.ToDateTime(dtVisitor.Rows[0]["annuity"]);
                                            // A 29 February date falls on 28 February in
                                            // non-leap years.
                                            dtDiaAnuidade = dtDiaAnuidade.AddYears(DateTime.Now.Year - dtDiaAnuidade.Year).Date;

                                            // Comparing dates only makes the time of day of the
                                            // pass irrelevant. A pass on any other day queues
                                            // nothing for this row.
                                            if (dtDiaAnuidade.Date == DateTime.Now.Date)//verifica se o dia é igual
                                            {
                                                NeedToSendEmailsVisitors(dtAlerts.Rows[i], DateTime.Now, "", "", "", "", "");
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Unlike the two payment cases, errors in this case are
                                        // logged.
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
                                    }

                                    Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                                    break;
                                }
                            #endregion

                            case Utils.IdAlertType.BIRTHDAY: //Aniversário do visitante.
                                #region "Aniversário do visitante."
                                {
                                    try
                                    {
                                        DataTable dtVisitor = Logic.DbMethods.getVisitor(idVisitors);
                                        if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                                        {


                                            DateTime dtDataNascimento = Convert.ToDateTime(dtVisitor.Rows[0]["dateBirth"]);
                                            // Same projection as the annuity check: birth month
                                            // and day in the current year. A 29 February birthday
                                            // falls on 28 February in non-leap years.
                                            dtDataNascimento = dtDataNascimento.AddYears(DateTime.Now.Year - dtDataNascimento.Year).Date;

                                            // A pass that misses the birthday itself queues
                                            // nothing afterwards, because the check is equality
                                            // and not "on or after".
                                            if (dtDataNascimento.Date == DateTime.Now.Date)//verifica se o dia e mesmo dia e mes
                                            {
                                                NeedToSendEmailsVisitors(dtAlerts.Rows[i], DateTime.Now, "", "", "", "", "");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
                                    }


                                    Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                                    break;
                                }
                            #endregion

                            case Utils.IdAlertType.VISITOR_EXPIRING_WITHOUT_PAYMENT: //Se o visitante está pago. Avisar por email antes quantos dias que irá vencer.
                                #region "Se o visitante está pago. Avisar por email antes quantos dias que irá vencer."
                                {
                                    try
                                    {
                                        DataTable dtVisitor = Logic.DbMethods.getVisitor(idVisitors);
                                        if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                                        {
                                            // monthlyPayment is used as a full stored date and is
                                            // not moved to the current month or year. The alert
                                            // can therefore match only on one day, properties days
                                            // before that stored date.
                                            DateTime dtDataPagamento = Convert.ToDateTime(dtVisitor.Rows[0]["monthlyPayment"]);

                                            int quantosDiasAntesAvisar = Convert.ToInt32(dtAlerts.Rows[i]["properties"]);

                                            // Example: monthlyPayment on day D with properties 3
                                            // matches only on D-3. Because the test is equality, a
                                            // pass that does not run on that day sends nothing
                                            // later. A negative properties value moves the day
                                            // after D.
                                            dtDataPagamento = dtDataPagamento.AddDays(-quantosDiasAntesAvisar);//subtrai os dias para verificar se tem visitantes para enviar alerta por email
                                            if (dtDataPagamento.Date == DateTime.Now.Date)//verifica se o dia é igual
                                            {
                                                NeedToSendEmailsVisitors(dtAlerts.Rows[i], DateTime.Now, "", "", "", "", "");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }


                                    Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                                    break;
                                }
                            #endregion

                            case Utils.IdAlertType.EXCEEDING_DAYS_WITHOUT_VISIT: //Quantidade de dias com base na data atual para checar se o visitante visitou a empresa
                                #region "Quantidade de dias com base na data atual para checar se o visitante visitou a empresa"
                                {
                                    try
                                    {

                                        // properties is the length of the look-back window in
                                        // days.
                                        int quantosDiasAntesAvisar = Convert.ToInt32(dtAlerts.Rows[i]["properties"]);

                                        // The window runs from midnight properties days ago to the
                                        // end of yesterday, so today's movements are excluded.
                                        // Example: properties 7 on day D covers D-7 00:00:00 to
                                        // D-1 23:59:59. With properties 0 the start (today 00:00)
                                        // falls after the end.
                                        DateTime dtInicio = DateTime.Now.AddDays(-quantosDiasAntesAvisar);
                                        dtInicio = new DateTime(dtInicio.Year, dtInicio.Month, dtInicio.Day, 0, 0, 0);

                                        DateTime dtFim = DateTime.Now.AddDays(-1);
                                        dtFim = new DateTime(dtFim.Year, dtFim.Month, dtFim.Day, 23, 59, 59);

                                        DataTable dtMoviments = Logic.DbMethods.getVisitorMoviments(idVisitors, dtInicio, dtFim);

                                        // Only an empty result counts as no visit. A null result
                                        // queues nothing.
                                        if (dtMoviments != null)
                                        {
                                            if (dtMoviments.Rows.Count == 0)
                                            {
                                                NeedToSendEmailsVisitors(dtAlerts.Rows[i], DateTime.Now, "", "", "", "", "");
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }


                                    // The next date is written even when the movement query or the
                                    // send failed, since those errors are swallowed above.
                                    Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                                    break;
                                }
                            #endregion

                            // These three types reach this point only when NeedToExecute allowed
                            // them. Here they, like the remaining employee-style types below, only
                            // move the date a year ahead and send nothing.
                            case Utils.IdAlertType.SCHEDULE_FAILURE: //Falha de marcação de ponto
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.SCHEDULE_FAILURE_NOT_AUTHORIZED: //Falha de marcação de ponto não autorizado
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.MISSED_IN_DEVICE: //Tentativa de acesso fora do horário nos equipamentos
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.WORKED_MORE_THAN_JOURNEY: //Trabalhou acima da jornada + horas extras controladas + horas excedentes
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.WITHOUT_ACCESS_TO_EQUIPMENTS: //Segregado para só enviar caso nao tenha acesso nos equipamentos
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.WITHOUT_ACCESS_TO_ANY_EQUIPMENT: //Envia somente caso nao tenha nenhum acesso.
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.WITHOUT_ACCESS_TO_EQUIPMENTS_NOT_WEARING_MASK: //Envia somente caso nao tenha nenhum acesso  e nao tenha mascara.                            
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;

                            case Utils.IdAlertType.MASK_DETECTION: //Detecção de uso de mascaras                            
                                Logic.DbMethods.UpdateEmployeesAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), DateTime.Now.AddYears(1));
                                break;
                        }
                    }
                    else //só atualiza o nextDate
                    {
                        // Rows the gate skips get today's 04:00 through the visitor update. When
                        // the same types do run, they get the one-year update instead.
                        Logic.DbMethods.UpdateVisitorsAlertsLastProcess(dtAlerts.Rows[i]["idVisitorsAlerts"].ToString(), proximoAgendamentoInterno);
                    }
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Queues one employee alert to up to three groups: the employee, the employee's superiors
        /// and the fixed addresses stored in the alert row. drAlert must carry the encrypted
        /// contact columns, the send flags, the four templates, idEmployeesAlerts and
        /// mergeEmailsIntoOne. A missing column or a non-boolean flag throws; the error is logged
        /// and the method ends, keeping whatever was already queued. The optional string arguments
        /// only fill template placeholders. When sendEmailScheduleFailure is false, the superior
        /// and fixed-address emails are gathered into the shared _dtEmployeesMissingSchedule row
        /// instead of being queued, but SMS messages are still queued at once.
        /// </summary>
        private void NeedToSendEmails(DataRow drAlert, DateTime occurrenceDate, string movimentFailure = "", string alertLimit = "", string hoursTotal = "", string daysTotal = "", string attachPath = "", bool checkOnlyEmail = false, bool checkEmailSendOnDate = false, string documentType = "", bool sendEmailScheduleFailure = true, string deviceName = "", string lateTotalTime = "")
        {
            try
            {
                #region Variáveis de uso geral
                // Contact values are stored encrypted and decrypted with CryptorEngine before use.
                // A company value that is empty or shorter than 6 characters is replaced by the
                // personal one. The same rule covers the mobile phone and, for supportPhone,
                // company phone versus personal house phone.
                string idEmployees = drAlert["idEmployees"].ToString(), employeeNumber = drAlert["employeeNumber"].ToString(), employeeName = drAlert["employeeName"].ToString(), email = CryptorEngine.Decrypt(drAlert["companyEmail"].ToString());
                if (string.IsNullOrEmpty(email) || email.Length < 6)
                {
                    email = CryptorEngine.Decrypt(drAlert["personalEmail"].ToString());
                }
                string department = drAlert["department"].ToString(), phone = CryptorEngine.Decrypt(drAlert["companyMobilePhone"].ToString());
                if (string.IsNullOrEmpty(phone) || phone.Length < 6)
                {
                    phone = CryptorEngine.Decrypt(drAlert["personalMobilePhone"].ToString());
                }
                string supportPhone = CryptorEngine.Decrypt(drAlert["companyPhone"].ToString());
                if (string.IsNullOrEmpty(supportPhone) || supportPhone.Length < 6)
                {
                    supportPhone = CryptorEngine.Decrypt(drAlert["personalHousePhone"].ToString());
                }
                #endregion

                #region "Envia para os funcionários"
                string subject, body;

                if (Convert.ToBoolean(drAlert["sendToEmployees"]) || Convert.ToBoolean(drAlert["sendToEmployeesSMS"]))
                {
                    // Subject and body are rendered once with the employee's own values and shared
                    // by email and SMS. An SMS carries only the body.
                    subject = Utils.replaceStringTemplates(null, drAlert["employeesSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");
                    body = Utils.replaceStringTemplates(null, drAlert["employeesBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");

                    if (Convert.ToBoolean(drAlert["sendToEmployees"]))
                    {
                        // This length test matches the fallback rule: a value must have at least 6
                        // characters. If the personal value is also too short, nothing is queued
                        // for that channel.
                        if (!string.IsNullOrEmpty(email) && email.Length > 5)
                        {
                            Logic.DbMethods.AddAlertsEmail(drAlert["idEmployeesAlerts"].ToString(), email, subject, body, attachPath, checkOnlyEmail, checkEmailSendOnDate: checkEmailSendOnDate, mergeEmailsIntoOne: Convert.ToBoolean(drAlert["mergeEmailsIntoOne"]));
                        }
                    }

                    if (Convert.ToBoolean(drAlert["sendToEmployeesSMS"]))
                    {
                        if (!string.IsNullOrEmpty(phone) && phone.Length > 5)
                        {
                            // checkEmailSendOnDate is also passed as the SMS date check, so one
                            // flag controls both channels.
                            Logic.DbMethods.AddAlertsSMS(drAlert["idEmployeesAlerts"].ToString(), phone, body, checkSMSSendOnDate: checkEmailSendOnDate);
                        }
                    }
                }
                #endregion

                #region "Envia para os superiores."
                if (Convert.ToBoolean(drAlert["sendToSuperior"]) || Convert.ToBoolean(drAlert["sendToSuperiorSMS"]))
                {
                    // Superiors come from GetEmployeeSuperior. If none are found, no superior
                    // email or SMS is produced.
                    DataTable dtSuperiors = Logic.DbMethods.GetEmployeeSuperior(idEmployees);
                    if (dtSuperiors != null && dtSuperiors.Rows.Count > 0)
                    {
                        // The superior templates are rendered with the subordinate's data, so
                        // placeholders refer to the employee who caused the alert, not to the
                        // superior reading it.
                        subject = Utils.replaceStringTemplates(null, drAlert["superiorSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");
                        body = Utils.replaceStringTemplates(null, drAlert["superiorBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");
                        // All superior addresses are joined into one semicolon-terminated string
                        // such as "a@x;b@x;", so all superiors share one queued email. Each
                        // superior's SMS is queued separately inside the loop.
                        string emailsSuperior = "";
                        for (int i = 0; i < dtSuperiors.Rows.Count; i++)//devemos sempre ter os superiores cadastrados na tabela EmployeesSuperior...
                        {
                            // Each superior id is loaded with getEmployee(..., true). A superior
                            // with no row is skipped without error.
                            DataTable dtEmployee = Logic.DbMethods.getEmployee(dtSuperiors.Rows[i]["idEmployeesSuperior"].ToString(), true);
                            if (dtEmployee != null && dtEmployee.Rows.Count > 0)
                            {
                                if (Convert.ToBoolean(drAlert["sendToSuperior"]))
                                {
                                    // Superior contacts are read from the getEmployee row as
                                    // returned, with no Decrypt call here. They use the same
                                    // company-then-personal fallback and the 6-character minimum.
                                    string emailSuperior = dtEmployee.Rows[0]["companyEmail"].ToString();
                                    if (emailSuperior == "" || emailSuperior.Length < 6)
                                    {
                                        emailSuperior = dtEmployee.Rows[0]["personalEmail"].ToString();
                                    }
                                    if (emailSuperior != "" && emailSuperior.Length > 5)
                                    {
                                        emailsSuperior += emailSuperior + ";";
                                    }
                                }

                                if (Convert.ToBoolean(drAlert["sendToSuperiorSMS"]))
                                {
                                    string phoneSuperior = dtEmployee.Rows[0]["companyMobilePhone"].ToString();
                                    if (phoneSuperior == "" || phoneSuperior.Length < 6)
                                    {
                                        phoneSuperior = dtEmployee.Rows[0]["personalMobilePhone"].ToString();
                                    }
                                    if (phoneSuperior != "" && phoneSuperior.Length > 5)
                                    {
                                        Logic.DbMethods.AddAlertsSMS(drAlert["idEmployeesAlerts"].ToString(), phoneSuperior, body, checkSMSSendOnDate: checkEmailSendOnDate);
                                    }
                                }
                            }
                        }
                        // If no superior had a usable address, nothing is queued or gathered for
                        // email.
                        if (emailsSuperior != "")
                        {
                            // sendEmailScheduleFailure decides between queuing now and adding to
                            // the shared row. Superior SMS are not affected by it.
                            if (sendEmailScheduleFailure)
                            {
                                Logic.DbMethods.AddAlertsEmail(drAlert["idEmployeesAlerts"].ToString(), emailsSuperior, subject, body, attachPath, checkOnlyEmail, checkEmailSendOnDate: checkEmailSendOnDate, mergeEmailsIntoOne: Convert.ToBoolean(drAlert["mergeEmailsIntoOne"]));
                            }
                            else
                            {
                                // When gathering, _dtEmployeesMissingSchedule must already hold a
                                // row 0, or the index throws and is logged. The first alert to
                                // arrive sets idEmployeesAlerts and subject. Later alerts keep
                                // those values and only add their body and any new addresses.
                                if (_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString() == "")
                                {
                                    _dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"] = drAlert["idEmployeesAlerts"].ToString();
                                }
                                if (_dtEmployeesMissingSchedule.Rows[0]["subject"].ToString() == "")
                                {
                                    _dtEmployeesMissingSchedule.Rows[0]["subject"] = subject;
                                }
                                // Bodies from successive alerts are joined with an HTML double
                                // line break.
                                _dtEmployeesMissingSchedule.Rows[0]["body"] = _dtEmployeesMissingSchedule.Rows[0]["body"]?.ToString() + body + "<br/><br/>";

                                // Splitting the trailing-semicolon string leaves an empty last
                                // entry. It is not added, because the stored list split on ';'
                                // also holds an empty entry as long as it starts empty and grows
                                // only by "address;" pieces.
                                string[] splitEmails = emailsSuperior.Split(';');
                                if (splitEmails.Length > 0)
                                {
                                    foreach (string sEmail in splitEmails)
                                    {
                                        // Duplicate check compares whole entries of the accumulated
                                        // list, so an address already present is not added again.
                                        if (!_dtEmployeesMissingSchedule.Rows[0]["emails"].ToString().Split(';').Contains(sEmail))
                                        {
                                            _dtEmployeesMissingSchedule.Rows[0]["emails"] = _dtEmployeesMissingSchedule.Rows[0]["emails"]?.ToString() + sEmail + ";";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region "Envia para os emails expecificos do alerta."
                // Fixed recipients are read from sendToSpecificEmail and sendToSpecificSMS. The
                // superior templates are used when both are set. If either is empty, both are
                // replaced by the employee templates, and if that pair is also incomplete, these
                // recipients get nothing.
                if ((drAlert["sendToSpecificEmail"].ToString() != "") || (drAlert["sendToSpecificSMS"].ToString() != ""))
                {
                    string subjectSuperior = drAlert["superiorSubjectTemplate"].ToString();
                    string bodySuperior = drAlert["superiorBodyTemplate"].ToString();
                    if (string.IsNullOrEmpty(subjectSuperior) || string.IsNullOrEmpty(bodySuperior))
                    {//se nao tem assunto e corpo de superiores
                        subjectSuperior = drAlert["employeesSubjectTemplate"].ToString();
                        bodySuperior = drAlert["employeesBodyTemplate"].ToString();
                    }

                    if (!string.IsNullOrEmpty(subjectSuperior) && !string.IsNullOrEmpty(bodySuperior))
                    {
                        // The fixed-recipient texts are rendered with the employee's values, like
                        // the other groups.
                        subjectSuperior = Utils.replaceStringTemplates(null, subjectSuperior, occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");
                        bodySuperior = Utils.replaceStringTemplates(null, bodySuperior, occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, documentType, null, "", "", deviceName, "", TimetrackPortalURL, lateTotalTime, "", email, department, employeeNumber, phone, employeeName, supportPhone, "");

                        if (drAlert["sendToSpecificEmail"].ToString() != "" && subjectSuperior != "" && bodySuperior != "")
                        {
                            if (sendEmailScheduleFailure)
                            {
                                // Commas are changed to semicolons, so "a@x,b@x" is queued as
                                // "a@x;b@x". This call passes an empty attachment path whatever
                                // attachPath holds.
                                Logic.DbMethods.AddAlertsEmail(drAlert["idEmployeesAlerts"].ToString(), drAlert["sendToSpecificEmail"].ToString().Replace(',', ';'), subjectSuperior, bodySuperior, "", checkOnlyEmail, checkEmailSendOnDate, mergeEmailsIntoOne: Convert.ToBoolean(drAlert["mergeEmailsIntoOne"]));
                            }
                            else
                            {
                                // This uses the same first-writer rule for id and subject as the
                                // superior branch, but bodies are joined here with two newline
                                // characters.
                                if (_dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"].ToString() == "")
                                {
                                    _dtEmployeesMissingSchedule.Rows[0]["idEmployeesAlerts"] = drAlert["idEmployeesAlerts"].ToString();
                                }
                                if (_dtEmployeesMissingSchedule.Rows[0]["subject"].ToString() == "")
                                {
                                    _dtEmployeesMissingSchedule.Rows[0]["subject"] = subjectSuperior;
                                }
                                _dtEmployeesMissingSchedule.Rows[0]["body"] = _dtEmployeesMissingSchedule.Rows[0]["body"]?.ToString() + bodySuperior + "\n\n";

                                // An empty entry left by a trailing ',' or ';' is handled by the
                                // same empty-entry match as in the superior branch.
                                string[] splitEmails = drAlert["sendToSpecificEmail"].ToString().Replace(',', ';').Split(';');
                                if (splitEmails.Length > 0)
                                {
                                    foreach (string sEmail in splitEmails)
                                    {
                                        if (!_dtEmployeesMissingSchedule.Rows[0]["emails"].ToString().Split(';').Contains(sEmail))
                                        {
                                            _dtEmployeesMissingSchedule.Rows[0]["emails"] = _dtEmployeesMissingSchedule.Rows[0]["emails"]?.ToString() + sEmail + ";";
                                        }
                                    }
                                }
                            }
                        }

                        if (drAlert["sendToSpecificSMS"].ToString() != "")
                        {
                            // SMS numbers are split on ';' only, with no comma change. Empty
                            // entries are skipped, and each number gets its own queued SMS with
                            // the rendered body.
                            string[] ssms = drAlert["sendToSpecificSMS"].ToString().Split(';');
                            foreach (string ssms1 in ssms)
                            {
                                if (ssms1 != "")
                                {
                                    Logic.DbMethods.AddAlertsSMS(drAlert["idEmployeesAlerts"].ToString(), ssms1, bodySuperior, checkSMSSendOnDate: checkEmailSendOnDate);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
            }
        }

        #region Envia alerta para os visitantes
        /// <summary>
        /// Queues a visitor alert to the visitor's own email address. The visitor is loaded again
        /// using idVisitors from the alert row, and if no row is found nothing is queued. The
        /// sendToEmployees flag is what turns on sending to the visitor here. An exception is
        /// logged and ends only this one alert, not the caller's loop.
        /// </summary>
        private void NeedToSendEmailsVisitors(DataRow drAlert, DateTime occurrenceDate, string movimentFailure, string alertLimit, string hoursTotal, string daysTotal, string attachPath)
        {

            try
            {
                string idVisitors = drAlert["idVisitors"].ToString();

                DataTable dtVisitor = Logic.DbMethods.getVisitor(idVisitors);
                if (dtVisitor != null && dtVisitor.Rows.Count > 0)
                {

                    #region "Envia para o visitante."
                    if (Convert.ToBoolean(drAlert["sendToEmployees"]))
                    {
                        // The visitor row goes to the template renderer, and all employee fields
                        // are passed empty. ProcessAlertsVisitors passes the current time and
                        // empty strings for the value arguments.
                        string subject = Utils.replaceStringTemplates(null, drAlert["employeesSubjectTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, "", dtVisitor.Rows[0], "", "", "", "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");
                        string body = Utils.replaceStringTemplates(null, drAlert["employeesBodyTemplate"].ToString(), occurrenceDate, movimentFailure, alertLimit, hoursTotal, daysTotal, "", dtVisitor.Rows[0], "", "", "", "", TimetrackPortalURL, "", "", "", "", "", "", "", "", "");

                        //E-mail do visitante
                        string email = dtVisitor.Rows[0]["email"].ToString();
                        // The visitor email is used as stored, with no Decrypt call, and must be
                        // at least 6 characters long.
                        if (email != "" && email.Length > 5)
                        {
                            // checkOnlyEmail and checkEmailSendOnDate are both false for visitor
                            // alerts, while mergeEmailsIntoOne still follows the alert row.
                            Logic.DbMethods.AddAlertsEmail(drAlert["idVisitorsAlerts"].ToString(), email, subject, body, attachPath, false, false, mergeEmailsIntoOne: Convert.ToBoolean(drAlert["mergeEmailsIntoOne"]));
                        }

                        //Não vamos enviar poir SMS pois teremos que cadastrar os telefones 
                    }
                    #endregion

                    #region "Envia para os superiores."
                    if (Convert.ToBoolean(drAlert["sendToSuperior"]))
                    {
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " Error process alerts: " + ex.Message, ex);
            }
        }
        #endregion

        #endregion

        #region ProcessAccessReport...

        /// <summary>
        /// Builds and queues the access-movement spreadsheets. _dtAccessReport rows are grouped by
        /// their exact sendToSpecificEmail value. Each group produces one workbook listing the
        /// movements of every employee in it, attached to one queued email. SaveReportsFiles must
        /// name a folder; when it is empty the method only writes a debug log. An exception
        /// anywhere stops the remaining groups and is logged.
        /// </summary>
        private void ProcessAccessReport()
        {
            try
            {
                #region Validações

                if (SaveReportsFiles == "")
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + " saveReportFiles is not defined");
                    return;
                }

                #endregion

                #region Emails
                //Iremos pegar todos os emails para não repeti-los
                List<string> emails = new List<string>();
                // Values are compared as whole strings, so "a@x;b@x" and "b@x;a@x" form two groups
                // and two reports. An empty value forms its own group.
                for (int i = 0; i < _dtAccessReport.Rows.Count; i++)
                {
                    if (!emails.Contains(_dtAccessReport.Rows[i]["sendToSpecificEmail"].ToString()))
                    {
                        emails.Add(_dtAccessReport.Rows[i]["sendToSpecificEmail"].ToString());
                    }
                }
                #endregion

                // The window covers two calendar days, yesterday 00:00:00 to today 23:59:59.
                // Example: a run on day D covers D-1 00:00:00 through D 23:59:59.
                DateTime dtInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 00, 00, 00);
                dtInicio = dtInicio.AddDays(-1);
                DateTime dtFim = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);

                #region Criação da planilha
              
                // These column names become the sheet headers. The one table is reused for every
                // group and cleared at the start of each iteration.
                DataTable dtMovimentos = new DataTable();
                dtMovimentos.Columns.Add("Número", typeof(string));
                dtMovimentos.Columns.Add("Nome", typeof(string));
                dtMovimentos.Columns.Add("Departamento", typeof(string));
                dtMovimentos.Columns.Add("Data", typeof(string));
                dtMovimentos.Columns.Add("Hora", typeof(string));
                dtMovimentos.Columns.Add("Terminal", typeof(string));
                #endregion


                #region "Criar um relatório para cada e-mail encontrado"
                for (int e = 0; e < emails.Count; e++)
                {
                    try
                    {
                        // The file name below includes the time to the second. The one-second
                        // pause per group stops two groups from getting the same path, where the
                        // later SaveAs would write over the earlier file. An interrupted sleep is
                        // ignored.
                        Thread.Sleep(1000);
                    }
                    catch 
                    { }
                    dtMovimentos.Rows.Clear();

                    // Single quotes are doubled so an address containing ' does not break the
                    // filter expression. The group always includes at least the row its value came
                    // from, so drs[0] below exists.
                    DataRow[] drs = _dtAccessReport.Select(string.Format("sendToSpecificEmail = '{0}' ", emails[e].Replace("'", "''")));

                    #region Loop no resultado do DataTable
                    foreach (DataRow dr in drs)
                    {
                        #region Setar equipamentos
                        string[] reports = dr["report"].ToString().Split('|');
                        string equipos = "";
                        if (reports.Length > 1)
                        {     
                            string[] equipos_id = reports[1].Split(';');

                            foreach (string equip in equipos_id)
                            {
                                if (equip != "")
                                {
                                    if (equipos != "")
                                    {
                                        equipos += ", ";
                                    }
                                    equipos += string.Format("'{0}'", equip);
                                }
                            }
                        }    

                        #endregion

                        // Movements are fetched per employee row in the group, so an employee
                        // listed in several rows of one group appears that many times.
                        DataTable dtResult = Logic.DbMethods.GetAccessMovimentsFrominterval(dr["idEmployees"].ToString(), dtInicio, dtFim);

                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                string number = dtResult.Rows[i]["number"].ToString();
                                string name = dtResult.Rows[i]["name"].ToString();
                                string department = dtResult.Rows[i]["depName"].ToString();
                                // Each movement time is split into a yyyy-MM-dd date column and an
                                // HH:mm:ss time column, both stored as text.
                                DateTime date = Convert.ToDateTime(dtResult.Rows[i]["date"]);
                                string deviceName = dtResult.Rows[i]["deviceName"].ToString();
                                
                                dtMovimentos.Rows.Add(new object[]{
                                     number
                                    ,name
                                    ,department
                                    ,date.ToString("yyyy-MM-dd")
                                    ,date.ToString("HH:mm:ss")
                                    ,deviceName
                                });
                            }
                        }
                    }
                    #endregion

                    #region Criar o arquivo da planimlha
                    // SaveReportsFiles is joined to the file name with a single backslash, so a
                    // folder value that already ends in a separator produces a doubled one.
                    string path = SaveReportsFiles +
                        string.Format("\\Relatorio_{0}.xlsx", DateTime.Now.ToString("yyyyMMdd_HHmmss"));

                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        // ClosedXML writes the DataTable as one sheet with a header row. A group
                        // with no movements still produces a file with headers only.
                        wb.Worksheets.Add(dtMovimentos, "Movimentos de acesso");

                        wb.SaveAs(path);
                    }
                    #endregion

                    #region Salvar todos os registros
                    // Subject and body come from the group's first row exactly as stored, with no
                    // template substitution. That row's idEmployeesAlerts labels the queued email.
                    string subject = drs[0]["superiorSubjectTemplate"].ToString();
                    string body = drs[0]["superiorBodyTemplate"].ToString();
                    string email = emails[e];

                    // A group whose address is empty still writes a file but queues no email.
                    if (email != "")
                    {
                        // The address string is passed exactly as grouped, with no comma change.
                        // The workbook path is the attachment.
                        Logic.DbMethods.AddAlertsEmail(drs[0]["idEmployeesAlerts"].ToString(), email, subject, body, path, checkOnlyEmail: false, checkEmailSendOnDate: false, mergeEmailsIntoOne: false);
                    }

                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                Shared.Log.Error((UseCloud ? ClientId : "") + " ", ex);
            }
        }
        #endregion
    }
}
