// Control fields the page's code uses (designer part; the markup declares the controls).
namespace time.track_portal.ImportExport
{
    public partial class DynamicsNav
    {
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel5;
        protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
        protected global::DevExpress.Web.ASPxButton ButtonCreate;
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
    }
}
