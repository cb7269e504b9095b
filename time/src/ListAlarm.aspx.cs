/*
 * Lists alarms in a grid and gates viewing, creating, editing and deleting by the user's function
 * rights. Page_Load checks the session and read right, hides the New button without create right,
 * writes an audit entry and calls LoadInitData on the first request, and rebinds the grid from
 * sessionDataTableAlarmsEdit on later requests. LoadInitData loads all alarms and adds a localized
 * activeText column that both the grid and the Excel export read. New and edit go to the AddAlarm
 * page, edit with the alarm id in the query string, while delete needs a confirmation value from
 * the form, removes the alarm, audits it and reloads the list.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using System.Data;
using DevExpress.Web;
using ClosedXML.Excel;
using System.Drawing.Imaging;

public class ListAlarm : BasePage
{
	/// <summary>
	/// Localized texts for the delete confirmation, filled by loadLanguageResources on every
	/// request.
	/// </summary>
	public string delete, yes, no;

	protected Panel MainPanel;
	protected System.Web.UI.WebControls.Image ImageTitle;
	protected Label Label28;
	protected ASPxButton ButtonNew;
	protected UpdatePanel UpdatePanel1;
	protected ASPxGridView ASPxGridView1;
	protected ImageButton ImageButtonXLS;
	protected Export btnExport;

	protected void Page_Load(object sender, EventArgs e)
	{
		try
		{
			// Without a TimeTrackLogic instance the user is sent to login with the current path to
			// come back to.
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
				return;
			}

			loadLanguageResources();

			if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerRead))     // Lista de Alarmas
			{
				ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
				return;
			}

			// Without create right the page stays usable for reading but the New button is hidden.
			if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerCreate))
			{
				ButtonNew.Visible = false;
			}

			if (!IsCallback && !(IsPostBack))
			{
				string message_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Alarm", "PT"));
				string message_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Alarm", "EN"));
				string message_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Alarm", "FR"));
				string message_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Alarm", "ES"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message_pt, message_en, message_fr, message_es, loggedIdUser, "Portal");           // 4a6e396f-1d89-4f5d-b315-097aa408b859 - ViewPage

				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
				LoadInitData();
			}

			// Later requests rebind the grid to the stored table so paging and sorting callbacks
			// have data.
			if (IsCallback || IsPostBack)
			{
				if (sessionDataTableAlarmsEdit != null)
				{
					ASPxGridView1.DataSource = sessionDataTableAlarmsEdit;
					ASPxGridView1.DataBind();
				}
			}
		}
		catch (Exception ex)
		{
			// Errors are only logged here; unlike a failed session check, no redirect follows.
			time.track.utils.Shared.Log.Error("", ex);
		}
	}

	void loadLanguageResources()
    {
        // TimeTrack
        setLanguageFromSelect();

        Label28.Text = Resx.Buzzer;
        ButtonNew.Text = Resx.New;

		// Check Columns
		for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            // Every grid column is cast to GridViewDataTextColumn without a type check, so any
            // other column type would throw here.
            if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
			{
				ASPxGridView1.Columns[i].Caption = Resx.Name;
            }

			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("activeText"))
			{
				ASPxGridView1.Columns[i].Caption = Resx.ActiveM;
            }

			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
			{
				ASPxGridView1.Columns[i].Caption = Resx.Edit;
				// Without update right the edit column is hidden rather than disabled.
				if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerUpdate))      // Editar Alarmes
				{
					ASPxGridView1.Columns[i].Visible = false;
				}

			}

			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
			{
				ASPxGridView1.Columns[i].Caption = Resx.Delete;
				// Without delete right the delete column is hidden; ImageDeleteAlarm_Command
				// checks the same right again.
				if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerDelete))
				{
					ASPxGridView1.Columns[i].Visible = false;
				}
			}
		}

		// Check Texts
		ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
		ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
		ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
		ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
		ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
		ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
		ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
		ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
		ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
		
		delete = Resx.DeleteQuestion;
		yes = Resx.Confirm;
		no = Resx.Cancel;
	}

	private void LoadInitData()
	{
		sessionDataTableAlarmsEdit = TimeTrackLogic.Logic.DbMethods.getAllAlarms(true);
		// activeText holds the localized Yes/No shown in the grid and exported to Excel.
		sessionDataTableAlarmsEdit.Columns.Add("activeText", typeof(string));

		for (int i = 0; i < sessionDataTableAlarmsEdit.Rows.Count; i++)
		{
			// Only the text "1" counts as active; "0", null or any other value shows No.
			if (sessionDataTableAlarmsEdit.Rows[i]["active"].ToString() == "1")
				sessionDataTableAlarmsEdit.Rows[i]["activeText"] = Resx.Yes;
			else
				sessionDataTableAlarmsEdit.Rows[i]["activeText"] = Resx.No;
		}

		ASPxGridView1.DataSource = sessionDataTableAlarmsEdit;
		ASPxGridView1.DataBind();
	}

	protected void ButtonNew_Click(object sender, EventArgs e)
	{
		Page.Response.Redirect("~/Configurations/AddAlarm.aspx");
	}

	protected void ImageEditAlarm_Command(object sender, CommandEventArgs e)
	{
		string idAlarm = e.CommandArgument.ToString();
		
		// The alarm id from the command argument is passed to AddAlarm.aspx as idAlarm, which
		// opens it for editing.
		Response.Redirect("~/Configurations/AddAlarm.aspx?idAlarm=" + idAlarm);
	}

	protected void ImageDeleteAlarm_Command(object sender, CommandEventArgs e)
	{
		// The delete right is checked again, so this handler deletes nothing for a user without it
		// even if the command arrives.
		if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsBuzzerDelete))
		{
			ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", "");
			return;
		}

		// The confirm_value form field may hold several comma-separated answers; only the last one
		// is used below.
		string[] confirmValue = Request.Form["confirm_value"].Split(',');
		// The command argument is expected as "id;name": arg[0] is the alarm id to delete and
		// arg[1] its name for the audit text.
		string[] arg = e.CommandArgument.ToString().Split(';');
		try
		{
			// Deletion runs only if the last answer equals the localized confirm text, e.g. a
			// value of cancel text, then confirm text passes.
			if (confirmValue[confirmValue.Length - 1] == Resx.Confirm)
			{
				// Only a zero result from deleteAlarm counts as success; any other value shows the
				// error alert and keeps the list as is.
				if (TimeTrackLogic.Logic.DbMethods.deleteAlarm(arg[0]) == 0)
				{
					// The audit text is the localized word for alarm followed by the alarm name in
					// single quotes, one message per language.
					string message_pt = string.Format(time.track.logic.Shared.Rm_GetString("Alarm", "PT") + " '{0}'", arg[1]);

					string message_en = string.Format(time.track.logic.Shared.Rm_GetString("Alarm", "EN") + " '{0}'", arg[1]);

					string message_fr = string.Format(time.track.logic.Shared.Rm_GetString("Alarm", "FR") + " '{0}'", arg[1]);

					string message_es = string.Format(time.track.logic.Shared.Rm_GetString("Alarm", "ES") + " '{0}'", arg[1]);

					TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, message_pt, message_en, message_fr, message_es, loggedIdUser, "Portal");   // 4a6e396f-1d89-4f5d-b315-097aa408b858 - DeletePage

					ShowAlertBox(Resx.AlarmSuccessfullyDeleted, "Success", "");
					// Reloading after the delete rebuilds the table, activeText included, so the
					// grid no longer shows the removed alarm.
					LoadInitData();
				}
				else
				{
					ShowAlertBox(Resx.ErrorDeletingAlarm, "Error", "");
				}
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("Error delete Alarm: " + ex.Message, ex);
		}
	}

	protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
	{
		try
		{
			// Nothing is exported, and no message is shown, when there are no alarms loaded.
			if (sessionDataTableAlarmsEdit != null && sessionDataTableAlarmsEdit.Rows.Count > 0)
			{
				string rootPath = Server.MapPath("~");
				// A trailing backslash is added only if missing, so the file always lands in
				// Downloads\Excel under the site root.
				if (!rootPath.EndsWith(@"\")) { rootPath = rootPath + @"\"; }
				string dirPath = rootPath + @"Downloads\Excel";
				string fileName = dirPath + @"\" + Resx.Buzzer + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

				time.track.utils.Shared.Log.Debug("FileName: " + fileName);

				using (XLWorkbook workbook = new XLWorkbook())
				{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(Resx.Name, typeof(string));
				dataTable.Columns.Add(Resx.ActiveM, typeof(string));

				// Only name and the localized active text are exported, under localized headers.
				for (int i = 0; i < sessionDataTableAlarmsEdit.Rows.Count; i++)
				{
					dataTable.Rows.Add(sessionDataTableAlarmsEdit.Rows[i]["name"].ToString(),
					                   sessionDataTableAlarmsEdit.Rows[i]["activeText"].ToString());   // Ativo
				}

				workbook.Worksheets.Add(dataTable, Resx.Buzzer);

				// auto size the columns of the worksheet
				workbook.Worksheet(1).Columns().AdjustToContents();
			
				// save the Excel spreadsheet
				workbook.SaveAs(fileName);
				}
				
				// shows and downloads the file
				FileInfo fileInfo = new FileInfo(fileName);
				// The file is offered only if it was written; the browser opens it through the
				// portal URL that maps to the same Downloads/Excel folder.
				if (fileInfo.Exists)
				{
					string fileUrl = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + fileInfo.Name;
					ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + fileUrl + "','_blank');", true);
				}
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("", ex);
		}
	}
}
