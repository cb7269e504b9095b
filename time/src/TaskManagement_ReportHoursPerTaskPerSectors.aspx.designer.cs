// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class ReportTaskManagementTaskSheet
{
    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
