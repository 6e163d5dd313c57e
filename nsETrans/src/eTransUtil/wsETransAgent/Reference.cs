namespace eTransUtil.wsETransAgent {
    // 
    // Dette kildekode blev auto-genereret af System.Web.Services, Version=4.8.9032.0.
    // 
    
    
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendEmail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendEmail(clsHOSTSession1 objHOSTSession, string sendTo, string fromSystem, string subject, string body) {
            object[] results = this.Invoke("SendEmail", new object[] {
                        objHOSTSession,
                        sendTo,
                        fromSystem,
                        subject,
                        body});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/sendToHost", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode sendToHost(string brkNr, string sessionId, string funka, string reqBuffer) {
            object[] results = this.Invoke("sendToHost", new object[] {
                        brkNr,
                        sessionId,
                        funka,
                        reqBuffer});
            return ((System.Xml.XmlNode)(results[0]));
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getCommandsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCommandsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public eTransAgentCommandList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eTransAgentCommandList)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getEtransAgentUpdateFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getEtransAgentUpdateFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
}
