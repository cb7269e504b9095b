// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Common_Dashboard
{
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDatedashboard;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSideBar;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl newsDiv;
}
