namespace time.track_portal.Employees
{
    public partial class PanelEditTaskManagementEmployeesOrMachinesMovements
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel MainPanel;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelNumberText;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelNumber;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelNameText;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelName;

        protected global::DevExpress.Web.ASPxButton ASPxButtonNew;

        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;

        protected global::DevExpress.Web.ASPxButton ButtonSave;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMov1;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelEntry;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditEntry;

        protected global::DevExpress.Web.ASPxButton ASPxButtonDeleteEntry;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMov2;

        protected global::DevExpress.Web.ASPxLabel ASPxLabelExit;

        protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditExit;

        protected global::DevExpress.Web.ASPxButton ASPxButtonDeleteExit;
    }
}
