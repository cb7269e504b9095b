// Control fields the page's code uses (designer part; the markup declares the controls).
public partial class WorkFlow_FormNewAbsences
{
    protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMotivo;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit1;
    protected global::DevExpress.Web.ASPxDateEdit ASPxDateEdit2;
    protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel2;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel5;
    protected global::DevExpress.Web.ASPxLabel ASPxLabel7;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelBreakEnd;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelBreakStart;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelDep;
    protected global::DevExpress.Web.ASPxLabel ASPxLabelNumberDay;
    protected global::DevExpress.Web.ASPxMemo ASPxMemoJustificacao;
    protected global::DevExpress.Web.ASPxMemo ASPxMemoObservacoes;
    protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditEnd;
    protected global::DevExpress.Web.ASPxTimeEdit ASPxTimeEditStart;
    protected global::DevExpress.Web.ASPxButton ButtonBack;
    protected global::DevExpress.Web.ASPxButton ButtonSave;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.Label Label28;
    protected global::System.Web.UI.WebControls.Button btnUpload;
    protected global::DevExpress.Web.ASPxDropDownEdit ddNodes;
    protected global::System.Web.UI.WebControls.Label lblMessage;
}
