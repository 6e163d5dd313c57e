namespace eTransUtil.wsETRANS {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="clsETransSoap", Namespace="http://tempuri.org/")]
    public partial class clsETrans : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public clsETrans() {
            this.Url = global::eTransUtil.Properties.Settings.Default.eTransUtil_wsETRANS_clsETrans;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DownloadFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownloadFile(clsHOSTSession objHOSTSession, string userType, string fileDirection, string fileName, long startPos, ref long chunkSize, ref bool hasMore) {
            object[] results = this.Invoke("DownloadFile", new object[] {
                        objHOSTSession,
                        userType,
                        fileDirection,
                        fileName,
                        startPos,
                        chunkSize,
                        hasMore});
            chunkSize = ((long)(results[1]));
            hasMore = ((bool)(results[2]));
            return ((byte[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="HOSTSession", Namespace="http://tempuri.org/")]
    public partial class clsHOSTSession : nsETrans.clsHOSTSession {
    }
}
