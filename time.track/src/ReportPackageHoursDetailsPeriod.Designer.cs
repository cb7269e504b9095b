using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList.Nodes;
using time.track.logic;
using time.track.logic.Resources.Localization;

namespace time.track
{
    partial class ReportPackageHoursDetailsPeriod
    {
        /// <summary>The employees of the last search (the builder's), for the report.</summary>
        private DataTable searchEmployees;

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
            this.dateEditStartDate = new DevExpress.XtraEditors.DateEdit();
            this.dateEditEndDate = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonSearch = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRecalculate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExit = new DevExpress.XtraEditors.SimpleButton();
            this.bt_designerReport = new DevExpress.XtraEditors.SimpleButton();
            this.bttGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEmpDep = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateBeforePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBalanceBeforePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnNegativePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPositivePeriod = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.SuspendLayout();
            this.dateEditStartDate.Name = "dateEditStartDate";
            this.dateEditEndDate.Name = "dateEditEndDate";
            this.simpleButtonSearch.Name = "simpleButtonSearch";
            this.simpleButtonRecalculate.Name = "simpleButtonRecalculate";
            this.simpleButtonExit.Name = "simpleButtonExit";
            this.bt_designerReport.Name = "bt_designerReport";
            this.bt_designerReport.Text = GeneralUtils.GetResourceByName("EditModel");
            this.bttGenerateReport.Name = "bttGenerateReport";
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.treeList1.Name = "treeList1";
            this.gridControl1.Name = "gridControl1";
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Height = 120;
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.groupControl1.Controls.Add(this.layoutControl1);
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.gridControl1.Dock = DockStyle.Fill;
            // The tree (ReportEmployeesTree): Id, Type ("d" department, "e" employee), Name, Number.
            this.treeListColumnId.FieldName = "Id";
            this.treeListColumnType.FieldName = "Type";
            this.treeListColumnName.FieldName = "Name";
            this.treeListColumnName.Visible = true;
            this.treeListColumnNumber.FieldName = "Number";
            this.treeListColumnNumber.Visible = true;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnId, this.treeListColumnType, this.treeListColumnName, this.treeListColumnNumber });
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.Dock = DockStyle.Fill;
            this.popupContainerControl1.Controls.Add(this.treeList1);
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            // The grid's fields: the builder's (logicReportPackageHoursDetailsPeriod) per employee.
            AddColumn(this.gridColumnEmpId, "idEmployee", false);
            AddColumn(this.gridColumnEmpNumber, "number", true);
            AddColumn(this.gridColumnEmpName, "name", true);
            AddColumn(this.gridColumnEmpDep, "depName", true);
            AddColumn(this.gridColumnDateBeforePeriod, "dateBeforePeriod", true);
            this.gridColumnDateBeforePeriod.Caption = GeneralUtils.GetResourceByName("DateBeforePeriod");
            AddColumn(this.gridColumnBalanceBeforePeriod, "strBalanceBeforePeriod", true);
            this.gridColumnBalanceBeforePeriod.Caption = GeneralUtils.GetResourceByName("BalanceBeforePeriod");
            AddColumn(this.gridColumnNegativePeriod, "strNegativePeriod", true);
            this.gridColumnNegativePeriod.Caption = GeneralUtils.GetResourceByName("NegativePeriod");
            AddColumn(this.gridColumnPositivePeriod, "strPositivePeriod", true);
            this.gridColumnPositivePeriod.Caption = GeneralUtils.GetResourceByName("PositivePeriod");
            AddColumn(this.gridColumnDate, "date", true);
            this.gridColumnDate.Caption = GeneralUtils.GetResourceByName("Date");
            AddColumn(this.gridColumnBalance, "strBalance", true);
            this.gridColumnBalance.Caption = GeneralUtils.GetResourceByName("Balance");

            this.layoutControlItem8.Control = this.popupContainerEdit1;
            this.layoutControlItem1.Control = this.dateEditStartDate;
            this.layoutControlItem5.Control = this.dateEditEndDate;
            this.layoutControlItem6.Control = this.simpleButtonSearch;
            this.layoutControlItem10.Control = this.simpleButtonRecalculate;
            this.layoutControlItem12.Control = this.bt_designerReport;
            this.layoutControlItem3.Control = this.bttGenerateReport;
            this.layoutControlItem2.Control = this.simpleButtonExit;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem8, this.layoutControlItem1, this.layoutControlItem5, this.layoutControlItem6,
                this.layoutControlItem10, this.emptySpaceItem2, this.layoutControlItem12, this.layoutControlItem3, this.emptySpaceItem3, this.layoutControlItem2 });
            this.layoutControl1.Controls.AddRange(new Control[] { this.popupContainerEdit1, this.dateEditStartDate, this.dateEditEndDate, this.simpleButtonSearch,
                this.simpleButtonRecalculate, this.bt_designerReport, this.bttGenerateReport, this.simpleButtonExit });

            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            this.treeList1.KeyDown += this.treeList1_KeyDown;
            this.treeList1.MouseClick += this.treeList1_MouseClick;
            this.simpleButtonSearch.Click += (s, e) => DoSearch(false);
            this.simpleButtonRecalculate.Click += this.simpleButtonRecalculate_Click;
            this.bttGenerateReport.Click += this.bttGenerateReport_Click;
            this.bt_designerReport.Click += this.bt_designerReport_Click;
            this.simpleButtonExit.Click += this.simpleButtonExit_Click;
            this.Load += (s, e) => { if (treeList1.Nodes.Count == 0) ReportEmployeesTree.Fill(main, treeList1); };

            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Name = "ReportPackageHoursDetailsPeriod";
            this.Size = new System.Drawing.Size(900, 600);
            this.ResumeLayout(false);
        }

        private void AddColumn(DevExpress.XtraGrid.Columns.GridColumn column, string fieldName, bool visible)
        {
            column.FieldName = fieldName;
            column.Visible = visible;
            this.gridView1.Columns.Add(column);
        }

        /// <summary>The captions of a filters type's resources (ReportWorkedHoursFilters.Resources).</summary>
        private class ComponentResourceManager
        {
            public ComponentResourceManager(Type type)
            {
            }

            public string GetString(string name)
            {
                return ReportWorkedHoursFilters.Resources.GetString(name);
            }
        }

        /// <summary>The program's texts (Resx).</summary>
        private static class StringLocalizer
        {
            public static System.Resources.ResourceManager GetResourceManager()
            {
                return Resx.ResourceManager;
            }
        }

        /// <summary>The keys of the checked employees.</summary>
        private ArrayList CheckedEmployees()
        {
            ArrayList ids = new ArrayList();
            foreach (TreeListNode node in ReportEmployeesTree.CheckedEmployees(treeList1))
                ids.Add(node.GetValue(0).ToString());
            return ids;
        }

        /// <summary>
        /// The hour bank of the checked employees in the period (balance before it, negative and
        /// positive hours in it, balance at its end) through the builder, into the grid; with
        /// report, shown as the report in the preview.
        /// </summary>
        private void DoSearch(bool report)
        {
            if (dateEditStartDate.DateTime > dateEditEndDate.DateTime)
            {
                main.XtraMessageBoxShow(Resx.TheStartDateMayNotExceedTheEndDate);
                return;
            }
            ArrayList ids = CheckedEmployees();
            if (ids.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            DataTable rows = new DataTable();
            searchEmployees = new DataTable();
            Reporting.logicReportPackageHoursDetailsPeriod.ConsultData(main.logicLayer, ids, dateEditStartDate.DateTime, dateEditEndDate.DateTime, ref rows, ref searchEmployees);
            result = rows;
            gridControl1.DataSource = result;
            if (!report)
                return;
            if (result.Rows.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.ThereArentDataToGenerateTheReport);
                return;
            }
            XtraReportPackageHoursDetailsPeriod preview = new XtraReportPackageHoursDetailsPeriod(main.logicLayer);
            preview.addData(searchEmployees, result, dateEditStartDate.DateTime, dateEditEndDate.DateTime, main.logicLayer.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
            preview.ShowPreview();
        }

        private void SearchEmployeesForDesignerReport()
        {
            DoSearch(false);
        }

        /// <summary>
        /// Analyses the checked employees' punches of the period again (their days' hour bank), then
        /// searches.
        /// </summary>
        private void simpleButtonRecalculate_Click(object sender, EventArgs e)
        {
            ArrayList ids = CheckedEmployees();
            if (ids.Count == 0)
            {
                main.XtraMessageBoxShow(Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            main.logicLayer.Core.RecalcData(null, "", dateEditStartDate.DateTime.Date, dateEditEndDate.DateTime.Date, false, true, ids);
            DoSearch(false);
        }

        /// <summary>The screen's reports as the designer opens them.</summary>
        private static class nexus
        {
            /// <summary>
            /// The hour bank's report of a search (XtraReportPackageHoursDetailsPeriod) as the
            /// designer opens it, with the layout kept as text.
            /// </summary>
            public class ReportPackageHoursDetailsPeriod : XtraReportPackageHoursDetailsPeriod
            {
                public ReportPackageHoursDetailsPeriod(Logic logic, DataTable data, DateTime start, DateTime stop) : base(logic)
                {
                    DataTable employees = data.DefaultView.ToTable(true, "idEmployee", "number", "name", "depName", "rhEmployeeNumber");
                    addData(employees, data, start, stop, logic.Parameters.ParametersDto.CompanyName, "", Parametro.appParameters.BrandConfig);
                    DesignPanel = new XRDesignPanel();
                }

                public bool RequestParameters { get; set; }

                public new bool DesignMode { get; set; }

                public XRDesignPanel DesignPanel { get; private set; }

                public ICommandHandler SaveCommandHandler { get; set; }

                public event DesignerLoadedEventHandler DesignerLoaded;

                public string SaveUserLayoutAsString()
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        SaveLayout(stream);
                        return System.Text.Encoding.UTF8.GetString(stream.ToArray());
                    }
                }
            }
        }
    }
}
