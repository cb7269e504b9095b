// Control fields the page's code uses (designer part; the markup declares the controls).
namespace time.track.portal
{
    public partial class Schedules_EditMonthPlane
    {
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxButton ButtonNew;
    }
}
