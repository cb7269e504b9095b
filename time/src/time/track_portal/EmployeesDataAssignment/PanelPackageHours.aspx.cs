/*
 * Serves a portal page that applies one set of package-hours settings to a group of employees and
 * records each view and each save in the system audit. On every request the session is checked and
 * the control captions are set. On the first non-callback load the page writes a view audit, fills
 * three day lists with ids 1 to 8 (Sunday to Saturday, then Holiday), selects every day, and
 * enables or disables the form through UpdatePackageHoursConfigurations. That routine runs again
 * whenever ASPxCheckBoxSchedule changes. ButtonSave_Click reads the controls once, turns the day
 * selections into strings such as "1;3;8;", writes them for each id in idsValues with a delete
 * followed by an add, and then writes a four-language audit entry.
 */
using System;
using DevExpress.Web;
using System.Data;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelPackageHours : BasePage
    {
        #region Events

        /// <summary>
        /// Runs on every request, including postbacks and callbacks. Only the block guarded by
        /// IsCallback and IsPostBack is limited to the first load, so the audit entry, the list
        /// filling and the default all-days selection happen once per visit. Later requests keep
        /// whatever the user has changed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic means no usable session logic. Every later step calls into it,
            // directly or through the save and audit paths, so the page leaves before touching any
            // control.
            if (TimeTrackLogic == null)
            {
                // The current local path is passed along with the "SessionExpired" key. The early
                // return stops the rest of Page_Load from running after the redirect is issued.
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Captions are assigned in code rather than kept from an earlier request, so this runs
            // on every request, before the first-load block and before any event handler.
            loadLanguageResources();

            // Without this guard, every postback would log another view audit, and every postback
            // would also reset the drop-down texts and the enabled state to their defaults.
            if (!IsCallback && !IsPostBack)
            {
                // Each language's "ViewPage" resource is a format string, and the panel's name in
                // that same language is placed into it. Every language is formatted from its own
                // pair, so the four strings never mix languages.
                string insert_portuguese = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("PackageHoursPanel", "PT"));
                string insert_english = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("PackageHoursPanel", "EN"));
                string insert_french = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("PackageHoursPanel", "FR"));
                string insert_spanish = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("PackageHoursPanel", "ES"));

                // Records that the page was opened, with one text per language, the logged-in user
                // and the "Portal" source. This happens before any list is filled, so a failure in
                // the list code below does not stop the view from being audited.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, insert_portuguese, insert_english, insert_french, insert_spanish,
                    loggedIdUser, "Portal");

                // Only this first list is wrapped. If building it throws, the error is logged with
                // an empty message and the load continues with the other two lists. Errors in the
                // other two lists are not caught here.
                try
                {
                    // The list box sits inside the drop-down's template, so it is reached through
                    // FindControl by its id. If the template does not contain that id, the cast
                    // gives null and the block is skipped.
                    ASPxListBox daysPos = ASPxDropDownEditPackagePos.FindControl("packagePos") as ASPxListBox;

                    if (daysPos != null)
                    {
                        // The list is rebuilt only when it holds fewer than seven items. A list
                        // that already has its entries, for example after an earlier fill, is left
                        // alone and keeps its current selection.
                        if (daysPos.Items.Count < 7)
                        {
                            daysPos.Items.Clear();
                            // Both columns are typed as string, so the integer ids added below are
                            // stored as the text "1" to "8". Those texts become the item values
                            // read back on save.
                            DataTable dtPackagesPostiveDays = new DataTable();
                            dtPackagesPostiveDays.Columns.Add("id", typeof(string));
                            dtPackagesPostiveDays.Columns.Add("name", typeof(string));
                            // The order here matters. ButtonSave_Click maps list positions 0 to 7
                            // to the numbers 1 to 8, so item n must stay the day with id n+1.
                            // Holiday is the eighth entry, with id 8.
                            dtPackagesPostiveDays.Rows.Add(1, Resx.Sunday);
                            dtPackagesPostiveDays.Rows.Add(2, Resx.Monday);
                            dtPackagesPostiveDays.Rows.Add(3, Resx.Tuesday);
                            dtPackagesPostiveDays.Rows.Add(4, Resx.Wednesday);
                            dtPackagesPostiveDays.Rows.Add(5, Resx.Thursday);
                            dtPackagesPostiveDays.Rows.Add(6, Resx.Friday);
                            dtPackagesPostiveDays.Rows.Add(7, Resx.Saturday);
                            dtPackagesPostiveDays.Rows.Add(8, Resx.Holiday);
                            // ValueField and TextField point at the two column names above. If a
                            // column is renamed, both of these strings must change with it.
                            daysPos.DataSource = dtPackagesPostiveDays;
                            daysPos.ValueField = "id";
                            daysPos.TextField = "name";
                            daysPos.DataBind();
                            // Starts with every day selected, which matches the all-days text
                            // written into the closed drop-down further down.
                            daysPos.SelectAll();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The log call gets an empty message, so the exception object is the only
                    // detail recorded.
                    time.track.utils.Shared.Log.Error("", ex);
                }

                // Same build as the positive-days list, for the negative-days drop-down. The ids 1
                // to 8 and their order must match what ButtonSave_Click expects, because that
                // method also reads this list by position.
                ASPxListBox daysNeg = ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative") as ASPxListBox;

                if (daysNeg != null)
                {
                    // The same fewer-than-seven rule decides whether the list is rebuilt. Because
                    // this block is outside the try, an exception here ends Page_Load.
                    if (daysNeg.Items.Count < 7)
                    {
                        daysNeg.Items.Clear();
                        DataTable dtPackagesNegativesDays = new DataTable();
                        dtPackagesNegativesDays.Columns.Add("id", typeof(string));
                        dtPackagesNegativesDays.Columns.Add("name", typeof(string));
                        dtPackagesNegativesDays.Rows.Add(1, Resx.Sunday);
                        dtPackagesNegativesDays.Rows.Add(2, Resx.Monday);
                        dtPackagesNegativesDays.Rows.Add(3, Resx.Tuesday);
                        dtPackagesNegativesDays.Rows.Add(4, Resx.Wednesday);
                        dtPackagesNegativesDays.Rows.Add(5, Resx.Thursday);
                        dtPackagesNegativesDays.Rows.Add(6, Resx.Friday);
                        dtPackagesNegativesDays.Rows.Add(7, Resx.Saturday);
                        dtPackagesNegativesDays.Rows.Add(8, Resx.Holiday);
                        daysNeg.DataSource = dtPackagesNegativesDays;
                        daysNeg.ValueField = "id";
                        daysNeg.TextField = "name";
                        daysNeg.DataBind();
                        daysNeg.SelectAll();
                    }
                }

                // Third day list, for the days on which the minutes-per-overtime setting applies.
                // On save this list is read through the items' own values rather than their
                // positions, so here the ids matter more than the order.
                ASPxListBox daysNumberOfMinutesToAccumulateForEachExtraHours = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours") as ASPxListBox;

                if (daysNumberOfMinutesToAccumulateForEachExtraHours != null)
                {
                    // Rebuilt under the same rule as the other two lists, with the same ids 1 to
                    // 8. The values "1" to "8" are written out unchanged, followed by ";", when
                    // the page is saved.
                    if (daysNumberOfMinutesToAccumulateForEachExtraHours.Items.Count < 7)
                    {
                        daysNumberOfMinutesToAccumulateForEachExtraHours.Items.Clear();
                        DataTable dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours = new DataTable();
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Columns.Add("id", typeof(string));
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Columns.Add("name", typeof(string));
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(1, Resx.Sunday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(2, Resx.Monday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(3, Resx.Tuesday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(4, Resx.Wednesday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(5, Resx.Thursday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(6, Resx.Friday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(7, Resx.Saturday);
                        dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(8, Resx.Holiday);
                        daysNumberOfMinutesToAccumulateForEachExtraHours.DataSource = dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours;
                        daysNumberOfMinutesToAccumulateForEachExtraHours.ValueField = "id";
                        daysNumberOfMinutesToAccumulateForEachExtraHours.TextField = "name";
                        daysNumberOfMinutesToAccumulateForEachExtraHours.DataBind();
                        daysNumberOfMinutesToAccumulateForEachExtraHours.SelectAll();
                    }
                }

                // Sets the text shown in the closed drop-down. It is built only from resource
                // names, Sunday through Saturday and Holiday, each followed by ";". The list box
                // selection is set separately above.
                ASPxDropDownEditPackagePos.Text = Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" +
                                                  Resx.Wednesday + ";" + Resx.Thursday + ";" + Resx.Friday +
                                                  ";" + Resx.Saturday + ";" + Resx.Holiday + ";";

                // The negative-days drop-down gets the same all-days text. This text is also
                // copied verbatim into the detailed audit entry on save.
                ASPxDropDownEditDaysToUsePackageHoursNegative.Text = Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" +
                                                                     Resx.Wednesday + ";" + Resx.Thursday + ";" + Resx.Friday + ";"
                                                                     + Resx.Saturday + ";" + Resx.Holiday + ";";

                // Unlike the first two, this drop-down's text is not used by the audit on save. It
                // only mirrors the list's default full selection.
                ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text =
                    Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" + Resx.Wednesday +
                    ";" + Resx.Thursday + ";" + Resx.Friday + ";" + Resx.Saturday + ";" + Resx.Holiday + ";";

                // Must run after the lists are filled and the texts are set. When the checkbox
                // starts unchecked, this call disables the controls and clears the three drop-down
                // texts written just above.
                UpdatePackageHoursConfigurations();
            }
        }

        /// <summary>
        /// Sets the visible caption or tooltip of each label, checkbox, button and spin edit from
        /// Resx. The ":" and " (%):" suffixes are added here in code, not taken from the resources.
        /// </summary>
        private void loadLanguageResources()
        {
            // Runs before any Resx lookup, so all the texts below are read after the language has
            // been set from the selection.
            setLanguageFromSelect();

            // This checkbox's caption comes from the difPackageHours resource. In the detailed
            // save audit the same key is looked up per language when the box is checked.
            ASPxCheckBoxSchedule.Text = Resx.difPackageHours;
            ButtonSave.Text = Resx.Confirm;
            ASPxCheckBoxAutomaticallyApproved.Text = Resx.ApprovePackageHoursAutomatically;
            ASPxCheckBoxNegativeValues.Text = Resx.AllowNegativeTotalValues;
            // The positive-days and negative-days labels use separate resources. Their drop-downs
            // are filled with the same eight entries.
            ASPxLabelDaysToUsePackageHours.Text = Resx.DaysUsingPackageHoursPositive + ":";
            ASPxLabelDaysToUsePackageHoursNegative.Text = Resx.DaysUsingPackageHoursNegative + ":";
            ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Text = Resx.DiscountPackageHoursIfEffectiveWorkLessExpected;
            ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Text = Resx.AutomaticallyDeductPackageHoursInFaults;
            ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Text = Resx.AutomaticallyDeductPackageHoursInDelays;
            ASPxCheckBoxPermitDiscountFullDayOfAbsence.Text = Resx.AllowDiscountIfTheEmployeeLacksAFullDay;
            ASPxCheckBoxHolidayFullDay.Text = Resx.WorkOnHolidaysFullDayWorkAccountForPackageHours;
            // ASPxLabel1 to ASPxLabel4 are the only labels named by number. Their captions here
            // are the only hint in this code about which value each one labels.
            ASPxLabel3.Text = Resx.TimeMinToCountPerDayMinutes + ":";
            ASPxLabel1.Text = Resx.MaximumTimeToCountPerDayMinutes + ":";
            ASPxLabel2.Text = Resx.MaximumAmountPerMonthMinutes + ":";
            ASPxLabel4.Text = Resx.MinutesThatGoToNextMonth + ":";
            ASPxLabelHourPackageMaxQuarterPass.Text = Resx.HourPackageMaxQuarterPass + ":";
            // Some spin edits get a tooltip from a matching "...Info" resource, which adds an
            // explanation next to the short label caption.
            ASPxSpinEditHourPackageMaxQuarterPass.ToolTip = Resx.HourPackageMaxQuarterPassInfo;
            ASPxCheckBoxHourPackageNotCountNightWork.Text = Resx.HourPackageNotCountNightWork;
            ASPxLabelHourPackageFirstToExtraHours.Text = Resx.HourPackageFirstToExtraHours + ":";
            ASPxSpinEditHourPackageFirstToExtraHours.ToolTip = Resx.HourPackageFirstToExtraHoursInfo;
            ASPxLabelHourPackageFirstToPackageHours.Text = Resx.HourPackageFirstToPackageHours + ":";
            ASPxSpinEditHourPackageFirstToPackageHours.ToolTip = Resx.HourPackageFirstToPackageHoursInfo;
            ASPxLabelHoursPackagePercent.Text = Resx.HoursPackagePercent + ":";
            ASPxSpinEditHoursPackagePercent.ToolTip = Resx.HoursPackagePercentInfo;
            ASPxLabelHourPackageMaxDayMinutesNegative.Text = Resx.MaximumTimeToCountPerDayMinutesNegative + ":";
            ASPxLabelHourPackageMaxMonthMinutesNegative.Text = Resx.MaximumAmountPerMonthMinutesNegative + ":";
            ASPxLabelHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text =
                Resx.NumberOfMinutesToAccumulateForEachOvertime;
            ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.ToolTip =
                Resx.NumberOfMinutesToAccumulateForEachOvertimeInfo;
            ASPxLabelHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = Resx.DaysWhereTheParameterNumberOfMinutesToAccumulateForEachOvertimeIsUsed + ":";
            ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Text = Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPool;
            ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.ToolTip = Resx.OnlyTheUnroundedTimeOfOvertimeCountsForTheHourlyPoolInfo;
            // The six percentage labels get " (%):" appended. The matching spin edits are sent on
            // save as their raw Text, with "0" used when the Text is empty.
            ASPxLabelHourPackageFirstHourPercentage.Text = Resx.PercentageOfFirstHour + " (%):";
            ASPxLabelHourPackageSecondHourPercentage.Text = Resx.PercentageOfSecondHour + " (%):";
            ASPxLabelHourPackageThirdHourPercentage.Text = Resx.PercentageOfThirdHour + " (%):";
            ASPxLabelHourPackageSaturdayPercentage.Text = Resx.PercentageOfHoursWorkedOnSaturdays + " (%):";
            ASPxLabelHourPackageSundayPercentage.Text = Resx.PercentageOfHoursWorkedOnSundays + " (%):";
            ASPxLabelHourPackageHolidayPercentage.Text = Resx.PercentageOfHoursWorkedOnHolidays + " (%):";
            ASPxCheckBoxHourPackageNeedEmployeeJustification.Text = Resx.JustificationByTheEmployeeBeforeGoingToApproval;
            // These two holiday fixed-value captions get no ":" suffix, unlike most other labels
            // in this method.
            ASPxLabelHourPackageHolidayFixedValue.Text = Resx.hourPackageHolidayFixedValue;
            ASPxSpinEditHourPackageHolidayFixedValue.ToolTip = Resx.hourPackageHolidayFixedValueInfo;
            ASPxLabelHourPackageHolidayMinTimeToUseFixedValue.Text = Resx.hourPackageHolidayMinTimeToUseFixedValue;
            ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.ToolTip = Resx.hourPackageHolidayMinTimeToUseFixedValueInfo;
        }

        /// <summary>
        /// Collects every setting from the form once, writes the same values for each id in
        /// idsValues, then builds and writes an audit entry and shows a success alert. Nothing here
        /// returns early. An exception from a database call stops the loop part-way, so the audit
        /// entry and the alert are then skipped.
        /// </summary>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {

            // The schedule checkbox decides two things: the flag written per employee, and which
            // of the two audit formats is used at the end.
            bool cbDifConfigOperatingPlafond = ASPxCheckBoxSchedule.Checked;
            // Checkbox states are read as they arrived in the request. When
            // UpdatePackageHoursConfigurations has disabled a control, its value is still read and
            // saved.
            bool cbAermitAprovationPackageHours = ASPxCheckBoxAutomaticallyApproved.Checked;
            bool cbAllowNegativesTotals = ASPxCheckBoxNegativeValues.Checked;
            bool cbHourPackageAllowDiscountIfNotMissionTime = ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked;
            bool cbAutomaticPackHourAbsences = ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked;
            bool cbAutomaticPackHourDelays = ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked;
            bool cbAllowDiscountForFullDayOfAbsence = ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked;
            // Spin-edit values are passed on as text through ToString(). An empty spin edit read
            // here with Value is passed as "0", like the ones read later through Text.
            string cbCountAsPackageHoursMaxTimeMins = (ASPxSpinEdit2.Value ?? 0).ToString();
            // The ?? 0 fallback turns a null Value into "0". A set value is converted with its own
            // ToString, so for example a decimal 15 is sent as "15".
            string cbCountAsPackageHoursMinTimeMins = (ASPxSpinEdit3.Value ?? 0).ToString();
            string cbCountAsPackageHoursMaxTimeMinsMaxMonth = (ASPxSpinEdit4.Value ?? 0).ToString();
            string etHourPackageMaxQuarterPass = (ASPxSpinEditHourPackageMaxQuarterPass.Value ?? 0).ToString();
            string cbCountAsPackageHoursMaxTimeMinsNegatives = (ASPxSpinEdit1.Value ?? 0).ToString();
            // The two checkboxes here are read between the spin-edit values. Their position in the
            // argument list of AddEmployeesPackageHours, not their position here, is what matters.
            bool cbCountAsPackageHoursFullDayOfWorkWhenWorkOnRestOrHoliday = ASPxCheckBoxHolidayFullDay.Checked;
            bool cbHourPackageNotCountNightWork = ASPxCheckBoxHourPackageNotCountNightWork.Checked;
            // These three spin edits are the ones the ValueChanged handlers below keep exclusive:
            // when one of them is set above zero, the other two are set to 0.
            string etHourPackageFirstToExtraHours = (ASPxSpinEditHourPackageFirstToExtraHours.Value ?? 0).ToString();
            string etHourPackageFirstToPackageHours = (ASPxSpinEditHourPackageFirstToPackageHours.Value ?? 0).ToString();
            string etHoursPackagePercent = (ASPxSpinEditHoursPackagePercent.Value ?? 0).ToString();
            string etHourPackageMaxDayMinutesNegative = (ASPxSpinEditHourPackageMaxDayMinutesNegative.Value ?? 0).ToString();
            string etHourPackageMaxMonthMinutesNegative = (ASPxSpinEditHourPackageMaxMonthMinutesNegative.Value ?? 0).ToString();

            // Stays empty when the list box is missing or has no items. An empty string is then
            // what is stored for the positive days.
            string strPackagesNumbersOfDaysPositive = string.Empty;

            // Found again by the same template id used when the list was filled. The selection
            // comes from the posted state of the list, not from the drop-down's visible text.
            ASPxListBox daysPos = ASPxDropDownEditPackagePos.FindControl("packagePos") as ASPxListBox;

            if (daysPos != null)
            {
                // A non-zero count is taken to mean all eight items are present, since indexes 0
                // to 7 are read below without further checks.
                if (daysPos.Items.Count != 0)
                {
                    // Position i maps to the text "i+1;" in the order Sunday to Holiday. For
                    // example, selecting Sunday, Tuesday and Holiday gives "1;3;8;". The result
                    // always lists the selected days in ascending order, whatever order they were
                    // clicked in.
                    if (daysPos.Items[0].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "1;";
                    }

                    if (daysPos.Items[1].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "2;";
                    }

                    if (daysPos.Items[2].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "3;";
                    }

                    if (daysPos.Items[3].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "4;";
                    }

                    if (daysPos.Items[4].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "5;";
                    }

                    if (daysPos.Items[5].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "6;";
                    }

                    if (daysPos.Items[6].Selected == true)
                    {
                        strPackagesNumbersOfDaysPositive += "7;";
                    }

                    if (daysPos.Items[7].Selected == true)
                    {
                        // Index 7 is the Holiday entry, added eighth when the list was filled, and
                        // maps to "8;".
                        strPackagesNumbersOfDaysPositive += "8;";
                    }
                }
            }


            // Built the same way as the positive-days string: empty by default, then one "n;" per
            // selected position.
            string strPackagesNumbersOfDaysNegative = string.Empty;

            // Read by position like the positive list. For example, Saturday alone gives "7;", and
            // nothing selected gives "".
            ASPxListBox daysNeg = ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative") as ASPxListBox;

            if (daysNeg != null)
            {
                if (daysNeg.Items.Count != 0)
                {
                    // Same position-to-number mapping as the positive list: index 0 is Sunday and
                    // gives "1;".
                    if (daysNeg.Items[0].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "1;";
                    }

                    if (daysNeg.Items[1].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "2;";
                    }

                    if (daysNeg.Items[2].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "3;";
                    }

                    if (daysNeg.Items[3].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "4;";
                    }

                    if (daysNeg.Items[4].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "5;";
                    }

                    if (daysNeg.Items[5].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "6;";
                    }

                    if (daysNeg.Items[6].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "7;";
                    }

                    if (daysNeg.Items[7].Selected == true)
                    {
                        strPackagesNumbersOfDaysNegative += "8;";
                    }
                }
            }

            // Unlike the two strings above, this one is built from each selected item's own Value,
            // so it does not depend on item positions.
            string strPackagesNumberOfMinutesToAccumulateForEachExtraHoursNumberOfDays = String.Empty;
            // The list box id here must match the one used in Page_Load and
            // UpdatePackageHoursConfigurations, or the lookup gives null and an empty string is
            // saved.
            ASPxListBox daysNumberOfMinutesToAccumulateForEachExtraHours = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours") as ASPxListBox;

            if (daysNumberOfMinutesToAccumulateForEachExtraHours != null)
            {
                // Only the selected items are visited. With Monday and Friday selected, their
                // values "2" and "6" each get a trailing ";", giving four characters in all. With
                // nothing selected, the string stays empty.
                foreach (ListEditItem item in daysNumberOfMinutesToAccumulateForEachExtraHours.SelectedItems)
                {
                    // item.Value holds the id from the bound "id" column, stored as text, so
                    // ToString returns the digit itself.
                    strPackagesNumberOfMinutesToAccumulateForEachExtraHoursNumberOfDays = strPackagesNumberOfMinutesToAccumulateForEachExtraHoursNumberOfDays + item.Value.ToString() + ";";
                }
            }

            // Every id in idsValues gets the same values, collected once above. For each id the
            // flag update, the delete and the add run in that order.
            foreach (string idEmp in idsValues)
            {
                // Both branches make the same call. The only difference is whether the flag passed
                // is true or false, which mirrors the checkbox.
                if (cbDifConfigOperatingPlafond)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeePackageHoursDifferentConfigurations(idEmp, true);
                }
                else
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeePackageHoursDifferentConfigurations(idEmp, false);
                }

                // Runs before the add for the same id, so the employee's previous package-hours
                // data is removed before the new set is written.
                TimeTrackLogic.Logic.DbMethods.DeleteEmployeesPackageHours(idEmp);
                // The arguments are matched by position, so their order must follow the method's
                // parameter list exactly. The spin edits read through Text fall back to "0" when
                // the Text is empty. The day strings are sent as built above, including an empty
                // string when nothing is selected.
                TimeTrackLogic.Logic.DbMethods.AddEmployeesPackageHours(idEmp,
                    cbAermitAprovationPackageHours, cbAllowNegativesTotals,
                    strPackagesNumbersOfDaysPositive,
                    cbHourPackageAllowDiscountIfNotMissionTime,
                    cbAutomaticPackHourAbsences,
                    cbAutomaticPackHourDelays,
                    cbAllowDiscountForFullDayOfAbsence,
                    cbCountAsPackageHoursMaxTimeMins,
                    cbCountAsPackageHoursMinTimeMins,
                    cbCountAsPackageHoursMaxTimeMinsMaxMonth,
                    cbCountAsPackageHoursMaxTimeMinsNegatives,
                    cbCountAsPackageHoursFullDayOfWorkWhenWorkOnRestOrHoliday,
                    strPackagesNumbersOfDaysNegative, cbHourPackageNotCountNightWork, etHourPackageFirstToExtraHours,
                    etHourPackageFirstToPackageHours, etHoursPackagePercent, etHourPackageMaxQuarterPass,
                    etHourPackageMaxDayMinutesNegative,
                    etHourPackageMaxMonthMinutesNegative,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text) ? "0" : ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text,
                    strPackagesNumberOfMinutesToAccumulateForEachExtraHoursNumberOfDays,
                    ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Checked,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageFirstHourPercentage.Text) ? "0" : ASPxSpinEditHourPackageFirstHourPercentage.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageSecondHourPercentage.Text) ? "0" : ASPxSpinEditHourPackageSecondHourPercentage.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageThirdHourPercentage.Text) ? "0" : ASPxSpinEditHourPackageThirdHourPercentage.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageSaturdayPercentage.Text) ? "0" : ASPxSpinEditHourPackageSaturdayPercentage.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageSundayPercentage.Text) ? "0" : ASPxSpinEditHourPackageSundayPercentage.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayPercentage.Text) ? "0" : ASPxSpinEditHourPackageHolidayPercentage.Text,
                    ASPxCheckBoxHourPackageNeedEmployeeJustification.Checked,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayFixedValue.Text) ? "0" : ASPxSpinEditHourPackageHolidayFixedValue.Text,
                    string.IsNullOrEmpty(ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text) ? "0" : ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Text);
            }

            // Joins numbersValues with ", " and no trailing separator. For example, "12", "40" and
            // "7" give "12, 40, 7". An empty collection gives "".
            string textNumbers = "";

            foreach (string number in numbersValues)
            {
                // The separator goes in only once something has been added, which keeps a leading
                // ", " off the result.
                if (textNumbers != "")
                {
                    textNumbers += ", ";

                }
                textNumbers += number;
            }

            // The four texts start empty. Exactly one of the two branches below fills them and
            // writes one audit entry.
            string insert_portuguese = "";
            string insert_english = "";
            string insert_french = "";
            string insert_spanish = "";
            // With the schedule checkbox unchecked, the audit only names the employees, through
            // textNumbers. None of the individual settings are recorded.
            if (!cbDifConfigOperatingPlafond)
            {
                // Each language's "DataAttribsPackageHours" format receives the same joined list
                // of numbers.
                insert_portuguese = String.Format(Shared.Rm_GetString("DataAttribsPackageHours", "PT"), textNumbers);
                insert_english = String.Format(Shared.Rm_GetString("DataAttribsPackageHours", "EN"), textNumbers);
                insert_french = String.Format(Shared.Rm_GetString("DataAttribsPackageHours", "FR"), textNumbers);
                insert_spanish = String.Format(Shared.Rm_GetString("DataAttribsPackageHours", "ES"), textNumbers);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, insert_portuguese, insert_english, insert_french, insert_spanish,
                    loggedIdUser, "Portal");
            }
            else
            {
                // With the checkbox checked, the audit lists every checked option by its caption
                // in each language, plus a set of the entered values.
                string checkFields_PT = "";
                string checkFields_EN = "";
                string checkFields_FR = "";
                string checkFields_ES = "";

                // This test always succeeds inside this branch, so the difPackageHours caption is
                // always the first entry in each list.
                if (ASPxCheckBoxSchedule.Checked)
                {
                    // Each checked option adds its caption followed by ",", so the lists end with
                    // a trailing comma. For example, two checked options give "A,B,".
                    checkFields_PT += Shared.Rm_GetString("difPackageHours", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("difPackageHours", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("difPackageHours", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("difPackageHours", "ES") + ",";
                }

                if (ASPxCheckBoxAutomaticallyApproved.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("ApprovePackageHoursAutomatically", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("ApprovePackageHoursAutomatically", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("ApprovePackageHoursAutomatically", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("ApprovePackageHoursAutomatically", "ES") + ",";
                }

                if (ASPxCheckBoxNegativeValues.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("AllowNegativeTotalValues", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("AllowNegativeTotalValues", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("AllowNegativeTotalValues", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("AllowNegativeTotalValues", "ES") + ",";
                }

                if (ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("DiscountPackageHoursIfEffectiveWorkLessExpected", "ES") + ",";
                }

                if (ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInFaults", "ES") + ",";
                }

                if (ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("AutomaticallyDeductPackageHoursInDelays", "ES") + ",";
                }

                if (ASPxCheckBoxPermitDiscountFullDayOfAbsence.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("AllowDiscountIfTheEmployeeLacksAFullDay", "ES") + ",";
                }

                if (ASPxCheckBoxHolidayFullDay.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("WorkOnHolidaysFullDayWorkAccountForPackageHours", "ES") + ",";
                }

                // Only the nine checkboxes tested from here upward are listed.
                // ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts and
                // ASPxCheckBoxHourPackageNeedEmployeeJustification are not part of the audit text.
                if (ASPxCheckBoxHourPackageNotCountNightWork.Checked)
                {
                    checkFields_PT += Shared.Rm_GetString("HourPackageNotCountNightWork", "PT") + ",";
                    checkFields_EN += Shared.Rm_GetString("HourPackageNotCountNightWork", "EN") + ",";
                    checkFields_FR += Shared.Rm_GetString("HourPackageNotCountNightWork", "FR") + ",";
                    checkFields_ES += Shared.Rm_GetString("HourPackageNotCountNightWork", "ES") + ",";
                }

                // Eleven arguments are formatted into each language's
                // "DataAttribsPackageHoursChecked" resource. Their order has to match that
                // resource's placeholders. The drop-down texts are the visible closed texts, which
                // can differ from what was actually selected in the lists.
                insert_portuguese = String.Format(Shared.Rm_GetString("DataAttribsPackageHoursChecked", "PT"),
                    checkFields_PT, ASPxDropDownEditPackagePos.Text, ASPxDropDownEditDaysToUsePackageHoursNegative.Text, cbCountAsPackageHoursMaxTimeMinsNegatives, cbCountAsPackageHoursMaxTimeMins, cbCountAsPackageHoursMinTimeMins, cbCountAsPackageHoursMaxTimeMinsMaxMonth, etHourPackageFirstToExtraHours, etHourPackageFirstToPackageHours, etHoursPackagePercent, textNumbers);

                insert_english = String.Format(Shared.Rm_GetString("DataAttribsPackageHoursChecked", "EN"),
                    checkFields_EN, ASPxDropDownEditPackagePos.Text, ASPxDropDownEditDaysToUsePackageHoursNegative.Text, cbCountAsPackageHoursMaxTimeMinsNegatives, cbCountAsPackageHoursMaxTimeMins, cbCountAsPackageHoursMinTimeMins, cbCountAsPackageHoursMaxTimeMinsMaxMonth, etHourPackageFirstToExtraHours, etHourPackageFirstToPackageHours, etHoursPackagePercent, textNumbers);

                insert_french = String.Format(Shared.Rm_GetString("DataAttribsPackageHoursChecked", "FR"),
                    checkFields_FR, ASPxDropDownEditPackagePos.Text, ASPxDropDownEditDaysToUsePackageHoursNegative.Text, cbCountAsPackageHoursMaxTimeMinsNegatives, cbCountAsPackageHoursMaxTimeMins, cbCountAsPackageHoursMinTimeMins, cbCountAsPackageHoursMaxTimeMinsMaxMonth, etHourPackageFirstToExtraHours, etHourPackageFirstToPackageHours, etHoursPackagePercent, textNumbers);

                insert_spanish = String.Format(Shared.Rm_GetString("DataAttribsPackageHoursChecked", "ES"),
                    checkFields_ES, ASPxDropDownEditPackagePos.Text, ASPxDropDownEditDaysToUsePackageHoursNegative.Text, cbCountAsPackageHoursMaxTimeMinsNegatives, cbCountAsPackageHoursMaxTimeMins, cbCountAsPackageHoursMinTimeMins, cbCountAsPackageHoursMaxTimeMinsMaxMonth, etHourPackageFirstToExtraHours, etHourPackageFirstToPackageHours, etHoursPackagePercent, textNumbers);

                // Written once for the whole group, after every employee has been saved, so it is
                // skipped if any save above throws.
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, insert_portuguese, insert_english, insert_french, insert_spanish,
                    loggedIdUser, "Portal");
            }

            // Shown after the audit entry has been written. Reaching it means no call above threw
            // an exception.
            ShowAlertBox(Resx.PackageHoursSuccess, "Success", "");
        }

        /// <summary>
        /// Server handler for the schedule checkbox. It re-applies the enabled state, and in the
        /// checked case the default day texts, through the same routine that Page_Load uses on the
        /// first load.
        /// </summary>
        protected void ASPxCheckBoxSchedule_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePackageHoursConfigurations();
        }

        /// <summary>
        /// Turns the whole settings form on or off to follow ASPxCheckBoxSchedule. The checkbox
        /// itself stays enabled. Any exception is logged with an empty message and swallowed, so a
        /// failure leaves the controls partly updated.
        /// </summary>
        private void UpdatePackageHoursConfigurations()
        {
            try
            {
                // In the checked case every settings control is enabled, the day lists are filled
                // if they have fewer than seven items, and all three drop-down texts are reset to
                // the all-days text.
                if (ASPxCheckBoxSchedule.Checked)
                {
                    // Thirty-two controls are enabled here. The else branch disables the same
                    // thirty-two, and it also clears the three drop-down texts.
                    ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Enabled = true;
                    ASPxCheckBoxPermitDiscountFullDayOfAbsence.Enabled = true;
                    ASPxCheckBoxHolidayFullDay.Enabled = true;
                    ASPxDropDownEditPackagePos.Enabled = true;
                    ASPxDropDownEditDaysToUsePackageHoursNegative.Enabled = true;
                    ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = true;
                    ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Enabled = true;
                    ASPxCheckBoxAutomaticallyApproved.Enabled = true;
                    ASPxCheckBoxNegativeValues.Enabled = true;
                    ASPxSpinEdit1.Enabled = true;
                    ASPxSpinEdit2.Enabled = true;
                    ASPxSpinEdit3.Enabled = true;
                    ASPxSpinEdit4.Enabled = true;
                    ASPxSpinEditHourPackageMaxQuarterPass.Enabled = true;
                    ASPxCheckBoxHourPackageNotCountNightWork.Enabled = true;
                    ASPxSpinEditHourPackageFirstToExtraHours.Enabled = true;
                    ASPxSpinEditHourPackageFirstToPackageHours.Enabled = true;
                    ASPxSpinEditHoursPackagePercent.Enabled = true;
                    ASPxSpinEditHourPackageMaxDayMinutesNegative.Enabled = true;
                    ASPxSpinEditHourPackageMaxMonthMinutesNegative.Enabled = true;
                    ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Enabled = true;
                    ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Enabled = true;
                    ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Enabled = true;
                    ASPxSpinEditHourPackageFirstHourPercentage.Enabled = true;
                    ASPxSpinEditHourPackageSecondHourPercentage.Enabled = true;
                    ASPxSpinEditHourPackageThirdHourPercentage.Enabled = true;
                    ASPxSpinEditHourPackageSaturdayPercentage.Enabled = true;
                    ASPxSpinEditHourPackageSundayPercentage.Enabled = true;
                    ASPxSpinEditHourPackageHolidayPercentage.Enabled = true;
                    ASPxCheckBoxHourPackageNeedEmployeeJustification.Enabled = true;
                    ASPxSpinEditHourPackageHolidayFixedValue.Enabled = true;
                    ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Enabled = true;

                    // Same list build as in Page_Load, with only this first list inside its own
                    // try. When the lists already hold their items, nothing is rebuilt and the
                    // existing selections are kept.
                    try
                    {
                        ASPxListBox daysPos = ASPxDropDownEditPackagePos.FindControl("packagePos") as ASPxListBox;

                        if (daysPos != null)
                        {
                            // Because of the fewer-than-seven rule, turning the checkbox on does
                            // not reselect every day in a list that is already filled. Only the
                            // closed texts below are reset to all days.
                            if (daysPos.Items.Count < 7)
                            {
                                daysPos.Items.Clear();
                                DataTable dtPackagesPostiveDays = new DataTable();
                                dtPackagesPostiveDays.Columns.Add("id", typeof(string));
                                dtPackagesPostiveDays.Columns.Add("name", typeof(string));
                                dtPackagesPostiveDays.Rows.Add(1, Resx.Sunday);
                                dtPackagesPostiveDays.Rows.Add(2, Resx.Monday);
                                dtPackagesPostiveDays.Rows.Add(3, Resx.Tuesday);
                                dtPackagesPostiveDays.Rows.Add(4, Resx.Wednesday);
                                dtPackagesPostiveDays.Rows.Add(5, Resx.Thursday);
                                dtPackagesPostiveDays.Rows.Add(6, Resx.Friday);
                                dtPackagesPostiveDays.Rows.Add(7, Resx.Saturday);
                                dtPackagesPostiveDays.Rows.Add(8, Resx.Holiday);
                                daysPos.DataSource = dtPackagesPostiveDays;
                                daysPos.ValueField = "id";
                                daysPos.TextField = "name";
                                daysPos.DataBind();
                                daysPos.SelectAll();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        time.track.utils.Shared.Log.Error("", ex);
                    }

                    ASPxListBox daysNeg = ASPxDropDownEditDaysToUsePackageHoursNegative.FindControl("listBoxDaysToUsePackageHoursNegative") as ASPxListBox;

                    if (daysNeg != null)
                    {
                        if (daysNeg.Items.Count < 7)
                        {
                            daysNeg.Items.Clear();
                            DataTable dtPackagesNegativesDays = new DataTable();
                            dtPackagesNegativesDays.Columns.Add("id", typeof(string));
                            dtPackagesNegativesDays.Columns.Add("name", typeof(string));
                            dtPackagesNegativesDays.Rows.Add(1, Resx.Sunday);
                            dtPackagesNegativesDays.Rows.Add(2, Resx.Monday);
                            dtPackagesNegativesDays.Rows.Add(3, Resx.Tuesday);
                            dtPackagesNegativesDays.Rows.Add(4, Resx.Wednesday);
                            dtPackagesNegativesDays.Rows.Add(5, Resx.Thursday);
                            dtPackagesNegativesDays.Rows.Add(6, Resx.Friday);
                            dtPackagesNegativesDays.Rows.Add(7, Resx.Saturday);
                            dtPackagesNegativesDays.Rows.Add(8, Resx.Holiday);
                            daysNeg.DataSource = dtPackagesNegativesDays;
                            daysNeg.ValueField = "id";
                            daysNeg.TextField = "name";
                            daysNeg.DataBind();
                            daysNeg.SelectAll();
                        }
                    }

                    ASPxListBox daysNumberOfMinutesToAccumulateForEachExtraHours = ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.FindControl("listBoxHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours") as ASPxListBox;

                    if (daysNumberOfMinutesToAccumulateForEachExtraHours != null)
                    {
                        if (daysNumberOfMinutesToAccumulateForEachExtraHours.Items.Count < 7)
                        {
                            daysNumberOfMinutesToAccumulateForEachExtraHours.Items.Clear();
                            DataTable dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours = new DataTable();
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Columns.Add("id", typeof(string));
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Columns.Add("name", typeof(string));
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(1, Resx.Sunday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(2, Resx.Monday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(3, Resx.Tuesday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(4, Resx.Wednesday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(5, Resx.Thursday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(6, Resx.Friday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(7, Resx.Saturday);
                            dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours.Rows.Add(8, Resx.Holiday);
                            daysNumberOfMinutesToAccumulateForEachExtraHours.DataSource = dtPackagesDaysNumberOfMinutesToAccumulateForEachExtraHours;
                            daysNumberOfMinutesToAccumulateForEachExtraHours.ValueField = "id";
                            daysNumberOfMinutesToAccumulateForEachExtraHours.TextField = "name";
                            daysNumberOfMinutesToAccumulateForEachExtraHours.DataBind();
                            daysNumberOfMinutesToAccumulateForEachExtraHours.SelectAll();
                        }
                    }

                    // Overwrites whatever closed text the drop-down had, so after re-enabling, the
                    // text shows all eight days whatever the list box selection is.
                    ASPxDropDownEditPackagePos.Text = Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" +
                                                      Resx.Wednesday + ";" + Resx.Thursday + ";" + Resx.Friday +
                                                      ";" + Resx.Saturday + ";" + Resx.Holiday + ";";

                    ASPxDropDownEditDaysToUsePackageHoursNegative.Text = Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" +
                                                                         Resx.Wednesday + ";" + Resx.Thursday + ";" + Resx.Friday + ";"
                                                                         + Resx.Saturday + ";" + Resx.Holiday + ";";

                    ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text =
                        Resx.Sunday + ";" + Resx.Monday + ";" + Resx.Tuesday + ";" + Resx.Wednesday +
                        ";" + Resx.Thursday + ";" + Resx.Friday + ";" + Resx.Saturday + ";" + Resx.Holiday + ";";
                }
                else
                {

                    // Disables the same controls that the checked branch enables. The day
                    // selections inside the lists are left as they are.
                    ASPxDropDownEditPackagePos.Enabled = false;
                    ASPxDropDownEditDaysToUsePackageHoursNegative.Enabled = false;
                    ASPxCheckBoxAutomaticallyUsePackageHoursAbsences.Enabled = false;
                    ASPxCheckBoxHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Enabled = false;
                    ASPxCheckBoxAutomaticallyApproved.Enabled = false;
                    ASPxCheckBoxNegativeValues.Enabled = false;
                    ASPxSpinEdit1.Enabled = false;
                    ASPxSpinEdit2.Enabled = false;
                    ASPxSpinEdit3.Enabled = false;
                    ASPxSpinEdit4.Enabled = false;
                    ASPxSpinEditHourPackageMaxQuarterPass.Enabled = false;
                    ASPxCheckBoxAutomaticallyUsePackageHoursDelays.Enabled = false;
                    ASPxCheckBoxPermitDiscountFullDayOfAbsence.Enabled = false;
                    ASPxCheckBoxHolidayFullDay.Enabled = false;
                    ASPxCheckBoxHourPackageNotCountNightWork.Enabled = false;
                    // Clearing the texts means a detailed audit could only show empty day texts,
                    // although a save with the box unchecked uses the short audit format, which
                    // does not include them.
                    ASPxDropDownEditPackagePos.Text = "";
                    ASPxDropDownEditDaysToUsePackageHoursNegative.Text = "";
                    ASPxSpinEditHourPackageFirstToExtraHours.Enabled = false;
                    ASPxSpinEditHourPackageFirstToPackageHours.Enabled = false;
                    ASPxSpinEditHoursPackagePercent.Enabled = false;
                    ASPxSpinEditHourPackageMaxDayMinutesNegative.Enabled = false;
                    ASPxSpinEditHourPackageMaxMonthMinutesNegative.Enabled = false;
                    ASPxSpinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Enabled = false;
                    ASPxCheckBoxHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Enabled = false;
                    ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Enabled = false;
                    // The third drop-down's text is cleared as well, so all three show empty while
                    // disabled.
                    ASPxDropDownEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Text = "";
                    ASPxSpinEditHourPackageFirstHourPercentage.Enabled = false;
                    ASPxSpinEditHourPackageSecondHourPercentage.Enabled = false;
                    ASPxSpinEditHourPackageThirdHourPercentage.Enabled = false;
                    ASPxSpinEditHourPackageSaturdayPercentage.Enabled = false;
                    ASPxSpinEditHourPackageSundayPercentage.Enabled = false;
                    ASPxSpinEditHourPackageHolidayPercentage.Enabled = false;
                    ASPxCheckBoxHourPackageNeedEmployeeJustification.Enabled = false;
                    ASPxSpinEditHourPackageHolidayFixedValue.Enabled = false;
                    ASPxSpinEditHourPackageHolidayMinTimeToUseFixedValue.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is the only detail logged. The page keeps rendering with whatever
                // enabled state had been applied before the failure.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Server handler for the first-to-extra-hours spin edit. A positive value sets the other
        /// two related spin edits to 0.
        /// </summary>
        protected void ASPxSpinEditHourPackageFirstToExtraHours_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null Value into 0, so clearing the field changes nothing. A
            // fraction that rounds to 0, such as 0.4, also leaves the other two values as they
            // are.
            if (Convert.ToInt32(ASPxSpinEditHourPackageFirstToExtraHours.Value) > 0)
            {
                // Zeroing these two means that, after this handler, only the first-to-extra-hours
                // value can be above zero among the three.
                ASPxSpinEditHourPackageFirstToPackageHours.Value = 0;
                ASPxSpinEditHoursPackagePercent.Value = 0;
            }
        }

        /// <summary>
        /// Uses the same conversion as the handler above: a null or rounded-to-zero value leaves
        /// the other spin edits unchanged.
        /// </summary>
        protected void ASPxSpinEditHoursPackagePercent_ValueChanged(object sender, EventArgs e)
        {
            // This handler fires on a HoursPackagePercent change, tests HoursPackagePercent,
            // and zeroes FirstToExtraHours and FirstToPackageHours.
            if (Convert.ToInt32(ASPxSpinEditHoursPackagePercent.Value) > 0)
            {
                // After this, only the percentage can be above zero among the three related spin
                // edits.
                ASPxSpinEditHourPackageFirstToExtraHours.Value = 0;
                ASPxSpinEditHourPackageFirstToPackageHours.Value = 0;
            }
        }

        /// <summary>
        /// A null Value converts to 0 and triggers nothing, which is the same rule as the two
        /// handlers above.
        /// </summary>
        protected void ASPxSpinEditHourPackageFirstToPackageHours_ValueChanged(object sender, EventArgs e)
        {
            // This handler fires on a FirstToPackageHours change, tests FirstToPackageHours,
            // and zeroes FirstToExtraHours and HoursPackagePercent.
            if (Convert.ToInt32(ASPxSpinEditHourPackageFirstToPackageHours.Value) > 0)
            {
                // After this, only the first-to-package-hours value can be above zero among the
                // three related spin edits.
                ASPxSpinEditHourPackageFirstToExtraHours.Value = 0;
                ASPxSpinEditHoursPackagePercent.Value = 0;
            }
        }

        #endregion
    }
}
