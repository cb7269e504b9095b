// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class TaskManagement_TaskManagementUnitsDetails
{
    protected global::DevExpress.Web.ASPxLabel ASPxLabelName;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::System.Web.UI.WebControls.Label Label28;
}
