// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Alerts_ExportAlertsEmails
{
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
