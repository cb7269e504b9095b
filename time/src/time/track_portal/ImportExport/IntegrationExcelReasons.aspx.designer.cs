namespace time.track_portal.ImportExport {
    
    
    public partial class IntegrationExcelReasons {
        
        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        
        /// <summary>
        /// MainPanel control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel MainPanel;
        
        /// <summary>
        /// MainGridPanel control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel MainGridPanel;
        
        /// <summary>
        /// ImageTitle control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image ImageTitle;
        
        /// <summary>
        /// Label28 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label28;
        
        /// <summary>
        /// ButtonUploadDocument control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button ButtonUploadDocument;
        
        /// <summary>
        /// FileUploadDocument control.
        /// </summary>
        protected global::System.Web.UI.WebControls.FileUpload FileUploadDocument;
        
        /// <summary>
        /// Label1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// ASPxButtonExportTemplate control.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton ASPxButtonExportTemplate;

        /// <summary>
        /// ButtonImport control.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton ButtonImport;
        
        /// <summary>
        /// ASPxGridView1 control.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView ASPxGridView1;
    }
}
