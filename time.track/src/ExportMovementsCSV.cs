/*
 * Lets the user pick departments and positions in a two-level check tree shown in a popup, then
 * writes the calendar rows for the checked ids and a date range to a CSV file in a chosen folder.
 * On load the tree is filled from one department/position table. Checking a node pushes its state
 * down to its children and, through VbUncheckParents and VbVerifyChilds, up to its parent.
 * GetSelectedEmployees reads the ids of the checked nodes, which the create-file handler joins
 * into a comma list, passes with the two date texts to the calendar layer and turns into text with
 * ToCSV. A folder must be in textEditFilePath before the file can be created.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace time.track;

[ToolboxItem(false)]
public partial class ExportMovementsCSV : XtraUserControl
{
    ArrayList _selectedDepartments;
    /// <summary>
    /// Ids of the checked nodes for the current export. It is reset at the start of each
    /// create-file click and also on any mouse-down over a checked node.
    /// </summary>
    ArrayList _selectedEmployees;
    /// <summary>
    /// Comma-separated id list without a trailing comma. It is rebuilt when the popup closes and
    /// again on each create-file click.
    /// </summary>
    string listIdEmployees;
    
    DataTable dtResult;
    readonly FormMain main;

    /// <summary>
    /// Designer container, released in Dispose.
    /// </summary>
    System.ComponentModel.IContainer components = null;
    DevExpress.XtraEditors.GroupControl groupControlMain;
    DevExpress.XtraLayout.LayoutControl layoutControlMain;
    DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    DevExpress.XtraEditors.SimpleButton simpleButton1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    DevExpress.XtraEditors.TextEdit textEditFilePath;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    DevExpress.XtraGrid.GridControl gridControl1;
    DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
    DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    DevExpress.XtraTreeList.TreeList treeList1;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
    DevExpress.Utils.ImageCollection imageCollection1;
    DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
    DevExpress.XtraEditors.DateEdit dateEditStartDate;
    DevExpress.XtraEditors.DateEdit dateEditEndDate;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

    public ExportMovementsCSV(FormMain main)
    {
        // InitializeComponent creates the designer controls, and every handler below assumes they
        // exist.
        InitializeComponent();
        this.main = main;     
    }

    public void SetFormReference(ImportExport frm)
    {
        // Registers this control with the host form by storing it in IntegrationControl.
        frm.IntegrationControl = this;
    }

    /// <summary>
    /// Applies the translated texts to the controls
    /// </summary>    
    public void InitializeLanguageResource()
    {           
        // simpleButton1.Text is assigned twice in this method, so the later key,
        // f_outputDirectory, is the text the button shows.
        simpleButton1.Text = LanguageResource.Get("f_browse");
        groupControlMain.Text = LanguageResource.Get("f_config_to_export");
        simpleButton1.Text = LanguageResource.Get("f_outputDirectory");
        layoutControlGroup1.Text = LanguageResource.Get("f_config_to_export");
        layoutControlGroup2.Text = LanguageResource.Get("f_config_to_export");
    }


    /// <summary>
    /// Load categories departments and position     
    /// </summary>
    void VbLoadTreeDepartments()
    {
        // Records whether BeginUnboundLoad has run without its matching EndUnboundLoad, so the
        // catch block closes the batch only when one is open.
        bool unboundLoading = false;
        try
        {
            // The wait cursor covers the database read; both the success path and the catch set it
            // back to Default.
            Cursor = Cursors.WaitCursor;

            Core.BLL_Departments departments = new();
            // One table holds both levels: the root rows, and the rows that point to a root
            // through parent_id.
            DataTable dtDepartmentsPos = departments.GetDepartmentsPositions(Core.BLL.ConnectionString);

            treeList1.OptionsSelection.MultiSelect = true;
            treeList1.OptionsView.ShowIndentAsRowStyle = true;

            treeList1.OptionsPrint.PrintTreeButtons = false;
            treeList1.OptionsPrint.UsePrintStyles = true;
            repositoryItemSpinEditDuration.ReadOnly = true;

            // Appending between BeginUnboundLoad and EndUnboundLoad lets the tree update once
            // after all nodes are added. ClearNodes first makes a reload replace the old nodes
            // instead of adding to them.
            treeList1.BeginUnboundLoad();
            unboundLoading = true;
            treeList1.ClearNodes();

            // Rows with id_categoria 1 or 3 become root nodes. The four values fill the columns in
            // the order idString, type, description, numberString, and the null parent makes the
            // node a root.
            foreach(DataRow row in dtDepartmentsPos.Select("id_categoria IN (1,3) "))
            {            
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.AppendNode(new object[] {
                        row.Field<string>("idString"),
                        row.Field<string>("type"),
                        row.Field<string>("description"),
                        row.Field<string>("numberString")
                }, null);


                // Root nodes get state image 5, which treeList1_GetStateImage copies to node image
                // 5; child nodes keep their default.
                node.StateImageIndex = 5;

                // The idString text goes straight into the filter, so an id of 12 gives "parent_id
                // = 12". Only this one level of children is loaded, so the tree is at most two
                // levels deep.
                DataRow[] subRows = dtDepartmentsPos.Select("parent_id = " + row.Field<string>("idString"));

                int contador = 1;

                foreach(DataRow subRow in subRows)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode subNode = treeList1.AppendNode(new object[] {
                        subRow.Field<string>("idString"),
                        subRow.Field<string>("type"),
                        subRow.Field<string>("description"),    
                        subRow.Field<string>("numberString")          
                    }, node);

                    contador = contador + 1;
                }
            }

            // Cleared before EndUnboundLoad so that, if EndUnboundLoad itself throws, the catch
            // does not call it a second time.
            unboundLoading = false;
            treeList1.EndUnboundLoad();

            Cursor = Cursors.Default;
        }
        catch (Exception err)
        {
            // Closes an open batch so a failed read does not leave the tree in unbound-load mode.
            if (unboundLoading)
                treeList1.EndUnboundLoad();
            Cursor = Cursors.Default;
            // The error is logged and then shown to the user instead of escaping the UI event.
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void treeList1_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
    {
        try
        {
            // Runs after the user changes a check box. The parent is updated from this node first,
            // and then the node's own state is pushed to all of its descendants.
            VbUncheckParents(e.Node);
            // Convert.ToBoolean maps Unchecked, whose value is 0, to false and every other
            // CheckState to true.
            VbCheckChildsNodes(e.Node, Convert.ToBoolean(e.Node.CheckState));
            treeList1.Refresh();
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    /// <summary>
    /// When check a child node, the parent automatically is check
    /// if the parent has one or more childs not checked is not checked 
    /// </summary>    
    void VbUncheckParents(DevExpress.XtraTreeList.Nodes.TreeListNode c)
    {
        try
        {
            // Root nodes have no parent, so the upward walk stops there. An Indeterminate node
            // matches neither branch below and changes nothing.
            if (c.ParentNode != null)
            {
                // An unchecked child always unchecks its parent, and the same rule then runs on
                // the parent, so clearing one leaf clears every ancestor.
                if (c.CheckState == CheckState.Unchecked)
                {
                    c.ParentNode.CheckState = CheckState.Unchecked;
                    VbUncheckParents(c.ParentNode);
                    return;
                }

                // A checked child checks its parent only when VbVerifyChilds finds every child of
                // that parent checked; otherwise the parent is left as it was. Example: for a
                // parent with children A and B, checking A alone leaves the parent unchanged, and
                // checking B as well checks the parent.
                if (c.CheckState == CheckState.Checked)
                {
                    if (c.ParentNode.HasChildren)
                    {
                        if (VbVerifyChilds(c.ParentNode))
                        {
                            c.ParentNode.CheckState = CheckState.Checked;
                            VbUncheckParents(c.ParentNode);
                            return;
                        }
                    }
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }


    /// <summary>
    /// Check or uncheck all the nodes child from a selected node 
    /// </summary>
    void VbCheckChildsNodes(DevExpress.XtraTreeList.Nodes.TreeListNode c, bool e)
    {
        try
        {
            if (c.HasChildren)
            {
                // Walks node ids from FirstNode.Id to LastNode.Id, so it relies on a node's direct
                // children having consecutive ids. Each child is set to the requested state and
                // then recursed into.
                for (int i = c.FirstNode.Id; i <= c.LastNode.Id; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode nc = treeList1.FindNodeByID(i);

                    if (e)
                        nc.CheckState = CheckState.Checked;
                    else
                        nc.CheckState = CheckState.Unchecked;

                    if (nc.HasChildren)
                        VbCheckChildsNodes(nc, e);
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    /// <summary>
    /// Verify if all nodes child are checked
    /// </summary>
    /// <param name="c">The node where begins the search</param>
    /// <returns>true = all nodes, false = not all nodes</returns>
    bool VbVerifyChilds(DevExpress.XtraTreeList.Nodes.TreeListNode c)
    {
        int count = 0;

        // A node with no children returns false.
        if (c.HasChildren)
        {
            // Uses the same walk over consecutive ids from the first child to the last.
            for (int i = c.FirstNode.Id; i <= c.LastNode.Id; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode nc = treeList1.FindNodeByID(i);

                // Only leaf children count. A child that has children of its own never adds to
                // count, so its parent never reports all checked.
                if (nc.CheckState == CheckState.Checked && nc.HasChildren == false)
                    count = count + 1;
            }

            // Compares the tally with the number of direct children: 3 checked leaves out of 3
            // gives true, and 2 out of 3 gives false.
            if (count == c.Nodes.Count)
                return true;
            else
                return false;
        }
        else
            return false;
    }


    /// <summary>
    /// Hides the id and type tree columns.
    /// </summary>
    void HideColumns()
    {
        treeListColumnId.Visible = false;
        treeListColumnType.Visible = false;
    }

    void popupContainerEdit2_QueryPopUp(object sender, CancelEventArgs e)
    {
        try
        {
            // A null EditValue collapses the tree and returns below. Otherwise the first character
            // of the first comma-separated part picks the view: 'G' hides the first two columns
            // and collapses, anything else shows them and expands. An empty EditValue also
            // returns there.
            if (popupContainerEdit2.EditValue == null)
            {
                Focus();
                HideColumns();
                treeList1.CollapseAll();
            }

            // A missing Tag also hides the columns and collapses the tree, but unlike an empty
            // EditValue it does not end the method.
            if (popupContainerEdit2.Tag == null || popupContainerEdit2.EditValue == null || string.IsNullOrEmpty(popupContainerEdit2.EditValue.ToString()) == true)
            {
                HideColumns();
                treeList1.CollapseAll();
            }

            if (popupContainerEdit2.EditValue == null || string.IsNullOrEmpty(popupContainerEdit2.EditValue.ToString()))
                return;

            string[] value = popupContainerEdit2.EditValue.ToString().Split(',');
            // Example: an EditValue of "G5,G7" splits into "G5" and "G7", and type becomes 'G'.
            char type = value[0].ToString()[0];

            if (type == 'G')
            {
                treeList1.Columns[0].Visible = false;
                treeList1.Columns[1].Visible = false;
                treeList1.CollapseAll();
            }
            else
            {
                treeList1.Columns[0].Visible = true;
                treeList1.Columns[1].Visible = true;
                treeList1.ExpandAll();
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void popupContainerEdit2_Click(object sender, EventArgs e)
    {
        try
        {
            // Nothing happens when there is no Tag.
            if(popupContainerEdit2.Tag != null)
            {
                // A Tag of "0" resets the view: the id and type columns are hidden, the third
                // column is sorted ascending and the tree is collapsed.
                if (popupContainerEdit2.Tag.ToString() != "0")
                {
                    // Any other Tag is read as a comma list. When its first character is 'G', each
                    // part is matched against the id_opcao field and that node is checked; for any
                    // other first character the loop changes nothing.
                    string[] globals = popupContainerEdit2.Tag.ToString().Split(',');
                    char type = globals[0].ToString()[0];

                    for (int i = 0; i < globals.Length; i++)
                    {
                        if (type == 'G')
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FindNodeByFieldValue("id_opcao", globals[i].ToString());

                            node.CheckState = CheckState.Checked;
                        }
                    }
                }
                else
                {
                    HideColumns();
                    treeList1.Columns[2].SortOrder = SortOrder.Ascending;
                    treeList1.CollapseAll();
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    private void ExportMovementsCSV_Load(object sender, EventArgs e)
    {
        // Sets the duration spin range to 0–999 and hides the first two tree columns before the
        // tree is filled, so the tree is reloaded each time the control loads.
        repositoryItemSpinEditDuration.MinValue = 0;
        repositoryItemSpinEditDuration.MaxValue = 999;
        treeList1.Columns[0].Visible = false;
        treeList1.Columns[1].Visible = false;
        VbLoadTreeDepartments();
    }

    /// <summary>
    /// Clears the method of choosing departments and employees
    /// </summary>
    void ClearMethod()
    {
        // Hides the id and type columns only when one of the two ProcessMethod export flags is
        // set; otherwise it does nothing.
        if (ProcessMethod.ExportSchedulesPosition || ProcessMethod.ExportSchedulesPositionUpdate)
            HideColumns();
    }

    private void popupContainerEdit2_EditValueChanged(object sender, EventArgs e)
    {
        try
        {                     
            ClearMethod();
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
    {
        try
        {
            // Copies the state image index to the node image index for the values 0 to 5. Any
            // other value leaves NodeImageIndex as the event supplied it.
            if (e.Node.StateImageIndex == 0)
                e.NodeImageIndex = 0;

            if (e.Node.StateImageIndex == 1)
                e.NodeImageIndex = 1;

            if (e.Node.StateImageIndex == 2)
                e.NodeImageIndex = 2;

            if (e.Node.StateImageIndex == 3)
                e.NodeImageIndex = 3;

            if (e.Node.StateImageIndex == 4)
                e.NodeImageIndex = 4;

            if (e.Node.StateImageIndex == 5)
                e.NodeImageIndex = 5;
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void VbClearTreeList(DevExpress.XtraTreeList.Nodes.TreeListNode c)
    {
        try
        {
            // Unchecks every descendant of c, using the consecutive-id walk and recursing into
            // each child, but leaves c itself unchanged.
            if (c.HasChildren)
            {
                for (int i = c.FirstNode.Id; i <= c.LastNode.Id; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode nc = treeList1.FindNodeByID(i);

                    nc.CheckState = CheckState.Unchecked;

                    VbClearTreeList(nc);
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void treeList1_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            // Finds the node under the pointer, if there is one.
            DevExpress.XtraTreeList.TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            // A fresh menu is created on every mouse-down and the previous one is disposed, so
            // each strip carries at most one ItemClicked subscription.
            treeList1.ContextMenuStrip?.Dispose();
            treeList1.ContextMenuStrip = new ContextMenuStrip();

            if (info.Node != null)
            {
                // Over a checked node the menu gets the "Uncheck All Subnodes" item, whose click
                // clears the descendants of the focused node.
                if (info.Node.CheckState == CheckState.Checked)
                {
                    treeList1.ContextMenuStrip.Items.Insert(0, new ToolStripMenuItem("Uncheck All Subnodes"));
                    treeList1.ContextMenuStrip.ItemClicked +=
                    new ToolStripItemClickedEventHandler(SubnodesContextMenuStrip_ItemClicked);

                    // The selection list is also emptied here; the create-file handler rebuilds it
                    // from the tree.
                    _selectedEmployees = new ArrayList();
                }

                // On a right-click a checked node is focused and given the menu, so
                // SubnodesContextMenuStrip_ItemClicked acts on that node. An unchecked node loses
                // any menu.
                if (e.Button == MouseButtons.Right)
                {
                    if (info.Node.CheckState == CheckState.Checked)
                    {
                        treeList1.SetFocusedNode(info.Node);
                        info.Node.ContextMenuStrip = treeList1.ContextMenuStrip;
                    }
                    else
                        info.Node.ContextMenuStrip = null;
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void treeList1_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode info = treeList1.FocusedNode;

            if (info != null)
            {
                // Pressing Escape on a focused node with children unchecks its descendants, the
                // keyboard form of the context-menu item.
                if (info.HasChildren && e.KeyCode == Keys.Escape)
                {
                    VbClearTreeList(info);
                }
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void SubnodesContextMenuStrip_ItemClicked(object sender,
        ToolStripItemClickedEventArgs e)
    {
        try
        {
            // Acts on the focused node, which treeList1_MouseDown set on the right-click. A leaf
            // node does nothing.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FocusedNode;

            if (node.HasChildren)
            {
                treeList1.SetFocusedNode(node);
                VbClearTreeList(node);
            }
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    /// <summary>
    /// Get the selection of users
    /// </summary>
    /// <returns></returns>
    ArrayList GetSelectedEmployees()
    {
        ArrayList selected = new();
        // Scans node ids from AllNodesCount - 1 down to 0, so the list comes out in descending id
        // order. Root and child nodes are both included when checked.
        for (int i = treeList1.AllNodesCount - 1; i >= 0; i--)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode c = treeList1.FindNodeByID(i);

            if (c != null && c.CheckState == CheckState.Checked)
            {
                // Concatenating with empty strings turns the cell value into a string, and a null
                // value becomes an empty string.
                selected.Add("" + c.GetValue("idString") + "");
            }
        }

        return selected;
    }
    
    private void simpleButtonCreateFile_Click(object sender, EventArgs e)
    {
        try
        {
            // Starts from an empty selection so that ids from an earlier click are not reused.
            _selectedEmployees = new ArrayList();

            // The double negation means: warn and stop when the path text is null or empty.
            if (!string.IsNullOrEmpty(textEditFilePath.Text) == false)
            {                
                Warning(LanguageResource.Get("f_selectFileLocationValidation"));
                return;
            }

            if (string.IsNullOrEmpty(textEditFilePath.EditValue.ToString()) && treeList1.AllNodesCount == 0)
            {
                Warning(LanguageResource.Get("f_departmentValidation"));
                return;
            }

            // When the tree has nodes, the selection is rebuilt from its check boxes.
            if (treeList1.AllNodesCount > 0)
                _selectedEmployees = GetSelectedEmployees();

            // Joins values as "12,11,10," and then drops the trailing comma. With no node checked
            // the department warning is shown instead.
            ArrayList idArrayListResult = _selectedEmployees;
            if (idArrayListResult.Count == 0)
            {
                Warning(LanguageResource.Get("f_departmentValidation"));
                return;
            }
            var strBuilder = new System.Text.StringBuilder();
            foreach (var item in idArrayListResult)
            {
                strBuilder.Append(item + ",");
            }
            listIdEmployees = strBuilder.ToString();
            listIdEmployees = listIdEmployees.Remove(listIdEmployees.Length - 1);

            DataTable dt;               

            // The id list and the display texts of both date editors are passed to the calendar
            // layer as they are, so the query receives the dates in whatever format the editors
            // show.
            dt = Core.BLL_Employee_Calendar.GenerateExportMovementsManageEmployeeTable(Core.BLL.ConnectionString, listIdEmployees, dateEditStartDate.Text, dateEditEndDate.Text);

            string text = ToCSV(dt);            

            string diretoria = textEditFilePath.Text;
            // Writes exportMovements.csv into the chosen folder, joined with a backslash.
            // WriteAllText replaces any existing file with that name.
            System.IO.File.WriteAllText(@$"{diretoria}\exportMovements.csv", text);

            // Success is reported through the Warning dialog, using the success text key.
            Warning(LanguageResource.Get("f_sucessExportMovements"));
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }
    
    /// <summary>
    /// Selection of save directory of the fiels
    /// </summary>    
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        try
        {
            folderBrowserDialog1.ShowNewFolderButton = true;

            // Only an OK result updates the path box; cancelling keeps the previous folder.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    private void popupContainerEdit2_Properties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
    {
        try
        {
            // Rebuilds listIdEmployees from the checked nodes each time the popup closes.
            ArrayList idArrayListResult = GetSelectedEmployees();

            var strBuilder = new System.Text.StringBuilder();

            foreach (var item in idArrayListResult)
            {
                strBuilder.Append(item + ",");
            }

            listIdEmployees = strBuilder.ToString();
            // The length check skips Remove when nothing is checked, which leaves an empty string.
            if (listIdEmployees.Length > 0)
                listIdEmployees = listIdEmployees.Remove(listIdEmployees.Length - 1);
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
    {       
        // Fills the path box with BLL_Company.LogoPath instead of asking the user for a folder.
        textEditFilePath.Text = BLL_Company.LogoPath;
    }
    
    /// <summary>
    /// Builds one line per row from five columns (number, start_date, code, unity and time), joined
    /// by commas and with no header line. Each value uses its ToString text, so DBNull becomes
    /// empty, and an empty table gives an empty string. The table must contain all five columns,
    /// because a missing one makes the indexer throw. Example: the values 15, S, F1, H and 8 give
    /// "15,S,F1,H,8" followed by a line break.
    /// </summary>
    public string ToCSV(DataTable table)
    {
        var result = new StringBuilder();

        foreach (DataRow row in table.Rows)
        {

            var csvRow = string.Join(",", row["number"].ToString(), row["start_date"].ToString(), row["code"].ToString(), row["unity"].ToString(), row["time"].ToString());
 
            result.AppendLine(csvRow);
        }

        return result.ToString();
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer components when disposing, then lets the base class release the
        // control.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
