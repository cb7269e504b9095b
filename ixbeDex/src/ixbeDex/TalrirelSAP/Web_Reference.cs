namespace ixbeDex.TalrirelSAP {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ZWS_HR_EMPLOYEE", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
    public class ZWS_HR_EMPLOYEE : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ZhrFmUpdateAddressDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrFmUpdateBankDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrFmUpdateCommDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrFmUpdateDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrFmUpdateFiscalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrFmUpdatePersonalDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrGetHistoricOperationCompleted;
        
        private System.Threading.SendOrPostCallback ZhrGetPersonalDataOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public ZWS_HR_EMPLOYEE() {
            this.Url = global::ixbeDex.Properties.Settings.Default.ixbeDex_TalrirelSAP_ZWS_HR_EMPLOYEE;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event ZhrFmUpdateAddressDataCompletedEventHandler ZhrFmUpdateAddressDataCompleted;

        public event ZhrFmUpdateBankDataCompletedEventHandler ZhrFmUpdateBankDataCompleted;

        public event ZhrFmUpdateCommDataCompletedEventHandler ZhrFmUpdateCommDataCompleted;

        public event ZhrFmUpdateDocumentCompletedEventHandler ZhrFmUpdateDocumentCompleted;

        public event ZhrFmUpdateFiscalDataCompletedEventHandler ZhrFmUpdateFiscalDataCompleted;

        public event ZhrFmUpdatePersonalDataCompletedEventHandler ZhrFmUpdatePersonalDataCompleted;

        public event ZhrGetHistoricCompletedEventHandler ZhrGetHistoricCompleted;

        public event ZhrGetPersonalDataCompletedEventHandler ZhrGetPersonalDataCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateAddressDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdateAddressDataResponse ZhrFmUpdateAddressData([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateAddressData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdateAddressData ZhrFmUpdateAddressData1) {
            object[] results = this.Invoke("ZhrFmUpdateAddressData", new object[] {
                        ZhrFmUpdateAddressData1});
            return ((ZhrFmUpdateAddressDataResponse)(results[0]));
        }
        
        public void ZhrFmUpdateAddressDataAsync(ZhrFmUpdateAddressData ZhrFmUpdateAddressData1) {
            this.ZhrFmUpdateAddressDataAsync(ZhrFmUpdateAddressData1, null);
        }
        
        public void ZhrFmUpdateAddressDataAsync(ZhrFmUpdateAddressData ZhrFmUpdateAddressData1, object userState) {
            if ((this.ZhrFmUpdateAddressDataOperationCompleted == null)) {
                this.ZhrFmUpdateAddressDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdateAddressDataOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdateAddressData", new object[] {
                        ZhrFmUpdateAddressData1}, this.ZhrFmUpdateAddressDataOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdateAddressDataOperationCompleted(object arg) {
            if ((this.ZhrFmUpdateAddressDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdateAddressDataCompleted(this, new ZhrFmUpdateAddressDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateBankDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdateBankDataResponse ZhrFmUpdateBankData([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateBankData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdateBankData ZhrFmUpdateBankData1) {
            object[] results = this.Invoke("ZhrFmUpdateBankData", new object[] {
                        ZhrFmUpdateBankData1});
            return ((ZhrFmUpdateBankDataResponse)(results[0]));
        }
        
        public void ZhrFmUpdateBankDataAsync(ZhrFmUpdateBankData ZhrFmUpdateBankData1) {
            this.ZhrFmUpdateBankDataAsync(ZhrFmUpdateBankData1, null);
        }
        
        public void ZhrFmUpdateBankDataAsync(ZhrFmUpdateBankData ZhrFmUpdateBankData1, object userState) {
            if ((this.ZhrFmUpdateBankDataOperationCompleted == null)) {
                this.ZhrFmUpdateBankDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdateBankDataOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdateBankData", new object[] {
                        ZhrFmUpdateBankData1}, this.ZhrFmUpdateBankDataOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdateBankDataOperationCompleted(object arg) {
            if ((this.ZhrFmUpdateBankDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdateBankDataCompleted(this, new ZhrFmUpdateBankDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateCommDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdateCommDataResponse ZhrFmUpdateCommData([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateCommData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdateCommData ZhrFmUpdateCommData1) {
            object[] results = this.Invoke("ZhrFmUpdateCommData", new object[] {
                        ZhrFmUpdateCommData1});
            return ((ZhrFmUpdateCommDataResponse)(results[0]));
        }
        
        public void ZhrFmUpdateCommDataAsync(ZhrFmUpdateCommData ZhrFmUpdateCommData1) {
            this.ZhrFmUpdateCommDataAsync(ZhrFmUpdateCommData1, null);
        }
        
        public void ZhrFmUpdateCommDataAsync(ZhrFmUpdateCommData ZhrFmUpdateCommData1, object userState) {
            if ((this.ZhrFmUpdateCommDataOperationCompleted == null)) {
                this.ZhrFmUpdateCommDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdateCommDataOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdateCommData", new object[] {
                        ZhrFmUpdateCommData1}, this.ZhrFmUpdateCommDataOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdateCommDataOperationCompleted(object arg) {
            if ((this.ZhrFmUpdateCommDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdateCommDataCompleted(this, new ZhrFmUpdateCommDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateDocumentResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdateDocumentResponse ZhrFmUpdateDocument([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateDocument", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdateDocument ZhrFmUpdateDocument1) {
            object[] results = this.Invoke("ZhrFmUpdateDocument", new object[] {
                        ZhrFmUpdateDocument1});
            return ((ZhrFmUpdateDocumentResponse)(results[0]));
        }
        
        public void ZhrFmUpdateDocumentAsync(ZhrFmUpdateDocument ZhrFmUpdateDocument1) {
            this.ZhrFmUpdateDocumentAsync(ZhrFmUpdateDocument1, null);
        }
        
        public void ZhrFmUpdateDocumentAsync(ZhrFmUpdateDocument ZhrFmUpdateDocument1, object userState) {
            if ((this.ZhrFmUpdateDocumentOperationCompleted == null)) {
                this.ZhrFmUpdateDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdateDocumentOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdateDocument", new object[] {
                        ZhrFmUpdateDocument1}, this.ZhrFmUpdateDocumentOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdateDocumentOperationCompleted(object arg) {
            if ((this.ZhrFmUpdateDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdateDocumentCompleted(this, new ZhrFmUpdateDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateFiscalDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdateFiscalDataResponse ZhrFmUpdateFiscalData([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdateFiscalData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdateFiscalData ZhrFmUpdateFiscalData1) {
            object[] results = this.Invoke("ZhrFmUpdateFiscalData", new object[] {
                        ZhrFmUpdateFiscalData1});
            return ((ZhrFmUpdateFiscalDataResponse)(results[0]));
        }
        
        public void ZhrFmUpdateFiscalDataAsync(ZhrFmUpdateFiscalData ZhrFmUpdateFiscalData1) {
            this.ZhrFmUpdateFiscalDataAsync(ZhrFmUpdateFiscalData1, null);
        }
        
        public void ZhrFmUpdateFiscalDataAsync(ZhrFmUpdateFiscalData ZhrFmUpdateFiscalData1, object userState) {
            if ((this.ZhrFmUpdateFiscalDataOperationCompleted == null)) {
                this.ZhrFmUpdateFiscalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdateFiscalDataOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdateFiscalData", new object[] {
                        ZhrFmUpdateFiscalData1}, this.ZhrFmUpdateFiscalDataOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdateFiscalDataOperationCompleted(object arg) {
            if ((this.ZhrFmUpdateFiscalDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdateFiscalDataCompleted(this, new ZhrFmUpdateFiscalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdatePersonalDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrFmUpdatePersonalDataResponse ZhrFmUpdatePersonalData([System.Xml.Serialization.XmlElementAttribute("ZhrFmUpdatePersonalData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrFmUpdatePersonalData ZhrFmUpdatePersonalData1) {
            object[] results = this.Invoke("ZhrFmUpdatePersonalData", new object[] {
                        ZhrFmUpdatePersonalData1});
            return ((ZhrFmUpdatePersonalDataResponse)(results[0]));
        }
        
        public void ZhrFmUpdatePersonalDataAsync(ZhrFmUpdatePersonalData ZhrFmUpdatePersonalData1) {
            this.ZhrFmUpdatePersonalDataAsync(ZhrFmUpdatePersonalData1, null);
        }
        
        public void ZhrFmUpdatePersonalDataAsync(ZhrFmUpdatePersonalData ZhrFmUpdatePersonalData1, object userState) {
            if ((this.ZhrFmUpdatePersonalDataOperationCompleted == null)) {
                this.ZhrFmUpdatePersonalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrFmUpdatePersonalDataOperationCompleted);
            }
            this.InvokeAsync("ZhrFmUpdatePersonalData", new object[] {
                        ZhrFmUpdatePersonalData1}, this.ZhrFmUpdatePersonalDataOperationCompleted, userState);
        }
        
        private void OnZhrFmUpdatePersonalDataOperationCompleted(object arg) {
            if ((this.ZhrFmUpdatePersonalDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrFmUpdatePersonalDataCompleted(this, new ZhrFmUpdatePersonalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrGetHistoricResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrGetHistoricResponse ZhrGetHistoric([System.Xml.Serialization.XmlElementAttribute("ZhrGetHistoric", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrGetHistoric ZhrGetHistoric1) {
            object[] results = this.Invoke("ZhrGetHistoric", new object[] {
                        ZhrGetHistoric1});
            return ((ZhrGetHistoricResponse)(results[0]));
        }
        
        public void ZhrGetHistoricAsync(ZhrGetHistoric ZhrGetHistoric1) {
            this.ZhrGetHistoricAsync(ZhrGetHistoric1, null);
        }
        
        public void ZhrGetHistoricAsync(ZhrGetHistoric ZhrGetHistoric1, object userState) {
            if ((this.ZhrGetHistoricOperationCompleted == null)) {
                this.ZhrGetHistoricOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrGetHistoricOperationCompleted);
            }
            this.InvokeAsync("ZhrGetHistoric", new object[] {
                        ZhrGetHistoric1}, this.ZhrGetHistoricOperationCompleted, userState);
        }
        
        private void OnZhrGetHistoricOperationCompleted(object arg) {
            if ((this.ZhrGetHistoricCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrGetHistoricCompleted(this, new ZhrGetHistoricCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("ZhrGetPersonalDataResponse", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
        public ZhrGetPersonalDataResponse ZhrGetPersonalData([System.Xml.Serialization.XmlElementAttribute("ZhrGetPersonalData", Namespace="urn:sap-com:document:sap:soap:functions:mc-style")] ZhrGetPersonalData ZhrGetPersonalData1) {
            object[] results = this.Invoke("ZhrGetPersonalData", new object[] {
                        ZhrGetPersonalData1});
            return ((ZhrGetPersonalDataResponse)(results[0]));
        }
        
        public void ZhrGetPersonalDataAsync(ZhrGetPersonalData ZhrGetPersonalData1) {
            this.ZhrGetPersonalDataAsync(ZhrGetPersonalData1, null);
        }
        
        public void ZhrGetPersonalDataAsync(ZhrGetPersonalData ZhrGetPersonalData1, object userState) {
            if ((this.ZhrGetPersonalDataOperationCompleted == null)) {
                this.ZhrGetPersonalDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnZhrGetPersonalDataOperationCompleted);
            }
            this.InvokeAsync("ZhrGetPersonalData", new object[] {
                        ZhrGetPersonalData1}, this.ZhrGetPersonalDataOperationCompleted, userState);
        }
        
        private void OnZhrGetPersonalDataOperationCompleted(object arg) {
            if ((this.ZhrGetPersonalDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ZhrGetPersonalDataCompleted(this, new ZhrGetPersonalDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:sap-com:document:sap:soap:functions:mc-style")]
    public class ZhrFmUpdateAddressData {
        
        private string pBegdaField;
        
        private string pCom01Field;
        
        private string pCom02Field;
        
        private string pCom03Field;
        
        private string pEnddaField;
        
        private string pLand1Field;
        
        private string pLocatField;
        
        private string pName2Field;
        
        private string pNum01Field;
        
        private string pNum02Field;
        
        private string pNum03Field;
        
        private string pPernrField;
        
        private string pPstlzField;
        
        private string pStrasField;
        
        private string pTelnrField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PBegda {
            get {
                return this.pBegdaField;
            }
            set {
                this.pBegdaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PCom01 {
            get {
                return this.pCom01Field;
            }
            set {
                this.pCom01Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PCom02 {
            get {
                return this.pCom02Field;
            }
            set {
                this.pCom02Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PCom03 {
            get {
                return this.pCom03Field;
            }
            set {
                this.pCom03Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PEndda {
            get {
                return this.pEnddaField;
            }
            set {
                this.pEnddaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLand1 {
            get {
                return this.pLand1Field;
            }
            set {
                this.pLand1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PLocat {
            get {
                return this.pLocatField;
            }
            set {
                this.pLocatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PName2 {
            get {
                return this.pName2Field;
            }
            set {
                this.pName2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PNum01 {
            get {
                return this.pNum01Field;
            }
            set {
                this.pNum01Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PNum02 {
            get {
                return this.pNum02Field;
            }
            set {
                this.pNum02Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PNum03 {
            get {
                return this.pNum03Field;
            }
            set {
                this.pNum03Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PPernr {
            get {
                return this.pPernrField;
            }
            set {
                this.pPernrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PPstlz {
            get {
                return this.pPstlzField;
            }
            set {
                this.pPstlzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PStras {
            get {
                return this.pStrasField;
            }
            set {
                this.pStrasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PTelnr {
            get {
                return this.pTelnrField;
            }
            set {
                this.pTelnrField = value;
            }
        }
    }
}
