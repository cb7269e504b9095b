namespace time.track.portal
{
    public partial class CanteenMenuReservation
    {
        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Image ImageTitle;

        protected global::System.Web.UI.WebControls.Label Label28;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelMenu;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMenu;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel000;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;

        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;

        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxWeek;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelEmployees;

        protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;

        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;

        protected global::System.Web.UI.WebControls.Label LabelContact;

        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;

        protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;

        protected Export btnExport;
    }
}
