/*
 * Sends employee data changes stored in the database to an external HR web service, one employee
 * at a time. ProcessSapWS reads the change rows in order and copies each row's new value into a
 * variable for its topic. When the employee id changes, or the rows run out, it sends up to six
 * requests through one shared client. Fields of a topic that did not change are filled from the
 * current values carried on the group's last row. UpdateDocument sends the two document requests
 * and reports failure through the documentUpdateFailed field, which the caller clears before those
 * calls and reads after them. ProcessSapWSTeste sends one fixed request per topic and does not
 * touch the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using time.track.logic;
using time.track.utils;
using TalrirelSAP = global::ixbeDex.TalrirelSAP;

namespace time.track
{
    internal partial class ixbeDex
    {
        #region Methods

        /// <summary>
        /// Reads the pending change records, builds up one employee's changes across consecutive
        /// rows, and sends them grouped by topic (address, bank, fiscal, personal, comm, document).
        /// It deletes a group's records once all of its sends succeeded. When the query returns null or no rows, nothing is sent.
        /// </summary>
        private void ProcessSapWS()
        {
            try
            {
                // Each returned row holds one changed field (name, value, oldValue) together with
                // the employee's current stored columns. The grouping below relies on all rows of
                // one employee being next to each other. If an employee's rows were split, each
                // run of adjacent rows would be sent, and deleted, as its own group.
                DataTable dtEmployeesDataChanged = Logic.DbMethods.getEmployeesDataChanged(true, false, "");

                if (dtEmployeesDataChanged != null && dtEmployeesDataChanged.Rows.Count > 0)
                {

                    // One client is created per run and reused for every request of every group,
                    // so its credentials and timeout apply to all sends.
                    TalrirelSAP.ZWS_HR_EMPLOYEE lv_ws_employee = new TalrirelSAP.ZWS_HR_EMPLOYEE();

                    lv_ws_employee.Credentials = new NetworkCredential("RFC_EMPLOYEE", "<password>");
                    // The same timeout applies to each call on this client.
                    lv_ws_employee.Timeout = 3600000;

                    // These variables gather one employee's changes. An empty string means the
                    // field was not changed in the current group, and the send checks at the group
                    // end test for that. All of them are cleared again after each group.
                    string identityTicketCity = "";
                    string identityTicketDate = "";
                    string emissionDate = "";
                    string currentAddress = "";
                    string currentCity = "";
                    string currentPostalCode = "";

                    string nib = "";
                    string bankl = "";
                    string bankn = "";
                    string bkont = "";

                    string passport = "";

                    string number = "";
                    string employeeName = "";

                    string email = "";

                    string dependenceNumber = "";
                    string maritalStatus = "";
                    string maritalStatus2 = "";
                    // -1 marks the number of children as unchanged. 0 is a real count and does
                    // trigger the personal send.
                    int vigilantNumber = -1;

                    string personalHousePhone = "";
                    string personalMobilePhone = "";

                    string numberDoc = "";

                    // groupStart is the index of the first row of the current group, so the delete
                    // loop can remove rows groupStart..i. groupSent turns false as soon as any
                    // send of the group fails or throws.
                    int groupStart = 0;
                    bool groupSent = true;

                    for (int i = 0; i < dtEmployeesDataChanged.Rows.Count; i++)
                    {
                        // Read again on every row, so the personnel number sent at the group end
                        // is the one on the group's last row.
                        number = dtEmployeesDataChanged.Rows[i]["number"].ToString();
                        employeeName = dtEmployeesDataChanged.Rows[i]["employeeName"].ToString();

                        // The field name picks the variable that receives the value. A name that
                        // matches no case changes nothing, yet its row is still deleted with its
                        // group when the group's sends succeed. If only such rows are in a group,
                        // no send runs and groupSent stays true.
                        string field = dtEmployeesDataChanged.Rows[i]["name"].ToString();
                        string value = dtEmployeesDataChanged.Rows[i]["value"].ToString();
                        string oldValue = dtEmployeesDataChanged.Rows[i]["oldValue"].ToString();

                        Shared.Log.Debug($"{(UseCloud ? ClientId : "")} number: {number}, employeeName: {employeeName}, name: {field}, value: {value}, oldValue: {oldValue}");

                        switch (field)
                        {
                            //update address data
                            #region address data
                            case "address":
                                // If a group holds two rows for the same field, the later row
                                // overwrites the earlier one, so the last value in row order is
                                // sent.
                                currentAddress = value;
                                break;
                            case "postalCode":
                                currentPostalCode = value;
                                break;
                            case "city":
                                // The change holds a city id, and its name is looked up. If the
                                // lookup finds nothing, currentCity keeps its previous value
                                // (usually ""), and the group-end fallback then takes the city
                                // from the row.
                                DataTable dtCities1 = Logic.DbMethods.getCitiesById(value);
                                if (dtCities1 != null && dtCities1.Rows.Count > 0)
                                {
                                    currentCity = dtCities1.Rows[0]["name"].ToString();
                                }
                                break;
                            case "personalHousePhone":
                                personalHousePhone = value;
                                break;
                            case "personalMobilePhone":
                                personalMobilePhone = value;
                                break;
                            #endregion
                            //update bank data
                            #region bank data
                            case "nib":
                                // Only the last 21 characters are used to derive the bank parts.
                                // For example, "PT50003509950066660053019" (25 characters) loses
                                // its first 4 characters and becomes "003509950066660053019". That
                                // gives bankl "00350995" (8), bankn "00666600530" (11) and bkont
                                // "19" (2). A value of exactly 21 characters is split as it is. A
                                // shorter value leaves the three parts empty, yet the full value
                                // is still sent as the IBAN below.
                                nib = value;
                                if (nib.Length >= 21)
                                {
                                    string nibDigits = nib;
                                    while (nibDigits.Length > 21)
                                    {
                                        nibDigits = nibDigits.Remove(0, 1);
                                    }

                                    bankl = nibDigits.Substring(0, 8);
                                    bankn = nibDigits.Substring(8, 11);
                                    bkont = nibDigits.Substring(19, 2);
                                }
                                else
                                {
                                    Shared.Log.Debug((UseCloud ? ClientId : "") + " IBAN less than 21, not possible obtain bank data");
                                }
                                break;
                            #endregion
                            //update fiscal data
                            #region fiscal data
                            case "dependenceNumber":
                                dependenceNumber = value;
                                break;
                            case "maritalStatus":
                                // Every code sets two values: maritalStatus for the fiscal request
                                // and maritalStatus2 for the personal request. For example, "2"
                                // gives maritalStatus2 "3" and maritalStatus "S". Only "1" gives
                                // "M". A code outside "0".."5" leaves both untouched, so a group
                                // whose only change is such a code sends neither the fiscal nor
                                // the personal request.
                                switch (value)
                                {
                                    case "0":
                                        maritalStatus2 = "0";
                                        maritalStatus = "S";
                                        break;
                                    case "1":
                                        maritalStatus2 = "1";
                                        maritalStatus = "M";
                                        break;
                                    case "2":
                                        maritalStatus2 = "3";
                                        maritalStatus = "S";
                                        break;
                                    case "3":
                                        maritalStatus2 = "2";
                                        maritalStatus = "S";
                                        break;
                                    case "4":
                                        maritalStatus2 = "6";
                                        maritalStatus = "S";
                                        break;
                                    case "5":
                                        maritalStatus2 = "5";
                                        maritalStatus = "S";
                                        break;
                                }
                                break;

                            case "numberOfChilds":
                                // A value that is not an integer is logged and ignored.
                                int childsNumber;
                                // A parsed value replaces the -1 marker and so triggers the
                                // personal send at the group end.
                                if (int.TryParse(value, out childsNumber))
                                {
                                    vigilantNumber = childsNumber;
                                }
                                else
                                {
                                    Shared.Log.Error((UseCloud ? ClientId : "") + " Invalid numberOfChilds value: " + value);
                                }
                                break;
                            #endregion
                            //update comm data
                            #region comm data
                            case "personalEmail":
                                email = value;
                                break;
                            #endregion
                            //update document
                            #region document data
                            case "passportNumber":
                                passport = value;
                                break;
                            case "identityTicket":
                                // An identity document number. Setting it triggers the identity
                                // document request (code "06") at the group end.
                                numberDoc = value;
                                break;
                            case "identityTicketDate":
                                // The date is stored as yyyy-MM-dd for the document call. A value
                                // that cannot be parsed is logged and ignored, as with
                                // numberOfChilds. emissionDate is passed on to
                                // UpdateDocument, but that method does not use it.
                                DateTime ticketDate;
                                if (DateTime.TryParse(value, out ticketDate))
                                {
                                    identityTicketDate = ticketDate.ToString("yyyy-MM-dd");
                                    emissionDate = identityTicketDate;
                                }
                                else
                                {
                                    Shared.Log.Error((UseCloud ? ClientId : "") + " Invalid identityTicketDate value: " + value);
                                }
                                break;
                            case "identityTicketCity":
                                // When the lookup finds nothing, identityTicketCity stays "".
                                // UpdateDocument then looks up the city id stored on the row
                                // instead.
                                DataTable dtCities2 = Logic.DbMethods.getCitiesById(value);
                                if (dtCities2 != null && dtCities2.Rows.Count > 0)
                                {
                                    identityTicketCity = dtCities2.Rows[0]["name"].ToString();
                                }
                                break;
                                #endregion
                        }

                        // The group ends on the last row or when the next row belongs to another
                        // employee. The first test short-circuits, so Rows[i + 1] is never read
                        // past the end. Example: idEmployees 7, 7, 9 closes a group at i = 1 (rows
                        // 0..1) and another at i = 2 (row 2).
                        if (i == dtEmployeesDataChanged.Rows.Count - 1 || dtEmployeesDataChanged.Rows[i]["idEmployees"].ToString() != dtEmployeesDataChanged.Rows[i + 1]["idEmployees"].ToString())
                        {
                            //ADDRESS
                            #region address data
                            try
                            {
                                // The address request is sent if any of these five fields changed.
                                // The others are filled from the row, so the request always
                                // carries a full address and not only the changed part.
                                if (currentAddress != "" || currentCity != "" || currentPostalCode != "" || personalMobilePhone != "" || personalHousePhone != "")
                                {
                                    //select old value
                                    if (currentAddress == "")
                                    {
                                        // Row i is the group's last row. Its employee columns give
                                        // the values currently stored, which stand in for the
                                        // fields that did not change.
                                        currentAddress = dtEmployeesDataChanged.Rows[i]["address"].ToString();
                                    }
                                    if (currentCity == "")
                                    {
                                        // The row holds a city id, which is resolved to its name.
                                        // If the lookup returns nothing, the raw column value is
                                        // sent as the locality.
                                        currentCity = dtEmployeesDataChanged.Rows[i]["city"].ToString();
                                        DataTable dtCities3 = Logic.DbMethods.getCitiesById(currentCity);
                                        if (dtCities3 != null && dtCities3.Rows.Count > 0)
                                        {
                                            currentCity = dtCities3.Rows[0]["name"].ToString();
                                        }
                                    }
                                    if (currentPostalCode == "")
                                    {
                                        currentPostalCode = dtEmployeesDataChanged.Rows[i]["postalCode"].ToString();
                                    }
                                    if (personalMobilePhone == "")
                                    {
                                        personalMobilePhone = dtEmployeesDataChanged.Rows[i]["personalMobilePhone"].ToString();
                                    }
                                    if (personalHousePhone == "")
                                    {
                                        personalHousePhone = dtEmployeesDataChanged.Rows[i]["personalHousePhone"].ToString();
                                    }

                                    TalrirelSAP.ZhrFmUpdateAddressData lv_update_address_data_input = new TalrirelSAP.ZhrFmUpdateAddressData();
                                    lv_update_address_data_input.PPernr = number;
                                    // Every request in this method sends today's date as its begin
                                    // date and an empty end date.
                                    lv_update_address_data_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
                                    lv_update_address_data_input.PEndda = "";
                                    lv_update_address_data_input.PName2 = "";
                                    lv_update_address_data_input.PStras = currentAddress;
                                    lv_update_address_data_input.PLocat = currentCity;
                                    lv_update_address_data_input.PPstlz = currentPostalCode;
                                    lv_update_address_data_input.PLand1 = "PT";
                                    // The mobile number goes into both PTelnr and the "CELL" slot,
                                    // and the house phone into the "TEL2" slot. The third slot is
                                    // sent empty.
                                    lv_update_address_data_input.PTelnr = personalMobilePhone;
                                    lv_update_address_data_input.PCom01 = "TEL2";
                                    lv_update_address_data_input.PNum01 = personalHousePhone;
                                    lv_update_address_data_input.PCom02 = "CELL";
                                    lv_update_address_data_input.PNum02 = personalMobilePhone;
                                    lv_update_address_data_input.PCom03 = "";
                                    lv_update_address_data_input.PNum03 = "";

                                    TalrirelSAP.ZhrFmUpdateAddressDataResponse response = lv_ws_employee.ZhrFmUpdateAddressData(lv_update_address_data_input);

                                    // A call counts as successful when a response came back and it
                                    // carries either no return object or one with an empty Id. Any
                                    // other response is logged with its message fields and fails
                                    // the group.
                                    if (response != null && (response.ObjReturn == null || response.ObjReturn.Id == ""))
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE ADDRESS DATA data success");
                                    }
                                    else
                                    {
                                        Shared.Log.Error($"Error UPDATE ADDRESS DATA: \n{response.ObjReturn.Message}\n{response.ObjReturn.MessageV1}\n{response.ObjReturn.MessageV2}\n{response.ObjReturn.MessageV3}\n{response.ObjReturn.MessageV4}\n ");
                                        // Each topic has its own try block, so this failure does
                                        // not stop the bank, fiscal, personal, comm and document
                                        // sends of the same group. It only keeps the group's
                                        // records from being deleted.
                                        groupSent = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update address data: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion
                            //BANK
                            #region bank data
                            try
                            {
                                // The bank request is sent whenever a nib change was seen, even
                                // one shorter than 21 characters, in which case bankl, bankn and
                                // bkont go out empty.
                                if (nib != "")
                                {
                                    TalrirelSAP.ZhrFmUpdateBankData lv_update_bank_data_input = new TalrirelSAP.ZhrFmUpdateBankData();
                                    lv_update_bank_data_input.PBankl = bankl;
                                    lv_update_bank_data_input.PBankn = bankn;
                                    lv_update_bank_data_input.PBanks = "PT";
                                    lv_update_bank_data_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
                                    lv_update_bank_data_input.PBkont = bkont;
                                    lv_update_bank_data_input.PBnksa = "0";
                                    lv_update_bank_data_input.PEmftx = "";
                                    lv_update_bank_data_input.PEndda = "";
                                    lv_update_bank_data_input.PIban = nib;
                                    lv_update_bank_data_input.PPernr = number;
                                    lv_update_bank_data_input.PWaers = "EUR";
                                    lv_update_bank_data_input.PZlsch = "P";
                                    lv_update_bank_data_input.PZweck = "SALA";

                                    TalrirelSAP.ZhrFmUpdateBankDataResponse response = lv_ws_employee.ZhrFmUpdateBankData(lv_update_bank_data_input);

                                    if (response != null && (response.ObjReturn == null || response.ObjReturn.ID == ""))
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE BANK DATA success");
                                    }
                                    else
                                    {
                                        Shared.Log.Error($"Error UPDATE BANK DATA: \n{response.ObjReturn.MESSAGE}\n{response.ObjReturn.MESSAGE_V1}\n{response.ObjReturn.MESSAGE_V2}\n{response.ObjReturn.MESSAGE_V3}\n{response.ObjReturn.MESSAGE_V4}\n ");
                                        groupSent = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update bank data: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion
                            //FISCAL
                            #region fiscal data
                            try
                            {
                                // Either change triggers the fiscal request, and the missing one
                                // is taken from the row. A marital status change also set
                                // maritalStatus2, so it triggers the personal request as well.
                                if (maritalStatus != "" || dependenceNumber != "")
                                {
                                    if (maritalStatus == "")
                                    {
                                        // A stored code of "1" becomes "M", and any other value,
                                        // including an empty column, becomes "S". This matches the
                                        // switch above.
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "1")
                                        {
                                            maritalStatus = "M";
                                        }
                                        else
                                        {
                                            maritalStatus = "S";
                                        }
                                    }
                                    if (dependenceNumber == "")
                                    {
                                        // Sent as the raw column text. No number check is done
                                        // here.
                                        dependenceNumber = dtEmployeesDataChanged.Rows[i]["dependenceNumber"].ToString();
                                    }

                                    TalrirelSAP.ZhrFmUpdateFiscalData lv_update_fiscal_data_input = new TalrirelSAP.ZhrFmUpdateFiscalData();
                                    lv_update_fiscal_data_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
                                    lv_update_fiscal_data_input.PCodrf = "";
                                    lv_update_fiscal_data_input.PEndda = "";
                                    lv_update_fiscal_data_input.PFname = "";
                                    lv_update_fiscal_data_input.PHspse = "";
                                    lv_update_fiscal_data_input.PIncat = "";
                                    lv_update_fiscal_data_input.PMstat = maritalStatus;
                                    lv_update_fiscal_data_input.PNdeph = "";
                                    lv_update_fiscal_data_input.PNrdep = dependenceNumber;
                                    lv_update_fiscal_data_input.PPernr = number;
                                    lv_update_fiscal_data_input.PResid = "";
                                    lv_update_fiscal_data_input.PWspse = "";

                                    TalrirelSAP.ZhrFmUpdateFiscalDataResponse response = lv_ws_employee.ZhrFmUpdateFiscalData(lv_update_fiscal_data_input);

                                    if (response != null && (response.ObjReturn == null || response.ObjReturn.ID == ""))
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE FISCAL DATA success");
                                    }
                                    else
                                    {
                                        Shared.Log.Error($"Error UPDATE FISCAL DATA: \n{response.ObjReturn.MESSAGE}\n{response.ObjReturn.MESSAGE_V1}\n{response.ObjReturn.MESSAGE_V2}\n{response.ObjReturn.MESSAGE_V3}\n{response.ObjReturn.MESSAGE_V4}\n ");
                                        groupSent = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update fiscal data: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion
                            //PERSONAL
                            #region personal data
                            try
                            {
                                // Triggered by a parsed children count or a mapped marital status.
                                // The value that was not changed comes from the row.
                                if (vigilantNumber != -1 || maritalStatus2 != "")
                                {
                                    if (vigilantNumber == -1)
                                    {
                                        // Convert.ToInt32 throws on DBNull or non-numeric text.
                                        // The catch below then logs it and fails the group, and
                                        // the later topics are still sent.
                                        vigilantNumber = Convert.ToInt32(dtEmployeesDataChanged.Rows[i]["vigilantNumber"]);
                                    }
                                    if (maritalStatus2 == "")
                                    {
                                        // Same code mapping as the switch above. A stored code
                                        // outside "0".."5" leaves maritalStatus2 empty, and the
                                        // request is sent with an empty marital status.
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "0")
                                        {
                                            maritalStatus2 = "0";
                                        }
                                        else
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "1")
                                        {
                                            maritalStatus2 = "1";
                                        }
                                        else
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "2")
                                        {
                                            maritalStatus2 = "3";
                                        }
                                        else
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "3")
                                        {
                                            maritalStatus2 = "2";
                                        }
                                        else
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "4")
                                        {
                                            maritalStatus2 = "6";
                                        }
                                        else
                                        if (dtEmployeesDataChanged.Rows[i]["maritalStatus"].ToString() == "5")
                                        {
                                            maritalStatus2 = "5";
                                        }
                                    }

                                    TalrirelSAP.ZhrFmUpdatePersonalData lv_update_personal_data_input = new TalrirelSAP.ZhrFmUpdatePersonalData();
                                    lv_update_personal_data_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
                                    lv_update_personal_data_input.PChildNr = vigilantNumber;
                                    // The flag marks PChildNr as present. Without it the request
                                    // would not carry the number, including a count of 0.
                                    lv_update_personal_data_input.PChildNrSpecified = true;
                                    lv_update_personal_data_input.PEndda = "";
                                    lv_update_personal_data_input.PMaritalStatus = maritalStatus2;
                                    lv_update_personal_data_input.PPernr = number;

                                    TalrirelSAP.ZhrFmUpdatePersonalDataResponse response = lv_ws_employee.ZhrFmUpdatePersonalData(lv_update_personal_data_input);

                                    if (response != null && (response.ObjReturn == null || response.ObjReturn.ID == ""))
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE PERSONAL DATA success");
                                    }
                                    else
                                    {
                                        Shared.Log.Error($"Error UPDATE PERSONAL DATA: \n{response.ObjReturn.MESSAGE}\n{response.ObjReturn.MESSAGE_V1}\n{response.ObjReturn.MESSAGE_V2}\n{response.ObjReturn.MESSAGE_V3}\n{response.ObjReturn.MESSAGE_V4}\n ");
                                        groupSent = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update personal data: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion
                            //COMM
                            #region comm data
                            try
                            {
                                // Only a changed personal email triggers this request, and there
                                // is no fallback from the row.
                                if (email != "")
                                {
                                    TalrirelSAP.ZhrFmUpdateCommData lv_update_comm_data_input = new TalrirelSAP.ZhrFmUpdateCommData();
                                    lv_update_comm_data_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
                                    lv_update_comm_data_input.PEndda = "";
                                    lv_update_comm_data_input.PPernr = number;
                                    lv_update_comm_data_input.PUsrid = "";
                                    lv_update_comm_data_input.PUsridLong = email;
                                    lv_update_comm_data_input.PUsrty = "0010";

                                    TalrirelSAP.ZhrFmUpdateCommDataResponse response = lv_ws_employee.ZhrFmUpdateCommData(lv_update_comm_data_input);

                                    if (response != null && (response.ObjReturn == null || response.ObjReturn.ID == ""))
                                    {
                                        Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE COMM DATA success");
                                    }
                                    else
                                    {
                                        Shared.Log.Error($"Error UPDATE COMM DATA: \n{response.ObjReturn.MESSAGE}\n{response.ObjReturn.MESSAGE_V1}\n{response.ObjReturn.MESSAGE_V2}\n{response.ObjReturn.MESSAGE_V3}\n{response.ObjReturn.MESSAGE_V4}\n ");
                                        groupSent = false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update comm data: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion
                            //DOCUMENT
                            #region document
                            try
                            {
                                // Cleared before each group's document calls, so a failure flagged
                                // for an earlier group cannot fail this one.
                                documentUpdateFailed = false;
                                if (passport != "")
                                {
                                    // The passport request uses code "02". It also sends the
                                    // identity ticket's city and date, which UpdateDocument fills
                                    // from the row when they did not change in this group.
                                    UpdateDocument(lv_ws_employee, identityTicketCity, identityTicketDate, emissionDate, passport, "02", number, dtEmployeesDataChanged, i);
                                }
                                // The identity request uses code "06" and runs when its number,
                                // date or city changed. If only the date or city changed,
                                // UpdateDocument takes the number from the row.
                                if (numberDoc != "" || identityTicketDate != "" || identityTicketCity != "")
                                {
                                    UpdateDocument(lv_ws_employee, identityTicketCity, identityTicketDate, emissionDate, numberDoc, "06", number, dtEmployeesDataChanged, i);
                                }
                                // The flag is read only after both calls. If the first call
                                // throws, the second is skipped and the catch below fails the
                                // group.
                                if (documentUpdateFailed)
                                {
                                    groupSent = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                Shared.Log.Error((UseCloud ? ClientId : "") + " Error update document: " + ex.Message, ex);
                                groupSent = false;
                            }
                            #endregion

                            // Everything is cleared whether the group succeeded or not. Without
                            // this, the next employee's sends would reuse these values and trigger
                            // requests for fields that employee never changed.
                            currentAddress = "";
                            currentCity = "";
                            currentPostalCode = "";

                            personalMobilePhone = "";
                            personalHousePhone = "";

                            identityTicketCity = "";
                            identityTicketDate = "";
                            emissionDate = "";

                            nib = "";
                            bankl = "";
                            bankn = "";
                            bkont = "";

                            passport = "";

                            email = "";

                            dependenceNumber = "";
                            maritalStatus = "";
                            maritalStatus2 = "";
                            vigilantNumber = -1;

                            numberDoc = "";

                            // The group's change records are deleted only after every send of the
                            // group succeeded. If a send failed, or an exception reaches the outer
                            // catch first, the records stay in the table and are sent again on a
                            // later run.
                            if (groupSent)
                            {
                                // Removes each record of the group one by one by its own id, from
                                // groupStart up to and including i.
                                for (int k = groupStart; k <= i; k++)
                                {
                                    Logic.DbMethods.deleteEmployeesDataChanged(dtEmployeesDataChanged.Rows[k]["idEmployeesDataChanged"].ToString());
                                }
                            }
                            // The next group starts after row i, whatever the outcome. A failed
                            // group's rows are left in the table, not carried into the next group.
                            groupStart = i + 1;
                            groupSent = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Reached by exceptions outside the per-topic try blocks, such as the initial
                // query, row access or a delete. The loop stops there, and later groups are not
                // handled in this run.
                Shared.Log.Error((UseCloud ? ClientId : "") + " ERROR: " + exception.Message, exception);
            }
        }

        // Set when a document call returns an error.
        private bool documentUpdateFailed;

        /// <summary>
        /// Fills any blank argument from row i, the group's last row, builds one document request
        /// and sends it. An error response sets documentUpdateFailed, and exceptions reach the
        /// caller's document catch. Changes to the string arguments stay local, so the second call
        /// starts again from the caller's values.
        /// </summary>
        private void UpdateDocument(TalrirelSAP.ZWS_HR_EMPLOYEE lv_ws_employee, string identityTicketCity, string identityTicketDate, string emissionDate, string numberDoc, string code, string number, DataTable dtEmployeesDataChanged, int i)
        {
            if (identityTicketCity == "")
            {
                // Resolves the city id stored on the row. If this lookup also finds nothing,
                // PAuth1 is sent as "".
                DataTable dtCities = Logic.DbMethods.getCitiesById(dtEmployeesDataChanged.Rows[i]["identityTicketCity"].ToString());
                if (dtCities != null && dtCities.Rows.Count > 0)
                {
                    identityTicketCity = dtCities.Rows[0]["name"].ToString();
                }
            }

            if (identityTicketDate == "")
            {
                // Convert.ToDateTime throws on DBNull or text it cannot parse. The caller's catch
                // then fails the group.
                identityTicketDate = Convert.ToDateTime(dtEmployeesDataChanged.Rows[i]["identityTicketDate"]).ToString("yyyy-MM-dd");
            }

            if (numberDoc == "")
            {
                // Reached only by the identity call when its number did not change. The passport
                // call only runs with a non-empty number.
                numberDoc = dtEmployeesDataChanged.Rows[i]["identityTicket"].ToString();
            }

            TalrirelSAP.ZhrFmUpdateDocument lv_update_document_input = new TalrirelSAP.ZhrFmUpdateDocument();
            lv_update_document_input.PAuth1 = identityTicketCity;
            lv_update_document_input.PBegda = DateTime.Now.ToString("yyyy-MM-dd");
            lv_update_document_input.PEndda = "";
            // The identity ticket date, in yyyy-MM-dd form, is sent as PExpid for both document
            // codes.
            lv_update_document_input.PExpid = identityTicketDate;
            lv_update_document_input.PFpdat = "";
            lv_update_document_input.PIcnum = numberDoc;
            lv_update_document_input.PIctyp = code;
            lv_update_document_input.PIscot = "PT";
            lv_update_document_input.PPernr = number;

            TalrirelSAP.ZhrFmUpdateDocumentResponse response = lv_ws_employee.ZhrFmUpdateDocument(lv_update_document_input);

            // Same success rule as the other sends: a response with no return object or an empty
            // ID.
            if (response != null && (response.ObjReturn == null || response.ObjReturn.ID == ""))
            {
                Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change UPDATE Document success");
            }
            else
            {
                Shared.Log.Error($"Error UPDATE Document: \n{response.ObjReturn.MESSAGE}\n{response.ObjReturn.MESSAGE_V1}\n{response.ObjReturn.MESSAGE_V2}\n{response.ObjReturn.MESSAGE_V3}\n{response.ObjReturn.MESSAGE_V4}\n ");
                // Failure is reported through the field rather than a return value. ProcessSapWS
                // reads it after both document calls.
                documentUpdateFailed = true;
            }
        }

        /// <summary>
        /// Sends one request per topic with fixed values, in the same topic order as ProcessSapWS.
        /// It reads no change rows and deletes nothing. Error responses are only logged, but an
        /// exception leaves through the single catch and skips every later request.
        /// </summary>
        private void ProcessSapWSTeste()
        {
            try
            {
                // Built the same way as the client in ProcessSapWS, with the same credentials and
                // timeout.
                TalrirelSAP.ZWS_HR_EMPLOYEE lv_ws_employee = new TalrirelSAP.ZWS_HR_EMPLOYEE();
                lv_ws_employee.Credentials = new NetworkCredential("RFC_EMPLOYEE", "<password>");
                lv_ws_employee.Timeout = 3600000;

                //address
                TalrirelSAP.ZhrFmUpdateAddressData lv_update_address_data_input = new TalrirelSAP.ZhrFmUpdateAddressData();
                lv_update_address_data_input.PPernr = "10067";
                lv_update_address_data_input.PBegda = "2018-01-01";
                lv_update_address_data_input.PEndda = "";
                lv_update_address_data_input.PName2 = "";
                lv_update_address_data_input.PStras = " Rua Dalbevia";
                lv_update_address_data_input.PLocat = "Avenida";
                lv_update_address_data_input.PPstlz = "3090-401";
                lv_update_address_data_input.PLand1 = "PT";
                lv_update_address_data_input.PTelnr = "+351233233233";
                lv_update_address_data_input.PCom01 = "TEL2";
                lv_update_address_data_input.PNum01 = "+351919191919";
                lv_update_address_data_input.PCom02 = "";
                lv_update_address_data_input.PNum02 = "";
                lv_update_address_data_input.PCom03 = "";
                lv_update_address_data_input.PNum03 = "";

                TalrirelSAP.ZhrFmUpdateAddressDataResponse resultAddress = lv_ws_employee.ZhrFmUpdateAddressData(lv_update_address_data_input);

                if (resultAddress != null && (resultAddress.ObjReturn == null || resultAddress.ObjReturn.Id == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultAddress.ObjReturn.Message}\n{resultAddress.ObjReturn.MessageV1}\n{resultAddress.ObjReturn.MessageV2}\n{resultAddress.ObjReturn.MessageV3}\n{resultAddress.ObjReturn.MessageV4}\n ");
                }

                //bank
                TalrirelSAP.ZhrFmUpdateBankData lv_update_bank_data_input = new TalrirelSAP.ZhrFmUpdateBankData();
                // These three parts and the IBAN below are the same values as the worked split in
                // ProcessSapWS's nib case.
                lv_update_bank_data_input.PBankl = "00350995";
                lv_update_bank_data_input.PBankn = "00666600530";
                lv_update_bank_data_input.PBanks = "PT";
                lv_update_bank_data_input.PBegda = "";
                lv_update_bank_data_input.PBkont = "19";
                lv_update_bank_data_input.PBnksa = "0";
                lv_update_bank_data_input.PEmftx = "";
                lv_update_bank_data_input.PEndda = "";
                lv_update_bank_data_input.PIban = "PT50003509950066660053019";
                lv_update_bank_data_input.PPernr = "10067";
                lv_update_bank_data_input.PWaers = "EUR";
                lv_update_bank_data_input.PZlsch = "P";
                lv_update_bank_data_input.PZweck = "SALA";

                TalrirelSAP.ZhrFmUpdateBankDataResponse resultBank = lv_ws_employee.ZhrFmUpdateBankData(lv_update_bank_data_input);

                if (resultBank != null && (resultBank.ObjReturn == null || resultBank.ObjReturn.ID == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultBank.ObjReturn.MESSAGE}\n{resultBank.ObjReturn.MESSAGE_V1}\n{resultBank.ObjReturn.MESSAGE_V2}\n{resultBank.ObjReturn.MESSAGE_V3}\n{resultBank.ObjReturn.MESSAGE_V4}\n ");
                }

                //fiscal
                TalrirelSAP.ZhrFmUpdateFiscalData lv_update_fiscal_data_input = new TalrirelSAP.ZhrFmUpdateFiscalData();
                lv_update_fiscal_data_input.PBegda = "";
                lv_update_fiscal_data_input.PCodrf = "";
                lv_update_fiscal_data_input.PEndda = "";
                lv_update_fiscal_data_input.PFname = "";
                lv_update_fiscal_data_input.PHspse = "";
                lv_update_fiscal_data_input.PIncat = "";
                lv_update_fiscal_data_input.PMstat = "S";
                lv_update_fiscal_data_input.PNdeph = "";
                lv_update_fiscal_data_input.PNrdep = "7";
                lv_update_fiscal_data_input.PPernr = "10067";
                lv_update_fiscal_data_input.PResid = "";
                lv_update_fiscal_data_input.PWspse = "";

                TalrirelSAP.ZhrFmUpdateFiscalDataResponse resultFiscal = lv_ws_employee.ZhrFmUpdateFiscalData(lv_update_fiscal_data_input);

                if (resultFiscal != null && (resultFiscal.ObjReturn == null || resultFiscal.ObjReturn.ID == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultFiscal.ObjReturn.MESSAGE}\n{resultFiscal.ObjReturn.MESSAGE_V1}\n{resultFiscal.ObjReturn.MESSAGE_V2}\n{resultFiscal.ObjReturn.MESSAGE_V3}\n{resultFiscal.ObjReturn.MESSAGE_V4}\n ");
                }

                //personal
                TalrirelSAP.ZhrFmUpdatePersonalData lv_update_personal_data_input = new TalrirelSAP.ZhrFmUpdatePersonalData();
                lv_update_personal_data_input.PBegda = "2018-03-23";
                // Set so the fixed child count below is carried in the request.
                lv_update_personal_data_input.PChildNrSpecified = true;
                lv_update_personal_data_input.PChildNr = 3;
                lv_update_personal_data_input.PEndda = "";
                lv_update_personal_data_input.PMaritalStatus = "3";
                lv_update_personal_data_input.PPernr = "10298";

                TalrirelSAP.ZhrFmUpdatePersonalDataResponse resultPersonal = lv_ws_employee.ZhrFmUpdatePersonalData(lv_update_personal_data_input);

                if (resultPersonal != null && (resultPersonal.ObjReturn == null || resultPersonal.ObjReturn.ID == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultPersonal.ObjReturn.MESSAGE}\n{resultPersonal.ObjReturn.MESSAGE_V1}\n{resultPersonal.ObjReturn.MESSAGE_V2}\n{resultPersonal.ObjReturn.MESSAGE_V3}\n{resultPersonal.ObjReturn.MESSAGE_V4}\n ");
                }

                //comm
                TalrirelSAP.ZhrFmUpdateCommData lv_update_comm_data_input = new TalrirelSAP.ZhrFmUpdateCommData();
                lv_update_comm_data_input.PBegda = "2018-01-01";
                lv_update_comm_data_input.PEndda = "9999-12-31";
                lv_update_comm_data_input.PPernr = "10067";
                lv_update_comm_data_input.PUsrid = "";
                lv_update_comm_data_input.PUsridLong = "teste@teste.com";
                lv_update_comm_data_input.PUsrty = "0010";

                TalrirelSAP.ZhrFmUpdateCommDataResponse resultComm = lv_ws_employee.ZhrFmUpdateCommData(lv_update_comm_data_input);

                if (resultComm != null && (resultComm.ObjReturn == null || resultComm.ObjReturn.ID == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultComm.ObjReturn.MESSAGE}\n{resultComm.ObjReturn.MESSAGE_V1}\n{resultComm.ObjReturn.MESSAGE_V2}\n{resultComm.ObjReturn.MESSAGE_V3}\n{resultComm.ObjReturn.MESSAGE_V4}\n ");
                }

                //document
                TalrirelSAP.ZhrFmUpdateDocument lv_update_document_input = new TalrirelSAP.ZhrFmUpdateDocument();
                lv_update_document_input.PAuth1 = "Felgueiras";
                lv_update_document_input.PBegda = "2018-03-21";
                lv_update_document_input.PEndda = "";
                lv_update_document_input.PExpid = "2030-03-10";
                lv_update_document_input.PFpdat = "";
                lv_update_document_input.PIcnum = "12345678";
                lv_update_document_input.PIctyp = "06";
                lv_update_document_input.PIscot = "PT";
                lv_update_document_input.PPernr = "10298";

                TalrirelSAP.ZhrFmUpdateDocumentResponse resultDocument = lv_ws_employee.ZhrFmUpdateDocument(lv_update_document_input);

                if (resultDocument != null && (resultDocument.ObjReturn == null || resultDocument.ObjReturn.ID == ""))
                {
                    Shared.Log.Debug((UseCloud ? ClientId : "") + $" Change data success");
                }
                else
                {
                    Shared.Log.Error($"Error change data in SAP: \n{resultDocument.ObjReturn.MESSAGE}\n{resultDocument.ObjReturn.MESSAGE_V1}\n{resultDocument.ObjReturn.MESSAGE_V2}\n{resultDocument.ObjReturn.MESSAGE_V3}\n{resultDocument.ObjReturn.MESSAGE_V4}\n ");
                }
            }
            catch (Exception exception)
            {
                // Logs the exception. Requests already sent are not undone.
                Shared.Log.Error((UseCloud ? ClientId : "") + " ERROR: " + exception.Message, exception);
            }

        }
        #endregion
    }
}
