public partial class Configurations_AddHoliday
{
    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Image ImageTitle;

    protected global::System.Web.UI.WebControls.Label Label28;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelDate;

    protected global::DevExpress.Web.ASPxDateEdit ASPxDate;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel5;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;

    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxFilter;

    protected global::DevExpress.Web.ASPxLabel ASPxLabelIdentityTicketPlace;

    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxCity;

    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;

    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxDescription;

    protected global::DevExpress.Web.ASPxButton ButtonBack;

    protected global::DevExpress.Web.ASPxButton ButtonSave;
}
