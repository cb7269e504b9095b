/*
 * Lists pending employee records in a DevExpress grid, lets the user approve or reject each one,
 * and exports the list to an Excel file. Every load calls loadGrid, which runs GetTable: it
 * fetches the pending records, labels each row with its approval type and, when approval by levels
 * is on, keeps only the rows the logged-in employee may act on now. The result is held in
 * dtEmployeesToApprove and Session["dt"]. The approve and reject handlers split a
 * semicolon-separated command argument, write a four-language audit entry, change the pending
 * record according to its type and reload the grid. The export handler reads the table that
 * loading filled earlier in the same request.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;
using time.track.logic.Resources.Localization;
using ClosedXML.Excel;

/// <summary>
/// Page that needs both a live TimeTrackLogic and the approve-personal-info function; without
/// either it leaves through a redirect or an alert before any data is loaded.
/// </summary>
public class ApproveEmployees : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    public string delete;
    public string yes;
    public string no;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxGridView ASPxGridView1;
    protected ASPxGridViewExporter gridExport;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Gives typed access to the page's master by hiding the base property with new, so callers get
    /// a MasterPage without casting.
    /// </summary>
    public new MasterPage Master
    {
        get { return (MasterPage)base.Master; }
    }

    /// <summary>
    /// InitializeComponent runs before base.OnInit, so Page_Load is attached to Load before the
    /// page lifecycle moves past Init.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// The only wiring done here is attaching Page_Load to the Load event.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);

    }

    /// <summary>
    /// Runs on every request, including postbacks and callbacks, so the grid is always rebuilt from
    /// a fresh query before any button or export handler runs.
    /// </summary>
    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic is treated as an expired session; the current path goes to the
        // login redirect, and returning here keeps the code below from using the null object.
        if (this.TimeTrackLogic == null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return; //stop
        }
        this.loadLanguageResources();  
        // Checks the access right before anything is loaded or audited, so a user without it never
        // triggers a query.
        if (!this.UserFunctions.Contains(Oids.oidFunctionstimetrackPortalApprovePersonalInfo))
        {
            ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        // The view-page audit entry is written once, on the first request only, with the text
        // formatted in each of the four languages. Session["dt"] is cleared here, and loadGrid
        // below fills it again at once.
        if (!IsCallback && !IsPostBack)
        {
           
            string description_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ApproveEmployeeChanges", "PT"));
            string description_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ApproveEmployeeChanges", "EN"));
            string description_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ApproveEmployeeChanges", "FR"));
            string description_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ApproveEmployeeChanges", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_pt, description_en, description_fr, description_es, this.loggedIdUser, "Portal");
            Session["dt"] = null;
        }
        // loadGrid binds the grid inside GetTable. The lines below set the key and bind again, so
        // the grid is bound even when GetTable fails before its own bind.
        loadGrid();

        this.ASPxGridView1.KeyFieldName = "idEmployees";
        this.ASPxGridView1.DataSource = dtEmployeesToApprove;
        ASPxGridView1.DataBind();
    }

    /// <summary>
    /// Fills dtEmployeesToApprove, binds it to the grid and returns it. If the fetch itself throws,
    /// the outer catch logs the error and the method returns whatever dtEmployeesToApprove already
    /// held.
    /// </summary>
    private DataTable GetTable()
    {
        try
        {
            dtEmployeesToApprove = TimeTrackLogic.Logic.DbMethods.getEmployeesToApprove();
            // nameType is a display column added in memory; GetTable maps typeOfApproval to it: 1
            // gives NewEmployee, 2 gives EditEmployee, and 3 or 4 give DeleteEmployee. Any other
            // value leaves the cell empty.
            dtEmployeesToApprove.Columns.Add("nameType", typeof(string));
            
            for (int i = 0; i < dtEmployeesToApprove.Rows.Count; i++)
            {
                if (dtEmployeesToApprove.Rows[i]["typeOfApproval"].ToString() == "1")
                {
                    dtEmployeesToApprove.Rows[i]["nameType"] = Resx.NewEmployee;
                }
                else if (dtEmployeesToApprove.Rows[i]["typeOfApproval"].ToString() == "2")
                {
                    dtEmployeesToApprove.Rows[i]["nameType"] = Resx.EditEmployee;
                }
                else if (dtEmployeesToApprove.Rows[i]["typeOfApproval"].ToString() == "3" ||
                         dtEmployeesToApprove.Rows[i]["typeOfApproval"].ToString() == "4")
                    dtEmployeesToApprove.Rows[i]["nameType"] = Resx.DeleteEmployee;
            }
            // Errors in the level filter are caught on their own, so the table is still bound with
            // the rows that had not yet been removed.
            try
            {
                // The level filter runs only when ApprovalByLevels is on and OnlyIsData is false;
                // otherwise every pending row stays in the table.
                if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalByLevels && !OnlyIsData)
                {
                    DataTable descendants = TimeTrackLogic.Logic.DbMethods.GetEmployeeDescendants(loggedIdEmployees);
                    // Select() returns an array of the rows, so rows can be removed from the table
                    // inside this loop without breaking the enumeration.
                    foreach (DataRow r in dtEmployeesToApprove.Select())
                    {
                        bool remove = true;
                        // Without earlier approvals, the current level is 0 and the pending row's
                        // own createdAt is the start of the waiting time. With approvals, the
                        // first returned row supplies both the level and the start time.
                        DataTable dt = TimeTrackLogic.Logic.DbMethods.GetApprovalsById(r["idEmployees"].ToString());
                        DateTime createdAtLastApproval = Convert.ToDateTime(r["createdAt"]);
                        int level = 0;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            level = Convert.ToInt32(dt.Rows[0]["levelOfApproval"]);
                            createdAtLastApproval = Convert.ToDateTime(dt.Rows[0]["createdAt"]);
                        }

                        // lower is the level stored for this employee among the logged-in
                        // employee's descendants. It stays 0 when the employee is not a
                        // descendant, and the level + 1 test then fails whenever the recorded
                        // level is 0 or more.
                        int lower = 0;
                        if (descendants != null)
                        {
                            foreach (DataRow _r in descendants.Rows)
                            {
                                if (_r["idEmployees"].ToString() == r["idEmployees"].ToString())
                                {
                                    lower = Convert.ToInt32(_r["level"]);
                                }
                            }
                        }

                        // A row stays only when the logged-in employee sits exactly one level
                        // above the last approval. For example, level 1 needs lower 2.
                        if (lower == level + 1)
                        {
                            remove = false;
                        }
                        else if (TimeTrackLogic.Logic.Parameters.ParametersDto.ApprovalLevelUp)
                        {
                            int pendentDays = (int)(DateTime.Now - createdAtLastApproval).TotalDays;
                            while (pendentDays > TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel)
                            {
                                level++;
                                if (lower == level + 1)
                                {
                                    remove = false;
                                    break;
                                }
                                pendentDays = pendentDays - TimeTrackLogic.Logic.Parameters.ParametersDto.NumberDaysRaiseApprovalLevel;
                            }
                        }
                        if (remove)
                        {
                            // The row is removed only from the in-memory table, so it is hidden
                            // from this user; the database is not changed here.
                            dtEmployeesToApprove.Rows.Remove(r);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                time.track.utils.Shared.Log.Error("", ex);
            }
            this.ASPxGridView1.DataSource = dtEmployeesToApprove;
            this.ASPxGridView1.KeyFieldName = "idEmployees";
            ASPxGridView1.DataBind();
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("GetTable erro:" + ex);
        }

        
        return dtEmployeesToApprove;
    }

    /// <summary>
    /// Styles every exported cell with a white background and 7-point Arial, then gives group rows
    /// a WhiteSmoke background and black text so they stand out.
    /// </summary>
    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {

        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7, FontStyle.Regular);
        if (e.RowType == GridViewRowType.Group)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;

        }

    }

    /// <summary>
    /// The command argument must hold six fields separated by semicolons, in this order: id,
    /// approval type, number, name, change date and activeDirName. If there are fewer fields, the
    /// index throws and the outer catch only logs the error.
    /// </summary>
    protected void ButtonAprovar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] param = e.CommandArgument.ToString().Split(';');
            string idEmployees = param[0];
            int typeOfApproval = Convert.ToInt32(param[1]);
            string number = param[2];
            string name = param[3];
            string dtChange = param[4];
            string activeDirName = param[5];

            string description_pt = string.Format(Shared.Rm_GetString("ApproveEmployeesChanged", "PT"), dtChange, number + " - " + name, activeDirName);
            string description_en = string.Format(Shared.Rm_GetString("ApproveEmployeesChanged", "EN"), dtChange, number + " - " + name, activeDirName);
            string description_fr = string.Format(Shared.Rm_GetString("ApproveEmployeesChanged", "FR"), dtChange, number + " - " + name, activeDirName);
            string description_es = string.Format(Shared.Rm_GetString("ApproveEmployeesChanged", "ES"), dtChange, number + " - " + name, activeDirName);

            // The audit entry is written before the approval is recorded, so it exists even when a
            // later step fails.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_pt, description_en, description_fr, description_es, this.loggedIdUser, "Portal");

            // typeOfApproval 2 maps to editEmployee and 3 or 4 map to deleteEmployee. Any other
            // value keeps the newEmployee default.
            string approvalType = "newEmployee";
            if (typeOfApproval == 2)
            {
                approvalType = "editEmployee";
            }
            else if (typeOfApproval == 3 || typeOfApproval == 4)
            {
                approvalType = "deleteEmployee";
            }

            // approved tells whether this approval makes the change final. AddOrUpdateApprovals
            // then records this user's approval along with that result.
            bool approved = TimeTrackLogic.Logic.Core.CheckApprovedOrNot(OnlyIsData, approvalType, idEmployees, loggedIdEmployees, idEmployees, AutomaticApproval, false, true);

            int add = TimeTrackLogic.Logic.Core.AddOrUpdateApprovals(approvalType, idEmployees, loggedIdEmployees, idEmployees, approved, true);

            // -2 means this user has already approved the record. The handler stops here, so
            // CheckTrackingRequests is not called and the grid is not reloaded.
            if (add == -2)
            {
                ShowAlertBox(Resx.YouHaveAlreadyApprovedThisRegistryThisIsStillPendingBecauseItNeedsOtherApprovals, "Warning", "");
                return;
            }else if (!approved)
            {
                ShowAlertBox(Resx.RegistrationHasBeenApprovedSuccessfullyHoweverItStillNeedsOtherApprovalsToStayDefinitive, "Info", "");
            }
            else {
                // A final approval is applied by type. 1 calls UpdateEmployeeTypeOfApproval with
                // true, 2 copies the pending data and then deletes the pending record, 3 calls
                // UpdateEmployeeTypeOfApproval with false, and 4 deletes the record.
                if(typeOfApproval == 1)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(idEmployees, 0, true);
                }
                else if(typeOfApproval == 2)
                {
                    // The pending copy, read with the flag set to true, is matched to the existing
                    // employee by number. Its fields are saved under the id of the existing
                    // employee from _dt, which overwrites that employee's data.
                    DataTable dt = TimeTrackLogic.Logic.DbMethods.getEmployee(idEmployees, true);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataTable _dt = TimeTrackLogic.Logic.DbMethods.GetEmployeeFromNumber(Convert.ToInt32(dt.Rows[0]["number"]),false,false);
                        if (_dt != null && _dt.Rows.Count > 0)
                        {
                            // Each column read below must hold a value, because Convert throws on
                            // DBNull. Such an exception goes to the outer catch, which skips the
                            // delete, the grid reload and CheckTrackingRequests.
                            TimeTrackLogic.Logic.DbMethods.AddOrUpdateEmployee(
                                Convert.ToInt32(dt.Rows[0]["number"])
                                , dt.Rows[0]["name"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["gender"])
                                , Convert.ToInt32(dt.Rows[0]["deficiency"])
                                , Convert.ToDateTime(dt.Rows[0]["dateBirth"])
                                , dt.Rows[0]["idDepartment"].ToString()
                                , dt.Rows[0]["fiscalNumber"].ToString()
                                , dt.Rows[0]["identityTicket"].ToString()
                                , Convert.ToDateTime(dt.Rows[0]["identityTicketDate"])
                                , dt.Rows[0]["identityTicketCity"].ToString()
                                , dt.Rows[0]["passportNumber"].ToString()
                                , dt.Rows[0]["passportCountry"].ToString()
                                , Convert.ToDateTime(dt.Rows[0]["joinDate"])
                                , dt.Rows[0]["nationality"].ToString(), dt.Rows[0]["address"].ToString()
                                , dt.Rows[0]["postalCode"].ToString()
                                , dt.Rows[0]["companyMobilePhone"].ToString()
                                , dt.Rows[0]["city"].ToString()
                                , dt.Rows[0]["country"].ToString()
                                , dt.Rows[0]["personalHousePhone"].ToString()
                                , dt.Rows[0]["personalMobilePhone"].ToString()
                                , dt.Rows[0]["personalEmail"].ToString()
                                , dt.Rows[0]["companyPhone"].ToString()
                                , dt.Rows[0]["companyEmail"].ToString()
                                , dt.Rows[0]["password"].ToString()
                                , dt.Rows[0]["photo"].ToString()
                                , dt.Rows[0]["emergencyName1"].ToString()
                                , dt.Rows[0]["emergencyPhone1"].ToString()
                                , dt.Rows[0]["emergencyName2"].ToString()
                                , dt.Rows[0]["emergencyPhone2"].ToString()
                                , dt.Rows[0]["bloodType"].ToString()
                                , Convert.ToBoolean(dt.Rows[0]["enable"])
                                , dt.Rows[0]["notes"].ToString()
                                , _dt.Rows[0]["idEmployees"].ToString()
                                , false
                                , dt.Rows[0]["idProfile"].ToString()
                                , dt.Rows[0]["socialSecurity"].ToString()
                                , dt.Rows[0]["idAcademicDegree"].ToString()
                                , dt.Rows[0]["workType"].ToString()
                                , dt.Rows[0]["deviceName"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["devicePrivilege"])
                                , dt.Rows[0]["minWeekHours"].ToString()
                                , dt.Rows[0]["rhEmployeeNumber"].ToString()
                                , dt.Rows[0]["activeDirName"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["hoursPackage"])
                                , Convert.ToInt32(dt.Rows[0]["maritalStatus"])
                                , dt.Rows[0]["vigilantNumber"].ToString()
                                , dt.Rows[0]["nib"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["typeID1"])
                                , Convert.ToInt32(dt.Rows[0]["typeID2"])
                                , Convert.ToInt32(dt.Rows[0]["dependenceNumber"])
                                , dt.Rows[0]["initials"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["removeLunchHour"])
                                , dt.Rows[0]["price"].ToString()
                                , Convert.ToInt32(dt.Rows[0]["removeLunchHourWithoutMoviments"].ToString())
                                , dt.Rows[0]["nib2"].ToString()
                                , dt.Rows[0]["nib3"].ToString()
                                , dt.Rows[0]["nib4"].ToString()
                                , dt.Rows[0]["workCity"].ToString()
                                , Convert.ToBoolean(dt.Rows[0]["ignoreHolidays"])
                                , Convert.ToDateTime(dt.Rows[0]["publicFunctionJoinDate"])
                                , dt.Rows[0]["professionalSituation"].ToString()
                                , dt.Rows[0]["numberProfessionalSituation"].ToString()
                                , Convert.ToBoolean(dt.Rows[0]["ignoreExtraHours"])
                                , false
                                , 0
                                , 0
                                , 0
                                , false
                                , false
                                , "",
                                true,
                                true,
                                dt.Rows[0]["companyNumber"].ToString(),
                                Oids.oidCostCenter,
                                dt.Rows[0]["pharmaceuticalAssociationRegistrationNumber"].ToString(),
                                dt.Rows[0]["pharmaceuticalAssociationProfessionalCard"].ToString(),
                                dt.Rows[0]["insuranceType"].ToString(),
                                dt.Rows[0]["insuranceCompany"].ToString(),
                                dt.Rows[0]["insurancePolicy"].ToString(),
                                Convert.ToDateTime(dt.Rows[0]["insuranceStartDate"]),
                                Convert.ToDateTime(dt.Rows[0]["insuranceEndDate"]),
                                Convert.ToDateTime(dt.Rows[0]["exitDate"]),
                                Convert.ToDateTime(dt.Rows[0]["a1"]),
                                Convert.ToBoolean(dt.Rows[0]["differentTypeExtraHours"]),
                                Convert.ToBoolean(dt.Rows[0]["dislocated"]),
                                dt.Rows[0]["measure"].ToString(),
                                dt.Rows[0]["measureDescription"].ToString(),
                                dt.Rows[0]["humanResourcesArea"].ToString(),
                                dt.Rows[0]["humanResourcesAreaDescription"].ToString(),
                                dt.Rows[0]["humanResourcesSubarea"].ToString(),
                                dt.Rows[0]["humanResourcesSubareaDescription"].ToString(),
                                dt.Rows[0]["employeeGroup"].ToString(),
                                dt.Rows[0]["employeeGroupDescription"].ToString(),
                                dt.Rows[0]["employeeSubgroup"].ToString(),
                                dt.Rows[0]["employeeSubgroupDescription"].ToString(),
                                dt.Rows[0]["processingArea"].ToString(),
                                dt.Rows[0]["processingAreaDescription"].ToString(),
                                dt.Rows[0]["position"].ToString(),
                                dt.Rows[0]["positionDescription"].ToString(),
                                dt.Rows[0]["profession"].ToString(),
                                dt.Rows[0]["professionDescription"].ToString(),
                                Convert.ToBoolean(dt.Rows[0]["isPensioner"]),
                                Convert.ToBoolean(dt.Rows[0]["isDeceased"]),
                                false,
                                "",
                                true,
                                true);

                            // After the save, the shared employee table is reloaded, the logged-in
                            // user's working copy is refreshed from it, and departments are
                            // reloaded, so later screens see the edited data.
                            TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees = TimeTrackLogic.Logic.DbMethods.getAllEmployeesDetails(loggedIdUser, false, false);
                            loggedEmployeeEmployees = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Copy();
                            LoadDepartments();
                        }
                    }
                    // The pending record is deleted even when no pending copy or matching employee
                    // was found.
                    TimeTrackLogic.Logic.DbMethods.deleteEmployee(idEmployees);
                }
                else if (typeOfApproval == 3)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(idEmployees, 0, false);
                }
                else if (typeOfApproval == 4)
                {
                    TimeTrackLogic.Logic.DbMethods.deleteEmployee(idEmployees);
                }
                // Reloading the grid drops the applied record from the list in this same response.
                loadGrid();
            }

            // Runs after both final and partial approvals, with approved passed on; the early
            // return for -2 is the only path that skips it.
            TimeTrackLogic.Logic.Core.CheckTrackingRequests(idEmployees, approvalType, idEmployees, approved, false, loggedIdEmployees);

        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error aprove absence", ex);
        }

    }

    /// <summary>
    /// Acts only when the last comma-separated value of the confirm_value form field equals the
    /// localized Confirm text; any other answer does nothing. If the field is missing, Split throws
    /// on null and the catch logs it.
    /// </summary>
    protected void ButtonRecusar_Command(object sender, CommandEventArgs e)
    {
        try
        {
            string[] confirm_value = Request.Form["confirm_value"].Split(',');
            if (confirm_value[confirm_value.Length - 1] == time.track.logic.Resources.Localization.Resx.Confirm)
            {
                // Uses the same six-field semicolon format and the same type mapping as the
                // approve handler.
                string[] param = e.CommandArgument.ToString().Split(';');
                string idEmployees = param[0];
                int typeOfApproval = Convert.ToInt32(param[1]);
                string number = param[2];
                string name = param[3];
                string dtChange = param[4];
                string activeDirName = param[5];

                string description_pt = string.Format(Shared.Rm_GetString("ReproveEmployeesChanged", "PT"), dtChange, number + " - " + name, activeDirName);
                string description_en = string.Format(Shared.Rm_GetString("ReproveEmployeesChanged", "EN"), dtChange, number + " - " + name, activeDirName);
                string description_fr = string.Format(Shared.Rm_GetString("ReproveEmployeesChanged", "FR"), dtChange, number + " - " + name, activeDirName);
                string description_es = string.Format(Shared.Rm_GetString("ReproveEmployeesChanged", "ES"), dtChange, number + " - " + name, activeDirName);

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_pt, description_en, description_fr, description_es, this.loggedIdUser, "Portal");

                string approvalType = "newEmployee";
                if (typeOfApproval == 2)
                {
                    approvalType = "editEmployee";
                }
                else if (typeOfApproval == 3 || typeOfApproval == 4)
                {
                    approvalType = "deleteEmployee";
                }


                // Rejection is the reverse of approval. For types 1 and 2 the pending record is
                // deleted. For types 3 and 4, UpdateEmployeeTypeOfApproval is called with 0 and
                // true, which keeps the employee in place.
                if (typeOfApproval == 1)
                {
                    TimeTrackLogic.Logic.DbMethods.deleteEmployee(idEmployees);
                }
                else if (typeOfApproval == 2)
                {
                    TimeTrackLogic.Logic.DbMethods.deleteEmployee(idEmployees);
                }
                else if (typeOfApproval == 3)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(idEmployees, 0, true);
                }
                else if (typeOfApproval == 4)
                {
                    TimeTrackLogic.Logic.DbMethods.UpdateEmployeeTypeOfApproval(idEmployees, 0, true);
                }
                // Unlike the approve path, approved is passed as false and the next flag as true,
                // so tracking requests are closed as a refusal.
                TimeTrackLogic.Logic.Core.CheckTrackingRequests(idEmployees, approvalType, idEmployees, false, true, loggedIdEmployees);
                loadGrid();
                
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("Error refuse absence", ex);
        }

    }

    /// <summary>
    /// Re-runs the query and filter on demand; the grid rebinds inside GetTable.
    /// </summary>
    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        loadGrid();
    }

    /// <summary>
    /// Keeps Session["dt"] pointing at the same table that GetTable bound to the grid.
    /// </summary>
    private void loadGrid()
    {
        Session["dt"] = GetTable();
    }
    /// <summary>
    /// Exports only when the table that Page_Load filled earlier in this request has rows;
    /// otherwise the click does nothing.
    /// </summary>
    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            if (dtEmployeesToApprove != null && dtEmployeesToApprove.Rows.Count > 0)
            {
                // MapPath("~") is the site's root folder. Adding the backslash when it is missing
                // makes the concatenation below give root\Downloads\Excel.
                string startPath = Server.MapPath("~");
                if (!startPath.EndsWith("\\"))
                {
                    startPath = startPath + "\\";
                }
                string diretory = startPath + "Downloads\\Excel";
                // The timestamp has one-second precision, so two exports in the same second get
                // the same name and the second overwrites the first.
                string date = DateTime.Now.ToString("yyyy-MM-dd_HHmmss");
                string fileName = diretory + "\\" + time.track.logic.Resources.Localization.Resx.ApproveEmployee + "_" + date + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);
                using (var wb = new XLWorkbook())
                {

                // The sheet uses localized column headers. Its five columns take number, name,
                // nameType, activeDirName and approved, in that order, from each grid row.
                var dt = new DataTable();
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Number, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Employee, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Type, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.ChangedFields, typeof(string));
                dt.Columns.Add(time.track.logic.Resources.Localization.Resx.Approve, typeof(string));
                for (int i = 0; i < dtEmployeesToApprove.Rows.Count; i++)
                {
                    dt.Rows.Add(new object[] { 
                        dtEmployeesToApprove.Rows[i]["number"].ToString(),
                        dtEmployeesToApprove.Rows[i]["name"].ToString(),
                        dtEmployeesToApprove.Rows[i]["nameType"].ToString(),
                        dtEmployeesToApprove.Rows[i]["activeDirName"].ToString(),
                        dtEmployeesToApprove.Rows[i]["approved"].ToString()
                    });
                }
                wb.Worksheets.Add(dt, time.track.logic.Resources.Localization.Resx.ApproveEmployee);
                // Column widths are fitted to the contents after the rows are added, so the
                // longest value sets each width.
                wb.Worksheet(1).Columns().AdjustToContents();

                wb.SaveAs(fileName);
                }

                // The browser window opens only if the file exists after saving. The URL is built
                // from PortalUrl and the same Downloads/Excel folder with the file's name.
                System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
                if (fi.Exists)
                {
                    string url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fi.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Setting the page's texts is handed entirely to setLanguageFromSelect.
        setLanguageFromSelect();
    }
}
