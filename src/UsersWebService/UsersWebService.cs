namespace Servicio_Tesa.UsersWebService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="UsersServicePortBinding", Namespace="http://soap.ws.ts1000.tesa.es/")]
    public class UsersWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback userModifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback userGetByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback userDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback usersGetAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback userAuthenticateOperationCompleted;
        
        private System.Threading.SendOrPostCallback userGetByCardIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback userGetByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback userGetByExternalIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback userAddOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UsersWebService() {
            this.Url = global::Servicio_Tesa.Properties.Settings.Default.Servicio_Tesa_UsersWebService_UsersWebService;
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
        public event userModifyCompletedEventHandler userModifyCompleted;
        
        /// <remarks/>
        public event userGetByIdCompletedEventHandler userGetByIdCompleted;
        
        /// <remarks/>
        public event userDeleteCompletedEventHandler userDeleteCompleted;
        
        /// <remarks/>
        public event usersGetAllCompletedEventHandler usersGetAllCompleted;
        
        /// <remarks/>
        public event userAuthenticateCompletedEventHandler userAuthenticateCompleted;
        
        /// <remarks/>
        public event userGetByCardIdCompletedEventHandler userGetByCardIdCompleted;
        
        /// <remarks/>
        public event userGetByNameCompletedEventHandler userGetByNameCompleted;
        
        /// <remarks/>
        public event userGetByExternalIdCompletedEventHandler userGetByExternalIdCompleted;
        
        /// <remarks/>
        public event userAddCompletedEventHandler userAddCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult userModify([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int userId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool userIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userInfo userData) {
            object[] results = this.Invoke("userModify", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified,
                        userData});
            return ((operationResult)(results[0]));
        }
        
        /// <remarks/>
        public void userModifyAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified, userInfo userData) {
            this.userModifyAsync(operatorName, operatorPassword, userId, userIdSpecified, userData, null);
        }
        
        /// <remarks/>
        public void userModifyAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified, userInfo userData, object userState) {
            if ((this.userModifyOperationCompleted == null)) {
                this.userModifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserModifyOperationCompleted);
            }
            this.InvokeAsync("userModify", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified,
                        userData}, this.userModifyOperationCompleted, userState);
        }
        
        private void OnuserModifyOperationCompleted(object arg) {
            if ((this.userModifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userModifyCompleted(this, new userModifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUserInfoList userGetById([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userType type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, [System.Xml.Serialization.XmlElementAttribute("userId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] userId) {
            object[] results = this.Invoke("userGetById", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        userId});
            return ((operationResultUserInfoList)(results[0]));
        }
        
        /// <remarks/>
        public void userGetByIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, int[] userId) {
            this.userGetByIdAsync(operatorName, operatorPassword, type, typeSpecified, userId, null);
        }
        
        /// <remarks/>
        public void userGetByIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, int[] userId, object userState) {
            if ((this.userGetByIdOperationCompleted == null)) {
                this.userGetByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserGetByIdOperationCompleted);
            }
            this.InvokeAsync("userGetById", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        userId}, this.userGetByIdOperationCompleted, userState);
        }
        
        private void OnuserGetByIdOperationCompleted(object arg) {
            if ((this.userGetByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userGetByIdCompleted(this, new userGetByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult userDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int userId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool userIdSpecified) {
            object[] results = this.Invoke("userDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified});
            return ((operationResult)(results[0]));
        }
        
        /// <remarks/>
        public void userDeleteAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified) {
            this.userDeleteAsync(operatorName, operatorPassword, userId, userIdSpecified, null);
        }
        
        /// <remarks/>
        public void userDeleteAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified, object userState) {
            if ((this.userDeleteOperationCompleted == null)) {
                this.userDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserDeleteOperationCompleted);
            }
            this.InvokeAsync("userDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified}, this.userDeleteOperationCompleted, userState);
        }
        
        private void OnuserDeleteOperationCompleted(object arg) {
            if ((this.userDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userDeleteCompleted(this, new userDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUserInfoList usersGetAll([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword) {
            object[] results = this.Invoke("usersGetAll", new object[] {
                        operatorName,
                        operatorPassword});
            return ((operationResultUserInfoList)(results[0]));
        }
        
        /// <remarks/>
        public void usersGetAllAsync(string operatorName, string operatorPassword) {
            this.usersGetAllAsync(operatorName, operatorPassword, null);
        }
        
        /// <remarks/>
        public void usersGetAllAsync(string operatorName, string operatorPassword, object userState) {
            if ((this.usersGetAllOperationCompleted == null)) {
                this.usersGetAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnusersGetAllOperationCompleted);
            }
            this.InvokeAsync("usersGetAll", new object[] {
                        operatorName,
                        operatorPassword}, this.usersGetAllOperationCompleted, userState);
        }
        
        private void OnusersGetAllOperationCompleted(object arg) {
            if ((this.usersGetAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.usersGetAllCompleted(this, new usersGetAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userAuthorizedOperations", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wirelessResultAuthorizedOperations userAuthenticate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword) {
            object[] results = this.Invoke("userAuthenticate", new object[] {
                        operatorName,
                        operatorPassword});
            return ((wirelessResultAuthorizedOperations)(results[0]));
        }
        
        /// <remarks/>
        public void userAuthenticateAsync(string operatorName, string operatorPassword) {
            this.userAuthenticateAsync(operatorName, operatorPassword, null);
        }
        
        /// <remarks/>
        public void userAuthenticateAsync(string operatorName, string operatorPassword, object userState) {
            if ((this.userAuthenticateOperationCompleted == null)) {
                this.userAuthenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserAuthenticateOperationCompleted);
            }
            this.InvokeAsync("userAuthenticate", new object[] {
                        operatorName,
                        operatorPassword}, this.userAuthenticateOperationCompleted, userState);
        }
        
        private void OnuserAuthenticateOperationCompleted(object arg) {
            if ((this.userAuthenticateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userAuthenticateCompleted(this, new userAuthenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUserInfoList userGetByCardId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userType type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, [System.Xml.Serialization.XmlElementAttribute("cardId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] cardId) {
            object[] results = this.Invoke("userGetByCardId", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        cardId});
            return ((operationResultUserInfoList)(results[0]));
        }
        
        /// <remarks/>
        public void userGetByCardIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] cardId) {
            this.userGetByCardIdAsync(operatorName, operatorPassword, type, typeSpecified, cardId, null);
        }
        
        /// <remarks/>
        public void userGetByCardIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] cardId, object userState) {
            if ((this.userGetByCardIdOperationCompleted == null)) {
                this.userGetByCardIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserGetByCardIdOperationCompleted);
            }
            this.InvokeAsync("userGetByCardId", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        cardId}, this.userGetByCardIdOperationCompleted, userState);
        }
        
        private void OnuserGetByCardIdOperationCompleted(object arg) {
            if ((this.userGetByCardIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userGetByCardIdCompleted(this, new userGetByCardIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUserInfoList userGetByName([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userType type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, [System.Xml.Serialization.XmlElementAttribute("userName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] userName) {
            object[] results = this.Invoke("userGetByName", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        userName});
            return ((operationResultUserInfoList)(results[0]));
        }
        
        /// <remarks/>
        public void userGetByNameAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] userName) {
            this.userGetByNameAsync(operatorName, operatorPassword, type, typeSpecified, userName, null);
        }
        
        /// <remarks/>
        public void userGetByNameAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] userName, object userState) {
            if ((this.userGetByNameOperationCompleted == null)) {
                this.userGetByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserGetByNameOperationCompleted);
            }
            this.InvokeAsync("userGetByName", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        userName}, this.userGetByNameOperationCompleted, userState);
        }
        
        private void OnuserGetByNameOperationCompleted(object arg) {
            if ((this.userGetByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userGetByNameCompleted(this, new userGetByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userInfo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUserInfoList userGetByExternalId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userType type, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool typeSpecified, [System.Xml.Serialization.XmlElementAttribute("externalId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] externalId) {
            object[] results = this.Invoke("userGetByExternalId", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        externalId});
            return ((operationResultUserInfoList)(results[0]));
        }
        
        /// <remarks/>
        public void userGetByExternalIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] externalId) {
            this.userGetByExternalIdAsync(operatorName, operatorPassword, type, typeSpecified, externalId, null);
        }
        
        /// <remarks/>
        public void userGetByExternalIdAsync(string operatorName, string operatorPassword, userType type, bool typeSpecified, string[] externalId, object userState) {
            if ((this.userGetByExternalIdOperationCompleted == null)) {
                this.userGetByExternalIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserGetByExternalIdOperationCompleted);
            }
            this.InvokeAsync("userGetByExternalId", new object[] {
                        operatorName,
                        operatorPassword,
                        type,
                        typeSpecified,
                        externalId}, this.userGetByExternalIdOperationCompleted, userState);
        }
        
        private void OnuserGetByExternalIdOperationCompleted(object arg) {
            if ((this.userGetByExternalIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userGetByExternalIdCompleted(this, new userGetByExternalIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult userAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userInfo userData) {
            object[] results = this.Invoke("userAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        userData});
            return ((operationResult)(results[0]));
        }
        
        /// <remarks/>
        public void userAddAsync(string operatorName, string operatorPassword, userInfo userData) {
            this.userAddAsync(operatorName, operatorPassword, userData, null);
        }
        
        /// <remarks/>
        public void userAddAsync(string operatorName, string operatorPassword, userInfo userData, object userState) {
            if ((this.userAddOperationCompleted == null)) {
                this.userAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserAddOperationCompleted);
            }
            this.InvokeAsync("userAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        userData}, this.userAddOperationCompleted, userState);
        }
        
        private void OnuserAddOperationCompleted(object arg) {
            if ((this.userAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userAddCompleted(this, new userAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
