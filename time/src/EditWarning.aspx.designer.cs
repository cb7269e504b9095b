// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Warnings_EditWarning
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridViewWarnings;
    protected global::DevExpress.Web.ASPxButton ButtonNew;
}
