/*
 * Runs the effective-work screen once the main form is known, with setFormMainReference as the
 * entry point: it sets the period to the current month, fills the employee tree and writes fresh
 * report layout files. Search reads the fully checked tree nodes into selectedIdEmployees and
 * selectedEmployees, can recalculate their days first, fetches the day rows through LogicBll into
 * result and binds them to the grid. The search button switches between Search and Clear by its
 * caption, using isAction to learn whether a search produced rows. Generate report loads the saved
 * layout file and previews it with the grid's current data and the two dates.
 */
using DevExpress.LookAndFeel;
using System;
using System.Data;
using System.Linq;
using System.Text;
using time.track.utils;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UI;
using log4net;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Nodes;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using Registry = DevExpress.XtraEditors.Registry;
using DevExpress.XtraEditors.Controls;

namespace time.track 
{
    public partial class RepEmplEfectiveWork : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Must be called once after construction and before any handler runs, since every method
        /// here reads main's resourceManager and culture.
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
            // InitializeLanguageResource dereferences main, so it can only run after the
            // assignment above.
            InitializeLanguageResource();
            // simpleButtonSearch_Click_1 compares the caption with this same "Search" resource to
            // tell search mode from clear mode, so both must use the same key.
            simpleButtonSearch.Text = main.resourceManager.GetString("Search", main.culture);

            treeList1.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
            treeList1.ShowHorzLines = false;

            treeList1.Root.SetValue(treeListColumnName, main.resourceManager.GetString("all", main.culture));

            dtEntryMovs = null;

            // Start is the 1st of the current month and End is the day before the 1st of the next
            // month, so a 30-day month ends on the 30th and a 31-day month on the 31st.
            dateEditStart.DateTime = Helper.getMonthPeriod(DateTime.Now).Start;
            dateEditStop.DateTime = Helper.getMonthPeriod(DateTime.Now).End;
            fillDepartmentEmployeesTree();
            gridControl1.DataSource = null;
            selectedEmployees = null;
            XtraReport report;

            // Deletes every file in the per-user application data folder, not only layouts, so a
            // layout saved from the designer does not survive a new setup of this screen.
            foreach (string rnamepath in System.IO.Directory.GetFiles(Application.LocalUserAppDataPath))
            {
                System.IO.File.Delete(rnamepath);
            }

            // Default layouts for the three report variants are written as ReportName.repx,
            // ReportName2.repx and ReportName3.repx, each on A4.
            report = EmployeeEfectiveWorkReport.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + ".repx");
            report = EmployeeEfectiveWorkReport.GetReport2(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "2.repx");
            report = EmployeeEfectiveWorkReport.GetReport3(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "3.repx");
            EmployeeEfectiveWorkReport r = new EmployeeEfectiveWorkReport();
            r.PaperKind = System.Drawing.Printing.PaperKind.A4;
            // Overwrites the ".repx" file written just above with the layout of a plain A4
            // EmployeeEfectiveWorkReport instance, so the last write decides what is loaded later.
            r.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + ".repx");

            // Option 6 returns true, so the extra hours and schedule boxes start checked, while
            // option 5 gives the absence-colour parameter, unboxed as Boolean. Setting Checked
            // raises the CheckedChanged handlers, which sets the related grid columns' visibility.
            checkEditParamExtraHours.Checked = (Boolean)(new LogicBll()).getConfigurationForGlobalReport(6);
            checkEditShowSchedule.Checked = (Boolean)(new LogicBll()).getConfigurationForGlobalReport(6);
            checkEditShowAbsenceInfo.Checked = (Boolean)(new LogicBll()).getConfigurationForGlobalReport(5);

            treeList1.ExpandAll();

        }
        /// <summary>
        /// Rebuilds the tree from scratch and checks each top-level node, which discards the user's
        /// selection. It runs at setup, from the Update button and from the Clear branch of the
        /// search button.
        /// </summary>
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
            popupContainerEdit1.Text = main.resourceManager.GetString("all", main.culture);
        }
        private void toggleSelectAllEmployees(TreeListNode department)
        {
        }
        private void searchGenerateReportButtonEnable()
        {
            // Any date change disables both buttons. Search comes back only when start is on or
            // before stop (equal dates count), and Generate stays off until a later successful
            // search.
            bttGenerateReport.Enabled = false;
            simpleButtonSearch.Enabled = false;
            if (DateTime.Compare(dateEditStart.DateTime, dateEditStop.DateTime) <= 0)
            {
                simpleButtonSearch.Enabled = true;
            }
        }
        /// <summary>
        /// search date employees
        /// <param name="recalculate">true if the information should be recalculated instead of consuming the existing information from the database</param>
        /// </summary>
        private void searchPersonelFilss(Boolean recalculate = false)
        {
            // The full DateTime values are kept. Only the recalculation below cuts them to the
            // date, and doSelectReports receives them as they are.
            searchStart = dateEditStart.DateTime;
            searchStop = dateEditStop.DateTime;

            // Fills selectedIdEmployees and rebuilds selectedEmployees, the table that
            // doSelectReports reads its employeeId column from.
            buildSelectedEmployeesList();
            if (selectedIdEmployees.Count == 0)
            {
                // isAction stays false so that simpleButtonSearch_Click_1 does not switch the
                // button to Clear mode.
                isAction = false;
                main.XtraMessageBoxShow(time.track.logic.Resources.Localization.Resx.YouMustSelectAtLeastOneEmployee);
                return;
            }
            if (recalculate)
            {
                // The id list is copied into a new ArrayList before it is handed to RecalcData.
                main.logicLayer.Core.RecalcData(null, "", searchStart.Date, searchStop.Date, false, true, new System.Collections.ArrayList(selectedIdEmployees));
            }

            // The day resume of the checked employees, as the portal's effective work report.
            result = new LogicBll().doSelectReports(searchStart, searchStop, selectedEmployees, checkEditParamExtraHours.Checked, true);

            // With no rows, the grid is emptied and isAction is false, so the caller stays in
            // search mode.
            if (result.Rows.Count == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(main.resourceManager.GetString("noRecord", main.culture), main.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.gridControl1.DataSource = null;
                isAction = false;
                return;
            }
            else
            {
                isAction = true;
            }

            // gridView1_RowStyle reads the last grid column, backColor, from these rows to paint
            // each day.
            gridControl1.DataSource = result;
        }



        void checkEditShowAbsenceInfo_CheckedChanged(object sender, EventArgs e)
        {
            gridColumnAbsenceInfo.Visible = checkEditShowAbsenceInfo.Checked;
        }

        void checkEditShowSchedule_CheckedChanged(object sender, EventArgs e)
        {
            gridColumnScheduleInfo.Visible = checkEditShowSchedule.Checked;
        }

        void checkEditShowColors_CheckedChanged(object sender, EventArgs e)
        {
            gridColumnAbsenceInfo.Visible = checkEditShowAbsenceInfo.Checked;
        }

        /// <summary>
        /// Extra hours controls six columns together: expected, effective, extra, late, first hour
        /// and second hour.
        /// </summary>
        void checkEditParamExtraHours_CheckedChanged(object sender, EventArgs e)
        {
            gridColumnEfectiveWorkHours.Visible = checkEditParamExtraHours.Checked;
            gridColumnExtraHours.Visible = checkEditParamExtraHours.Checked;
            gridColumnExpectedWorkHours.Visible = checkEditParamExtraHours.Checked;
            gridColumnLateTime.Visible = checkEditParamExtraHours.Checked;
            gridColumnFirstHour.Visible = checkEditParamExtraHours.Checked;
            gridColumnSecondHour.Visible = checkEditParamExtraHours.Checked;

        }

        /// <summary>
        /// The caption decides the mode. A search that yields rows disables Search, enables
        /// Generate and relabels the button Clear. Clear resets the dates to the current month,
        /// refills the tree, empties the grid and relabels the button Search.
        /// </summary>
        void simpleButtonSearch_Click_1(object sender, EventArgs e)
        {
            if (simpleButtonSearch.Text.ToString() == main.resourceManager.GetString("Search", main.culture))
            {
                searchPersonelFilss();
                if (isAction)
                {
                    simpleButtonSearch.Enabled = false;
                    bttGenerateReport.Enabled = true;
                    simpleButtonSearch.Text = main.resourceManager.GetString("Clear", main.culture);
                }
            }
            else
            {
                bttGenerateReport.Enabled = false;
                // Setting the dates raises EditValueChanged, which also runs
                // searchGenerateReportButtonEnable.
                dateEditStart.DateTime = Helper.getMonthPeriod(DateTime.Now).Start;
                dateEditStop.DateTime = Helper.getMonthPeriod(DateTime.Now).End;
                searchStart = dateEditStart.DateTime;
                searchStop = dateEditStop.DateTime;
                fillDepartmentEmployeesTree();
                gridControl1.DataSource = null;
                simpleButtonSearch.Text = main.resourceManager.GetString("Search", main.culture);
            }
            // The tree is editable only while the button is in search mode, so its editable state
            // follows the button caption.
            treeList1.OptionsBehavior.Editable = simpleButtonSearch.Text.ToString() == main.resourceManager.GetString("Search", main.culture);

        }

        /// <summary>
        /// Only nodes whose state is Checked count, so indeterminate nodes are skipped. A
        /// department node ("d") adds its name only, and any other node adds its name and id. For
        /// example, a checked department with two checked employees gives one department name, two
        /// ids and two rows, each with selectionType 1.
        /// </summary>
        void buildSelectedEmployeesList()
        {
            selectedDepartmentsName.Clear();
            selectedEmployeesName.Clear();
            selectedIdEmployees.Clear();

            foreach (TreeListNode node in this.treeList1.GetNodeList())
            {
                if (node.CheckState == CheckState.Checked)
                {
                    if (node.GetValue("type").ToString() == "d")
                    {
                        selectedDepartmentsName.Add(node.GetValue("name"));
                        continue;
                    }
                    else
                    {
                        selectedEmployeesName.Add(node.GetValue("name"));
                        selectedIdEmployees.Add(node.GetValue("id"));
                    }
                }
            }
            //create the table with the employees
            selectedEmployees = new DataTable();
            selectedEmployees.Columns.Add("employeeId", Type.GetType("System.String"));
            selectedEmployees.Columns.Add("selectionType", Type.GetType("System.Int32"));

            for (int i = 0; i < selectedIdEmployees.Count; i++)
            {
                selectedEmployees.Rows.Add(new object[] { selectedIdEmployees[i], 1 });
            }
        }

        /// <summary>
        /// Opens the editable report form with no bands and removes the design panel's third
        /// control when it is not a plain Panel. It then loads the main layout file, binds it and
        /// shows the preview.
        /// </summary>
        void bttGenerateReport_Click(object sender, EventArgs e)
        {
            var editForm = XtraEditableForm.getOrCreateInstance(main, EmployeeEfectiveWorkReport.GetReport1(), XtraEditableForm.showBands.None);
            var panel = (DevExpress.XtraReports.UserDesigner.XRDesignPanel)editForm.Controls[0];
            if (panel.Controls[2].GetType() != typeof(Panel))
            {
                panel.Controls.RemoveAt(2);
            }

            XtraReport report;

            // The layouts are regenerated here only when no saved layout exists, so a layout saved
            // from the designer reaches the preview.
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + ".repx")) { report = EmployeeEfectiveWorkReport.GetReport1(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + ".repx"); }
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "2.repx")) { report = EmployeeEfectiveWorkReport.GetReport2(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "2.repx"); }
            if (!System.IO.File.Exists(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "3.repx")) { report = EmployeeEfectiveWorkReport.GetReport3(); report.PaperKind = System.Drawing.Printing.PaperKind.A4; report.SaveLayoutToXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + "3.repx"); }

            EmployeeEfectiveWorkReport r = new EmployeeEfectiveWorkReport();
            r.LoadLayoutFromXml(Application.LocalUserAppDataPath + "\\" + EmployeeEfectiveWorkReport.ReportName + ".repx");

            // The report takes the grid's data source, that is the result of the last search, or
            // null after Clear or a search with no rows.
            r.DataSource = gridView1.DataSource;
            r.Parameters["startDate"].Value = dateEditStart.DateTime;
            r.Parameters["endDate"].Value = dateEditStop.DateTime;
            r.ShowExportOptions = true;
            r.ShowPreview();
        }

        /// <summary>
        /// Wired to the selection radio group together with
        /// radioGroupSelectionType_SelectedIndexChanged. Index 1 ("Números") shows the from/to spin
        /// editors and hides the four option boxes, and index 0 does the reverse.
        /// </summary>
        void checkEditCurrent_CheckedChanged(object sender, EventArgs e)
        {
            spinEditFrom.Visible = radioGroupSelectionType.SelectedIndex == 1;
            spinEditTo.Visible = radioGroupSelectionType.SelectedIndex == 1;
            checkEditParamExtraHours.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowAbsenceInfo.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowColors.Visible = radioGroupSelectionType.SelectedIndex == 0;
            checkEditShowSchedule.Visible = radioGroupSelectionType.SelectedIndex == 0;
        }

    }
}
