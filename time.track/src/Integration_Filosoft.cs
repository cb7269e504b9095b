/*
 * Lets the user pick departments and positions in a two-level check tree, choose a period and a
 * unit mode, and export calendar data for the checked nodes to a timestamped CSV file. The
 * create-file handler builds the path and calls VbExportIntegration_Filosoft. That method checks
 * the nodes listed in the popup Tag, collects the checked ids, maps the radio choice to an export
 * type and calls dialogShowFile. dialogShowFile queries the calendar layer, stores the table in
 * _finalresult and binds it to the grid, and FileHandling then writes that same table. The month
 * check box and the combos fill the start and stop dates from a chosen month and year.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace time.track;

[ToolboxItem(false)]
public partial class Integration_Filosoft : XtraUserControl
{
    ArrayList _selectedDepartments;
    ArrayList _selectedEmployees;
    /// <summary>
    /// Holds the last table returned by dialogShowFile; it is shown in the grid and handed to
    /// FileHandling by the export.
    /// </summary>
    DataTable _finalresult;
    /// <summary>
    /// Set to true after dialogShowFile has bound a result.
    /// </summary>
    bool _isAction;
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
    DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    DevExpress.XtraGrid.GridControl gridControl1;
    DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnAllowanceAbsences;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnStartDate;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnUnity;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
    DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    DevExpress.XtraTreeList.TreeList treeList1;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
    DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
    DevExpress.Utils.ImageCollection imageCollection1;
    DevExpress.XtraEditors.DateEdit dateEditStart;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    DevExpress.XtraEditors.DateEdit dateEditStop;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    DevExpress.XtraEditors.RadioGroup radioGroup1;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    DevExpress.XtraEditors.CheckEdit checkEditDefineMonthToExport;
    DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYear;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnType;
    DevExpress.XtraGrid.Columns.GridColumn gridColumnEndDate;
    DevExpress.XtraEditors.CheckEdit checkEditGroupCodes;
    DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

    public void SetFormReference(ImportExport frm)
    {
        // Registers this control with the host form through its IntegrationControl property.
        frm.IntegrationControl = this;
    }

    /// <summary>
    /// Applies the translated texts to the controls
    /// </summary>    
    public void InitializeLanguageResource()
    {
        groupControlMain.Text = LanguageResource.Get("f_mapa_title");
        layoutControlGroup1.Text = LanguageResource.Get("f_mapa_title");
        layoutControlGroup2.Text = LanguageResource.Get("f_config_to_export");
        // simpleButton1.Text is set again further down this method, so f_browse, the later value,
        // is the text shown.
        simpleButton1.Text = LanguageResource.Get("f_outputDirectory");

        layoutControlItem1.Text = LanguageResource.Get("f_outputDirectory");
        layoutControlItem6.Text = LanguageResource.Get("f_columns");
        layoutControlItem2.Text = LanguageResource.Get("f_start");
        layoutControlItem9.Text = LanguageResource.Get("f_stop");
        simpleButton1.Text = LanguageResource.Get("f_browse");
        layoutControlGroup3.Text = LanguageResource.Get("f_parameters");
        checkEditDefineMonthToExport.Text = LanguageResource.Get("f_define");

        simpleButtonCreateFile.Text = LanguageResource.Get("f_createFile");
    }

    /// <summary>
    /// Load categories departments and position     
    /// </summary>
    void VbLoadTreeDepartments()
    {
        try
        {
            // The wait cursor covers the database read and is set back to Default on success and
            // in the catch.
            Cursor = Cursors.WaitCursor;

            Core.BLL_Departments departments = new();
            // One table supplies both tree levels: the root rows, and the child rows linked to a
            // root by parent_id.
            DataTable dtDepartmentsPos = departments.GetDepartmentsPositions(Core.BLL.ConnectionString);

            treeList1.OptionsSelection.MultiSelect = true;
            treeList1.OptionsView.ShowIndentAsRowStyle = true;

            treeList1.OptionsPrint.PrintTreeButtons = false;
            treeList1.OptionsPrint.UsePrintStyles = true;
            repositoryItemSpinEditDuration.ReadOnly = true;

            // Batching the appends makes the tree update once, and ClearNodes makes a reload
            // replace the old nodes.
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();


            // Rows with id_categoria 1 or 3 become root nodes. Their four values fill the columns
            // in the order idString, type, description and numberString.
            foreach (DataRow row in dtDepartmentsPos.Select("id_categoria IN (1,3) "))
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.AppendNode(new object[] {
                        row.Field<string>("idString"),
                        row.Field<string>("type"),
                        row.Field<string>("description"),
                        row.Field<string>("numberString")
                }, null);


                // State image 5 marks root nodes, and treeList1_GetStateImage turns it into node
                // image 5.
                node.StateImageIndex = 5;

                // The root's idString is put into the filter text, so an id of 7 gives "parent_id
                // = 7". Only one level of children is loaded.
                DataRow[] subRows = dtDepartmentsPos.Select("parent_id = " + row.Field<string>("idString"));

                int contador = 1;

                foreach (DataRow subRow in subRows)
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

            // Ends the batch so the tree lays out all the appended nodes at once.
            treeList1.EndUnboundLoad();

            Cursor = Cursors.Default;
        }
        catch (Exception err)
        {
            // The failure is logged and shown instead of escaping the event.
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void treeList1_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
    {
        try
        {
            // The parent is adjusted from the changed node first; then the node's state is copied
            // to all of its descendants.
            VbUncheckParents(e.Node);
            // Convert.ToBoolean gives false for Unchecked (0) and true for any other CheckState.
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
            // A root has no parent, so the recursion ends there. An Indeterminate node matches
            // neither branch.
            if (c.ParentNode != null)
            {
                // An unchecked node unchecks its parent and recurses, so every ancestor up to the
                // root is cleared.
                if (c.CheckState == CheckState.Unchecked)
                {
                    c.ParentNode.CheckState = CheckState.Unchecked;
                    VbUncheckParents(c.ParentNode);
                    return;
                }

                // A checked node checks its parent only when every child of that parent is
                // checked, and the check then carries on upward. With three children, the parent
                // is checked only once the third one is.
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
                // Visits ids from the first child's Id to the last child's Id, which relies on the
                // direct children having consecutive ids. It sets each child and recurses into it.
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
            for (int i = c.FirstNode.Id; i <= c.LastNode.Id; i++)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode nc = treeList1.FindNodeByID(i);

                // Only checked leaf children are counted, so a child that has its own children
                // keeps its parent from counting as fully checked.
                if (nc.CheckState == CheckState.Checked && nc.HasChildren == false)
                    count = count + 1;
            }

            // The count must equal the number of direct children: 4 of 4 gives true, and 3 of 4
            // gives false.
            if (count == c.Nodes.Count)
                return true;
            else
                return false;
        }
        else
            return false;
    }

    void VbExportIntegration_Filosoft(string path)
    {
        try
        {
            // With an empty tree nothing can be selected, so the user is warned before any query
            // runs.
            if (treeList1.AllNodesCount == 0)
            {
                Warning(LanguageResource.Get("f_departmentValidation"));
                return;
            }

            ArrayList selected = new();
            _selectedEmployees = new ArrayList();
            string[] globals;

            // Only a non-empty Tag leads to a selection. Each comma-separated id in it is looked
            // up by idString, checked, and spread to its parent and children as a user's check
            // would be. With an empty Tag, selected stays empty and the warning below stops the
            // export.
            if (popupContainerEdit2.Tag.ToString() != "")
            {
                globals = popupContainerEdit2.Tag.ToString().Split(',');

                for (int i = 0; i < globals.Length; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList1.FindNodeByFieldValue("idString", globals[i].ToString());

                    // Ids with no matching node are skipped.
                    if (node != null)
                    {
                        node.CheckState = CheckState.Checked;
                        VbUncheckParents(node);
                        // node has just been set to Checked, so this call checks all of its
                        // descendants.
                        VbCheckChildsNodes(node, Convert.ToBoolean(node.CheckState));
                    }
                }

                // The list is collected after all Tag ids are applied, so it also includes parents
                // that became checked and any nodes the user checked by hand.
                selected = GetSelectedEmployees();
            }

            ArrayList idArrayListResult = selected;
            var strBuilder = new System.Text.StringBuilder();
            foreach (var item in idArrayListResult)
            {
                strBuilder.Append(item + ",");
            }
            string listIdEmployees = strBuilder.ToString();
            // When no node is checked the string is empty, and the department warning stops the
            // export here, before Remove would run on it.
            if (listIdEmployees.Length == 0)
            {
                Warning(LanguageResource.Get("f_departmentValidation"));
                return;
            }
            listIdEmployees = listIdEmployees.Remove(listIdEmployees.Length - 1);

            int type;

            // Index 0 (Horas) gives type 2 and index 1 (Dias) gives 3. Index 2 (Horas e Dias), or
            // no selection (-1), gives 1.
            if (radioGroup1.SelectedIndex == 0)
                type = 2;
            else if (radioGroup1.SelectedIndex == 1)
                type = 3;
            else
                type = 1;

            // dialogShowFile runs first and reloads _finalresult for the grid and for this export.
            dialogShowFile();

            // Start and stop are passed as the editors' DateTime values, apart from the text dates
            // that dialogShowFile used for the query.
            FileHandling.ExportIntegration_Filosoft(path, dateEditStart.DateTime, dateEditStop.DateTime, _finalresult, type);
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    void FormatGrid()
    {
        // Makes the first seven grid columns read-only; the view needs at least seven columns for
        // these indexes.
        gridView1.Columns[0].OptionsColumn.ReadOnly = true;
        gridView1.Columns[1].OptionsColumn.ReadOnly = true;
        gridView1.Columns[2].OptionsColumn.ReadOnly = true;
        gridView1.Columns[3].OptionsColumn.ReadOnly = true;
        gridView1.Columns[4].OptionsColumn.ReadOnly = true;
        gridView1.Columns[5].OptionsColumn.ReadOnly = true;
        gridView1.Columns[6].OptionsColumn.ReadOnly = true;
    }

    void HideColumns()
    {
        // Hides the id and type tree columns.
        treeListColumnId.Visible = false;
        treeListColumnType.Visible = false;
    }

    void popupContainerEdit2_QueryPopUp(object sender, CancelEventArgs e)
    {
        try
        {
            // A null EditValue collapses the tree and returns below. Otherwise the first character
            // of the first comma-separated part decides: 'G' hides the first two columns and
            // collapses, any other character shows them and expands. An empty EditValue also
            // returns.
            if (popupContainerEdit2.EditValue == null)
            {
                Focus();
                HideColumns();
                treeList1.CollapseAll();
            }

            // A null Tag also hides the columns and collapses the tree, but only a null or empty
            // EditValue ends the method early.
            if (popupContainerEdit2.Tag == null || popupContainerEdit2.EditValue == null || string.IsNullOrEmpty(popupContainerEdit2.EditValue.ToString()) == true)
            {
                HideColumns();
                treeList1.CollapseAll();
            }

            if (popupContainerEdit2.EditValue == null || string.IsNullOrEmpty(popupContainerEdit2.EditValue.ToString()))
                return;

            string[] value = popupContainerEdit2.EditValue.ToString().Split(',');
            // For an EditValue such as "G3,G4", type is 'G'.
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
            // A Tag of "0" resets the view: id and type are hidden, the third column is sorted
            // ascending and the tree is collapsed. Any other Tag is split on commas; when its
            // first character is 'G', each part is matched against id_opcao and that node is
            // checked. Other first characters change nothing.
            if (popupContainerEdit2.Tag.ToString() != "0")
            {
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
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }
               
    void Integration_Filosoft_Load(object sender, EventArgs e)
    {
        // Starts with the month and year combos disabled and both date texts blank, so dates are
        // typed by hand until the month check box is ticked.
        comboBoxEditMonth.Enabled = false;
        comboBoxEditYear.Enabled = false;

        dateEditStart.Text = "";
        dateEditStop.Text = "";

        for (int i = 1; i <= 12; i++)
        {
            // GetMonthString turns the numbers 1 to 12 into the month entries; the dialog and the
            // month handlers map them back with GetMonthDouble.
            comboBoxEditMonth.Properties.Items.Add(GetMonthString(i.ToString()));       
        }
        comboBoxEditMonth.SelectedIndex = -1;

        // Years run from FormMain.fromAno up to the current year, both included.
        for (int i = FormMain.fromAno; i <= DateTime.Now.Year; i++)
        {
            comboBoxEditYear.Properties.Items.Add(i);
        }

        comboBoxEditYear.Text = DateTime.Now.Year.ToString();

        // The radio items are added here, and their order fixes the index-to-type mapping used by
        // the export and by dialogShowFile.
        LoadRadioButtons();
        repositoryItemSpinEditDuration.MinValue = 0;
        // The duration spin range is 0 to 24 in this control.
        repositoryItemSpinEditDuration.MaxValue = 24;
        // Hides the first two tree columns before the tree is filled.
        treeList1.Columns[0].Visible = false;
        treeList1.Columns[1].Visible = false;
        VbLoadTreeDepartments();
    }

    void LoadRadioButtons()
    {
        // Adds three items in the order Horas, Dias, Horas e Dias. dialogShowFile uses the typed
        // dates for the first two and the month and year combos for the third.
        radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem
        {
            Value = "Horas",
            Description = "Horas",
            Enabled = true
        });

        radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem
        {
            Value = "Dias",            
            Description = "Dias",
            Enabled = true
        });

        radioGroup1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem
        {
            Value = "",
            Description = "Horas e Dias",
            Enabled = true
        });
    }

    public Integration_Filosoft(FormMain main)
    {
        // InitializeComponent creates the designer controls before the main form reference is
        // stored for ToastNotification.
        InitializeComponent();
        this.main = main;        
    }

    void dialogShowFile()
    {
        try
        {
            // Reads the checked nodes again itself instead of taking the list the caller built.
            ArrayList idArrayListResult = GetSelectedEmployees();

            var strBuilder = new System.Text.StringBuilder();
            foreach (var item in idArrayListResult)
            {
                strBuilder.Append(item + ",");
            }
            string listIdEmployees = strBuilder.ToString();            
            // Remove needs at least one checked node, which the export checks before calling.
            listIdEmployees = listIdEmployees.Remove(listIdEmployees.Length - 1);

            string fromDate;
            string toDate;

            // Indexes 0 and 1 take the date editors' texts as they are. Any other index, including
            // no selection, builds the range from the month and year combos.
            if (radioGroup1.SelectedIndex == 0)
            {
                fromDate = dateEditStart.Text.ToString();
                toDate = dateEditStop.Text.ToString();
            }
            else if (radioGroup1.SelectedIndex == 1)
            {
                fromDate = dateEditStart.Text.ToString();
                toDate = dateEditStop.Text.ToString();
            }
            else
            {
                // The DateTime is built only to give year and month to DaysInMonth. A month
                // outside 1 to 12 or a non-numeric year throws here, and the catch reports it.
                DateTime lastDayDateTime = new(Convert.ToInt32(comboBoxEditYear.Text), Convert.ToInt32(GetMonthDouble(comboBoxEditMonth.Text)), 1);
               
                // DaysInMonth gives 28 to 31, and "00" keeps the value at two digits.
                string lastDayMonth = DateTime.DaysInMonth(lastDayDateTime.Year, lastDayDateTime.Month).ToString("00");

                // The range runs from day 01 to the last day of the month in a day-month-year form
                // with dashes; a 30-day month ends at day 30.
                fromDate = "01-" + GetMonthDouble(comboBoxEditMonth.Text) + "-" + comboBoxEditYear.Text;
                toDate = lastDayMonth + "-" + GetMonthDouble(comboBoxEditMonth.Text) + "-" + comboBoxEditYear.Text;
            }

            // Kept in _finalresult so that the export can pass it to FileHandling.
            _finalresult = Core.BLL_Employee_Calendar.GenerateIntregrationTableIntervals_Filosoft(fromDate, toDate, listIdEmployees, Core.BLL.ConnectionString);

            // The same table object feeds both the grid and the file export.
            gridControl1.DataSource = _finalresult;
            FormatGrid();

            // ToastNotification receives the main form passed to the constructor.
            ToastNotification(main);

            _isAction = true;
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
            // Copies the state image index to the node image index for the values 0 to 5; other
            // values leave the node image unchanged.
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
            // Unchecks all descendants of c, using the consecutive-id walk recursively, and leaves
            // c itself unchanged.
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
            DevExpress.XtraTreeList.TreeListHitInfo info = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            // A new strip replaces the old one on each mouse-down, so each strip gets only one
            // ItemClicked handler.
            treeList1.ContextMenuStrip?.Dispose();
            treeList1.ContextMenuStrip = new ContextMenuStrip();

            if (info.Node != null)
            {
                // Only a checked node offers "Uncheck All Subnodes", and choosing it clears the
                // focused node's descendants.
                if (info.Node.CheckState == CheckState.Checked)
                {
                    treeList1.ContextMenuStrip.Items.Insert(0, new ToolStripMenuItem("Uncheck All Subnodes"));
                    treeList1.ContextMenuStrip.ItemClicked +=
                    new ToolStripItemClickedEventHandler(SubnodesContextMenuStrip_ItemClicked);

                    // Also empties _selectedEmployees whenever a checked node is clicked.
                    _selectedEmployees = new ArrayList();
                }

                // On a right-click a checked node is focused and given the menu, so the click
                // handler knows which node to clear; an unchecked node's menu is removed.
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
                // Escape clears the descendants of the focused node, the same action as the menu
                // item.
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
            // Uses the node focused by the right-click in treeList1_MouseDown; leaf nodes are left
            // alone.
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
        // Walks ids from the highest down to 0, so the ids come out in descending order, and
        // checked root and child nodes are both included.
        for (int i = treeList1.AllNodesCount - 1; i >= 0; i--)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode c = treeList1.FindNodeByID(i);

            if (c != null && c.CheckState == CheckState.Checked)
            {
                // The empty-string concatenation turns the value into text, and a null value
                // becomes "".
                selected.Add("" + c.GetValue("idString") + "");
            }
        }
        return selected;
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
    }

    private void popupContainerEdit2_Properties_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
    {
        try
        {
            ArrayList idArrayListResult = GetSelectedEmployees();

            var strBuilder = new System.Text.StringBuilder();
            foreach (var item in idArrayListResult)
            {
                strBuilder.Append(item + ",");
            }
            string listIdEmployees = strBuilder.ToString();
            // The length guard keeps Remove away from an empty string when nothing is checked.
            if (listIdEmployees.Length > 0)
                listIdEmployees = listIdEmployees.Remove(listIdEmployees.Length - 1);
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    private void simpleButtonCreateFile_Click(object sender, EventArgs e)
    {
        try
        {
            // The file goes into the folder held in BLL_Company.LogoPath.
            string filepath = BLL_Company.LogoPath;
            // Any colons in the Core.BLL.DateFormat output become dashes, because ':' is not
            // allowed in Windows file names.
            string file = "Calendar_" + DateTime.Now.ToString(Core.BLL.DateFormat).Replace(":", "-") + ".csv";

            // The folder and the file name are joined with a forward slash.
            VbExportIntegration_Filosoft(filepath + @"/" + file);
        }
        catch (Exception err)
        {
            UtilExceptions.SaveException(err);
            NoticeError(err.Message);
        }
    }

    private void checkEditDefineMonthToExport_MouseClick(object sender, MouseEventArgs e)
    {
        // When ticked, the combos are enabled and, once a month is chosen, the dates are filled
        // with that month's first and last day. When unticked, the combos are disabled, both dates
        // are cleared, the month is deselected and the year is reset to the current one.
        if(checkEditDefineMonthToExport.Checked)
        {
            comboBoxEditMonth.Enabled = true;
            comboBoxEditYear.Enabled = true;

            if (!string.IsNullOrEmpty(comboBoxEditMonth.Text))
            {
                // The year, GetMonthDouble's month text and the day are run together without
                // separators, a different text form from the dashed one dialogShowFile builds.
                dateEditStart.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + "01";
                dateEditStop.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + DateTime.DaysInMonth(Convert.ToInt32(comboBoxEditYear.Text), Convert.ToInt32(GetMonthDouble(comboBoxEditMonth.Text))).ToString("00");
            }
        }
        else
        {
            comboBoxEditMonth.Enabled = false;
            comboBoxEditYear.Enabled = false;

            dateEditStart.Text = "";
            dateEditStop.Text = "";
            comboBoxEditMonth.SelectedIndex = -1;
            comboBoxEditYear.Text = DateTime.Now.Year.ToString();
        }

        // Runs after either branch: whenever all three EditValues are non-null, both dates are set
        // again from the combos.
        if (checkEditDefineMonthToExport.EditValue != null && comboBoxEditYear.EditValue != null && comboBoxEditMonth.EditValue != null)
        {
            dateEditStart.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + "01";
            dateEditStop.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + DateTime.DaysInMonth(Convert.ToInt32(comboBoxEditYear.Text), Convert.ToInt32(GetMonthDouble(comboBoxEditMonth.Text))).ToString("00");
        }
    }

    private void comboBoxEditMonth_EditValueChanged(object sender, EventArgs e)
    {
        // The single & evaluates both null checks; with plain bool operands the result is the same
        // as with &&.
        if(comboBoxEditMonth.EditValue != null & comboBoxEditYear.EditValue != null)
        {
            // Refills both dates from the selected year and month, with day 01 and the month's
            // last day.
            dateEditStart.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + "01";
            dateEditStop.Text = comboBoxEditYear.Text + GetMonthDouble(comboBoxEditMonth.Text) + DateTime.DaysInMonth(Convert.ToInt32(comboBoxEditYear.Text), Convert.ToInt32(GetMonthDouble(comboBoxEditMonth.Text))).ToString("00");
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer components when disposing, then the base control.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
