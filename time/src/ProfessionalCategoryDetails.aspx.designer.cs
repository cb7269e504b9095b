// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class AuxiliaryTables_ProfessionalCategoryDetails
{
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::System.Web.UI.WebControls.Label Label28;
}
