public partial class Configurations_AddDepartment
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel5;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxCode;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox2;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxCss;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxButton ButtonBack;

    protected global::DevExpress.Web.ASPxButton ButtonSave;
}
