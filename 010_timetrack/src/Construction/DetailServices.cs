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
namespace time.track.Construction
{
    public partial class DetailServices : UserControl
    {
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
            InitializeComponent();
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
            int sucess = 0;

            idScalesServices = oid;

            try
            {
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
                    spinEditNumberOfHoursCompensation.EditValue = dt.Rows[0]["numberOfHoursCompensation"];
                    textEditName.Text = dt.Rows[0]["Name"].ToString();
                    textEditDescription.Text = dt.Rows[0]["Description"].ToString();
                    // Skills is applied as a single text value through SelectedText.
                    checkedComboBoxEditSkills.SelectedText = dt.Rows[0]["Skills"].ToString();
                    // Assigned as text, so the spin editor parses the string form of the column.
                    spinEditEmployeesNumber.Text           = dt.Rows[0]["employeesNumber"].ToString();
                }
            }
            catch (Exception ex)
            {

            }
            
            return sucess;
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

            EventHandler onChanged3 = (c, e) => {
                OnPopupClosed(c, e);
                UpdateLayoutState();
            };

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

        private void OnEditRule(object sender, System.EventArgs e)
        {
        }

        private void OnRuleChanged(object sender, System.EventArgs e)
        {
           
           
        }

        private void OnScheduleChanged(object sender, System.EventArgs e)
        {
            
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
