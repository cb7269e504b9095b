/*
 * Builds Sage Pastel Payroll export rows for a period or for whole months and a
 * department/employee selection, with options to group only by date, group absences and create
 * authorizations. The "Obter dados" button requires a folder first. It builds the file table with
 * the file flag on and then a grid table with it off, updates employees and saves settings. It can
 * then open a substitute-month dialog whose answer selects an entry in the month combo. The "Criar
 * ficheiro" button writes the file table, using the month taken from that combo. The month and
 * year combos come from Sage holiday-month data and, when changed, rewrite the date editors.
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
    /// Sage Pastel Payroll screen. It builds one table for the file and a second for the grid,
    /// saves the export settings, and can offer a substitute month.
    /// </summary>
    [ToolboxItem(false)]
    public class SagePastelPayroll : DevExpress.XtraEditors.XtraUserControl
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
        /// Rows written by CreateFile, built with the file flag on and authorizations always
        /// requested.
        /// </summary>
        DataTable _finalresult = new DataTable();
        /// <summary>
        /// Rows shown in the grid, built with the file flag off.
        /// </summary>
        DataTable _finalresultForm = new DataTable();
        private bool _isAction = false;

        /// <summary>
        /// Used for status messages and passed to the substitute-month dialog.
        /// </summary>
        private readonly FormMain main;

        #endregion

        /// <summary>
        /// Only builds the controls. The tree, the saved settings and the month/year combos load in
        /// the Load handler.
        /// </summary>
        public SagePastelPayroll(FormMain main)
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
        /// Settings load before the month list is built, because CreateMonthYearOptions selects its
        /// month from the stop date that the settings may set.
        /// </summary>
        private void IntegrationPowerGest_Load(object sender, EventArgs e)
        {
            RefreshTreeList();
            
            GetFileSettings();
            // When holiday rows exist, the month selection this makes happens with the month
            // handler detached, so the dates loaded from settings are not rewritten.
            CreateMonthYearOptions();
        }

        /// <summary>
        /// The checkbox means opposite things in the two modes. In period mode (0), checked shows
        /// the month combo and hides both dates. In month mode, checked shows both dates and hides
        /// the combo. Whenever the dates are shown, they are reset to today.
        /// </summary>
        private void UpdateControlValidationStatus()
        {
            // The cast needs EditValue to be a boxed int, as the designer's initial 0 and the
            // radio item values are.
            if ((int)radioGroup1.EditValue == 0)
            {
                if (!checkEditDefineMonthToExport.Checked)
                {
                    // The text is cleared before assigning, so the editor shows the new date even
                    // when its value does not change.
                    dateEditStop.ResetText();
                    dateEditStart.ResetText();

                    dateEditStart.DateTime = DateTime.Today;
                    dateEditStop.DateTime = DateTime.Today;

                    dateEditStart.Visible = true;
                    dateEditStop.Visible = true;
                    // layoutControlItem3 is the month combo's layout item. The year combo's item
                    // is not changed by this method.
                    layoutControlItem3.Visibility = LayoutVisibility.Never;
                }
                else
                {
                    layoutControlItem3.Visibility = LayoutVisibility.Always;
                    dateEditStart.Visible = false;
                    dateEditStop.Visible = false;
                }
            }
            else
            {
                // In month mode an unchecked box only shows the month combo. The dates keep their
                // values and their visibility.
                if (checkEditDefineMonthToExport.Checked)
                {
                    dateEditStop.ResetText();
                    dateEditStart.ResetText();

                    dateEditStart.DateTime = DateTime.Today;
                    dateEditStop.DateTime = DateTime.Today;

                    dateEditStart.Visible = true;
                    dateEditStop.Visible = true;
                    layoutControlItem3.Visibility = LayoutVisibility.Never;
                } else
                    layoutControlItem3.Visibility = LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// The month comes from the combo: index 0 gives 1. No selection (-1) gives 0, and the
        /// blank last entry gives 13.
        /// </summary>
        private void simpleButtonCreateFile_Click(object sender, EventArgs e)
        {
            _isAction = true;
            simpleButtonCreateFile.Enabled = false;
            // Both buttons are disabled for the call and come back in finally, whether CreateFile
            // succeeds or throws.
            simpleButton1.Enabled = false;
            try
            {
                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                // Example: selecting Março, at index 2, passes month 3. Here the stop date gives
                // only the end of the range, not the month.
                integration.CreateFile(BER_Controls.Date.GetFirstDayOfRange(dateEditStart.DateTime), dateEditStop.DateTime, _finalresult, comboBoxEditMonth.SelectedIndex + 1);
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("SagePastelPayroll.CreateFile", ex);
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
                // Removes the old rows before the rebuild, so a failed build does not leave the
                // previous rows for CreateFile.
                _finalresult.Clear();

                gridControl1.DataSource = null;
                _isAction = true;

                // Checks the dialog's path, not the text box. An empty path stops before anything
                // is built.
                string path = folderBrowserDialog1.SelectedPath;

                if (string.IsNullOrEmpty(path))
                {
                    string message = Language.Translate("Por favor escolha um local onde seja possível exportar, activando a opção definir pasta para exportação.");
                    main.DisplayMessage(message, eMessageType.Warning);

                    simpleButtonGetFileMonthSchedules.Enabled = true;
                    return;
                }

                // The user's start date is kept here because month mode overwrites the date
                // editors.
                var start = BER_Controls.Date.GetFirstDayOfRange(dateEditStart.DateTime);
                // Month mode forces this to false, so the substitute-month check below always runs
                // in that mode.
                bool SG_GROUP_ONLY_BY_DATE = checkEditDateEqualEndDate.Checked;

                if (radioGroup1.SelectedIndex == 1)
                {
                    // Widens to whole months: the start goes to the 1st and the stop to the last
                    // day of its month.
                    dateEditStart.DateTime = DateTimeExtensions.GetFirstDayOfMonth(dateEditStart.DateTime);
                    // Example: a start on the 14th and a stop on the 2nd of a later month become
                    // the 1st of the start month and the last day of the stop month.
                    dateEditStop.DateTime = DateTimeExtensions.GetLastDayOfMonth(dateEditStop.DateTime);

                    SG_GROUP_ONLY_BY_DATE = false;
                }

                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                
                string noEmployees;
                string noClockings;
                var hasData = true;

                try
                {
                    // Fills unset duration, statistics and group-absences values before they are
                    // read for the build.
                    SetDefaultExportValues(Convert.ToInt32(repositoryItemSpinEditDuration.Tag), Convert.ToInt32(checkEditGroupAbsences.EditValue));
                    // On any failure the authorization table is created and the build retried
                    // once. A second failure reaches the outer catch.
                    _finalresult = integration.BuildFile(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit2.Text, true, Convert.ToInt32(repositoryItemSpinEditDuration.Tag), Convert.ToInt32(checkEditDateEqualEndDate.Checked), Convert.ToInt32(checkEditGroupAbsences.EditValue), Convert.ToString(repositoryItemTextEdit1.Tag), false, out noEmployees, out noClockings, true);
                }
                catch (Exception ex)
                {
                    integration.CreateAuthorizationTable();
                    // The retry repeats the same arguments. Convert.ToInt32 of the checkbox's
                    // Checked value passes 1 for true and 0 for false.
                    _finalresult = integration.BuildFile(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit2.Text, true, Convert.ToInt32(repositoryItemSpinEditDuration.Tag), Convert.ToInt32(checkEditDateEqualEndDate.Checked), Convert.ToInt32(checkEditGroupAbsences.EditValue), Convert.ToString(repositoryItemTextEdit1.Tag), false, out noEmployees, out noClockings, true);
                }
                // Returning here skips the grid build, the restore of the start date and the
                // settings save. The finally block still re-enables the buttons.
                if (_finalresult == null || _finalresult.Rows.Count == 0)
                {
                    main.DisplayMessage(Language.Translate("Não foram encontrados dados para exportar!"), eMessageType.Warning);
                    hasData = false;
                    return;
                }
       
                GetSubstituteMonth(Convert.ToInt32(repositoryItemSpinEditDuration.Tag), Convert.ToInt32(checkEditGroupAbsences.EditValue));
                // This second build overwrites noEmployees and noClockings, so the success message
                // counts the grid rows, not the file rows.
                _finalresultForm = integration.BuildFile(dateEditStart.DateTime, dateEditStop.DateTime, popupContainerEdit2.Text, false, Convert.ToInt32(repositoryItemSpinEditDuration.Tag), Convert.ToInt32(checkEditDateEqualEndDate.Checked), Convert.ToInt32(checkEditGroupAbsences.EditValue), Convert.ToString(repositoryItemTextEdit1.Tag), false, out noEmployees, out noClockings, checkEditCreatAuthorizations.Checked);
                // Returning here leaves _finalresult already filled, so "Criar ficheiro" can still
                // write the file rows although the grid stays empty and the settings are not
                // saved.
                if (_finalresultForm == null || _finalresultForm.Rows.Count == 0)
                {
                    main.DisplayMessage(Language.Translate("Não foram encontrados dados para exportar!"), eMessageType.Warning);
                    return;
                }

                gridControl1.DataSource = _finalresultForm;

                string message2 = string.Format(Language.Translate("Exportação concluída com sucesso ({0} Funcionários/{1} Marcações)!"), noEmployees, noClockings);
                main.DisplayMessage(message2, eMessageType.Success);

                // Only the start date is restored; the stop date stays at the end of its month.
                if (radioGroup1.SelectedIndex == 1)
                {
                    dateEditStart.DateTime = start;
                }

                // The employee update and the settings save happen only after both builds return
                // rows.
                if (hasData)
                {
                    integration.UpdateSagePayrollEmployees();
                    SaveSettingsFile();
                }

                if (SG_GROUP_ONLY_BY_DATE == false)
                {
                    // GetSubstituteMonth also clears the year combo when holiday rows exist, and
                    // it runs twice here when a month is found.
                    if (this.GetSubstituteMonth(dateEditStop.DateTime.Month, dateEditStop.DateTime.Year) != null)
                    {
                        // The month items are copied into a new ArrayList, so the dialog gets its
                        // own list rather than the combo's collection. The stop date's year is
                        // passed alongside the selected year text.
                        SageDialogSubstituteMonth sageSubstituteMonths = new SageDialogSubstituteMonth(main, (string)comboBoxEditYear.SelectedItem, dateEditStop.DateTime.Year, new ArrayList(comboBoxEditMonth.Properties.Items), GetSubstituteMonth(dateEditStop.DateTime.Month, dateEditStop.DateTime.Year));
                        // ShowDialog blocks until the dialog closes, and ReturnValue is read only
                        // after that.
                        sageSubstituteMonths.ShowDialog();

                        // A returned key selects the month item with that key. A null result
                        // rebuilds the lists, which resets the month to the stop date's month.
                        object returnValue = sageSubstituteMonths.ReturnValue;

                        if (returnValue != null)
                        {
                            foreach (object item in comboBoxEditMonth.Properties.Items)
                            {
                                // Stops at the blank entry with key 13, so it is never selected
                                // here.
                                if (((KeyValuePair<int, string>)item).Key == 13)
                                    break;
                                if (((KeyValuePair<int, string>)item).Key == Convert.ToInt32(returnValue))
                                {
                                    // The loop has no break after a match, so it goes on until the
                                    // key-13 entry. Selecting the item fires
                                    // comboBoxEditMonth_EditValueChanged, which moves the stop
                                    // date in period mode, or both dates in month mode, to that
                                    // month.
                                    comboBoxEditMonth.SelectedItem = item;
                                }
                            }
                        }
                        else
                        {
                            // Rebuilding clears and refills the 13 month items. When holiday rows
                            // exist, it reselects the stop date's month with the handler detached,
                            // so the dates are not rewritten.
                            CreateMonthYearOptions();
                        }
                    }
                    else
                    {
                        CreateMonthYearOptions();
                    }
                }

                _isAction = false;
            }
            catch (Exception ex)
            {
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
            
            new LogicImportExport(Parametro.appLogic.Logic).GetTreeList(treeList1);

        }

        /// <summary>
        /// Recomputes each ancestor up to the root. A parent stays checked only while all of its
        /// children are checked.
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
            // Example: a department holds two employees and one is unchecked. The department
            // becomes unchecked, and the test repeats for the department's parent.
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
        /// Space re-evaluates the ancestors, then pushes the focused node's state down. Assumes a
        /// node has focus.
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
        /// The direct casts need TYPE and ID to be boxed ints; another type throws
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
            using (var dt = DataConvert.ConvertStringToDataTable(value, ';', '|'))
            {
                if (dt.Columns.Count > 0)
                {
                    // Take(3) caps the caption. For example, five parsed values show only the
                    // first three, joined with ";".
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
        /// example "3|7;12;", or "3|7;;" when no employees are checked or a root node is focused.
        /// The caption is the filter passed to BuildFile.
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
                foreach (TreeListNode root in treeList1.Nodes)
                    GetCheckedDepartmentsEmployees(root);
                // IDs are joined in the order collected. For example, departments 3 and 7 give
                // "3|7".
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
        /// The path is stored under SAGE_PASTEL_PAYROLL_NO_LICENSE (where CreateFile reads it) even when the dialog is cancelled, in
        /// which case the stored text is empty.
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
            // Stored under the Pastel option. The data build's own check reads
            // folderBrowserDialog1.SelectedPath, which this handler sets to the chosen folder or
            // leaves empty on cancel.
            new LogicImportExport(Parametro.appLogic.Logic).UpdateOrInsertGridRowCompanyScheduleByOption(textEditFilePath.Text, ConfigurationParameterXML.SAGE_PASTEL_PAYROLL_NO_LICENSE);
        }

        #endregion

        /// <summary>
        /// Values apply only when not null. Group-only-by-date and group-absences are stored as int
        /// and placed as-is into the checkboxes' EditValue. The first failing cast skips the
        /// remaining settings.
        /// </summary>
        private void GetFileSettings()
        {
            try
            {
                IntegrationSagePayroll integration = new IntegrationSagePayroll();

                var generalData = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DATE_START);
                if (generalData != null)
                    dateEditStart.DateTime = (DateTime)generalData;

                var generalData2 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DATE_END);
                if (generalData2 != null)
                    dateEditStop.DateTime = (DateTime)generalData2;

                var generalData3 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_PROCESS_MODE);
                // SelectedIndex 1 is month mode. This changes how UpdateControlValidationStatus
                // reads the month checkbox and makes the data build widen the range.
                if (generalData3 != null)
                    radioGroup1.SelectedIndex = (int)generalData3;

                var generalData4 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_DURATION);
                if (generalData4 != null)
                    repositoryItemSpinEditDuration.Tag = (int)generalData4;

                var generalData5 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_GROUP_ONLY_BY_DATE);
                // An int 0 or 1 is placed in EditValue. SaveSettingsFile's Convert.ToBoolean turns
                // it back, so 1 becomes true and 0 becomes false.
                if (generalData5 != null)
                    checkEditDateEqualEndDate.EditValue = (int)generalData5;

                var generalData6 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_GROUP_ABSENCES);
                if (generalData6 != null)
                    checkEditGroupAbsences.EditValue = (int)generalData6;

                var generalData7 = integration.GetSettings(Enumerators.SagePayrollSettings.SG_STATISTICS_PROCESS);
                if (generalData7 != null)
                    repositoryItemTextEdit1.Tag = generalData7;
            }
            catch (Exception ex)
            {
                main.DisplayMessage(ex.ExceptionMessage(), eMessageType.Error);
            }
        }

        /// <summary>
        /// The checkboxes' EditValue is a bool, or the int GetFileSettings placed there, so both
        /// are converted. Any failure is shown and nothing is posted. ProcessModeExternal records
        /// the month-checkbox layout item's visibility as an int.
        /// </summary>
        private void SaveSettingsFile()
        {
            try
            {
                // ProcessMode casts EditValue, so it needs the boxed int the radio group holds.
                // ProcessModeExternal stores the visibility enum's numeric value.
                var settingsObject = new SageSettings
                {
                    DateStart = dateEditStart.DateTime,
                    DateEnd = dateEditStop.DateTime,
                    ProcessMode = (int)radioGroup1.EditValue,
                    Duration = Convert.ToInt32(repositoryItemSpinEditDuration.Tag),
                    GroupOnlyByDate = Convert.ToBoolean(checkEditDateEqualEndDate.EditValue),
                    GroupAbsences = Convert.ToBoolean(checkEditGroupAbsences.EditValue),
                    StatisticsProcess = Convert.ToString(repositoryItemTextEdit1.Tag).Trim(),
                    ProcessModeExternal = (int)layoutControlItem11.Visibility
                };

                IntegrationSagePayroll integration = new IntegrationSagePayroll();
                // Reached only after every field converts. A failure goes to the catch and nothing
                // is posted.
                integration.PostSettings(settingsObject);
            }
            catch (Exception e)
            {
                main.DisplayMessage(e.ExceptionMessage(), eMessageType.Error);
            }
        }

        /// <summary>
        /// Combo indices 0 to 11 hold months 1 to 12. Index 12 is a blank entry with key 13, which
        /// the month handlers ignore.
        /// </summary>
        private void CreateMonthYearOptions()
        {
            // Clearing first means each call leaves exactly 13 items, however often it runs.
            comboBoxEditMonth.Properties.Items.Clear();
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(1, Language.Translate("Janeiro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(2, Language.Translate("Fevereiro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(3, Language.Translate("Março")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(4, Language.Translate("Abril")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(5, Language.Translate("Maio")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(6, Language.Translate("Junho")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(7, Language.Translate("Julho")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(8, Language.Translate("Agosto")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(9, Language.Translate("Setembro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(10, Language.Translate("Outubro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(11, Language.Translate("Novembro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(12, Language.Translate("Dezembro")));
            comboBoxEditMonth.Properties.Items.Add(new KeyValuePair<int, string>(13, ""));

            IntegrationSagePayroll integration = new IntegrationSagePayroll();
            // The same query with argument 1 that GetSubstituteMonth uses. Its EMH_TIMESTAMP
            // values supply the entries of the year list.
            DataTable dtMonthYear = integration.GetSageHolidayMonth(1);
            // An empty result creates the authorization table and queries once more. If still
            // empty, the year list and the month selection are left unchanged.
            if (dtMonthYear.Rows.Count == 0)
            {
                IntegrationSagePayroll integrationSagePayroll = new IntegrationSagePayroll();
                integrationSagePayroll.CreateAuthorizationTable();
                dtMonthYear = integration.GetSageHolidayMonth(1);
            }

            if (dtMonthYear.Rows.Count >= 1)
            {
                // The handler is detached so the selections made below do not rewrite the date
                // editors.
                comboBoxEditMonth.EditValueChanged -= comboBoxEditMonth_EditValueChanged;

                DataView view = new DataView(dtMonthYear);
                comboBoxEditYear.Properties.Items.Clear();
                // One year per distinct timestamp, newest first, so index 0 is the latest year.
                // Two timestamps in the same year add that year twice.
                DataTable unique = view.ToTable(true, "EMH_TIMESTAMP");
                unique.DefaultView.Sort = "EMH_TIMESTAMP DESC";
                DataTable table = unique.DefaultView.ToTable();
                foreach (DataRow row in table.Rows)
                {
                    // Each year is added as a string. The month handler appends that string to
                    // "01/M/" before parsing, so the entries must parse as years.
                    comboBoxEditYear.Properties.Items.Add(Convert.ToString((DateTime.Parse(row["EMH_TIMESTAMP"].ToString()).Year)));
                }

                // Index 0 is the newest year. The month handler later builds its date from this
                // combo's EditValue.
                comboBoxEditYear.SelectedIndex = 0;
                // Follows the stop date, for example a stop date in July selects index 6.
                comboBoxEditMonth.SelectedIndex = dateEditStop.DateTime.Month - 1;

                comboBoxEditMonth.EditValueChanged += comboBoxEditMonth_EditValueChanged;
            }
        }

        /// <summary>
        /// Only values still null are filled. A null statistics Tag becomes an empty string, and
        /// any non-zero groupAbsences becomes true.
        /// </summary>
        private void SetDefaultExportValues(int duration, int groupAbsences)
        {
            if (repositoryItemTextEdit1.Tag == null)
                repositoryItemTextEdit1.Tag = Convert.ToString(repositoryItemTextEdit1.Tag).Trim();
            // The caller passes Convert.ToInt32 of this same Tag, so a null duration Tag arrives
            // as 0 and is set to 0.
            if (repositoryItemSpinEditDuration.Tag == null)
                repositoryItemSpinEditDuration.Tag = duration;
            // Convert.ToInt32 of a null EditValue gives 0 at the call site, so a null
            // group-absences value becomes false here.
            if (checkEditGroupAbsences.EditValue == null)
                checkEditGroupAbsences.EditValue = Convert.ToBoolean(groupAbsences);
        }

        /// <summary>
        /// Same matching as the month lookup in the accounts screen. When holiday rows exist and
        /// the year is later than the stop date's year, it also empties the year combo.
        /// </summary>
        private ArrayList GetSubstituteMonth(int month, int year)
        {
             if (year > dateEditStop.DateTime.Year)
            {
                // res pairs the month passed in with a caption built from GetMohthText and the
                // year in parentheses. It is the only item the method can return.
                var res = new KeyValuePair<int, string>(month, Language.Translate(BER_Controls.Date.GetMohthText(month) + string.Format(" ({0})", year)));

                IntegrationSagePayroll integration = new IntegrationSagePayroll();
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
                    comboBoxEditYear.Properties.Items.Clear();
                    // Distinct EMH_YEARMONTH/EMH_TIMESTAMP pairs sorted by EMH_YEARMONTH
                    // descending, so the loop returns on the highest matching EMH_YEARMONTH.
                    DataTable unique = view.ToTable(true, "EMH_YEARMONTH", "EMH_TIMESTAMP");
                    unique.DefaultView.Sort = "EMH_YEARMONTH DESC";
                    DataTable table = unique.DefaultView.ToTable();
                    foreach (DataRow row in table.Rows)
                    {
                        if (res.Key != null && (int.Parse(row["EMH_TIMESTAMP"].ToString()) != res.Key))
                        {
                            // Substring(4) takes the characters of EMH_YEARMONTH after the first
                            // four. The month key's text must equal either those characters or the
                            // same characters prefixed with "12".
                            if (row["EMH_YEARMONTH"].ToString().Substring(4) == res.Key.ToString() || "12" + row["EMH_YEARMONTH"].ToString().Substring(4) == res.Key.ToString())
                            {
                                // The row's timestamp must also be later than the date
                                // ConvertPastelDate gives for year-month-01. For month 3 the text
                                // is the year followed by "-3-01".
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

        /// <summary>
        /// Index -1 and the blank entry at index 12 change nothing.
        /// </summary>
        private void comboBoxEditMonth_EditValueChanged(object sender, EventArgs e)
        {
            if (comboBoxEditMonth.SelectedIndex < 0 || comboBoxEditMonth.SelectedIndex > 11) return;

            if (radioGroup1.SelectedIndex == 0)
            {
                // Builds "01/M/year", for example index 2 gives "01/3/" plus the selected year. It
                // is parsed day first (en-GB), whatever the current culture.
                // Period mode moves only the stop date.
                dateEditStop.DateTime = Convert.ToDateTime("01/" + (comboBoxEditMonth.SelectedIndex + 1) + "/" + comboBoxEditYear.EditValue, System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
            }
            else
            {
                // Month mode sets the whole month: the start on the 1st and the stop on its last
                // day.
                dateEditStart.DateTime = Convert.ToDateTime("01/" + (comboBoxEditMonth.SelectedIndex + 1) + "/" + comboBoxEditYear.EditValue, System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
                // Example: choosing Fevereiro in month mode sets the start to 1 February of the
                // selected year and the stop to the last day of that February, the 28th or 29th
                // depending on the year.
                dateEditStop.DateTime = BER_Controls.Date.GetLastDayOfMonth(dateEditStart.DateTime);
            }
        }

        /// <summary>
        /// Each toggle reruns the visibility rules, and those can reset the shown dates to today.
        /// </summary>
        private void checkEditDefineMonthToExport_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlValidationStatus();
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnHoursAbsences;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdEmployee;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTypeHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFoodSub;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnNumber;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnShift;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnStatistics;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProcess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// Only its Tag is used, to hold the duration that is loaded, defaulted, passed to both
        /// builds and saved.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditDuration;
        /// <summary>
        /// Only its Tag is used, to hold the statistics-process value. SetDefaultExportValues sets
        /// it to an empty string when it is null.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// Its CheckedChanged reruns UpdateControlValidationStatus, which decides whether the dates
        /// or the month combo are shown.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditDefineMonthToExport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// Holds the month checkbox. Its Visibility is saved as ProcessModeExternal.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        /// <summary>
        /// Items are KeyValuePair&lt;int, string&gt; entries with keys 1 to 13. The text editor is
        /// disabled, so only list items can be chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// Items are year strings taken from the holiday timestamps. GetSubstituteMonth can empty
        /// the list when it finds holiday rows.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditYear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        /// <summary>
        /// When checked, both builds receive 1 for it, and in period mode the substitute-month
        /// check after the build is skipped.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditDateEqualEndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit checkEditGroupAbsences;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        /// <summary>
        /// Affects only the grid build. The file build always passes true as the last argument.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditCreatAuthorizations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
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
        /// radioGroup1.EditValue starts as a boxed 0, which the int casts in
        /// UpdateControlValidationStatus and SaveSettingsFile need. comboBoxEditMonth's handler is
        /// attached here, and CreateMonthYearOptions later detaches and reattaches that
        /// subscription.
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
            gridColumnId = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnHoursAbsences = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnIdEmployee = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnDate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnTime = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnTypeHours = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnFoodSub = new DevExpress.XtraGrid.Columns.GridColumn();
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
            gridColumnShift = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnStatistics = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumnProcess = new DevExpress.XtraGrid.Columns.GridColumn();
            folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            repositoryItemSpinEditDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            checkEditDefineMonthToExport = new DevExpress.XtraEditors.CheckEdit();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEditMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEditYear = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditDateEqualEndDate = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditGroupAbsences = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            checkEditCreatAuthorizations = new DevExpress.XtraEditors.CheckEdit();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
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

            // check edits
            checkEditDefineMonthToExport.Name = "checkEditDefineMonthToExport";
            checkEditDefineMonthToExport.Properties.Caption = "Definir mês a exportar";
            checkEditDefineMonthToExport.CheckedChanged += checkEditDefineMonthToExport_CheckedChanged;
            checkEditDateEqualEndDate.Name = "checkEditDateEqualEndDate";
            checkEditDateEqualEndDate.Properties.Caption = "Agrupar apenas por data";
            checkEditGroupAbsences.Name = "checkEditGroupAbsences";
            checkEditGroupAbsences.Properties.Caption = "Agrupar ausências";
            checkEditCreatAuthorizations.Name = "checkEditCreatAuthorizations";
            checkEditCreatAuthorizations.Properties.Caption = "Criar autorizações";

            // combos
            comboBoxEditMonth.Name = "comboBoxEditMonth";
            comboBoxEditMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditMonth.EditValueChanged += comboBoxEditMonth_EditValueChanged;
            comboBoxEditYear.Name = "comboBoxEditYear";
            comboBoxEditYear.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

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
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumnId, gridColumnIdEmployee, gridColumnDate, gridColumnCode, gridColumnTime, gridColumnTypeHours, gridColumnHoursAbsences, gridColumnFoodSub, gridColumnShift, gridColumnStatistics, gridColumnProcess });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;

            gridColumnId.Caption = "Id";
            gridColumnId.FieldName = "id";
            gridColumnId.Name = "gridColumnId";
            gridColumnIdEmployee.Caption = "Funcionário";
            gridColumnIdEmployee.FieldName = "idemployee";
            gridColumnIdEmployee.Name = "gridColumnIdEmployee";
            gridColumnIdEmployee.Visible = true;
            gridColumnIdEmployee.VisibleIndex = 0;
            gridColumnDate.Caption = "Data";
            gridColumnDate.FieldName = "date";
            gridColumnDate.Name = "gridColumnDate";
            gridColumnDate.Visible = true;
            gridColumnDate.VisibleIndex = 1;
            gridColumnCode.Caption = "Código";
            gridColumnCode.FieldName = "code";
            gridColumnCode.Name = "gridColumnCode";
            gridColumnCode.Visible = true;
            gridColumnCode.VisibleIndex = 2;
            gridColumnTime.Caption = "Tempo";
            gridColumnTime.FieldName = "time";
            gridColumnTime.Name = "gridColumnTime";
            gridColumnTime.Visible = true;
            gridColumnTime.VisibleIndex = 3;
            gridColumnTypeHours.Caption = "Tipo de horas";
            gridColumnTypeHours.FieldName = "typehours";
            gridColumnTypeHours.Name = "gridColumnTypeHours";
            gridColumnTypeHours.Visible = true;
            gridColumnTypeHours.VisibleIndex = 4;
            gridColumnHoursAbsences.Caption = "Horas de ausência";
            gridColumnHoursAbsences.FieldName = "hoursabsences";
            gridColumnHoursAbsences.Name = "gridColumnHoursAbsences";
            gridColumnHoursAbsences.Visible = true;
            gridColumnHoursAbsences.VisibleIndex = 5;
            gridColumnFoodSub.Caption = "Subsídio de alimentação";
            gridColumnFoodSub.FieldName = "foodsub";
            gridColumnFoodSub.Name = "gridColumnFoodSub";
            gridColumnFoodSub.Visible = true;
            gridColumnFoodSub.VisibleIndex = 6;
            gridColumnShift.Caption = "Turno";
            gridColumnShift.FieldName = "shift";
            gridColumnShift.Name = "gridColumnShift";
            gridColumnShift.Visible = true;
            gridColumnShift.VisibleIndex = 7;
            gridColumnStatistics.Caption = "Estatística";
            gridColumnStatistics.FieldName = "statistics";
            gridColumnStatistics.Name = "gridColumnStatistics";
            gridColumnStatistics.Visible = true;
            gridColumnStatistics.VisibleIndex = 8;
            gridColumnProcess.Caption = "Processo";
            gridColumnProcess.FieldName = "process";
            gridColumnProcess.Name = "gridColumnProcess";
            gridColumnProcess.Visible = true;
            gridColumnProcess.VisibleIndex = 9;

            // layoutControlMain
            layoutControlMain.Controls.Add(popupContainerEdit2);
            layoutControlMain.Controls.Add(radioGroup1);
            layoutControlMain.Controls.Add(checkEditDefineMonthToExport);
            layoutControlMain.Controls.Add(dateEditStart);
            layoutControlMain.Controls.Add(dateEditStop);
            layoutControlMain.Controls.Add(comboBoxEditMonth);
            layoutControlMain.Controls.Add(comboBoxEditYear);
            layoutControlMain.Controls.Add(checkEditDateEqualEndDate);
            layoutControlMain.Controls.Add(checkEditGroupAbsences);
            layoutControlMain.Controls.Add(checkEditCreatAuthorizations);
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
            layoutControlItem11.Control = checkEditDefineMonthToExport;
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.TextVisible = false;
            layoutControlItem2.Control = dateEditStart;
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Text = "Início";
            layoutControlItem9.Control = dateEditStop;
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Text = "Fim";
            layoutControlItem3.Control = comboBoxEditMonth;
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Text = "Mês";
            layoutControlItem13.Control = comboBoxEditYear;
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Text = "Ano";
            layoutControlItem14.Control = checkEditDateEqualEndDate;
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.TextVisible = false;
            layoutControlItem15.Control = checkEditGroupAbsences;
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.TextVisible = false;
            layoutControlItem16.Control = checkEditCreatAuthorizations;
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.TextVisible = false;
            emptySpaceItem1.Name = "emptySpaceItem1";
            layoutControlItem5.Control = textEditFilePath;
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Text = "Pasta";
            layoutControlItem4.Control = simpleButton1;
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.TextVisible = false;
            emptySpaceItem2.Name = "emptySpaceItem2";
            layoutControlItem12.Control = simpleButtonGetFileMonthSchedules;
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.TextVisible = false;
            layoutControlItem6.Control = simpleButtonCreateFile;
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.TextVisible = false;
            layoutControlItem7.Control = gridControl1;
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.TextVisible = false;

            layoutControlGroup2.AddItem(layoutControlItem8);
            layoutControlGroup2.AddItem(layoutControlItem1, layoutControlItem8, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem10);
            layoutControlGroup2.AddItem(layoutControlItem11, layoutControlItem10, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem2);
            layoutControlGroup2.AddItem(layoutControlItem9, layoutControlItem2, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem3);
            layoutControlGroup2.AddItem(layoutControlItem13, layoutControlItem3, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem14);
            layoutControlGroup2.AddItem(layoutControlItem15, layoutControlItem14, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem16, layoutControlItem15, InsertType.Right);
            layoutControlGroup2.AddItem(emptySpaceItem1, layoutControlItem16, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem5);
            layoutControlGroup2.AddItem(layoutControlItem4, layoutControlItem5, InsertType.Right);
            layoutControlGroup2.AddItem(emptySpaceItem2);
            layoutControlGroup2.AddItem(layoutControlItem12, emptySpaceItem2, InsertType.Right);
            layoutControlGroup2.AddItem(layoutControlItem6, layoutControlItem12, InsertType.Right);
            layoutControlGroup3.AddItem(layoutControlItem7);

            // groupControlMain
            groupControlMain.Controls.Add(layoutControlMain);
            groupControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControlMain.Name = "groupControlMain";
            groupControlMain.Text = "Sage Pastel Payroll";

            // SagePastelPayroll
            Controls.Add(popupContainerControl1);
            Controls.Add(groupControlMain);
            Name = "SagePastelPayroll";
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
