/*
 * Builds Sage export rows for a period or for whole months and a department/employee selection,
 * previews them, and writes them to a file. The "Obter dados" button calls BuildFile, retrying
 * once after creating the authorization table. It then binds the grid and, on success, updates
 * Sage employees and saves the dates, mode, duration and statistics through PostSettings. The
 * "Criar ficheiro" button hands the table from the last build to CreateFile. The popup tree
 * produces the caption that BuildFile receives as its filter. Duration and statistics travel in
 * repository-item Tag values that GetFileSettings fills at load.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using time.track.logic;
using time.track.utils;
using time.track.utils.Data;
using BER_Controls;

namespace time.track
{
    /// <summary>
    /// Sage export screen. "Obter dados" builds and previews the rows and saves the settings;
    /// "Criar ficheiro" writes the rows from the last build.
    /// </summary>
    [ToolboxItem(false)]
    public class SageForAccountants : DevExpress.XtraEditors.XtraUserControl
    {
        #region Members

        /// <summary>
        /// Department IDs from the last normal popup close. RefreshTreeList creates the list, and
        /// the close handler clears and refills it.
        /// </summary>
        ArrayList _selectedDepartments;
        /// <summary>
        /// Employee IDs from the same walk. The list is created and cleared together with
        /// _selectedDepartments.
        /// </summary>
        ArrayList _selectedEmployees;
        /// <summary>
        /// Starts as an empty table, so creating a file before any data build passes no rows.
        /// </summary>
        DataTable _finalresult = new DataTable();
        private bool _isAction = false;

        /// <summary>
        /// Used only to show status and error messages.
        /// </summary>
        private readonly FormMain main;

        #endregion

        /// <summary>
        /// No LogicImportExport is kept as a field. The tree load and the folder save each build
        /// their own from Parametro.appLogic.Logic at the time of the call.
        /// </summary>
        public SageForAccountants(FormMain main)
        {
            InitializeComponent();
            this.main = main;
        }

        /// <summary>
        /// The import/export screen that lists this one; told through ClearControl(0) when this
        /// control is disposed.
        /// </summary>
        private ImportExport form;

        public void SetFormReference(ImportExport frm)
        {
            form = frm;
        }

        public void InitializeLanguageResource()
        {
        }

        /// <summary>
        /// Today is set before GetFileSettings, so saved dates override the defaults when present.
        /// </summary>
        private void IntegrationPowerGest_Load(object sender, EventArgs e)
        {
            RefreshTreeList();
            dateEditStart.DateTime = DateTime.Today;
            dateEditStop.DateTime = DateTime.Today;
            GetFileSettings();
        }

        /// <summary>
        /// Uses the rows from the last data build, the first day of the range from the start date,
        /// and the stop date's month as the file month.
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            _isAction = true;
            // Both buttons are disabled for the call and re-enabled in finally, so a throwing
            // CreateFile does not leave them off.
            simpleButtonCreateFile.Enabled = false;
            simpleButton1.Enabled = false;
            try
            {
                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                // The month argument comes from the stop date alone. For example, a stop date in
                // March passes 3 whatever the start date's month is.
                integration.CreateFile(BER_Controls.Date.GetFirstDayOfRange(dateEditStart.DateTime), dateEditStop.DateTime, _finalresult, dateEditStop.DateTime.Month);
            }
            catch (Exception ex)
            {
                // The exception goes to the log, and the user sees only the localized
                // file-creation error without its details.
                time.track.utils.Shared.Log.Error("SageForAccountants.CreateFile", ex);
                main.DisplayMessage(time.track.logic.Resources.Localization.Resx.ErrorCreatingFile, eMessageType.Error);
            }
            finally
            {
                _isAction = false;
                simpleButtonCreateFile.Enabled = true;
                simpleButton1.Enabled = true;
            }
        }

        private void simpleButtonGetFileMonthSchedules_Click(object sender, EventArgs e)
        {
            simpleButtonGetFileMonthSchedules.Enabled = false;
            simpleButton1.Enabled = false;

            try
            {
                // The grid is cleared before the build. If both BuildFile attempts throw,
                // _finalresult keeps the table from the previous successful build, and that table
                // is what "Criar ficheiro" would then write.
                gridControl1.DataSource = null;
                _isAction = true;
                
                // The user's start date is kept here because month mode overwrites the date
                // editors below.
                var start = BER_Controls.Date.GetFirstDayOfRange(dateEditStart.DateTime);

                // Month mode widens the range to whole months. A start of the 14th and a stop of
                // the 2nd of a later month become the 1st of the start month through the last day
                // of the stop month.
                if (radioGroup1.SelectedIndex == 1)
                {
                    dateEditStart.DateTime = BER_Controls.Date.GetFirstDayOfMonth(dateEditStart.DateTime);
                    dateEditStop.DateTime = BER_Controls.Date.GetLastDayOfMonth(dateEditStop.DateTime);
                }

                IntegrationSagePayroll integration = new IntegrationSagePayroll();

                string noEmployees;
                string noClockings;
                var hasData = true;

                // On any failure the authorization table is created and the build retried once. A
                // second failure goes to the outer catch.
                try
                {
                    // Duration and statistics come from the repository items' Tag values, which
                    // GetFileSettings loads.
                    _finalresult = integration.BuildFile(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit2.Text, false, Convert.ToInt32(repositoryItemSpinEditDuration.Tag), 0, 0, Convert.ToString(repositoryItemTextEdit1.Tag), true, out noEmployees, out noClockings, true);
                }
                catch (Exception)
                {
                    integration.CreateAuthorizationTable();
                    _finalresult = integration.BuildFile(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit2.Text, false, Convert.ToInt32(repositoryItemSpinEditDuration.Tag), 0, 0, Convert.ToString(repositoryItemTextEdit1.Tag), true, out noEmployees, out noClockings, true);
                }
                // Returning here skips restoring the start date in month mode and skips saving
                // settings. The finally block still re-enables the buttons.
                if (_finalresult == null || _finalresult.Rows.Count == 0)
                {
                    main.DisplayMessage(Language.Translate("Não foram encontrados dados para exportar!"), eMessageType.Warning);
                    hasData = false;
                    return;
                }
            
                gridControl1.DataSource = _finalresult;

                // noEmployees and noClockings are strings filled by BuildFile and inserted as they
                // are into the translated message.
                string message = string.Format(Language.Translate("Exportação concluída com sucesso ({0} Funcionários/{1} Marcações)!"), noEmployees, noClockings);
                main.DisplayMessage(message, eMessageType.Success);

                // Only the start date is restored; the stop date stays at the end of its month.
                if (radioGroup1.SelectedIndex == 1)
                {
                    dateEditStart.DateTime = start;
                }

                // The employee update and the settings save happen only after a non-empty build.
                if (hasData)
                {
                    // The employee update runs before the save. An exception from it reaches the
                    // outer catch, so the settings are not saved, although the start date has
                    // already been restored.
                    integration.UpdateSagePayrollEmployees();
                    // Saves the dates as they now stand, including a stop date moved to the end of
                    // the month.
                    SaveSettingsFile();
                }

                _isAction = false;
            }
            catch (Exception ex)
            {
                // The outer catch shows the raw exception text. "Criar ficheiro" instead logs the
                // exception and shows a fixed message.
                main.DisplayMessage(ex.ExceptionMessage(), eMessageType.Error);
            }
            finally
            {
                simpleButtonGetFileMonthSchedules.Enabled = true;
                simpleButton1.Enabled = true;
            }
        }

        #region Treelist - Department/Employee


        /// <summary>
        /// Nodes and selection lists are reset together so no stale IDs carry into the next
        /// selection.
        /// </summary>
        private void RefreshTreeList()
        {
            treeList1.Nodes.Clear();

            _selectedDepartments = new ArrayList();
            _selectedEmployees = new ArrayList();

            // A fresh LogicImportExport is built for each reload. The nodes it adds carry the ID
            // and TYPE values that the selection walk reads back.
            new LogicImportExport(Parametro.appLogic.Logic).GetTreeList(treeList1);
        }

        /// <summary>
        /// Recomputes each ancestor up to the root from its children's states. A parent stays
        /// checked only while all of its children are checked.
        /// </summary>
        private void NodeCheckUncheckAllParents(TreeListNode node)
        {
            if (node.ParentNode == null)
                return;

            var parent = node.ParentNode;
            bool checkParent = true, ulCheckParent = true;
            foreach (TreeListNode t in parent.Nodes)
            {
                if (t.CheckState != CheckState.Checked)
                    checkParent = false;
                if (t.CheckState != CheckState.Unchecked)
                    ulCheckParent = false;
            }
            // Example: a department holds two employees and one is unchecked. checkParent becomes
            // false, so the department is unchecked, and the same test then runs for the
            // department's parent.
            if (!checkParent)
                parent.CheckState = CheckState.Unchecked;
            if (checkParent && !ulCheckParent)
                parent.CheckState = CheckState.Checked;
            NodeCheckUncheckAllParents(parent);
        }

        /// <summary>
        /// Forces every descendant, at every depth, to the given state.
        /// </summary>
        private void NodeCheckUncheckAllChildren(TreeListNode node, bool isChecked)
        {
            foreach (TreeListNode n in node.Nodes)
            {
                n.Checked = isChecked;
                if (n.Nodes.Count > 0)
                    NodeCheckUncheckAllChildren(n, isChecked);
            }
        }

        /// <summary>
        /// Image 0 is used for collapsed nodes with children and image 1 for expanded ones. Leaves
        /// get no state image.
        /// </summary>
        private void treeList1_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (e.Node.Nodes.Count > 0 && !e.Node.Expanded)
                e.NodeImageIndex = 0;
            else
                if (e.Node.Nodes.Count > 0 && e.Node.Expanded)
                e.NodeImageIndex = 1;
        }

        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            if (treeList1.FocusedNode == null)
                return;
        }

        /// <summary>
        /// Space re-evaluates the ancestors, then pushes the focused node's state down to its
        /// descendants. Assumes a node has focus.
        /// </summary>
        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                NodeCheckUncheckAllParents(treeList1.FocusedNode);
                NodeCheckUncheckAllChildren(treeList1.FocusedNode, treeList1.FocusedNode.Checked);
            }
        }

        /// <summary>
        /// The direct casts need TYPE and ID to be boxed ints; any other type throws
        /// InvalidCastException. TYPE 1 is a department and everything else is an employee. Only
        /// the subtree of the node passed in is visited.
        /// </summary>
        private void GetCheckedDepartmentsEmployees(TreeListNode node)
        {
            if (node.Checked)
            {
                if ((int)node.GetValue("TYPE") == 1)
                    _selectedDepartments.Add((int)node.GetValue("ID"));
                else
                    _selectedEmployees.Add((int)node.GetValue("ID"));
            }
            // Children are visited whether or not this node is checked, so a checked employee
            // under an unchecked department is still collected.
            if (node.Nodes.Count >= 1)
                foreach (TreeListNode n in node.Nodes)
                    GetCheckedDepartmentsEmployees(n);
        }

        /// <summary>
        /// A parse that yields no columns shows the all-employees caption. Otherwise at most three
        /// "Data" values are joined with ";".
        /// </summary>
        private void SetTextPopupContainerEdit(string value)
        {
            // The parser receives the EditValue string with ';' and '|' as its separators. The
            // using block disposes the table once the caption is set.
            using (var dt = DataConvert.ConvertStringToDataTable(value, ';', '|'))
            {
                if (dt.Columns.Count > 0)
                {
                    // Take(3) caps the caption. For example, five parsed values show only the
                    // first three, joined as "a;b;c".
                    var selectionColumns = dt.Rows.Cast<DataRow>().Take(3).Select(x => x["Data"] as string);
                    popupContainerEdit2.Text = string.Join(";", selectionColumns);
                    dt.Dispose();
                }
                else
                {
                    popupContainerEdit2.Text = Language.Translate("Todos os Funcionários");
                }
            }
        }

        /// <summary>
        /// Cancel leaves EditValue null. A normal close writes "departments;employees;", for
        /// example "3|7;12;". With no employees or a root node focused, it writes "3|7;;". The
        /// resulting caption is the filter BuildFile receives.
        /// </summary>
        private void popupContainerControl1_CloseUp_1(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            popupContainerEdit2.EditValue = null;
            if (e.CloseMode == PopupCloseMode.Normal)
            {
                _selectedDepartments.Clear();
                _selectedEmployees.Clear();
                TreeListNode treeListNode;
                treeListNode = treeList1.FocusedNode;
                // Each root starts its own walk, so checks in all branches count, not only those
                // under the focused node.
                foreach (TreeListNode root in treeList1.Nodes)
                    GetCheckedDepartmentsEmployees(root);
                string depAux = string.Join("|", _selectedDepartments.ToArray());
                string empAux = string.Join("|", _selectedEmployees.ToArray());
                if (empAux.Equals(""))
                    popupContainerEdit2.EditValue = depAux + ";;";
                else if (treeListNode != null && treeListNode.ParentNode == null)
                    popupContainerEdit2.EditValue = depAux + ";;";
                else
                    popupContainerEdit2.EditValue = depAux + ";" + empAux + ";";
                // EditValue cannot be null here, because each of the three branches above assigns
                // a string.
                SetTextPopupContainerEdit(popupContainerEdit2.EditValue.ToString());
            }
        }

        #endregion

        #region Choose Location

        /// <summary>
        /// The path is stored under SAGE_FOR_ACCOUNTANTS (where CreateFile reads it) even when the dialog is
        /// cancelled, in which case the stored text is empty.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            textEditFilePath.Text = "";
            folderBrowserDialog1.SelectedPath = "";
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (!string.IsNullOrWhiteSpace(folderBrowserDialog1.SelectedPath))
                {
                    textEditFilePath.Text = folderBrowserDialog1.SelectedPath;
                    textEditFilePath.SelectAll();
                }
            }

            // Stores the text box, not the dialog path. After this handler the two match, because
            // the text is set only from SelectedPath, or left empty on cancel.
            new LogicImportExport(Parametro.appLogic.Logic).UpdateOrInsertGridRowCompanyScheduleByOption(textEditFilePath.Text, ConfigurationParameterXML.SAGE_FOR_ACCOUNTANTS);
        }

        #endregion

        /// <summary>
        /// Each saved value is applied only when it is not null. The casts expect DateTime and int.
        /// The first failure skips the remaining settings and shows the error. Duration and
        /// statistics go into Tag values, not visible editors.
        /// </summary>
        private void GetFileSettings()
        {
            try
            {
                IntegrationSagePayroll integration = new IntegrationSagePayroll();

                // Each setting is fetched by its enum key. A null return keeps the editor's
                // current value, such as the today default set on load.
                var generalData = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DATE_START);
                if (generalData != null)
                    dateEditStart.DateTime = (DateTime)generalData;

                var generalData2 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DATE_END);
                if (generalData2 != null)
                    dateEditStop.DateTime = (DateTime)generalData2;

                var generalData3 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_PROCESS_MODE);
                // SelectedIndex 1 is month mode, which the next data build uses to widen the range
                // to whole months.
                if (generalData3 != null)
                    radioGroup1.SelectedIndex = (int)generalData3;

                var generalData4 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DURATION);
                // Kept only in the Tag. None of the grid columns is given this repository item as
                // its editor, and BuildFile later reads the value through Convert.ToInt32.
                if (generalData4 != null)
                    repositoryItemSpinEditDuration.Tag = (int)generalData4;

                var generalData7 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_STATISTICS_PROCESS);
                // Kept as the raw object returned. SaveSettingsFile converts it to a string and
                // trims it, and BuildFile receives it through Convert.ToString.
                if (generalData7 != null)
                    repositoryItemTextEdit1.Tag = generalData7;
            }
            catch (Exception ex)
            {
                main.DisplayMessage(ex.ExceptionMessage(), eMessageType.Error);
            }
        }

        /// <summary>
        /// Convert.ToInt32 and Convert.ToString turn a null Tag into 0 and an empty string, so Trim
        /// does not fail on an unset statistics value. Any failure is shown and nothing is posted.
        /// </summary>
        private void SaveSettingsFile()
        {
            try
            {
                // ProcessMode takes SelectedIndex, which gives 0 for period and 1 for month, in
                // line with the radio item values set in the designer.
                var settingsObject = new SageSettings
                {
                    DateStart = dateEditStart.DateTime,
                    DateEnd = dateEditStop.DateTime,
                    ProcessMode = radioGroup1.SelectedIndex,
                    Duration = Convert.ToInt32(repositoryItemSpinEditDuration.Tag),
                    StatisticsProcess = Convert.ToString(repositoryItemTextEdit1.Tag).Trim()
                };

                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                // Reached only after every field has converted. A failed conversion goes to the
                // catch, and nothing is posted.
                integration.PostSettings(settingsObject);
            }
            catch (Exception e)
            {
                main.DisplayMessage(e.ExceptionMessage(), eMessageType.Error);
            }
        }

        /// <summary>
        /// Returns null unless the year is later than the stop date's year. Rows are visited newest
        /// EMH_YEARMONTH first, and the first row that passes all three tests returns a one-item
        /// list of the month key and its "Month (year)" caption.
        /// </summary>
        private ArrayList GetSubstituteMonth(int month, int year)
        {
            if (year > dateEditStop.DateTime.Year)
            {
                var res = new KeyValuePair<int, string>(month, Language.Translate(BER_Controls.Date.GetMohthText(month) + string.Format(" ({0})", year)));

                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                // An empty result creates the authorization table and queries once more. If still
                // empty, the method returns null.
                DataTable dtMonthYear = integration.GetSageHolidayMonth(1);
                if (dtMonthYear.Rows.Count == 0)
                {
                    IntegrationSagePayroll integrationSagePayroll = new IntegrationSagePayroll();
                    integrationSagePayroll.CreateAuthorizationTable();
                    dtMonthYear = integration.GetSageHolidayMonth(1);
                }
                if (dtMonthYear.Rows.Count >= 1)
                {
                    DataView view = new DataView(dtMonthYear);
                    // Distinct month/timestamp pairs, so repeated holiday rows are tested once.
                    DataTable unique = view.ToTable(true, "EMH_YEARMONTH", "EMH_TIMESTAMP");
                    unique.DefaultView.Sort = "EMH_YEARMONTH DESC";
                    DataTable table = unique.DefaultView.ToTable();
                    foreach (DataRow row in table.Rows)
                    {
                        if (res.Key != null && (int.Parse(row["EMH_TIMESTAMP"].ToString()) != res.Key))
                        {
                            if (row["EMH_YEARMONTH"].ToString().Substring(4) == res.Key.ToString() || "12" + row["EMH_YEARMONTH"].ToString().Substring(4) == res.Key.ToString())
                            {
                                if (DateTime.Parse(row["EMH_TIMESTAMP"].ToString()) > Date.ConvertPastelDate(year + "-" + month + "-01")) return new ArrayList { res };
                            }
                        };
                    }
                    return null;
                }
                return null;
            }
            return null;
        }

        #region Designer

        /// <summary>
        /// Owns imageCollection1, so the components.Dispose call in Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// The folder button. Both action handlers disable it for their duration and enable it
        /// again in their finally blocks.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditFilePath;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGetFileMonthSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreateFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        /// <summary>
        /// Provides the state images 0 and 1 that treeList1_GetStateImage assigns to nodes with
        /// children.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// Items carry the values 0 and 1. The data build treats SelectedIndex 1 as month mode.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Only its Tag is used, to hold the saved duration between GetFileSettings, BuildFile and
        /// SaveSettingsFile.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        /// <summary>
        /// Only its Tag is used, to hold the statistics-process value that is passed to BuildFile
        /// and saved trimmed.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDuration;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// components are released only when disposing is true. The owning screen's ClearControl(0)
        /// runs on every call, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            form?.ClearControl(0);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Declares the radio items 0 and 1 with a starting value of 0. It places the filters in a
        /// group titled "Filtros" and the grid in one titled "Dados", and hooks Load, the popup's
        /// Closed event and the three buttons. The grid columns name the lower-case fields number,
        /// name, date, code and duration.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupControlMain = new DevExpress.XtraEditors.GroupControl();
            layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            textEditFilePath = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonGetFileMonthSchedules = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButtonCreateFile = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            treeList1 = new DevExpress.XtraTreeList.TreeList();
            treeListColumnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            dateEditStart = new DevExpress.XtraEditors.DateEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            dateEditStop = new DevExpress.XtraEditors.DateEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeList1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();

            // treeList1
            treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumnId, treeListColumnType, treeListColumnName, treeListColumnNumber });
            treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeList1.Name = "treeList1";
            treeList1.OptionsView.ShowCheckBoxes = true;
            treeList1.StateImageList = imageCollection1;
            treeList1.GetStateImage += treeList1_GetStateImage;
            treeList1.KeyDown += treeList1_KeyDown;
            treeList1.MouseClick += treeList1_MouseClick;

            treeListColumnId.FieldName = "ID";
            treeListColumnId.Name = "treeListColumnId";
            treeListColumnType.FieldName = "TYPE";
            treeListColumnType.Name = "treeListColumnType";
            treeListColumnName.Caption = "Nome";
            treeListColumnName.FieldName = "NAME";
            treeListColumnName.Name = "treeListColumnName";
            treeListColumnName.Visible = true;
            treeListColumnName.VisibleIndex = 0;
            treeListColumnNumber.Caption = "Número";
            treeListColumnNumber.FieldName = "NUMBER";
            treeListColumnNumber.Name = "treeListColumnNumber";
            treeListColumnNumber.Visible = true;
            treeListColumnNumber.VisibleIndex = 1;

            // popupContainerControl1
            popupContainerControl1.Controls.Add(treeList1);
            popupContainerControl1.Name = "popupContainerControl1";
            popupContainerControl1.Size = new System.Drawing.Size(400, 300);

            // popupContainerEdit2
            popupContainerEdit2.Name = "popupContainerEdit2";
            popupContainerEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            popupContainerEdit2.Properties.PopupControl = popupContainerControl1;
            popupContainerEdit2.Closed += popupContainerControl1_CloseUp_1;

            // dates
            dateEditStart.Name = "dateEditStart";
            dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEditStop.Name = "dateEditStop";
            dateEditStop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });

            // radioGroup1
            radioGroup1.Name = "radioGroup1";
            radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Período"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Mês") });
            radioGroup1.EditValue = 0;

            // textEditFilePath
            textEditFilePath.Name = "textEditFilePath";

            // buttons
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Text = "Escolher pasta";
            simpleButton1.Click += simpleButton1_Click;
            simpleButtonGetFileMonthSchedules.Name = "simpleButtonGetFileMonthSchedules";
            simpleButtonGetFileMonthSchedules.Text = "Obter dados";
            simpleButtonGetFileMonthSchedules.Click += simpleButtonGetFileMonthSchedules_Click;
            simpleButtonCreateFile.Name = "simpleButtonCreateFile";
            simpleButtonCreateFile.Text = "Criar ficheiro";
            simpleButtonCreateFile.Click += simpleButtonCreateFile_Click;

            // repository items
            repositoryItemSpinEditDuration.Name = "repositoryItemSpinEditDuration";
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            // gridControl1
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEditDuration, repositoryItemTextEdit1 });
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            // gridView1
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnNumber, gridColumnName, gridColumnDate, gridColumnCode, gridColumnDuration });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;

            gridColumnNumber.Caption = "Número";
            gridColumnNumber.FieldName = "number";
            gridColumnNumber.Name = "gridColumnNumber";
            gridColumnNumber.Visible = true;
            gridColumnNumber.VisibleIndex = 0;
            gridColumnName.Caption = "Nome";
            gridColumnName.FieldName = "name";
            gridColumnName.Name = "gridColumnName";
            gridColumnName.Visible = true;
            gridColumnName.VisibleIndex = 1;
            gridColumnDate.Caption = "Data";
            gridColumnDate.FieldName = "date";
            gridColumnDate.Name = "gridColumnDate";
            gridColumnDate.Visible = true;
            gridColumnDate.VisibleIndex = 2;
            gridColumnCode.Caption = "Código";
            gridColumnCode.FieldName = "code";
            gridColumnCode.Name = "gridColumnCode";
            gridColumnCode.Visible = true;
            gridColumnCode.VisibleIndex = 3;
            gridColumnDuration.Caption = "Duração";
            gridColumnDuration.FieldName = "duration";
            gridColumnDuration.Name = "gridColumnDuration";
            gridColumnDuration.Visible = true;
            gridColumnDuration.VisibleIndex = 4;

            // layoutControlMain
            layoutControlMain.Controls.Add(popupContainerEdit2);
            layoutControlMain.Controls.Add(radioGroup1);
            layoutControlMain.Controls.Add(dateEditStart);
            layoutControlMain.Controls.Add(dateEditStop);
            layoutControlMain.Controls.Add(textEditFilePath);
            layoutControlMain.Controls.Add(simpleButton1);
            layoutControlMain.Controls.Add(simpleButtonGetFileMonthSchedules);
            layoutControlMain.Controls.Add(simpleButtonCreateFile);
            layoutControlMain.Controls.Add(gridControl1);
            layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.Root = layoutControlGroup1;

            // layoutControlGroup1
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Text = "Filtros";
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Text = "Dados";
            layoutControlGroup1.AddItem(layoutControlGroup2);
            layoutControlGroup1.AddItem(layoutControlGroup3);

            layoutControlItem8.Control = popupContainerEdit2;
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Text = "Funcionários";
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.TextVisible = false;
            layoutControlItem1.Visibility = LayoutVisibility.Never;
            layoutControlItem10.Control = radioGroup1;
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Text = "Modo";
            emptySpaceItem1.Name = "emptySpaceItem1";
            layoutControlItem2.Control = dateEditStart;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Text = "Início";
            layoutControlItem9.Control = dateEditStop;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Text = "Fim";
            layoutControlItem5.Control = textEditFilePath;
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Text = "Pasta";
            layoutControlItem4.Control = simpleButton1;
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.TextVisible = false;
            emptySpaceItem2.Name = "emptySpaceItem2";
            layoutControlItem3.Control = simpleButtonGetFileMonthSchedules;
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.TextVisible = false;
            layoutControlItem6.Control = simpleButtonCreateFile;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.TextVisible = false;
            layoutControlItem7.Control = gridControl1;
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.TextVisible = false;

            layoutControlGroup2.AddItem(layoutControlItem8);
            layoutControlGroup2.AddItem(layoutControlItem1, layoutControlItem8, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem10);
            layoutControlGroup2.AddItem(emptySpaceItem1, layoutControlItem10, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem2);
            layoutControlGroup2.AddItem(layoutControlItem9, layoutControlItem2, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem5);
            layoutControlGroup2.AddItem(layoutControlItem4, layoutControlItem5, InsertType.Right);
            layoutControlGroup2.AddItem(emptySpaceItem2);
            layoutControlGroup2.AddItem(layoutControlItem3, emptySpaceItem2, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem6, layoutControlItem3, InsertType.Right);
            layoutControlGroup3.AddItem(layoutControlItem7);

            // groupControlMain
            groupControlMain.Controls.Add(layoutControlMain);
            groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControlMain.Name = "groupControlMain";
            groupControlMain.Text = "Sage";

            // SageForAccountants
            Controls.Add(popupContainerControl1);
            Controls.Add(groupControlMain);
            Name = "SageForAccountants";
            Size = new System.Drawing.Size(900, 600);
            Load += IntegrationPowerGest_Load;

            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeList1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlMain).EndInit();
            layoutControlMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
