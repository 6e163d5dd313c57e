namespace eTransAgentSrvc.wsETransAgent {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="clsETransAgentSoap", Namespace="http://tempuri.org/")]
    public partial class clsETransAgent : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public clsETransAgent() {
            this.Url = global::eTransUtil.Properties.Settings.Default.eTransUtil_wsETransAgent_clsETransAgent;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsHOSTSession Login(string username, string password) {
            object[] results = this.Invoke("Login", new object[] {
                        username,
                        password});
            return ((clsHOSTSession)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getFileList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode getFileList(clsHOSTSession objHOSTSession, string status, string p1, string p2, string p3, string p4, string p5) {
            object[] results = this.Invoke("getFileList", new object[] {
                        objHOSTSession,
                        status,
                        p1,
                        p2,
                        p3,
                        p4,
                        p5});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Download", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Download(clsHOSTSession1 objHOSTSession, string fileName, long position, ref long length, ref bool hasMoreData) {
            object[] results = this.Invoke("Download", new object[] {
                        objHOSTSession,
                        fileName,
                        position,
                        length,
                        hasMoreData});
            length = ((long)(results[1]));
            hasMoreData = ((bool)(results[2]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Upload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Upload(clsHOSTSession1 objHOSTSession, string fileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, long offset) {
            this.Invoke("Upload", new object[] {
                        objHOSTSession,
                        fileName,
                        buffer,
                        offset});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HandleInboundFile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string HandleInboundFile(clsHOSTSession1 objHOSTSession, string fileName) {
            object[] results = this.Invoke("HandleInboundFile", new object[] {
                        objHOSTSession,
                        fileName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCommands", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eTransAgentCommandList getCommands(string BRE_NR) {
            object[] results = this.Invoke("getCommands", new object[] {
                        BRE_NR});
            return ((eTransAgentCommandList)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="HOSTSession", Namespace="http://tempuri.org/")]
    public partial class clsHOSTSession : nsETrans.clsHOSTSession {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="HOSTSession1", Namespace="http://tempuri.org/")]
    public partial class clsHOSTSession1 : nsETrans.clsHOSTSession {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class eTransAgentCommandList {
        
        /// <remarks/>
        public eTransAgentCommand[] Commands;
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class eTransAgentCommand {
        
        /// <remarks/>
        public string Command;
        
        /// <remarks/>
        public string Parameter1;
        
        /// <remarks/>
        public string Parameter2;
        
        /// <remarks/>
        public string Parameter3;
    }
}
