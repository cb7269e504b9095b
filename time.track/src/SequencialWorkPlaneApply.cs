/*
 * Applies a schedule sequence to a profile over a date range. Choosing a sequence loads its
 * elements, in number order, into the table shown in the grid; it also fills the start-number
 * combo and proposes a period one turn long. Choosing a profile records its id. Apply gathers the
 * days of the period whose weekday is checked and rotates the sequence so it begins at the chosen
 * start number. It then writes one schedule per day into the profile's month schedules through the
 * main form's database, creating a month schedule where none exists. The main form must be set
 * through setFormMainReference before the control loads, since the load, the sequence choice,
 * Apply and Cancel all use it.
 */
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
        /// Set by setFormMainReference; every database call and the modal release go through it.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Kept empty: a sequence's days are numbered once each, so no entry shares its day.
        /// </summary>
        private Hashtable schedulesAux;
        /// <summary>
        /// Every element of the chosen sequence, keyed by its number; its count sets how many
        /// start numbers the combo offers.
        /// </summary>
        private Hashtable allSeqSchedulesAux;
        /// <summary>
        /// Id of the sequence last chosen, as text.
        /// </summary>
        private String idSelectedSS;
        /// <summary>
        /// Empty means no profile is chosen; Apply then plans nothing and shows its failure
        /// message.
        /// </summary>
        private String idSelectedProfile;
        /// <summary>
        /// The schedule of each day of the sequence, keyed by the day's number; their count is the
        /// day total shown and sizes the period proposed.
        /// </summary>
        private System.Collections.Hashtable allSSE;

        /// <summary>
        /// Grid source listing the schedule of each day of the sequence in the order of their
        /// numbers; rebuilt on every sequence selection, Apply reads its rows.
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

            // Every column holds text; the times go in as HH:mm strings.
            sequence = new DataTable("Sequence");
            sequence.Columns.Add("IdSchedule");
            sequence.Columns.Add("MinWorkHours");
            sequence.Columns.Add("EntryHour");
            sequence.Columns.Add("ExitHour");
            sequence.Columns.Add("ScheduleName");

            this.idSelectedSS = "";
            this.idSelectedProfile = "";

            // Start and end both begin today, and the end's minimum follows the start. The two
            // EditValueChanged handlers keep these bounds in step as either date changes.
            this.dateEditSart.EditValue = DateTime.Now;
            this.dateEditStop.EditValue = DateTime.Now;
            this.dateEditStop.Properties.MinValue = (DateTime)this.dateEditSart.EditValue;

            // Items 0 to 5 (Monday to Saturday) start unchecked, so Apply finds no days until some
            // are checked.
            checkedListBoxControlApplyDays.SetItemChecked(0, false);
            checkedListBoxControlApplyDays.SetItemChecked(1, false);
            checkedListBoxControlApplyDays.SetItemChecked(2, false);
            checkedListBoxControlApplyDays.SetItemChecked(3, false);
            checkedListBoxControlApplyDays.SetItemChecked(4, false);
            checkedListBoxControlApplyDays.SetItemChecked(5, false);
        }

        public override void Refresh() {
            base.Refresh();
        }

        public void setFormMainReference(FormMain fm) {
            this.main = fm;
        }

        /// <summary>
        /// Clean unchecks every day and empties the sequence choice. When that changes the value,
        /// the sequence handler runs and clears the table, the day count and the maps.
        /// </summary>
        private void simpleButtonClean_Click(object sender, EventArgs e) {
            checkedListBoxControlApplyDays.UnCheckAll();
            lookUpEditSequencialSchedules.EditValue = "";
            this.idSelectedProfile = "";
        }

        /// <summary>
        /// Applies the chosen sequence to the chosen profile, and so to its employees, on the
        /// checked days of the period, as the portal's ApplySequentialScales does. With no sequence
        /// selected (none chosen yet, or Clean pressed) the day count is empty, and it says the
        /// sequence could not be applied.
        /// </summary>
        private void simpleButtonApply_Click(object sender, EventArgs e) {
            // Without a day count or a start number there is nothing to rotate, so it reports
            // failure at once.
            if (this.textEditSSnumbDays.Text == "" || this.comboBoxEditSeqStartNumber.SelectedItem == null) {
                XtraMessageBox.Show(Variables.getResourceMananger().GetString("resultWorkSequence", Variables.culture),
                    Variables.getResourceMananger().GetString("caption_information", Variables.culture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            /*diminuir o numb dos dias para o start number*/
            int numb = int.Parse(this.textEditSSnumbDays.Text.ToString()) - int.Parse(this.comboBoxEditSeqStartNumber.SelectedItem.ToString()) + 1;
            // numb is how many elements remain from the start number to the end. With 7 elements
            // and start 3, numb is 7 - 3 + 1 = 5, so a non-cyclic apply can then cover at most 5
            // days.
            int start = int.Parse(this.comboBoxEditSeqStartNumber.SelectedItem.ToString());

            // Both bounds are cut to midnight; the pickers start out holding DateTime.Now.
            DateTime firstDay = new DateTime(dateEditSart.DateTime.Year, dateEditSart.DateTime.Month, dateEditSart.DateTime.Day, 0, 0, 0);
            DateTime lastDay = new DateTime(dateEditStop.DateTime.Year, dateEditStop.DateTime.Month, dateEditStop.DateTime.Day, 0, 0, 0);

            // The days of the period whose week day is checked; items 0 to 5 are Monday to
            // Saturday, so Sundays are never planned.
            ArrayList days = new ArrayList();
            // Both ends are included, so a start and stop on the same date give one day.
            for (DateTime day = firstDay; day <= lastDay; day = day.AddDays(1)) {
                // DayOfWeek counts Sunday as 0, so adding 6 modulo 7 makes Monday 0 and Sunday 6.
                // For example, Wednesday is (3 + 6) % 7 = 2, the third item.
                int item = ((int)day.DayOfWeek + 6) % 7;
                if (item < 6 && this.checkedListBoxControlApplyDays.GetItemChecked(item)) days.Add(day);
            }

            // The sequence rotated so the start number comes first: with 5 days and start 3 the
            // order is 3,4,5,1,2. Not cyclic, it may not run out before the days do.
            ArrayList res = new ArrayList();
            for (int i = start - 1; i < sequence.Rows.Count; i++) res.Add(sequence.Rows[i]["IdSchedule"].ToString());
            for (int i = 0; i < start - 1; i++) res.Add(sequence.Rows[i]["IdSchedule"].ToString());
            // Any of these leaves nothing to plan: no profile, no checked day in the range, or a
            // non-cyclic run with more days than elements left. Example: numb 5 and 6 days, not
            // cyclic, applies nothing.
            if (this.idSelectedProfile == "" || days.Count == 0 || (!this.checkEditCyclic.Checked && numb < days.Count)) res = null;

            // Which message shows depends only on whether res is null.
            if (res != null) planWorkSequential(this.idSelectedProfile, res, days);
            XtraMessageBox.Show(
                res == null ?
                Variables.getResourceMananger().GetString("resultWorkSequence", Variables.culture) :
                Variables.getResourceMananger().GetString("resultWorkSequence1", Variables.culture),
            Variables.getResourceMananger().GetString("caption_information", Variables.culture), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>
        /// Plans the profile's days one after another with the schedules of the list, going back to
        /// its first when it runs out: the day is set in the profile's month schedule, or a month
        /// schedule is made for the month (the default schedule on its other days).
        /// </summary>
        private void planWorkSequential(string idProfile, ArrayList res, ArrayList days) {
            // next moves one step along the rotated list per planned day and wraps around. With 3
            // schedules and 7 days, cyclic, the days take positions 1,2,3,1,2,3,1. A non-cyclic
            // run passes the check only when the days fit in numb, so it never reaches the wrap.
            int next = 0;
            foreach (DateTime day in days) {
                string idSchedule = res[next].ToString();
                next = (next + 1) % res.Count;
                // "0" means the profile has no month schedule for the day's month.
                string idMonthSchedule = "0";
                // Looked up for every day, so a month schedule created for an earlier day of the
                // same month is found here and updated, not created again.
                DataTable dt = main.database.getProfileMonthSchedules(idProfile, day.Month, day.Year);
                if (dt != null && dt.Rows.Count > 0)
                    idMonthSchedule = dt.Rows[0]["idMonthSchedules"].ToString();
                if (idMonthSchedule != "0") {
                    // Only this day's slot changes; the month's other days keep their schedules.
                    main.database.SetMonthScheduleIdScheduleInDay(idMonthSchedule, day.Day, idSchedule);
                    continue;
                }
                // There is one slot per possible day of the month, with index 0 for day 1; for the
                // 14th, ids[13] holds idSchedule.
                string[] ids = new string[31];
                for (int i = 0; i < 31; i++)
                    ids[i] = day.Day == i + 1 ? idSchedule : Oids.oidSchedules;
                idMonthSchedule = main.database.addMonthSchedules(ids[0], ids[1], ids[2], ids[3], ids[4], ids[5], ids[6], ids[7], ids[8], ids[9], ids[10], ids[11], ids[12], ids[13], ids[14], ids[15], ids[16], ids[17], ids[18], ids[19], ids[20], ids[21], ids[22], ids[23], ids[24], ids[25], ids[26], ids[27], ids[28], ids[29], ids[30]);
                // Both "0" and "-1" mean no usable id came back, and then nothing is linked to the
                // profile.
                if (idMonthSchedule != "0" && idMonthSchedule != "-1")
                    main.database.addProfileMonthSchedule(day.Year, day.Month, idProfile, idMonthSchedule);
            }
        }

        public void InitializeLanguageResource() {
            cacheGrid();
            this.groupControlMain.Text = Variables.getResourceMananger().GetString("Properties", Variables.culture);
            // The item order matters: Apply maps each weekday to these indexes, with Monday at 0.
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
        /// Sets Tahoma 8.25 fonts with word wrap for group footers, group rows, headers and rows,
        /// and draws rows black on white.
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

        /// <summary>
        /// Lists the enabled sequences and the enabled profiles (but the default one, as the
        /// portal's page leaves it out).
        /// </summary>
        private void SequencialWorkPlaneApply_Load(object sender, EventArgs e) {
            cacheGrid();
            // Clone copies only the columns, so this table starts empty with the same schema, and
            // only rows whose enable is true are imported.
            DataTable sequences = main.database.GetAllScheduleSequence().Clone();
            foreach (DataRow row in main.database.GetAllScheduleSequence().Rows)
                if (Convert.ToBoolean(row["enable"])) sequences.ImportRow(row);
            this.lookUpEditSequencialSchedules.Properties.DataSource = sequences;
            this.lookUpEditSequencialSchedules.Properties.ValueMember = "idScheduleSequence";
            this.lookUpEditSequencialSchedules.Properties.DisplayMember = "name";
            DataTable profiles = main.database.getAllProfiles("").Clone();
            // The filter keeps enabled profiles, and the row whose id equals Oids.oidProfile is
            // then dropped.
            foreach (DataRow row in main.database.getAllProfiles("").Select("enabled = 1"))
                if (row["idProfile"].ToString() != Oids.oidProfile) profiles.ImportRow(row);
            this.lookUpEditProfile.Properties.DataSource = profiles;
            this.lookUpEditProfile.Properties.ValueMember = "idProfile";
            this.lookUpEditProfile.Properties.DisplayMember = "name";
        }

        /// <summary>
        /// Every change starts from empty. The grid editor is closed before the table it edits is
        /// cleared, and the count box is blanked so Apply refuses until a sequence has loaded.
        /// </summary>
        private void lookUpEditSequencialSchedules_EditValueChanged(object sender, EventArgs e) {
            gridView1.CloseEditor();
            sequence.Clear();
            this.schedulesAux.Clear();
            this.allSeqSchedulesAux.Clear();
            this.allSSE.Clear();
            this.textEditSSnumbDays.Text = "";

            // An emptied choice, such as the one Clean makes, stops here and leaves the table,
            // maps and count empty.
            if (this.lookUpEditSequencialSchedules.Text == "")
                return;

            /*buscar os elementos da sequencia e o horario de cada um*/
            this.idSelectedSS = Convert.ToString(this.lookUpEditSequencialSchedules.EditValue);
            DataTable elements = main.database.GetAllSSElementFromScheduleSequence(this.idSelectedSS);
            DataTable schedules = main.database.getAllSchedules("", false);
            // Sorted by number, so the table's row order is the sequence order that Apply rotates.
            foreach (DataRow element in elements.Select("", "number")) {
                // Elements are keyed by their day number; a repeated number throws here.
                this.allSSE.Add(Convert.ToInt32(element["number"]), element["idSchedule"].ToString());
                // The filter quotes the schedule id. When no schedule matches, the row keeps only
                // its id and the time and name cells stay empty.
                DataRow[] setup = schedules.Select("idSchedules = '" + element["idSchedule"] + "'");
                DataRow dr = sequence.NewRow();
                dr["IdSchedule"] = element["idSchedule"].ToString();
                if (setup.Length > 0) {
                    // Only the time of day is kept, formatted as HH:mm.
                    dr["MinWorkHours"] = Convert.ToDateTime(setup[0]["minWorkHours"]).ToString("HH:mm");
                    dr["EntryHour"] = Convert.ToDateTime(setup[0]["entryHour"]).ToString("HH:mm");
                    dr["ExitHour"] = Convert.ToDateTime(setup[0]["exitHour"]).ToString("HH:mm");
                    dr["ScheduleName"] = setup[0]["name"];
                }
                sequence.Rows.Add(dr);
                // Keyed by the number as text, unlike allSSE, which uses integer keys; both hold
                // one entry per element.
                this.allSeqSchedulesAux[element["number"].ToString()] = element;
            }

            /*apresentar numb dias atualizado - menos dias repetidos*/
            this.textEditSSnumbDays.Text = "" + this.allSSE.Count;

            // PopulateColumns rebuilds the grid's columns from the table, so the hidden id and the
            // widths have to be set again after it.
            gridControl1.DataSource = sequence;
            gridView1.PopulateColumns();
            gridView1.Columns["IdSchedule"].Visible = false;
            gridView1.Columns["MinWorkHours"].Width = 50;
            gridView1.Columns["EntryHour"].Width = 40;
            gridView1.Columns["ExitHour"].Width = 40;
            gridView1.Columns["ScheduleName"].Width = 140;

            /*actualizar dateTimes select*/
            if (this.allSSE.Count > 0) {
                // The period proposed is one turn of the sequence from the start day.
                DateTime firstDay = new DateTime(dateEditSart.DateTime.Year, dateEditSart.DateTime.Month, dateEditSart.DateTime.Day, 0, 0, 0);
                // With 5 elements and a start on the 10th, the stop becomes the 14th. The stop
                // handler then caps the start date at that value.
                dateEditStop.EditValue = firstDay.AddDays(allSSE.Count - 1);

                this.comboBoxEditSeqStartNumber.Properties.Items.Clear();
                // Offers 1 up to the element count, and index 0 selects 1, so Apply starts from
                // the first element unless another is picked.
                for (int n = 1; n <= allSeqSchedulesAux.Count; n++)
                    this.comboBoxEditSeqStartNumber.Properties.Items.Add(n);
                this.comboBoxEditSeqStartNumber.SelectedIndex = 0;
            }
        }

        private void lookUpEditProfile_EditValueChanged(object sender, EventArgs e) {
            // Convert.ToString turns a null value into an empty string, which Apply reads as no
            // profile.
            this.idSelectedProfile = Convert.ToString(this.lookUpEditProfile.EditValue);
        }

        private void dateEditSart_EditValueChanged(object sender, EventArgs e) {
            // Stops the end date from being set before the start date.
            this.dateEditStop.Properties.MinValue = (DateTime)this.dateEditSart.EditValue;
        }

        private void dateEditStop_EditValueChanged(object sender, EventArgs e) {
            // Stops the start date from being set after the end date.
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
