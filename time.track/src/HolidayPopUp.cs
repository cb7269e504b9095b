/*
 * Shows holidays as tabs in a dialog hosted by the main form, with one HolidayPopUpData editor per
 * holiday. A caller may pass a set of holiday rows and a date through AddDataToForm before the
 * control loads. If it does not, the load reads every holiday from the main form's database and
 * takes the year from the shared holiday year. Each editor keeps a reference back to this control,
 * so deleting a holiday can remove its own tab. Add Holiday opens a new tab filled with the stored
 * date, and Close releases the main form's modal state.
 */
using System;
using System.ComponentModel;
using time.track.utils;
using System.Data;
using DevExpress.XtraEditors;
namespace time.track
{
    [ToolboxItem(false)]
    public partial class HolidayPopUp : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Rows to show. This stays null until AddDataToForm sets it, which is how the load tells a
        /// caller-supplied set from the menu case.
        /// </summary>
        private DataRow[] holidays;
        /// <summary>
        /// Date given to each new holiday; a day or year of zero shows as an empty box in the
        /// editor, and all three are zero when AddDataToForm was never called.
        /// </summary>
        private int selectedDay;
        private int selectedMonth;
        private int selectedYear;

        /// <summary>
        /// Supplies the database and the modal release, and is handed on to every editor created
        /// here.
        /// </summary>
        private readonly FormMain main;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddHoliday;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        public HolidayPopUp(FormMain main)
        {
            InitializeComponent();
            // Needs the button that InitializeComponent has just created.
            InitializeLanguageResource();
            this.main = main;
        }

        public void InitializeLanguageResource()
        {
            this.simpleButtonCancel.Text = Variables.getResourceMananger().GetString("Close", Variables.culture);
        }

        /// <summary>
        /// Must run before Add Holiday is clicked: it uses the date stored here. day, month and
        /// year are passed on unchanged to each new tab; the holidays given show in tabs when the
        /// screen loads.
        /// </summary>
        public void AddDataToForm(DataRow[] holi, int day, int month, int year)
        {
            this.holidays = holi;
            this.selectedDay = day;
            this.selectedMonth = month;
            this.selectedYear = year;
        }

        /// <summary>
        /// Takes away the tab of a holiday deleted.
        /// </summary>
        public void delTabPage(DevExpress.XtraTab.XtraTabPage tabPage)
        {
            this.xtraTabControl1.TabPages.Remove(tabPage);
        }

        /// <summary>
        /// One tab per holiday: those given by AddDataToForm or, opened from the menu, all the
        /// program's holidays.
        /// </summary>
        private void HolidayPopUp_Load(object sender, EventArgs e)
        {
            if (this.holidays == null)
            {
                // Select with no filter returns every row of the table.
                this.holidays = this.main.database.getAllHolidays().Select();
                // Only the year is set here; day and month keep their earlier values, zero unless
                // AddDataToForm ran with null rows.
                this.selectedYear = Variables.globalHolidayTime;
            }
            foreach (DataRow holiday in this.holidays)
            {
                DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage(holiday["name"].ToString());
                HolidayPopUpData hpud = new HolidayPopUpData(this.main);
                tabPage.Controls.Add(hpud);
                this.xtraTabControl1.TabPages.Add(tabPage);
                // The month is kept from 1 and the form's list counts from 0.
                hpud.addDataToForm(holiday["idHolidays"].ToString(), Convert.ToInt32(holiday["day"] == DBNull.Value ? 0 : holiday["day"]),
                    Convert.ToInt32(holiday["month"] == DBNull.Value ? 1 : holiday["month"]) - 1, Convert.ToInt32(holiday["year"] == DBNull.Value ? 0 : holiday["year"]),
                    holiday["fixed"] != DBNull.Value && Convert.ToBoolean(holiday["fixed"]), holiday["name"].ToString(), holiday["description"].ToString(),
                    holiday["halfDay"] != DBNull.Value && Convert.ToBoolean(holiday["halfDay"]), tabPage, this);
            }
        }

        private void simpleButtonAddHoliday_Click(object sender, EventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();
            HolidayPopUpData hpud = new HolidayPopUpData(this.main);
            // An empty id marks the editor as new, so its Save inserts rather than updates. The
            // name box starts with the translated placeholder.
            hpud.addDataToForm("", this.selectedDay, this.selectedMonth, this.selectedYear, false, Variables.getResourceMananger().GetString("holidayName", Variables.culture), "", false, tabPage, this);
            tabPage.Controls.Add(hpud);
            this.xtraTabControl1.TabPages.Add(tabPage);
            // Brings the new tab to the front so it can be edited at once.
            this.xtraTabControl1.SelectedTabPage = tabPage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Only releases the modal state; nothing in the open tabs is stored by this button.
            this.main.releaseModal();
        }
   }
}
