// Control fields the page's code uses (designer part; the markup declares the controls).
namespace time.track.portal
{
    public partial class Schedules_ChangeWorkPlane
    {
        protected global::DevExpress.Web.ASPxButton ASPxButtonAddDaillyPlan;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxEmployee;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxNewSchedule;
        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelDate;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelEmployee;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelNewSchedule;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelOldSchedule;
        protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxOldSchedule;
        protected global::DevExpress.Web.ASPxButton ButtonBack;
        protected global::DevExpress.Web.ASPxButton ButtonSave;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::DevExpress.Web.ASPxTextBox tbIdOldSchedule;
    }
}
