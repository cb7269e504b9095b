/*
 * Shows the movements of one sector chosen on the list page. It lets the user filter them by date
 * range and approval state, edit times inline, approve or delete selected rows and export the
 * shown rows to an Excel file. The sector id arrives in idTaskManagementSectorsValidationEdit; on
 * the first request LoadInitialData restores the saved date filters and RefreshData queries the
 * movements into dtTaskManagementSectorsValidationEdit. That table is the shared state: each
 * callback or postback rebinds gridExceptionList to it, and the export and row editing read from
 * it. Edits, approvals, deletions and filter changes all end with RefreshData, which queries again
 * and rebinds.
 */
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using time.track.utils;
using Localization = time.track.logic.Resources.Localization;
using Shared = time.track.utils.Shared;

public partial class TaskManagementSectorsValidationEdit : BasePage
{
    /// <summary>
    /// Pergunta ao Confirmar
    /// </summary>
    public string delete, yes, no;

    protected string questionApprove = "";
    protected string questionDelete = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The session check comes first because every step below reads TimeTrackLogic.
        if (TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
        {
            ShowAlertBox((Localization.Resx.ModuleNotPurchased), "Warning", HomeUrl);
            return;
        }
        // This page needs the edit function of the sector validation, not only the function of the
        // list page.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEdit))
        {
            ShowAlertBox((Localization.Resx.YouAreNotAllowedToAccessThisPage), "Warning", HomeUrl);
            return;
        }

        EditTask = false;

        if (!IsCallback && !IsPostBack)
        {
            // Without a sector id the user goes back to the list page; Response.Redirect ends the
            // response, so the audit and data load below are not reached.
            if (String.IsNullOrEmpty(idTaskManagementSectorsValidationEdit))
            {
                Response.Redirect("~/TaskManagement/TaskManagementSectorsValidation.aspx");
            }

            string ptAct = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Treating", "PT"));
            string enAct = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Treating", "EN"));
            string frAct = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Treating", "FR"));
            string esAct = String.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Treating", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptAct, enAct, frAct, esAct, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // LoadInitialData must run before RefreshData: it puts the saved filter dates into the
            // date editors that RefreshData then reads.
            LoadInitialData();

            RefreshData();
        }

        // Rebinding from the stored table gives paging, sorting, selection and edit callbacks
        // their data without a new query.
        if (IsCallback || IsPostBack)
        {
            gridExceptionList.DataSource = dtTaskManagementSectorsValidationEdit;
            gridExceptionList.DataBind();
        }
    }
    private void LoadInitialData()
    {
        // Each control the user has no function for is hidden; hidden checkboxes still pass their
        // Checked value to the query.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditOptions))
        {
            ASPxCheckBoxShowApproved.Visible = false;
            ASPxCheckBoxShowAll.Visible = false;
        }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditEdit))
        {
            ASPxButtonApproveSelected.Visible = false;
        }
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditDelete))
        {
            ASPxButtonDeleteSelected.Visible = false;
        }

        // StartDateFilters and EndDateFilters carry the last used range between visits, and
        // RefreshData writes them back after each query.
        ASPxDateEditStartDate.Date = StartDateFilters;
        ASPxDateEditEndDate.Date = EndDateFilters;

        // A new empty table is assigned so the stored table is not null before RefreshData
        // replaces it.
        dtTaskManagementSectorsValidationEdit = new DataTable();
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no rows nothing is written and no window opens.
            if (dtTaskManagementSectorsValidationEdit != null && dtTaskManagementSectorsValidationEdit.Rows.Count > 0)
            {
                // The file is written to Downloads\Excel under the application root. Its name
                // joins the localized Treating text with a yyyy-MM-dd_HHmmss timestamp, so two
                // exports in the same second get the same name.
                string path = Server.MapPath("~");
                if (!path.EndsWith("\\"))
                {
                    path += "\\";
                }
                string directoryName = path + "Downloads\\Excel";
                string FullPath = directoryName + "\\" + Localization.Resx.Treating + "_" +
                                  System.DateTime.Now.ToString("yyyy-MM-dd_HHmmss") +
                                  ".xlsx";
                Shared.Log.Debug("FileName: " + FullPath);

                using (var wb = new XLWorkbook())
                {

                var dtRender = new DataTable();

                // Every column is text except Aprovada, which is bool; the column order must match
                // the order of the values passed to Rows.Add below.
                dtRender.Columns.Add(Resx.Number, typeof(string));
                dtRender.Columns.Add(Resx.Name, typeof(string));
                dtRender.Columns.Add("Responsável", typeof(string));
                dtRender.Columns.Add(Resx.Date, typeof(string));
                dtRender.Columns.Add("Hora inicio", typeof(string));
                dtRender.Columns.Add("Hora fim", typeof(string));
                dtRender.Columns.Add("Horas normais", typeof(string));
                dtRender.Columns.Add("Horas extra", typeof(string));
                dtRender.Columns.Add("Horas almoço", typeof(string));
                dtRender.Columns.Add("Tempo viagem", typeof(string));
                dtRender.Columns.Add("Observações", typeof(string));
                dtRender.Columns.Add("Aprovada", typeof(bool));
                #region Fill DataTable
                for (int i = 0; i < dtTaskManagementSectorsValidationEdit.Rows.Count; i++)
                {
                    // employeeName fills the Name column and employee fills Responsável; startDate
                    // is cut to its date, and each time column is copied as its text.
                    dtRender.Rows.Add(
                        dtTaskManagementSectorsValidationEdit.Rows[i]["number"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["employeeName"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["employee"].ToString(),
                        Convert.ToDateTime(dtTaskManagementSectorsValidationEdit.Rows[i]["startDate"]).ToString("yyyy-MM-dd"),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["startTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["endTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["normalHoursTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["extraHoursTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["breakHoursTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["driveHoursTime"].ToString(),
                        dtTaskManagementSectorsValidationEdit.Rows[i]["observations"].ToString(),
                        Convert.ToBoolean(dtTaskManagementSectorsValidationEdit.Rows[i]["approved"])
                        );

                }
                #endregion

                #region write in xls
                // The sheet is named after the localized Treating text, and its columns are
                // widened to fit their content before saving.
                wb.Worksheets.Add(dtRender, Localization.Resx.Treating);
                wb.Worksheet(1).Columns().AdjustToContents();
                wb.SaveAs(FullPath);

                var usFile = new FileInfo(FullPath);
                if (usFile.Exists)
                {
                    // The browser fetches the saved file through PortalUrl plus Downloads/Excel,
                    // so PortalUrl must point at the same application root the file was saved
                    // under. The script runs after the postback and opens the file in a new
                    // window.
                    string flSignedDocumentUrl = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + usFile.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + flSignedDocumentUrl + "','_blank');", true);
                }
                #endregion
                }
            }
        }
        catch (Exception Ex)
        {
            // The log message starts with the source line number taken from the first stack frame
            // of the exception.
            Shared.Log.Error(new StackTrace(Ex, true).GetFrame(0).GetFileLineNumber() + " ", Ex);
        }
    }
    protected void RefreshData()
    {
        try
        {
            // The editor dates are saved first, so the range is kept when the page is left and
            // opened again.
            StartDateFilters = ASPxDateEditStartDate.Date;
            EndDateFilters = ASPxDateEditEndDate.Date;

            // The query takes the sector id, both checkbox states and the date range; its result
            // replaces the stored table that later postbacks rebind.
            dtTaskManagementSectorsValidationEdit = TimeTrackLogic.Logic.DbMethods.GetTaskManagementEmployeesOrMachinesMovements(
                                                                                                                                            idTaskManagementSectorsValidationEdit,
                                                                                                                                            ASPxCheckBoxShowApproved.Checked,
                                                                                                                                            ASPxCheckBoxShowAll.Checked,
                                                                                                                                            ASPxDateEditStartDate.Date,
                                                                                                                                            ASPxDateEditEndDate.Date
                                                                                                                                            );

            gridExceptionList.Visible = true;
            gridExceptionList.DataSource = dtTaskManagementSectorsValidationEdit;
            gridExceptionList.DataBind();

            // In demo mode an info alert follows every refresh, because the returned rows may not
            // match the filters.
            if (TimeTrackLogic.Logic.Parameters.ParametersDto.PortalUseDemo)
            {
                ShowAlertBox(Localization.Resx.PortalInDemoModeTheDataPresentedMayNotComplyWithTheFiltersApplied, "Info", "");
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }

    protected void gridExceptionList_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // Non-data rows and negative visible indexes are skipped, since GetDataRow needs a real
        // data row.
        if (e.RowType != GridViewRowType.Data || e.VisibleIndex < 0)
            return;

        try
        {
            // Get the row data
            DataRow rowData = (sender as ASPxGridView)?.GetDataRow(e.VisibleIndex);

            if (rowData == null)
                return;

            // Check if normalHours is less than 8 hours
            DateTime normalHours;
            // The row turns red when normalHours parses as a date or time whose hour is below 8.
            // For example 07:45 gives Hour 7 and colours the row, 08:00 does not, and text that
            // does not parse leaves the row as it is.
            if (DateTime.TryParse(rowData["normalHours"]?.ToString(), out normalHours) && normalHours.Hour < 8)
            {
                // Apply the red style to the entire row
                string redColorCode = ColorTranslator.ToHtml(Color.Red);

                foreach (TableCell cell in e.Row.Cells)
                {
                    cell.Style["color"] = redColorCode;
                }
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " ", ex);
        }
    }
    protected void gridExceptionList_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {
        // The edit form is closed and the grid's own update cancelled first, so the grid does not
        // write to its bound table; the change reaches the database below and returns to the grid
        // through RefreshData. Users without the edit function get the form closed and nothing
        // saved.
        gridExceptionList.CancelEdit();
        e.Cancel = true;

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditEdit))
        {
            return;
        }

        try
        {
            string idLine = e.Keys["idTaskManagementEmployeesOrMachinesMovements"].ToString();
            // Single quotes in the key are doubled so the value forms a valid string literal
            // inside the DataTable.Select filter.
            DataRow[] existingRows = dtTaskManagementSectorsValidationEdit
                .Select($"idTaskManagementEmployeesOrMachinesMovements = '{idLine.Replace("'", "''")}'");

            if (existingRows != null && existingRows.Length > 0)
            {
                var existingRow = existingRows[0];

                // Update fields using helper method
                var newStartDate = UpdateDateTimeField(Convert.ToDateTime(existingRow["startDate"]), "startTime", e);
                var newEndDate = UpdateDateTimeField(Convert.ToDateTime(existingRow["endDate"]), "endTime", e);
                var newExtraHours = UpdateDateTimeField(Convert.ToDateTime(existingRow["extraHours"]), "extraHoursTime", e);
                var newBreakHours = UpdateDateTimeField(Convert.ToDateTime(existingRow["breakHours"]), "breakHoursTime", e);
                var newDriveHours = UpdateDateTimeField(Convert.ToDateTime(existingRow["driveHours"]), "driveHoursTime", e);

                // Update other fields
                var newObservations = existingRow["observations"].ToString();
                var newApproved = Convert.ToBoolean(existingRow["approved"].ToString());

                // Update observations and approved only if they are different
                if (e.NewValues["observations"] == null)
                {
                    e.NewValues["observations"] = "";
                }
                if (e.OldValues["observations"]?.ToString() != e.NewValues["observations"].ToString())
                {
                    newObservations = e.NewValues["observations"].ToString();
                }

                // Approved is taken from the form only when its text changed; otherwise the stored
                // value is kept.
                if (e.OldValues["approved"].ToString() != e.NewValues["approved"].ToString())
                {
                    newApproved = Convert.ToBoolean(e.NewValues["approved"]);
                }

                // Normal hours are end minus start, minus extra and break time; drive time is not
                // subtracted. For example, 08:00 to 17:30 with 01:00 extra and 00:30 break gives
                // 9:30 − 1:00 − 0:30 = 8:00.
                TimeSpan normalHours = (newEndDate - newStartDate);
                normalHours = normalHours.Subtract(new TimeSpan(newExtraHours.Hour, newExtraHours.Minute, newExtraHours.Second));
                normalHours = normalHours.Subtract(new TimeSpan(newBreakHours.Hour, newBreakHours.Minute, newBreakHours.Second));
                // A negative result, such as extra plus break time longer than the span, becomes
                // zero.
                if (normalHours.TotalHours < 0)
                {
                    normalHours = default;
                }
                // Only the hours, minutes and seconds are placed on a fixed day, so a span of 24
                // hours or more keeps just what is left past its whole days.
                var normalHoursTime = new DateTime(2000, 1, 1, normalHours.Hours, normalHours.Minutes, normalHours.Seconds);

                // Update the database
                TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsValidation(
                    idLine, newStartDate, newEndDate, normalHoursTime, newExtraHours, newBreakHours, newDriveHours, newObservations, newApproved);

                // Refresh the grid
                RefreshData();
            }
        }
        catch (Exception ex)
        {
            Shared.Log.Error(new StackTrace(ex, true).GetFrame(0).GetFileLineNumber() + " gridExceptionList_RowUpdating: " + ex.Message, ex);
        }
    }
    private DateTime UpdateDateTimeField(DateTime originalDate, string fieldName, ASPxDataUpdatingEventArgs e)
    {
        // A field is replaced only when its text changed and the new text parses as a TimeSpan.
        // The day is kept and the time is set, so 09:15 typed over 08:00 keeps the same day at
        // 09:15; an unchanged or unparsable value returns the original.
        if (e.OldValues[fieldName]?.ToString() != e.NewValues[fieldName]?.ToString()
            && TimeSpan.TryParse(e.NewValues[fieldName]?.ToString(), out TimeSpan newTimeSpan))
        {
            return new DateTime(
                originalDate.Year, originalDate.Month, originalDate.Day,
                newTimeSpan.Hours, newTimeSpan.Minutes, newTimeSpan.Seconds);
        }

        return originalDate;
    }

    protected void ASPxCheckBoxShowApproved_CheckedChanged(object sender, EventArgs e)
    {
        RefreshData();
    }
    protected void ASPxCheckBoxShowAll_CheckedChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    protected void ImageButtonDelete_Command(object sender, CommandEventArgs e)
    {
        // confirm_value can hold several comma-separated answers, and only the last one decides.
        // The row is deleted only when that answer equals the localized Confirm text.
        string[] confirmValue = Request.Form["confirm_value"].Split(',');
        if (confirmValue[confirmValue.Length - 1] == Localization.Resx.Confirm)
        {
            TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementEmployeesOrMachinesMovementsById(e.CommandArgument.ToString());

            RefreshData();
        }
    }

    protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
    {
        ApproveOrDelete(true);
    }
    protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
    {
        ApproveOrDelete(false);
    }
    private void ApproveOrDelete(bool delete)
    {
        // The keys of the selected rows are read from the grid, and each key is sent to the
        // database in its own call.
        List<object> selectedValues = gridExceptionList.GetSelectedFieldValues(new string[] { "idTaskManagementEmployeesOrMachinesMovements" });
        if (selectedValues.Count == 0)
        {
            // With no selection the user is warned and the grid is not refreshed.
            ShowAlertBox(Localization.Resx.PleaseSelectAtLeastOneLine, "Warning", "");
            return;
        }
        else
        {
            foreach (object value in selectedValues)
            {
                if (delete)
                {
                    TimeTrackLogic.Logic.DbMethods.DeleteTaskManagementEmployeesOrMachinesMovementsById(value.ToString());
                }
                else
                {
                    // Approving only sets approved to true; this path never clears it.
                    TimeTrackLogic.Logic.DbMethods.UpdateTaskManagementEmployeesOrMachinesMovementsApproved(value.ToString(), true);
                }
            }
        }

        RefreshData();
    }

    /// <summary>
    /// Both date editors share this handler, so a change in either one runs the query again with
    /// the whole range.
    /// </summary>
    protected void ASPxDateEdit_DateChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxLabelStartDate.Text = Resx.StartDate;
        ASPxLabelEndDate.Text = Resx.EndDate;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
