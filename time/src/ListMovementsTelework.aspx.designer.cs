// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Telework_ListMovementsTelework
{
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected global::DevExpress.Web.ASPxGridView gridList;
}
