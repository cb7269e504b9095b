namespace time.track_portal.EmployeesDataAssignment
{
    public partial class PanelLeaders
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelLeader;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxEditLeader;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelLevel;
        protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditLeaders;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelTipoAprov;
        protected global::DevExpress.Web.ASPxDropDownEdit ASPxDropDownEditTypeOfLevel;
        protected global::DevExpress.Web.ASPxButton ButtonSave;
    }
}
