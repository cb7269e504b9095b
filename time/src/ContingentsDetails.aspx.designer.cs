public partial class AuxiliaryTables_ContingentsDetails {
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxLabel ASPxLabel1;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox1;
    protected DevExpress.Web.ASPxLabel ASPxLabel4;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxCalcType;
    protected DevExpress.Web.ASPxLabel ASPxLabel7;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxDaysOrHours;
    protected DevExpress.Web.ASPxLabel ASPxLabel2;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox2;
    protected DevExpress.Web.ASPxLabel ASPxLabel5;
    protected DevExpress.Web.ASPxSpinEdit ASPxSpinEditFixValue;
    protected DevExpress.Web.ASPxLabel ASPxLabel3;
    protected DevExpress.Web.ASPxTextBox ASPxTextBox3;
    protected DevExpress.Web.ASPxLabel ASPxLabel6;
    protected DevExpress.Web.ASPxComboBox ASPxComboBoxPeriod;
    protected DevExpress.Web.ASPxButton ButtonBack;
    protected DevExpress.Web.ASPxButton ButtonSave;
}
