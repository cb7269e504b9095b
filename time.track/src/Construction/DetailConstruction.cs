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
        private bool edit = false;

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

            LoadCostCentersAndDepartments();
        }

        /// <summary>
        /// Fills the trees of the cost centers and of the departments (every node of type "2",
        /// one a cost center or a department, under its parent)
        /// </summary>
        private void LoadCostCentersAndDepartments()
        {
            DataLayer.DataLayer database = FormMain.Instance.database;
            // The cost centers the user may see
            time.track.logic.AutUser user = Parametro.appLogic.Logic.Parameters.UserAutentication;
            FillTree(this.treeListCostCenter, database.GetAllCentrosCusto(user != null ? user.IdUser : ""), "idCostCenter", "idParent", "code");
            FillTree(this.treeListDeps, database.getAllDepartments(), "idDepartment", "idFather", "code");
        }

        private static void FillTree(TreeList tree, DataTable rows, string id, string idParent, string number)
        {
            DataTable nodes = new DataTable();
            nodes.Columns.Add("id", typeof(string));
            nodes.Columns.Add("idParent", typeof(string));
            nodes.Columns.Add("type", typeof(string));
            nodes.Columns.Add("name", typeof(string));
            nodes.Columns.Add("number", typeof(string));
            if (rows != null)
            {
                foreach (DataRow row in rows.Rows)
                {
                    nodes.Rows.Add(row[id].ToString(), row[idParent].ToString(), "2", row["name"].ToString(), row[number].ToString());
                }
            }
            tree.DataSource = nodes;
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
                else if (node.GetValue("type").Equals("2"))
                {
                    // A cost center not checked (any more) leaves the list, so one deselected is
                    // not saved; the id string was emptied before this walk.
                    this.selectedCostCenters.Remove(node.GetValue("id").ToString());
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
            // A node that is not a TreeListNode reports false; a type "2" leaf reports whether it
            // is checked.
            TreeListNode node = obj as TreeListNode;
            if (node == null || "2".Equals(node.GetValue("type")))
            {
                return node != null && node.CheckState == CheckState.Checked;
            }

            // A node that is fully checked or unchecked keeps its state, but its children are
            // still walked so deeper indeterminate nodes get resolved.
            if (node.CheckState != CheckState.Indeterminate)
            {
                foreach (TreeListNode child in node.Nodes)
                    GetSelectedCostCenter(child);
                return node.CheckState == CheckState.Checked;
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
                // A child left indeterminate counts as both.
                if (child.CheckState == CheckState.Indeterminate)
                    oneChecked = true;
            }

            // The state is changed only when all children agree; a mixed result leaves the node
            // indeterminate. The method returns whether the node ends checked.
            if (oneChecked && !oneUnchecked)
                node.CheckState = CheckState.Checked;
            else if (oneUnchecked && !oneChecked)
                node.CheckState = CheckState.Unchecked;

            return node.CheckState == CheckState.Checked;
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
            
            // The number identifies the construction: it must be one
            int number;
            if (!int.TryParse(this.textEditNumber.Text, out number))
                result = false;

            // Stays null until the construction is saved; the refresh steps check for null
            // before using it.
            string resultado = null;
            // Get data from user control if result is true
            if (result)
            {               
                // Get check of active
                Boolean act = this.checkEditActive.Checked;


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
                string department = null;
                if (!(String.IsNullOrEmpty(idSelectedDepartment.Trim(','))))
                {
                    // Only the first id is saved. Trim removes stray commas at either end, so
                    // ",5,7," gives 5.
                    department = idSelectedDepartment.Trim(',').Split(',')[0];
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
                string costCenter = null;
                if (!(String.IsNullOrEmpty(idSelectedCostCenter.Trim(','))))
                {
                    // The first cost center id is stored the same way; for example, "3,9," gives
                    // 3, and an empty string leaves none.
                    costCenter = idSelectedCostCenter.Trim(',').Split(',')[0];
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
                    // A new construction is inserted (its id comes back), one shown is updated
                    // through its number ("0"); "-2" is a number another construction has.
                    resultado = FormMain.Instance.database.AddOrUpdateConstruction(!edit, number, textEditConstructionName.Text, textEditConstructionPlace.Text,
                                                                                   dateBeginC, dateEndC, act, costCenter, department);
                    if (resultado == "-2")
                    {
                        Warning numberWarning = InformationManager.createWarningMessage("labelWarningConstructionNumber");
                        numberWarning.ShowDialog();
                        return;
                    }
                    if (resultado.StartsWith("-"))
                    {
                        throw new InvalidOperationException("Construction->DetailConstruction->AddConstruction()->Error " + resultado);
                    }

                    //
                    //Update main form treenodes
                    //
                    DataTable namedConstructions = FormMain.Instance.database.getConstructionsName(textEditConstructionName.Text, act);
                    if (namedConstructions != null)
                    {
                        object construction_id = null;
                        TreeListNode leaf = new TreeListNode();
                        foreach (DataRow dr in namedConstructions.Rows)
                        {
                            if (Convert.ToInt32(dr["number"]) != number) continue;
                            construction_id = dr["idConstructions"];
                            leaf.SetValue("id", dr["idConstructions"]);
                            leaf.SetValue("number", Convert.ToInt32(dr["number"]));
                            leaf.SetValue("name", dr["name"]);
                            // The node gets image 6 and type "3", the type of a construction.
                            leaf.SetValue("Img", 6);
                            leaf.SetValue("type", "3");
                            leaf.SetValue("dateBeginC", dr["beginDate"]);
                            leaf.SetValue("dateEndC", dr["endDate"]);
                        }

                        // Add nodes to form main construction nodes (Selected Construction)
                        if (construction_id != null)
                            main.PushConstructionNodes(construction_id, leaf);
                    }

                    // Saved: a next save updates it
                    this.simpleButtonSave.Text = "Modify";
                    edit = true;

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

            DataTable constructions = FormMain.Instance.database.getConstructionsByID(id);

            if (constructions != null && constructions.Rows.Count > 0)
            {
                DataRow construction = constructions.Rows[0];
                {
                    textEditConstructionName.Text = construction["name"].ToString();
                    textEditConstructionPlace.Text = construction["place"].ToString();
                    textEditNumber.Text = construction["number"].ToString();
                    dateEditConstructionBeginDate.EditValue = construction["beginDate"] == DBNull.Value ? null : construction["beginDate"];
                    dateEditConstructionEndDate.EditValue = construction["endDate"] == DBNull.Value ? null : construction["endDate"];
                    // The active flag may be stored as "1" or as "True"; any other value leaves
                    // the box unchecked.
                    string active = construction["active"].ToString();
                    if (active.Equals("1") || active.Equals("True"))
                    {
                        checkEditActive.Checked = true;
                    }
                    else
                    {
                        checkEditActive.Checked = false;
                    }
                    // A single id is expected here; its node, found by the whole id, is checked and
                    // listed, so closing a popup unchanged keeps it.
                    idSelectedCostCenter = construction["idCostCenter"].ToString();
                    idSelectedDepartment = construction["idDepartment"].ToString();
                    TreeListNode costCenterNode = this.treeListCostCenter.FindNodeByKeyID(idSelectedCostCenter);
                    if (costCenterNode != null)
                    {
                        this.treeListCostCenter.SetNodeCheckState(costCenterNode, CheckState.Checked);
                        this.selectedCostCenters.Add(idSelectedCostCenter);
                    }
                    TreeListNode departmentNode = this.treeListDeps.FindNodeByKeyID(idSelectedDepartment);
                    if (departmentNode != null)
                    {
                        this.treeListDeps.SetNodeCheckState(departmentNode, CheckState.Checked);
                        this.selectedDepartments.Add(idSelectedDepartment);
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
                else if (node.GetValue("type").Equals("2"))
                {
                    // A department not checked (any more) leaves the list, so one deselected is
                    // not saved; the id string was emptied before this walk.
                    selectedDepartments.Remove(node.GetValue("id").ToString());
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
