namespace time.track
{
    public partial class EmployeesWorkHoursVh
    {
        protected global::System.Web.UI.WebControls.Label lblAccountType;
        protected global::System.Web.UI.WebControls.TextBox txtLName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;
        protected global::System.Web.UI.WebControls.TextBox txtAddress1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Panel GridPanel;
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
        protected global::DevExpress.Web.ASPxButton ASPxButtonReport;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
    }
}
