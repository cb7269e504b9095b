// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class WorkFlow_AprovVac
{
    protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelYear;
    protected global::DevExpress.Web.ASPxButton ButtonLoad;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
