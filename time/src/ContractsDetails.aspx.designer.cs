public partial class AuxiliaryTables_ContractsDetails
{
	protected global::System.Web.UI.WebControls.Panel MainPanel;
	protected global::System.Web.UI.WebControls.Image ImageTitle;
	protected global::System.Web.UI.WebControls.Label Label28;
	protected global::System.Web.UI.UpdatePanel UpdatePanel1;
	protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
	protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;
	protected global::DevExpress.Web.ASPxButton ButtonBack;
	protected global::DevExpress.Web.ASPxButton ButtonSave;
}
