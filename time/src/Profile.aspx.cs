/*
 * Lets a user create, edit or copy a role ("profile"): its name, description, a "see your data
 * only" flag and the set of functions it grants, shown as a flat tree of checkable nodes.
 * Page_Load reads the role to edit or copy from the query string, localizes the labels and, on the
 * first GET only, loads the role and function tables, writes a view audit, builds the tree and
 * fills the form. The save button checks that a name is present, then adds or changes the role.
 * SaveRoleFunctions writes a create or update audit and inserts one function-role link per checked
 * node. The page shares its state through the fields idRoles, idCopyRole, dtRoles, dtFunctions,
 * drRole and _functionsDataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic;
using time.track.logic.Resources;
using Localization = time.track.logic.Resources.Localization;

public partial class Profile : BasePage
{
	/// <summary>
	/// Function ids to link to the role. SaveRoleFunctions rebuilds it on each call from the tree's
	/// checked or indeterminate top-level nodes.
	/// </summary>
	List<string> _arraySettingsProfile;

	#region VIEW LOAD AND METHODS	
	protected void Page_Load(object sender, EventArgs e)
	{
		//Check if the user is logged if not redirect to login page
		if (TimeTrackLogic == null)
		{
			// Passes a reason key and the current path so the login page can report the expired
			// session and return here.
			RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
			return;
		}

		#region Get roles to update

		//Get the id from roles to edit
		try
		{
			// "-1" means no role was requested. The save handler treats it as "create a new role".
			idRoles = "-1";
			if (Request.QueryString["idRoles"] != null)
			{
				idRoles = Request.QueryString["idRoles"].ToString();
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("Error getting idRoles to add data to form: ", ex);
			idRoles = "-1";
		}

		#endregion

		#region Get roles to copy

		//Get the id from roles to copy
		try
		{
			idCopyRole = "-1";
			if (Request.QueryString["idCopy"] != null)
			{
				idCopyRole = Request.QueryString["idCopy"].ToString();
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("Error getting idCopy to add data to form: ", ex);
			idCopyRole = "-1";
		}

		#endregion
		loadResx();
		// Tables, the audit and the tree are set up only on the first GET. Postbacks rely on the
		// control state and shared fields that already exist.
		if (IsPostBack == false && IsCallback == false)
		{
			// Popular os dtDataTables
			dtRoles = TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles;
			dtFunctions = TimeTrackLogic.Logic.DbMethods.GetAllFunctions();

			#region Insert Data Audit

			// Each audit entry is stored in four languages. The "ViewPage" template is formatted
			// with the localized page name.
			string ptData = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Profile", "PT"));
			string enData = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Profile", "EN"));
			string frData = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Profile", "FR"));
			string esData = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Profile", "ES"));
			TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, ptData, enData, frData, esData, loggedIdUser, "Portal");

			#endregion
			//Remove from dtroles the role ESS
			DataRow[] dr = dtRoles.Select("idRoles = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d'");
			// Only the first matching row is removed, so that role is not offered here.
			if (dr.Length > 0)
			{
				dtRoles.Rows.Remove(dr[0]);
			}
			//Set labels text from profile
			ASPxLabel9.Text = "Profile";

			loadTreeProfile();
			// An explicit role id fills the form for editing.
			if (!(idRoles).Equals("-1"))
			{
				BindProfile(idRoles);
			}
			// Copy mode loads another role's data while idRoles stays "-1". Saving therefore
			// creates a new role whose name carries the " - Copy" suffix.
			if (!(idCopyRole).Equals("-1"))
			{
				BindProfile(idCopyRole);
				TextBoxName.Text = TextBoxName.Text + " - " + Localization.Resx.Copy;
			
			}
		}
	}

	private void loadResx()
	{
		//Set Language from selectCulture
		setLanguageFromSelect();

		// The labels are localized on every request, postbacks included, after the culture has
		// been set from the selector.
		Label28.Text = Localization.Resx.Profile;
		ASPxLabelname.Text = Localization.Resx.Name + ":";
		ASPxLabelDescription.Text = Localization.Resx.Description + ":";
		ASPxLabel9.Text = Localization.Resx.Profile + ":";
		ButtonAdd.Text = Localization.Resx.Save;
		ASPxButtonBack.Text = Localization.Resx.Return;
		ASPxCheckBoxOnlyIsData.Text = Localization.Resx.SeeYourDataOnly;
	}


	private void loadTreeProfile()
	{
		// The tree is rebuilt from scratch, so any check marks are lost until BindProfile sets
		// them again.
		ASPxTreeView1.Nodes.Clear();
		if (dtFunctions.Rows.Count > 0 && dtFunctions != null)
		{
			for (int i = 0; i < dtFunctions.Rows.Count; i++)
			{
				// Looks up a localized display name keyed by the function id. Rows with no
				// resource entry keep their database name.
				string result = Localization.Resx.ResourceManager.GetString(dtFunctions.Rows[i]["idFunctions"].ToString());
				if (result != "" && result != null)
					dtFunctions.Rows[i]["name"] = result;
			}
			// Sorting happens after localization, so the tree order follows the translated names.
			dtFunctions = Utils.OrderDataTable(dtFunctions, "name");
			for (int i = 0; i < dtFunctions.Rows.Count; i++)
			{
				TreeViewNode pNode = new TreeViewNode(dtFunctions.Rows[i]["name"].ToString(), dtFunctions.Rows[i]["idFunctions"].ToString());
				ASPxTreeView1.Nodes.Add(pNode);
			}
		}
	}

	/// <summary>
	/// Adds a child under pNode for every row whose name contains parent as a substring. For
	/// example, parent "Report" matches "Monthly Report". The parent text is inserted into the
	/// filter unescaped.
	/// </summary>
	public void PopulateTree(string parent, TreeViewNode pNode, DataTable dtDeps)
	{
		foreach (DataRow dr in dtDeps.Select("name like '%" + parent + "%'"))
		{
			string text = dr["name"].ToString();
			string name = dr["idFunctions"].ToString();


			TreeViewNode node = new TreeViewNode(text, name);
			pNode.Nodes.Add(node);
		}
	}

	#endregion

	#region VIEW EVENTS
	/// <summary>
	/// Changing the combo box only rebuilds the tree, which clears every check.
	/// </summary>
	protected void ASPxComboboxRoles_SelectedIndexChanged(object sender, EventArgs e)
	{
		loadTreeProfile();
	}

	protected void BindProfile(string idRoles)
	{
		// Single quotes are doubled so the id fits inside the quoted DataTable filter literal.
		drRole = dtRoles.Select(string.Format("idRoles = '{0}'", idRoles.Replace("'", "''")));
		if (drRole != null && drRole.Length > 0)
		{
			if (!(string.IsNullOrEmpty(drRole[0]["name"].ToString())))
				TextBoxName.Text = drRole[0]["name"].ToString();

			if (!(string.IsNullOrEmpty(drRole[0]["description"].ToString())))
				TextBoxDescription.Text = drRole[0]["description"].ToString();

			if (!(string.IsNullOrEmpty(drRole[0]["onlyIsData"].ToString())))
				ASPxCheckBoxOnlyIsData.Checked = Convert.ToBoolean(drRole[0]["onlyIsData"]);

			// The result of this block overrides the assignment just above. A blank flag becomes
			// -1, and then the box is ticked only for the employee role. For example, DBNull gives
			// "" and then -1, so the employee role is checked and any other role is unchecked. A
			// stored value uses Convert.ToBoolean.
			bool cB = false;
			int columnValue = -1;
			if (drRole[0]["onlyIsData"].ToString() != "")
				columnValue = Convert.ToInt32(drRole[0]["onlyIsData"]);
			if (columnValue == -1)
			{
				if (idRoles == Oids.oidRolesEmployee)
				{
					cB = true;
				}
			}
			else
				cB = Convert.ToBoolean(drRole[0]["onlyIsData"]);

			ASPxCheckBoxOnlyIsData.Checked = cB;
		}
		//These are the checked items in treelist
		_functionsDataTable = TimeTrackLogic.Logic.DbMethods.GetRoleFunctions(idRoles);

		// Ticks each childless top-level node whose Name equals a function id in the role's
		// function list. This comparison runs once per function per node.
		for (int i = 0; i < _functionsDataTable.Rows.Count; i++)
		{
			foreach (TreeViewNode node in ASPxTreeView1.Nodes)
			{
				if (node.Name.Equals(_functionsDataTable.Rows[i]["idFunctions"].ToString()) && node.Nodes.Count == 0)
				{
					node.Checked = true;
				}
			}
		}
	}
	#endregion

	#region EVENTS_CONTROLS
	protected void ButtonSaveProfile_Click(object sender, EventArgs e)
	{
		try
		{
			bool individualCheck = false;
			string mandatoryFieldsList = "";

			// Clears any earlier error highlight before validating again.
			TextBoxName.CssClass = "";

			//Set the field boreder
			if (TextBoxName.Text == "")
			{
				// Name is the only required field. Each missing field adds a line break and the
				// field name to the alert.
				mandatoryFieldsList = mandatoryFieldsList + "</br> - " + Localization.Resx.Name;
				TextBoxName.CssClass = "fieldBorderStyle";
				individualCheck = true;
			}

			if (individualCheck)
			{
				string tmpScript = "AlertWarning(\"<div class='alertFields' >" + Localization.Resx.RequiredFields + ":" + mandatoryFieldsList + "</div>\");";
				// The alert is sent as a startup script, and the save stops there.
				ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertWarning", tmpScript, true);
				return;
			}

			// Create path: addRoles returns the new id or "-1". Its result replaces idRoles, so
			// SaveRoleFunctions links the functions to the new role.
			if (idRoles == "-1")
			{
				idRoles = TimeTrackLogic.Logic.DbMethods.addRoles(TextBoxName.Text, TextBoxDescription.Text, true, true, ASPxCheckBoxOnlyIsData.Checked);
				if (idRoles != "-1")
				{
					SaveRoleFunctions(true);
					// The cached role list is reloaded so other pages see the change. The success
					// script redirects to the list after one second.
					TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles = TimeTrackLogic.Logic.DbMethods.getAllRoles();
					ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertSuccess", "AlertSuccess(\"<div>" + Localization.Resx.PermissionsAddedWithSuccess + "</div>\"); window.setTimeout(function () { window.location='ListProfile.aspx'; }, 1000); ", true);
				}
				else
				{
					ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + Localization.Resx.ErrorAddingNewPermissions + "</div>\");", true);
					time.track.utils.Shared.Log.Error(("Result not espected in inserting role: " + idRoles));
				}
			}
			else
			{
				// changeRoles returns -1 on failure. On failure no links are touched.
				if (TimeTrackLogic.Logic.DbMethods.changeRoles(idRoles, TextBoxName.Text, TextBoxDescription.Text, true, true, ASPxCheckBoxOnlyIsData.Checked) == -1)
				{
					ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + Localization.Resx.FailedToUpdatePermissions + "</div>\");", true);
				}
				else
				{
					// Every existing link is deleted before SaveRoleFunctions inserts the current
					// selection, so the stored set ends up equal to the checked nodes.
					TimeTrackLogic.Logic.DbMethods.DeleteFunctionsRolesByRole(idRoles);
					SaveRoleFunctions(false);
					TextBoxName.Text = null;
					TextBoxDescription.Text = null;
					TimeTrackLogic.Logic.Parameters.AllAuxTab.Roles = TimeTrackLogic.Logic.DbMethods.getAllRoles();
					ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertSuccess", "AlertSuccess(\"<div>" + Localization.Resx.PermissionSuccessfullyUpdated + "</div>\"); window.setTimeout(function () { window.location='ListProfile.aspx'; }, 1000); ", true);
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception in the save shows the update-failed alert, even on the create path.
			time.track.utils.Shared.Log.Error("Erro in updating role: " + ex);
			ScriptManager.RegisterStartupScript(this, this.GetType(), "AlertError", "AlertError(\"<div>" + Localization.Resx.FailedToUpdatePermissions + "</div>\");", true);
		}
	}

	private void SaveRoleFunctions(bool insert)
	{
		try
		{
			// On the create path, a node that is only indeterminate is linked to the role but not
			// listed in the audit text. Only fully checked nodes are listed.
			_arraySettingsProfile = new List<string>();
			if (insert)
			{
				string ptData = "";
				string enData = "";
				string frData = "";
				string esData = "";
				//only is data function
				if (ASPxCheckBoxOnlyIsData.Checked)
				{
					ptData = ptData + Shared.Rm_GetString("SeeYourDataOnly", "PT") + " ; ";
					enData = enData + Shared.Rm_GetString("SeeYourDataOnly", "EN") + " ; ";
					frData = frData + Shared.Rm_GetString("SeeYourDataOnly", "FR") + " ; ";
					esData = esData + Shared.Rm_GetString("SeeYourDataOnly", "ES") + " ; ";
				}

				foreach (TreeViewNode node in ASPxTreeView1.Nodes)
				{
					//parent node only appears when checked state has Indeterminate or Checked
					if (node.CheckState == CheckState.Checked | node.CheckState == CheckState.Indeterminate)
					{
						_arraySettingsProfile.Add(node.Name);
					}

					//checked nodes are listed in the audit
					if (node.Checked == true)
					{
						ptData = ptData + node.Text + " ; ";
						enData = enData + node.Text + " ; ";
						frData = frData + node.Text + " ; ";
						esData = esData + node.Text + " ; ";
					}
				}
				// The audit text is the "NewProfile" label followed by the name, the description
				// and the listed functions, with " ; " between them.
				string ptText = String.Format(Shared.Rm_GetString("NewProfile", "PT") + " {0}", TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + ptData);
				string enText = String.Format(Shared.Rm_GetString("NewProfile", "EN") + " {0}", TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + enData);
				string frText = String.Format(Shared.Rm_GetString("NewProfile", "FR") + " {0}", TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + frData);
				string esText = String.Format(Shared.Rm_GetString("NewProfile", "ES") + " {0}", TextBoxName.Text + " ; " + TextBoxDescription.Text + " ; " + esData);
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, ptText, enText, frText, esText, loggedIdUser, "Portal");
			}
			else
			{

				#region INSERT DATA AUDIT

				string ptCP = "";
				string enCP = "";
				string frCP = "";
				string esCP = "";
				foreach (TreeViewNode node in ASPxTreeView1.Nodes)
				{
					//parent node only appears when checked state has Indeterminate or Checked
					if (node.CheckState == CheckState.Checked | node.CheckState == CheckState.Indeterminate)
					{
						_arraySettingsProfile.Add(node.Name);
						//If it is new
						if (_functionsDataTable != null && _functionsDataTable.Select("idFunctions = '" + node.Name + "'").Length == 0)
						{
							ptCP = ptCP + String.Format(Shared.Rm_GetString("ChangedField", "PT"), node.Text, "False", "True");
							enCP = enCP + String.Format(Shared.Rm_GetString("ChangedField", "EN"), node.Text, "False", "True");
							frCP = frCP + String.Format(Shared.Rm_GetString("ChangedField", "FR"), node.Text, "False", "True");
							esCP = esCP + String.Format(Shared.Rm_GetString("ChangedField", "ES"), node.Text, "False", "True");
						}
					}
					else
					{
						//If it was removed
						if (_functionsDataTable != null && _functionsDataTable.Select("idFunctions = '" + node.Name + "'").Length > 0)
						{
							ptCP = ptCP + String.Format(Shared.Rm_GetString("ChangedField", "PT"), node.Text, "True", "False");
							enCP = enCP + String.Format(Shared.Rm_GetString("ChangedField", "EN"), node.Text, "True", "False");
							frCP = frCP + String.Format(Shared.Rm_GetString("ChangedField", "FR"), node.Text, "True", "False");
							esCP = esCP + String.Format(Shared.Rm_GetString("ChangedField", "ES"), node.Text, "True", "False");
						}
					}
				}

				// Compares the form with the role row loaded in BindProfile. If drRole is null,
				// this throws, and the catch below only logs the error.
				if (drRole[0]["name"].ToString() != TextBoxName.Text)
				{
					ptCP = ptCP + String.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("Name", "PT"), drRole[0]["name"].ToString(), TextBoxName.Text);
					enCP = enCP + String.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("Name", "EN"), drRole[0]["name"].ToString(), TextBoxName.Text);
					frCP = frCP + String.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("Name", "FR"), drRole[0]["name"].ToString(), TextBoxName.Text);
					esCP = esCP + String.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("Name", "ES"), drRole[0]["name"].ToString(), TextBoxName.Text);
				}

				if (drRole[0]["description"].ToString() != TextBoxDescription.Text)
				{
					ptCP = ptCP + String.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("Description", "PT"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
					enCP = enCP + String.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("Description", "EN"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
					frCP = frCP + String.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("Description", "FR"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
					esCP = esCP + String.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("Description", "ES"), drRole[0]["description"].ToString(), TextBoxDescription.Text);
				}

				// A null stored flag counts as false. The "before" value is still printed as the
				// raw column text.
				if ((drRole[0]["onlyIsData"] != DBNull.Value && Convert.ToBoolean(drRole[0]["onlyIsData"])) != ASPxCheckBoxOnlyIsData.Checked)
				{
					ptCP = ptCP + String.Format(Shared.Rm_GetString("ChangedField", "PT"), Shared.Rm_GetString("SeeYourDataOnly", "PT"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
					enCP = enCP + String.Format(Shared.Rm_GetString("ChangedField", "EN"), Shared.Rm_GetString("SeeYourDataOnly", "EN"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
					frCP = frCP + String.Format(Shared.Rm_GetString("ChangedField", "FR"), Shared.Rm_GetString("SeeYourDataOnly", "FR"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
					esCP = esCP + String.Format(Shared.Rm_GetString("ChangedField", "ES"), Shared.Rm_GetString("SeeYourDataOnly", "ES"), drRole[0]["onlyIsData"].ToString(), ASPxCheckBoxOnlyIsData.Checked.ToString());
				}


				// Every detected change is concatenated after the "ChangeProfile" label into one
				// update audit per language.
				string ptChange = String.Format(Shared.Rm_GetString("ChangeProfile", "PT") + " {0}", ptCP);
				string enChange = String.Format(Shared.Rm_GetString("ChangeProfile", "EN") + " {0}", enCP);
				string frChange = String.Format(Shared.Rm_GetString("ChangeProfile", "FR") + " {0}", frCP);
				string esChange = String.Format(Shared.Rm_GetString("ChangeProfile", "ES") + " {0}", esCP);
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, ptChange, enChange, frChange, esChange, loggedIdUser, "Portal");
				#endregion
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("", ex);
		}
		// This loop runs after the try/catch, so the links are inserted even when building the
		// audit failed.
		foreach (string item in _arraySettingsProfile)
		{
			TimeTrackLogic.Logic.DbMethods.AddFunctionsRoles(item.ToString(), idRoles);
		}
	}

	protected void ButtonBack_Click(object sender, EventArgs e)
	{
		// Leaves without saving and returns to the role list.
		Response.Redirect("~/Users/ListProfile.aspx");
	}

	#endregion
}
