namespace time.track.portal
{
    public partial class CanteenPlatesCreateEdit
    {
        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Image ImageTitle;

        protected global::System.Web.UI.WebControls.Label Label28;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelName;

        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxName;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelFather;

        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

        protected global::DevExpress.Web.ASPxButton ButtonBack;

        protected global::DevExpress.Web.ASPxButton ButtonSave;
    }
}
