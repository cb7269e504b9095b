public partial class ApproveAbsencesAdmin
{
    protected System.Web.UI.WebControls.Label lblAccountType;

    protected System.Web.UI.WebControls.TextBox txtLName;

    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected System.Web.UI.WebControls.TextBox txtAddress1;

    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    protected System.Web.UI.WebControls.Panel MainPanel;

    protected System.Web.UI.WebControls.Panel GridPanel;

    protected System.Web.UI.WebControls.Image ImageTitle;

    protected System.Web.UI.WebControls.Label Label28;

    protected System.Web.UI.UpdatePanel UpdatePanel1;

    protected DevExpress.Web.ASPxLabel ASPxLabelDepartamento;

    protected DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected DevExpress.Web.ASPxButton ASPxButton2;

    protected DevExpress.Web.ASPxGridView ASPxGridView1;

    protected DevExpress.Web.ASPxGridViewExporter gridExport;

    protected System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    protected Export btnExport;

    protected DevExpress.Web.ASPxButton ASPxButtonApproveSelected;

    protected DevExpress.Web.ASPxButton ASPxButtonDeleteSelected;
}
