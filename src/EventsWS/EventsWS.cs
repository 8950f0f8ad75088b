namespace Servicio_Tesa.EventsWS {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EventsServicePortBinding", Namespace="http://soap.ws.ts1000.tesa.es/")]
    public class EventsWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback openingsGetAllOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public EventsWebService() {
            this.Url = global::Servicio_Tesa.Properties.Settings.Default.Servicio_Tesa_EventsWS_EventsWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event openingsGetAllCompletedEventHandler openingsGetAllCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultOpeningList openingsGetAll([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int fromId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool fromIdSpecified) {
            object[] results = this.Invoke("openingsGetAll", new object[] {
                        operatorName,
                        operatorPassword,
                        fromId,
                        fromIdSpecified});
            return ((operationResultOpeningList)(results[0]));
        }
        
        /// <remarks/>
        public void openingsGetAllAsync(string operatorName, string operatorPassword, int fromId, bool fromIdSpecified) {
            this.openingsGetAllAsync(operatorName, operatorPassword, fromId, fromIdSpecified, null);
        }
        
        /// <remarks/>
        public void openingsGetAllAsync(string operatorName, string operatorPassword, int fromId, bool fromIdSpecified, object userState) {
            if ((this.openingsGetAllOperationCompleted == null)) {
                this.openingsGetAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnopeningsGetAllOperationCompleted);
            }
            this.InvokeAsync("openingsGetAll", new object[] {
                        operatorName,
                        operatorPassword,
                        fromId,
                        fromIdSpecified}, this.openingsGetAllOperationCompleted, userState);
        }
        
        private void OnopeningsGetAllOperationCompleted(object arg) {
            if ((this.openingsGetAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.openingsGetAllCompleted(this, new openingsGetAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
}
