/*
 * Assigns one department, picked from a tree inside the ddNodes2 drop-down, to every employee id
 * held in idsValues. Page_Load checks the session, finds the tree and gives it its data source on
 * every request, and sets the localized texts. On the first request only it also writes a view
 * audit and binds and expands the tree. ButtonSave_Click reads the focused node's key and updates
 * only the employees not already in that department. It then audits the change in four languages,
 * shows the outcome and reloads the cached employee tables.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using time.track.logic.Resources.Localization;
using time.track.logic;

namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelDepartments : BasePage
    {
        /// <summary>
        /// Starts as the Portuguese text and is replaced by Resx.Movements in loadLanguageResources
        /// on every request; it is protected so the page markup can reach it.
        /// </summary>
        protected string textMoviments = "Movimentos";
        /// <summary>
        /// The tree lives inside the ddNodes2 template and has no designer field, so it is looked
        /// up by id; a page instance serves one request, so this is null at the start of each
        /// Page_Load.
        /// </summary>
        private ASPxTreeList TreeDeps;
      
        protected void Page_Load(object sender, EventArgs e)
        {
            // A null TimeTrackLogic is treated as an expired session; the return matters because
            // the audit calls below go through TimeTrackLogic.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            //disponibiliza e carrega componentes resources
            if (TreeDeps == null)
            {
                // "as" yields null when no control named TreeDeps2 is found or it is not an
                // ASPxTreeList, and the next line would then throw.
                TreeDeps = this.ddNodes2.FindControl("TreeDeps2") as ASPxTreeList;
            }

            // The data source is set on postbacks and callbacks too, not only on the first load
            // where DataBind is called.
            TreeDeps.DataSource = dtDepartmentsTree;
          
            loadLanguageResources();
            // The view audit and the initial bind run once, when the page is first requested, not
            // again on each postback or callback.
            if (!IsCallback && !IsPostBack)
            {

                // The "ViewPage" text for each language is a format string, and this panel's name
                // in that language fills its {0}.
                var messagePT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DepartmentsPanel", "PT"));
                var messageEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DepartmentsPanel", "EN"));
                var messageFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DepartmentsPanel", "FR"));
                var messageES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DepartmentsPanel", "ES"));

                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");

                  
                TreeDeps.DataBind();
                // ExpandAll comes after DataBind, once the nodes exist.
                TreeDeps.ExpandAll();
            }
        }

        /// <summary>
        /// Called on every request before the first-load check, so the label and button texts
        /// follow the selected language on postbacks as well.
        /// </summary>
        private void loadLanguageResources()
        {
            setLanguageFromSelect();
            textMoviments = Resx.Movements;
            ASPxLabelNumberText.Text = Resx.Department + ":";
            ButtonSave.Text = Resx.Confirm;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            string department;
            // With no focused node the user gets an error alert and no employee is changed.
            if (TreeDeps.FocusedNode != null) {
                department = TreeDeps.FocusedNode.Key;
            } else {
                ShowAlertBox(Resx.PleaseSelectDepartment, "Error", "");
                return;
            }

            // Becomes true when at least one employee already has the chosen department; it only
            // picks which alert is shown at the end.
            bool toImport = false;
            foreach (string id in idsValues) {
                var employeeDepartment = DbMethods.GetEmployeeDepartment(id);

                bool departmentExists = false;
                // An employee with no department rows, or a null table, is always updated; the
                // match compares idDepartment as text with the node key.
                if (employeeDepartment != null && employeeDepartment.Rows.Count > 0) {
                    for (int i = 0; i < employeeDepartment.Rows.Count; i++) {
                        if (employeeDepartment.Rows[i]["idDepartment"].ToString() == department) {
                            toImport = true;
                            departmentExists = true;
                            break;
                        }
                    }
                }
                // E.g. ids A and B with focused key "5", where A already has department 5: A is
                // skipped and toImport becomes true, while B is updated to 5.
                if (!departmentExists) {
                    DbMethods.UpdateEmployeeDepartment(id, department);
                }
            }


            // Joins numbersValues with ", " for the audit text, e.g. "12" and "15" give "12, 15".
            string joined = "";
            foreach (string toAppend in numbersValues) {
                if (joined != "") {
                    joined += ", ";
                }
                joined += toAppend;
            }

            // {0} takes the drop-down's displayed text and {1} takes the joined numbers.
            var messagePT = string.Format(Shared.Rm_GetString("DataAttribsDepartment", "PT"), ddNodes2.Text, joined);
            var messageEN = string.Format(Shared.Rm_GetString("DataAttribsDepartment", "EN"), ddNodes2.Text, joined);
            var messageFR = string.Format(Shared.Rm_GetString("DataAttribsDepartment", "FR"), ddNodes2.Text, joined);
            var messageES = string.Format(Shared.Rm_GetString("DataAttribsDepartment", "ES"), ddNodes2.Text, joined);

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, messagePT, messageEN, messageFR, messageES, loggedIdUser, "Portal");


            // Several ids with any already-assigned one show both the info and the success alert;
            // a single already-assigned id shows only the info alert; otherwise only success is
            // shown.
            if (toImport && idsValues.Count > 1) {
                ShowAlertBox(Resx.SameDepartment, "Info", "");
                ShowAlertBox(Resx.EmployeesDepartamentSuccess, "Success", "");
            } else if (toImport && idsValues.Count == 1) {
                ShowAlertBox(Resx.SameDepartment, "Info", "");
            } else {
                ShowAlertBox(Resx.EmployeesDepartamentSuccess, "Success", "");
            }

            // Reloads the employee details after the updates; _dtAllEmployees and _dtEmployees
            // then point to the same DataTable, while loggedEmployeeEmployees gets its own copy
            // through DataTable.Copy.
            Parameters.AllAuxTab.Employees = DbMethods.getAllEmployeesDetails(Parameters.UserAutentication.IdUser, false, false);

            _dtAllEmployees = Parameters.AllAuxTab.Employees;
            _dtEmployees = Parameters.AllAuxTab.Employees;

            loggedEmployeeEmployees = Parameters.AllAuxTab.Employees.Copy();

            LoadDepartments();
        }
        
    }
}
