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
        /// Binds the main form and resets the control. It deletes every file in the per-user
        /// application data folder and then rewrites the timesheet layouts.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;

            treeList1.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            treeList1.ShowHorzLines = false;

            treeList1.Root.SetValue(treeListColumnName, main.resourceManager.GetString("all", main.culture));

            // The dates are set on the editors, but searchStop is not, so the first tree fill
            // compares lastWorkday with DateTime.MinValue.
            dateEditStart.DateTime = Helper.getMonthPeriod(DateTime.Now).Start;
            dateEditStop.DateTime = Helper.getMonthPeriod(DateTime.Now).End;
            fillDepartmentEmployeesTree();
            gridControl1.DataSource = null;
            selectedEmployees = null;
            XtraReport report;

            // Wipes every file in LocalUserAppDataPath, not only .repx layouts.
            foreach (string rnamepath in System.IO.Directory.GetFiles(Application.LocalUserAppDataPath))
            {
                System.IO.File.Delete(rnamepath);
            }
            report = ReportTimesheet1D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");
            report = ReportTimesheet2D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet2D.ReportName + ".repx");
            report = ReportTimesheet3D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet3D.ReportName + ".repx");

            // Overwrites the 1D layout just saved with the one from a new ReportTimesheet1D
            // instance.
            ReportTimesheet1D r = new ReportTimesheet1D();
            r.SaveLayoutToXml(System.Windows.Forms.Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");
            treeList1.ExpandAll();
        }
        private void fillDepartmentEmployeesTree()
        {
            treeList1.ExpandAll();
            treeList1.ClearNodes();

            // Only active departments whose label matches 'Assiduité' appear. The LIKE has no
            // wildcard, so it behaves as an equality test under the database collation.
            DataTable department = new LogicBll().doSelect("select id, name from departments where state = 1 and label like 'Assiduité' order by name asc");
            for (int i = 0; i < department.Rows.Count; i++)
            {
                TreeListNode d = treeList1.AppendNode(new object[] { department.Rows[i]["id"], "d", department.Rows[i]["name"] }, (TreeListNode)null);
                d.CheckState = CheckState.Checked;

                DataTable employee = new LogicBll().doSelect("select id, lastWorkday, name from employees where state = 1 and iddepartment = @0 order by name", department.Rows[i]["id"]);
                for (int j = 0; j < employee.Rows.Count; j++)
                {
                    // An employee is kept when lastWorkday is null or strictly after searchStop.
                    // Equal dates are excluded.
                    if (employee.Rows[j]["lastWorkday"] is DBNull || ((DateTime)employee.Rows[j]["lastWorkday"]).Subtract(searchStop).TotalDays > 0)
                    {
                        TreeListNode e = treeList1.AppendNode(new object[] { employee.Rows[j]["id"], "e", employee.Rows[j]["name"] }, d);
                        e.CheckState = CheckState.Checked;
                    }
                }
            }
            treeList1.ExpandAll();
            popupContainerEdit1.Text = main.resourceManager.GetString("all", main.culture);
        }
        private void toggleSelectAllEmployees(DevExpress.XtraTreeList.Nodes.TreeListNode department)
        {
        }
        /// <summary>
        /// Hides Recalculate on every date check. Search is enabled only when start &lt;= stop.
        /// </summary>
        private void searchGenerateReportButtonEnable()
        {
            simpleButtonRecalculate.Visible = false;
            bttGenerateReport.Enabled = false;
            simpleButtonSearch.Enabled = false;
            if (DateTime.Compare(dateEditStart.DateTime, dateEditStop.DateTime) <= 0)
            {
                simpleButtonSearch.Enabled = true;
            }

        }



        void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            fillDepartmentEmployeesTree();
        }


        void bttGenerateReport_Click(object sender, EventArgs e)
        {
            var editForm = XtraEditableForm.getOrCreateInstance(main, ReportTimesheet1D.GetReport1(), XtraEditableForm.showBands.BottomMarginBand | XtraEditableForm.showBands.DetailBand | XtraEditableForm.showBands.TopMarginBand);
            var panel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)editForm.Controls[0];
            // Drops the designer's third child control unless it is a Panel, which assumes at
            // least three child controls exist.
            if (panel.Controls[2].GetType() != typeof(Panel))
            {
                panel.Controls.RemoveAt(2);
            }
            // Pumps pending window messages so the designer form finishes showing before the
            // layouts are regenerated.
            System.Windows.Forms.Application.DoEvents();

            XtraReport report;

            // Rewriting the layouts here replaces any designer edits before the 1D report is
            // loaded.
            report = ReportTimesheet1D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");
            report = ReportTimesheet2D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet2D.ReportName + ".repx");
            report = ReportTimesheet3D.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet3D.ReportName + ".repx");

            ReportTimesheet1D r = new ReportTimesheet1D();
            r.LoadLayoutFromXml(Application.LocalUserAppDataPath + "\\" + ReportTimesheet1D.ReportName + ".repx");

            r.DataSource = gridView1.DataSource;
            r.Parameters["startDate"].Value = dateEditStart.DateTime;
            r.Parameters["endDate"].Value = dateEditStop.DateTime;
            // Department names are joined with " | ", for example "Sales | Admin". This list is
            // filled only by buildSelectedEmployeesList during a search.
            r.Parameters["departments"].Value = String.Join(" | ", selectedDepartmentsName.ToArray());
            // The two localized strings are joined directly, with no separator between them.
            r.Parameters["description"].Value =  main.resourceManager.GetString("atHours", main.culture) +
                                                 main.resourceManager.GetString("officeHoursMOSS", main.culture);
            r.ShowExportOptions = true;
            r.ShowPreview();
        }

        void DesignerDesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            mdiController.DesignerHost.AddService(typeof(ICommandHandler), new SaveCommandHandler(e.DesignPanel));
        }
    }
}
