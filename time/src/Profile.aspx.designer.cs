public partial class Profile
{
	protected global::System.Web.UI.WebControls.Panel MainPanel;

	protected global::System.Web.UI.WebControls.Image ImageTitle;

	protected global::System.Web.UI.WebControls.Label Label28;

	protected global::System.Web.UI.UpdatePanel UpdatePanel1;

	protected global::DevExpress.Web.ASPxLabel ASPxLabelname;

	protected global::DevExpress.Web.ASPxTextBox TextBoxName;

	protected global::DevExpress.Web.ASPxLabel ASPxLabelDescription;

	protected global::DevExpress.Web.ASPxTextBox TextBoxDescription;

	protected global::DevExpress.Web.ASPxLabel ASPxLabel8;

	protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxOnlyIsData;

	protected global::DevExpress.Web.ASPxLabel ASPxLabel9;

	protected global::DevExpress.Web.ASPxTreeView ASPxTreeView1;

	protected global::DevExpress.Web.ASPxButton ASPxButtonBack;

	protected global::DevExpress.Web.ASPxButton ButtonAdd;
}
