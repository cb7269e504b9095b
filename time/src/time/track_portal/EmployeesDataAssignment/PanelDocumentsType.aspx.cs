/*
 * Sets, for each employee id in idsValues, whether all document types may be viewed and, if not,
 * which types are linked to that employee. On the first request the page writes a view audit and
 * fills a list box inside ASPxDropDownEditDocumentsType with document types. That list is filtered
 * by the logged employee's own permission. On save, a selection is required unless the all-types
 * box is checked. The flag is then written for each id and only the selected types it still lacks
 * are added. Checking the box disables the drop-down.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelDocumentsType : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            
            // Runs on every request, so the label and button texts follow the selected language on
            // postbacks too.
            loadLanguageResources();
            if (!IsCallback && !IsPostBack)
            {

                var messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("TypeOfDocuments", "PT"));
                var messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("TypeOfDocuments", "EN"));
                var messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("TypeOfDocuments", "FR"));
                var messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("TypeOfDocuments", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");


                // The list box sits in the drop-down template; the cast throws if the control
                // found is not an ASPxListBox, and a missing control gives null and skips the
                // binding.
                var listBoxContainerDocumentsType = (ASPxListBox)ASPxDropDownEditDocumentsType.FindControl("listBoxDocumentsType");

                if (listBoxContainerDocumentsType != null)
                {
                    // If the logged employee may see all document types, an empty filter lists
                    // them all; otherwise the list is limited to the types linked to the logged
                    // employees. A user with no employee record has no such limit.
                    bool allDocumentsTypeEmployee = loggedEmployeeDataTable == null || loggedEmployeeDataTable.Rows.Count == 0 || SharedUtils.GetBoolFromString(loggedEmployeeDataTable.Rows[0]["allowAllDocumentsType"].ToString(), true);
                    var dt = DbMethods.GetAllDocumentsType(allDocumentsTypeEmployee ? "" : DbMethods.GetListOfIdsEmployeesDocumentsType(loggedIdEmployees));

                    listBoxContainerDocumentsType.DataSource = dt;
                    // Item values are the "id" column, which the save handler matches against the
                    // id column of each employee's document types.
                    listBoxContainerDocumentsType.ValueField = "id";
                    listBoxContainerDocumentsType.TextField = "name";
                    listBoxContainerDocumentsType.DataBind();
                }

            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ASPxLabelDocumentsType.Text = Resx.TypeOfDocuments + ":";
            ASPxCheckBoxallowAllDocumentsType.Text = "Permitir visualizar todos os tipo de documentos";
            ButtonSave.Text = Resx.Confirm;
            
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            var listBoxContainerDocumentsType = (ASPxListBox)ASPxDropDownEditDocumentsType.FindControl("listBoxDocumentsType");

            // Validation only applies while the box is unchecked; if the list box cannot be found,
            // the save goes ahead and writes just the flag.
            if (!ASPxCheckBoxallowAllDocumentsType.Checked && listBoxContainerDocumentsType != null && listBoxContainerDocumentsType.SelectedItems.Count == 0)
            {
                ShowAlertBox(Resx.SelectZone, "Error", "");
                return;
            }

            // The loop variable zoneId holds each employee id from idsValues; the flag is stored
            // as "1" or "0".
            foreach (string zoneId in idsValues)
            {
                 DbMethods.UpdateEmployeeParameter(zoneId, "allowAllDocumentsType", ASPxCheckBoxallowAllDocumentsType.Checked ? "1" : "0");

                // When all types are allowed, the employee's existing type links are left as they
                // are and only the flag changes.
                if (listBoxContainerDocumentsType != null && !ASPxCheckBoxallowAllDocumentsType.Checked)
                {
                    var dtEmployeeDocumentsType = DbMethods.GetEmployeesDocumentsType(zoneId);
                    foreach (ListEditItem item in listBoxContainerDocumentsType.SelectedItems)
                    {
                        // Single quotes are doubled so a value such as O'Neil becomes 'O''Neil'
                        // inside the filter expression; a type is added only when no row matches,
                        // and types already linked but not selected are kept.
                        DataRow[] dr = dtEmployeeDocumentsType.Select(String.Format("id = '{0}'", Convert.ToString(item.Value).Replace("'", "''")));
                        if (dr != null && dr.Length == 0)
                        {
                            DbMethods.AddEmployeesDocumentsType(zoneId, item.Value.ToString());
                        }
                    }
                }
            }


            ShowAlertBox(Resx.Success, "Success", "");
        }

        /// <summary>
        /// The drop-down is disabled while the box is checked, matching the save handler, which
        /// ignores the selection in that case.
        /// </summary>
        protected void ASPxCheckBoxAllDocumentsType_CheckedChanged(object sender, EventArgs e)
        {
            if (ASPxCheckBoxallowAllDocumentsType.Checked)
            {
                ASPxDropDownEditDocumentsType.Enabled = false;
            }
            else
            {
                ASPxDropDownEditDocumentsType.Enabled = true;
            }
        }
    }
}
