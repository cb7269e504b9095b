// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class Telework_ListPicturesTelework
{
    protected global::DevExpress.Web.ASPxRadioButtonList ASPxRadioButtonList1;
    protected global::DevExpress.Web.ASPxGridView gridList;
}
