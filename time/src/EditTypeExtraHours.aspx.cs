/*
 * Lets a user view and edit overtime types, either the company defaults or a per-country copy
 * chosen in a country combo box. Page_Load checks the session and the access right, writes an
 * audit entry on the first request and calls LoadInitData, which fills the combo and binds the
 * default types into the grid; later requests rebind the grid from dtTypeExtraHours. Grid edits
 * only change rows of that in-memory table, and ASPxButtonSave_Click writes them back through
 * DbMethods as a default update, a per-country update or a per-country insert. The country
 * handler, the save and the delete keep dtTypeExtraHours, hasCountryData and the delete button's
 * enabled state in step.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.utils;
using time.track.logic.Resources.Localization;
using System.Data;
using DevExpress.Web;
using DevExpress.Web.Data;
using ClosedXML.Excel;



public class Configurations_EditTypeExtraHours : BasePage
{
	/// <summary>
	/// Localized texts for a delete confirmation (question, confirm and cancel labels), filled by
	/// loadLanguageResources on every request.
	/// </summary>
	public string delete, yes, no;

	protected Panel MainPanel;
	protected System.Web.UI.WebControls.Image ImageTitle;
	protected Label Label28;
	protected UpdatePanel UpdatePanel1;
	protected ASPxLabel ASPxLabelCountry;
	protected ASPxComboBox ASPxComboBoxCountry;
	protected ASPxButton ASPxButtonSave;
	protected ASPxButton ASPxButtonDelete;
	protected ASPxGridView ASPxGridView1;
	protected ImageButton ImageButtonXLS;
	protected Export btnExport;

	protected void Page_Load(object sender, EventArgs e)
	{
		try
		{
			// Without a TimeTrackLogic instance the page cannot work, so the user is sent to login
			// with the current path to come back to.
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
				return;
			}

			// Language is set before the access check, so the alert text below is read after
			// setLanguageFromSelect has run.
			loadLanguageResources();

			if (!UserFunctions.Contains("6ed1555a-481d-41e7-aee1-a5eea3c4b203"))     // Editar tipo de horas extras
			{
				ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
				return;
			}

			// Auditing, logging and the initial load happen only on the first GET, not on
			// postbacks or grid callbacks.
			if (!IsCallback && !(IsPostBack))
			{
				string message_pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Search", "PT") + " " + time.track.logic.Shared.Rm_GetString("OvertimesType", "PT"));
				string message_en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Search", "EN") + " " + time.track.logic.Shared.Rm_GetString("OvertimesType", "EN"));
				string message_fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Search", "FR") + " " + time.track.logic.Shared.Rm_GetString("OvertimesType", "FR"));
				string message_es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Search", "ES") + " " + time.track.logic.Shared.Rm_GetString("OvertimesType", "ES"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, message_pt, message_en, message_fr, message_es, loggedIdUser, "Portal");           // 4a6e396f-1d89-4f5d-b315-097aa408b859 - ViewPage

				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
				LoadInitData();
			}

			// On later requests the grid is rebound to the current in-memory table, so paging and
			// edit callbacks work on the rows as already edited rather than on fresh database
			// values.
			if (IsCallback || IsPostBack)
			{
				if (dtTypeExtraHours != null)
				{
					ASPxGridView1.DataSource = dtTypeExtraHours;
					ASPxGridView1.DataBind();
				}
			}
		}
		catch (Exception ex)
		{
			// In cloud mode the AccountID is left-aligned and padded to 20 characters before the
			// message, e.g. a 3-character id gets 17 trailing spaces; any error ends in a login
			// redirect.
			time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
			RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
		}
	}

	void loadLanguageResources()
	{
		// TimeTrack
		setLanguageFromSelect();

		Label28.Text = Resx.OvertimesType;
		ASPxButtonSave.Text = Resx.Save;


		// Check Columns
		for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
		{
			// Columns are matched by exact type name, so a column of a derived type (for example a
			// spin edit column) gets no localized caption here.
			if (ASPxGridView1.Columns[i].GetType().Name == "GridViewDataTextColumn")
			{
				if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("code"))
				{
					ASPxGridView1.Columns[i].Caption = Resx.Code;
				}

				if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("description"))
				{
					ASPxGridView1.Columns[i].Caption = Resx.Description;
				}

				if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("factor"))
				{
					ASPxGridView1.Columns[i].Caption = Resx.Factor;
				}
				if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("numberHours"))
				{
					ASPxGridView1.Columns[i].Caption = Resx.NumberHours;
				}
			} else if (ASPxGridView1.Columns[i].GetType().Name == "GridViewCommandColumn" && ((GridViewCommandColumn)ASPxGridView1.Columns[i]).Caption.Equals("Editar"))
			{
				ASPxGridView1.Columns[i].Caption = Resx.Edit;
			}
		}

		// Check Texts
		ASPxGridView1.SettingsPager.Summary.Text = Resx.NoDataForPages;
		ASPxGridView1.SettingsText.GroupPanel = Resx.GroupColumns;
		ASPxGridView1.SettingsText.EmptyDataRow = Resx.NoData;
		ASPxGridView1.SettingsLoadingPanel.Text = Resx.Refresh;
		ASPxGridView1.SettingsPager.AllButton.Text = Resx.AllF;
		ASPxGridView1.SettingsPager.Summary.AllPagesText = Resx.Page02Records;
		// This assignment comes after the earlier one to Summary.Text, so this is the text that
		// remains.
		ASPxGridView1.SettingsPager.Summary.Text = Resx.Page02Records;
		ASPxGridView1.SettingsPager.NextPageButton.Text = Resx.Next;
		ASPxGridView1.SettingsPager.PrevPageButton.Text = Resx.Previous;
		ASPxGridView1.SettingsText.CommandBatchEditUpdate = Resx.Save;
		ASPxGridView1.SettingsText.CommandBatchEditCancel = Resx.Cancel;

		delete = Resx.DeleteQuestion;
		yes = Resx.Confirm;
		no = Resx.Cancel;
	}

	private void LoadInitData()
	{
		dtCountries = TimeTrackLogic.Logic.DbMethods.getAllCountries();
		// Select returns an empty array when no row matches, so the Length test is what decides
		// whether a row is renamed.
		DataRow[] foundRows = dtCountries.Select("idCountry = '45eebe60-f844-40e1-92d5-c1cc1527b450'");
		if (foundRows != null && foundRows.Length > 0)
		{
			// Only the in-memory country table is renamed for display; nothing is written back.
			foundRows[0]["name"] = Resx.Default;
		}

		hasCountryData = false;
		ASPxComboBoxCountry.Items.Clear();
		ASPxComboBoxCountry.DataSource = dtCountries;
		ASPxComboBoxCountry.ValueField = "idCountry";
		ASPxComboBoxCountry.TextField = "name";
		ASPxComboBoxCountry.DataBind();

		// The value is set after DataBind so the matching item already exists in the combo.
		ASPxComboBoxCountry.Value = Oids.oidCountry;
		dtTypeExtraHours = TimeTrackLogic.Logic.DbMethods.GetAllTypeExtraHours();


		ASPxGridView1.DataSource = dtTypeExtraHours;
		ASPxGridView1.DataBind();

		// The default values are shown first, and there is no per-country data to delete for them.
		ASPxButtonDelete.Enabled = false;
	}

	protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
	{
		try
		{
			// Nothing is exported, and no message is shown, when the table is null or empty.
			if (dtTypeExtraHours != null && dtTypeExtraHours.Rows.Count > 0)
			{
				string rootPath = Server.MapPath("~");
				// A trailing backslash is added only if missing, so the directory is always
				// Downloads\Excel directly under the site root.
				if (!rootPath.EndsWith(@"\")) { rootPath = rootPath + @"\"; }
				string dirPath = rootPath + @"Downloads\Excel";
				string fileName = dirPath + @"\" + Resx.TypesOfOvertime + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

				time.track.utils.Shared.Log.Debug("FileName: " + fileName);

				using (XLWorkbook workbook = new XLWorkbook())
				{
				// A separate all-string table is built so the sheet gets localized headers and
				// only these four columns, in this order.
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(Resx.Code, typeof(string));
				dataTable.Columns.Add(Resx.Description, typeof(string));
				dataTable.Columns.Add(Resx.Factor, typeof(string));
				dataTable.Columns.Add(Resx.NumberHours, typeof(string));

				for (int i = 0; i < dtTypeExtraHours.Rows.Count; i++)
				{
					dataTable.Rows.Add(dtTypeExtraHours.Rows[i]["code"].ToString(),
					                   dtTypeExtraHours.Rows[i]["description"].ToString(),   // Descrição
					                   dtTypeExtraHours.Rows[i]["factor"].ToString(),        // Factor
					                   dtTypeExtraHours.Rows[i]["numberHours"].ToString());  // Number Hours
				}

				workbook.Worksheets.Add(dataTable, Resx.TypesOfOvertime);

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

	protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
	{
		// The grid's own update is cancelled and edit mode closed; the change is kept only in
		// dtTypeExtraHours until the Save button writes it.
		ASPxGridView1.CancelEdit();
		e.Cancel = true;

		// The row is found by its idTypeExtraHours key; if none matches, the edit is silently
		// dropped.
		DataRow[] foundRows = dtTypeExtraHours.Select(string.Format("idTypeExtraHours = '{0}'", e.Keys["idTypeExtraHours"].ToString()));
		if (foundRows.Length > 0)
		{
			// Only code, factor and number of hours are copied; description stays as loaded.
			foundRows[0]["code"] = e.NewValues["code"];
			foundRows[0]["factor"] = e.NewValues["factor"];
			foundRows[0]["numberHours"] = e.NewValues["numberHours"];
		}
	}

	protected void ASPxButtonSave_Click(object sender, EventArgs e)
	{
		// For the default country the default types are updated; otherwise hasCountryData chooses
		// between updating the country's own rows and creating them from the defaults shown.
		if (ASPxComboBoxCountry.Value.ToString() == Oids.oidCountry)
		{
			for (int i = 0; i < dtTypeExtraHours.Rows.Count; i++)
			{
				// Here only a zero result counts as success, while the per-country calls below
				// accept any non-negative result; numberHours must convert to an Int32.
				if (TimeTrackLogic.Logic.DbMethods.ChangeTypeExtraHours(dtTypeExtraHours.Rows[i]["idTypeExtraHours"].ToString(), dtTypeExtraHours.Rows[i]["code"].ToString(), dtTypeExtraHours.Rows[i]["factor"].ToString(), Convert.ToInt32(dtTypeExtraHours.Rows[i]["numberHours"])) != 0)
				{
					// The value from the row's second column is appended to the failure text; rows
					// saved before the failing one stay saved and the loop stops.
					ShowAlertBox(Resx.FailedToChangeTheTypesOfExtraHours + dtTypeExtraHours.Rows[i][1].ToString() + ")!", "Error", "");
					return;
				}
			}
		} else
		{
			// hasCountryData is true only when the grid shows rows read for the selected country,
			// which carry idTypeExtraHoursByCountry.
			if (hasCountryData)
			{
				for (int i = 0; i < dtTypeExtraHours.Rows.Count; i++)
				{
					if (TimeTrackLogic.Logic.DbMethods.ChangeTypeExtraHoursByCountry(dtTypeExtraHours.Rows[i]["idTypeExtraHoursByCountry"].ToString(), dtTypeExtraHours.Rows[i]["code"].ToString(), dtTypeExtraHours.Rows[i]["factor"].ToString(), Convert.ToInt32(dtTypeExtraHours.Rows[i]["numberHours"])) < 0)
					{
						ShowAlertBox(Resx.FailedToChangeTheTypesOfExtraHours + dtTypeExtraHours.Rows[i][1].ToString() + ")!", "Error", "");
						return;
					}
				}
			} else
			{
				
				// The grid holds the default rows here, so each one is inserted for the selected
				// country with its default id, description and the edited values.
				for (int i = 0; i < dtTypeExtraHours.Rows.Count; i++)
				{
					if (TimeTrackLogic.Logic.DbMethods.AddTypeExtraHoursByCountry(dtTypeExtraHours.Rows[i]["idTypeExtraHours"].ToString(), ASPxComboBoxCountry.Value.ToString(), 
						                                                          dtTypeExtraHours.Rows[i]["code"].ToString(), dtTypeExtraHours.Rows[i]["description"].ToString(),
						                                                          dtTypeExtraHours.Rows[i]["factor"].ToString(), Convert.ToInt32(dtTypeExtraHours.Rows[i]["numberHours"])) < 0)
					{
						ShowAlertBox(Resx.FailedToChangeTheTypesOfExtraHours + dtTypeExtraHours.Rows[i][1].ToString() + ")!", "Error", "");
						return;
					}
				}

				// After inserting, the table is reloaded as per-country rows and hasCountryData
				// set, so the next save takes the update branch and delete becomes available.
				dtTypeExtraHours = TimeTrackLogic.Logic.DbMethods.GetTypeExtraHoursByCountry(ASPxComboBoxCountry.Value.ToString());
				hasCountryData = true;
				ASPxButtonDelete.Enabled = true;

				ASPxGridView1.DataSource = dtTypeExtraHours;
				ASPxGridView1.DataBind();
			}
		}

		// Reached only when every row was saved without failure.
		ShowAlertBox(Resx.DataSavedSuccessfully, "Success", "");
	}

	protected void ASPxComboBoxCountry_ValueChanged(object sender, EventArgs e)
	{
		if (ASPxComboBoxCountry.Value.ToString() == Oids.oidCountry)          // Valores Default da Empresa
		{
			dtTypeExtraHours = TimeTrackLogic.Logic.DbMethods.GetAllTypeExtraHours();
			hasCountryData = false;
			ASPxButtonDelete.Enabled = false;
		} else
		{
			dtTypeExtraHours = TimeTrackLogic.Logic.DbMethods.GetTypeExtraHoursByCountry(ASPxComboBoxCountry.Value.ToString());
			// A country with no rows of its own shows the defaults with hasCountryData false, so
			// saving will create that country's rows from them.
			if (dtTypeExtraHours.Rows.Count == 0)
			{
				hasCountryData = false;
				dtTypeExtraHours = TimeTrackLogic.Logic.DbMethods.GetAllTypeExtraHours();
				ASPxButtonDelete.Enabled = false;
			} else
			{
				hasCountryData = true;
				ASPxButtonDelete.Enabled = true;
			}
		}

		ASPxGridView1.DataSource = dtTypeExtraHours;
		ASPxGridView1.DataBind();
	}

	protected void ASPxButtonDelete_Click(object sender, EventArgs e)
	{
		// Removes every per-country row for the selected country; any non-negative result counts
		// as success.
		if (TimeTrackLogic.Logic.DbMethods.DeleteTypeExtraHoursByCountry(ASPxComboBoxCountry.Value.ToString()) >= 0)
		{
			ShowAlertBox(Resx.DataSuccessfullyDeleted, "Success", "");
			// Reloading resets the combo to the default country and the grid to the default types.
			LoadInitData();
		}
		else
		{
			ShowAlertBox(Resx.ErrorToDeletData, "Error", "");
		}
	}
}
