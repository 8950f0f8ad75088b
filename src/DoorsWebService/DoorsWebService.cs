namespace Servicio_Tesa.DoorsWebService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="DoorsServicePortBinding", Namespace="http://soap.ws.ts1000.tesa.es/")]
    public class DoorsWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback doorGetAllOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public DoorsWebService() {
            this.Url = global::Servicio_Tesa.Properties.Settings.Default.Servicio_Tesa_DoorsWebService_DoorsWebService;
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
        public event doorGetAllCompletedEventHandler doorGetAllCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("wirelessResultDoorList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wirelessResultDoorList doorGetAll([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword) {
            object[] results = this.Invoke("doorGetAll", new object[] {
                        operatorName,
                        operatorPassword});
            return ((wirelessResultDoorList)(results[0]));
        }
        
        /// <remarks/>
        public void doorGetAllAsync(string operatorName, string operatorPassword) {
            this.doorGetAllAsync(operatorName, operatorPassword, null);
        }
        
        /// <remarks/>
        public void doorGetAllAsync(string operatorName, string operatorPassword, object userState) {
            if ((this.doorGetAllOperationCompleted == null)) {
                this.doorGetAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OndoorGetAllOperationCompleted);
            }
            this.InvokeAsync("doorGetAll", new object[] {
                        operatorName,
                        operatorPassword}, this.doorGetAllOperationCompleted, userState);
        }
        
        private void OndoorGetAllOperationCompleted(object arg) {
            if ((this.doorGetAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.doorGetAllCompleted(this, new doorGetAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
