// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Common_DashTemperature
{
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDatedashboard;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnlineTemperatureElevated;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnlineTemperatureNormal;
    protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList;
}
