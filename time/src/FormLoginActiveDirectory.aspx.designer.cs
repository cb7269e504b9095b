public partial class FormLoginActiveDirectory
{
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonPT;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonEN;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonFR;
    protected global::System.Web.UI.WebControls.LinkButton LinkButtonES;
    protected global::DevExpress.Web.ASPxImage imageClient;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDomain;
    protected global::DevExpress.Web.ASPxTextBox txtBoxLogin1;
    protected global::DevExpress.Web.ASPxTextBox txtBoxPassword1;
    protected global::DevExpress.Web.ASPxButton ButtonOk;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
}
