// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class SequentialScales_AddSequentialScales
{
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxAtive;
    protected global::DevExpress.Web.ASPxGridView ASPxGridViewSequentialScales;
    protected global::DevExpress.Web.ASPxSpinEdit ASPxSpinEditNumberDays;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxBreakEnd;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxBreakStart;
}
