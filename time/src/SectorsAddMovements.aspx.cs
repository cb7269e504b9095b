/*
 * Lets a user pick a sector, then a task, machines and employees within it, and record task
 * movements for each chosen machine and employee over a date range with extra, break and drive
 * hours. Page_Load checks the session, licence and page permission, and rebinds the employee tree
 * from dtEmployeesSectorsAddMovements. On first load it also sets defaults and fills the sector
 * list. Changing the sector reloads tasks and machines and calls BuildTree, which rewrites that
 * table, and the save handler reads the task combo, the machine list box and the tree's selected
 * nodes. PopulateTreeAvailable and PopulateEmployeeAvailable build a department-and-employee tree
 * in the same three-column shape.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxTreeList;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using time.track.logic;
using time.track.utils.Shared;

public class TaskManagement_SectorsAddMovements : BasePage
{
    /// <summary>
    /// Not a designer field: it is looked up by id inside the ddNodes dropdown template, so the
    /// null check in Page_Load fills it on every new page instance.
    /// </summary>
    ASPxTreeList TreeDeps;

    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabelSector;
    protected ASPxComboBox ASPxComboBoxSector;
    protected ASPxLabel ASPxLabelEmployees;
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabelStartDate;
    protected ASPxDateEdit ASPxDateEditStartDate;
    protected ASPxLabel ASPxLabelStartTime;
    protected ASPxTimeEdit ASPxTimeEditExtraHours;
    protected ASPxLabel ASPxLabelobservations;
    protected ASPxMemo ASPxMemoobservations;
    protected ASPxLabel ASPxLabelTasks;
    protected ASPxComboBox ASPxComboBoxTasks;
    protected ASPxLabel ASPxLabelMachines;
    protected ASPxDropDownEdit ASPxDropDownEditDaysToRepeat;
    protected ASPxLabel ASPxLabelEndDate;
    protected ASPxDateEdit ASPxDateEditEndDate;
    protected ASPxLabel ASPxLabelBreakHours;
    protected ASPxTimeEdit ASPxTimeEditBreakHours;
    protected ASPxLabel ASPxLabelDriveHours;
    protected ASPxTimeEdit ASPxTimeEditDriveHours;
    protected ASPxButton ASPxButtonSave;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs first because every later step reads TimeTrackLogic.
        if (TimeTrackLogic == null) { RedirectToLoginN("SessionExpired", Request.Url.LocalPath); return; };

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTaskManagement) { ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl); return; }

        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalTaskManagementSectorsAddMovements))
        {
            ShowAlertBox(global::time.track.logic.Resources.Localization.Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        if (TreeDeps == null)
        {
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;
        }

        // Rebinding on every request, postbacks and callbacks included, gives the tree its nodes
        // before event handlers such as the save click read its selection.
        if (dtEmployeesSectorsAddMovements != null)
        {
            TreeDeps.DataSource = dtEmployeesSectorsAddMovements;
            TreeDeps.DataBind();
        }

        if (!IsCallback && !IsPostBack)
        {
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            // Dates default to today, and the hour editors to midnight today, so extra, drive and
            // break hours start at zero.
            ASPxDateEditStartDate.Date = DateTime.Now.Date;
            ASPxDateEditEndDate.Date = DateTime.Now.Date;

            ASPxTimeEditExtraHours.DateTime = DateTime.Now.Date;
            ASPxTimeEditDriveHours.DateTime = DateTime.Now.Date;
            ASPxTimeEditBreakHours.DateTime = DateTime.Now.Date;

            DataTable dtSectors;

            // Either flag shows every sector; otherwise only the sectors linked to the logged user
            // are offered.
            if (TimeTrackLogic.Logic.Parameters.UserAutentication.AllSectorsAvailable || TimeTrackLogic.Logic.Parameters.UserAutentication.ShowAllSectorOnSectorsAddMovements)
            {
                dtSectors = TimeTrackLogic.Logic.DbMethods.GetSectors("", -1);
            }
            else
            {
                dtSectors = TimeTrackLogic.Logic.DbMethods.GetUsersSectors(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser);
            }

            ASPxComboBoxSector.TextField = "name";
            // The combo's value is idSectors, which later handlers read through Value.ToString().
            ASPxComboBoxSector.ValueField = "idSectors";
            ASPxComboBoxSector.DataSource = dtSectors.Copy();
            ASPxComboBoxSector.DataBind();
        }
    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();     
    }

    /// <summary>
    /// Builds a flat parent/child table: one root row with an empty parent, id Oids.oidDepartment
    /// and the localized "All" label, then one child row per employee labelled "number - name". For
    /// employees numbered 12 and 15 this gives three rows: the root, (root, id, "12 - X") and
    /// (root, id, "15 - Y"). With no sector selected, the table is empty and the tree is cleared.
    /// </summary>
    private void BuildTree()
    {
        DataTable dtEmployees, dtTreeEmployees;

        if (ASPxComboBoxSector.SelectedItem != null)
        {
            dtEmployees = TimeTrackLogic.Logic.DbMethods.GetAllEmployeesByUserAndSector(TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, ASPxComboBoxSector.Value.ToString(), true);
            dtTreeEmployees = new DataTable();
            dtTreeEmployees.Columns.Add("idFather", typeof(string));
            dtTreeEmployees.Columns.Add("id", typeof(string));
            dtTreeEmployees.Columns.Add("name", typeof(string));

            dtTreeEmployees.Rows.Add(new object[] { "", Oids.oidDepartment, global::time.track.logic.Resources.Localization.Resx.AllM });

            for (int index = 0; index < dtEmployees.Rows.Count; index++)
            {
                dtTreeEmployees.Rows.Add(new object[] { Oids.oidDepartment, dtEmployees.Rows[index]["idEmployees"].ToString(),
                                                    dtEmployees.Rows[index]["number"].ToString() + " - " + dtEmployees.Rows[index]["name"].ToString()});
            }

            // The stored copy is what Page_Load rebinds on later requests.
            dtEmployeesSectorsAddMovements = dtTreeEmployees.Copy();
        }
        else
        {
            dtEmployeesSectorsAddMovements = new DataTable();
        }

        TreeDeps.DataSource = dtEmployeesSectorsAddMovements;
        TreeDeps.DataBind();
        // All nodes are expanded so every employee under the root is visible.
        TreeDeps.ExpandAll();
    }

    public MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    protected void ASPxComboBoxSector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable dtTasks = TimeTrackLogic.Logic.DbMethods.GetTasksInSector(ASPxComboBoxSector.Value.ToString());

        // Drops the selected task so that a task from the previous sector is not kept.
        ASPxComboBoxTasks.SelectedItem = null;
        ASPxComboBoxTasks.TextField = "name";
        ASPxComboBoxTasks.ValueField = "idTaskManagement";
        ASPxComboBoxTasks.DataSource = dtTasks.Copy();
        ASPxComboBoxTasks.DataBind();

        // The machine list box is found by the id "listBox" inside the
        // ASPxDropDownEditDaysToRepeat template.
        ASPxListBox listBoxMachines = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBox");
        DataTable dtMachines = TimeTrackLogic.Logic.DbMethods.GetMachinesBySectorAvailable(ASPxComboBoxSector.Value.ToString());

        // Clearing first removes the machines of the previously selected sector.
        listBoxMachines.Items.Clear();

        listBoxMachines.DataSource = dtMachines;
        listBoxMachines.ValueField = "idMachines";
        listBoxMachines.TextField = "name";
        listBoxMachines.DataBind();

        BuildTree();
    }

        /// <summary>
        /// Checks the sector, then the task, then that at least one tree node is selected, and
        /// stops at the first one missing. It then inserts one movement per selected machine (empty
        /// employee id) and one per selected employee node (empty machine id). All of them share
        /// the task, sector, dates, hours and observations, and the logged employee is passed in
        /// two places. For example, 2 machines plus the root and 3 employees selected give 5
        /// inserts.
        /// </summary>
        protected void ASPxButtonSave_Click(object sender, EventArgs e)
    {
        if (ASPxComboBoxSector.Value == null)
        {
            ShowAlertBox("Tem de escolher um sector!", "Warning", "");
            return;
        }

        if (ASPxComboBoxTasks.Value == null)
        {
            ShowAlertBox("Tem de escolher uma tarefa!", "Warning", "");
            return;
        }

        if (TreeDeps.GetSelectedNodes().Count == 0)
        {
            ShowAlertBox("Tem de escolher pelo menos um funcionário!", "Warning", "");
            return;
        }

        ASPxListBox listBoxMachines = (ASPxListBox)ASPxDropDownEditDaysToRepeat.FindControl("listBox");

        foreach(ListEditItem item in listBoxMachines.SelectedItems)
        {
            TimeTrackLogic.Logic.DbMethods.InsertTaskManagementEmployeesOrMachinesMovements(ASPxComboBoxTasks.Value.ToString(), "", item.Value.ToString(), ASPxComboBoxSector.Value.ToString(), loggedIdEmployees, loggedIdEmployees, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, "true", false, false, ASPxTimeEditExtraHours.DateTime, ASPxTimeEditBreakHours.DateTime, ASPxTimeEditDriveHours.DateTime, ASPxMemoobservations.Text);
        }

        foreach(TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            // The root node is the "All" row, not an employee, so it gets no movement.
            if(node.Key != Oids.oidDepartment)
            {
                TimeTrackLogic.Logic.DbMethods.InsertTaskManagementEmployeesOrMachinesMovements(ASPxComboBoxTasks.Value.ToString(), node.Key, "", ASPxComboBoxSector.Value.ToString(), loggedIdEmployees, loggedIdEmployees, ASPxDateEditStartDate.Date, ASPxDateEditEndDate.Date, "true", false, false, ASPxTimeEditExtraHours.DateTime, ASPxTimeEditBreakHours.DateTime, ASPxTimeEditDriveHours.DateTime, ASPxMemoobservations.Text);
            }
        }

        ShowAlertBox("Movimentos adicionados com sucesso!", "Success", "");

        // Only the sector selection is reset; tasks, machines, tree and dates stay as they are.
        ASPxComboBoxSector.SelectedItem = null;
    }

    /// <summary>
    /// Works depth first. For each department whose idFather matches, it adds that department's row
    /// and recurses, and after all subdepartments it appends the employees of idFather when
    /// populateEmployees is set. Starting from "" with D1 holding D2, the rows come out as D1, D2,
    /// D2's employees, D1's employees, then the employees under "".
    /// </summary>
    public void PopulateTreeAvailable(bool populateEmployees, string idFather, ref DataTable deps, DataTable dtEmployees)
    {
        // The department table is fetched once and cached in AllAuxTab, and later calls and
        // recursion levels reuse it.
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments == null)
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
        }

        DataRow[] resulSet = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Select("idFather = '" + idFather + "'");

        for (int index = 0; index < resulSet.Length; index++)
        {
            deps.Rows.Add(new object[] { idFather, resulSet[index]["idDepartment"].ToString(), resulSet[index]["name"].ToString() });

            PopulateTreeAvailable(populateEmployees, resulSet[index]["idDepartment"].ToString(), ref deps, dtEmployees);
        }

        if (populateEmployees)
        {
            PopulateEmployeeAvailable(idFather, ref deps, dtEmployees);
        }
    }

    /// <summary>
    /// Adds each employee whose idDepartment matches as a child of that department, labelled
    /// "number - name".
    /// </summary>
    public void PopulateEmployeeAvailable(string idDepartment, ref DataTable deps, DataTable dtEmployees)
    {
        DataRow[] resulSet = dtEmployees.Select("idDepartment = '" + idDepartment + "'");

        for (int index = 0; index < resulSet.Length; index++)
        {
            deps.Rows.Add(new object[] { idDepartment, resulSet[index]["idEmployees"].ToString(), resulSet[index]["number"].ToString() + " - " + resulSet[index]["name"].ToString() });
        }
    }

    protected void ASPxComboBoxTasks_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds the employee tree from the currently selected sector.
        BuildTree();
    }
}
