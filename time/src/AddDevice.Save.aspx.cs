/*
 * Saves a terminal from the configuration form. The click handler checks the required text boxes
 * and the brand and model combos, then parses the port and the number. It sends the form values,
 * plus a set of fixed defaults, to DbMethods.addDevices or, when idDevice holds an existing id, to
 * DbMethods.changeDevices. After a successful save it builds four audit texts, one for each of the
 * language codes PT, EN, FR and ES, and passes them together with loggedIdUser to
 * Core.addSystemAudit. The page state in idDevice and dtDevice, set outside this handler, decides
 * both which path runs and what the edit audit contains.
 */
using System;
using time.track.logic;

public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Handles the save button for both adding and editing a terminal. It checks the required
    /// fields first, then saves through DbMethods, and writes one system audit entry in four
    /// languages only when the save succeeds. Any failed check shows a warning and returns before
    /// anything is saved or audited.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // CompareTo(string.Empty) == 0 is true only for a truly empty string, so a name made only
        // of spaces passes this check. The same applies to the IP, port, number and serial number
        // checks below.
        if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0 )
        {
            // The second ShowAlertBox argument names the alert kind. Every field check in this
            // handler passes "Warning", a failed save passes "Error" and a completed save passes
            // "Success".
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning");
            // Returning at the first failed check means each click shows one message, for the
            // first missing field in this order: name, IP, port, number, serial number, brand,
            // model.
            return;
        }
        // The IP text is only tested for presence and no address format is checked. Any non-empty
        // text is sent to the save call and written to the audit exactly as typed.
        if (ASPxTextBoxIP.Text.CompareTo(string.Empty) == 0)
        {
            // Alert messages come from Resx properties that take no language argument, while the
            // audit texts further down ask Rm_GetString for each language by explicit code.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheIp, "Warning");
            return;
        }
        // Presence is tested here and numeric form is tested later. An empty port box therefore
        // gets its own fill-in message rather than the "has to be a number" one the parse would
        // give.
        if (ASPxTextBoxPort.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInThePort, "Warning");
            return;
        }
        // The number box follows the same two-stage pattern as the port: this empty check first,
        // then a Convert.ToInt32 try block that runs after the port has parsed.
        if (ASPxTextBoxNumber.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheNumber, "Warning");
            return;
        }
        // The serial number is never parsed, so any non-empty text, letters included, is accepted,
        // saved as typed and later compared as text on edit.
        if (ASPxTextBoxSerialNumber.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheSerialNumber, "Warning");
            return;
        }
        // SelectedItem must be checked for null before its Text is read. Later code calls
        // ASPxComboBoxBrand.Value.ToString() and SelectedItem.Text without checking again, and
        // relies on this guard.
        if (ASPxComboBoxBrand.SelectedItem == null || ASPxComboBoxBrand.SelectedItem.Text.CompareTo(string.Empty) == 0)
        {
            // Brand is tested before model, so with both missing only the brand warning is shown.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheDeviceBrand, "Warning");
            return;
        }
        // Same guard for the model. The save calls and the audit code both read
        // ASPxComboBoxModel.Value and SelectedItem.Text and expect them to be set.
        if (ASPxComboBoxModel.SelectedItem == null || ASPxComboBoxModel.SelectedItem.Text.CompareTo(string.Empty) == 0)
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouHaveToFillInTheDeviceModel, "Warning");
            return;
        }
        // The name is copied as typed, without trimming. "Gate " and "Gate" are saved as different
        // names, and on edit a trailing space alone is enough to log a name change.
        string name = ASPxTextBoxName.Text;
        // Location is the one text field copied here that no check above required, so an empty
        // location is accepted and saved.
        string location = ASPxTextBoxLocation.Text;
        // enable is fixed at true for both save calls, while the Enable checkbox is read
        // separately into uploadData. The audit texts report the checkbox state, not this local.
        bool enable = true;
        // port is declared without a value. C# definite assignment still holds at the save calls
        // because the catch block below always returns.
        int port;
        // The address goes to the save calls unchanged. Spaces typed around it are saved and, on
        // edit, can make the IP comparison report a change.
        string address = ASPxTextBoxIP.Text;
        // The port box has already been checked for emptiness, so only non-numeric or out-of-range
        // text reaches the catch. For example, "5000" gives 5000, while "50a0" or "99999999999"
        // raises an exception and shows the warning instead of saving.
        try
        {
            // Convert.ToInt32 on a string allows surrounding spaces and a leading sign, so " 5000
            // " gives 5000 and "-5" gives -5. No range check follows before the value is sent to
            // the save calls.
            port = Convert.ToInt32(ASPxTextBoxPort.Text);
        }
        catch
        {
            // The bare catch takes any exception from the parse, so a format error and an overflow
            // both end in the same warning.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThePortHasToBeANumber, "Warning");
            return;
        }
        // The following locals are fixed values passed straight to the save calls. They do not
        // come from the form, so add and edit always send the same defaults for them.
        int intUninstall = 0;
        int intUninstallFromPendent = 0;
        // uploadData holds the Enable checkbox state. It is passed to both save calls right after
        // idSelectedDevices, which is page state this handler reads but never sets.
        bool uploadData = ASPxCheckBoxEnable.Checked;
        // Like port, number is left unassigned here and is read only after its try block has
        // either set it or returned.
        int number;
        // Parsed the same way as the port. A value that does not fit in an int, such as
        // "3000000000", also ends in the catch and nothing is saved.
        try
        {
            // The port's parsing rules apply here too: "  12" gives 12 and "+3" gives 3. Only the
            // parsed int reaches the save calls, while the edit audit later compares the raw box
            // text.
            number = Convert.ToInt32(ASPxTextBoxNumber.Text);
        }
        catch
        {
            // This reuses the port's "has to be a number" message for the terminal number.
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.ThePortHasToBeANumber, "Warning");
            // Returning here also skips the three spin editor conversions below, so a bad number
            // never reaches them.
            return;
        }
        // connection is false on this page, so neither the add call nor the edit call receives a
        // connected state taken from the form.
        bool connection = false;
        // intLastLoggedUser, idCompanyProfile and logPenidingToResend are all sent as 0. An edit
        // sends 0 for them too, not values read from dtDevice.
        int intLastLoggedUser = 0;
        // importFP and importFaces are read from their checkboxes and go to the save calls as
        // bools. Each also appears as a label in the add audit and as a True/False pair in the
        // edit audit.
        bool importFP = ASPxCheckBoxImportFP.Checked;
        int idCompanyProfile = 0;
        // The same serialNumber string feeds the save calls and the add audit text, so both carry
        // the text exactly as typed.
        string serialNumber = ASPxTextBoxSerialNumber.Text;
        // manufacturerSerialNumber is always the empty string on this page. The form's serial
        // number box feeds only serialNumber.
        string manufacturerSerialNumber = "";
        int logPenidingToResend = 0;
        // The fingerprint resend attempt count is always sent as 10 from this page, both when
        // adding and when editing.
        int errorAttemptsAfterSendFingerprint = 10;
        // The login and password are taken as typed, with no emptiness check, so empty strings are
        // saved when they are left blank.
        string communicationLogin = ASPxTextBoxL.Text;           //NO ANVIZ (Login)
        // The password string is used only as a save argument and in the edit comparison. None of
        // the four audit texts receives it.
        string communicationPassword = ASPxTextBoxCommunicationPassword.Text;     //NO ANVIZ (Password)
        bool importFaces = ASPxCheckBoxImportFaces.Checked;
        // Convert.ToInt32 on a bool gives 1 for checked and 0 for unchecked. The mode values go to
        // the save calls as these integers, not as bools.
        int anvizMode = Convert.ToInt32(ASPxCheckBoxClientMode.Checked);
        // Example: with server mode checked and client mode cleared, the save calls get 1 and 0.
        // If the stored columns hold such ints, Convert.ToBoolean in the edit comparison maps 1 to
        // true and 0 to false.
        int supremaMode = Convert.ToInt32(ASPxCheckBoxServerMode.Checked);
        // These three role flags go to the save calls as plain bools, unlike the two mode values
        // above, which are sent as ints.
        bool IsTimeDevice = ASPxCheckBoxTimeDevice.Checked;
        bool IsAccessDevice = ASPxCheckBoxAccessDevice.Checked;
        bool IsAdms = ASPxCheckBoxADMS.Checked;
        // The spin editors' text is converted to int here, outside the try blocks used for port
        // and number. For example, a timezone text of "-3" gives -3.
        int timeZoneSummer = Convert.ToInt32(ASPxSpinEditValueAddInSummerTime.Text);
        // Convert.ToInt32 on a string gives 0 only for null. An empty spin text, or text with a
        // decimal part such as "1.5", throws FormatException here.
        int timeZoneDevice = Convert.ToInt32(ASPxSpinEditTimezone.Text);
        // Neither timeZonePushDevices nor timeZoneSummer appears in the add audit text, which
        // carries only the device timezone spin text.
        int timeZonePushDevices = Convert.ToInt32(ASPxSpinEdittimezonePushDevices.Text);
        // This fixed mask stands in for the communication password in every audit text. The typed
        // password is never written into the audit, and on edit only the fact that it changed is
        // recorded.
        string maskedPassword = "********";

        // idDevice equal to "-1" selects the add path. Any other value is treated as the id of an
        // existing terminal to update.
        if (idDevice == "-1") //ADD
        {
           // addDevices returns a string, and "-1" is the failure value. Any other result counts
           // as success and leads to the audit entry and the cleared form.
           if(DbMethods.addDevices(name,
                location,
                enable,
                0,
                address,
                port,
                intUninstall,
                intUninstallFromPendent,
                idSelectedDevices,
                uploadData,
                number,
                connection,
                intLastLoggedUser,
                importFP,
                idCompanyProfile,
                serialNumber,
                manufacturerSerialNumber,
                logPenidingToResend,
                errorAttemptsAfterSendFingerprint,
                timeZoneDevice,
                communicationLogin,
                communicationPassword,
                importFaces,
                anvizMode,
                supremaMode,
                IsTimeDevice,
                IsAccessDevice,
                IsAdms,
                false,
                ASPxCheckBoxDeleteMovimentsAfterImport.Checked, Oids.oidCostCenter, ASPxComboBoxBrand.Value.ToString(), ASPxComboBoxModel.Value.ToString(), false, timeZoneSummer, ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked, ASPxCheckBoxExclusiveTaskDevice.Checked, timeZonePushDevices, ASPxCheckBoxfleetActive.Checked, ASPxTextBoxfleetURL.Text, ASPxTextBoxfleetU.Text, ASPxTextBoxfleetP.Text, ASPxTextBoxfleetImei.Text,0, true) != "-1")
            {

                // Each language string collects the labels of the checked options, each followed
                // by " ; ". If no option is checked they stay empty, and the audit text then ends
                // right after the masked password.
                string changePT = "";
                // Each language has its own accumulator, which keeps the four texts independent.
                // They are passed to addSystemAudit in the fixed order PT, EN, FR, ES.
                string changeEN = "";
                string changeFR = "";
                string changeES = "";
                // The label for this option is read from the resources once per language. All four
                // strings must get the same options in the same order so the four audit texts
                // match.
                if (ASPxCheckBoxEnable.Checked)
                {
                    // Rm_GetString takes a resource key and a language code. The same key with
                    // four codes yields the four labels, so each checked option costs four
                    // lookups.
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ActiveM", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ActiveM", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ActiveM", "FR") + " ; ";
                    // The ES line closes each option block. A new option needs one line per
                    // language inside its own if, placed at the same point in the sequence.
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ActiveM", "ES") + " ; ";
                }
                // The order of these if blocks sets the order of labels in the audit. Example:
                // with Enable and Import fingerprints checked and every other box cleared, each
                // text ends with the active label, " ; ", the fingerprint label and " ; ".
                if (ASPxCheckBoxImportFP.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ImportFingerprints","PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ImportFingerprints", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ImportFingerprints", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ImportFingerprints", "ES") + " ; ";
                }
                // Only checked options are listed. An unchecked box leaves nothing in the add
                // text, so the add audit does not show which options were off.
                if (ASPxCheckBoxImportFaces.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ImportFaces", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ImportFaces", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ImportFaces", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ImportFaces", "ES") + " ; ";
                }
                // Client and server mode are listed here as labels, although their values went to
                // the save calls as 1 or 0.
                if (ASPxCheckBoxClientMode.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ClientMode", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ClientMode", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ClientMode", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ClientMode", "ES") + " ; ";
                }
                if (ASPxCheckBoxServerMode.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ServerMode", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ServerMode", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ServerMode", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ServerMode", "ES") + " ; ";
                }
                // Time and access roles are separate checks, so a terminal with both boxes checked
                // lists both labels, one after the other.
                if (ASPxCheckBoxTimeDevice.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("AssiduityDevice", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("AssiduityDevice", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("AssiduityDevice", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("AssiduityDevice", "ES") + " ; ";
                }
                // Access is always listed after time because of the block order, whichever box the
                // user ticked first.
                if (ASPxCheckBoxAccessDevice.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("AccessDevice", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("AccessDevice", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("AccessDevice", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("AccessDevice", "ES") + " ; ";
                }
                // The ADMS entry uses the checkbox's own caption instead of a resource key, so the
                // same text appears in all four languages.
                if (ASPxCheckBoxADMS.Checked)
                {
                    changePT = changePT + ASPxCheckBoxADMS.Text + " ; ";
                    changeEN = changeEN + ASPxCheckBoxADMS.Text + " ; ";
                    changeFR = changeFR + ASPxCheckBoxADMS.Text + " ; ";
                    changeES = changeES + ASPxCheckBoxADMS.Text + " ; ";
                }
                // The delete-after-import box has no local of its own. The control's Checked value
                // is read directly, both here and in the save call.
                if (ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", "ES") + " ; ";
                }
                // Like delete-after-import, the movement classification box has no local. The
                // control's Checked value feeds both the save call and this label.
                if (ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", "ES") + " ; ";
                }
                // The fleet checkbox and fleet text boxes are passed to the save calls but are not
                // listed in the add audit text.
                if (ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    changePT = changePT + time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", "PT") + " ; ";
                    changeEN = changeEN + time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", "EN") + " ; ";
                    changeFR = changeFR + time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", "FR") + " ; ";
                    changeES = changeES + time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", "ES") + " ; ";
                }
                
                // String.Format with "{0}" and one argument returns that argument's text, so the
                // result is the plain concatenation. The fields come in a fixed order: header,
                // name, brand text, model text, location, address, port text, an empty slot,
                // number text, timezone text, serial number, login, mask, option labels. Example:
                // name "Gate", port "5000" and number "3" give "<header> Gate ; ... ; 5000 ;  ; 3
                // ; ...". Brand and model appear as display text, even though the save calls
                // received the combo Value.
                String resultPT = String.Format("{0}", time.track.logic.Shared.Rm_GetString("NewDevice", "PT") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + address + " ; " + ASPxTextBoxPort.Text + " ;  ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxL.Text + " ; " + maskedPassword  + " ; " + changePT);
                // Same layout as the PT text, with only the header and option labels in English.
                // Keep the four lines identical apart from the language.
                String resultEN = String.Format("{0}", time.track.logic.Shared.Rm_GetString("NewDevice", "EN") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + address + " ; " + ASPxTextBoxPort.Text + " ;  ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxL.Text + " ; " + maskedPassword  + " ; " + changeEN);
                // The login box text is written to all four texts as typed, while the password
                // slot always holds the mask.
                String resultFR = String.Format("{0}", time.track.logic.Shared.Rm_GetString("NewDevice", "FR") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + address + " ; " + ASPxTextBoxPort.Text + " ;  ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxL.Text + " ; " + maskedPassword  + " ; " + changeFR);
                String resultES = String.Format("{0}", time.track.logic.Shared.Rm_GetString("NewDevice", "ES") + " " + name + " ; " + ASPxComboBoxBrand.SelectedItem.Text + " ; " + ASPxComboBoxModel.SelectedItem.Text + " ; " + location + " ; " + address + " ; " + ASPxTextBoxPort.Text + " ;  ; " + ASPxTextBoxNumber.Text + " ; " + ASPxSpinEditTimezone.Text + " ; " + serialNumber + " ; " + ASPxTextBoxL.Text + " ; " + maskedPassword  + " ; " + changeES);
                // The add entry is written only after addDevices has succeeded. It uses a
                // different audit id from the edit entry further down.
                Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, resultPT, resultEN, resultFR, resultES, loggedIdUser, "Portal");

                ShowAlertBox(time.track.logic.Resources.Localization.Resx.DeviceSuccessfullyAdded, "Success");
                // Only these text boxes are cleared after a successful add. Location, login,
                // password, combos, checkboxes and spin editors keep their values for the next
                // entry.
                ASPxTextBoxName.Text = "";
                // The form is cleared only on this branch. After a failed add, every field keeps
                // what the user typed so the save can be retried.
                ASPxTextBoxIP.Text = "";
                ASPxTextBoxPort.Text = "";
                ASPxTextBoxNumber.Text = "";
                // Once name, IP, port, number and serial number are cleared, another click without
                // typing stops at the first check with the name warning.
                ASPxTextBoxSerialNumber.Text = "";
            }
            else
            {
                // Nothing is audited when the add fails.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorAddingDevice, "Error");
            }
        }
        else  //EDIT
        {
            // changeDevices takes the same arguments as addDevices, with idDevice in front. A
            // result of 0 means success; anything else shows the error and writes no audit.
            if (DbMethods.changeDevices(idDevice, name, location, enable, 0, address, port, intUninstall, intUninstallFromPendent, idSelectedDevices, uploadData, number, connection, intLastLoggedUser, importFP, idCompanyProfile, serialNumber, manufacturerSerialNumber, logPenidingToResend, errorAttemptsAfterSendFingerprint, timeZoneDevice, communicationLogin, communicationPassword, importFaces, anvizMode, supremaMode, IsTimeDevice, IsAccessDevice,IsAdms, false, ASPxCheckBoxDeleteMovimentsAfterImport.Checked, Oids.oidCostCenter, ASPxComboBoxBrand.Value.ToString(), ASPxComboBoxModel.Value.ToString(), false, timeZoneSummer, ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked, ASPxCheckBoxExclusiveTaskDevice.Checked, timeZonePushDevices, ASPxCheckBoxfleetActive.Checked, ASPxTextBoxfleetURL.Text, ASPxTextBoxfleetU.Text, ASPxTextBoxfleetP.Text, ASPxTextBoxfleetImei.Text,0, true) == 0)

            {
                // PT
               string oldValuesPT = "";
                // dtDevice must have at least one row. Rows[0] on an empty table throws
                // IndexOutOfRangeException, and by then changeDevices has already returned 0, so
                // the save has run but no audit is written.
                string langPT = "PT";
                // The change list compares the first row of dtDevice with the form. That row must
                // hold the values from before this save for the audit to show the right old
                // values. Text fields are compared as strings, so a stored "1" against a typed
                // "01" counts as a change.
                if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    // The ChangedField resource is used as a format pattern with three arguments
                    // in this order: field label, old value, new value. Each changed field adds
                    // one formatted piece, and the pieces are joined with no separator of their
                    // own.
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("Name", langPT), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                // Location was optional in the checks, and DBNull's ToString gives "". A stored
                // null against an empty box therefore counts as unchanged and logs nothing.
                if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
                {
                    // The old location is written as stored and the new one as typed. A location
                    // cleared to empty shows up as an empty new-value slot in the ChangedField
                    // pattern.
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("Location", langPT), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
                }
                // Example: a stored number whose text is "7" against a typed "007" is logged as a
                // change from "7" to "007", even though both parse to 7 and the save call received
                // 7.
                if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("Number", langPT), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
                }
                // Boolean columns are converted with Convert.ToBoolean before comparing. In the
                // text, the old and new values appear through ToString as "True" or "False", not
                // as localized words.
                if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
                {
                    // Example: a stored enable of True with the box cleared adds one piece with
                    // old "True" and new "False" as the second and third format arguments.
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ActiveM", langPT), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                // Each role flag is compared on its own, so moving a terminal from time only to
                // access only adds two pieces, one for each box.
                if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("AssiduityDevice", langPT), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("AccessDevice", langPT), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
                }
                // Brand and model are compared by their stored id against the combo's Value. The
                // log shows item text rather than ids.
                if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
                {
                    // If the old brand id is no longer among the combo items, a single space is
                    // logged as the old name instead of the id.
                    if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                    {
                        // FindByValue runs twice for the same id, once in the null test and again
                        // here for the text. Both calls search the combo's current items, so the
                        // old name shown is whatever text that item carries now.
                        var oldBrandName = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                        // The new side reads SelectedItem.Text, which the brand check at the top
                        // has already required to be non-null.
                        oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("DeviceBrand", langPT), oldBrandName, ASPxComboBoxBrand.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("DeviceBrand", langPT), " ", ASPxComboBoxBrand.SelectedItem.Text);
                    }
                }
                // Both sides are compared as text: the stored id through ToString and the combo
                // through Value.ToString. An id whose text is "5" matches a combo value whose text
                // is "5", whatever their underlying types.
                if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
                {
                    // Same lookup for the model. When the old model id is missing from the items,
                    // the old value is shown as a blank.
                    if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                    {
                        var oldModelName = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                        oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("DeviceModel", langPT), oldModelName, ASPxComboBoxModel.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("DeviceModel", langPT), " ", ASPxComboBoxModel.SelectedItem.Text);
                    }
                }
                if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
                {
                    // The IP label is the fixed text "IP" in every language, not a resource.
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
                }
                // The port is compared as text, so the stored int and the typed text must match
                // character for character. For example, stored 5000 against typed "05000" is
                // logged as a change.
                if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("Port",langPT), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
                }
                // String inequality here is ordinal and case-sensitive, so "ab12" against "AB12"
                // counts as a serial number change.
                if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("SerialNumber", langPT), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
                }
                // Unlike the password below, the login's old and new values are both written out
                // in full.
                if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxL.Text)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("Login", langPT), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxL.Text);
                }
                // A changed password is logged with the mask as both the old and the new value.
                // The log shows that it changed but never what it was or became.
                if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("PasswordCommunication", langPT), maskedPassword, maskedPassword);
                }

                // The ADMS line uses the checkbox caption as its label, as in the add path.
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
                {
                    // The label is the checkbox caption as the control shows it during this save,
                    // rather than a text looked up per language.
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
                }
                // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the strings
                // "True" and "False". A DBNull value makes it throw InvalidCastException, so every
                // flag column compared this way needs a value. The old value is written through
                // the column's own ToString, so a column holding 1 would show as "1" while the new
                // side shows "True".
                if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ClientMode", langPT), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ServerMode", langPT), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
                }
                // Fingerprint and face import are compared separately, each against its own
                // checkbox. The edit order differs from the add label order because text fields,
                // roles and combos come first here.
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ImportFingerprints", langPT), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ImportFaces", langPT), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
                }
                // The delete-after-import column is compared directly with the control because, as
                // in the save call, no local holds this value.
                if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", langPT), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", langPT), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
                }
                // The timezone label is the fixed text "TimeZone GMT" in all languages. The
                // summer-time and push-device timezone values are saved but not compared here.
                if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
                {
                    // Example: a stored timezone whose text is "0" and a spin text of "2" add a
                    // piece labelled "TimeZone GMT" with old "0" and new "2".
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
                }
                
                // This is the last comparison, so when the exclusive-task flag has changed, its
                // piece ends the change list.
                if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    oldValuesPT += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langPT), time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", langPT), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
                }
                
                // If no field differs, the audit text is just the ChangeDevice header followed by
                // a space.
                String originalValuesPT = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ChangeDevice", langPT) + " " + oldValuesPT);
                
                // EN
                string oldValuesEN = "";
                // The EN block repeats the PT checks in the same order, with only the language
                // code changed. Any field added to or removed from one block must be changed in
                // all four, or the translations will disagree.
                string langEN = "EN";
                // The ChangedField pattern is looked up again in EN for every changed field. A
                // pattern that refers to a slot above {2} makes String.Format throw
                // FormatException, because only three arguments are supplied.
                if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("Name", langEN), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("Location", langEN), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
                }
                if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("Number", langEN), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ActiveM", langEN), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("AssiduityDevice", langEN), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("AccessDevice", langEN), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
                }
                // The brand and model lookups run again in every language block. With both changed
                // there are up to four FindByValue calls per language.
                if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
                {
                    if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                    {
                        var oldBrandName = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                        oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("DeviceBrand", langEN), oldBrandName, ASPxComboBoxBrand.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("DeviceBrand", langEN), " ", ASPxComboBoxBrand.SelectedItem.Text);
                    }
                    
                }
                if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
                {
                    if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                    {
                        var oldModelName = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                        oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("DeviceModel", langEN), oldModelName, ASPxComboBoxModel.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("DeviceModel", langEN), " ", ASPxComboBoxModel.SelectedItem.Text);
                    }
                }
                // "IP" is passed as the label itself, not as a resource key, so the EN text shows
                // the same "IP" as the other three.
                if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
                }
                if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("Port", langEN), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
                }
                if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("SerialNumber", langEN), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
                }
                if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxL.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("Login", langEN), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxL.Text);
                }
                // The password comparison is repeated for each language, and every block writes
                // the same mask on both sides.
                if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("PasswordCommunication", langEN), maskedPassword, maskedPassword);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
                {
                   oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ClientMode", langEN), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ServerMode", langEN), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ImportFingerprints", langEN), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ImportFaces", langEN), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", langEN), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", langEN), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
                }
                if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    oldValuesEN += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langEN), time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", langEN), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
                }
                // originalValuesEN becomes the second text argument of addSystemAudit, after PT
                // and before FR and ES.
                String originalValuesEN = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ChangeDevice", langEN) + " " + oldValuesEN);
                
                // FR
                string oldValuesFR = "";
                // FR block, kept in the same order as PT and EN.
                string langFR = "FR";
                if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("Name", langFR), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("Location", langFR), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
                }
                if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("Number", langFR), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ActiveM", langFR), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("AssiduityDevice", langFR), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("AccessDevice", langFR), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
                }
                // As in PT and EN, a brand id missing from the items falls back to a single space,
                // so the old-name slot is never empty in any language.
                if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
                {
                    if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                    {
                        var oldBrandName = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                        oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("DeviceBrand", langFR), oldBrandName, ASPxComboBoxBrand.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("DeviceBrand", langFR), " ", ASPxComboBoxBrand.SelectedItem.Text);
                    }
                }
                if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
                {
                    if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                    {
                        var oldModelName = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                        oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("DeviceModel", langFR), oldModelName, ASPxComboBoxModel.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("DeviceModel", langFR), " ", ASPxComboBoxModel.SelectedItem.Text);
                    }
                }
                if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
                }
                if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("Port", langFR), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
                }
                if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("SerialNumber", langFR), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
                }
                if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxL.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("Login", langFR), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxL.Text);
                }
                if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("PasswordCommunication", langFR), maskedPassword, maskedPassword);
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ClientMode", langFR), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ServerMode", langFR), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ImportFingerprints", langFR), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ImportFaces", langFR), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", langFR), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", langFR), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
                }
                // The timezone label stays the literal "TimeZone GMT" in French too. Only labels
                // fetched by resource key change with langFR.
                if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
                    {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    oldValuesFR += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langFR), time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", langFR), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
                }
                // originalValuesFR fills the third text position of addSystemAudit.
                String originalValuesFR = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ChangeDevice", langFR) + " " + oldValuesFR);
                
                // ES
                string oldValuesES = "";
                // ES block, kept in the same order as the other three.
                string langES = "ES";
                // The ES block repeats every lookup once more. Each changed field costs one
                // ChangedField lookup per language, and one label lookup per language when its
                // label comes from a resource key.
                if (dtDevice.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("Name", langES), dtDevice.Rows[0]["name"].ToString(), ASPxTextBoxName.Text);
                }
                if (dtDevice.Rows[0]["location"].ToString() != ASPxTextBoxLocation.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("Location", langES), dtDevice.Rows[0]["location"].ToString(), ASPxTextBoxLocation.Text);
                }
                if (dtDevice.Rows[0]["number"].ToString() != ASPxTextBoxNumber.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("Number", langES), dtDevice.Rows[0]["number"].ToString(), ASPxTextBoxNumber.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["enable"]) != ASPxCheckBoxEnable.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ActiveM", langES), dtDevice.Rows[0]["enable"].ToString(), ASPxCheckBoxEnable.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]) != ASPxCheckBoxTimeDevice.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("AssiduityDevice", langES), dtDevice.Rows[0]["isTimeDevice"].ToString(), ASPxCheckBoxTimeDevice.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]) != ASPxCheckBoxAccessDevice.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("AccessDevice", langES), dtDevice.Rows[0]["isAccessDevice"].ToString(), ASPxCheckBoxAccessDevice.Checked.ToString());
                }
                if (dtDevice.Rows[0]["idDevicesTypeBrand"].ToString() != ASPxComboBoxBrand.Value.ToString())
                {
                    if (ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()) != null)
                    {
                        var oldBrandName = ASPxComboBoxBrand.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeBrand"].ToString()).Text;
                        oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("DeviceBrand", langES), oldBrandName, ASPxComboBoxBrand.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("DeviceBrand", langES), " ", ASPxComboBoxBrand.SelectedItem.Text);
                    }
                }
                if (dtDevice.Rows[0]["idDevicesTypeModel"].ToString() != ASPxComboBoxModel.Value.ToString())
                {
                    if (ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()) != null)
                    {
                        var oldModelName = ASPxComboBoxModel.Items.FindByValue(dtDevice.Rows[0]["idDevicesTypeModel"].ToString()).Text;
                        oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("DeviceModel", langES), oldModelName, ASPxComboBoxModel.SelectedItem.Text);
                    }
                    else
                    {
                        oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("DeviceModel", langES), " ", ASPxComboBoxModel.SelectedItem.Text);
                    }
                }
                if (dtDevice.Rows[0]["ipAddress"].ToString() != ASPxTextBoxIP.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), "IP", dtDevice.Rows[0]["ipAddress"].ToString(), ASPxTextBoxIP.Text);
                }
                if (dtDevice.Rows[0]["port"].ToString() != ASPxTextBoxPort.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("Port", langES), dtDevice.Rows[0]["port"].ToString(), ASPxTextBoxPort.Text);
                }
                if (dtDevice.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("SerialNumber", langES), dtDevice.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);
                }
                if (dtDevice.Rows[0]["communicationLogin"].ToString() != ASPxTextBoxL.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("Login", langES), dtDevice.Rows[0]["communicationLogin"].ToString(), ASPxTextBoxL.Text);
                }
                // The password check ends in the same mask pair here as in the other three blocks,
                // so no language's text holds the typed or the stored password.
                if (dtDevice.Rows[0]["communicationPassword"].ToString() != ASPxTextBoxCommunicationPassword.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("PasswordCommunication", langES), maskedPassword, maskedPassword);
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]) != ASPxCheckBoxADMS.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), ASPxCheckBoxADMS.Text, dtDevice.Rows[0]["isAdms"].ToString(), ASPxCheckBoxADMS.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]) != ASPxCheckBoxClientMode.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ClientMode", langES), dtDevice.Rows[0]["anvizMode"].ToString(), ASPxCheckBoxClientMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]) != ASPxCheckBoxServerMode.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ServerMode", langES), dtDevice.Rows[0]["supremaMode"].ToString(), ASPxCheckBoxServerMode.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]) != ASPxCheckBoxImportFP.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ImportFingerprints", langES), dtDevice.Rows[0]["importFingerPrints"].ToString(), ASPxCheckBoxImportFP.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]) != ASPxCheckBoxImportFaces.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ImportFaces", langES), dtDevice.Rows[0]["importFaces"].ToString(), ASPxCheckBoxImportFaces.Checked.ToString());
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]) != ASPxCheckBoxDeleteMovimentsAfterImport.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("DeleteDeviceMovesAfterEachImport", langES), dtDevice.Rows[0]["deleteMovimentsAfterImport"].ToString(), ASPxCheckBoxDeleteMovimentsAfterImport.Checked.ToString());
                }

                if (Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]) != ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("MovementClassificationDefinedInTheDevice", langES), dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"].ToString(), ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked.ToString());
                }
                if (dtDevice.Rows[0]["deviceTimeZone"].ToString() != ASPxSpinEditTimezone.Text)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), "TimeZone GMT", dtDevice.Rows[0]["deviceTimeZone"].ToString(), ASPxSpinEditTimezone.Text);
                }
                if (Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]) != ASPxCheckBoxExclusiveTaskDevice.Checked)
                {
                    oldValuesES += String.Format(time.track.logic.Shared.Rm_GetString("ChangedField", langES), time.track.logic.Shared.Rm_GetString("ExclusiveTaskDevice", langES), dtDevice.Rows[0]["exclusiveTaskDevice"].ToString(), ASPxCheckBoxExclusiveTaskDevice.Checked.ToString());
                }
                // This ES text is the last one built. Only after it is the update audit written
                // and the success alert shown with EditDevice.aspx, so an exception while building
                // any of the four texts stops both.
                String originalValuesES = String.Format("{0}", time.track.logic.Shared.Rm_GetString("ChangeDevice", langES) + " " + oldValuesES);
                
                // The edit entry is written only after changeDevices returns 0, and it uses its
                // own audit id, separate from the add entry.
                Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, originalValuesPT, originalValuesEN, originalValuesFR, originalValuesES, loggedIdUser, "Portal");


                // This success alert passes EditDevice.aspx as a third argument, unlike the add
                // path, which keeps the user on the filled form.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.SuccessfullyModifiedDevice, "Success", "EditDevice.aspx");

            }
            else
            {
                // When changeDevices does not return 0, no audit is written and the form keeps the
                // values that were entered.
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ErrorModifiedDevice, "Error");
            }

        }

    }
}
