/*
 * Runs the timesheet screen once the main form is known, with setFormMainReference as the entry
 * point: it sets the current month, fills the employee tree and writes default layouts for the 1D,
 * 2D and 3D timesheet reports. Search builds the list of checked employees, can recalculate their
 * days, and lets logicReportTimesheet.ConsultData fill result and selectedEmployees by reference
 * before binding result to the grid. The search button toggles between Search and Clear by its
 * caption, driven by isAction. Generate report loads the 1D layout file and previews it with the
 * grid data, the dates and the checked department names.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList.Nodes;
using time.track.utils;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraTreeList.Nodes;
using time.track.utils;
using System.Data;

namespace time.track
{
    public partial class ReportTimesheet : DevExpress.XtraEditors.XtraUserControl
    {
        
        /// <summary>
        /// Must be called once before any handler runs, since the handlers read main's resources
        /// and culture.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            // simpleButtonSearch_Click compares the caption with this same "Search" resource to
            // choose its mode.
            simpleButtonSearch.Text = main.resourceManager.GetString("Search", main.culture);

            treeList1.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            treeList1.ShowHorzLines = false;

            // Uses the "All" key, which is also the text written into the popup by
            // fillDepartmentEmployeesTree.
            treeList1.Root.SetValue(treeListColumnName, main.resourceManager.GetString("All", main.culture));

            dateEditStart.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dateEditStop.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            fillDepartmentEmployeesTree();
            gridControl1.DataSource = null;
            selectedEmployees = null;
            XtraReport report;

            // Every file in the per-user application data folder is deleted before the defaults
            // are written again.
            foreach (string rnamepath in System.IO.Directory.GetFiles(Application.LocalUserAppDataPath))
            {
                System.IO.File.Delete(rnamepath);
            }
            // Each variant is saved under its own class's ReportName on A4, giving three separate
            // .repx files.
            report = ReportTimesheet1D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");
            report = ReportTimesheet2D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet2D.ReportName + ".repx");
            report = ReportTimesheet3D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet3D.ReportName + ".repx");

            // Overwrites the 1D layout just saved with the one from a new ReportTimesheet1D
            // instance, on A4 as the report is generated from it.
            ReportTimesheet1D r = new ReportTimesheet1D();
            r.PaperKind = System.Drawing.Printing.PaperKind.A4;
            r.SaveLayoutToXml(System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");
            treeList1.ExpandAll();
        }
        private void fillDepartmentEmployeesTree()
        {
            treeList1.ExpandAll();
            treeList1.ClearNodes();

            // The departments the user may see with their employees, all checked.
            ReportEmployeesTree.Fill(main, treeList1);
            foreach (TreeListNode d in treeList1.Nodes)
            {
                ReportEmployeesTree.Check(d, true);
            }
            treeList1.ExpandAll();
            popupContainerEdit1.Text = main.resourceManager.GetString("All", main.culture);
        }
        /// <summary>
        /// Reads the timesheet of the checked employees between the dates into the grid. With
        /// recalculate, their days are recalculated first.
        /// </summary>
        void searchPersonelFilss(bool recalculate)
        {
            // Cleared first, so every early return leaves the button in search mode.
            isAction = false;
            // The dates are cut to midnight, so both the recalculation and the query see whole
            // days.
            searchStart = dateEditStart.DateTime.Date;
            searchStop = dateEditStop.DateTime.Date;
            buildSelectedEmployeesList();
            if (selectedIdEmployees.Count == 0)
            {
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            if (recalculate)
                main.logicLayer.Core.RecalcData(null, "", searchStart, searchStop, false, true, new System.Collections.ArrayList(selectedIdEmployees));

            // Both tables are passed by reference, so selectedEmployees, built just above, may
            // come back changed or replaced.
            Reporting.logicReportTimesheet.ConsultData(main.logicLayer, selectedIdEmployees, searchStart, searchStop, ref result, ref selectedEmployees);
            gridControl1.DataSource = result;
            // Set even when result has no rows, because this screen shows no "noRecord" message.
            isAction = true;
        }

        /// <summary>
        /// Checks a node with all below it, or unchecks it when it was checked.
        /// </summary>
        void checkNode(TreeListNode node)
        {
            // Works as a toggle: a Checked node is unchecked, and an Unchecked or Indeterminate
            // node is checked. It is reached by a double click in treeList1_MouseDown.
            if (node != null)
                ReportEmployeesTree.Check(node, node.CheckState != CheckState.Checked);
        }

        private void toggleSelectAllEmployees(DevExpress.XtraTreeList.Nodes.TreeListNode department)
        {
        }
        private void searchGenerateReportButtonEnable()
        {
            // Any date change also hides the Recalculate button.
            simpleButtonRecalculate.Visible = false;
            bttGenerateReport.Enabled = false;
            simpleButtonSearch.Enabled = false;
            if (DateTime.Compare(dateEditStart.DateTime, dateEditStop.DateTime) <= 0)
            {
                simpleButtonSearch.Enabled = true;
            }

        }



        /// <summary>
        /// Refilling the tree discards the current check marks and checks every department again.
        /// </summary>
        void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            fillDepartmentEmployeesTree();
        }


        /// <summary>
        /// Opens the editable form with only the top margin, detail and bottom margin bands.
        /// </summary>
        void bttGenerateReport_Click(object sender, EventArgs e)
        {
            var editForm = XtraEditableForm.getOrCreateInstance(main, ReportTimesheet1D.GetReport1(), XtraEditableForm.showBands.BottomMarginBand | XtraEditableForm.showBands.DetailBand | XtraEditableForm.showBands.TopMarginBand);
            var panel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)editForm.Controls[0];
            if (panel.Controls[2].GetType() != typeof(Panel))
            {
                panel.Controls.RemoveAt(2);
            }
            // Processes pending window messages so that the form and the control removal above are
            // handled before the report is built.
            System.Windows.Forms.Application.DoEvents();

            XtraReport report;

            // Default layouts are written here only when no saved layout exists, so designer
            // edits are kept before the 1D report is loaded.
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx")) { report = ReportTimesheet1D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx"); }
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + ReportTimesheet2D.ReportName + ".repx")) { report = ReportTimesheet2D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet2D.ReportName + ".repx"); }
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + ReportTimesheet3D.ReportName + ".repx")) { report = ReportTimesheet3D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet3D.ReportName + ".repx"); }

            ReportTimesheet1D r = new ReportTimesheet1D();
            r.LoadLayoutFromXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");

            r.DataSource = gridView1.DataSource;
            r.Parameters["startDate"].Value = dateEditStart.DateTime;
            r.Parameters["endDate"].Value = dateEditStop.DateTime;
            // Names of fully checked department nodes, joined with " | ", for example two
            // departments give "A | B". The value is empty when none are checked.
            r.Parameters["departments"].Value = String.Join(" | ", selectedDepartmentsName.ToArray());
            // The two resource texts are joined with no separator between them.
            r.Parameters["description"].Value =  main.resourceManager.GetString("atHours", main.culture) +
                                                 main.resourceManager.GetString("officeHoursMOSS", main.culture);
            r.ShowExportOptions = true;
            r.ShowPreview();
        }

        /// <summary>
        /// The handler registered here answers false to every command with useNextHandler set to
        /// true, so all commands, saving included, go on to the next handler.
        /// </summary>
        void DesignerDesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            mdiController.DesignerHost.AddService(typeof(ICommandHandler), new SaveCommandHandler(e.DesignPanel));
        }
    }
}
