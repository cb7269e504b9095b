public partial class Warnings_AddWarning
{
    protected Common_Loading Loading1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Panel MainPanel;
    protected global::System.Web.UI.WebControls.Panel GridPanel;
    protected global::System.Web.UI.WebControls.Image ImageTitle;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel6;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxTextBox ASPxTextBoxTitle;
    protected global::DevExpress.Web.ASPxCheckBox ASPxCheckBoxSendEmail;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEditDatePublish;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxMemo ASPxMemo1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel8;
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxCat;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel7;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::System.Web.UI.WebControls.Button btnUpload;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Label lblMessage;
}
