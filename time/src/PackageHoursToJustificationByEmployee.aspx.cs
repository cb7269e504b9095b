/*
 * Lists package-hour entries awaiting employee justification and lets the user mark them as
 * justified or not justified. The entries come either from the employees ticked in a tree inside a
 * dropdown or, in own-data mode, from the logged-in employee alone. Page_Load checks the session,
 * the license and the user's permission, then binds the grid to the shared dtPackageHours table on
 * every request; GetTable refills that table when the user consults or after any change. The
 * per-row and bulk actions skip locked days and write the justification flag with the row's notes,
 * which exist only in memory until then. Each action writes a four-language audit entry and
 * reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web.Data;
using log4net;
using time.track.logic;
using Localization = time.track.logic.Resources.Localization;
using time.track.logic.Resources.Localization;

public partial class PackageHoursToJustificationByEmployee : BasePage
{
	/// <summary>
	/// The tree lives inside the ddNodes dropdown template, so Page_Load finds it there on first
	/// use instead of it being wired as a page field.
	/// </summary>
	private ASPxTreeList TreeDeps = null;

	protected Label lblAccountType;

	protected TextBox txtLName;

	protected RequiredFieldValidator rqLName;

	protected TextBox txtAddress1;

	protected RequiredFieldValidator rqAddress;

	protected Panel MainPanel;

	protected Panel GridPanel;

	protected System.Web.UI.WebControls.Image ImageTitle;

	protected Label Label28;

	protected UpdatePanel UpdatePanel1;

	protected ASPxLabel ASPxLabelDepartamento;

	protected ASPxDropDownEdit ddNodes;

	protected ASPxButton ASPxButton2;

	protected ASPxGridView ASPxGridView1;

	protected ASPxGridViewExporter gridExport;

	protected ImageButton ImageButtonXLS;

	protected Export btnExport;

	protected ASPxButton ASPxButtonApproveSelected;

	protected ASPxButton ASPxButtonDeleteSelected;

	protected string questionApprove = "";

	protected string questionDelete = "";
	/// <summary>
	/// Hides the base Master with a typed cast, which throws if the page's master is of a different
	/// type.
	/// </summary>
	public MasterPage Master => (MasterPage)base.Master;

	protected override void OnInit(EventArgs e)
	{
		// Load is wired before base.OnInit runs, so Page_Load is attached before the page raises
		// its Load event.
		InitializeComponent();
		base.OnInit(e);
	}

	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		base.Load += new System.EventHandler(Page_Load);
	}

	private void Page_Load(object sender, EventArgs e)
	{
		// A missing logic object means the session is gone, so the user is sent to login with the
		// current path and nothing else runs.
		if (TimeTrackLogic == null)
		{
			RedirectToLoginN("SessionExpired", base.Request.Url.LocalPath);
			return;
		}
		if (TreeDeps == null)
		{
			TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
		}
		// The tree is rebound on every request, before the license and permission checks, so its
		// nodes are present whenever GetTable reads the selection.
		TreeDeps.DataSource = dtDepartmentsEmployeesTree;
		TreeDeps.DataBind();
		loadLanguageResources();
		// The module license is only checked outside the cloud; a cloud install goes straight to
		// the permission check.
		if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModulePackageHours)
		{
			ShowAlertBox(Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
		}
		else if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalPackageHoursToJustificationByEmployee))
		{
			ShowAlertBox(Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
		}
		else
		{
			// The work in this block runs only on the first plain GET: it expands the tree, audits
			// the visit and resets the stored table.
			if (!base.IsCallback && !base.IsPostBack)
			{
				TreeDeps.ExpandAll();
				string text = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApprovePackageHours", "PT"));
				string text2 = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApprovePackageHours", "EN"));
				string text3 = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApprovePackageHours", "FR"));
				string text4 = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApprovePackageHours", "ES"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, text, text2, text3, text4, loggedIdUser, "Portal");
				// Both the session copy and the shared table start empty, so the grid stays blank
				// until a consult or own-data load fills them.
				Session["dt"] = null;
				// The table of this page's rows (BasePage.dtPackageHours) is shared with the other hour-bank page.
				dtPackageHours = null;
				// In own-data mode the department picker and consult button are hidden and the
				// employee's own rows are loaded at once.
				if (OnlyIsData)
				{
					ddNodes.Visible = false;
					ASPxLabelDepartamento.Visible = false;
					ASPxButton2.Visible = false;
					loadGrid();
				}
				CheckSelectedEmployeesTree(TreeDeps, ddNodes);
			}
			// This binding runs on every postback and callback, so grid actions such as selection
			// and editing work against the current dtPackageHours.
			ASPxGridView1.KeyFieldName = "idHoursPackageResume";
			ASPxGridView1.DataSource = dtPackageHours;
			ASPxGridView1.DataBind();
		}
	}

	/// <summary>
	/// Rebuilds dtPackageHours from the current selection, binds it to the grid and returns it. On
	/// an exception it logs the error and returns whatever the table holds at that point.
	/// </summary>
	private DataTable GetTable()
	{
		ListEmployeesSelected = new List<string>();
		if (dtPackageHours != null)
		{
			// Clearing rows keeps the old schema, and with zero rows the first selected employee's
			// result replaces the table below.
			dtPackageHours.Rows.Clear();
		}
		try
		{
			if (OnlyIsData)
			{
				dtPackageHours = GetEmployeePackageHoursToJustify(loggedIdEmployees);
			}
			else
			{
				// With nothing ticked, the cleared table is returned without rebinding the grid.
				if (TreeDeps.GetSelectedNodes().Count == 0)
				{
					ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
					return dtPackageHours;
				}
				foreach (TreeListNode selectedNode in TreeDeps.GetSelectedNodes())
				{
					// A selected key that is not in loggedEmployeeEmployees is skipped and does
					// not go into ListEmployeesSelected.
					DataRow[] array = loggedEmployeeEmployees.Select($"idEmployees = '{selectedNode.Key}'");
					if (array.Length == 0)
					{
						continue;
					}
					ListEmployeesSelected.Add(selectedNode.Key);
					DataTable dataTable = GetEmployeePackageHoursToJustify(selectedNode.Key);
					// The first employee whose result is non-empty supplies the table (a copy,
					// with its schema), and later employees are appended by ItemArray. This relies
					// on every call to GetEmployeePackageHoursToJustify returning the same columns in the same order.
					if (dtPackageHours == null || dtPackageHours.Rows.Count == 0)
					{
						dtPackageHours = dataTable.Copy();
						continue;
					}
					foreach (DataRow row in dataTable.Rows)
					{
						dtPackageHours.Rows.Add(row.ItemArray);
					}
				}
			}
			ASPxGridView1.DataSource = dtPackageHours;
			ASPxGridView1.KeyFieldName = "idHoursPackageResume";
			ASPxGridView1.DataBind();
			// An empty result after binding gives an info alert rather than a warning.
			if (dtPackageHours.Rows.Count == 0)
			{
				ShowAlertBox(string.Format(Localization.Resx.NoDataForEmployeesSelected, Localization.Resx.PackageHours), "Info", "");
			}
		}
		catch (Exception arg)
		{
			time.track.utils.Shared.Log.Error("GetTable erro:" + arg);
		}
		return dtPackageHours;
	}

	private DataTable GetEmployeePackageHoursToJustify(string idEmployee)
	{
		// Fetches one employee's entries from a fixed start date up to now and adds a string
		// column totalHours to the returned table.
		DataTable hoursPackageToJustificationByEmployee = TimeTrackLogic.Logic.DbMethods.GetHoursPackageToJustificationByEmployee(idEmployee, new DateTime(2010, 1, 1), DateTime.Now);
		hoursPackageToJustificationByEmployee.Columns.Add("totalHours", typeof(string));
		if (hoursPackageToJustificationByEmployee != null)
		{
			foreach (DataRow row in hoursPackageToJustificationByEmployee.Rows)
			{
				// The total column holds minutes; for example 1505 gives a TotalHours of about
				// 25.08.
				TimeSpan timeSpan = TimeSpan.FromMinutes(Convert.ToInt32(row["total"]));
				// The whole hours are truncated from the absolute TotalHours, and the minutes come
				// from the Minutes component, so 1505 becomes "25:05". Totals of 100 hours or more
				// print with more than two hour digits.
				row["totalHours"] = ((int)Math.Abs(timeSpan.TotalHours)).ToString("00") + ":" + Math.Abs(timeSpan.Minutes).ToString("00");
				// The hours and minutes are formatted without a sign, so negatives get it added here,
				// e.g. -90 minutes shows as "-01:30".
				if (timeSpan.TotalMinutes < 0.0)
				{
					row["totalHours"] = "-" + row["totalHours"];
				}
			}
		}
		return hoursPackageToJustificationByEmployee;
	}

	protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
	{
		// Both template buttons are looked up in the alterarEstado column before the row type is
		// checked.
		ImageButton imageButton = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar");
		ImageButton imageButton2 = (ImageButton)ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar");
		if (e.RowType != GridViewRowType.Data)
		{
			return;
		}
		if (imageButton == null || imageButton2 == null)
		{
			return;
		}
		// The confirm dialog's result is returned from onclick, so choosing Cancel stops the
		// postback.
		imageButton.Attributes.Add("onclick", "return confirm('" + Localization.Resx.YouWillApproveThePackageHoursDoYouWantToContinue + "');");
		imageButton2.Attributes.Add("onclick", "return confirm('" + Localization.Resx.YouWillRejectTheRequestOfPackageHoursIntendsToContinue + "');");
	}

	protected void ASPxComboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	protected void ASPxComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	protected void ASPxComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	protected void ASPxComboBoxEmployee_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	protected void ImageButtonDelete_Click(object sender, ImageClickEventArgs e)
	{
	}

	protected void ImageButtonEdit_Click(object sender, ImageClickEventArgs e)
	{
	}

	protected void ButtonNew_Click(object sender, EventArgs e)
	{
	}

	protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
	{
		// Every exported cell gets a white background and a 7-point Arial font, and group rows are
		// then shaded WhiteSmoke.
		e.BrickStyle.BackColor = Color.White;
		e.BrickStyle.Font = new Font("Arial", 7f);
		if (e.RowType == GridViewRowType.Group)
		{
			e.BrickStyle.BackColor = Color.WhiteSmoke;
			e.BrickStyle.ForeColor = Color.Black;
		}
	}

	/// <summary>
	/// Marks one entry as justified from its row button. The command argument is split on ';' into
	/// the entry id, employee id, date and, at index 4, the number used in the audit text.
	/// </summary>
	protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
	{
		try
		{
			string[] array = e.CommandArgument.ToString().Split(';');
			string text = array[0];
			string text2 = array[1];
			DateTime dateTime = Convert.ToDateTime(array[2]);
			// A change is refused if the day is locked, or if the entry is the user's own and the
			// day is locked for employees.
			if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(text2, dateTime) || (text2 == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(text2, dateTime)))
			{
				ShowAlertBox(Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
				return;
			}
			// The notes are taken from the in-memory table, so notes edited through RowUpdating
			// are saved with this update.
			DataRow[] array2 = dtPackageHours.Select("idHoursPackageResume = '" + text + "'");
			// If the id is not in the table no update is made, but the audit entry is still
			// written and the grid is still reloaded.
			if (array2 != null && array2.Length != 0)
			{
				TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeJustificationAndNotesByEmployee(text, justificationByEmployee: true, array2[0]["notesByEmployee"].ToString());
			}
			// Indexes 3 and 4 are read inside their own try, so a short command argument only
			// skips the audit and the grid still reloads.
			try
			{
				_ = array[3];
				string text3 = array[4];
				// Row-button audits format the date without the time, while the bulk buttons
				// include the time.
				string text4 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "PT"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text5 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "EN"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text6 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "FR"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text7 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "ES"), text3, dateTime.ToString("yyyy-MM-dd"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, text4, text5, text6, text7, loggedIdUser, "Portal");
			}
			catch (Exception ex)
			{
				time.track.utils.Shared.Log.Error("", ex);
			}
			loadGrid();
		}
		catch (Exception ex2)
		{
			time.track.utils.Shared.Log.Error("Error aprove package hours", ex2);
		}
	}

	/// <summary>
	/// Mirrors ButtonAprovar_Command, but it stores the justification flag as false and records the
	/// audit under the delete type.
	/// </summary>
	protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
	{
		try
		{
			string[] array = e.CommandArgument.ToString().Split(';');
			string text = array[0];
			string text2 = array[1];
			DateTime dateTime = Convert.ToDateTime(array[2]);
			if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(text2, dateTime) || (text2 == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(text2, dateTime)))
			{
				ShowAlertBox(Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
				return;
			}
			DataRow[] array2 = dtPackageHours.Select("idHoursPackageResume = '" + text + "'");
			if (array2 != null && array2.Length != 0)
			{
				TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeJustificationAndNotesByEmployee(text, justificationByEmployee: false, array2[0]["notesByEmployee"].ToString());
			}
			try
			{
				_ = array[3];
				string text3 = array[4];
				string text4 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "PT"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text5 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "EN"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text6 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "FR"), text3, dateTime.ToString("yyyy-MM-dd"));
				string text7 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "ES"), text3, dateTime.ToString("yyyy-MM-dd"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, text4, text5, text6, text7, loggedIdUser, "Portal");
			}
			catch (Exception ex)
			{
				time.track.utils.Shared.Log.Error("", ex);
			}
			loadGrid();
		}
		catch (Exception ex2)
		{
			time.track.utils.Shared.Log.Error("Error aprove package hours", ex2);
		}
	}

	protected void ASPxButtonConsult_Click(object sender, EventArgs e)
	{
		// The audit text includes ddNodes.Text, which is the dropdown's displayed selection.
		string tpLog = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("ApprovePackageHours", "PT"), ddNodes.Text);
		string tpLog2 = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("ApprovePackageHours", "EN"), ddNodes.Text);
		string tpLog3 = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("ApprovePackageHours", "FR"), ddNodes.Text);
		string tpLog4 = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("ApprovePackageHours", "ES"), ddNodes.Text);
		TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, tpLog, tpLog2, tpLog3, tpLog4, loggedIdUser, "Portal");
		loadGrid();
	}

	private void loadGrid()
	{
		// GetTable also rebinds the grid and replaces dtPackageHours, and the session copy
		// receives the same table.
		Session["dt"] = GetTable();
	}

	protected void ASPxButtonApproveSelected_Click(object sender, EventArgs e)
	{
		try
		{
			// Selection is read by key value, so only rows still present in dtPackageHours are
			// acted on.
			List<object> selectedFieldValues = ASPxGridView1.GetSelectedFieldValues(new string[1] { "idHoursPackageResume" });
			if (selectedFieldValues.Count == 0)
			{
				ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
				return;
			}
			foreach (object item in selectedFieldValues)
			{
				DataRow[] array = dtPackageHours.Select($"idHoursPackageResume = '{item}'");
				if (array.Length == 0)
				{
					continue;
				}
				string text = item.ToString();
				string text2 = array[0]["idEmployee"].ToString();
				// Without automatic approval a user cannot approve their own entries, and those
				// entries are skipped without any message.
				if (!AutomaticApproval && loggedIdEmployees == text2)
				{
					continue;
				}
				DateTime dateTime = Convert.ToDateTime(array[0]["date"]);
				if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(text2, dateTime) || (text2 == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(text2, dateTime)))
				{
					// A locked row shows an alert and the loop goes on to the remaining selected
					// rows, so one click can raise several alerts.
					ShowAlertBox(Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
					continue;
				}
				TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeJustificationAndNotesByEmployee(text, justificationByEmployee: true, array[0]["notesByEmployee"].ToString());
				string text3 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "PT"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text4 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "EN"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text5 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "FR"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text6 = string.Format(Shared.Rm_GetString("PackageHoursToJustificationByEmployeed", "ES"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, text3, text4, text5, text6, loggedIdUser, "Portal");
			}
			// The grid is reloaded once, after all selected rows are processed.
			loadGrid();
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("", ex);
		}
	}

	/// <summary>
	/// Bulk form of rejection; unlike bulk approval it does not skip the user's own entries.
	/// </summary>
	protected void ASPxButtonDeleteSelected_Click(object sender, EventArgs e)
	{
		try
		{
			List<object> selectedFieldValues = ASPxGridView1.GetSelectedFieldValues(new string[1] { "idHoursPackageResume" });
			if (selectedFieldValues.Count == 0)
			{
				ShowAlertBox(Localization.Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
				return;
			}
			foreach (object item in selectedFieldValues)
			{
				DataRow[] array = dtPackageHours.Select($"idHoursPackageResume = '{item}'");
				if (array.Length == 0)
				{
					continue;
				}
				string text = item.ToString();
				string text2 = array[0]["idEmployee"].ToString();
				DateTime dateTime = Convert.ToDateTime(array[0]["date"]);
				if (TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLocked(text2, dateTime) || (text2 == loggedIdEmployees && TimeTrackLogic.Logic.DbMethods.CheckIfDayIsLockedToEmployees(text2, dateTime)))
				{
					ShowAlertBox(Localization.Resx.ValidatedDayItIsNotPossibleToMakeChanges, "Warning", "");
					continue;
				}
				TimeTrackLogic.Logic.DbMethods.UpdateHoursPackageResumeJustificationAndNotesByEmployee(text, justificationByEmployee: false, array[0]["notesByEmployee"].ToString());
				string text3 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "PT"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text4 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "EN"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text5 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "FR"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				string text6 = string.Format(Shared.Rm_GetString("PackageHoursNotApproved", "ES"), array[0]["number"].ToString(), dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
				TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeDelete, text3, text4, text5, text6, loggedIdUser, "Portal");
			}
			loadGrid();
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("", ex);
		}
	}

	protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
	{
		try
		{
			// With no rows loaded the export does nothing.
			if (dtPackageHours == null || dtPackageHours.Rows.Count <= 0)
			{
				return;
			}
			string text = base.Server.MapPath("~");
			if (!text.EndsWith("\\"))
			{
				text += "\\";
			}
			// Files are written under Downloads\Excel in the application root, and that folder
			// also backs the download URL built below.
			string text2 = text + "Downloads\\Excel";
			// The file name carries a timestamp down to the second and a random suffix, so
			// repeated exports do not overwrite each other.
			string text3 = text2 + "\\" + Localization.Resx.ApprovePackageHours + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
			time.track.utils.Shared.Log.Debug("FileName: " + text3);
			using (XLWorkbook xLWorkbook = new XLWorkbook())
			{
				// A new table with localized headers and only string columns is exported, so raw
				// column names and other fields stay out of the workbook.
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(Localization.Resx.Number, typeof(string));
				dataTable.Columns.Add(Localization.Resx.Date, typeof(string));
				dataTable.Columns.Add(Localization.Resx.Employee, typeof(string));
				dataTable.Columns.Add(Localization.Resx.TotalMinutes, typeof(string));
				dataTable.Columns.Add(Localization.Resx.TotalInHours, typeof(string));
				for (int i = 0; i < dtPackageHours.Rows.Count; i++)
				{
					dataTable.Rows.Add(dtPackageHours.Rows[i]["number"].ToString(), dtPackageHours.Rows[i]["date"].ToString(), dtPackageHours.Rows[i]["name"].ToString(), dtPackageHours.Rows[i]["total"].ToString(), dtPackageHours.Rows[i]["totalHours"].ToString());
				}
				xLWorkbook.Worksheets.Add(dataTable, Localization.Resx.ApprovePackageHours);
				// Column widths are fitted to their content after the sheet is filled.
				xLWorkbook.Worksheet(1).Columns().AdjustToContents();
				xLWorkbook.SaveAs(text3);
			}
			FileInfo fileInfo = new FileInfo(text3);
			if (fileInfo.Exists)
			{
				// The URL is built from PortalUrl and the saved file's name, and a startup script
				// opens it in a new window.
				string script = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
				ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + script + "','_blank');", addScriptTags: true);
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("", ex);
		}
	}

	protected void ASPxGridView1_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
	{
		// The edit is cancelled so the grid writes nothing to its data source; only the notes in
		// dtPackageHours change.
		ASPxGridView1.CancelEdit();
		e.Cancel = true;
		for (int i = 0; i < dtPackageHours.Rows.Count; i++)
		{
			// e.Keys[0] is the grid's key field idHoursPackageResume, compared as text against
			// each row.
			if (dtPackageHours.Rows[i]["idHoursPackageResume"].ToString() == e.Keys[0].ToString())
			{
				dtPackageHours.Rows[i]["notesByEmployee"] = e.NewValues["notesByEmployee"];
				break;
			}
		}
	}

	protected void ASPxGridView1_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
	{
	}

	protected void ASPxGridView1_RowInserting(object sender, ASPxDataInsertingEventArgs e)
	{
	}

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxButton2.Text = Resx.Consult;
        ASPxButtonDeleteSelected.Text = Resx.DeleteSelected;
    }
}
