public partial class TaskManagementMovementsValidation
{
    protected global::System.Web.UI.WebControls.Label lblAccountType;

    protected global::System.Web.UI.WebControls.TextBox txtLName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected global::System.Web.UI.WebControls.TextBox txtAddress1;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel GridPanel;

    protected global::System.Web.UI.HtmlControls.HtmlInputHidden confirm_value;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;

    protected global::DevExpress.Web.ASPxButton ASPxButton2;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

    protected global::DevExpress.Web.ASPxGridViewExporter gridExport;

    protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    protected global::Export btnExport;

    protected global::DevExpress.Web.ASPxButton ASPxButtonApproveSelected;

    protected global::DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;

    public new global::MasterPage Master
    {
        get
        {
            return ((global::MasterPage)(base.Master));
        }
    }
}
