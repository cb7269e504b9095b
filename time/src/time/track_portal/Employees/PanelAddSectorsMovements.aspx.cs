/*
 * Serves a panel that records sector movements for one task. On load, Page_Load builds a
 * parent/child table of departments and the employees available to them, binds it to a tree inside
 * the ddNodes dropdown, and fills a machine list for the current sector. The table is built once,
 * with the recursive PopulateTreeAvailable and PopulateEmployeeAvailable, and kept in
 * dtEmployeesAvailable, so later loads only rebind it. ButtonSave_Click writes one movement per
 * selected machine and one per selected tree node. When there is a single machine and a single
 * node, and the machine cannot work without an employee, it joins the machine to the node's
 * movement instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DevExpress.Web;
using time.track.logic.Resources.Localization;
using DevExpress.XtraReports.UI;
using time.track.logic;
using Newtonsoft.Json.Linq;

namespace time.track_portal.Employees
{
    public class PanelAddSectorsMovements : BasePage
    {
        /// <summary>
        /// Set in Page_Load by looking it up among the child controls of ddNodes, since the tree
        /// sits inside that dropdown; every later use relies on that lookup having run first.
        /// </summary>
        private global::DevExpress.Web.ASPxTreeList.ASPxTreeList TreeDeps;

        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel MainPanel;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected UpdatePanel UpdatePanel1;
        protected ASPxLabel ASPxLabel1;
        protected ASPxDropDownEdit ddNodes;
        protected ASPxLabel ASPxLabelobservations;
        protected ASPxMemo ASPxMemoobservations;
        protected ASPxLabel ASPxLabelDep;
        protected ASPxDropDownEdit ASPxDropDownEdit1;
        protected ASPxButton ButtonSave;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Try to verify Login... if failed return error
            if (TimeTrackLogic == null)
            {
                BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            else
            {
                if (TreeDeps == null)
                    TreeDeps = ddNodes.FindControl("TreeDeps") as DevExpress.Web.ASPxTreeList.ASPxTreeList;
            }

            // The tree table is built only while dtEmployeesAvailable is null; once it is stored,
            // later loads, postbacks and callbacks reuse it and only rebind.
            if (dtEmployeesAvailable == null)
            {
                string depsAccess = "";
                string empsAccess = "";
                // These are the access filters for the query. With the admin role id in UserRoles,
                // OnlyIsData picks whether the logged employee ids or the logged department list
                // is passed. Without that role both filters stay empty.
                if (UserRoles.Contains(Oids.oidRolesAdmin))
                {
                    if (OnlyIsData)
                    {
                        empsAccess = loggedIdEmployees;
                    }
                    else
                    {
                        depsAccess = loggedListDepartments;
                    }

                }
                DataTable empRemain = TimeTrackLogic.Logic.DbMethods.GetEmployeesBySectorAvailable(depsAccess, empsAccess);

                // Tree rows use idFather as the parent key and id as the node key, and department
                // and employee ids share the id column. The root row has an empty parent and the
                // department root id, titled with the localized "all" text.
                DataTable deps = new DataTable();
                deps.Columns.Add("idFather", typeof(string));
                deps.Columns.Add("id", typeof(string));
                deps.Columns.Add("name", typeof(string));
                deps.Rows.Add("", Oids.oidDepartment, Resx.AllM);
                PopulateTreeAvailable(true, Oids.oidDepartment, ref deps, empRemain);

                // Second pass for departments whose idFather matches no department row, so the
                // recursion from the root never reaches them. Each such department is placed
                // directly under the root and its own subtree is filled. Departments already in
                // the table are skipped by the id check.
                for (int i = 0; i < TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows.Count; i++)
                {
                    if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment &&
                        deps.Select(string.Format("id = '{0}'", TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString())).Length == 0
                    && TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Select(string.Format("idDepartment = '{0}'", TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idFather"].ToString())).Length == 0)
                    {
                        deps.Rows.Add(Oids.oidDepartment, TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["name"].ToString());
                        PopulateTreeAvailable(true, TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Rows[i]["idDepartment"].ToString(), ref deps, empRemain);
                    }
                }

                // Last pass: any available employee whose id is still missing, for example one
                // whose department never entered the tree, is listed directly under the root as
                // "number - name".
                for (int i = 0; i < empRemain.Rows.Count; i++)
                {
                    if (deps.Select(string.Format("id = '{0}'", empRemain.Rows[i]["idEmployees"].ToString())).Length == 0)
                    {
                        deps.Rows.Add(Oids.oidDepartment, empRemain.Rows[i]["idEmployees"].ToString(), empRemain.Rows[i]["number"].ToString() + " - " + empRemain.Rows[i]["name"].ToString());
                    }
                }

                dtEmployeesAvailable = deps.Copy();
            }

            // Rebound on every request, not only the first, so the tree has its data on postbacks
            // and callbacks as well.
            TreeDeps.DataSource = dtEmployeesAvailable;
            TreeDeps.DataBind();

            loadLanguageResources();

            // First full load only: expand the whole tree, write a view audit entry in four
            // languages and fill the machine list.
            if (!IsCallback && !IsPostBack)
            {
                TreeDeps.ExpandAll();

                string valueToInsertPT = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("AddMovementPanel", "PT"));
                string valueToInsertEN = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("AddMovementPanel", "EN"));
                string valueToInsertFR = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("AddMovementPanel", "FR"));
                string valueToInsertES = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("AddMovementPanel", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, valueToInsertPT, valueToInsertEN, valueToInsertFR, valueToInsertES, loggedIdUser, "Portal");

                loadInitialData();
            }
        }

        /// <summary>
        /// Works depth first. For each department whose idFather equals the given id, it adds that
        /// row and recurses into it. Only after all children are done are the employees of idFather
        /// itself added. Example: root R with child D1 holding employee E1, and E2 directly under
        /// R, yields rows D1 (parent R), E1 (parent D1), E2 (parent R).
        /// </summary>
        public void PopulateTreeAvailable(bool populateEmployees, string idFather, ref DataTable deps, DataTable dtEmployees)
        {
            // Loads the department table if it is missing. Page_Load's orphan pass reads it right
            // after the first call here, so this load happens before that loop.
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments == null)
            {
                TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
            }

            DataRow[] drs = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Select("idFather = '" + idFather + "'");
            for (int i = 0; i < drs.Length; i++)
            {
                deps.Rows.Add(idFather, drs[i]["idDepartment"].ToString(), drs[i]["name"].ToString());
                PopulateTreeAvailable(populateEmployees, drs[i]["idDepartment"].ToString(), ref deps, dtEmployees);
            }

            if (populateEmployees)
            {
                PopulateEmployeeAvailable(idFather, ref deps, dtEmployees);
            }
        }

        /// <summary>
        /// Adds each row of dtEmployees whose idDepartment matches, as a child of that department
        /// labelled "number - name"; with no match it adds nothing.
        /// </summary>
        public void PopulateEmployeeAvailable(string idDepartment, ref DataTable deps, DataTable dtEmployees)
        {
            DataRow[] emps = dtEmployees.Select("idDepartment = '" + idDepartment + "'");
            for (int i = 0; i < emps.Length; i++)
            {
                deps.Rows.Add(idDepartment, emps[i]["idEmployees"].ToString(), emps[i]["number"].ToString() + " - " + emps[i]["name"].ToString());
            }
        }

        private void loadInitialData()
        {
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
            DataTable machines = TimeTrackLogic.Logic.DbMethods.GetMachinesBySectorAvailable(idSectorsMovements);
            lb.Items.Clear();
            lb.DataSource = machines;
            lb.ValueField = "idMachines";
            lb.TextField = "name";
            lb.DataBind();
        }

        private void loadLanguageResources()
        {
            // Set Language
            setLanguageFromSelect();

            ButtonSave.Text = Resx.Save;
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            ASPxListBox lb = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");

            // At least one machine, or some text in the node dropdown, is required; the tree
            // selection count itself isn't checked here.
            if (lb.SelectedItems.Count == 0 && string.IsNullOrEmpty(ddNodes.Text))
            {
                ShowAlertBox("Tem de escolher pelo menos um funcionário ou uma máquina!", "Warning", "");
                return;
            }

            DateTime now = DateTime.Now;

            string isNoLoginMachine = "";
            // Pairing case: exactly one machine and exactly one tree node. If that machine's
            // canWorkWithoutEmployee is false, its id goes onto the node's movement and no
            // separate machine movement is written.
            if (lb.SelectedItems.Count == 1 && TreeDeps.GetSelectedNodes().Count == 1)
            {
                DataTable machin = TimeTrackLogic.Logic.DbMethods.getMachineById(lb.SelectedItems[0].Value.ToString());
                if (machin != null && machin.Rows.Count > 0 && !Convert.ToBoolean(machin.Rows[0]["canWorkWithoutEmployee"]))
                {
                    isNoLoginMachine = lb.SelectedItems[0].Value.ToString();
                }
            }

            if (isNoLoginMachine == "")
            {
                // Each selected machine gets its own movement with an empty employee argument,
                // stamped one second after the node movements of the same click.
                foreach (DevExpress.Web.ListEditItem li in lb.SelectedItems)
                {
                    TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment("-1", drTaskManagementSectors["idTaskManagement"].ToString(), "", li.Value.ToString(), idSectorsMovements, loggedIdEmployees, loggedIdEmployees, now.AddSeconds(1), now.AddSeconds(1), "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
                }
            }

            // Every selected node key is passed as it stands, along with the paired machine id or
            // an empty string. The approval argument is true only when
            // NeedTaskManagementSectorsMovementsApproval is false.
            foreach (DevExpress.Web.ASPxTreeList.TreeListNode tn in TreeDeps.GetSelectedNodes())
            {
                TimeTrackLogic.Logic.DbMethods.NewOrUpdateTaskManagementMoviment("-1", drTaskManagementSectors["idTaskManagement"].ToString(), tn.Key, isNoLoginMachine, idSectorsMovements, loggedIdEmployees, loggedIdEmployees, now, now, "false", false, !TimeTrackLogic.Logic.Parameters.ParametersDto.NeedTaskManagementSectorsMovementsApproval, DateTime.Now.Date, DateTime.Now.Date, DateTime.Now.Date, ASPxMemoobservations.Text);
            }

            ShowAlertBox(Resx.MovementAddedSuccessfully, "Success", "");
        }
    }
}
