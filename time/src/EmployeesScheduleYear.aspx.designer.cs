public partial class EmployeesScheduleYear
{
    protected global::System.Web.UI.WebControls.Label lblAccountType;

    protected global::System.Web.UI.WebControls.TextBox txtLName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected global::System.Web.UI.WebControls.TextBox txtAddress1;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel GridPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowScheduleOnVacations;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;

    protected global::DevExpress.Web.ASPxButton ASPxButtonReport;

    protected global::System.Web.UI.WebControls.Button ButtonGerar;

    protected global::DevExpress.XtraReports.Web.ASPxWebDocumentViewer ASPxWebDocumentViewer1;
}
