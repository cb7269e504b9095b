/*
 * Edits a grid of all extra-hour types and copies them to each employee id in idsValues. The table
 * in dtEmployeesTypeExtraHours is loaded on the first request. Later requests rebind it without
 * reloading, so the page relies on that member keeping its rows between requests. Grid edits
 * change only those in-memory rows. Save writes the checkbox flag for every id and, when checked,
 * replaces each employee's extra-hour types with the table's current rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelEmployeesTypeExtraHours : BasePage
    {
      
        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {
                
                // The view audit uses the "ZonesPanel" text as the page name in each language.
                var messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("ZonesPanel", "PT"));
                var messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("ZonesPanel", "EN"));
                var messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("ZonesPanel", "FR"));
                var messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("ZonesPanel", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");


                dtEmployeesTypeExtraHours = DbMethods.GetAllTypeExtraHours();

                ASPxGridViewEmployeesTypeExtraHours.DataSource = dtEmployeesTypeExtraHours;
                // KeyFieldName is set before DataBind so row keys come from idTypeExtraHours, the
                // name RowUpdating reads from e.Keys.
                ASPxGridViewEmployeesTypeExtraHours.KeyFieldName = "idTypeExtraHours";
                ASPxGridViewEmployeesTypeExtraHours.DataBind();
            }
            else
            {
                // On postbacks and callbacks the grid is rebound to the same in-memory table, so
                // edits made earlier are what it shows.
                ASPxGridViewEmployeesTypeExtraHours.DataSource = dtEmployeesTypeExtraHours;
                ASPxGridViewEmployeesTypeExtraHours.KeyFieldName = "idTypeExtraHours";
                ASPxGridViewEmployeesTypeExtraHours.DataBind();
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            ButtonSave.Text = Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // The flag is written for every id whether checked or not; existing extra-hour rows
            // are deleted and re-added only when it is checked.
            foreach (string zoneId in idsValues)
            {
                DbMethods.UpdateEmployeeDifferentTypeExtraHours(zoneId, ASPxCheckBoxDifferentTypeExtraHours.Checked);

                if (ASPxCheckBoxDifferentTypeExtraHours.Checked)
                {
                    DbMethods.DeleteEmployeesTypeExtraHours(zoneId);

                    for (int f = 0; f < dtEmployeesTypeExtraHours.Rows.Count; f++)
                    {
                        // Each row is written with the edited code, factor and numberHours; a
                        // DBNull numberHours makes Convert.ToInt32 throw, after the earlier ids
                        // have already been written.
                        DbMethods.AddEmployeesTypeExtraHours(dtEmployeesTypeExtraHours.Rows[f]["idTypeExtraHours"].ToString(),
                                                                          zoneId, dtEmployeesTypeExtraHours.Rows[f]["code"].ToString(), dtEmployeesTypeExtraHours.Rows[f]["description"].ToString(), 
                                                                          dtEmployeesTypeExtraHours.Rows[f]["factor"].ToString(), System.Convert.ToInt32(dtEmployeesTypeExtraHours.Rows[f]["numberHours"]));
                    }
                }
            }

            ShowAlertBox(Resx.ParametersUpdated, "Success", "");
        }

        /// <summary>
        /// The edit is cancelled and e.Cancel set so the grid does not apply the update itself;
        /// instead code, factor and numberHours are copied into the matching in-memory row, while
        /// description stays unchanged.
        /// </summary>
        protected void ASPxGridViewEmployeesTypeExtraHours_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            ASPxGridViewEmployeesTypeExtraHours.CancelEdit();
            e.Cancel = true;

            // Quotes in the key are doubled for the Select filter; if no row matches, nothing
            // changes.
            var dr = dtEmployeesTypeExtraHours.Select(string.Format("idTypeExtraHours = '{0}'", e.Keys["idTypeExtraHours"].ToString().Replace("'", "''")));

            if (dr.Length != 0)
            {
                dr[0]["code"] = e.NewValues["code"];
                dr[0]["factor"] = e.NewValues["factor"];
                dr[0]["numberHours"] = e.NewValues["numberHours"];
            }
        }
    }
}
