/*
 * Lists the work-resume days of the chosen employees within a date range and lets the user approve
 * or reject the drive hours of each day. The grid's rows live in dtApproveDriveHour, which
 * InitData empties and reshapes and GetTable refills from the data layer. Page_Load rebinds the
 * grid to that table on every request, so the table must already hold the current rows. The
 * department tree inside the ddNodes dropdown supplies the employees, unless OnlyIsData limits the
 * page to the logged employee. The approve and reject buttons save the flag, may recalculate that
 * day, and then rerun GetTable so the grid shows the new state.
 */
using DataLayer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Security.Principal;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using System.IO;
using time.track.logic.Resources.Localization;
using time.track.utils;
using ClosedXML.Excel;
using ClosedXML;
using time.track.logic;
using Shared = time.track.logic.Shared;
using DevExpress.Web.ASPxTreeList;
using Utils = time.track.logic.Utils;

public class ApproveDriveHour : BasePage
{
	protected System.Web.UI.WebControls.Label lblAccountType;
	protected System.Web.UI.WebControls.TextBox txtLName;
	protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
	protected System.Web.UI.WebControls.TextBox txtAddress1;
	protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
	/// <summary>
	/// No markup field fills this; Page_Load finds it inside the ddNodes dropdown template on each
	/// request, before any handler reads it.
	/// </summary>
	private ASPxTreeList TreeDeps;
	protected System.Web.UI.WebControls.Panel MainPanel;
	protected System.Web.UI.WebControls.Panel GridPanel;
	protected System.Web.UI.WebControls.Image ImageTitle;
	protected System.Web.UI.WebControls.Label ASPxLabel2;
	protected System.Web.UI.UpdatePanel UpdatePanel1;
	protected DevExpress.Web.ASPxLabel ASPxLabel3;
	protected DevExpress.Web.ASPxDropDownEdit ddNodes;
	protected DevExpress.Web.ASPxLabel ASPxLabelFilter;
	protected DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
	protected DevExpress.Web.ASPxLabel ASPxLabel000;
	protected DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
	protected DevExpress.Web.ASPxLabel ASPxLabel1;
	protected DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
	protected DevExpress.Web.ASPxButton ASPxButtonConsult;
	protected DevExpress.Web.ASPxGridView ASPxGridView1;
	protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;
	protected Export btnExport;
	protected string textHours = "Horas";

	protected override void OnInit(EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		base.OnInit(e);
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.Load += new System.EventHandler(this.Page_Load);
	}

	private void Page_Load(object sender, System.EventArgs e)
	{
		// A null TimeTrackLogic means there is no session logic; the user is sent to login with
		// this page's path, and nothing else runs.
		if (TimeTrackLogic == null)
		{
			RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
			return;
		}

		loadLanguageResources();

		//Permissões de acesso a página
		if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApproveDriveHour))
		{
			ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
			return;
		}

		// The tree sits in the dropdown's template, so it is found by ID; it is rebound on every
		// request, not only on the first one.
		if (TreeDeps == null)
			TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

		TreeDeps.DataSource = dtDepartmentsEmployeesTree;
		TreeDeps.DataBind();

		//verifica se é um post, ou é a primeira vez que entra na página
		if (!IsCallback && !IsPostBack)
		{
			TreeDeps.ExpandAll();
			//Faz a verifica de quem é o nó selecionado da arvore -> TreeD
			CheckSelectedEmployeesTree(TreeDeps, ddNodes);

			// The audit entry is written in four languages, each built from the ViewPage format
			// with the page title as its argument.
			string descriptionPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApproveDrivingTime", "PT"));
			string descriptionEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApproveDrivingTime", "EN"));
			string descriptionFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApproveDrivingTime", "FR"));
			string descriptionES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApproveDrivingTime", "ES"));
			TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
				descriptionPT, descriptionEN, descriptionFR, descriptionES, loggedIdUser, "Portal");
			SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

			// Clearing the table and calling InitData leaves an empty, shaped table, so the first
			// render shows an empty grid until Consult is pressed; the date pickers start from the
			// remembered filter dates.
			dtApproveDriveHour = null;
			ASPxDateEdit1.Date = StartDateFilters;
			ASPxDateEdit2.Date = EndDateFilters;

			InitData();
		}

		// This runs on postbacks as well, so paging and the row template buttons work on the rows
		// stored by the last GetTable.
		ASPxGridView1.KeyFieldName = "idWorkResume";
		ASPxGridView1.DataSource = dtApproveDriveHour;
		ASPxGridView1.DataBind();
	}

	/// <summary>
	/// Rebuilds dtApproveDriveHour from the picked dates and employees. It stores the dates back
	/// into StartDateFilters and EndDateFilters, builds a quoted id list, and then fills the table
	/// with either all work resumes or only those that contain a drive movement.
	/// </summary>
	private void GetTable()
	{
		//Aqui faz a verificação se é os dados page ou o approve drive hour page
		InitData();
		StartDateFilters = ASPxDateEdit1.Date;
		EndDateFilters = ASPxDateEdit2.Date;

		ListEmployeesSelected = new List<string>();
		string strIds = "";
        // With OnlyIsData only the logged employee is queried; otherwise at least one tree node
        // must be selected.
        if (OnlyIsData)
	        strIds = $"'{loggedIdEmployees}'";
        else
        {
	        if (TreeDeps.GetSelectedNodes().Count == 0)
	        {
		        ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
		        return;
	        }
	        //Faz a verificação da permissão sobre cada empregado que está selcionado no nó
			foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
	        {
				// Nodes whose key is not in loggedEmployeeEmployees are skipped. For example, keys
				// A and B with only A allowed give strIds "'A'", and both allowed give "'A', 'B'".
				if (loggedEmployeeEmployees.Select($"idEmployees = '{node.Key}'").Length == 0)
					continue;
				{
					ListEmployeesSelected.Add(node.Key);
					strIds += strIds == "" ? $"'{node.Key}'" : $", '{node.Key}'";
				}
			}
        }
		
		DataLayer.DataLayer dl = TimeTrackLogic.Logic.DbMethods;
		// The end is moved to the last second of the end day: an end date of day D becomes D
		// 23:59:59, so the whole day is included.
		DataTable table = dl.GetWorkResume(ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1), "", strIds,
			false, false, false, false, false, false);
		
		// Option 0 shows every work resume; Copy replaces the InitData table, so the query result
		// must carry the columns that the grid, the export and the approve handlers read.
		if (Convert.ToInt32(ASPxRadioButtonList.Value) == 0)
			dtApproveDriveHour = table.Copy();
		else
		{
			// Any other option keeps only work resumes that contain a drive movement. Each
			// movement is matched to a resume of the same employee whose startOfDay and endOfDay
			// strictly surround its time, and the first match is used. A resume already added is
			// skipped, so three movements on one day give one row.
			foreach (DataRow row in dl.GetDriveMovements(strIds, ASPxDateEdit1.Date.Date, ASPxDateEdit2.Date.Date.AddDays(1).AddSeconds(-1)).Rows)
			{
				DateTime movDateTime = Convert.ToDateTime(row["date"]);
				DataRow[] findWR = table.Select($"idEmployees = '{row["idEmployees"]}' AND " +
				                                $"startOfDay < '{Utils.DateTimeToString(movDateTime)}' AND endOfDay > '{Utils.DateTimeToString(movDateTime)}'");

				if (findWR != null && findWR.Length > 0 &&
				    dtApproveDriveHour.Select($"idWorkResume = '{findWR[0]["idWorkResume"]}'").Length == 0)
				{
					// Values are added by position, so their order must match the seven columns
					// defined in InitData.
					dtApproveDriveHour.Rows.Add(
						findWR[0]["idWorkResume"].ToString(),
						findWR[0]["idEmployees"].ToString(),
						findWR[0]["number"].ToString(),
						findWR[0]["emplName"].ToString(),
						findWR[0]["depName"].ToString(),
						Convert.ToDateTime(findWR[0]["date"]),
						Convert.ToBoolean(findWR[0]["driveHour"])
					);
				}
			}
		}

		if (dtApproveDriveHour.Rows.Count == 0)
			ShowAlertBox(Resx.DontExistDataForSelectedEmployeesAndInterval, "Info", "");

		ASPxGridView1.DataSource = dtApproveDriveHour;
		ASPxGridView1.KeyFieldName = "idWorkResume";
		ASPxGridView1.DataBind();
	}

	/// <summary>
	/// Gives dtApproveDriveHour its seven-column shape with no rows; GetTable depends on this
	/// column order when it adds rows by position. With OnlyIsData the tree, its dropdown and its
	/// label are hidden, because the employee is fixed.
	/// </summary>
	private void InitData()
	{
		dtApproveDriveHour = new DataTable();
		dtApproveDriveHour.Columns.Add("idWorkResume", typeof(string));
		dtApproveDriveHour.Columns.Add("idEmployees", typeof(string));
		dtApproveDriveHour.Columns.Add("number", typeof(string));
		dtApproveDriveHour.Columns.Add("emplName", typeof(string));
		dtApproveDriveHour.Columns.Add("depName", typeof(string));
		dtApproveDriveHour.Columns.Add("date", typeof(DateTime));
        dtApproveDriveHour.Columns.Add("driveHour", typeof(bool));

        // No caso da página de data estar desativada
        if (OnlyIsData)
        {
	        TreeDeps.Enabled = false;
	        TreeDeps.Visible = false;
	        ASPxLabel3.Visible = false;
	        ddNodes.Visible = false;
        }
	}

	protected void gridExport_RenderBrick(object sender,
		DevExpress.Web.ASPxGridViewExportRenderingEventArgs e)
	{
		// Exported cells use 6-point Verdana.
		e.BrickStyle.Font = new System.Drawing.Font(new FontFamily("Verdana"), 6f);
	}

	/// <summary>
	/// For each data row, shows either the approved image with a reject button or the not-approved
	/// image with an approve button, chosen by the row's driveHour. All four controls are hidden
	/// first, so only the matching pair appears. Errors, such as a template control that is not
	/// found, are only logged.
	/// </summary>
	protected void ASPxGridView1_HtmlRowCreated(object sender, ASPxGridViewTableRowEventArgs e)
	{
        try
		{
	        if (e.RowType != GridViewRowType.Data)
		        return;
			
	        var dataGrid = sender as ASPxGridView;
			System.Web.UI.WebControls.Image imageNotApproved = dataGrid.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)null, "ImageNotApproved") as System.Web.UI.WebControls.Image;
			System.Web.UI.WebControls.Image imageApproved = dataGrid.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)null, "ImageApproved") as System.Web.UI.WebControls.Image;
			System.Web.UI.WebControls.ImageButton buttonApprove = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonAprovar") as System.Web.UI.WebControls.ImageButton;
			System.Web.UI.WebControls.ImageButton buttonReject = ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, (GridViewDataColumn)ASPxGridView1.Columns["alterarEstado"], "ButtonRecusar") as System.Web.UI.WebControls.ImageButton;

			imageNotApproved.Visible = false;
			imageApproved.Visible = false;
			buttonApprove.Visible = false;
			buttonReject.Visible = false;

			if (e.RowType != GridViewRowType.Data)
				return;

			if (Convert.ToBoolean(e.GetValue("driveHour")))
			{
				imageApproved.Visible = true;
				buttonReject.Visible = true;
			}
			else
			{
				buttonApprove.Visible = true;
				imageNotApproved.Visible = true;
			}
		}
		catch (Exception ex)
		{
			time.track.utils.Shared.Log.Error("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
		}
	}

	protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
	    // A start and end on the same day is accepted; only a start later than the end is refused.
	    if (ASPxDateEdit1.Date > ASPxDateEdit2.Date)
	    {
		    ShowAlertBox(Resx.TheStartDateMayNotExceedTheEndDate, "Error", "");
		    return;
	    }

        GetTable();
    }

       	/// <summary>
       	/// Writes the current rows to an xlsx file in the site's Downloads\Excel folder, named
       	/// after the localized title plus a yyyy-MM-dd_HHmmss timestamp, then opens it in a new
       	/// browser window through PortalUrl. Nothing happens when the table is empty, and errors
       	/// are only logged.
       	/// </summary>
       	protected void ImageButtonXLS_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if (dtApproveDriveHour != null && dtApproveDriveHour.Rows.Count > 0)
				{
					string path = (Server.MapPath("~"));
					if (!path.EndsWith("\\"))
						path += "\\";

					string pathFile = path + "Downloads\\Excel";
					string fileName = pathFile + "\\" + Resx.ApproveDrivingTime + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

					time.track.utils.Shared.Log.Debug("FileName: " + fileName);

					var wb = new XLWorkbook();

					DataTable export = new DataTable();

					// Headers are localized, and the id columns are left out of the export.
					export.Columns.Add(Resx.Number, typeof(string));
					export.Columns.Add(Resx.Name, typeof(string));
					export.Columns.Add(Resx.Department, typeof(string));
					export.Columns.Add(Resx.Date, typeof(DateTime));
					export.Columns.Add(Resx.Approved, typeof(bool));

					for (var i = 0; i < dtApproveDriveHour.Rows.Count; i++)
					{
						var stlittedDateTime = dtApproveDriveHour.Rows[i]["date"].ToString().Split(null);
							
						export.Rows.Add(
							dtApproveDriveHour.Rows[i]["number"].ToString(),
							dtApproveDriveHour.Rows[i]["emplName"].ToString(),
							dtApproveDriveHour.Rows[i]["depName"].ToString(),
							Convert.ToDateTime(dtApproveDriveHour.Rows[i]["date"]),
							Convert.ToBoolean(dtApproveDriveHour.Rows[i]["driveHour"])
						);
					}

					wb.Worksheets.Add(export, Resx.ApproveDrivingTime);
					wb.Worksheet(1).Columns().AdjustToContents();
					wb.SaveAs(fileName);

					var myfile = new FileInfo(fileName);
					// A file is offered only when it exists on disk; its URL mirrors the folder
					// under PortalUrl.
					if (myfile.Exists)
					{
						var urlfile = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + myfile.Name;
						ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + urlfile + "','_blank');", true);
					}
				}
			}
			catch (Exception ex)
			{
				time.track.utils.Shared.Log.Error("", ex);
			}
		}
        
    /// <summary>
    /// The first ';'-separated value of CommandArgument is the idWorkResume. The flag is saved
    /// first; with AutomaticRecalcData, that employee's data for that day is then recalculated. The
    /// row lookup has to come before GetTable, because GetTable replaces dtApproveDriveHour with a
    /// new table.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        //Aprovar
        string[] arg = e.CommandArgument.ToString().Split(';');
        TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeDriveHour(arg[0], true);

        if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
        {
	        DataRow[] findWR =
		        dtApproveDriveHour.Select($"idWorkResume = '{arg[0]}'");
	        if (findWR != null && findWR.Length > 0)
	        {
		        DateTime date = Convert.ToDateTime(findWR[0]["date"]);
		        TimeTrackLogic.Logic.Core.RecalcData((DataTable)null, findWR[0]["idEmployees"].ToString(), date, date, false, false, (ArrayList)null);
	        }
        }

        // Reloads with the current date pickers and tree selection, so the row shows its new
        // state.
        GetTable();
    }

    /// <summary>
    /// Same steps as approval, but clears the drive-hour flag.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
	    //Recusar
	    string[] arg = e.CommandArgument.ToString().Split(';');
	    TimeTrackLogic.Logic.DbMethods.ChangeWorkResumeDriveHour(arg[0], false);

	    if (TimeTrackLogic.Logic.Parameters.ParametersDto.AutomaticRecalcData)
	    {
		    DataRow[] findWR =
			    dtApproveDriveHour.Select($"idWorkResume = '{arg[0]}'");
		    if (findWR != null && findWR.Length > 0)
		    {
			    DateTime date = Convert.ToDateTime(findWR[0]["date"]);
			    TimeTrackLogic.Logic.Core.RecalcData((DataTable)null, findWR[0]["idEmployees"].ToString(), date, date, false, false, (ArrayList)null);
		    }
	    }
	    GetTable();
    }

    public new MasterPage Master => (MasterPage) base.Master;

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        ASPxLabelFilter.Text = Resx.Filter;
        ASPxLabel000.Text = Resx.StartDate;
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
