using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using time.track.framework;

namespace time.track
{
    [global::System.ComponentModel.ToolboxItem(false)]
    public partial class ShowEmployeeWorkResumeHoursBalanceConfigurations : DevExpress.XtraEditors.XtraUserControl
    {
        private FormMain main = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParameters;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetAllOptions;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMinDayMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxDayMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyUsePackageHoursAbsences;
        private DevExpress.XtraEditors.CheckEdit checkEditSundayFullDay;
        private DevExpress.XtraEditors.CheckEdit checkEditUsePackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem100;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.CheckEdit checkEditRoundLower;
        private DevExpress.XtraEditors.CheckEdit checkEditUseRoundValues;
        private DevExpress.XtraEditors.CheckEdit checkEditSundayFixedValue;
        private DevExpress.XtraEditors.CheckEdit checkEditSundayHalfDay;
        private DevExpress.XtraEditors.CheckEdit checkEditSundayDiferent;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSundayFaultsFD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGprsModule;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGenerateExceptionsOnExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHiddeExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAlwaysDiscountLateTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRoundParamExtraHours;
        private DevExpress.XtraEditors.CheckEdit checkEditRoundHigher;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthPass;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthMinutes;
        private DevExpress.XtraEditors.SpinEdit spinEditSundayFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSundayFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRoundMinutes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDaysToUsePackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyUsePackageHoursDelays;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit checkEditPermitDiscountFullDayOfAbsence;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEditAutomaticallyApproved;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditShowExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEditNegativeValues;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEditHolidayFullDay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditDaysToUsePackageHoursNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageNotCountNightWork;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SpinEdit spinEditHoursPackagePercent;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstToPackageHours;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstToExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstToExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstToPackageHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHoursPackagePercent;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxQuarterPass;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxQuarterPass;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxMonthMinutesNegative;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageMaxDayMinutesNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxDayMinutesNegative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageMaxMonthMinutesNegative;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSundayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSaturdayPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageThirdHourPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageSecondHourPercentage;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageFirstHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageFirstHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSecondHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageThirdHourPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSaturdayPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageSundayPercentage;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayPercentage;
        private DevExpress.XtraEditors.CheckEdit checkEditHourPackageNeedEmployeeJustification;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayMinTimeToUseFixedValue;
        private DevExpress.XtraEditors.SpinEdit spinEditHourPackageHolidayFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayFixedValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourPackageHolidayMinTimeToUseFixedValue;
        
        public void InitializeLanguageResource()
        {
            
            this.layoutControlItem13.Text = Program.ProgramSystemClass.sysMessage.bdiBarChangeConfigHoursBalance.Caption;

            //groupControl1
            this.groupControl1.Text = Program.ProgramSystemClass.sysMessage.showEmployeeWorkResumeHoursBalanceConfigurationsGroupControlMain;
            this.xtraTabPageParameters.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsconfigGbResumeParameters;
            

            //layoutControlGroup2
            this.layoutControlGroup2.Text = Program.ProgramSystemClass.sysMessage.showEmployeeWorkResumeHoursBalanceConfigurationsGroupControlMain;


            //checkEditUsePackageHours
            this.checkEditUsePackageHours.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsUsePackageHours;
            this.layoutControlItem100.Text = Program.ProgramSystemClass.sysMessage.undertimePermitDiscountEffectiveWorkLessThanExpectedWork;

            //checkEditAutomaticallyUsePackageHoursAbsences
            this.checkEditAutomaticallyUsePackageHoursAbsences.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsAutomaticallyUsePackageHoursAbsences;

            //spinEditHourPackageMinDayMinutes
            this.spinEditHourPackageMinDayMinutes.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageMinDayMinutes.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItem19.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsHourPackageMinDayMinutes;

            //spinEditHourPackageMaxDayMinutes
            this.spinEditHourPackageMaxDayMinutes.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageMaxDayMinutes.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItem22.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsHourPackageMaxDayMinutes;

            //checkEditSundayFullDay
            this.checkEditSundayFullDay.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayFullDay;

            //spinEditHourPackageMaxMonthMinutes
            this.spinEditHourPackageMaxMonthMinutes.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageMaxMonthMinutes.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItem16.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsHourPackageMaxMonthMinutes;

            //checkEditAutomaticallyUsePackageHoursDelays
            this.checkEditAutomaticallyUsePackageHoursDelays.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsAutomaticallyUsePackageHoursDelays;

            //checkEditPermitDiscountFullDayOfAbsence
            this.checkEditPermitDiscountFullDayOfAbsence.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsPermitDiscountFullDayOfAbsence;

            //checkEditShowExtraHours
            this.checkEditShowExtraHours.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsShowExtraHours;

            //checkEditAutomaticallyApproved
            this.checkEditAutomaticallyApproved.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsAutomaticallyApproved;

            //checkEditNegativeValues
            this.checkEditNegativeValues.Properties.Caption = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsNegativeValues;



            //checkEditHolidayFullDay
            this.checkEditHolidayFullDay.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsPermitHolidayFullDay;

            //checkEditUseRoundValues
            this.checkEditUseRoundValues.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsUseRoundValues;

            //checkEditRoundHigher
            this.checkEditRoundHigher.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsRoundHigher;

            //checkEditRoundLower
            this.checkEditRoundLower.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsRoundLower;
            

            //comboBoxEditRoundMinutes
            this.layoutControlItem52.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsRoundPrecision;

            //checkEditSundayHalfDay
            this.checkEditSundayHalfDay.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayHalfDay;

            //checkEditSundayFixedValue
            this.checkEditSundayFixedValue.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayFixedValue;
            this.layoutControlItem37.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayMinTimeFixedValue;
            
            //checkEditSundayDiferent
            this.checkEditSundayDiferent.Properties.Caption = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayDiferent;


            //layoutControlItemGenerateExceptionsOnExtraHours
            this.layoutControlItemGenerateExceptionsOnExtraHours.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsGenerateExceptionsOnExtraHours;

            //layoutControlItemHiddeExtraHours
            this.layoutControlItemHiddeExtraHours.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsHiddeExtraHours;

            //layoutControlItemAlwaysDiscountLateTime
            this.layoutControlItemAlwaysDiscountLateTime.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsAlwaysDiscountLateTime;

            //layoutControlItemSundayFaultsFD
            this.layoutControlItemSundayFaultsFD.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsSundayFaultsFD;

            //layoutControlItemRoundParamExtraHours
            this.layoutControlItemRoundParamExtraHours.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsRoundParamExtraHours;

            //layoutControlItemGprsModule
            this.layoutControlItemGprsModule.Text = Program.ProgramSystemClass.sysMessage.dialogLaunchWorkScheduleOptionsGprsModule;






            //simpleButtonSave
            this.simpleButtonSave.Text = Program.ProgramSystemClass.sysMessage.configsByEmpsButtonSave;
            this.layoutControlItem14.Text = Program.ProgramSystemClass.sysMessage.configsByEmpsButtonSave;

            //simpleButtonResetAllOptions
            this.simpleButtonResetAllOptions.Text = Program.ProgramSystemClass.sysMessage.configsByEmpsButtonResetAllOptions;
            this.layoutControlItem15.Text = Program.ProgramSystemClass.sysMessage.configsByEmpsButtonResetAllOptions;

            //simpleButtonClose
            this.simpleButtonClose.Text = Program.ProgramSystemClass.sysMessage.buttonClose;
            this.layoutControlItem36.Text = Program.ProgramSystemClass.sysMessage.buttonClose;


            //checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork
            this.checkEditHourPackagePermitDiscountEffectiveWorkLessThanExpectedWork.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackagePermitDiscountEffectiveWorkLessThanExpectedWork;

            //checkEditHourPackageNotCountNightWork
            this.checkEditHourPackageNotCountNightWork.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackageNotCountNightWork;

            //checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts
            this.checkEditHourPackageOnlyUnroundedTimeOfExtraHoursCounts.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackageOnlyUnroundedTimeOfExtraHoursCounts;

            //checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours
            this.checkedComboBoxEditHourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours;

            //checkedComboBoxEditDaysToUsePackageHours
            this.checkedComboBoxEditDaysToUsePackageHours.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackageDaysToUsePackageHours;

            //spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours
            this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Properties.Mask.SaveLiteral = false;
            this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItemHourPackageNumberOfMinutesToAccumulateForEachExtraHours.Text = Program.ProgramSystemClass.sysMessage.hourPackageNumberOfMinutesToAccumulateForEachExtraHours;
            


            //spinEditHourPackageFirstToExtraHours
            this.spinEditHourPackageFirstToExtraHours.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageFirstToExtraHours.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItemHourPackageFirstToExtraHours.Text = Program.ProgramSystemClass.sysMessage.hourPackageFirstToExtraHours;

            //spinEditHourPackageFirstToPackageHours
            this.spinEditHourPackageFirstToPackageHours.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageFirstToPackageHours.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItemHourPackageFirstToPackageHours.Text = Program.ProgramSystemClass.sysMessage.hourPackageFirstToPackageHours;

            //layoutControlItemHoursPackagePercent 
            this.layoutControlItemHoursPackagePercent.Text = Program.ProgramSystemClass.sysMessage.hourPackageHoursPackagePercent;

            //spinEditHoursPackagePercent 
            this.spinEditHoursPackagePercent.Properties.Mask.EditMask = "n2";



            //spinEditHourPackageMaxDayMinutesNegative
            this.spinEditHourPackageMaxDayMinutesNegative.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageMaxDayMinutesNegative.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItemHourPackageMaxDayMinutesNegative.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsHourPackageMaxDayMinutesNegative;

            //spinEditHourPackageMaxMonthMinutesNegative
            this.spinEditHourPackageMaxMonthMinutesNegative.Properties.Mask.EditMask = FormatStrings.reformatToHoursMinutes;
            this.spinEditHourPackageMaxMonthMinutesNegative.Properties.Mask.ShowPlaceHolders = false;
            this.layoutControlItemHourPackageMaxMonthMinutesNegative.Text = Program.ProgramSystemClass.sysMessage.showConfigsByEmpsHourPackageMaxMonthMinutesNegative;

            //checkedComboBoxEditDaysToUsePackageHoursNegative
            this.checkedComboBoxEditDaysToUsePackageHoursNegative.Properties.Caption = Program.ProgramSystemClass.sysMessage.HourPackageDaysToUsePackageHoursNegative;

            //spinEditHourPackageMaxQuarterPass
            this.spinEditHourPackageMaxQuarterPass.Properties.Mask.EditMask = "n1";
            this.layoutControlItemHourPackageMaxQuarterPass.Text = Program.ProgramSystemClass.sysMessage.HourPackageMaxQuarterPass;



            //checkEditHourPackageNeedEmployeeJustification
            this.checkEditHourPackageNeedEmployeeJustification.Properties.Caption = Program.ProgramSystemClass.sysMessage.hourPackageNeedEmployeeJustification;


            this.layoutControlItemHourPackageFirstHourPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageFirstHourPercentage;
            this.layoutControlItemHourPackageSaturdayPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageSaturdayPercentage;
            this.layoutControlItemHourPackageSundayPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageSundayPercentage;
            this.layoutControlItemHourPackageSecondHourPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageSecondHourPercentage;
            this.layoutControlItemHourPackageThirdHourPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageThirdHourPercentage;
            this.layoutControlItemHourPackageHolidayPercentage.Text = Program.ProgramSystemClass.sysMessage.hourPackageHolidayPercentage;


            this.layoutControlItemHourPackageHolidayFixedValue.Text = Program.ProgramSystemClass.sysMessage.hourPackageHolidayFixedValue;
            this.layoutControlItemHourPackageHolidayMinTimeToUseFixedValue.Text = Program.ProgramSystemClass.sysMessage.hourPackageHolidayMinTimeToUseFixedValue;

        }
        public void setFormMainReference(FormMain fm)
        {
            this.main = fm;
        }

        public override void Refresh()
        {
            this.InitializeLanguageResource();
            base.Refresh();
        }
    }
}
