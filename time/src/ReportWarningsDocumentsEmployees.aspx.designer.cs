// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class ReportWarningsDocumentsEmployees
{
    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEdit1;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
