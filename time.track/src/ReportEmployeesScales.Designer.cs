using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    partial class ReportEmployeesScales
    {
        /// <summary>
        /// Creates the screen's controls (the fields the class declares), lays them out and wires
        /// their events to the handlers named after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleButtonGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRefreshData = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.popupContainerEditEmployees = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.checkedComboBoxEditScales = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnScaleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.simpleButtonGenerateReport.Name = "simpleButtonGenerateReport";
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonRefreshData.Name = "simpleButtonRefreshData";
            this.bt_designerReport.Name = "bt_designerReport";
            this.gridControl1.Name = "gridControl1";
            this.popupContainerEditEmployees.Name = "popupContainerEditEmployees";
            this.checkedComboBoxEditScales.Name = "checkedComboBoxEditScales";
            this.treeList1.Name = "treeList1";
            this.groupControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            // The tree's fields: id, type ("0" department, "1" employee), name, number; checked by the user.
            this.treeListColumnId.FieldName = "id";
            this.treeListColumnId.Caption = GeneralUtils.GetResourceByName("Id");
            this.treeListColumnType.FieldName = "type";
            this.treeListColumnType.Caption = GeneralUtils.GetResourceByName("Type");
            this.treeListColumnName.FieldName = "name";
            this.treeListColumnName.Caption = GeneralUtils.GetResourceByName("Name");
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "number";
            this.treeListColumnNumber.Caption = GeneralUtils.GetResourceByName("Number");
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEditEmployees.Properties.PopupControl = this.popupContainerControl1;
            // The grid's fields: the employees' scales (EmployeeProfile rows).
            AddColumn(this.gridColumnIdEmployee, "idEmployee", false);
            AddColumn(this.gridColumnNumber, "number", true);
            AddColumn(this.gridColumnName, "emplName", true);
            AddColumn(this.gridColumnDepartment, "depName", true);
            AddColumn(this.gridColumnScaleName, "name", true);
            AddColumn(this.gridColumnStartDate, "dataInit", true);
            AddColumn(this.gridColumnEndDate, "dataEnd", true);

            this.layoutControlItem5.Control = this.popupContainerEditEmployees;
            this.layoutControlItem9.Control = this.checkedComboBoxEditScales;
            this.layoutControlItem6.Control = this.simpleButtonRefreshData;
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem7.Control = this.bt_designerReport;
            this.layoutControlItem2.Control = this.simpleButtonGenerateReport;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.simpleButtonCancel;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem7, this.layoutControlItem2, this.layoutControlItem3, this.emptySpaceItem2 });
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem5, this.layoutControlItem9, this.layoutControlItem6, this.layoutControlItem1, this.layoutControlGroup3, this.emptySpaceItem1 });
            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEditEmployees, this.checkedComboBoxEditScales, this.simpleButtonRefreshData, this.gridControl1,
                this.bt_designerReport, this.simpleButtonGenerateReport, this.simpleButtonCancel });

            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseDown += this.treeList1_MouseDown;
            this.popupContainerEditEmployees.TextChanged += this.EmployeesSelectionChanged;
            this.popupContainerEditEmployees.Closed += this.popupContainerEditEmployees_Closed;
            this.checkedComboBoxEditScales.SelectedValueChanged += (s, e) => LoadEmployeeScales(Convert.ToString(checkedComboBoxEditScales.EditValue));
            this.simpleButtonRefreshData.Click += (s, e) => RefreshData();
            this.simpleButtonGenerateReport.Click += this.OnGenerateReport;
            this.bt_designerReport.Click += this.OnOpenDesigner;
            this.simpleButtonCancel.Click += (s, e) => CloseControl();
            this.Load += this.ReportEmployeesScales_Load;

            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "ReportEmployeesScales";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, bool visible)
        {
            column.FieldName = fieldName;
            column.Visible = visible;
            this.gridView1.Columns.Add(column);
        }

        /// <summary>The screen's texts, from the program's resources.</summary>
        private static string GetResource(string name)
        {
            return GeneralUtils.GetResourceByName(name);
        }

        /// <summary>
        /// The tree of the user's departments (type "0") with their employees (type "1"), none
        /// checked, and the selection reset.
        /// </summary>
        private void ReportEmployeesScales_Load(object sender, EventArgs e)
        {
            treeList1.BeginUnboundLoad();
            treeList1.ClearNodes();
            foreach (object[] item in ReportEmployeesTree.Departments(Parametro.appLogic.Logic))
            {
                DataRow department = (DataRow)item[0];
                TreeListNode d = treeList1.AppendNode(new object[] { department["idDepartment"].ToString(), "0", department["name"].ToString(), department["code"].ToString() }, null);
                foreach (DataRow employee in (DataRow[])item[1])
                    treeList1.AppendNode(new object[] { employee["idEmployees"].ToString(), "1", employee["name"].ToString(), employee["number"].ToString() }, d);
            }
            treeList1.EndUnboundLoad();
            ResetSelection();
        }

        /// <summary>The checked employees' names, as the employees' editor shows them.</summary>
        private string GetSelectedEmployees(IEnumerable nodes)
        {
            List<string> names = new List<string>();
            foreach (TreeListNode node in nodes)
                if (node.Checked && node.GetValue("type").ToString() == "1")
                    names.Add(node.GetValue("name").ToString());
            return names.Count > 0 ? string.Join(", ", names) : GetResource("ACRSSELECTTREECHOICE");
        }

        /// <summary>
        /// The keys ('id', ...) of the checked employees, with all the employees of the checked
        /// departments.
        /// </summary>
        private string GetCheckedNodesWithRootDepartments(TreeListNodes nodes)
        {
            List<string> ids = new List<string>();
            foreach (TreeListNode node in nodes)
            {
                foreach (TreeListNode employee in node.Nodes)
                {
                    string id = employee.GetValue("id").ToString();
                    if ((node.Checked || employee.Checked) && !ids.Contains("'" + id + "'"))
                        ids.Add("'" + id + "'");
                }
            }
            return string.Join(", ", ids);
        }

        /// <summary>The screen's own data kept between choices: the scales offered to filter by.</summary>
        private ReportEmployeesScales TimeGlobals
        {
            get { return this; }
        }

        /// <summary>A new choice of employees: their scales are offered anew at the next refresh.</summary>
        private void ResetStaticData()
        {
            checkedComboBoxEditScales.Properties.Items.Clear();
        }

        /// <summary>
        /// The scales of the chosen employees (all their periods) into the grid: "all", or only the
        /// scales named (separated by ", "). With "all" the scales found are offered to filter by.
        /// </summary>
        private void LoadEmployeeScales(string filter)
        {
            listIdEmployees = GetCheckedNodesWithRootDepartments(treeList1.Nodes);
            if (listIdEmployees == "")
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            DataTable scales = Parametro.appLogic.Logic.DbMethods.GetEmployeesProfilesByDate(listIdEmployees, "", new DateTime(1900, 1, 1), new DateTime(9999, 12, 31));
            scales.Columns.Add("depName", typeof(string));
            List<string> names = new List<string>(filter.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries));
            dtResult = scales.Clone();
            foreach (DataRow scale in scales.Rows)
            {
                TreeListNode employee = treeList1.FindNodeByFieldValue("id", scale["idEmployee"].ToString());
                scale["depName"] = employee != null && employee.ParentNode != null ? employee.ParentNode.GetValue("name") : "";
                if (filter == "all" || filter == "" || names.Contains(scale["name"].ToString()))
                    dtResult.ImportRow(scale);
            }
            if (filter == "all")
            {
                checkedComboBoxEditScales.Properties.Items.Clear();
                foreach (DataRow scale in scales.DefaultView.ToTable(true, "name").Rows)
                    checkedComboBoxEditScales.Properties.Items.Add(scale["name"].ToString());
            }
            gridControl1.DataSource = dtResult;
        }
    }
}
