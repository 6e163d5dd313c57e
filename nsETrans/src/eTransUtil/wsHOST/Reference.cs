namespace eTransUtil.wsHOST {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EHostSoap", Namespace="http://tempuri.org/")]
    public partial class EHost : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public EHost() {
            this.Url = global::eTransUtil.Properties.Settings.Default.eTransUtil_wsHOST_EHost;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HostRequest", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HostRequest(string reqBuffer) {
            object[] results = this.Invoke("HostRequest", new object[] {
                        reqBuffer});
            return ((string)(results[0]));
        }
    }
}
