/*
 * Edits a zone record: its name, start and end hours, an optional employee, a set of linked tasks
 * and the shapes that make up its geofence. Page_Load checks the session and the create or update
 * right, binds both tree lists on every request and, on the first load of an existing zone, fills
 * the form through BindDetails and GetPolygons. Client-side code edits shapes through the static
 * AddPolygons and DeletePolygons page methods, which change the polygon list held in session state
 * under "Polignos". ButtonAdd_Click then writes the zone, replaces its geofence rows from that
 * session list and relinks the tasks checked in the task tree.
 */
using time.track.framework;
using time.track.logic;
using time.track.logic.Resources.Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Web.Security;
using time.track.utils;
using System.Web.Script.Serialization;
using DevExpress.Web.ASPxTreeList;

public partial class Zones_AddZones : BasePage
{
    /// <summary>
    /// Zone id from the query string; "-1" selects the create path, any other value the update
    /// path. As an instance field it is set again in Page_Load on each request, before
    /// ButtonAdd_Click runs.
    /// </summary>
    public string idZones = "-1";
    /// <summary>
    /// Default warning text, replaced by the localized CoordinatesNotValid text whenever
    /// loadLanguageResources runs.
    /// </summary>
    protected string textWarning = "As coordenadas introduzidas não são válidas! Verique se estas se encontram em formato decimal!";
    /// <summary>
    /// JSON of the session polygon list, filled by GetPolygons only when the zone has stored
    /// shapes; it stays empty otherwise.
    /// </summary>
    protected string poligonosJson = "";
    public Polygons[] PolignosData;
    /// <summary>
    /// Task tree and employee tree, found inside the templates of the ddNodes and ddNodesEmployees
    /// drop-downs. They start null on each new page instance, so Page_Load looks them up on every
    /// request.
    /// </summary>
    ASPxTreeList TreeDeps;
    ASPxTreeList TreeDepsEmployees;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A null TimeTrackLogic is treated as an expired session, and the user is sent to
            // login with the current path.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            try
            {
                // Without an idZones parameter the "-1" default stays, so the page opens in create
                // mode.
                if (Request.QueryString["idZones"] != null)
                    idZones = Request.QueryString["idZones"].ToString();
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idDepartment to add data to form: ", ex);
                idZones = "-1";
            }
            loadLanguageResources();
            // A new zone (idZones "-1") needs the create right and an existing one needs the
            // update right. Without the matching right, an alert leads to HomeUrl and nothing is
            // bound.
            if ((!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesCreate) && idZones == "-1") || (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesUpdate) && idZones != "-1"))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if(TreeDeps == null)
            { TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList; }
            // Both trees are bound on every request, postbacks and callbacks included, so their
            // nodes and their checked or focused state exist when ButtonAdd_Click reads them.
            TreeDeps.DataSource = dtCostCenterTasksTree;
            TreeDeps.DataBind();
            
            if (TreeDepsEmployees == null)
            { TreeDepsEmployees = ddNodesEmployees.FindControl("TreeDepsEmployees") as ASPxTreeList; }
            TreeDepsEmployees.DataSource = dtDepartmentsEmployeesTree;
            TreeDepsEmployees.DataBind();
            // Only the first plain request resets the polygon list, loads the tasks, writes the
            // view audit and fills the form; postbacks keep what earlier requests set up.
            if (!IsCallback && !IsPostBack)
            {
                // Polignos starts as a new empty list on the first load of the page.
                Polignos = new List<Polygons>();
                // dtTasks is the lookup that turns task ids into "code - name" text in BindDetails
                // and filters which checked nodes are saved in ButtonAdd_Click.
                dtTasks = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser, true, false, false);
                TreeDeps.ExpandAll();
                TreeDepsEmployees.ExpandAll();
                #region SystemAudit
                // One audit text per language (PT, EN, FR, ES): the localized ViewPage pattern
                // filled with the localized Zones word. addSystemAudit takes all four.
                string textoPT = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("Zones", "PT"));
                string textoEN = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("Zones", "EN"));
                string textoFR = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("Zones", "FR"));
                string textoES = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("Zones", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, textoPT, textoEN, textoFR, textoES, loggedIdUser, "Portal");
                #endregion
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                // Edit mode only; for a new zone neither BindDetails nor GetPolygons runs here.
                if (idZones != "-1")
                {
                    BindDetails(idZones);
                }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the log line starts with AccountID left-aligned and padded to 20
            // characters; any failure while loading ends at the login page.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? $"{AccountID,-20}" : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Fills the form for an existing zone. SetFocusedNode and SetSelectedNode act on the trees,
    /// which Page_Load has already bound.
    /// </summary>
    private void BindDetails(string idZones)
    {
        dt = (TimeTrackLogic.Logic.DbMethods.GetZones(idZones, true));
        // If no zone row comes back the form stays empty, but GetPolygons still runs below.
        if (dt != null && dt.Rows.Count > 0)
        {
            #region SystemAudit
            string textoPT = string.Format(time.track.logic.Shared.Rm_GetString("Zone", "PT") + " {0}", dt.Rows[0]["name"].ToString());
            string textoEN = string.Format(time.track.logic.Shared.Rm_GetString("Zone", "EN") + " {0}", dt.Rows[0]["name"].ToString());
            string textoFR = string.Format(time.track.logic.Shared.Rm_GetString("Zone", "FR") + " {0}", dt.Rows[0]["name"].ToString());
            string textoES = string.Format(time.track.logic.Shared.Rm_GetString("Zone", "ES") + " {0}", dt.Rows[0]["name"].ToString());
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, textoPT, textoEN, textoFR, textoES, loggedIdUser, "Portal");
            #endregion
            ASPxTextBoxName.Text = dt.Rows[0]["name"].ToString();

            // An empty employee id leaves the employee tree unfocused and the drop-down text
            // unchanged.
            string idEmployee = dt.Rows[0]["idEmployees"].ToString();
            if (!string.IsNullOrEmpty(idEmployee))
            {
                SetFocusedNode(TreeDepsEmployees, idEmployee);
                // The drop-down shows "number - name" from the matching row; when the employee is
                // not in loggedEmployeeEmployees the text is cleared, though the tree node has
                // already been focused.
                DataRow[] arrEmployees = loggedEmployeeEmployees.Select("idEmployees = '" + idEmployee + "'");
                if (arrEmployees.Length > 0)
                {
                    ddNodesEmployees.Text = arrEmployees[0]["number"]?.ToString() + " - " + arrEmployees[0]["name"]?.ToString();
                }
                else
                {
                    ddNodesEmployees.Text = "";
                }
            }

            //Selecionar os Tarefas
            DataTable dTable = TimeTrackLogic.Logic.DbMethods.GetZonesTaskManagementByZone(idZones);
            if (dTable != null && dTable.Rows.Count > 0)
            {
                string texto = "";
                // Each linked task is checked in the tree, but only tasks also found in dtTasks
                // add text. For example, links to T1 "Alpha" and T2 "Beta" give "T1 - Alpha, T2 -
                // Beta", with commas only between entries.
                for (int i = 0; i < dTable.Rows.Count; i++)
                {
                    DataRow[] arr = dtTasks.Select("idTaskManagement = '" + dTable.Rows[i]["idTaskManagement"].ToString() + "'");
                    if (arr.Length > 0)
                    {
                        texto += texto == "" ? arr[0]["code"].ToString() + " - " + arr[0]["name"].ToString() : ", " + arr[0]["code"].ToString() + " - " + arr[0]["name"].ToString();
                    }
                    SetSelectedNode(TreeDeps, dTable.Rows[i]["idTaskManagement"].ToString());
                }
                ddNodes.Text = texto;
            }

            // If either hour cannot be converted, neither time editor is set, because both
            // assignments follow both conversions; the exception is dropped.
            try
            {
                DateTime hora1 = Convert.ToDateTime(dt.Rows[0]["startHour"].ToString());
                DateTime hora2 = Convert.ToDateTime(dt.Rows[0]["endHour"].ToString());
                ASPxTimeEditStartHour.DateTime = hora1;
                ASPxTimeEditEndHour.DateTime = hora2;
            }
            catch { }
        }
        // Runs whether or not the zone row was found and loads any stored shapes into the session
        // list.
        GetPolygons();
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = Resx.Zones;
        ASPxLabel1.Text = "*" + Resx.Name + ":";
        ASPxLabelDep.Text = Resx.Tasks + ":";
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        textWarning = Resx.CoordinatesNotValid;
        // Built from separate resource words, e.g. "Schedule Zone: StartTime" in the selected
        // language.
        ASPxLabelStartHour.Text = time.track.logic.Resources.Localization.Resx.Schedule + " " + time.track.logic.Resources.Localization.Resx.Zone + ": " + time.track.logic.Resources.Localization.Resx.StartTime;
        ASPxLabelEndHour.Text = time.track.logic.Resources.Localization.Resx.Schedule + " " + time.track.logic.Resources.Localization.Resx.Zone + ": " + time.track.logic.Resources.Localization.Resx.EndTime;
    }

    /// <summary>
    /// Saves the form. Page_Load has already set idZones and rebound the trees, so this handler
    /// picks create or update from idZones and reads the checked task nodes and the focused
    /// employee node.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        // An empty name stops the save with a warning; a name of only spaces passes this check.
        if (ASPxTextBoxName.Text.CompareTo(String.Empty) != 0)
        {
            if (idZones == "-1")
            {
                // With no focused employee node, the zone is saved with an empty employee id.
                // AddZones returns the new id, or "-1" when the insert did not happen.
                string id = TimeTrackLogic.Logic.DbMethods.AddZones(ASPxTextBoxName.Text, ASPxTimeEditStartHour.DateTime, ASPxTimeEditEndHour.DateTime, TreeDepsEmployees.FocusedNode == null ? "" : TreeDepsEmployees.FocusedNode.Key);
                if (id != "-1")
                {
                    // From here on the new id is used, so geofences and task links attach to the
                    // zone just created.
                    idZones = id;                   
                    // Geofences are replaced, not merged. Existing rows for the zone are deleted,
                    // then one row is written for each coordinate of each shape in the session
                    // list, carrying the shape id, type and radius. GetPolygons groups these rows
                    // back by shape id.
                    try
                    {
                        //Add Geofences
                        TimeTrackLogic.Logic.DbMethods.DeleteGeofences(idZones);
                        if (((List<Polygons>)HttpContext.Current.Session["Polignos"]).Count > 0)
                        {
                            #region SQL
                            foreach (Polygons rowData in (List<Polygons>)HttpContext.Current.Session["Polignos"])
                            {
                                foreach (Coordinates latlng in rowData.coordinates)
                                {
                                    TimeTrackLogic.Logic.DbMethods.AddGeofences(rowData.idPolygons.ToString(), idZones, rowData.type, rowData.radius, latlng.coordinates);
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // A geofence error is shown and logged, and the task linking and success
                        // alert below still run.
                        ShowAlertBox(Resx.ZonesUpdatingError, "Error");
                        time.track.utils.Shared.Log.Error(Resx.ZonesUpdatingError + " " + ex.Message);
                    }

                    // Only checked nodes whose key is a task in dtTasks are linked; other checked
                    // nodes are left out.
                    foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
                    {
                        DataRow[] arr = dtTasks.Select("idTaskManagement = '" + item.Key + "'");
                        if (arr.Length > 0)
                        {
                            TimeTrackLogic.Logic.DbMethods.AddZonesTaskManagement(idZones, item.Key);
                        }
                    }

                    #region SystemAudit
                    // The create audit text is the zone name, empty separators, then the task
                    // drop-down text, e.g. "North ;  ;  ; T1 - Alpha".
                    string textoPT = string.Format(time.track.logic.Shared.Rm_GetString("NewZone", "PT") + " {0}", ASPxTextBoxName.Text + " ; " + " ; " + " ; " + ddNodes.Text);
                    string textoEN = string.Format(time.track.logic.Shared.Rm_GetString("NewZone", "EN") + " {0}", ASPxTextBoxName.Text + " ; " + " ; " + " ; " + ddNodes.Text);
                    string textoFR = string.Format(time.track.logic.Shared.Rm_GetString("NewZone", "FR") + " {0}", ASPxTextBoxName.Text + " ; " + " ; " + " ; " + ddNodes.Text);
                    string textoES = string.Format(time.track.logic.Shared.Rm_GetString("NewZone", "ES") + " {0}", ASPxTextBoxName.Text + " ; " + " ; " + " ; " + ddNodes.Text);
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, textoPT, textoEN, textoFR, textoES, loggedIdUser, "Portal");
                    #endregion
                    // The success alert leads to ListZones.aspx, and the name box is cleared.
                    ShowAlertBox(Resx.ZonesAddingSuccess, "Success", "ListZones.aspx");
                    ASPxTextBoxName.Text = "";
                }
                else
                {
                    ShowAlertBox(Resx.ZonesAddingError, "Error");
                }
            }
            else
            {
                // A result of 0 or more counts as success; a negative result shows the update
                // error.
                int result = TimeTrackLogic.Logic.DbMethods.UpdateZones(idZones, ASPxTextBoxName.Text, ASPxTimeEditStartHour.DateTime, ASPxTimeEditEndHour.DateTime, TreeDepsEmployees.FocusedNode == null ? "" : TreeDepsEmployees.FocusedNode.Key);
                if (result >= 0)
                {
                    #region SystemAudit
                    // For each language, a ChangedField clause for the name is added only when the
                    // text box differs from the stored name in dt. A Tasks clause, which passes
                    // ddNodes.Text as both old and new value, is always added, and the whole is
                    // wrapped in the ChangeZone pattern.
                    string textoPT = "";
                    string textPTZone = "";
                    string DTaskant = "";
                    string textoEN = "";
                    string textENZone = "";
                    string DTaskEn = "";
                    string textoFR = "";
                    string textFRZone = "";
                    string DTaskFR = "";
                    string textoES = "";
                    string textESZone = "";
                    string DTaskES = "";
                    string laguage = "PT";
                    if (dt.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        textoPT += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Name", laguage), dt.Rows[0]["name"].ToString(), ASPxTextBoxName.Text) + "";
                    }

                    DTaskant = string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Tasks", laguage), ddNodes.Text, ddNodes.Text) + "";

                    textPTZone = string.Format(time.track.logic.Shared.Rm_GetString("ChangeZone", laguage) + " {0}", textoPT + DTaskant);
                    laguage = "EN";
                    if (dt.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        textoEN += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Name", laguage), dt.Rows[0]["name"].ToString(), ASPxTextBoxName.Text) + "";
                    }
                    DTaskEn = string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Tasks", laguage), ddNodes.Text, ddNodes.Text) + "";
                    textENZone = string.Format(time.track.logic.Shared.Rm_GetString("ChangeZone", laguage) + " {0}", textoEN + DTaskEn);
                    laguage = "FR";
                    if (dt.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        textoFR += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Name", laguage), dt.Rows[0]["name"].ToString(), ASPxTextBoxName.Text) + "";
                    }
                    DTaskFR = string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Tasks", laguage), ddNodes.Text, ddNodes.Text) + "";
                    textFRZone = string.Format(time.track.logic.Shared.Rm_GetString("ChangeZone", laguage) + " {0}", textoFR + DTaskFR);
                    laguage = "ES";
                    if (dt.Rows[0]["name"].ToString() != ASPxTextBoxName.Text)
                    {
                        textoES += string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Name", laguage), dt.Rows[0]["name"].ToString(), ASPxTextBoxName.Text) + "";
                    }
                    DTaskES = string.Format(time.track.logic.Shared.Rm_GetString("ChangedField", laguage), time.track.logic.Shared.Rm_GetString("Tasks", laguage), ddNodes.Text, ddNodes.Text) + "";
                    textESZone = string.Format(time.track.logic.Shared.Rm_GetString("ChangeZone", laguage) + " {0}", textoES + DTaskES);

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, textPTZone, textENZone, textFRZone, textESZone, loggedIdUser, "Portal");
                    #endregion


                    // Task links are replaced: every link of the zone is deleted here, and the
                    // checked tasks are added again below.
                    TimeTrackLogic.Logic.DbMethods.DeleteZonesTaskManagementByZone(idZones);

                    // Same replace-all geofence write as in the create path, keyed by the existing
                    // idZones.
                    try
                    {
                        //Add Geofences
                        TimeTrackLogic.Logic.DbMethods.DeleteGeofences(idZones);
                        if (((List<Polygons>)HttpContext.Current.Session["Polignos"]).Count > 0)
                        {
                            #region SQL
                            foreach (Polygons rowData in (List<Polygons>)HttpContext.Current.Session["Polignos"])
                            {
                                foreach (Coordinates latlng in rowData.coordinates)
                                {
                                    TimeTrackLogic.Logic.DbMethods.AddGeofences(rowData.idPolygons.ToString(), idZones, rowData.type, rowData.radius, latlng.coordinates);
                                    System.Threading.Thread.Sleep(10);
                                }
                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowAlertBox(Resx.ZonesUpdatingError, "Error");
                        time.track.utils.Shared.Log.Error(Resx.ZonesUpdatingError + " " + ex.Message);
                    }

                    foreach (TreeListNode item in TreeDeps.GetSelectedNodes())
                    {
                        DataRow[] arr = dtTasks.Select("idTaskManagement = '" + item.Key + "'");
                        if (arr.Length > 0)
                        {
                            TimeTrackLogic.Logic.DbMethods.AddZonesTaskManagement(idZones, item.Key);
                        }
                    }

                    // The success alert leads back to ListZones.aspx.
                    ShowAlertBox(Resx.ZonesUpdatingSuccess, "Success", "ListZones.aspx");
                }
                else
                {
                    ShowAlertBox(Resx.ZonesUpdatingError, "Error");
                }
            }

        }
        else
        {
            // With no name, nothing is saved.
            ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning");
        }

    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Returns to the zone list without saving; the session polygon list is left as it is.
        Page.Response.Redirect("~/Zones/ListZones.aspx");
    }

    /// <summary>
    /// Loads the stored geofence rows of idZones into the session polygon list. Each row holds one
    /// coordinate, so rows are grouped by idPolygons: rows (g1,c1), (g1,c2), (g2,c3) give shape g1
    /// with [c1, c2] and shape g2 with [c3]. Type, zone and radius come from the first row of each
    /// id, and later rows with an id already in the list only append their coordinate.
    /// </summary>
    public void GetPolygons()
    {
        dtPolygons = TimeTrackLogic.Logic.DbMethods.GetPolygons(idZones);

        if (dtPolygons != null && dtPolygons.Rows.Count > 0)
        {
            for (int i = 0; i < dtPolygons.Rows.Count; ++i)
            {
                if (!((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.idPolygons == Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString())).Any())
                {
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Add(new Polygons { idPolygons = Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString()), idZones = dtPolygons.Rows[i]["idZones"].ToString(), type = dtPolygons.Rows[i]["type"].ToString(), coordinates = new List<Coordinates>(), radius = dtPolygons.Rows[i]["radius"].ToString() });
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().coordinates.Add(new Coordinates { coordinates = dtPolygons.Rows[i]["coordinates"].ToString() });
                }
                else
                {
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.idPolygons == Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString())).FirstOrDefault().coordinates.Add(new Coordinates { coordinates = dtPolygons.Rows[i]["coordinates"].ToString() });
                }
            }
            // The JSON and the updateCoordinates startup script are produced only when rows exist,
            // so a zone without shapes sends neither.
            var serializer = new JavaScriptSerializer();
            poligonosJson = serializer.Serialize((List<Polygons>)HttpContext.Current.Session["Polignos"]);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "updateCoordinates",
                                               "updateCoordinates();", true);
        }
    }

    /// <summary>
    /// A page method with no page instance, so it works only on session state. It appends one shape
    /// with a fresh Guid to the session list and fills it from the arguments. If the session list
    /// is missing, the cast yields null, the call throws, and the catch returns "".
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string AddPolygons(object coords, object latLong, object radius)
    {
        try
        {
            ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Add(new Polygons { idPolygons = Guid.NewGuid(), coordinates = new List<Coordinates>() });
            // Non-null coords means a polygon whose first element is the vertex list, each vertex
            // a dictionary with lat and lng. Null coords means a circle, with latLong as its
            // centre and radius stored as text.
            if (coords != null)
            {
                ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().type = "polygon";
                // Only the first ring of the polygon path is read. Commas in lat/lng are changed
                // to dots so the stored "lat, lng" text does not depend on the number format.
                // The JSON arrays come as object[] or, under Mono, ArrayList: both are ILists.
                foreach (Dictionary<string, object> dict2 in ((System.Collections.IList)(((System.Collections.IList)(coords))[0])))
                {
                    // If lat or lng is absent it stays null and ToString throws. The method then
                    // returns "" with the new shape still in the list and only the vertices added
                    // so far.
                    object lat;
                    dict2.TryGetValue("lat", out lat);
                    object lng;
                    dict2.TryGetValue("lng", out lng);
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().coordinates.Add(new Coordinates { coordinates = lat.ToString().Replace(",", ".") + ", " + lng.ToString().Replace(",", ".") });
                }
            }
            else
            {
                ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().type = "circle";
                ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().radius = radius.ToString();
                // The circle's single coordinate is its centre; for example lat 38,7 and lng -9,1
                // become "38.7, -9.1".
                Dictionary<string, object> dict2 = (Dictionary<string, object>)latLong;
                object lat;
                dict2.TryGetValue("lat", out lat);
                object lng;
                dict2.TryGetValue("lng", out lng);
                ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().coordinates.Add(new Coordinates { coordinates = lat.ToString().Replace(",", ".") + ", " + lng.ToString().Replace(",", ".") });
            }
            // The result is an empty string on both success and failure; the call matters only for
            // its effect on the session list.
            return "";
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Removes shapes from the session list. A non-empty radius means a circle matched by its
    /// centre; otherwise a non-null coords means a polygon matched vertex by vertex; with neither,
    /// the whole list is cleared.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string DeletePolygons(object coords, object radius)
    {
        if (radius != null && !String.IsNullOrEmpty(radius.ToString()))
        {
            Dictionary<string, object> dict = (Dictionary<string, object>)coords;
            object lat;
            dict.TryGetValue("lat", out lat);
            object lng;
            dict.TryGetValue("lng", out lng);
            // The centre is formatted the same way AddPolygons stores it. The first shape whose
            // first coordinate contains it is removed; if none matches, FirstOrDefault yields null
            // and Remove changes nothing.
            var sCoords = lat.ToString().Replace(",", ".") + ", " + lng.ToString().Replace(",", ".");
            ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Remove(((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.coordinates[0].coordinates.Contains(sCoords)).FirstOrDefault());
            return String.Empty;
        }
        else if (coords != null)
        {
            // For each vertex, the first polygon holding that exact "lat, lng" text is removed.
            // Once it is gone, its remaining vertices match nothing, unless another polygon shares
            // one, in which case that polygon is removed too.
            foreach (Dictionary<string, object> dict2 in ((System.Collections.IList)(((System.Collections.IList)(coords))[0])))
            {
                object lat;
                object lng;
                dict2.TryGetValue("lat", out lat);
                dict2.TryGetValue("lng", out lng);
                ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Remove(((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.type == "polygon" && x.coordinates.Where(y => y.coordinates.Equals(lat.ToString().Replace(",", ".") + ", " + lng.ToString().Replace(",", "."))).Any()).FirstOrDefault());
            }
            return String.Empty;
        }
        else
        {
            ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Clear();
            return "";
        }
    }
}
