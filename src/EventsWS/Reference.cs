namespace Servicio_Tesa.EventsWS {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class operationResultOpeningList {
        
        private string errorCodeField;
        
        private errorType errorTypeField;
        
        private bool errorTypeFieldSpecified;
        
        private openingInfo[] openingDataField;
        
        private resultType typeField;
        
        private bool typeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType errorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorTypeSpecified {
            get {
                return this.errorTypeFieldSpecified;
            }
            set {
                this.errorTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("openingData", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public openingInfo[] openingData {
            get {
                return this.openingDataField;
            }
            set {
                this.openingDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public resultType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class openingInfo {
        
        private string cardIdField;
        
        private int doorIdField;
        
        private System.DateTime eventDateField;
        
        private int eventIdField;
        
        private eventType eventTypeField;
        
        private int userIdField;
        
        private bool userIdFieldSpecified;
        
        private string userNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doorId {
            get {
                return this.doorIdField;
            }
            set {
                this.doorIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime eventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public eventType eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userIdSpecified {
            get {
                return this.userIdFieldSpecified;
            }
            set {
                this.userIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum eventType {
        
        /// <remarks/>
        DENIAL_ANOTHER_USER_REQUIRED,
        
        /// <remarks/>
        DENIAL_ANTIPASSBACK,
        
        /// <remarks/>
        DENIAL_CABINET_IN_USE,
        
        /// <remarks/>
        DENIAL_CABINET_USER_ALREADY_LOCKED_ANOTHER,
        
        /// <remarks/>
        DENIAL_CANNOT_OPEN_BLOCKED,
        
        /// <remarks/>
        DENIAL_CARD_WITHDRAWN,
        
        /// <remarks/>
        DENIAL_CLOCK_STOPPED,
        
        /// <remarks/>
        DENIAL_COULD_NOT_ADD_USER,
        
        /// <remarks/>
        DENIAL_DOOR_EMERGENCY_CLOSE,
        
        /// <remarks/>
        DENIAL_GRANT_MISSING,
        
        /// <remarks/>
        DENIAL_KEYPAD_BLOCKED,
        
        /// <remarks/>
        DENIAL_KEY_CANCELLED,
        
        /// <remarks/>
        DENIAL_KEY_DAMAGED,
        
        /// <remarks/>
        DENIAL_KEY_EXPIRED,
        
        /// <remarks/>
        DENIAL_KEY_FORMAT_ERROR,
        
        /// <remarks/>
        DENIAL_KEY_NOT_ACTIVE,
        
        /// <remarks/>
        DENIAL_KEY_NOT_AUTHORIZED,
        
        /// <remarks/>
        DENIAL_NO_PRIVACY_OVERRIDE,
        
        /// <remarks/>
        DENIAL_OUT_OF_TIME,
        
        /// <remarks/>
        DENIAL_PIN_INVALID,
        
        /// <remarks/>
        DENIAL_THUMBTURN_DEACTIVATED,
        
        /// <remarks/>
        DENIAL_USER_NOT_ENABLED,
        
        /// <remarks/>
        DENIAL_USER_WITHDRAWN,
        
        /// <remarks/>
        DENIAL_VERY_LOW_BATTERIES,
        
        /// <remarks/>
        DOOR_LEFT_OPEN,
        
        /// <remarks/>
        INTERNAL_HANDLE,
        
        /// <remarks/>
        OPENING_ACCESS_GRANTED_CARDPIN,
        
        /// <remarks/>
        OPENING_ACCESS_GRANTED_COMMONKEYPAD,
        
        /// <remarks/>
        OPENING_ACCESS_GRANTED_DUALUSER,
        
        /// <remarks/>
        OPENING_ACCESS_GRANTED_NEWCARD,
        
        /// <remarks/>
        OPENING_ACCESS_GRANTED_PIN_CARD,
        
        /// <remarks/>
        OPENING_DOOR_OPEN_BY_PC_PP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum errorType {
        
        /// <remarks/>
        AUTHENTICATION,
        
        /// <remarks/>
        NOT_FOUND,
        
        /// <remarks/>
        INVALID_PARAMETER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum resultType {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        ERROR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void openingsGetAllCompletedEventHandler(object sender, openingsGetAllCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class openingsGetAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal openingsGetAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public operationResultOpeningList Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((operationResultOpeningList)(this.results[0]));
            }
        }
    }
}
