public partial class AddVacations
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelEmployees;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDateStart;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelType;

    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxType;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelNumberDays;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelCountDays;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelFaultDays;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelFaultDaysNumber;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDescription;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDateEnd;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelVacationDays;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelVacationDaysNumber;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelUsedDays;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelUsedDaysNumber;

    protected global::DevExpress.Web.ASPxButton ButtonBack;

    protected global::DevExpress.Web.ASPxButton ButtonSave;
}
