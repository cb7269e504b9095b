namespace time.track_portal.Employees
{
    public partial class PanelAddMovimentsMultipleEmployees
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;

        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

        protected global::DevExpress.Web.ASPxButton ButtonSave;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelDateText;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelType1;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxType1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelMovimentsReasons;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMovimentsReasons;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelTime1;

        protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEdit1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelWorkCode;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxWorkCode;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelJustification1;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxJustification1;

        protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxApproved;
    }
}
