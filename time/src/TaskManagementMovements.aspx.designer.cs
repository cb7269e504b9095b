// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class TaskManagement_TaskManagementMovements
{
    protected global::DevExpress.Web.ASPxButton ASPxButtonBack;
    protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
    protected global::DevExpress.Web.ASPxButton ASPxButtonNew;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelMonth;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelYear;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
