public partial class Configurations_EditDepartment
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::DevExpress.Web.ASPxButton ButtonNew;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartments;
    protected global::DevExpress.Web.ASPxTreeList.ASPxTreeList ASPxTreeList1;
    protected global::DevExpress.Web.ASPxTreeList.TreeListCommandColumnCustomButton btnDeleteDepartment;
}
