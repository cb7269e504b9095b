public partial class EmployeesDataAssignment
{
    protected global::System.Web.UI.WebControls.Label lblAccountType;

    protected global::System.Web.UI.WebControls.TextBox txtLName;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqLName;

    protected global::System.Web.UI.WebControls.TextBox txtAddress1;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rqAddress;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel GridPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel000;

    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxAction;

    protected global::DevExpress.Web.ASPxButton Button1;

    protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

    protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;

    protected global::Export btnExport;
}
