namespace Time_Track
{
    public partial class WorkFlow_VacationsByDepartment
    {
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel15;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxYear;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel4;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxMonth;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxPeriod;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelPeriodOption;
        protected global::DevExpress.Web.ASPxComboBox ASPxComboBoxPeriodOption;
        protected global::DevExpress.Web.ASPxButton ASPxButtonConsult;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid1;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid2;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView2;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid3;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid4;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView4;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid5;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView5;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid6;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView6;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid7;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView7;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid8;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView8;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid9;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView9;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid10;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView10;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid11;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView11;
        protected global::DevExpress.Web.ASPxLabel ASPxLabelGrid12;
        protected global::DevExpress.Web.ASPxGridView ASPxGridView12;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxLabel ASPxLabel9;
        protected global::System.Web.UI.WebControls.ImageButton ImageButtonXLS;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::DevExpress.Web.ASPxGridViewExporter ASPxGridViewExporter1;
    }
}
