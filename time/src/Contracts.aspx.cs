/*
 * Lists all contracts in a DevExpress grid and lets the user open, create, delete or export them
 * to Excel. Page_Load first requires a TimeTrackLogic session and the contracts view right, then
 * localizes the page. On the first request it writes a view audit and loads the grid; on postbacks
 * and callbacks it rebinds from sessionDataTableCostCenter7 instead of querying again. Row
 * commands either redirect to ContractsDetails.aspx or delete a contract, and a delete refreshes
 * both the grid table and the shared Parameters.AllAuxTab.Contracts list that the details page
 * uses for duplicate names. The Excel button writes the held rows to a file and opens it in a new
 * window.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using Resources = time.track.logic.Resources;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_Contracts : BasePage
{
	#region Global Var	
	/// <summary>
	/// Localized texts for the delete confirmation prompt; yes holds the same Confirm text that
	/// ImageDeleteContracts_Command compares with the posted answer.
	/// </summary>
	public string delete;
	public string yes;
	public string no;
	#endregion
	//---------------------------------------------------------------------
	protected void Page_Load(object sender, EventArgs e)
	{
		// Any exception here, including a failed cast of a grid column, is logged and sends the
		// user to the login page as an expired session.
		try
		{
			// A null TimeTrackLogic means there is no logged-in session, so nothing else on the
			// page can run.
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
				return;
			}

			// This also sets which grid columns are visible from the edit and delete rights, so it
			// runs on every request, postbacks included.
			loadLanguageResources();

			if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContracts))
			{
				ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
				return;
			}

			// Without the create right only the New button is hidden; ContractsDetails.aspx
			// repeats the create check itself.
			if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsCreate))
				ButtonNew.Visible = false;

			// The audit, the log entry and the database load happen only on the first request, not
			// on each postback or grid callback.
			if (!IsCallback && !IsPostBack)
			{
				//add audit
				string TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("Contracts", "PT"));
				string TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("Contracts", "EN"));
				string TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("Contracts", "FR"));
				string TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("Contracts", "ES"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");
				//Save Log
				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

				LoadInitData();
			}

			// Grid callbacks such as paging need a data source on every request. Rebinding from
			// the held table serves them without a database call, so it must still hold the table
			// loaded earlier; if it is null the grid stays unbound.
			if (IsCallback || IsPostBack)
			{
				if ((sessionDataTableCostCenter7 != null))
				{
					ASPxGridView1.DataSource = sessionDataTableCostCenter7;
					ASPxGridView1.DataBind();
				}
			}
		}
		catch (Exception ex)
		{
			// In cloud mode the account id is left-aligned in a 20-character field, so "abc" is
			// followed by 17 spaces before the message.
			Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
			RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
		}
	}
	//---------------------------------------------------------------------
	private void loadLanguageResources()
	{
		setLanguageFromSelect();

		//load panel resources
		Label28.Text = Resources.Localization.Resx.Contracts;

		// load new button resources
		ButtonNew.Text = Resources.Localization.Resx.New;

		// Columns are matched by Name, not by position, so their order in the markup does not
		// matter; every column must be a GridViewDataTextColumn or the cast throws.
		for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
		{
			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("name"))
			{
				ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Name;
			}

			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("edit"))
			{
				ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Edit;
				// Hiding the edit and delete columns only hides the buttons. The details page
				// repeats the edit check, the delete command the delete check.
				if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsUpdate))
					ASPxGridView1.Columns[i].Visible = false;
			}

			if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("delete"))
			{
				ASPxGridView1.Columns[i].Caption = Resources.Localization.Resx.Delete;
				if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsDelete))
					ASPxGridView1.Columns[i].Visible = false;
			}
		}

		// Summary.Text is set here and again below to Page02Records, so the later value is the one
		// shown.
		ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.NoDataForPages;
		ASPxGridView1.SettingsText.GroupPanel = Resources.Localization.Resx.GroupColumns;
		ASPxGridView1.SettingsText.EmptyDataRow = Resources.Localization.Resx.NoData;
		ASPxGridView1.SettingsLoadingPanel.Text = Resources.Localization.Resx.Refresh;
		ASPxGridView1.SettingsPager.AllButton.Text = Resources.Localization.Resx.AllF;
		ASPxGridView1.SettingsPager.Summary.AllPagesText = Resources.Localization.Resx.Page02Records;
		ASPxGridView1.SettingsPager.Summary.Text = Resources.Localization.Resx.Page02Records;
		ASPxGridView1.SettingsPager.NextPageButton.Text = Resources.Localization.Resx.Next;
		ASPxGridView1.SettingsPager.PrevPageButton.Text = Resources.Localization.Resx.Previous;
		delete = Resources.Localization.Resx.DeleteQuestion;
		yes = Resources.Localization.Resx.Confirm;
		no = Resources.Localization.Resx.Cancel;
	}
	//---------------------------------------------------------------------
	private void LoadInitData()
	{
		// A null or empty result leaves sessionDataTableCostCenter7 as it was and the grid
		// unbound, so the grid shows its empty-data text.
		DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllContracts();
		if (dt != null && dt.Rows.Count > 0)
		{
			sessionDataTableCostCenter7 = dt;
			ASPxGridView1.DataSource = sessionDataTableCostCenter7;
			ASPxGridView1.DataBind();
		}
	}
	//---------------------------------------------------------------------
	protected void ButtonNew_Click(object sender, EventArgs e)
	{
		Page.Response.Redirect("~/AuxiliaryTables/ContractsDetails.aspx");
	}
	//---------------------------------------------------------------------
	protected void ImageCostCenterList_Command(object sender, CommandEventArgs e)
	{
		//Send Id ofice selected to see all Details
		string IdContracts = e.CommandArgument.ToString();
		// The details page reads this as idContract; without it that page treats the request as a
		// new contract.
		Response.Redirect("~/AuxiliaryTables/ContractsDetails.aspx?idContract=" + IdContracts);
	}
	//---------------------------------------------------------------------
	protected void ImageDeleteContracts_Command(object sender, CommandEventArgs e)
	{
		// The right is checked before the form is read, so a user without it gets the alert and
		// nothing is audited or deleted.
		if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsDelete))
		{
			ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", "");
			return;
		}
		// The posted confirm_value may hold several comma-separated answers, and only the last one
		// counts. For "Cancel,Confirm", where Confirm is the localized Confirm text, the delete
		// goes ahead; for "Confirm,Cancel" nothing happens.
		string[] confirmValue = Request.Form["confirm_value"].Split(',');
		// CommandArgument is read as id;name. For example, "12;Annual" gives id "12" for
		// delContracts and name "Annual" for the audit and the messages. Without a semicolon,
		// concat[1] throws inside the try and the generic error is shown.
		string[] concat = e.CommandArgument.ToString().Split(';');
		try
		{
			if (confirmValue[confirmValue.Length - 1] == Resources.Localization.Resx.Confirm)
			{
				//addAudit
				string TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "PT") + " {0}", concat[1]);
				string TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "EN") + " {0}", concat[1]);
				string TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "FR") + " {0}", concat[1]);
				string TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "ES") + " {0}", concat[1]);
				// The audit is written before delContracts runs, so it is recorded even when the
				// delete then reports failure.
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");
				// delContracts returns 0 on success; any other value takes the error branch.
				if (TimeTrackLogic.Logic.DbMethods.delContracts(concat[0]) == 0)
				{
					// Refreshes the shared list that ContractsDetails.aspx uses for duplicate-name
					// checks, so a deleted name can be reused at once.
					TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts = TimeTrackLogic.Logic.DbMethods.getAllContracts();
					ShowAlertBox(Resources.Localization.Resx.ChangeWasSuccessful, "Success", "");
					// A second query reloads the grid. Unlike LoadInitData, it accepts an empty
					// table, so deleting the last contract shows an empty grid rather than the old
					// rows.
					DataTable dt = TimeTrackLogic.Logic.DbMethods.getAllContracts();
					if (dt != null)
					{
						sessionDataTableCostCenter7 = dt;
						ASPxGridView1.DataSource = sessionDataTableCostCenter7;
						ASPxGridView1.DataBind();
					}
				}
				else
				{
					ShowAlertBox(Resources.Localization.Resx.Contract + " " + concat[1] + " " + Resources.Localization.Resx.NotBeenDeleted, "Error", "");
				}
			}
		}
		catch (Exception ex)
		{
			Shared.Log.Error("Error delete cost center: " + concat[0], ex);
			ShowAlertBox(Resources.Localization.Resx.Contract + " " + Resources.Localization.Resx.NotBeenDeleted, "Error", "");
		}
	}
	//---------------------------------------------------------------------
	protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
	{
		try
		{
			// The export uses the rows held for the grid, not a fresh query, so the file matches
			// what the page last loaded.
			if (sessionDataTableCostCenter7 != null && sessionDataTableCostCenter7.Rows.Count > 0)
			{
				// Builds the path site root\Downloads\Excel\localized
				// Contracts_yyyy-MM-dd_HHmmss.xlsx. The timestamp stops at seconds, so two exports
				// in the same second share a name and the later SaveAs overwrites the earlier
				// file.
				string myExcelFile = Server.MapPath("~");
				if (!myExcelFile.EndsWith("\\")) myExcelFile += "\\";
				string Dir = myExcelFile + "Downloads\\Excel";
				string FileName = Dir + "\\" + Resources.Localization.Resx.Contracts + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
				Shared.Log.Debug("FileName: " + FileName);
				//Create the workbook and worksheet
				using (XLWorkbook workbook = new XLWorkbook())
				{
					//Add a DataTable as a worksheet
					DataTable dt = new DataTable();
					// Only the name column is copied, under the localized Name header;
					// Worksheets.Add turns this DataTable into a sheet with that header row.
					dt.Columns.Add(Resources.Localization.Resx.Name, typeof(string));
					for (int i = 0; i < sessionDataTableCostCenter7.Rows.Count; i++)
					{
						dt.Rows.Add(sessionDataTableCostCenter7.Rows[i]["name"].ToString());
					}

					workbook.Worksheets.Add(dt, Resources.Localization.Resx.Contracts);
					workbook.Worksheet(1).Columns().AdjustToContents();

					workbook.SaveAs(FileName);
				}

				//Open Browser with downloaded File
				FileInfo fi = new FileInfo(FileName);
				if (fi.Exists)
				{
					// The URL mirrors the disk path under the portal base, so PortalUrl must end
					// with a slash and the Downloads folder must be served from the site root.
					string urlExportedFile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
					ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + urlExportedFile + "','_blank');", true);
				}
			}
		}
		catch (Exception ex)
		{
			// Failures are only logged; the user gets no alert and no window opens.
			Shared.Log.Error("", ex);
		}
	}
}
