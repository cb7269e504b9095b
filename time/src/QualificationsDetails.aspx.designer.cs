// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class AuxiliaryTables_QualificationsDetails
{
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox2;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::System.Web.UI.WebControls.Label Label28;
}
