// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Schedules_AddMonthScale
{
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAvailable;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDepartamento;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox2;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBox3;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
}
