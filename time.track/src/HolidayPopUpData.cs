/*
 * Edits one holiday inside a tab of the holiday dialog: name, day, month or week ordinal, year,
 * fixed and half-day flags, description and city. The parent fills it through addDataToForm, which
 * also hands over the tab page and the parent so Delete can ask for that tab to be removed.
 * Toggling Fixed swaps the combo between twelve months and five week ordinals and turns the year
 * box on or off. Leaving the day box runs a validation that sets error marks, which then block
 * Save. Save inserts when the id is empty and updates otherwise; the code treats a result list
 * with more than one entry as a failure and shows its second entry.
 */
using System;
using System.ComponentModel;
using System.Collections;
using time.track.logic;
using time.track.utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace time.track
{
    [ToolboxItem(false)]
    public partial class HolidayPopUpData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Empty for a holiday not yet stored. Save reads it to choose between insert and update,
        /// and Delete passes it to the facade as it is.
        /// </summary>
        public String idHoliday;
        /// <summary>
        /// The tab holding this editor, passed back to the parent when the holiday is deleted.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage tabPage;
        private HolidayPopUp HoliPopUp ;
        private int selectedYear;

        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.MemoEdit memoEditDescription;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.CheckEdit checkEditFixed;
        private DevExpress.XtraEditors.TextEdit textEditYear;
        private DevExpress.XtraEditors.TextEdit textEditDay;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFixed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMonth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        /// <summary>
        /// Save checks HasErrors, so any mark the day validation leaves set stops the save without
        /// a message.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditAddCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEditHalfDay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHalfDay;

        public HolidayPopUpData(FormMain main)
        {
            InitializeComponent();
            InitializeLanguageResource();
            this.main = main;
        }

        private void HolidayPopUpData_Load(object sender, EventArgs e)
        {
            // Cities of the main form's department. The lookup shows the City column and stores
            // each entry's id member, and the first city is preselected on load.
            ArrayList cities = CityFacade.selectAll(this.main.department);
            this.lookUpEditAddCity.Properties.Columns.Add(new LookUpColumnInfo("City"));
            this.lookUpEditAddCity.Properties.DataSource = cities;
            this.lookUpEditAddCity.Properties.DisplayMember = "City";
            this.lookUpEditAddCity.Properties.ValueMember = "id";

            // The city's id (its uniqueidentifier as text), which Save passes on as it is.
            this.lookUpEditAddCity.EditValue = this.lookUpEditAddCity.Properties.GetDataSourceValue(this.lookUpEditAddCity.Properties.ValueMember, 0).ToString();
        }

        public void InitializeLanguageResource()
        {
            this.Text = Variables.getResourceMananger().GetString("caption_EditSchedule", Variables.culture);

            this.layoutControlItem5.Text = Variables.getResourceMananger().GetString("holidayName");
            this.layoutControlItem6.Text = Variables.getResourceMananger().GetString("Date");
            this.layoutControlItem3.Text = Variables.getResourceMananger().GetString("Description");
            this.layoutControlItemFixed.Text = Variables.getResourceMananger().GetString("Fixed");
            // This label belongs to the month combo; the Fixed toggle and the day validation later
            // switch it between the month and the week caption.
            this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpMonth");
            this.layoutControlItemHalfDay.Text = Variables.getResourceMananger().GetString("halfTurn");
            this.layoutControlItem8.Text = Variables.getResourceMananger().GetString("City", Variables.culture);
            

            this.simpleButtonDel.Text = Variables.getResourceMananger().GetString("Delete", Variables.culture);
            this.simpleButtonSave.Text = Variables.getResourceMananger().GetString("Save", Variables.culture);
        }

        public void addDataToForm(String id, int day, int month, int year, bool fixe, String name, String desc, bool halfDay, 
            DevExpress.XtraTab.XtraTabPage tab, HolidayPopUp hpop)
        {
            this.idHoliday = id;
            // Zero stands for no value, so an unset day or year shows as an empty box; for
            // example, a null year column arrives here as 0.
            this.textEditDay.Text = day == 0 ? "" : day + "";
            this.textEditYear.Text = year == 0 ? "" : year + "";
            this.selectedYear = year;
            // Set before SelectedIndex; a change raises checkEditFixed_CheckedChanged, which clears
            // and refills the month list.
            this.checkEditFixed.Checked = fixe;
            // The index is zero-based: 0 is January in the twelve-month list, or the first ordinal
            // in the five-item list.
            this.comboBoxEditMonth.SelectedIndex = month;
            this.textEditName.Text = name;
            this.checkEditHalfDay.Checked = halfDay;
            this.memoEditDescription.Text = desc;
            this.tabPage = tab;
            // The parent is kept so Delete can remove this tab through it.
            this.HoliPopUp = hpop;
        }

        private void simpleButtonDel_Click(object sender, EventArgs e)
        {
            // On success the tab is removed; on failure the second entry of the result is shown in
            // the error dialog and the tab stays.
            ArrayList Ass = HolidayFacade.deleteById(this.idHoliday);
            if (Ass.Count > 1)
                new FormErrorMensage(Variables.getResourceMananger().GetString("errorExpClass")+"\n"+Variables.getResourceMananger().GetString("errorLog")+": "+Ass[1], Variables.getResourceMananger().GetString("ERRORS")).ShowDialog();
            else
                this.HoliPopUp.delTabPage(this.tabPage);

            // This runs after either outcome, so the modal state is released whether or not the
            // delete worked.
            this.main.releaseModal();
        }

        private void simpleButtonSave_Click(object sender, System.EventArgs e)
        {
            ArrayList Ass;
            if (!this.dxErrorProvider1.HasErrors)
            {
                // An empty id means a tab added by Add Holiday that has never been stored.
                if (this.idHoliday.Equals(""))
                {
                    // The month is sent 1-based, so index 0 goes as "1". Day and year are sent as
                    // the box text, so an empty box sends an empty string. Each flag becomes 0, or
                    // the integer value of CheckState.Checked, which is 1.
                    Ass = HolidayFacade.insert(new HolidayElement(-1, this.comboBoxEditMonth.SelectedIndex + 1 + "",
                        this.textEditDay.Text, this.textEditYear.Text,
                        this.checkEditFixed.Checked == false ? 0 : (int)System.Windows.Forms.CheckState.Checked,
                        this.textEditName.Text, this.memoEditDescription.Text,
                        this.checkEditHalfDay.Checked == false ? 0 : (int)System.Windows.Forms.CheckState.Checked, this.lookUpEditAddCity.EditValue.ToString()));
                }
                else
                {
                    // Sends the same values as the insert, but to the element's execute with the
                    // Update operation and the stored id.
                    Ass = HolidayElement.execute(
                    "Update",
                    this.idHoliday,
                    this.comboBoxEditMonth.SelectedIndex + 1 + "", this.textEditDay.Text, this.textEditYear.Text,
                        this.checkEditFixed.Checked == false ? 0 : (int)System.Windows.Forms.CheckState.Checked,
                        this.textEditName.Text, this.memoEditDescription.Text,
                        this.checkEditHalfDay.Checked == false ? 0 : (int)System.Windows.Forms.CheckState.Checked, this.lookUpEditAddCity.EditValue.ToString());
                }

                // On success the main form's class data is reset and the modal state released; on
                // failure the error dialog shows and this editor stays open.
                if (Ass.Count > 1)
                    new FormErrorMensage(Variables.getResourceMananger().GetString("errorExpClass")+"\n"+Variables.getResourceMananger().GetString("errorLog")+": "+Ass[1], Variables.getResourceMananger().GetString("ERRORS")).ShowDialog();
                else
                {
                    this.main.resetAdClass();
                    this.main.releaseModal();
                }
            }
        }

        private void checkEditFixed_CheckedChanged(object sender, EventArgs e)
        {
            // Fixed means a calendar date, so the combo lists the twelve months in order and index
            // 0 is January.
            if(this.checkEditFixed.Checked)
            {
                // Layout and item changes are batched between BeginUpdate and EndUpdate, so the
                // list refills in one redraw; each BeginUpdate needs its matching EndUpdate.
                this.layoutControl1.BeginUpdate();
                this.comboBoxEditMonth.Properties.Items.BeginUpdate();
                this.comboBoxEditMonth.Properties.Items.Clear();
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("January", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("February", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("March", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("April", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("May", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("June", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("July", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("August", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("September", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("October", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("November", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("December", Variables.culture));
                this.comboBoxEditMonth.Properties.Items.EndUpdate();
                this.layoutControl1.EndUpdate();
                this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpMonth");

                // A fixed holiday with a day falls on the same date every year, so the year is
                // emptied and locked. With no day, the year is kept, or defaults to the shared
                // holiday year, and stays editable.
                if (this.textEditDay.Text.Length != 0)
                {
                    this.textEditYear.Text = "";
                    this.textEditYear.Enabled = false;
                }
                else
                {
                    this.textEditYear.Text = this.textEditYear.Text.Length > 0 ?
                        this.textEditYear.Text : Variables.globalHolidayTime + "";
                    this.textEditYear.Enabled = true;
                }
            }
            else
            {
                // When not fixed, the combo lists five week ordinals, from the first to the last.
                this.layoutControl1.BeginUpdate();
                this.comboBoxEditMonth.Properties.Items.BeginUpdate();
                this.comboBoxEditMonth.Properties.Items.Clear();
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("importDatePopUp1stDayOfWeek"));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("importDatePopUp2ndDayOfWeek"));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("importDatePopUp3rdDayOfWeek"));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("importDatePopUp4thDayOfWeek"));
                this.comboBoxEditMonth.Properties.Items.Add(Variables.getResourceMananger().GetString("importDatePopUpLastDayOfWeek"));
                this.comboBoxEditMonth.Properties.Items.EndUpdate();
                this.layoutControl1.EndUpdate();

                if (this.textEditDay.Text.Length != 0)
                    this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpWeek");
                else
                    this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpMonth");

                // A non-fixed holiday never keeps a year, whatever the day.
                this.textEditYear.Text = "";
                this.textEditYear.Enabled = false;
            }
        }

        /// <summary>
        /// The checks run in order and only the first one that matches acts: an empty day, no city
        /// chosen, a day over 29 at index 1, a day over 30 at index 3, 5, 8 or 10, and a day over
        /// 31 otherwise. Each failing case sets an error mark and a warning caption on
        /// layoutControlItem9, and these stay until textEditDay_Validated clears them. Example: at
        /// index 1 with day 30, the third check marks the month combo.
        /// </summary>
        private void textEditDay_Validating(object sender, CancelEventArgs e)
        {
            if(this.textEditDay.Text == "")
            {
                this.dxErrorProvider1.SetError(this.textEditDay, Variables.getResourceMananger().GetString("contextMenuStripWorkPlanesSNErrorProvider"), ErrorType.Information);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("HolidayWarning");
            }
            else if (this.lookUpEditAddCity.EditValue == null)
            {
                this.dxErrorProvider1.SetError(this.lookUpEditAddCity, Variables.getResourceMananger().GetString("AddressWarning"), ErrorType.Information);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("HolidayWarning");
            }
            else if (this.comboBoxEditMonth.SelectedIndex == 1 && int.Parse(this.textEditDay.Text) > 29)
            {
                /*month validation if in february and day major 29 then shows error */
                this.dxErrorProvider1.SetError(this.comboBoxEditMonth, Variables.getResourceMananger().GetString("importDatePopUpMonth"),
                    ErrorType.Information);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("caprion_warning_holidays");
            }
            else if ((this.comboBoxEditMonth.SelectedIndex == 3 || this.comboBoxEditMonth.SelectedIndex == 5 ||
                this.comboBoxEditMonth.SelectedIndex == 8 || this.comboBoxEditMonth.SelectedIndex == 10) && int.Parse(this.textEditDay.Text) > 30)
            {
                this.dxErrorProvider1.SetError(this.comboBoxEditMonth, Variables.getResourceMananger().GetString("importDatePopUpMonth"),
                    ErrorType.Warning);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("caprion_warning_holidays");
            }
            else if (int.Parse(this.textEditDay.Text) > 31)
            {
                this.dxErrorProvider1.SetError(this.comboBoxEditMonth, Variables.getResourceMananger().GetString("importDatePopUpMonth"),
                    ErrorType.Warning);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("caprion_warning_holidays");
            }
            else if (this.textEditDay.Text.Length != 0)
            {
                if (this.checkEditFixed.Checked)
                {
                    // For a fixed holiday with a day, the year is emptied if its box is already
                    // locked, and the box is then locked in every case.
                    if(!this.textEditYear.Enabled) 
                        this.textEditYear.Text = "";
                    this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpMonth");
                    this.textEditYear.Enabled = false;
                    if (this.comboBoxEditMonth.SelectedIndex == 1 && int.Parse(this.textEditDay.Text) > 29)
                        this.textEditDay.Text = "29";
                    if (this.comboBoxEditMonth.SelectedIndex == 3 || this.comboBoxEditMonth.SelectedIndex == 5 ||
                        this.comboBoxEditMonth.SelectedIndex == 8 || this.comboBoxEditMonth.SelectedIndex == 10)
                    {
                        if (int.Parse(this.textEditDay.Text) > 30)
                            this.textEditDay.Text = "30";
                    }
                    else if (int.Parse(this.textEditDay.Text) > 31)
                        this.textEditDay.Text = "31";
                }
                else
                {
                    // A non-fixed holiday with a day gets a year (the shared holiday year if none
                    // was typed), and a day below 1 is reset to 1.
                    this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpMonth");
                    if (this.textEditYear.Text == "")
                        this.textEditYear.Text = Variables.globalHolidayTime + "";
                    this.textEditYear.Enabled = true;
                    if (int.Parse(this.textEditDay.Text) > 31 || int.Parse(this.textEditDay.Text) < 1)
                        this.textEditDay.Text = "1";
                }
            }
            else if (this.textEditYear.Text == "")
            {
                this.dxErrorProvider1.SetError(this.textEditYear, Variables.getResourceMananger().GetString("importDatePopUpMonth"),
                    ErrorType.Warning);
                this.layoutControlItem9.Text = Variables.getResourceMananger().GetString("caprion_warning_holidays");
            }
            
            // Whatever branch ran above, a non-fixed holiday with no day ends with the week
            // caption.
            if(!this.checkEditFixed.Checked && this.textEditDay.Text.Length == 0)
                this.layoutControlItem2.Text = Variables.getResourceMananger().GetString("importDatePopUpWeek");
        }

        /// <summary>
        /// Clears the mark only on the editor passed in, and blanks the warning caption; marks on
        /// other editors stay.
        /// </summary>
        private void textEditDay_Validated(BaseEdit c)
        {
            this.dxErrorProvider1.SetError(c, "");
            this.layoutControlItem9.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
