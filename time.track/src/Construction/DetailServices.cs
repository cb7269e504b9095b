/*
 * Lets the user create or edit a service: its name, description, skills, minimum and maximum
 * employees and hours per working day, together with its schedules and rules. Schedules and rules
 * live in two DataTables bound to grids, and the Add, Edit and Delete buttons and the grids' focus
 * events change only these tables and the editors. AddDataToForm sets the service key, fills the
 * editors and calls LoadServiceDetails, which rebuilds both tables. Save writes the service,
 * deletes and rewrites every schedule and rule from the tables, replaces the skills and reloads
 * through AddDataToForm. A new service must be saved before schedules or rules can be added.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using RestSharp;
using RestSharp.Authenticators;
using time.track.logic;
namespace time.track.Construction
{
    public partial class DetailServices : UserControl
    {
        /// <summary>
        /// Null until setFormMainReference is called. Close removes the control only when it is
        /// set.
        /// </summary>
        FormMain main;
        /// <summary>
        /// Key of the service being edited. An empty string means there is no stored service, which
        /// keeps the Add Schedule and Add Rule buttons disabled.
        /// </summary>
        String idScalesServices;
        
        
        /// <summary>
        /// Schedule and rule tables for the service; nothing in this file fills or reads them.
        /// </summary>
        DataTable _dtScalesSchedules;
        /// <summary>
        /// Has the string columns idScalesServicesRules, idScalesRules, restrictions, description,
        /// textColor and backColor. restrictions holds two integers joined by '|'. description is
        /// derived from it by RuleDescription and is never sent to the database.
        /// </summary>
        DataTable _dtScalesServicesRules;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit textEditDescription;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditSkills;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.SpinEdit spinEditEmployeesNumber;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditSchedule;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit checkEditHol;
        private DevExpress.XtraEditors.CheckEdit checkEditSun;
        private DevExpress.XtraEditors.CheckEdit checkEditSat;
        private DevExpress.XtraEditors.CheckEdit checkEditFri;
        private DevExpress.XtraEditors.CheckEdit checkEditThu;
        private DevExpress.XtraEditors.CheckEdit checkEditTue;
        private DevExpress.XtraEditors.CheckEdit checkEditWed;
        private DevExpress.XtraEditors.CheckEdit checkEditMon;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddSchedule;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEditSchedule;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteSchedule;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdScalesServicesSchedules;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSchedule;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSeg;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQua;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQui;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSex;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSab;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDom;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFer;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberOfEmpl;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAddRule;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEditRule;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteRule;
        private DevExpress.XtraGrid.GridControl gridControlScalesServicesRules;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewScalesServicesRules;
        /// <summary>
        /// spinEditValue1 and spinEditValue2 hold the two parts of a rule's restrictions string:
        /// RuleRestrictions joins them and OnRuleChanged splits them back.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditValue1;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditScalesRules;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValue1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxUsers;
        private DevExpress.XtraEditors.SpinEdit spinEditMinUsers;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdScalesServicesRules;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnTextColor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnBackColor;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
        private DevExpress.XtraEditors.ColorEdit colorEditBackColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.SpinEdit spinEditValue2;
        private DevExpress.XtraEditors.ColorEdit colorEditTextColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValue2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumberOfHoursCompensation;
        private DevExpress.XtraEditors.SpinEdit spinEditNumberOfHoursCompensation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberOfHoursCompensation;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIdSchedules;
        private DevExpress.XtraEditors.SpinEdit spinEditNumberOfHoursPerWorkingDay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNumberOfHoursPerWorkingDay;

        public DetailServices()
        {
            // InitializeComponent must run first, because InitializeLanguageResource and the
            // lookup set-up below use the controls it creates.
            InitializeComponent();
            InitializeLanguageResource();
            // The schedules, rules and skills a service can have: the lookups list them.
            lookUpEditSchedule.Properties.DataSource = Parametro.appLogic.Logic.DbMethods.getAllSchedules("", true);
            lookUpEditSchedule.Properties.ValueMember = "idSchedules";
            lookUpEditSchedule.Properties.DisplayMember = "name";
            lookUpEditScalesRules.Properties.DataSource = Parametro.appLogic.Logic.DbMethods.GetScalesRules();
            lookUpEditScalesRules.Properties.ValueMember = "idScalesRules";
            lookUpEditScalesRules.Properties.DisplayMember = "name";
            // The skills editor's values are idSkill values. LoadServiceDetails sets them as a
            // comma-separated string, and Save splits that string again.
            checkedComboBoxEditSkills.Properties.DataSource = Parametro.appLogic.Logic.DbMethods.getAllSkills();
            checkedComboBoxEditSkills.Properties.ValueMember = "idSkill";
            checkedComboBoxEditSkills.Properties.DisplayMember = "name";
            simpleButtonSave.Click += simpleButtonSave_Click;
            simpleButtonClose.Click += simpleButtonClose_Click;
            simpleButtonAddSchedule.Click += OnAddSchedule;
            simpleButtonEditSchedule.Click += OnEditSchedule;
            simpleButtonDeleteSchedule.Click += OnDeleteSchedule;
            simpleButtonAddRule.Click += OnAddRule;
            simpleButtonEditRule.Click += OnEditRule;
            simpleButtonDeleteRule.Click += OnDeleteRule;
            // The lambdas adapt the grids' FocusedRowChanged events to handlers that take plain
            // EventArgs. Selecting a row fills the editors and enables Edit and Delete.
            gridView1.FocusedRowChanged += (s, e) => OnScheduleChanged(s, e);
            gridViewScalesServicesRules.FocusedRowChanged += (s, e) => OnRuleChanged(s, e);
            // Loading with an empty key gives the new-service state: Add Schedule and Add Rule
            // disabled, name and description cleared, and empty schedule and rule tables bound.
            AddDataToForm("");
        }

        /// <summary>
        /// Only sets captions. Skills and the two hour labels use literal text, so they stay the
        /// same whatever culture Resx resolves.
        /// </summary>
        public void InitializeLanguageResource()
        {
            groupControl1.Text = time.track.logic.Resources.Localization.Resx.Services;
            layoutControlItemName.Text = "*" + time.track.logic.Resources.Localization.Resx.Name;
            layoutControlItem5.Text = time.track.logic.Resources.Localization.Resx.Description;
            layoutControlItem6.Text = "Skills";
            layoutControlItem3.Text = time.track.logic.Resources.Localization.Resx.MinNoOfEmployees;
            layoutControlItem4.Text = time.track.logic.Resources.Localization.Resx.MaxNoOfEmployees;
            layoutControlItemNumberOfHoursPerWorkingDay.Text = "Horas por dia de trabalho";
            layoutControlItem9.Text = time.track.logic.Resources.Localization.Resx.Schedule;
            layoutControlItem10.Text = time.track.logic.Resources.Localization.Resx.Effective;
            layoutControlItemNumberOfHoursCompensation.Text = "Horas de compensação";
            layoutControlItemValue1.Text = time.track.logic.Resources.Localization.Resx.Rules;
            checkEditMon.Properties.Caption = time.track.logic.Resources.Localization.Resx.Monday;
            checkEditTue.Properties.Caption = time.track.logic.Resources.Localization.Resx.Tuesday;
            checkEditWed.Properties.Caption = time.track.logic.Resources.Localization.Resx.Wednesday;
            checkEditThu.Properties.Caption = time.track.logic.Resources.Localization.Resx.Thursday;
            checkEditFri.Properties.Caption = time.track.logic.Resources.Localization.Resx.Friday;
            checkEditSat.Properties.Caption = time.track.logic.Resources.Localization.Resx.Saturday;
            checkEditSun.Properties.Caption = time.track.logic.Resources.Localization.Resx.Sunday;
            checkEditHol.Properties.Caption = time.track.logic.Resources.Localization.Resx.Holidays;
            simpleButtonSave.Text = time.track.logic.Resources.Localization.Resx.Save;
            simpleButtonClose.Text = time.track.logic.Resources.Localization.Resx.Close;
            simpleButtonAddSchedule.Text = time.track.logic.Resources.Localization.Resx.Add;
            simpleButtonEditSchedule.Text = time.track.logic.Resources.Localization.Resx.Edit;
            simpleButtonDeleteSchedule.Text = time.track.logic.Resources.Localization.Resx.Delete;
            simpleButtonAddRule.Text = time.track.logic.Resources.Localization.Resx.Add;
            simpleButtonEditRule.Text = time.track.logic.Resources.Localization.Resx.Edit;
            simpleButtonDeleteRule.Text = time.track.logic.Resources.Localization.Resx.Delete;
        }

        /// <summary>
        /// Set reference to main form
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        public DevExpress.XtraEditors.Controls.ClosedEventHandler popupContainerEditCostCenter_Closed { get; set; }
        
        /// <summary>
        /// Add data to current form controls so it can updated
        /// </summary> 
        /// <param name="oid"></param> 
        public int AddDataToForm(String oid)
        {
            // Stays 0 when the try block completes and becomes -1 when it throws.
            // LoadServiceDetails runs outside the try, so its exceptions still reach the caller.
            int sucess = 0;

            // The key is stored before anything else, so LoadServiceDetails and Save use it even
            // if the read below fails. A null or empty key skips the read entirely.
            idScalesServices = oid;

            try
            {
                // Handlers are added before the editors are filled, so filling an editor wired
                // here already raises its handlers.
                registerEvents();
                // Adding a schedule or rule needs an existing service key. Edit and Delete start
                // disabled in every case.
                simpleButtonAddSchedule.Enabled = idScalesServices != "";
                simpleButtonEditSchedule.Enabled = false;
                simpleButtonDeleteSchedule.Enabled = false;
                simpleButtonAddRule.Enabled = idScalesServices != "";
                simpleButtonEditRule.Enabled = false;
                simpleButtonDeleteRule.Enabled = false;

                //Retrieve data from database for ScalesServices 
                if (idScalesServices != null && idScalesServices != string.Empty)
                {
                    // The table must hold at least one row, or Rows[0] throws and the remaining
                    // editors are not filled.
                    DataTable dt = Parametro.appLogic.Logic.DbMethods.GetScalesServices(idScalesServices);

                    // The raw column value is assigned as EditValue, so a DBNull value reaches the
                    // spin editors unchanged.
                    spinEditNumberOfHoursPerWorkingDay.EditValue = dt.Rows[0]["numberOfHoursPerWorkingDay"];
                    // The hours per working day set just above and the skills below are replaced
                    // by LoadServiceDetails, which reads the service again, so its values are the
                    // ones shown.
                    spinEditNumberOfHoursCompensation.EditValue = dt.Rows[0]["numberOfHoursCompensation"];
                    textEditName.Text = dt.Rows[0]["Name"].ToString();
                    textEditDescription.Text = dt.Rows[0]["Description"].ToString();
                    // Skills is applied as the edit value, so the stored items are checked.
                    checkedComboBoxEditSkills.SetEditValue(dt.Rows[0]["Skills"].ToString());
                    // Assigned as text, so the spin editor parses the string form of the column.
                    spinEditEmployeesNumber.Text           = dt.Rows[0]["employeesNumber"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed. The caller sees only -1, and LoadServiceDetails
                // still runs.
                sucess = -1;
            }
            // Runs whether or not the try block failed. It rebuilds both tables from the key,
            // which discards any unsaved schedule and rule rows.
            LoadServiceDetails();
            
            return sucess;
        }

        /// <summary>
        /// The service's numbers of employees and skills, and the tables of its schedules and
        /// rules (empty for a new service).
        /// </summary>
        private void LoadServiceDetails()
        {
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            // Null and empty keys both mean a new service here.
            bool stored = !string.IsNullOrEmpty(idScalesServices);
            if (stored)
            {
                DataTable dt = db.GetScalesServices(idScalesServices);
                // Unlike AddDataToForm, a null or empty table is tolerated here and leaves the
                // employee and hours editors unchanged.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // DBNull bounds show as 0. The hours go through SharedUtils.GetInt with 0 as
                    // the fallback.
                    spinEditMinUsers.EditValue = dt.Rows[0]["minEmpQuant"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["minEmpQuant"]);
                    spinEditMaxUsers.EditValue = dt.Rows[0]["maxEmpQuant"] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0]["maxEmpQuant"]);
                    spinEditNumberOfHoursPerWorkingDay.EditValue = time.track.utils.Shared.SharedUtils.GetInt(dt.Rows[0]["numberOfHoursPerWorkingDay"], 0);
                }
                DataTable skills = db.GetAllSkillsByService(idScalesServices);
                // Joins the idSkill values with commas, so rows a and b give "a,b", which Save
                // splits again. A null table clears the selection.
                checkedComboBoxEditSkills.EditValue = skills == null ? "" : string.Join(",", skills.Rows.Cast<DataRow>().Select(r => r["idSkill"].ToString()));
            }
            else
            {
                // For a new service only name and description are cleared; the other editors keep
                // their current values.
                textEditName.Text = "";
                textEditDescription.Text = "";
            }

            // A stored service takes the table returned by GetScalesServicesSchedulesInfo, with
            // whatever column types it has. A new service, or a null result, gets an empty table
            // with the columns that the grid, FillScheduleRow and Save read.
            _dtScalesSchedules = stored ? db.GetScalesServicesSchedulesInfo(idScalesServices) : null;
            if (_dtScalesSchedules == null)
            {
                _dtScalesSchedules = new DataTable();
                // Ids and the schedule name are strings, the flags are bool and the counts int.
                // Flag and GetInt read these types back.
                foreach (string column in new[] { "idScalesServicesSchedules", "idSchedules", "schedule" })
                {
                    _dtScalesSchedules.Columns.Add(column, typeof(string));
                }
                // The eight day flags run Monday to Sunday, then holidays, matching checkEditMon
                // through checkEditHol in FillScheduleRow and OnScheduleChanged.
                foreach (string column in new[] { "seg", "ter", "qua", "qui", "sex", "sab", "dom", "fer" })
                {
                    _dtScalesSchedules.Columns.Add(column, typeof(bool));
                }
                _dtScalesSchedules.Columns.Add("numberOfEmpl", typeof(int));
                _dtScalesSchedules.Columns.Add("numberOfHoursCompensation", typeof(int));
            }
            // The grid is bound to this table object, and OnAddSchedule, OnEditSchedule and
            // OnDeleteSchedule change that same object.
            gridControl1.DataSource = _dtScalesSchedules;

            // The rules table is always built here, so its columns do not depend on the database
            // result; only the values are copied.
            _dtScalesServicesRules = new DataTable();
            foreach (string column in new[] { "idScalesServicesRules", "idScalesRules", "restrictions", "description", "textColor", "backColor" })
            {
                _dtScalesServicesRules.Columns.Add(column, typeof(string));
            }
            DataTable rules = stored ? db.GetScalesServicesRules(idScalesServices) : null;
            if (rules != null)
            {
                foreach (DataRow rule in rules.Rows)
                {
                    // Values are passed in column order, so this list must match the column list
                    // above. The description is computed rather than read.
                    _dtScalesServicesRules.Rows.Add(rule["idScalesServicesRules"].ToString(), rule["idScalesRules"].ToString(), rule["restrictions"].ToString(),
                        RuleDescription(rule["idScalesRules"].ToString(), rule["restrictions"].ToString()), rule["textColor"].ToString(), rule["backColor"].ToString());
                }
            }
            gridControlScalesServicesRules.DataSource = _dtScalesServicesRules;
        }

        /// <summary>
        /// The text of a rule with its values, as the portal's services page writes it.
        /// </summary>
        private static string RuleDescription(string idScalesRules, string restrictions)
        {
            // Split always returns at least one element, so values[0] exists even for an empty
            // string, which then leaves an empty number in the text. "40|0" with the weekly-hours
            // rule gives "40 horas semanais".
            string[] values = restrictions.Split('|');
            // The id is lower-cased before matching, so a case label matches only if its Oids
            // constant is written in lower case. An unknown id gives an empty description.
            switch (idScalesRules.ToLower())
            {
                // The weekly, monthly and two rest-between-shifts rules read only values[0]; the
                // second part of restrictions does not appear in their text.
                case Oids.oidScalesRulesNumberWeekHours: return String.Format("{0} horas semanais", values[0]);
                case Oids.oidScalesRulesNumberMonthHours: return String.Format("{0} horas mensais", values[0]);
                case Oids.oidScalesRulesNumberOfHoursOfRestBetweenShifts: return String.Format("{0} horas de descanso entre turnos", values[0]);
                case Oids.oidScalesRulesNumberOfDaysBetweenDifferentShifts: return String.Format("{0} dias de descanso entre turnos", values[0]);
                // The two values trade places in the text: "2|5" gives "5 dia(s) de descanso
                // obrigatório após 2 dia(s) de trabalho". Without a second value, the first place
                // stays empty.
                case Oids.oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays: return String.Format("{0} dia(s) de descanso obrigatório após {1} dia(s) de trabalho", values.Length > 1 ? values[1] : "", values[0]);
                // The birthday rule ignores its values and shows the localized Birthdays text.
                case Oids.oidScalesRulesEmployeeBirthday: return time.track.logic.Resources.Localization.Resx.Birthdays;
                default: return "";
            }
        }

        /// <summary>
        /// Saves the service (a new one, or the one shown) as the portal's services page does, then
        /// its schedules, rules and skills. A name is required.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            // Only an exactly empty name is rejected. A name made of spaces passes, unlike in the
            // sectors editor.
            if (textEditName.Text == string.Empty)
            {
                // ErrorType.Critical marks the name editor and nothing is written. ClearErrors at
                // the start of the next Save removes the mark.
                dxErrorProvider1.SetError(textEditName, time.track.logic.Resources.Localization.Resx.IntroduceName, ErrorType.Critical);
                return;
            }
            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            string idRevAdmin = Oids.oidScalesServices;
            // Convert.ToInt32 rounds the decimal spin values to the nearest integer, with ties
            // going to the even one.
            int minEmp = Convert.ToInt32(spinEditMinUsers.Value);
            int maxEmp = Convert.ToInt32(spinEditMaxUsers.Value);
            int hoursPerDay = Convert.ToInt32(spinEditNumberOfHoursPerWorkingDay.Value);
            // A null or empty key means an insert. The insert then sets the key, so a second Save
            // updates.
            bool added = string.IsNullOrEmpty(idScalesServices);
            if (added)
            {
                // Apart from name, description, employee bounds and hours per day, every argument
                // of this call is a fixed value, and both date arguments take the current time.
                // Each save therefore writes the same values for those other fields.
                string id = db.AddScalesServices(idRevAdmin, textEditName.Text, 0, textEditDescription.Text, minEmp, maxEmp, 12, 12, "0", "", "",
                    Oids.oidDepartment, "", DateTime.Now, DateTime.Now, "", "", "", -1, "", "", "", "", "", "", "", "", "", hoursPerDay);
                // "-1" and an empty result count as failure and stop the save before any schedule,
                // rule or skill is written. Any other string is the new key.
                if (id == "-1" || string.IsNullOrEmpty(id))
                {
                    XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorAddingService, time.track.logic.Resources.Localization.Resx.Services, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The new key is kept so that the schedules, rules and skills below, and the
                // reload at the end, use it.
                idScalesServices = id;
            }
            else if (db.UpdateScalesServices(idScalesServices, idRevAdmin, textEditName.Text, 0, textEditDescription.Text, minEmp, maxEmp, 12, 12, "0", "", "",
                Oids.oidDepartment, "", DateTime.Now, DateTime.Now, "", "", "", -1, "", "", "", "", "", "", "", "", "", hoursPerDay) == -1)
            {
                // An update returning -1 shows this message and stops, so the stored schedules,
                // rules and skills stay as they were.
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.ErrorUpdatingService, time.track.logic.Resources.Localization.Resx.Services, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The stored schedules are replaced as a whole: all are deleted, then each row of the
            // table is added again. The table's own row keys, including the Guids from
            // OnAddSchedule, are not passed on.
            db.DelAllScaleServiceSchedules(idScalesServices);
            foreach (DataRow row in _dtScalesSchedules.Rows)
            {
                // seg to dom are passed as Monday to Sunday, followed by a literal false, fer and
                // another literal false. Flag turns DBNull into false, and GetInt turns a missing
                // count into 0.
                db.AddScaleServiceSchedules(idScalesServices, row["idSchedules"].ToString(), Flag(row["seg"]), Flag(row["ter"]), Flag(row["qua"]), Flag(row["qui"]),
                    Flag(row["sex"]), Flag(row["sab"]), Flag(row["dom"]), false, Flag(row["fer"]), false, time.track.utils.Shared.SharedUtils.GetInt(row["numberOfEmpl"], 0),
                    time.track.utils.Shared.SharedUtils.GetInt(row["numberOfHoursCompensation"], 0));
            }
            // Rules are replaced the same way. The description column is not saved, since
            // LoadServiceDetails derives it again.
            db.DeleteScalesServicesRules(idScalesServices);
            foreach (DataRow row in _dtScalesServicesRules.Rows)
            {
                // Colours are sent as they stand in the row: empty for rules added in this
                // control, and the database values for loaded ones.
                db.AddScalesServicesRules(idScalesServices, row["idScalesRules"].ToString(), row["restrictions"].ToString(), row["textColor"].ToString(), row["backColor"].ToString());
            }
            // Convert.ToString gives an empty string for a null EditValue, and RemoveEmptyEntries
            // then gives an empty list. "a, b" becomes "a" and "b" after trimming.
            string skills = Convert.ToString(checkedComboBoxEditSkills.EditValue) ?? "";
            // UpdateServSkill receives the full list of chosen skill ids on every save.
            db.UpdateServSkill(idScalesServices, skills.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToList());

            XtraMessageBox.Show(added ? time.track.logic.Resources.Localization.Resx.ServiceAddedSuccessfully : time.track.logic.Resources.Localization.Resx.ServiceUpdatedSuccessfully, time.track.logic.Resources.Localization.Resx.Services, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading rebuilds both tables from the database and, now that the key is set,
            // enables Add Schedule and Add Rule. It also runs registerEvents again.
            AddDataToForm(idScalesServices);
        }

        private static bool Flag(object value)
        {
            // DBNull reads as false. Other values go through Convert.ToBoolean, so a string such
            // as "True" is parsed.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            // main is null until setFormMainReference is called, and until then Close does
            // nothing.
            if (main != null)
            {
                main.removeXtraUserControl(this);
            }
        }

        /// <summary>
        /// Puts the schedule, days and numbers of the editors in a row of the schedules' table.
        /// </summary>
        private void FillScheduleRow(DataRow row)
        {
            // Callers check that the lookup's EditValue is not null before calling, since ToString
            // here would throw on null.
            row["idSchedules"] = lookUpEditSchedule.EditValue.ToString();
            // The display text is kept only for the grid; Save sends idSchedules.
            row["schedule"] = lookUpEditSchedule.Text;
            row["seg"] = checkEditMon.Checked;
            row["ter"] = checkEditTue.Checked;
            row["qua"] = checkEditWed.Checked;
            row["qui"] = checkEditThu.Checked;
            row["sex"] = checkEditFri.Checked;
            row["sab"] = checkEditSat.Checked;
            row["dom"] = checkEditSun.Checked;
            row["fer"] = checkEditHol.Checked;
            // Both counts are rounded from decimal to int, as in Save.
            row["numberOfEmpl"] = Convert.ToInt32(spinEditEmployeesNumber.Value);
            row["numberOfHoursCompensation"] = Convert.ToInt32(spinEditNumberOfHoursCompensation.Value);
        }

        private void OnAddSchedule(object sender, EventArgs e)
        {
            // The error stays on the lookup until Save clears errors; picking a schedule
            // afterwards does not remove it.
            if (lookUpEditSchedule.EditValue == null)
            {
                dxErrorProvider1.SetError(lookUpEditSchedule, time.track.logic.Resources.Localization.Resx.ThisFieldIsRequired, ErrorType.Critical);
                return;
            }
            DataRow row = _dtScalesSchedules.NewRow();
            // The new Guid keys the row inside the table only; Save does not send it.
            row["idScalesServicesSchedules"] = Guid.NewGuid().ToString();
            FillScheduleRow(row);
            // The row goes into the bound table, so the grid shows it at once. Nothing reaches the
            // database until Save.
            _dtScalesSchedules.Rows.Add(row);
        }

        private void OnEditSchedule(object sender, EventArgs e)
        {
            // Overwrites the focused row in place from the editors. With no focused row, or no
            // schedule chosen, nothing happens.
            DataRow row = gridView1.GetFocusedDataRow();
            if (row != null && lookUpEditSchedule.EditValue != null)
            {
                FillScheduleRow(row);
            }
        }

        private void OnDeleteSchedule(object sender, EventArgs e)
        {
            // Acts on the focused grid row; with none focused, nothing is removed.
            DataRow row = gridView1.GetFocusedDataRow();
            if (row != null)
            {
                // Rows.Remove takes the row out of the table, so Save's delete-and-re-add no
                // longer writes it.
                _dtScalesSchedules.Rows.Remove(row);
            }
        }

        private string RuleRestrictions()
        {
            // Joins the two spin values with '|', so 40 and 0 give "40|0". RuleDescription and
            // OnRuleChanged split this same format.
            return Convert.ToInt32(spinEditValue1.Value) + "|" + Convert.ToInt32(spinEditValue2.Value);
        }

        private void OnAddRule(object sender, EventArgs e)
        {
            if (lookUpEditScalesRules.EditValue == null)
            {
                dxErrorProvider1.SetError(lookUpEditScalesRules, time.track.logic.Resources.Localization.Resx.ThisFieldIsRequired, ErrorType.Critical);
                return;
            }
            string idRule = lookUpEditScalesRules.EditValue.ToString();
            // Values follow the column order of the rules table, and the colours start empty. The
            // restrictions are built twice from the same editors, giving equal strings.
            _dtScalesServicesRules.Rows.Add(Guid.NewGuid().ToString(), idRule, RuleRestrictions(), RuleDescription(idRule, RuleRestrictions()), "", "");
        }

        private void OnDeleteRule(object sender, EventArgs e)
        {
            DataRow row = gridViewScalesServicesRules.GetFocusedDataRow();
            if (row != null)
            {
                // Removes the rule from the table only. The stored rule goes when Save rewrites
                // all rules.
                _dtScalesServicesRules.Rows.Remove(row);
            }
        }


        /// <summary>
        /// Wires every editor in layoutControl1 so that any edit runs the change and layout
        /// handlers. Each call adds the handlers again.
        /// </summary>
        void registerEvents()
        {
            //Register Events
            EventHandler onChanged1 = (c, e) =>
            {
                OnControlChanged(c, e);
                UpdateLayoutState();
            };
            // The cast gives null when the sender is not a BaseEdit, so OnButtonEditClick can
            // receive null.
            EventHandler onChanged2 = (c, e) => OnButtonEditClick(c as DevExpress.XtraEditors.BaseEdit);

            // onChanged3 is attached only to popup container editors, through the Closed wrapper
            // below.
            EventHandler onChanged3 = (c, e) => {
                OnPopupClosed(c, e);
                UpdateLayoutState();
            };

            // Any text change on these items' controls, including programmatic fills such as those
            // in AddDataToForm, runs OnControlChanged and then UpdateLayoutState.
            foreach (DevExpress.XtraLayout.BaseLayoutItem item in layoutControl1.Items)
            {
                // An exact type comparison, so layout items of a type derived from
                // LayoutControlItem, and empty space items, are skipped.
                if (item.GetType() == typeof(DevExpress.XtraLayout.LayoutControlItem))
                {
                    (item as DevExpress.XtraLayout.LayoutControlItem).Control.TextChanged += onChanged1;
                }
            }
            
            // Only editors with a non-null Tag get the typed handlers below. Editors without a Tag
            // react only through TextChanged from the loop above.
            foreach (BaseEdit c in layoutControl1.Controls.OfType<BaseEdit>().Where(t => t.Tag != null).ToList<BaseEdit>())
            {                
                if (c != null)
                {
                    // The checks below are independent rather than else-if. An editor that matches
                    // more than one editor type gets each matching handler, so one change can run
                    // onChanged1 more than once.
                    if (c is DevExpress.XtraEditors.ButtonEdit) (c as DevExpress.XtraEditors.ButtonEdit).ButtonClick += onChanged2;
                    
                    if (c is DevExpress.XtraEditors.CheckedComboBoxEdit) (c as DevExpress.XtraEditors.CheckedComboBoxEdit).SelectedValueChanged += onChanged1;
                    if (c is DevExpress.XtraEditors.CheckEdit) (c as DevExpress.XtraEditors.CheckEdit).CheckedChanged += onChanged1;
                    if (c is DevExpress.XtraEditors.ComboBoxEdit) (c as DevExpress.XtraEditors.ComboBoxEdit).SelectedValueChanged += onChanged1;
                    if (c is DevExpress.XtraEditors.DateEdit) (c as DevExpress.XtraEditors.DateEdit).EditValueChanged += onChanged1;
                    if (c is DevExpress.XtraEditors.LookUpEdit) (c as DevExpress.XtraEditors.LookUpEdit).EditValueChanged += onChanged1;
                    // Closed uses its own handler type, so the EventHandler is wrapped in a
                    // lambda.
                    if (c is DevExpress.XtraEditors.PopupContainerEdit) (c as DevExpress.XtraEditors.PopupContainerEdit).Closed += (s, e) => { onChanged3(s, e); };
                    if (c is DevExpress.XtraEditors.RadioGroup) (c as DevExpress.XtraEditors.RadioGroup).SelectedIndexChanged += onChanged1;                    
                }
            }
        }

        /// <summary>
        /// Runs on every tracked change, before UpdateLayoutState.
        /// </summary>
        private void OnControlChanged(object c, EventArgs e)
        {
        }

        private void UpdateLayoutState()
        {
        }

        private void OnButtonEditClick(DevExpress.XtraEditors.BaseEdit c)
        {
        }

        void OnPopupClosed(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Turns off all three schedule buttons, including Add, whatever the service key is.
        /// </summary>
        private void ResetScheduleButtons(object sender, System.EventArgs e)
        {
            simpleButtonAddSchedule.Enabled = false;
            simpleButtonEditSchedule.Enabled = false;
            simpleButtonDeleteSchedule.Enabled = false;
        }

        /// <summary>
        /// Edit and Delete become available and Add is turned off, so only one schedule action is
        /// offered at a time.
        /// </summary>
        private void EnableScheduleEditing(object sender, System.EventArgs e)
        {
            simpleButtonAddSchedule.Enabled = false;
            simpleButtonEditSchedule.Enabled = true;
            simpleButtonDeleteSchedule.Enabled = true;
        }

        /// <summary>
        /// Returns the rule buttons to the state AddDataToForm sets. Add depends on the service
        /// key, and Edit and Delete are off.
        /// </summary>
        private void ResetRuleButtons(object sender, System.EventArgs e)
        {
            simpleButtonAddRule.Enabled = idScalesServices != "";
            simpleButtonEditRule.Enabled = false;
            simpleButtonDeleteRule.Enabled = false;
        }

        /// <summary>
        /// Turns off every rule button, including Add, whatever the service key is.
        /// </summary>
        private void DisableRuleButtons(object sender, System.EventArgs e)
        {
            simpleButtonAddRule.Enabled = false;
            simpleButtonEditRule.Enabled = false;
            simpleButtonDeleteRule.Enabled = false;
        }

        /// <summary>
        /// The rule shown takes the rule and values of the editors.
        /// </summary>
        private void OnEditRule(object sender, System.EventArgs e)
        {
            DataRow row = gridViewScalesServicesRules.GetFocusedDataRow();
            if (row == null || lookUpEditScalesRules.EditValue == null)
            {
                return;
            }
            // The rule id and restrictions come from the editors, and the description is derived
            // again. The row's colours are kept.
            row["idScalesRules"] = lookUpEditScalesRules.EditValue.ToString();
            row["restrictions"] = RuleRestrictions();
            row["description"] = RuleDescription(row["idScalesRules"].ToString(), row["restrictions"].ToString());
        }

        /// <summary>
        /// The rule chosen in the grid goes to the editors, to be changed or deleted.
        /// </summary>
        private void OnRuleChanged(object sender, System.EventArgs e)
        {
            DataRow row = gridViewScalesServicesRules.GetFocusedDataRow();
            if (row == null)
            {
                // With no focused row, the rule buttons return to the state AddDataToForm sets.
                ResetRuleButtons(sender, e);
                return;
            }
            lookUpEditScalesRules.EditValue = row["idScalesRules"].ToString();
            // Splits the restrictions written by RuleRestrictions: "2|5" gives 2 and 5, while "40"
            // gives 40 and 0. values[0] always exists because Split returns at least one element.
            string[] values = row["restrictions"].ToString().Split('|');
            spinEditValue1.EditValue = time.track.utils.Shared.SharedUtils.GetInt(values[0], 0);
            spinEditValue2.EditValue = values.Length > 1 ? time.track.utils.Shared.SharedUtils.GetInt(values[1], 0) : 0;
            // Add Rule keeps its state, so a new rule can still be added from the values now
            // shown.
            simpleButtonEditRule.Enabled = true;
            simpleButtonDeleteRule.Enabled = true;
        }

        /// <summary>
        /// The schedule chosen in the grid goes to the editors, to be changed or deleted.
        /// </summary>
        private void OnScheduleChanged(object sender, System.EventArgs e)
        {
            DataRow row = gridView1.GetFocusedDataRow();
            if (row == null)
            {
                // Unlike OnRuleChanged, having no focused row leaves the schedule buttons as they
                // are.
                return;
            }
            // The row's flags and counts go to the same editors that FillScheduleRow reads, so
            // Edit writes back what is shown.
            lookUpEditSchedule.EditValue = row["idSchedules"].ToString();
            checkEditMon.Checked = Flag(row["seg"]);
            checkEditTue.Checked = Flag(row["ter"]);
            checkEditWed.Checked = Flag(row["qua"]);
            checkEditThu.Checked = Flag(row["qui"]);
            checkEditFri.Checked = Flag(row["sex"]);
            checkEditSat.Checked = Flag(row["sab"]);
            checkEditSun.Checked = Flag(row["dom"]);
            checkEditHol.Checked = Flag(row["fer"]);
            // Missing counts show as 0 through GetInt.
            spinEditEmployeesNumber.EditValue = time.track.utils.Shared.SharedUtils.GetInt(row["numberOfEmpl"], 0);
            spinEditNumberOfHoursCompensation.EditValue = time.track.utils.Shared.SharedUtils.GetInt(row["numberOfHoursCompensation"], 0);
            // Add Schedule keeps its state, so the selected schedule can also be added again as a
            // new row.
            simpleButtonEditSchedule.Enabled = true;
            simpleButtonDeleteSchedule.Enabled = true;
        }

        private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// components can be null when the designer created no components, so it is checked before
        /// disposing.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
