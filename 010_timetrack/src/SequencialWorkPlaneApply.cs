using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using time.track.logic;
using DevExpress.XtraEditors.Controls;
using System.Collections.Generic;
using time.track.utils;

namespace time.track {
    [ToolboxItem(false)]
    public partial class SequencialWorkPlaneApply : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Shared main form; the screen calls its lists, its process and releaseModal.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Entries whose day number is shared with another entry of the same group, keyed by entry
        /// id; handed to createMacthingList on Apply.
        /// </summary>
        private Hashtable schedulesAux;
        /// <summary>
        /// Every sequential schedule of the chosen sequence, keyed by id; its count sets how many
        /// start numbers the combo offers.
        /// </summary>
        private Hashtable allSeqSchedulesAux;
        private String idSelectedSS;
        private String idSelectedProfile;
        /// <summary>
        /// Entries whose day number is unique within their group, keyed by entry id; their count is
        /// the day total shown and sizes the date window.
        /// </summary>
        private System.Collections.Hashtable allSSE;

        /// <summary>
        /// Grid source listing the schedule of each entry that shares its day; rebuilt on every
        /// sequence selection.
        /// </summary>
        private readonly DataTable sequence;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlMain;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSequencialSchedules;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClean;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlApplyDays;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditProfile;
        private DevExpress.XtraEditors.DateEdit dateEditStop;
        private DevExpress.XtraEditors.DateEdit dateEditSart;
        private DevExpress.XtraEditors.TextEdit textEditSSnumbDays;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.CheckEdit checkEditCyclic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdSchedule;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMinWorkHours;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntryHour;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnExitHour;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSeqStartNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;

        public SequencialWorkPlaneApply() {
            InitializeComponent();
            InitializeLanguageResource();
            this.schedulesAux = new Hashtable();
            this.allSeqSchedulesAux = new Hashtable();
            this.allSSE = new Hashtable();

            // Columns are added without a type, so every value is stored as a string.
            sequence = new DataTable("Sequence");
            sequence.Columns.Add("IdSchedule");
            sequence.Columns.Add("MinWorkHours");
            sequence.Columns.Add("EntryHour");
            sequence.Columns.Add("ExitHour");
            sequence.Columns.Add("ScheduleName");

            this.idSelectedSS = "";
            this.idSelectedProfile = "";

            this.dateEditSart.EditValue = DateTime.Now;
            this.dateEditStop.EditValue = DateTime.Now;
            // Stop may never precede start; the two EditValueChanged handlers keep this bound in
            // step afterwards.
            this.dateEditStop.Properties.MinValue = (DateTime)this.dateEditSart.EditValue;

            // Items 0 to 5 are Monday to Saturday, as captioned in InitializeLanguageResource;
            // Apply passes them by these indexes, so the order must not change.
            checkedListBoxControlApplyDays.SetItemChecked(0, false);
            checkedListBoxControlApplyDays.SetItemChecked(1, false);
            checkedListBoxControlApplyDays.SetItemChecked(2, false);
            checkedListBoxControlApplyDays.SetItemChecked(3, false);
            checkedListBoxControlApplyDays.SetItemChecked(4, false);
            checkedListBoxControlApplyDays.SetItemChecked(5, false);
        }

        public override void Refresh() {
            base.Refresh();
            FormMain.updateDetach(FormMain.getDetach());
        }

        public void setFormMainReference(FormMain fm) {
            this.main = fm;
        }

        private void simpleButtonClean_Click(object sender, EventArgs e) {
            checkedListBoxControlApplyDays.UnCheckAll();
            // Changing the value raises lookUpEditSequencialSchedules_EditValueChanged, which
            // clears the grid and the entry tables.
            lookUpEditSequencialSchedules.EditValue = "";
            this.idSelectedProfile = "";
        }

        /// <summary>
        /// Applies the chosen sequence to every permitted employee whose existing plans cover the
        /// whole date range. A sequence must be selected first: an empty day count makes int.Parse
        /// throw, and no start number leaves SelectedItem null.
        /// </summary>
        private void simpleButtonApply_Click(object sender, EventArgs e) {
            /*diminuir o numb dos dias para o start number*/
            int numb = int.Parse(this.textEditSSnumbDays.Text.ToString()) - int.Parse(this.comboBoxEditSeqStartNumber.SelectedItem.ToString()) + 1;
            // numb counts the days from the start number to the last day: with 7 days and start
            // number 3 it is 7 - 3 + 1 = 5.
            Sequences s = new Sequences(numb, new ArrayList(allSSE.Values), sequence, int.Parse(this.comboBoxEditSeqStartNumber.SelectedItem.ToString()));

            s.createMacthingList(this.schedulesAux);

            ArrayList res = s.getSequenceList();

            // Both bounds are cut to midnight, so the plan checks and the ticks passed below
            // ignore the time of day; the pickers start out holding DateTime.Now.
            DateTime rs = new DateTime(dateEditSart.DateTime.Year, dateEditSart.DateTime.Month, dateEditSart.DateTime.Day, 0, 0, 0);
            DateTime rf = new DateTime(dateEditStop.DateTime.Year, dateEditStop.DateTime.Month, dateEditStop.DateTime.Day, 0, 0, 0);

            // An employee is processed only when some plan begins on or before the start and some
            // plan, possibly a different one, ends on or after the stop.
            foreach (DataRow employee in main.employeesWithPermissionInWorkPlane.Rows) {
                bool left = false;
                bool right = false;
                foreach (EmployeeWorkPlaneElement settings in main.workPlanesOfEmployees.Values) {
                    if (settings.IdEmployee.ToString() == employee["id"].ToString()) {
                        if (Time_Track_Class.Misc.ConvertStringToDate(settings.BeginDate) <= rs) left = true;
                        if (Time_Track_Class.Misc.ConvertStringToDate(settings.EndDate) >= rf) right = true;
                    }
                }
                if (!left || !right) continue;
                // The plan for the period is deleted before the new sequence is planned for the
                // same employee and dates. The six day flags follow checklist items 0 to 5.
                EmployeeWorkPlaneFacade.deleteEmployeeAndPeriod(new logic.EmployeeWorkPlaneElement(int.Parse(employee["id"].ToString()),
                    this.dateEditSart.DateTime.ToString("yyyy-MM-dd"),
                    this.dateEditStop.DateTime.ToString("yyyy-MM-dd"),
                                                                0,
                                                                this.idSelectedProfile,
                                                                this.idSelectedSS,
                                                                this.checkEditCyclic.Checked ? 1 : 0,
                                                                int.Parse(this.comboBoxEditSeqStartNumber.SelectedItem.ToString()),
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(0) == true ? 1 : 0,
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(1) == true ? 1 : 0,
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(2) == true ? 1 : 0,
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(3) == true ? 1 : 0,
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(4) == true ? 1 : 0,
                                                                this.checkedListBoxControlApplyDays.GetItemChecked(5) == true ? 1 : 0,
                                                                0));
                FormMain.process.planWorkSequential(int.Parse(employee["id"].ToString()), res, rs.Ticks, rf.Ticks, -1, false,-1,this.dateEditSart.DateTime.ToString("yyyy-MM-dd"),
                    this.dateEditStop.DateTime.ToString("yyyy-MM-dd"));
            }
            // Set once after the loop, even when every employee was skipped.
            CommonClass.Flags.getInstance().setFlagRefreshIconData1(true);
            XtraMessageBox.Show(
                res == null ?
                Variables.getResourceMananger().GetString("resultWorkSequence", Variables.culture) :
                Variables.getResourceMananger().GetString("resultWorkSequence1", Variables.culture),
            Variables.getResourceMananger().GetString("caption_information", Variables.culture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

            // Runs only after the message box is closed, since XtraMessageBox.Show is modal.
            FormMain.refreshEmployeesToFrames();
        }

        /// <summary>
        /// Also called from the constructor before the sequence table exists; cacheGrid only sets
        /// appearance, so it does not depend on that table.
        /// </summary>
        public void InitializeLanguageResource() {
            cacheGrid();
            this.groupControlMain.Text = Variables.getResourceMananger().GetString("Properties", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[0].Description = Variables.getResourceMananger().GetString("monday", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[1].Description = Variables.getResourceMananger().GetString("tuesday", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[2].Description = Variables.getResourceMananger().GetString("wednesday", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[3].Description = Variables.getResourceMananger().GetString("thursday", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[4].Description = Variables.getResourceMananger().GetString("friday", Variables.culture);
            this.checkedListBoxControlApplyDays.Items[5].Description = Variables.getResourceMananger().GetString("saturday", Variables.culture);
            this.layoutControlGroup1.Text = Variables.getResourceMananger().GetString("SequenceSchedules", Variables.culture);
            this.layoutControlGroup2.Text = Variables.getResourceMananger().GetString("Days", Variables.culture);
            this.layoutControlGroup3.Text = "";
            this.layoutControlGroup4.Text = Variables.getResourceMananger().GetString("layoutControlGroupProfile", Variables.culture);
            this.layoutControlItem1.Text = Variables.getResourceMananger().GetString("SequenceSchedules", Variables.culture);
            this.layoutControlItem8.Text = Variables.getResourceMananger().GetString("summaryStartDay", Variables.culture);
            this.checkEditCyclic.Text = Variables.getResourceMananger().GetString("checkEditCyclic", Variables.culture);
            this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("workHours", Variables.culture);
            this.layoutControlItem13.Text = Variables.getResourceMananger().GetString("startNumberOfSequence", Variables.culture);
            this.layoutControlItem7.Text = Variables.getResourceMananger().GetString("toDate", Variables.culture);
            this.layoutControlItem6.Text = Variables.getResourceMananger().GetString("fromDate", Variables.culture);
            this.layoutControlItem5.Text = Variables.getResourceMananger().GetString("profile", Variables.culture);
            this.simpleButtonClean.Text = Variables.getResourceMananger().GetString("Clean");
            this.simpleButtonApply.Text = Variables.getResourceMananger().GetString("Apply");
            this.simpleButtonCancel.Text = Variables.getResourceMananger().GetString("Cancel");

            gridColumnEntryHour.Caption = Variables.getResourceMananger().GetString("entryHour", Variables.culture);
            gridColumnExitHour.Caption = Variables.getResourceMananger().GetString("exitHour", Variables.culture);
            gridColumnMinWorkHours.Caption = Variables.getResourceMananger().GetString("minWorkHours", Variables.culture);
            gridColumnScheduleName.Caption = Variables.getResourceMananger().GetString("scheduleName", Variables.culture);
        }

        /// <summary>
        /// Runs from InitializeLanguageResource and again on Load; it only assigns fixed appearance
        /// values, so repeating it changes nothing.
        /// </summary>
        private void cacheGrid() {
            this.gridView1.Appearance.GroupFooter.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.GroupFooter.Options.UseFont = true;
            this.gridView1.Appearance.GroupFooter.Options.UseTextOptions = true;
            this.gridView1.Appearance.GroupFooter.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.GroupRow.Options.UseFont = true;
            this.gridView1.Appearance.GroupRow.Options.UseTextOptions = true;
            this.gridView1.Appearance.GroupRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridView1.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.gridView1.Appearance.Row.Options.UseBackColor = true;
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Appearance.Row.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.Options.UseTextOptions = true;
            this.gridView1.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        }

        private void SequencialWorkPlaneApply_Load(object sender, EventArgs e) {
            cacheGrid();
        }

        /// <summary>
        /// Each selection change first drops all state of the previous sequence, so an empty or new
        /// selection never mixes with old rows. CloseEditor commits any open cell edit before the
        /// grid source is cleared.
        /// </summary>
        private void lookUpEditSequencialSchedules_EditValueChanged(object sender, EventArgs e) {
            gridView1.CloseEditor();
            sequence.Clear();
            this.schedulesAux.Clear();
            this.allSeqSchedulesAux.Clear();
            this.allSSE.Clear();
            this.textEditSSnumbDays.Text = "";

            // With no sequence chosen the state stays empty and the date bounds are left as they
            // were.
            if (this.lookUpEditSequencialSchedules.Text == "")
                return;

            /*vai buscar todos os ss com esse nome*/
            ArrayList alls = SequenceSchedulesFacade.selectByName(this.lookUpEditSequencialSchedules.Text);

            /*buscar todos os sse que têm os ids de ss comuns*/
            ArrayList sysNDays = SequenceSchedulesEntryFacade.selectByIds(alls);

            /*buscar os schedules de cada um dos ss*/
            foreach (SequenceScheduleElement e1 in alls) {
                ArrayList alsss = SequencialScheduleFacade.selectById(e1.IdSequencialSchedule.ToString());
                // Hashtable.Add throws on a repeated schedule id.
                foreach (SequencialScheduleElement ss in alsss) { allSeqSchedulesAux.Add(ss.Id.ToString(), ss); }

                /*verificar se o ss escolhido tem o mesmo numb de dias do ciclo do inicio */
                foreach (SequenceSchedulesEntryElement element1 in sysNDays) {
                    // Only entries of the same group as the current schedule are compared.
                    if (e1.IdSequenceScheduleGroup != element1.IdSequenceScheduleGroup)
                        continue;

                    bool isEqual = false;
                    foreach (SequenceSchedulesEntryElement element2 in sysNDays) {
                        // Another entry of the group on the same day: it is stored once in
                        // schedulesAux, guarded because the pair is met again from the other side,
                        // and its schedule becomes a grid row.
                        if (element2.IdSequenceScheduleGroup == element1.IdSequenceScheduleGroup && element2.IdSequenceScheduleEntry != element1.IdSequenceScheduleEntry
                            && element2.DayNumber == element1.DayNumber) {
                            if (!this.schedulesAux.ContainsKey(element2.Id.ToString())) this.schedulesAux.Add(element2.Id.ToString(), element2);

                            ArrayList o = SetupSchedulesFacade.selectById(this.schedulesAux[element2.Id.ToString()].ToString());

                            DataRow dr = sequence.NewRow();
                            // Assumes the lookup returns at least one setup; an empty list throws
                            // here.
                            SetupSchedulesElement setup = (SetupSchedulesElement)o[0];
                            dr["IdSchedule"] = setup.Id.ToString();
                            dr["MinWorkHours"] = setup.MinWorkHours;
                            dr["EntryHour"] = setup.EntryHour;
                            dr["ExitHour"] = setup.ExitHour;
                            dr["ScheduleName"] = setup.Name;
                            sequence.Rows.Add(dr);
                        }

                        if (element1.IdSequenceScheduleGroup == element2.IdSequenceScheduleGroup && element2.Id != element1.Id && element2.DayNumber == element1.DayNumber
                            && element2.IdSequenceScheduleEntry != element1.IdSequenceScheduleEntry) {
                            isEqual = true;
                            // Stops at the first twin, so each entry adds at most one grid row.
                            break;
                        }
                    }
                    // Only entries with no twin are kept. Example: day numbers 1, 2, 2, 3 leave
                    // two entries, days 1 and 3; both entries of day 2 are dropped.
                    if (!isEqual) { this.allSSE.Add(element1.Id.ToString(), element1); }
                }
                // Only the first schedule returned by selectByName is processed.
                break;
            }

            sortResults();

            /*apresentar numb dias atualizado - menos dias repetidos*/
            this.textEditSSnumbDays.Text = "" + this.allSSE.Count;

            // PopulateColumns rebuilds the columns from the table, so visibility and widths are
            // set after it; the names must match those added in the constructor.
            gridControl1.DataSource = sequence;
            gridView1.PopulateColumns();
            gridView1.Columns["IdSchedule"].Visible = false;
            gridView1.Columns["MinWorkHours"].Width = 50;
            gridView1.Columns["EntryHour"].Width = 40;
            gridView1.Columns["ExitHour"].Width = 40;
            gridView1.Columns["ScheduleName"].Width = 140;

            /*actualizar dateTimes select*/
            if (this.allSSE.Count > 0) {
                DateTime rs = new DateTime(dateEditSart.DateTime.Year, dateEditSart.DateTime.Month, dateEditSart.DateTime.Day, 0, 0, 0);

                SequenceSchedulesEntryElement first = null;
                foreach (var sse in new ArrayList(allSSE.Values))
                    if (first == null || ((SequenceSchedulesEntryElement)sse).DayNumber < first.DayNumber) first = (SequenceSchedulesEntryElement)sse;
                if (first != null) rs = rs.AddDays(first.DayNumber);

                DateTime rf = rs.AddDays(allSSE.Count - 1);
                // Setting EditValue raises the date handlers, which move the opposite bound; the
                // explicit bounds below then fix both pickers to the window.
                dateEditSart.EditValue = rs;
                dateEditSart.Properties.MinValue = new DateTime(rs.Year, rs.Month, rs.Day);
                dateEditSart.Properties.MaxValue = new DateTime(rf.Year, rf.Month, rf.Day);
                dateEditStop.EditValue = rf;
                dateEditStop.Properties.MinValue = new DateTime(rs.Year, rs.Month, rs.Day);
                dateEditStop.Properties.MaxValue = new DateTime(rf.Year, rf.Month, rf.Day);
                // The sequence id is only taken when the sequence has entries.
                this.idSelectedSS = sRetrieveItem.getIdString(this.lookUpEditSequencialSchedules.GetSelectedDataRow());

                // Start numbers run from 1 to the number of schedules; selecting index 0 picks 1,
                // so Apply has a value to parse.
                this.comboBoxEditSeqStartNumber.Properties.Items.Clear();
                for (int n = 1; n <= allSeqSchedulesAux.Count; n++)
                    this.comboBoxEditSeqStartNumber.Properties.Items.Add(n);
                this.comboBoxEditSeqStartNumber.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reorders allSSE by day number: each entry is removed and added again in the order
        /// SortByValueDic returns.
        /// </summary>
        private void sortResults() {
            Dictionary<int, int> orderw = new Dictionary<int, int>();
            ArrayList copy = new ArrayList();

            foreach (SequenceSchedulesEntryElement sse in new ArrayList(allSSE.Values)) {
                // The key is the entry's index in copy, so after sorting each key still points at
                // its entry.
                orderw.Add(copy.Count, (int)sse.DayNumber);
                copy.Add(sse);
            }

            orderw = MyExtensions.SortByValueDic(orderw);
            foreach (int a in orderw.Keys) {
                foreach (DictionaryEntry kp in allSSE) {
                    // Compared by reference, since both sides are typed as object.
                    if (kp.Value == copy[a]) {
                        allSSE.Remove(kp.Key);
                        allSSE.Add(kp.Key, copy[a]);
                        // Leaves the enumeration at once: the Hashtable was just modified, and
                        // moving its enumerator on would throw.
                        break;
                    }
                }
            }
        }

        private void lookUpEditProfile_EditValueChanged(object sender, EventArgs e) {
            this.idSelectedProfile = sRetrieveItem.getIdString(this.lookUpEditProfile.GetSelectedDataRow());
        }

        /// <summary>
        /// Keeps stop on or after start. The cast throws if the picker is cleared to null.
        /// </summary>
        private void dateEditSart_EditValueChanged(object sender, EventArgs e) {
            this.dateEditStop.Properties.MinValue = (DateTime)this.dateEditSart.EditValue;
        }

        /// <summary>
        /// Keeps start on or before stop; the same null rule applies.
        /// </summary>
        private void dateEditStop_EditValueChanged(object sender, EventArgs e) {
            this.dateEditSart.Properties.MaxValue = (DateTime)this.dateEditStop.EditValue;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e) {
            main.releaseModal();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
