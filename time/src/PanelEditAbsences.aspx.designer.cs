public partial class PanelEditAbsences
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.WebControls.Panel MainPanel;

    protected global::System.Web.UI.WebControls.Panel Panel1;

    protected global::DevExpress.Web.ASPxButton ButtonNew;

    protected global::DevExpress.Web.ASPxButton ASPxButtonJustify;

    protected global::DevExpress.Web.ASPxButton ASPxButtonRefreshProfile;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
}
