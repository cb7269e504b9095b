using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace time.track.Construction
{
    /// <summary>
    /// Class to assign constructions to devices
    /// </summary>
    public partial class DevicesConstruction : UserControl
    {
        /// <summary>
        /// Form main reference
        /// </summary>
        private FormMain main;

        /// <summary>
        /// List of construction selected checkboxes
        /// </summary>
        private readonly ArrayList selectedConstructions;

        /// <summary>
        /// Id's of construction selected checkboxes
        /// </summary>
        private String idSelectedConstructions;

        /// <summary>
        /// List of selected devices
        /// From device controller of biometric or access door
        /// </summary>
        private readonly ArrayList selectedDevices;

        /// <summary>
        /// Id of the device focused in the list of the devices, the one the constructions go to
        /// </summary>
        private String idSelectedDevice;

        /// <summary>
        /// Closed event handler of the constructions popup container edit
        /// </summary>
        public ClosedEventHandler popupContainerEditConstructions_Closed { get; set; }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public DevicesConstruction()
        {
            // The id string starts empty because affectedMaxNodesRecursiveConstructions appends to
            // it with "+=".
            InitializeComponent();
            idSelectedConstructions = "";

            //Initialize lists
            selectedConstructions = new ArrayList();
            // Both lists are created once here and are never replaced, which is why the fields are
            // readonly.
            selectedDevices = new ArrayList();

            LoadDevices();
        }

        /// <summary>
        /// Fills the list of the devices
        /// </summary>
        private void LoadDevices()
        {
            DataTable devices = new DataTable();
            devices.Columns.Add("idDevices", typeof(string));
            devices.Columns.Add("idParent", typeof(string));
            devices.Columns.Add("name", typeof(string));
            devices.Columns.Add("beginDate", typeof(DateTime));
            devices.Columns.Add("endDate", typeof(DateTime));
            foreach (DataRow row in FormMain.Instance.database.getAllDevices().Rows)
            {
                devices.Rows.Add(row["idDevices"].ToString(), null, row["name"].ToString(), null, null);
            }
            this.treeList1.ParentFieldName = "idParent";
            this.treeList1.DataSource = devices;
        }

        /// <summary>
        /// Event when a device is focused: the constructions (the active ones) are listed, those
        /// the device has checked
        /// </summary>
        /// <param name="sender">TreeList</param>
        /// <param name="e">Event args</param>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            idSelectedDevice = e.Node != null ? Convert.ToString(e.Node.GetValue("idDevices")) : null;
            selectedConstructions.Clear();
            idSelectedConstructions = "";

            DataTable constructions = new DataTable();
            foreach (string column in new[] { "id", "idParent", "type", "name", "number", "constructionName", "inicio", "fin" })
                constructions.Columns.Add(column, typeof(string));
            constructions.Columns.Add("checkedChilds", typeof(bool));
            List<string> assigned = new List<string>();
            if (idSelectedDevice != null)
            {
                DataLayer.DataLayer database = FormMain.Instance.database;
                foreach (DataRow row in database.getAllConstructions(true).Rows)
                {
                    string id = row["idConstructions"].ToString();
                    // Dates as day/month/year text, as the save reads them; a construction
                    // without dates goes from today to today.
                    DateTime begin = row["beginDate"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["beginDate"]);
                    DateTime end = row["endDate"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["endDate"]);
                    constructions.Rows.Add(id, null, "2", row["name"].ToString(), row["number"].ToString(), row["name"].ToString(),
                        begin.ToString("dd/MM/yyyy"), end.ToString("dd/MM/yyyy"), false);
                    if (database.getConstructionDevicesByIdConstructionsAndIdDevices(id, idSelectedDevice).Rows.Count > 0)
                        assigned.Add(id);
                }
            }
            this.treeListConstructions.ParentFieldName = "idParent";
            this.treeListConstructions.DataSource = constructions;
            foreach (TreeListNode node in this.treeListConstructions.Nodes)
            {
                if (assigned.Contains(Convert.ToString(node.GetValue("id"))))
                    this.treeListConstructions.SetNodeCheckState(node, CheckState.Checked);
            }
            popupContainerEditConstructionsClosed(this.popupContainerEditConstructions, null);
        }

        /// <summary>
        /// Method to resize the layout control
        /// Adapts dynamically controls size
        /// this method affects layout controls size
        /// parent width - control initial width
        /// </summary>
        private void SetupLayoutControls()
        {
            // The popup padding is removed from the editor size so the layout item matches the
            // visible editor area.
            Size popup = this.popupContainerControl1.Padding.Size;
            Size size1 = this.popupContainerEditConstructions.Size - popup;
            this.layoutControlItemConstructions.Width = size1.Width;
        }        

        /// <summary>
        /// Set form main reference
        /// </summary>
        /// <param name="fm">Form main</param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Event of save the selected options
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            //When user press the save button
            //Select the node depending of the option checked
            if (this.treeListConstructions.Nodes.Count > 0)
            {
                // Every root node in the tree is saved, with its own include-children flag and
                // date range.
                int includeChilds;
                foreach (TreeListNode c in this.treeListConstructions.Nodes)
                {
                    // Only the constructions checked go to the device
                    if (c.CheckState != CheckState.Checked)
                        continue;
                    // includeChilds is reset for each node so one node's flag does not carry over
                    // to the next.
                    includeChilds = 0;
                    //Only if childs checked condition is cero ignore
                    if (c.GetValue("checkedChilds").Equals(true))
                    {
                        includeChilds = 1;
                    }
                    // "inicio" and "fin" are read as day/month/year text; other formats throw a
                    // FormatException here.
                    DateTime date1 = DateTime.Parse(c.GetValue("inicio").ToString(), System.Globalization.CultureInfo.GetCultureInfo("en-GB").DateTimeFormat);
                    // Only the date part is kept, so a stored 13:45 start becomes midnight of the
                    // same day.
                    DateTime beginDate = new DateTime(date1.Year, date1.Month, date1.Day, 0, 0, 0, 0);
                    DateTime date2 = DateTime.Parse(c.GetValue("fin").ToString(), System.Globalization.CultureInfo.GetCultureInfo("en-GB").DateTimeFormat);
                    DateTime endDate = new DateTime(date2.Year, date2.Month, date2.Day, 0, 0, 0, 0);


                    // The device focused in the list is sent with every node's assignment.
                    main.UpdateAssignedConstruction(idSelectedDevice,
                            Convert.ToString(c.GetValue("id")),
                            c.GetValue("constructionName").ToString(),
                            beginDate,
                            endDate,
                            includeChilds);
                }
            }
            else
            {
                // With an empty tree nothing is saved, but the profile table and employees view
                // are still refreshed below.
                Warning warning = InformationManager.createWarningMessage("labelAssignedDevicesConstructions");
                warning.ShowDialog();
            }

            // Update datagridemployee to check and refresh grid information
            main.RefreshProfileTable();
            // Once all is made repaint grid info
            main.treeListSearchViewEmployees_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// Event of close the form
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            //Show the useControl ShowConstruction and the form main
            main.ShowConstructionVisible();
        }

        /// <summary>
        /// Popup container edit construction closed
        /// When its closed gets affected cells and adds ids to the edit to work with it
        /// Changes edit popupContainerEdit text to show the affected nodes selected
        /// </summary>
        /// <param name="sender">PopupContainerControl</param>
        /// <param name="e">ClosedEvent eventargs</param>
        private void popupContainerEditConstructionsClosed(object sender, ClosedEventArgs e)
        {
            // When its closed attach value ids
            idSelectedConstructions = "";
            this.selectedConstructions.Clear();
            // The id string and names are rebuilt on each close, so only the current state is
            // shown.
            String names = "";

            // Get value of affected nodes TreeList
            affectedMaxNodesRecursiveConstructions();
            // Only root nodes are named, whether checked or not.
            for (int i = 0; i < this.treeListConstructions.Nodes.Count; i++)
            {
                names += this.treeListConstructions.Nodes[i].GetValue("name").ToString();
                names += ", ";
            }

            // Modify edit
            if (names.Length >= 2)
            {
                // Removes the final ", "; an empty tree gives an empty text.
                names = names.Substring(0, names.Length - 2);
            }
            this.popupContainerEditConstructions.Text = names;
        }

        /// <summary>
        /// Affected nodes recursive tree list construction
        /// Analize all nodes and selects all affected
        /// </summary>
        private void affectedMaxNodesRecursiveConstructions()
        {
            // Walks nodes at every depth, so checked nested nodes are found too.
            List<TreeListNode> cNodes = this.treeListConstructions.GetNodeList();

            foreach (TreeListNode node in cNodes)
            {
                //Not included and type set to cost center
                if (node.CheckState == CheckState.Checked &&
                    node.GetValue("type").Equals("2"))
                {
                    // Expanding happens before the duplicate check, so an already selected node is
                    // still opened again.
                    maximize(node);
                    //Ignore nodes with type == 2 who has already been selected
                    if (this.selectedConstructions.IndexOf(node.GetValue("id").ToString()) >= 0)
                    {
                        // Ids already in the list are skipped so they are not added twice.
                        continue;
                    }

                    //Include nodes type2 into cost center list
                    this.selectedConstructions.Add(node.GetValue("id").ToString());
                    //Include child's id
                    idSelectedConstructions += node.GetValue("id").ToString() + ",";
                }
            }
        }

        /// <summary>
        /// Event when mouse down over treeviewlist constructions
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void treeListConstructions_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Recursive search to maximize
        /// Expands the node and its childs to show all results
        /// because the treelistview collapses them
        /// </summary>
        /// <param name="node">TreeListNode</param>
        private void maximize(TreeListNode node)
        {

            // Only type "2" nodes are expanded and walked, so a child of another type stops the
            // recursion on that branch.
            if (node.GetValue("type").ToString().Equals("2"))
            {
                node.Expanded = true;
                foreach (TreeListNode child in node.Nodes)
                {
                    maximize(child);
                }
            }
        }

        /// <summary>
        /// Event when state image occurs
        /// Delegate state image to show the image of state
        /// </summary>
        /// <param name="c">TreeList</param>
        /// <param name="e">GetStateImageEventHandle</param>
        private void treeListConstructions_GetStateImage(object c, GetStateImageEventArgs e)
        {
            // Type "2" nodes show image 12; all other nodes show 13.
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
        /// Delegate key down to prevent user delete a construction node
        /// Event when keydown on treelistview to stop propagate deleted keys
        /// </summary>
        /// <param name="c">treelist</param>
        /// <param name="e">Event args</param>
        private void treeListConstructions_KeyDown(object c, KeyEventArgs e)
        {
            //Key pressed Delete
            if (e.KeyCode.ToString().Equals("Delete"))
            {
                //Set true the delete is canceled
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Method invoked when clicked on treelistview
        /// Analize all nodes and sets the state of the construction nodes
        /// </summary>
        /// <param name="c">TreeListNode</param>
        private void updateNodeStates(TreeListNode c)
        {
            // Reuses the cost center rule: an indeterminate node becomes checked or unchecked only
            // when all its children agree.
            foreach (TreeListNode node in this.treeListConstructions.Nodes)
            {
                DetailConstruction.GetSelectedCostCenter(node);
            }
        }
    }
}
