namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelAutomaticInOut
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxOnlyAddIfHaveMovements;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxSchedule;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxaddEntryExitMovements;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxaddBreakMovements;

        protected global::DevExpress.Web.ASPxButton ButtonSave;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelDaysToRepeat;

        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditDaysToRepeat;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelType;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxEditType;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelWorkHours;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxWorkHours;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelRandomTime;

        protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditRandomTime;
    }
}
