/*
 * Shows every zone's polygons on one map page. On a first request Page_Load checks the session and
 * the zone-create permission, writes an audit entry and an access log, and then calls GetPolygons
 * once for each zone. GetPolygons groups each zone's polygon rows into Polygons objects in the
 * list at Session["Polignos"]. It then serializes the whole list into poligonosJson, which the
 * page's script reads to draw the shapes. Postbacks and callbacks skip this loading, so
 * poligonosJson stays empty on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DevExpress.Web;
using time.track.logic;

public partial class Zones_ConsultZones : BasePage
{
    protected Panel MainPanel;
    protected Image ImageTitle;
    protected Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxButton ButtonBack;

    /// <summary>
    /// Only GetPolygons assigns this, so it stays empty when no zone has polygon rows.
    /// </summary>
    protected string poligonosJson = ""; // Json para passar os poligonos Desenhados em JS

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            loadLanguageResources();

            // Viewing the map requires the create permission, not a read permission. Without it,
            // the alert sends the user back to HomeUrl.
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalZonesCreate))
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // GetPolygons reads and extends the List<Polygons> stored at Session["Polignos"],
                // so that entry must hold a list before the zone loop below runs.
                dtPolygons = new DataTable();
                Polignos = new List<Polygons>();
                string PT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Consult", "PT") + " " + Shared.Rm_GetString("Zones", "PT"));
                string EN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Consult", "EN") + " " + Shared.Rm_GetString("Zones", "EN"));
                string FR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Consult", "FR") + " " + Shared.Rm_GetString("Zones", "FR"));
                string ES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Consult", "ES") + " " + Shared.Rm_GetString("Zones", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, PT, EN, FR, ES, loggedIdUser, "Portal");
                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                
                // A null or empty zone table skips the loop, so no polygons are drawn.
                DataTable dtZones = TimeTrackLogic.Logic.DbMethods.GetZones("", true);
                if (dtZones != null && dtZones.Rows.Count > 0) { foreach (DataRow row in dtZones.Rows) { GetPolygons(row["idZones"].ToString()); } }
            }
        }
        catch (Exception ex)
        {
            // In cloud mode the account id is padded on the right to 20 characters so that log
            // lines line up. Any exception, including a malformed id rejected by Guid.Parse, ends
            // in the login redirect.
            Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + ex.Message, ex);
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = time.track.logic.Resources.Localization.Resx.Zones;
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        this.Page.Response.Redirect("~/Zones/ListZones.aspx");
    }

    /// <summary>
    /// Each database row carries one coordinate entry, and rows that share an idPolygons are merged
    /// into one Polygons object. For example, rows A, A, B give two objects: A with two Coordinates
    /// entries and B with one. A polygon already in the list from an earlier call only gains
    /// coordinates. Double quotes in zone names become spaces.
    /// </summary>
    public void GetPolygons(string idZones)
    {
        dtPolygons = TimeTrackLogic.Logic.DbMethods.GetPolygons(idZones);

        if (dtPolygons != null && dtPolygons.Rows.Count > 0)
        {
            for (int i = 0; i < dtPolygons.Rows.Count; i++)
            {
                if (!((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.idPolygons == Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString())).Any())
                {
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Add(new Polygons()
                    {
                        zoneName = dtPolygons.Rows[i]["name"].ToString().Replace('"', ' '),
                        idPolygons = Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString()),
                        idZones = dtPolygons.Rows[i]["idZones"].ToString(),
                        type = dtPolygons.Rows[i]["type"].ToString(),
                        coordinates = new List<Coordinates>(),
                        radius = dtPolygons.Rows[i]["radius"].ToString()
                    });
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Last().coordinates.Add(new Coordinates()
                    {
                        coordinates = dtPolygons.Rows[i]["coordinates"].ToString()
                    });
                }
                else
                {
                    ((List<Polygons>)HttpContext.Current.Session["Polignos"]).Where(x => x.idPolygons == Guid.Parse(dtPolygons.Rows[i]["idPolygons"].ToString())).FirstOrDefault().coordinates.Add(new Coordinates()
                    {
                        coordinates = dtPolygons.Rows[i]["coordinates"].ToString()
                    });
                }
            }
            // The whole accumulated list is serialized on every call, so after the last zone
            // poligonosJson holds every zone's polygons. A zone with no rows skips this and leaves
            // the previous value.
            var json = new System.Web.Script.Serialization.JavaScriptSerializer();
            poligonosJson = json.Serialize(((List<Polygons>)HttpContext.Current.Session["Polignos"]));
        }
    }
}
