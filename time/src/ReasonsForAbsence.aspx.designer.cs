public partial class ReasonsForAbsence
{
    protected global::System.Web.UI.WebControls.Label lblAccountType;

    protected global::System.Web.UI.WebControls.TextBox txtLName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected global::System.Web.UI.WebControls.TextBox txtAddress1;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::DevExpress.Web.ASPxButton ButtonNew;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

    protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    protected global::Export btnExport;

    public new global::MasterPage Master
    {
        get
        {
            return (global::MasterPage)base.Master;
        }
    }
}
