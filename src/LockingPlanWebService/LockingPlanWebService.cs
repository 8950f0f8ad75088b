namespace Servicio_Tesa.LockingPlanWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LockingPlanServicePortBinding", Namespace="http://soap.ws.ts1000.tesa.es/")]
    public class LockingPlanWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback timetableModifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback timetableGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback lockingPlanGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeModifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback timetableDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback changeAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatingModeAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatingModeGetOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarChangeNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback lockingPlanModifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarAddHolidaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback calendarDeleteHolidaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatingModeModifyOperationCompleted;
        
        private System.Threading.SendOrPostCallback updatingModeDeleteOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public LockingPlanWebService() {
            this.Url = global::Servicio_Tesa.Properties.Settings.Default.Servicio_Tesa_LockingPlanWebService_LockingPlanWebService;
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
        
        public event timetableModifyCompletedEventHandler timetableModifyCompleted;

        public event timetableGetCompletedEventHandler timetableGetCompleted;

        public event lockingPlanGetCompletedEventHandler lockingPlanGetCompleted;

        public event calendarDeleteCompletedEventHandler calendarDeleteCompleted;

        public event changeGetCompletedEventHandler changeGetCompleted;

        public event changeModifyCompletedEventHandler changeModifyCompleted;

        public event changeDeleteCompletedEventHandler changeDeleteCompleted;

        public event calendarGetCompletedEventHandler calendarGetCompleted;

        public event timetableDeleteCompletedEventHandler timetableDeleteCompleted;

        public event changeAddCompletedEventHandler changeAddCompleted;

        public event calendarAddCompletedEventHandler calendarAddCompleted;

        public event updatingModeAddCompletedEventHandler updatingModeAddCompleted;

        public event updatingModeGetCompletedEventHandler updatingModeGetCompleted;

        public event calendarChangeNameCompletedEventHandler calendarChangeNameCompleted;

        public event lockingPlanModifyCompletedEventHandler lockingPlanModifyCompleted;

        public event calendarAddHolidaysCompletedEventHandler calendarAddHolidaysCompleted;

        public event calendarDeleteHolidaysCompletedEventHandler calendarDeleteHolidaysCompleted;

        public event updatingModeModifyCompletedEventHandler updatingModeModifyCompleted;

        public event updatingModeDeleteCompletedEventHandler updatingModeDeleteCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult timetableModify([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] timetableInfo timetableData) {
            object[] results = this.Invoke("timetableModify", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableData});
            return ((operationResult)(results[0]));
        }
        
        public void timetableModifyAsync(string operatorName, string operatorPassword, timetableInfo timetableData) {
            this.timetableModifyAsync(operatorName, operatorPassword, timetableData, null);
        }
        
        public void timetableModifyAsync(string operatorName, string operatorPassword, timetableInfo timetableData, object userState) {
            if ((this.timetableModifyOperationCompleted == null)) {
                this.timetableModifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimetableModifyOperationCompleted);
            }
            this.InvokeAsync("timetableModify", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableData}, this.timetableModifyOperationCompleted, userState);
        }
        
        private void OntimetableModifyOperationCompleted(object arg) {
            if ((this.timetableModifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.timetableModifyCompleted(this, new timetableModifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultTimetableInfoList timetableGet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute("timetableId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] timetableId) {
            object[] results = this.Invoke("timetableGet", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableId});
            return ((operationResultTimetableInfoList)(results[0]));
        }
        
        public void timetableGetAsync(string operatorName, string operatorPassword, int[] timetableId) {
            this.timetableGetAsync(operatorName, operatorPassword, timetableId, null);
        }
        
        public void timetableGetAsync(string operatorName, string operatorPassword, int[] timetableId, object userState) {
            if ((this.timetableGetOperationCompleted == null)) {
                this.timetableGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimetableGetOperationCompleted);
            }
            this.InvokeAsync("timetableGet", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableId}, this.timetableGetOperationCompleted, userState);
        }
        
        private void OntimetableGetOperationCompleted(object arg) {
            if ((this.timetableGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.timetableGetCompleted(this, new timetableGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultLockingPlan lockingPlanGet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute("userId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] userId, [System.Xml.Serialization.XmlElementAttribute("doorId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] doorId) {
            object[] results = this.Invoke("lockingPlanGet", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        doorId});
            return ((operationResultLockingPlan)(results[0]));
        }
        
        public void lockingPlanGetAsync(string operatorName, string operatorPassword, int[] userId, int[] doorId) {
            this.lockingPlanGetAsync(operatorName, operatorPassword, userId, doorId, null);
        }
        
        public void lockingPlanGetAsync(string operatorName, string operatorPassword, int[] userId, int[] doorId, object userState) {
            if ((this.lockingPlanGetOperationCompleted == null)) {
                this.lockingPlanGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlockingPlanGetOperationCompleted);
            }
            this.InvokeAsync("lockingPlanGet", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        doorId}, this.lockingPlanGetOperationCompleted, userState);
        }
        
        private void OnlockingPlanGetOperationCompleted(object arg) {
            if ((this.lockingPlanGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lockingPlanGetCompleted(this, new lockingPlanGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult calendarDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int calendarId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool calendarIdSpecified) {
            object[] results = this.Invoke("calendarDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified});
            return ((operationResult)(results[0]));
        }
        
        public void calendarDeleteAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified) {
            this.calendarDeleteAsync(operatorName, operatorPassword, calendarId, calendarIdSpecified, null);
        }
        
        public void calendarDeleteAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, object userState) {
            if ((this.calendarDeleteOperationCompleted == null)) {
                this.calendarDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarDeleteOperationCompleted);
            }
            this.InvokeAsync("calendarDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified}, this.calendarDeleteOperationCompleted, userState);
        }
        
        private void OncalendarDeleteOperationCompleted(object arg) {
            if ((this.calendarDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarDeleteCompleted(this, new calendarDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultChangeInfoList changeGet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute("filterChangeId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] filterChangeId) {
            object[] results = this.Invoke("changeGet", new object[] {
                        operatorName,
                        operatorPassword,
                        filterChangeId});
            return ((operationResultChangeInfoList)(results[0]));
        }
        
        public void changeGetAsync(string operatorName, string operatorPassword, int[] filterChangeId) {
            this.changeGetAsync(operatorName, operatorPassword, filterChangeId, null);
        }
        
        public void changeGetAsync(string operatorName, string operatorPassword, int[] filterChangeId, object userState) {
            if ((this.changeGetOperationCompleted == null)) {
                this.changeGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeGetOperationCompleted);
            }
            this.InvokeAsync("changeGet", new object[] {
                        operatorName,
                        operatorPassword,
                        filterChangeId}, this.changeGetOperationCompleted, userState);
        }
        
        private void OnchangeGetOperationCompleted(object arg) {
            if ((this.changeGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeGetCompleted(this, new changeGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult changeModify([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int changeId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool changeIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] changeInfo changeData) {
            object[] results = this.Invoke("changeModify", new object[] {
                        operatorName,
                        operatorPassword,
                        changeId,
                        changeIdSpecified,
                        changeData});
            return ((operationResult)(results[0]));
        }
        
        public void changeModifyAsync(string operatorName, string operatorPassword, int changeId, bool changeIdSpecified, changeInfo changeData) {
            this.changeModifyAsync(operatorName, operatorPassword, changeId, changeIdSpecified, changeData, null);
        }
        
        public void changeModifyAsync(string operatorName, string operatorPassword, int changeId, bool changeIdSpecified, changeInfo changeData, object userState) {
            if ((this.changeModifyOperationCompleted == null)) {
                this.changeModifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeModifyOperationCompleted);
            }
            this.InvokeAsync("changeModify", new object[] {
                        operatorName,
                        operatorPassword,
                        changeId,
                        changeIdSpecified,
                        changeData}, this.changeModifyOperationCompleted, userState);
        }
        
        private void OnchangeModifyOperationCompleted(object arg) {
            if ((this.changeModifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeModifyCompleted(this, new changeModifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult changeDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int changeId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool changeIdSpecified) {
            object[] results = this.Invoke("changeDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        changeId,
                        changeIdSpecified});
            return ((operationResult)(results[0]));
        }
        
        public void changeDeleteAsync(string operatorName, string operatorPassword, int changeId, bool changeIdSpecified) {
            this.changeDeleteAsync(operatorName, operatorPassword, changeId, changeIdSpecified, null);
        }
        
        public void changeDeleteAsync(string operatorName, string operatorPassword, int changeId, bool changeIdSpecified, object userState) {
            if ((this.changeDeleteOperationCompleted == null)) {
                this.changeDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeDeleteOperationCompleted);
            }
            this.InvokeAsync("changeDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        changeId,
                        changeIdSpecified}, this.changeDeleteOperationCompleted, userState);
        }
        
        private void OnchangeDeleteOperationCompleted(object arg) {
            if ((this.changeDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeDeleteCompleted(this, new changeDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultCalendarInfoList calendarGet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute("calendarId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] calendarId) {
            object[] results = this.Invoke("calendarGet", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId});
            return ((operationResultCalendarInfoList)(results[0]));
        }
        
        public void calendarGetAsync(string operatorName, string operatorPassword, int[] calendarId) {
            this.calendarGetAsync(operatorName, operatorPassword, calendarId, null);
        }
        
        public void calendarGetAsync(string operatorName, string operatorPassword, int[] calendarId, object userState) {
            if ((this.calendarGetOperationCompleted == null)) {
                this.calendarGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarGetOperationCompleted);
            }
            this.InvokeAsync("calendarGet", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId}, this.calendarGetOperationCompleted, userState);
        }
        
        private void OncalendarGetOperationCompleted(object arg) {
            if ((this.calendarGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarGetCompleted(this, new calendarGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult timetableDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int timetableId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool timetableIdSpecified) {
            object[] results = this.Invoke("timetableDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableId,
                        timetableIdSpecified});
            return ((operationResult)(results[0]));
        }
        
        public void timetableDeleteAsync(string operatorName, string operatorPassword, int timetableId, bool timetableIdSpecified) {
            this.timetableDeleteAsync(operatorName, operatorPassword, timetableId, timetableIdSpecified, null);
        }
        
        public void timetableDeleteAsync(string operatorName, string operatorPassword, int timetableId, bool timetableIdSpecified, object userState) {
            if ((this.timetableDeleteOperationCompleted == null)) {
                this.timetableDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OntimetableDeleteOperationCompleted);
            }
            this.InvokeAsync("timetableDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        timetableId,
                        timetableIdSpecified}, this.timetableDeleteOperationCompleted, userState);
        }
        
        private void OntimetableDeleteOperationCompleted(object arg) {
            if ((this.timetableDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.timetableDeleteCompleted(this, new timetableDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultChangeInfo changeAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] changeInfo changeData) {
            object[] results = this.Invoke("changeAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        changeData});
            return ((operationResultChangeInfo)(results[0]));
        }
        
        public void changeAddAsync(string operatorName, string operatorPassword, changeInfo changeData) {
            this.changeAddAsync(operatorName, operatorPassword, changeData, null);
        }
        
        public void changeAddAsync(string operatorName, string operatorPassword, changeInfo changeData, object userState) {
            if ((this.changeAddOperationCompleted == null)) {
                this.changeAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchangeAddOperationCompleted);
            }
            this.InvokeAsync("changeAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        changeData}, this.changeAddOperationCompleted, userState);
        }
        
        private void OnchangeAddOperationCompleted(object arg) {
            if ((this.changeAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.changeAddCompleted(this, new changeAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultCalendarInfo calendarAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nameCalendar) {
            object[] results = this.Invoke("calendarAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        nameCalendar});
            return ((operationResultCalendarInfo)(results[0]));
        }
        
        public void calendarAddAsync(string operatorName, string operatorPassword, string nameCalendar) {
            this.calendarAddAsync(operatorName, operatorPassword, nameCalendar, null);
        }
        
        public void calendarAddAsync(string operatorName, string operatorPassword, string nameCalendar, object userState) {
            if ((this.calendarAddOperationCompleted == null)) {
                this.calendarAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarAddOperationCompleted);
            }
            this.InvokeAsync("calendarAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        nameCalendar}, this.calendarAddOperationCompleted, userState);
        }
        
        private void OncalendarAddOperationCompleted(object arg) {
            if ((this.calendarAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarAddCompleted(this, new calendarAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUpdatingModeInfo updatingModeAdd([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] updatingInfo updatingModeData) {
            object[] results = this.Invoke("updatingModeAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeData});
            return ((operationResultUpdatingModeInfo)(results[0]));
        }
        
        public void updatingModeAddAsync(string operatorName, string operatorPassword, updatingInfo updatingModeData) {
            this.updatingModeAddAsync(operatorName, operatorPassword, updatingModeData, null);
        }
        
        public void updatingModeAddAsync(string operatorName, string operatorPassword, updatingInfo updatingModeData, object userState) {
            if ((this.updatingModeAddOperationCompleted == null)) {
                this.updatingModeAddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdatingModeAddOperationCompleted);
            }
            this.InvokeAsync("updatingModeAdd", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeData}, this.updatingModeAddOperationCompleted, userState);
        }
        
        private void OnupdatingModeAddOperationCompleted(object arg) {
            if ((this.updatingModeAddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updatingModeAddCompleted(this, new updatingModeAddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResultUpdatingModeInfoList updatingModeGet([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute("updatingId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int[] updatingId) {
            object[] results = this.Invoke("updatingModeGet", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingId});
            return ((operationResultUpdatingModeInfoList)(results[0]));
        }
        
        public void updatingModeGetAsync(string operatorName, string operatorPassword, int[] updatingId) {
            this.updatingModeGetAsync(operatorName, operatorPassword, updatingId, null);
        }
        
        public void updatingModeGetAsync(string operatorName, string operatorPassword, int[] updatingId, object userState) {
            if ((this.updatingModeGetOperationCompleted == null)) {
                this.updatingModeGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdatingModeGetOperationCompleted);
            }
            this.InvokeAsync("updatingModeGet", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingId}, this.updatingModeGetOperationCompleted, userState);
        }
        
        private void OnupdatingModeGetOperationCompleted(object arg) {
            if ((this.updatingModeGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updatingModeGetCompleted(this, new updatingModeGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult calendarChangeName([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int calendarId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool calendarIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string newName) {
            object[] results = this.Invoke("calendarChangeName", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        newName});
            return ((operationResult)(results[0]));
        }
        
        public void calendarChangeNameAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string newName) {
            this.calendarChangeNameAsync(operatorName, operatorPassword, calendarId, calendarIdSpecified, newName, null);
        }
        
        public void calendarChangeNameAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string newName, object userState) {
            if ((this.calendarChangeNameOperationCompleted == null)) {
                this.calendarChangeNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarChangeNameOperationCompleted);
            }
            this.InvokeAsync("calendarChangeName", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        newName}, this.calendarChangeNameOperationCompleted, userState);
        }
        
        private void OncalendarChangeNameOperationCompleted(object arg) {
            if ((this.calendarChangeNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarChangeNameCompleted(this, new calendarChangeNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult lockingPlanModify([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int userId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool userIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int doorId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool doorIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool canOpen, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool canOpenSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int codTimetable, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool codTimetableSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool privacyOverride, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool privacyOverrideSpecified) {
            object[] results = this.Invoke("lockingPlanModify", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified,
                        doorId,
                        doorIdSpecified,
                        canOpen,
                        canOpenSpecified,
                        codTimetable,
                        codTimetableSpecified,
                        privacyOverride,
                        privacyOverrideSpecified});
            return ((operationResult)(results[0]));
        }
        
        public void lockingPlanModifyAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified, int doorId, bool doorIdSpecified, bool canOpen, bool canOpenSpecified, int codTimetable, bool codTimetableSpecified, bool privacyOverride, bool privacyOverrideSpecified) {
            this.lockingPlanModifyAsync(operatorName, operatorPassword, userId, userIdSpecified, doorId, doorIdSpecified, canOpen, canOpenSpecified, codTimetable, codTimetableSpecified, privacyOverride, privacyOverrideSpecified, null);
        }
        
        public void lockingPlanModifyAsync(string operatorName, string operatorPassword, int userId, bool userIdSpecified, int doorId, bool doorIdSpecified, bool canOpen, bool canOpenSpecified, int codTimetable, bool codTimetableSpecified, bool privacyOverride, bool privacyOverrideSpecified, object userState) {
            if ((this.lockingPlanModifyOperationCompleted == null)) {
                this.lockingPlanModifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlockingPlanModifyOperationCompleted);
            }
            this.InvokeAsync("lockingPlanModify", new object[] {
                        operatorName,
                        operatorPassword,
                        userId,
                        userIdSpecified,
                        doorId,
                        doorIdSpecified,
                        canOpen,
                        canOpenSpecified,
                        codTimetable,
                        codTimetableSpecified,
                        privacyOverride,
                        privacyOverrideSpecified}, this.lockingPlanModifyOperationCompleted, userState);
        }
        
        private void OnlockingPlanModifyOperationCompleted(object arg) {
            if ((this.lockingPlanModifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.lockingPlanModifyCompleted(this, new lockingPlanModifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult calendarAddHolidays([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int calendarId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool calendarIdSpecified, [System.Xml.Serialization.XmlElementAttribute("daysYYYY-MM-DD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string daysYYYYMMDD) {
            object[] results = this.Invoke("calendarAddHolidays", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        daysYYYYMMDD});
            return ((operationResult)(results[0]));
        }
        
        public void calendarAddHolidaysAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string daysYYYYMMDD) {
            this.calendarAddHolidaysAsync(operatorName, operatorPassword, calendarId, calendarIdSpecified, daysYYYYMMDD, null);
        }
        
        public void calendarAddHolidaysAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string daysYYYYMMDD, object userState) {
            if ((this.calendarAddHolidaysOperationCompleted == null)) {
                this.calendarAddHolidaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarAddHolidaysOperationCompleted);
            }
            this.InvokeAsync("calendarAddHolidays", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        daysYYYYMMDD}, this.calendarAddHolidaysOperationCompleted, userState);
        }
        
        private void OncalendarAddHolidaysOperationCompleted(object arg) {
            if ((this.calendarAddHolidaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarAddHolidaysCompleted(this, new calendarAddHolidaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult calendarDeleteHolidays([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int calendarId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool calendarIdSpecified, [System.Xml.Serialization.XmlElementAttribute("daysYYYY-MM-DD", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string daysYYYYMMDD) {
            object[] results = this.Invoke("calendarDeleteHolidays", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        daysYYYYMMDD});
            return ((operationResult)(results[0]));
        }
        
        public void calendarDeleteHolidaysAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string daysYYYYMMDD) {
            this.calendarDeleteHolidaysAsync(operatorName, operatorPassword, calendarId, calendarIdSpecified, daysYYYYMMDD, null);
        }
        
        public void calendarDeleteHolidaysAsync(string operatorName, string operatorPassword, int calendarId, bool calendarIdSpecified, string daysYYYYMMDD, object userState) {
            if ((this.calendarDeleteHolidaysOperationCompleted == null)) {
                this.calendarDeleteHolidaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OncalendarDeleteHolidaysOperationCompleted);
            }
            this.InvokeAsync("calendarDeleteHolidays", new object[] {
                        operatorName,
                        operatorPassword,
                        calendarId,
                        calendarIdSpecified,
                        daysYYYYMMDD}, this.calendarDeleteHolidaysOperationCompleted, userState);
        }
        
        private void OncalendarDeleteHolidaysOperationCompleted(object arg) {
            if ((this.calendarDeleteHolidaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.calendarDeleteHolidaysCompleted(this, new calendarDeleteHolidaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult updatingModeModify([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int updatingModeId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool updatingModeIdSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] updatingInfo updatingModeData) {
            object[] results = this.Invoke("updatingModeModify", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeId,
                        updatingModeIdSpecified,
                        updatingModeData});
            return ((operationResult)(results[0]));
        }
        
        public void updatingModeModifyAsync(string operatorName, string operatorPassword, int updatingModeId, bool updatingModeIdSpecified, updatingInfo updatingModeData) {
            this.updatingModeModifyAsync(operatorName, operatorPassword, updatingModeId, updatingModeIdSpecified, updatingModeData, null);
        }
        
        public void updatingModeModifyAsync(string operatorName, string operatorPassword, int updatingModeId, bool updatingModeIdSpecified, updatingInfo updatingModeData, object userState) {
            if ((this.updatingModeModifyOperationCompleted == null)) {
                this.updatingModeModifyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdatingModeModifyOperationCompleted);
            }
            this.InvokeAsync("updatingModeModify", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeId,
                        updatingModeIdSpecified,
                        updatingModeData}, this.updatingModeModifyOperationCompleted, userState);
        }
        
        private void OnupdatingModeModifyOperationCompleted(object arg) {
            if ((this.updatingModeModifyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updatingModeModifyCompleted(this, new updatingModeModifyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://soap.ws.ts1000.tesa.es/", ResponseNamespace="http://soap.ws.ts1000.tesa.es/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("operationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public operationResult updatingModeDelete([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string operatorPassword, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int updatingModeId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool updatingModeIdSpecified) {
            object[] results = this.Invoke("updatingModeDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeId,
                        updatingModeIdSpecified});
            return ((operationResult)(results[0]));
        }
        
        public void updatingModeDeleteAsync(string operatorName, string operatorPassword, int updatingModeId, bool updatingModeIdSpecified) {
            this.updatingModeDeleteAsync(operatorName, operatorPassword, updatingModeId, updatingModeIdSpecified, null);
        }
        
        public void updatingModeDeleteAsync(string operatorName, string operatorPassword, int updatingModeId, bool updatingModeIdSpecified, object userState) {
            if ((this.updatingModeDeleteOperationCompleted == null)) {
                this.updatingModeDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdatingModeDeleteOperationCompleted);
            }
            this.InvokeAsync("updatingModeDelete", new object[] {
                        operatorName,
                        operatorPassword,
                        updatingModeId,
                        updatingModeIdSpecified}, this.updatingModeDeleteOperationCompleted, userState);
        }
        
        private void OnupdatingModeDeleteOperationCompleted(object arg) {
            if ((this.updatingModeDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updatingModeDeleteCompleted(this, new updatingModeDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
