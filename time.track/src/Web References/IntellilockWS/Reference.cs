namespace time.track.IntellilockWS {
    using System;
    using System.Data;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;

    /// <summary>
    /// Client of the licence activation web service. Its address is the setting
    /// time_track_IntellilockWS_ActivationService (Properties.Settings, overridden in time.track.exe.config).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://tempuri.org/")]
    public partial class ActivationService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ActivationService() {
            this.Url = global::time.track.Properties.Settings.Default.time_track_IntellilockWS_ActivationService;
        }

        /// <summary>
        /// Tells the service which program version runs on this hardware ID with this licence.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateCurrentVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCurrentVersion(string hardwareID, string licenceKey, string currentVersion) {
            object[] results = this.Invoke("UpdateCurrentVersion", new object[] {
                        hardwareID,
                        licenceKey,
                        currentVersion});
            return ((int)(results[0]));
        }

        /// <summary>
        /// Sends the licence file in use and its keys; the service answers with a renewed licence
        /// file, or with no bytes when there is none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentLicenceVersionWithCompareKeys", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCurrentLicenceVersionWithCompareKeys(string hardwareID, string licenceKey, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] licenceFile, System.Data.DataTable licenceKeys) {
            object[] results = this.Invoke("GetCurrentLicenceVersionWithCompareKeys", new object[] {
                        hardwareID,
                        licenceKey,
                        licenceFile,
                        licenceKeys});
            return ((byte[])(results[0]));
        }
    }
}
