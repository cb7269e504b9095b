/*
 * Creates a contract or renames an existing one. The idContract query value selects the mode: if
 * it is absent, idContracts stays "-1" and a new contract is created, and any other value edits
 * that contract. Because the field starts at "-1" on every request, the mode is read from the URL
 * again on each postback. Page_Load checks the create or update right for that mode, audits the
 * view and, when editing, calls BindDetails to fill dtContractsDetails and the text box.
 * ButtonAdd_Click checks the name against the shared Parameters.AllAuxTab.Contracts list, saves,
 * refreshes that list and writes an audit that compares against dtContractsDetails.
 */
using System;
using System.Data;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using Resources = time.track.logic.Resources;
using Shared = time.track.utils.Shared;

public partial class AuxiliaryTables_ContractsDetails : BasePage
{
	#region Global Var
	/// <summary>
	/// "-1" marks a new contract; every branch that chooses between create and update compares
	/// against this exact string.
	/// </summary>
	public string idContracts = "-1";
	#endregion
	//---------------------------------------------------------------------
	protected void Page_Load(object sender, EventArgs e)
	{
		try
		{
			if (TimeTrackLogic == null)
			{
				RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
				return;
			}
			try
			{
				// An empty idContract= is taken as it is and is not "-1", so it selects edit mode.
				if (Request.QueryString["idContract"] != null)
				{
					idContracts = Request.QueryString["idContract"].ToString();
				}
			}
			catch (Exception ex)
			{
				Shared.Log.Error("Error getting idContracts to add data to form: ", ex);
				idContracts = "-1";
			}

			loadLanguageResources();

			// Creating needs the create right and editing needs the update right; holding one does
			// not grant the other.
			if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsCreate) && idContracts == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsUpdate) && idContracts != "-1"))
			{
				ShowAlertBox(Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
				return;
			}
			// On postbacks BindDetails does not run and the text box keeps its posted value, so
			// dtContractsDetails must still hold the row loaded on the first request for the
			// update audit to read.
			if (!IsCallback && !IsPostBack)
			{
				//add audit
				string TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Contracts", "PT"));
				string TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Contracts", "EN"));
				string TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Contracts", "FR"));
				string TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Contracts", "ES"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");
				//Save Log
				SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
				if (idContracts != "-1")
				{
					BindDetails(idContracts);
				}
			}
		}
		catch (Exception ex)
		{
			Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
			RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
		}
	}
	//---------------------------------------------------------------------
	private void BindDetails(string idContracts)
	{
		// Only the first row is used. No rows leaves the text box empty and writes no read audit.
		dtContractsDetails = TimeTrackLogic.Logic.DbMethods.getContractById(idContracts);
		if (dtContractsDetails != null && dtContractsDetails.Rows.Count > 0)
		{
			//add audit
			string TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "PT") + " {0}", dtContractsDetails.Rows[0]["name"].ToString());
			string TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "EN") + " {0}", dtContractsDetails.Rows[0]["name"].ToString());
			string TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "FR") + " {0}", dtContractsDetails.Rows[0]["name"].ToString());
			string TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("Contract", "ES") + " {0}", dtContractsDetails.Rows[0]["name"].ToString());
			TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");
			ASPxTextBox1.Text = dtContractsDetails.Rows[0]["name"].ToString();
		}
	}
	//---------------------------------------------------------------------
	private void loadLanguageResources()
	{
		setLanguageFromSelect();

		//load panel resources
		Label28.Text = Resources.Localization.Resx.Contracts;
		ASPxLabel1.Text = "*" + Resources.Localization.Resx.Name + ":";
		ButtonSave.Text = Resources.Localization.Resx.Save;
		ButtonBack.Text = Resources.Localization.Resx.Return;
	}
	//---------------------------------------------------------------------
	protected void ButtonAdd_Click(object sender, EventArgs e)
	{
		// Only an exactly empty string is rejected; a name made of spaces passes this check.
		if ((ASPxTextBox1.Text).CompareTo(string.Empty) == 0)
		{
			ShowAlertBox(Resources.Localization.Resx.PleaseFillOutTheFieldOfAssignmentName, "Error", "");
			return;
		}

		// The duplicate check uses the cached list, not the database; when that list is null or
		// empty the check is skipped and the save goes ahead.
		if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts != null && TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts.Rows.Count > 0)
		{
			if (idContracts == "-1")
			{
				// Single quotes are doubled for the Select filter, so Q'1 becomes name = 'Q''1'.
				DataRow[] ResultsCheck = TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts.Select(string.Format("name = '{0}'", ASPxTextBox1.Text.Replace("'", "''")));
				if (ResultsCheck != null && ResultsCheck.Length > 0)
				{
					ShowAlertBox(Resources.Localization.Resx.TheNameForThisContractAlreadyExists, "Warning", "");
					return;
				}
			}
			else
			{
				// When editing, the contract's own row is left out, so saving it with its current
				// name does not count as a duplicate.
				DataRow[] ResultsCheck = TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts.Select(string.Format("name = '{0}' AND idContract <> '{1}'", ASPxTextBox1.Text.Replace("'", "''"), idContracts.Replace("'", "''")));
				if (ResultsCheck != null && ResultsCheck.Length > 0)
				{
					ShowAlertBox(Resources.Localization.Resx.TheNameForThisContractAlreadyExists, "Warning", "");
					return;
				}
			}
		}

		if (idContracts == "-1")
		{
			// addContracts returns -1 on failure; any other value counts as added.
			if (TimeTrackLogic.Logic.DbMethods.addContracts(ASPxTextBox1.Text) != -1)
			{
				// Refreshing the cache right after the insert lets the next duplicate check see
				// the new name.
				TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts = TimeTrackLogic.Logic.DbMethods.getAllContracts();
				//addAudit
				string TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("NewContract", "PT") + " {0}", ASPxTextBox1.Text);
				string TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("NewContract", "EN") + " {0}", ASPxTextBox1.Text);
				string TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("NewContract", "FR") + " {0}", ASPxTextBox1.Text);
				string TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("NewContract", "ES") + " {0}", ASPxTextBox1.Text);
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");
				ShowAlertBox(Resources.Localization.Resx.DataSavedSuccessfully, "Success", "");

				// The box is cleared and idContracts stays "-1", so the page is ready to add
				// another contract.
				ASPxTextBox1.Text = "";
			}
			else
			{
				ShowAlertBox(Resources.Localization.Resx.ErrorAddingData, "Error", "");
			}
		}
		else
		{
			// Here 0 means success, whereas addContracts signals failure with -1.
			if (TimeTrackLogic.Logic.DbMethods.changeContracts(idContracts, ASPxTextBox1.Text) == 0)
			{
				TimeTrackLogic.Logic.Parameters.AllAuxTab.Contracts = TimeTrackLogic.Logic.DbMethods.getAllContracts();
				//add audit
				string TrailsPT = "";
				string LangAbbr = "PT";
				// Each language trail gets a ChangedField entry only when the name differs from
				// the value BindDetails loaded. For example, a rename from "A" to "B" gives the
				// Contract prefix followed by the field name and both values, while an unchanged
				// name leaves just the prefix.
				if ((dtContractsDetails.Rows[0]["name"].ToString()) != ASPxTextBox1.Text)
				{
					TrailsPT += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", LangAbbr), time.track.logic.Shared.Rm_GetString("Name", LangAbbr), dtContractsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				TrailsPT = string.Format(time.track.logic.Shared.Rm_GetString("Contract", LangAbbr) + " {0}", TrailsPT);

				string TrailsEN = "";
				LangAbbr = "EN";
				if ((dtContractsDetails.Rows[0]["name"].ToString()) != ASPxTextBox1.Text)
				{
					TrailsEN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", LangAbbr), time.track.logic.Shared.Rm_GetString("Name", LangAbbr), dtContractsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				TrailsEN = string.Format(time.track.logic.Shared.Rm_GetString("Contract", LangAbbr) + " {0}", TrailsEN);

				string TrailsFR = "";
				LangAbbr = "FR";
				if ((dtContractsDetails.Rows[0]["name"].ToString()) != ASPxTextBox1.Text)
				{
					TrailsFR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", LangAbbr), time.track.logic.Shared.Rm_GetString("Name", LangAbbr), dtContractsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				TrailsFR = string.Format(time.track.logic.Shared.Rm_GetString("Contract", LangAbbr) + " {0}", TrailsFR);

				string TrailsES = "";
				LangAbbr = "ES";
				if ((dtContractsDetails.Rows[0]["name"].ToString()) != ASPxTextBox1.Text)
				{
					TrailsES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", LangAbbr), time.track.logic.Shared.Rm_GetString("Name", LangAbbr), dtContractsDetails.Rows[0]["name"].ToString(), ASPxTextBox1.Text);
				}
				TrailsES = string.Format(time.track.logic.Shared.Rm_GetString("Contract", LangAbbr) + " {0}", TrailsES);

				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, TrailsPT, TrailsEN, TrailsFR, TrailsES, loggedIdUser, "Portal");

				// Passes Contracts.aspx as the alert's URL argument, where the create branch
				// passes an empty one.
				ShowAlertBox(Resources.Localization.Resx.ChangedWithASuccess, "Success", "Contracts.aspx");


			}
			else
			{
				ShowAlertBox(Resources.Localization.Resx.ErrorChangingTheData, "Error", "");
			}
		}
	}
	//---------------------------------------------------------------------
	protected void ButtonBack_Click(object sender, EventArgs e)
	{
		Page.Response.Redirect("~/AuxiliaryTables/Contracts.aspx");
	}
}
