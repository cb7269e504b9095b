// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class AuxiliaryTables_MovimentsReasons
{
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxButton ButtonNew;
    protected global::System.Web.UI.WebControls.Label Label28;
}
