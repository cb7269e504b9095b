public partial class TaskManagement_TaskManagementSectorsValidation
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowApproved;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowAll;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
