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
        private DataRow[] holidays;
        public AddHolidays addHoly;
        private int selectedDay;
        private int selectedMonth;
        private int selectedYear;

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
            InitializeLanguageResource();
            this.main = main;
        }

        public void InitializeLanguageResource()
        {
            this.simpleButtonCancel.Text = Variables.getResourceMananger().GetString("Close", Variables.culture);
        }

        /// <summary>
        /// Must run before Add Holiday is clicked or a tab is deleted: both use the date and
        /// addHoly stored here. day, month and year are passed on unchanged to each new tab.
        /// </summary>
        public void AddDataToForm(DataRow[] holi, int day, int month, int year, AddHolidays aH)
        {
            this.holidays = holi;
            this.selectedDay = day;
            this.selectedMonth = month;
            this.selectedYear = year;
            this.addHoly = aH;
        }

        /// <summary>
        /// addHoly is null until AddDataToForm has run.
        /// </summary>
        public void delTabPage(DevExpress.XtraTab.XtraTabPage tabPage)
        {
            this.addHoly.deleteTabPage(tabPage);            
        }

        /// <summary>
        /// Each click opens a new tab whose form has an empty id, so saving it inserts a holiday;
        /// fixed and half day start unchecked.
        /// </summary>
        private void simpleButtonAddHoliday_Click(object sender, EventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage tabPage = new DevExpress.XtraTab.XtraTabPage();
            HolidayPopUpData hpud = new HolidayPopUpData(this.main);
            hpud.addDataToForm("", this.selectedDay, this.selectedMonth, this.selectedYear, false, Variables.getResourceMananger().GetString("holidayName"), "", false, tabPage, this);
            tabPage.Controls.Add(hpud);
            this.xtraTabControl1.TabPages.Add(tabPage);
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
            this.main.releaseModal();
        }
   }
}
