// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class ReportCanteenMenuReservationPlatesCheckIn
{
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMenu;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEndDate;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditStartDate;
    protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
}
