public partial class AddAlarm
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelName;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxEnable;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDate;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelSecondsToPlay;
    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditSecondsToPlay;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAllDevices;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelTime;
    protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditTime;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxRepeat;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;
    protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditDaysToRepeat;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelRelay;
    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditRelay;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDevices;
    protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
}
