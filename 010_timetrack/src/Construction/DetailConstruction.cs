using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using time.track.utils;

namespace time.track.Construction
{
    /// <summary>
    /// Class for the construction detail managment
    /// </summary>
    public partial class DetailConstruction : UserControl
    {
        /// <summary>
        /// Form main reference 
        /// </summary>
        private FormMain main;

        /// <summary>
        ///Flag to difference if is new or edit
        /// </summary>
        private bool edit = true;

        /// <summary>
        /// List of selected costcenter Ids
        /// </summary>
        private readonly ArrayList selectedCostCenters;

        /// <summary>
        /// String value of selected costcenter Ids
        /// </summary>
        private String idSelectedCostCenter;

        /// <summary>
        /// List of selected departments Ids
        /// </summary>
        private readonly ArrayList selectedDepartments;

        /// <summary>
        /// String value of selected departments Ids
        /// </summary>
        private String idSelectedDepartment;

        /// <summary>
        /// Closed event handler of the cost center popup container edit
        /// </summary>
        public ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }

        /// <summary>
        /// Default constructor of the class without parameters
        /// </summary>
        public DetailConstruction()
        {
            // Anchors the error icon beside the name field, the one field whose emptiness blocks a
            // save.
            InitializeComponent();
            dxErrorProvider1.SetIconAlignment(this.textEditConstructionName, ErrorIconAlignment.MiddleRight);

            //Initialize lists
            selectedCostCenters = new ArrayList();
            // Ids are kept as comma-joined strings as well as lists; both must start empty because
            // later code appends to them with "+=".
            idSelectedCostCenter = "";
            selectedDepartments = new ArrayList();
            idSelectedDepartment = "";
        }

        /// <summary>
        /// Method invoked to setup layoutcontrols 
        /// adapts dynamically controls size
        /// this method affects layout controls size
        /// parent width - control initial width
        /// </summary>
        private void SetupLayoutControls()
        {
            // The popup padding is subtracted so the layout item fits the visible editor; for
            // example, a 300-wide editor with 10 + 10 horizontal padding gives a 280-wide item.
            Size popup = this.popupContainerControl1.Padding.Size;
            Size size1 = this.popupContainerEditCostCenter.Size - popup;
            this.layoutControlItem5.Width = size1.Width;

            // Same sizing rule for the department popup, which uses the second container and
            // layout item.
            Size popup2 = this.popupContainerControl2.Padding.Size;
            Size size2 = this.popupContainerEdit1.Size - popup2;
            this.layoutControlItem4.Width = size2.Width;

        }

        /// <summary>
        /// Popup container edit cost center Closed event
        /// When its closed gets affected cells and adds ids to the edit to work with it
        /// Changes edit popupContainerEdit text to show the affected nodes selected
        /// </summary>
        /// <param name="sender">PopupContainerEdit</param>
        /// <param name="e">Event Args</param>
        private void popupContainerEditCostCenterClosed(object sender, ClosedEventArgs e)
        {
            // When its closed attach value ids
            idSelectedCostCenter = "";
            // Names are rebuilt from scratch on each close, so the editor text always reflects the
            // current top-level nodes.
            String names = "";

            // Get value of affected nodes TreeList
            affectedNodesRecursiveCostCenter();
            // Only the root nodes are listed here, not the checked ones, so the text shows every
            // top-level cost center name.
            for (int i = 0; i < this.treeListCostCenter.Nodes.Count; i++)
            {
                names += this.treeListCostCenter.Nodes[i].GetValue("name").ToString();
                names += ", ";
            }

            // Modify edit
            if (names.Length >= 2)
            {
                // Drops the trailing ", " left by the loop; with no root nodes the string stays
                // empty and is left untouched.
                names = names.Substring(0, names.Length - 2);
            }
            this.popupContainerEditCostCenter.Text = names;
        }

        /// <summary>
        /// Affected nodes recursive tree list center cost
        /// Analize all nodes and selects all affected 
        /// </summary>
        private void affectedNodesRecursiveCostCenter()
        {
            // GetNodeList returns every node at every depth, so checked children are found without
            // explicit recursion.
            List<TreeListNode> cNodes = this.treeListCostCenter.GetNodeList();

            foreach (TreeListNode node in cNodes)
            {
                // Only checked nodes whose "type" is the string "2" count as cost centers; other
                // node types are only grouping nodes.
                if (node.CheckState == CheckState.Checked &&

                    node.GetValue("type").Equals("2"))
                {
                    //Ignore nodes with type == 2 who already had been selected
                    if (this.selectedCostCenters.IndexOf(node.GetValue("id").ToString()) >= 0)
                    {
                        // Skipping ids already in the list keeps repeated popup closes from adding
                        // duplicates to the list or the id string.
                        continue;
                    }

                    //Include nodes type2 into costCenters list
                    this.selectedCostCenters.Add(node.GetValue("id").ToString());
                    //Include child's id
                    idSelectedCostCenter += node.GetValue("id").ToString() + ",";

                }
            }
        }

        /// <summary>
        /// Set node state
        /// Checks the states of node recursively to set the real treelistview node state
        /// </summary>
        /// <param name="obj">TreeListNode</param>
        public static bool GetSelectedCostCenter(object obj)
        {
            // A node that is not a TreeListNode, or that is itself a type "2" leaf, reports false,
            // which a parent counts as unchecked.
            TreeListNode node = obj as TreeListNode;
            if (node == null || "2".Equals(node.GetValue("type")))
            {
                return false;
            }

            // A node that is fully checked or unchecked keeps its state, but its children are
            // still walked so deeper indeterminate nodes get resolved.
            if (node.CheckState != CheckState.Indeterminate)
            {
                foreach (TreeListNode child in node.Nodes)
                    GetSelectedCostCenter(child);
                return false;
            }

            // For an indeterminate node, each child's result decides whether every child, no
            // child, or only some children count as selected.
            bool oneChecked = false, oneUnchecked = false;
            foreach (TreeListNode child in node.Nodes)
            {
                if (GetSelectedCostCenter(child))
                    oneChecked = true;
                else
                    oneUnchecked = true;
            }

            // The state is changed only when all children agree; a mixed result leaves the node
            // indeterminate. The method returns true for any indeterminate node, whatever state it
            // ends in.
            if (oneChecked && !oneUnchecked)
                node.CheckState = CheckState.Checked;
            else if (oneUnchecked && !oneChecked)
                node.CheckState = CheckState.Unchecked;

            return true;
        }

        /// <summary>
        /// Method invoked when clicked on treelistview
        /// Analize all nodes and sets the state of the cost center nodes
        /// </summary>
        /// <param name="c">TreeListNode</param>
        private void updateCostCenterNodes(TreeListNode c)
        {
            // Only root nodes are passed in; the recursion inside GetSelectedCostCenter reaches
            // the rest of the tree. The parameter is not used.
            foreach (TreeListNode node in this.treeListCostCenter.Nodes)
            {
                GetSelectedCostCenter(node);
            }
        }

        /// <summary>
        /// Delegate state image to show the image of state
        /// </summary>
        /// <param name="c">TreeList</param>
        /// <param name="e">GetStateImageEventHandle</param>
        private void treeListCostCenter_GetStateImage(object c, GetStateImageEventArgs e)
        {
            // The image index depends only on type: 12 for type "2" nodes, 13 for every other
            // node.
            if ("2".Equals(e.Node.GetValue("type"))) // type == costcenter
            {
                e.NodeImageIndex = 12;
            }
            else
            {
                e.NodeImageIndex = 13;
            }
        }

        /// <summary>
        /// Event when keydown on treelistview to stop propagate deleted keys
        /// </summary>
        /// <param name="c">TreeList</param>
        /// <param name="e">KeyEvent Args</param>
        private void treeListCostCenter_KeyDown(object c, KeyEventArgs e)
        {
            // Suppressing Delete stops the key from removing nodes from the tree list.
            if (e.KeyCode.ToString().Equals("Delete"))
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Set form main reference to invoke form main methods 
        /// Like get data 
        /// </summary>
        /// <param name="fm">Form main reference</param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Method invoked when simplebuttonsave has been pressed 
        /// Gets data from layout controls and add or modify the row 
        /// Invoke formmain to get data to refresh controls with new values
        /// </summary>
        /// <param name="sender">User control</param>
        /// <param name="e">Event Args</param>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // Holds the single repeater item that is sent to SP_SelectedConstruction after a
            // successful insert.
            var lst = new List<StringDictionary>();

            // Set result true to check if all is correct
            bool result = true;
            // A name made only of spaces counts as empty, so it also fails the mandatory check.
            bool vacio = string.IsNullOrEmpty(this.textEditConstructionName.Text.Trim());

            // The construction name is mandatory
            if (vacio)
                result = false;
            
            // Sets values to zero or null to initialize local values
            string status = "0";
            // Stays null until AddConstruction runs; the later update and refresh steps check for
            // null before using it.
            Hashtable resultado = null;
            DSIntegration.DSIntegration ds = new DSIntegration.DSIntegration(Share.Connection, Share.LogicPath + "/logicpulse.log");
            DSIntegration.DSIntegrationResult r = null;
            string id = this.textEditNumber.Text;

            // Get data from user control if result is true
            if (result)
            {               
                // Get check of active
                Boolean act = this.checkEditActive.Checked;


                // The typed construction number is passed as itemValue in the repeater entry.
                lst.Add(ds.CreateDict("dsrepItems", new StringDictionary() {
                                        { "idPerson", "idPerson"},
                                        { "itemChecked", "true"},
                                        { "itemIndex", "1"},
                                        { "itemValue", id},
                                        { "number", "1"},
                                        { "Type", "N"}
                                        }));

                // Get row unified (department)
                if (this.selectedDepartments.Count > 0)
                {
                    //If user selected departments by including childs among the tree list
                    //includes childs to idSelectedDepartment
                    foreach (string idD in selectedDepartments)
                    {
                        // IndexOf does a substring match, so id "1" counts as present when "12" is
                        // already in the string and is not appended.
                        if (idSelectedDepartment.IndexOf(idD) < 0)
                            idSelectedDepartment += "," + idD;
                    }
                }
                int department = 0;
                if (!(String.IsNullOrEmpty(idSelectedDepartment)))
                {
                    // Only the first id is saved. Trim removes stray commas at either end, so
                    // ",5,7," gives 5; text that does not parse leaves 0.
                    int.TryParse(idSelectedDepartment.Trim(',').Split(',')[0], out department);
                }                

                // Get row unified (costcenter)
                if (this.selectedCostCenters.Count > 0)
                {
                    //If user selected costcenters includes childs to idSelectedCostCenters
                    foreach (string idC in selectedCostCenters)
                    {
                        // Same substring match as for departments: an id contained inside a longer
                        // id already in the string is skipped.
                        if (idSelectedCostCenter.IndexOf(idC) < 0)
                            idSelectedCostCenter += "," + idC;
                    }
                }
                int costCenter = 0;
                if (!(String.IsNullOrEmpty(idSelectedCostCenter)))
                {
                    // The first cost center id is stored the same way; for example, "3,9," gives
                    // 3, and an empty string leaves 0.
                    int.TryParse(idSelectedCostCenter.Trim(',').Split(',')[0], out costCenter);
                }

                // Set actual date for creation and modification
                DateTime date = DateTime.Today;
                // Only the date parts are compared below, so a start and end on the same day are
                // accepted.
                DateTime dateBeginC = this.dateEditConstructionBeginDate.DateTime;
                DateTime dateEndC = this.dateEditConstructionEndDate.DateTime;

                //
                //Insert construction row in DataBase
                //
                if(dateEndC.Date >= dateBeginC.Date)
                {
                    // AddConstruction sets status through the ref argument; only "1" is treated as
                    // success.
                    resultado = ValuesController.ValuesController.AddConstruction(textEditConstructionName.Text, textEditConstructionPlace.Text, ref status);
                    // Status == 1 --> Success
                    if (status.Equals("1"))
                    {
                        // A successful insert must return exactly two entries, the ones read below
                        // as "construction_id" and "date_create"; any other count raises an error.
                        if (resultado.Count == 2)
                        {
                            r = ds.executeProcedure26("SP_SelectedConstruction", "pathSelectedConstruction", "construction_id", lst);
                        }
                        else
                        {
                            // Throwing here leaves the form and the main view without any refresh.
                            TimeTrackException ex = new TimeTrackException("TimeTrackException", "detailconstruction_55", Logger.LEVEL_ERROR);
                            ex.DebugInfo += "\nConstruction->DetailConstruction->AddConstruction()->EmployeeInDb.";
                            throw ex;
                        }
                    }
                    else
                    {
                        TimeTrackException ex = new TimeTrackException("TimeTrackException", "detailconstruction_56", Logger.LEVEL_ERROR);
                        ex.DebugInfo += "\nConstruction->DetailConstruction->AddConstruction()->Error";
                        throw ex;
                    }


                    //
                    //Insert construction nodes in DataBase
                    //
                    object construction_id = null;
                    // Stays null when no insert result exists, which makes the main tree refresh
                    // below skip.
                    DataBaseController.DataBaseController dataBaseController = null;
                    if (resultado != null)
                    {
                        // The creation date read back from the insert result is written back
                        // unchanged, so an update never alters it.
                        construction_id = resultado["construction_id"];
                        object DateCreate = resultado["date_create"];

                        // The stored procedure gets the first cost center and department id, with
                        // 0 meaning none, and the active flag as the text of a bool.
                        dataBaseController = new DataBaseController.DataBaseController(null);

                        dataBaseController.ExecuteProcedure("sp_UpdateConstruction",
                                                                construction_id,
                                                                costCenter.ToString(),
                                                                department.ToString(),
                                                                "NULL",
                                                                0.ToString(),
                                                                act.ToString(),
                                                                textEditConstructionName.Text,
                                                                textEditNumber.Text,
                                                                date.ToString(),
                                                                textEditConstructionPlace.Text,
                                                                DateCreate, // This no edit
                                                                date.ToString(),
                                                                DateTime.Now,
                                                                dateBeginC.ToString(),
                                                                dateEndC.ToString());
                    }

                    //
                    //Update main form treenodes
                    //
                    if (dataBaseController != null)
                    {
                        // The full construction list is reloaded after the update so the main tree
                        // can receive the new values.
                        dataBaseController.SelectData("SP_GetConstructions", out var dt2);

                        // One node is reused for every row, so after the loop it holds the values
                        // of the last row returned.
                        TreeListNode leaf = new TreeListNode();

                        if (dt2 != null)
                        {
                            try
                            {
                                foreach (DataRow dr in dt2.Rows)
                                {
                                    // Convert.ToInt32 throws on a DBNull id or number; the catch
                                    // below logs it and the node keeps whatever was set before.
                                    leaf.SetValue("id", Convert.ToInt32(dr["id"]));
                                    leaf.SetValue("number", Convert.ToInt32(dr["number"]));
                                    leaf.SetValue("name", dr["name"]);
                                    // The new node gets image 6 and type "3", the type
                                    // AddConstructionDataToForm expects when reading a
                                    // construction.
                                    leaf.SetValue("Img", 6);
                                    leaf.SetValue("type", "3");
                                    leaf.SetValue("dateBeginC", dr["datebegin"]);
                                    leaf.SetValue("dateEndC", dr["dateEnd"]);
                                }

                            }
                            catch (Exception es)
                            {
                                // Conversion failures are logged instead of shown, and the node is
                                // still pushed to the main form afterwards.
                                Logger log = Logger.getInstance(Share.LogicPath + "/logicpulse.log");
                                log.Log(" Exception to Construction , message exception" + es.Message, Logger.LEVEL_ERROR);
                            }

                            // Add nodes to form main construction nodes (Selected Construction)
                            main.PushConstructionNodes(construction_id, leaf);
                        }
                    }

                    // Update main form profiles

                    // Once all is made, return to main cause all is done
                    main.treeListSearchViewEmployees_FocusedNodeChanged(null, null);
                    // The employees view and the profile table are refreshed after every save that
                    // passes the date check.
                    main.RefreshProfileTable();                    
                }
                else
                {
                    // When the end date is before the start date nothing is written, and both date
                    // fields are cleared so they must be entered again.
                    Warning warning = InformationManager.createWarningMessage("LabelWarningDateForm");
                    warning.ShowDialog();

                    // Clear date controls
                    dateEditConstructionBeginDate.Text = "";
                    dateEditConstructionEndDate.Text = "";
                }
            }
            else
            {
                // Runs when the name is empty; the error icon and focus point at the one mandatory
                // field.
                Warning warning = InformationManager.createWarningMessage("labelWarningMandatoryFields");
                warning.ShowDialog();

                // If error focus the mandatory control
                this.dxErrorProvider1.SetError(textEditConstructionName, "Mandatory for saving.");
                this.textEditConstructionName.Focus();
            }        
        }

        /// <summary>
        /// Clear all layout controls
        /// Close detail construction controls
        /// </summary>
        /// <param name="sender">User control</param>
        /// <param name="e">Event Args</param>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // Get grid user controls to clear cells unified employee
            UserControl un = main.getShowConstructionInstance();

            // The fields are reset only when the main form has a ShowConstruction instance; the
            // grid refresh and view switch below always run.
            if (un != null)
            {
                this.textEditConstructionName.Text = "";
                this.textEditConstructionPlace.Text = "";
                // Clears undesired search string
                string undesired = "0000";
                // The number field is set back to the fixed default "0000" rather than emptied.
                this.textEditNumber.Text = undesired;
                this.checkEditActive.Checked = true;

                // Both the lists and the joined id strings are cleared, so the next edit does not
                // inherit earlier selections.
                selectedDepartments.Clear();
                idSelectedDepartment = "";
                selectedCostCenters.Clear();
                idSelectedCostCenter = "";

                dateEditConstructionBeginDate.Text = "";
                dateEditConstructionEndDate.Text = "";
            }

            main.refreshShowConstructionGrid();
            
            // Show old controls ConstructionShow
            main.ConstructionShowVisible();
        }

        /// <summary>
        /// Loads the construction with the given id into the form controls
        /// and checks its cost center and department nodes
        /// </summary>
        /// <param name="id">Id of the construction</param>
        /// <returns>0 when loaded, -1 otherwise</returns>
        public int AddConstructionDataToForm(string id)
        {
            // Clears any earlier "mandatory" error on the name field before new data is loaded.
            this.dxErrorProvider1.ClearErrors();
            int result = 0;

            //Declare local values
            string type = null;

            // The construction is looked up through the same SP_SelectedConstruction call that a
            // save uses, keyed by the id as itemValue.
            DSIntegration.DSIntegration ds = new DSIntegration.DSIntegration(Share.Connection, Share.LogicPath + "/logicpulse.log");
            DSIntegration.DSIntegrationResult r = null;
            List<StringDictionary> lst = new List<StringDictionary>();

            lst.Add(ds.CreateDict("dsrepItems", new StringDictionary() {
                                    { "idPerson", "idPerson"},
                                    { "itemChecked", "true"},
                                    { "itemIndex", "1"},
                                    { "itemValue", id},
                                    { "number", "1"},
                                    { "Type", "N"}
                                    }));

            // When the call succeeds, the result is expected to hold at least one row in its first
            // table; an empty table throws when row 0 is read.
            r = ds.executeProcedure26("SP_SelectedConstruction", "pathSelectedConstruction", "construction_id", lst);

            if (r.Result == 0)
            {
                // Only type "3" rows are loaded as constructions; any other type, or a failed
                // call, shows a warning and returns -1.
                type = r.Dataset.Tables[0].Rows[0]["type"].ToString();
            }

            if (type == "3")
            {
                // The construction is fetched by the id returned from the procedure, not by the id
                // passed in.
                Construction construction = ValuesController.ValuesController.GetConstruction(r.ID.ToString());

                if (construction != null)
                {
                    textEditConstructionName.Text = construction.Name;
                    textEditConstructionPlace.Text = construction.Place;
                    textEditNumber.Text = construction.Code;
                    dateEditConstructionBeginDate.DateTime = construction.StartDate;
                    dateEditConstructionEndDate.DateTime = construction.EndDate;
                    // The active flag may be stored as "1" or as "True"; any other value leaves
                    // the box unchecked.
                    if (construction.Active.Equals("1") || construction.Active.Equals("True"))
                    {
                        checkEditActive.Checked = true;
                    }
                    else
                    {
                        checkEditActive.Checked = false;
                    }
                    // A single id is expected here; the lookups below compare it as a whole string
                    // against each node id.
                    idSelectedCostCenter = construction.IdCostCenter;
                    idSelectedDepartment = construction.IdDepartment;
                }

                // Root nodes are compared directly; non-matching roots have their children
                // searched by checkCostCenterNode.
                if (this.treeListCostCenter.Nodes != null)
                {
                    foreach (TreeListNode t in this.treeListCostCenter.Nodes)
                    {
                        if (t.GetValue("id").ToString().Equals(idSelectedCostCenter))
                        {
                            this.treeListCostCenter.SetNodeCheckState(t, CheckState.Checked);
                            this.selectedCostCenters.Add(t.GetValue("id").ToString());
                        }
                        else
                        {
                            checkCostCenterNode(t, idSelectedCostCenter);
                        }

                        // The text is set while the count is 1, so it shows the name of the root
                        // node being visited, which is not always the matched node.
                        if (this.selectedCostCenters.Count == 1)
                        {
                            this.popupContainerEditCostCenter.Text = t.GetValue("name").ToString();
                        }
                    }
                }

                // Departments are matched the same way as cost centers, using the department tree
                // and list.
                if (this.treeListDeps.Nodes != null)
                {
                    foreach (TreeListNode t in this.treeListDeps.Nodes)
                    {
                        if (t.GetValue("id").ToString().Equals(idSelectedDepartment))
                        {
                            this.treeListDeps.SetNodeCheckState(t, CheckState.Checked);
                            this.selectedDepartments.Add(t.GetValue("id").ToString());
                        }
                        else
                        {
                            checkDepartmentNode(t, idSelectedDepartment);
                        }

                        // Like the cost center popup, the text takes the root node name while
                        // exactly one department is selected.
                        if (this.selectedDepartments.Count == 1)
                        {
                            this.popupContainerEdit1.Text = t.GetValue("name").ToString();
                        }
                    }
                }
                //Change the OK button in add/modify form
                this.simpleButtonSave.Text = "Modify";
                //Change flag to set in edit mode
                edit = true;
                // The form switches to edit mode and the save button reads "Modify" only after a
                // successful load.
                result = 0;
            }
            else
            {
                Warning warning = InformationManager.createWarningMessage("labelWarningEmployeeInformation");
                warning.ShowDialog();
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Recursive search on childs of node
        /// set node check state
        /// </summary>
        /// <param name="n">father node</param>
        /// <param name="devicesSelected">node selected</param>
        private void checkCostCenterNode(TreeListNode n, string devicesSelected)
        {
            // Depth-first search: every match found is checked and added, and the search goes on
            // through the remaining siblings.
            if (n.Nodes.Count > 0)
            {
                foreach (TreeListNode t in n.Nodes)
                {
                    if (t.GetValue("id").ToString().Equals(devicesSelected))
                    {
                        this.treeListCostCenter.SetNodeCheckState(t, CheckState.Checked);
                        this.selectedCostCenters.Add(t.GetValue("id").ToString());
                    }
                    else
                    {
                        checkCostCenterNode(t, devicesSelected);
                    }
                }
            }
        }


        /// <summary>
        /// Recursive search for node childs
        /// </summary>
        /// <param name="n">father node</param>
        /// <param name="devicesSelected">node selected</param>
        private void checkDepartmentNode(TreeListNode n, string devicesSelected)
        {
            // Same depth-first search as checkCostCenterNode, but it checks nodes in the
            // department tree.
            if (n.Nodes.Count > 0)
            {
                foreach (TreeListNode t in n.Nodes)
                {
                    //only if the value of the id is equal to the value of the selected
                    if (t.GetValue("id").ToString().Equals(devicesSelected))
                    {
                        //select the node containing with the value and if to the list of selected department
                        this.treeListDeps.SetNodeCheckState(t, CheckState.Checked);
                        this.selectedDepartments.Add(t.GetValue("id").ToString());
                    }
                    else
                    {
                        checkDepartmentNode(t, devicesSelected);
                    }
                }
            }
        }

        /// <summary>
        /// Method invoked when closing popupcontrolcontainer of department
        /// Sets the nodes selected clicked/checked for the popupcontrolcontainer text
        /// Close popupcontrolcontainer
        /// </summary>
        /// <param name="c">popupcontrolcontainer</param>
        /// <param name="e">Event Args</param>
        private void popupContainerEdit1_Closed(object c, ClosedEventArgs e)
        {
            // Get value of affected nodes TreeList
            idSelectedDepartment = "";
            // Rebuilt on each close, with the same trimming rules as the cost center popup.
            String names = "";

            // Get value of affected nodes TreeList
            affectedNodesRecursiveDepartments();
            // Like the cost center popup, every root node name is listed, checked or not.
            for (int i = 0; i < this.treeListDeps.Nodes.Count; i++)
            {
                names += this.treeListDeps.Nodes[i].GetValue("name").ToString();
                names += ", ";
            }

            // Modify edit
            if (names.Length >= 2)
            {
                // Removes the trailing separator; an empty tree gives an empty text.
                names = names.Substring(0, names.Length - 2);
            }
            this.popupContainerEdit1.Text = names;
        }

        /// <summary>
        /// Affected nodes recursive tree list departments
        /// Analize all nodes and selects all affected 
        /// </summary>
        private void affectedNodesRecursiveDepartments()
        {
            // Collects every node at any depth, so checked children are included.
            List<TreeListNode> cNodes = this.treeListDeps.GetNodeList();

            foreach (TreeListNode node in cNodes)
            {
                if (node.CheckState == CheckState.Checked &&

                    node.GetValue("type").Equals("2"))
                {
                    //Ignore nodes with type == 2 who already had been selected
                    if (this.selectedDepartments.IndexOf(node.GetValue("id").ToString()) >= 0)
                    {
                        // Ids already selected are skipped so that closing the popup again does
                        // not add duplicates.
                        continue;
                    }

                    //Include nodes type2 into selectedDepartments list
                    selectedDepartments.Add(node.GetValue("id").ToString());

                    //Include child's id
                    idSelectedDepartment += node.GetValue("id").ToString() + ",";
                }
            }
        }

        /// <summary>
        /// Method invoked when clicked on treelistview
        /// Analize all nodes and sets the state of the department nodes
        /// </summary>
        /// <param name="c">TreeListNode</param>
        private void updateDepartmentNodes(TreeListNode c)
        {
            // Applies the same check-state rules used for cost centers to the department tree. The
            // parameter is not used.
            foreach (TreeListNode node in this.treeListDeps.Nodes)
            {
                GetSelectedCostCenter(node);
            }
        }

        /// <summary>
        /// Method invoked on treelistview Delegate state image
        /// Shows image of the node depending of type
        /// </summary>
        /// <param name="c">TreeList</param>
        /// <param name="e">GetStateImageEventHandle</param>
        private void treeListDeps_GetStateImage(object c, GetStateImageEventArgs e)
        {
            // Type "2" nodes get image 12 and all others get 13, the same as in the cost center
            // tree.
            if ("2".Equals(e.Node.GetValue("type")))
            {
                e.NodeImageIndex = 12;
            }
            else
            {
                e.NodeImageIndex = 13;
            }
        }

        /// <summary>
        /// KeyDown event to stop deleting nodes pressing delete of treelistview
        /// </summary>
        /// <param name="c">TreeList</param>
        /// <param name="e">KeyEvent Args</param>
        private void treeListDeps_KeyDown(object c, KeyEventArgs e)
        {
            // Suppressing Delete keeps the user from removing department nodes with the keyboard.
            if (e.KeyCode.ToString().Equals("Delete"))
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
