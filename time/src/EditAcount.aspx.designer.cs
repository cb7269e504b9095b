public partial class Common_EditAcount
{

    protected global::DevExpress.Web.ASPxLabel Label28;

    protected global::DevExpress.Web.ASPxLabel LabelOldPass;

    protected global::DevExpress.Web.ASPxTextBox txtOldPass;

    protected global::DevExpress.Web.ASPxLabel LabelPassword;

    protected global::DevExpress.Web.ASPxTextBox txtNewPassword1;

    protected global::DevExpress.Web.ASPxLabel Label1;

    protected global::DevExpress.Web.ASPxTextBox txtNewPassword2;

    protected global::DevExpress.Web.ASPxButton ASPxButtonSave;
}
