/*
 * Edits or deletes one break row in the sessionDataTableBreaks table, which backs ASPxGridView1.
 * The change handler validates the form and requires exactly one selected grid row. It then finds
 * that row by id, rebuilds a Break from the editors and rejects it if breakIsValid fails.
 * Otherwise it overwrites the row, rebinds the grid and writes an update audit in four languages.
 * The delete handler works from the focused row instead. It removes the row and audits the delete,
 * then resets sessionSelBreakId and the focus, and sets or clears a confirm prompt on ButtonSave
 * depending on whether any breaks remain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track_portal.Schedules;
using Resources = time.track.logic.Resources;

public partial class Schedules_AddSchedules : BasePage
{
    /// <summary>
    /// Overwrites the selected break with the editor values. It returns silently when HasError is
    /// set or when no row in sessionDataTableBreaks has the selected id, and it shows a warning for
    /// a wrong selection count or an invalid break.
    /// </summary>
    protected void ButtonChange_Click(object sender, EventArgs e)
    {
        // ValidateFields2 runs first, and the rest of the handler is skipped when HasError is true
        // afterwards.
        ValidateFields2();

        if (!HasError)
        {
            // This reads the checked selection, not the focused row that ButtonDelete_Click uses,
            // so the two handlers can act on different rows.
            List<object> scheduleIds = ASPxGridView1.GetSelectedFieldValues("id");

            if (scheduleIds.Count == 0)
            {
                ShowAlertBox(Resources.Localization.Resx.YouMustChooseLineToEdit, "Warning");
                return;
            }
            // Exactly one selected row is required; zero and several are rejected with different
            // warnings before anything is changed.
            if (scheduleIds.Count > 1)
            {
                ShowAlertBox(Resources.Localization.Resx.YouCanOnlySelectOneRecordToUpdate, "Warning");
                return;
            }

            // The id is compared as text against column 0 of each row, so the comparison depends
            // on both values converting to the same string.
            string scheduleIdTextBoxLineToBeChanged = scheduleIds[0].ToString();

            for (int count = 0; count < sessionDataTableBreaks.Rows.Count; count++)
            {

                if (Convert.ToString(sessionDataTableBreaks.Rows[count][0]) == scheduleIdTextBoxLineToBeChanged)
                {
                    // The break types are reloaded from DbMethods for every edit, which is how the
                    // id chosen in the combo box is turned into a description.
                    breakTypes = DbMethods.getAllBreakTypes();
                    string breakTypeId = ASPxComboBoxBreakType.SelectedItem.Value.ToString();

                    string breakTypeDescription = String.Empty;

                    // Linear scan matching column 0 against the chosen id and taking column 1 as
                    // the description; if nothing matches, the description stays empty and is
                    // still stored.
                    for (int countBreakType = 0; countBreakType < breakTypes.Rows.Count; countBreakType++)
                    {
                        if (Convert.ToString(breakTypes.Rows[countBreakType][0]) == breakTypeId)
                        {
                            breakTypeDescription = breakTypes.Rows[countBreakType][1].ToString();
                            break;
                        }
                    }

                    DateTime startTime = ASPxTimeEditBreakStart.DateTime;
                    DateTime endTime = ASPxTimeEditBreakEnd.DateTime;
                    DateTime duration = ASPxTimeEditBreakDuration.DateTime;

                    // The Break carries the id of the row being changed, together with the new
                    // type, duration, start and end.
                    Break _break = new Break(scheduleIdTextBoxLineToBeChanged, breakTypeId,
                      breakTypeDescription, duration, startTime, endTime);

                    // When breakIsValid returns false the alert reports an overlap with an
                    // existing pause, and the row is left untouched because the checks come before
                    // any writes.
                    if (breakIsValid(_break) == false)
                    {
                        ShowAlertBox(Resources.Localization.Resx.ThePauseYouWantToAddIsSuperimposedOnAnExisting, "Warning");
                        return;
                    }

                    // These HH:MM strings are used only to compare old and new values for the
                    // audit text, so two times count as unchanged whenever their formatted text is
                    // equal.
                    string durationToCalc = convertDateTimeToHHMM(duration);
                    string startTimeToCalc = convertDateTimeToHHMM(startTime);
                    string endTimeToCalc = convertDateTimeToHHMM(endTime);

                    // The row's values before the change, kept for the audit below, since the
                    // row is overwritten next.
                    string oldBreakTypeToCalc = sessionDataTableBreaks.Rows[count]["breakTypeString"].ToString();
                    // The stored values are converted back to DateTime so they are formatted the
                    // same way as the new editor values.
                    string oldDurationToCalc = convertDateTimeToHHMM(Convert.ToDateTime(sessionDataTableBreaks.Rows[count]["duration"]));
                    string oldStartTimeToCalc = convertDateTimeToHHMM(Convert.ToDateTime(sessionDataTableBreaks.Rows[count]["exitHour"]));
                    string oldEndTimeToCalc = convertDateTimeToHHMM(Convert.ToDateTime(sessionDataTableBreaks.Rows[count]["entryHour"]));

                    // Tolerance and the two check boxes are written here as well, but the audit
                    // below does not compare them, so a change to only those fields logs no field
                    // detail.
                    sessionDataTableBreaks.Rows[count]["breakType"] = breakTypeId;
                    sessionDataTableBreaks.Rows[count]["breakTypeString"] = breakTypeDescription;
                    sessionDataTableBreaks.Rows[count]["duration"] = duration;
                    sessionDataTableBreaks.Rows[count]["exitHour"] = startTime;
                    sessionDataTableBreaks.Rows[count]["entryHour"] = endTime;
                    sessionDataTableBreaks.Rows[count]["tolerance"] = ASPxTimeEditBreakTolerance.DateTime;
                    sessionDataTableBreaks.Rows[count]["countToRemoveLunchHour"] = ASPxCheckBoxCountToRemoveLunchHour.Checked;
                    sessionDataTableBreaks.Rows[count]["proccessTimeAndMovs"] = ASPxCheckBoxProccessTimeAndMovs.Checked;

                    // A copy is bound, so the grid gets its own DataTable rather than the
                    // sessionDataTableBreaks instance.
                    ASPxGridView1.DataSource = sessionDataTableBreaks.Copy();
                    ASPxGridView1.DataBind();

                    //Audit Begin
                    string auditableChangedField = "";
                    // The same comparison block runs once per language code (PT, EN, FR, ES), and
                    // each block starts from an empty string. For example, if only the start moves
                    // from 12:00 to 12:30, each language gets a single ChangedField entry for
                    // StartTime. If nothing audited changed, each string is just the PauseChanged
                    // text followed by a space.
                    string selectedPublicResource = "PT";
                    // The type is compared by its stored description, but the new value in the log
                    // is the combo box text, not the description looked up above.
                    if (oldBreakTypeToCalc != breakTypeDescription)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Type", selectedPublicResource), oldBreakTypeToCalc, ASPxComboBoxBreakType.SelectedItem.Text.ToString());
                    if (oldStartTimeToCalc != startTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("StartTime", selectedPublicResource), oldStartTimeToCalc, startTimeToCalc);
                    if (oldEndTimeToCalc != endTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("EndTime", selectedPublicResource), oldEndTimeToCalc, endTimeToCalc);
                    if (oldDurationToCalc != durationToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Duration", selectedPublicResource), oldDurationToCalc, durationToCalc);
                    // The text is passed to string.Format as an argument, so any braces in it
                    // are kept as they are.
                    string breakTypeAddedStringPT = string.Format("{0}", Shared.Rm_GetString("PauseChanged", selectedPublicResource) + " " + auditableChangedField);

                    auditableChangedField = "";
                    selectedPublicResource = "EN";
                    if (oldBreakTypeToCalc != breakTypeDescription)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Type", selectedPublicResource), oldBreakTypeToCalc, ASPxComboBoxBreakType.SelectedItem.Text.ToString());
                    if (oldStartTimeToCalc != startTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("StartTime", selectedPublicResource), oldStartTimeToCalc, startTimeToCalc);
                    if (oldEndTimeToCalc != endTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("EndTime", selectedPublicResource), oldEndTimeToCalc, endTimeToCalc);
                    if (oldDurationToCalc != durationToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Duration", selectedPublicResource), oldDurationToCalc, durationToCalc);
                    string breakTypeAddedStringEN = string.Format("{0}", Shared.Rm_GetString("PauseChanged", selectedPublicResource) + " " + auditableChangedField);

                    auditableChangedField = "";
                    selectedPublicResource = "FR";
                    if (oldBreakTypeToCalc != breakTypeDescription)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Type", selectedPublicResource), oldBreakTypeToCalc, ASPxComboBoxBreakType.SelectedItem.Text.ToString());
                    if (oldStartTimeToCalc != startTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("StartTime", selectedPublicResource), oldStartTimeToCalc, startTimeToCalc);
                    if (oldEndTimeToCalc != endTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("EndTime", selectedPublicResource), oldEndTimeToCalc, endTimeToCalc);
                    if (oldDurationToCalc != durationToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Duration", selectedPublicResource), oldDurationToCalc, durationToCalc);
                    string breakTypeAddedStringFR = string.Format("{0}", Shared.Rm_GetString("PauseChanged", selectedPublicResource) + " " + auditableChangedField);

                    auditableChangedField = "";
                    selectedPublicResource = "ES";
                    if (oldBreakTypeToCalc != breakTypeDescription)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Type", selectedPublicResource), oldBreakTypeToCalc, ASPxComboBoxBreakType.SelectedItem.Text.ToString());
                    if (oldStartTimeToCalc != startTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("StartTime", selectedPublicResource), oldStartTimeToCalc, startTimeToCalc);
                    if (oldEndTimeToCalc != endTimeToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("EndTime", selectedPublicResource), oldEndTimeToCalc, endTimeToCalc);
                    if (oldDurationToCalc != durationToCalc)
                        auditableChangedField = auditableChangedField + string.Format(Shared.Rm_GetString("ChangedField", selectedPublicResource), Shared.Rm_GetString("Duration", selectedPublicResource), oldDurationToCalc, durationToCalc);
                    string breakTypeAddedStringES = string.Format("{0}", Shared.Rm_GetString("PauseChanged", selectedPublicResource) + " " + auditableChangedField);
                    // One update audit record holds all four language strings and is attributed to
                    // UserAutentication.IdUser.
                    Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, breakTypeAddedStringPT, breakTypeAddedStringEN, breakTypeAddedStringFR, breakTypeAddedStringES, UserAutentication.IdUser, "Portal");
                    //Audit End
                    ShowAlertBox(Resources.Localization.Resx.PauseSuccessfullyChanged, "Success");

                    // Returning here stops the scan after the first row with a matching id.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Removes the break whose id is in the focused grid row, audits the deletion and refreshes the
    /// grid and the save prompt.
    /// </summary>
    protected void ButtonDelete_Click(object sender, EventArgs e)
    {
        string sessionSelBreakIdToDelete = String.Empty;
        // The id comes from FocusedRowIndex, not from the checkbox selection; if no row matches
        // it, nothing is removed and no message is shown.
        sessionSelBreakIdToDelete = Convert.ToString(ASPxGridView1.GetRowValues(ASPxGridView1.FocusedRowIndex, "id"));
        DataTable breaksDataTable = sessionDataTableBreaks;

        for (int count = 0; count < breaksDataTable.Rows.Count; count++)
        {
            // The delete audit formats the row's breakType column, which holds the type id, not
            // the breakTypeString description, into the PauseDeleted text for each language.
            if (Convert.ToString(breaksDataTable.Rows[count][0]) == sessionSelBreakIdToDelete)
            {
                //Audit Begin
                string breakTypeAddedStringPT = string.Format(Shared.Rm_GetString("PauseDeleted", "PT"), breaksDataTable.Rows[count]["breakType"].ToString());
                string breakTypeAddedStringEN = string.Format(Shared.Rm_GetString("PauseDeleted", "EN"), breaksDataTable.Rows[count]["breakType"].ToString());
                string breakTypeAddedStringFR = string.Format(Shared.Rm_GetString("PauseDeleted", "FR"), breaksDataTable.Rows[count]["breakType"].ToString());
                string breakTypeAddedStringES = string.Format(Shared.Rm_GetString("PauseDeleted", "ES"), breaksDataTable.Rows[count]["breakType"].ToString());
                // This audit is attributed to loggedIdUser, while the change handler uses
                // UserAutentication.IdUser.
                Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, breakTypeAddedStringPT, breakTypeAddedStringEN, breakTypeAddedStringFR, breakTypeAddedStringES, loggedIdUser, "Portal");
                //Audit End

                breaksDataTable.Rows.RemoveAt(count);
                // Unlike the change handler, this binds the table itself rather than a copy.
                ASPxGridView1.DataSource = breaksDataTable;
                ASPxGridView1.DataBind();
                // Assigning the table back to sessionDataTableBreaks stores the table with the
                // removed row as the current break list.
                sessionDataTableBreaks = breaksDataTable;
                // The stored break id goes back to "0" and focus moves to the first row, so a
                // later action does not refer to the removed row.
                sessionSelBreakId = "0";
                ASPxGridView1.FocusedRowIndex = 0;
                ShowAlertBox(Resources.Localization.Resx.ThePause + " " + Resources.Localization.Resx.WasSuccessfullyEliminated, "Success");

                // With no breaks left, saving first asks for confirmation that a daily schedule
                // without a break is intended.
                if (sessionDataTableBreaks.Rows.Count == 0)
                {
                    // The resource text is placed inside single quotes in the inline script, so
                    // the confirm prompt relies on that text containing no single quote.
                    ButtonSave.Attributes.Add("onclick", "return confirm('" + Resources.Localization.Resx.YouWantToAddADailyScheduleWithoutABreak + "');");
                }
                else
                {
                    // Once breaks exist again, any earlier confirm handler is removed so saving
                    // proceeds without a prompt.
                    ButtonSave.Attributes.Remove("onclick");
                }

            }
        }
    }
}
