public partial class TaskManagementSectorsValidationEdit
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel MainGridPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelStartDate;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowApproved;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelEndDate;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowAll;

    protected global::DevExpress.Web.ASPxGridView gridExceptionList;

    protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    protected global::DevExpress.Web.ASPxButton ASPxButtonApproveSelected;

    protected global::DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;
}
