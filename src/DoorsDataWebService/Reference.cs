namespace Servicio_Tesa.DoorsDataWebService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class doorInfo {
        
        private bool actManualField;
        
        private bool actManualFieldSpecified;
        
        private string activePinsField;
        
        private apbAreaType antiPassbackAreaField;
        
        private bool antiPassbackAreaFieldSpecified;
        
        private apbEntryType antiPassbackEntryField;
        
        private bool antiPassbackEntryFieldSpecified;
        
        private string[] assignedCommonPinsField;
        
        private string bLEversField;
        
        private bool cabinetOpenAfterHoursField;
        
        private bool cabinetOpenAfterHoursFieldSpecified;
        
        private int calendarIdField;
        
        private bool calendarIdFieldSpecified;
        
        private int changeIdField;
        
        private bool changeIdFieldSpecified;
        
        private string data1Field;
        
        private string data2Field;
        
        private string data3Field;
        
        private string data4Field;
        
        private System.DateTime dateActuField;
        
        private bool dateActuFieldSpecified;
        
        private bool deletedField;
        
        private bool deletedFieldSpecified;
        
        private int doorIdField;
        
        private bool doorIdFieldSpecified;
        
        private string doorNameField;
        
        private doorStateInfo doorStateInfoField;
        
        private doorType doorTypeField;
        
        private bool doorTypeFieldSpecified;
        
        private string doorVersionField;
        
        private string externalIdField;
        
        private string groupNameField;
        
        private bool highTrafficField;
        
        private bool highTrafficFieldSpecified;
        
        private string keyPadField;
        
        private string macAddressField;
        
        private int pcIdField;
        
        private bool pcIdFieldSpecified;
        
        private bool privacyOverPassageField;
        
        private bool privacyOverPassageFieldSpecified;
        
        private bool pushButtonField;
        
        private bool pushButtonFieldSpecified;
        
        private bool registerHandleField;
        
        private bool registerHandleFieldSpecified;
        
        private int relaySetupModeField;
        
        private bool relaySetupModeFieldSpecified;
        
        private int requiredGrantIndexField;
        
        private bool requiredGrantIndexFieldSpecified;
        
        private string requiredGrantNameField;
        
        private string rfVersionField;
        
        private roomType roomTypeField;
        
        private bool roomTypeFieldSpecified;
        
        private int upatingModeIdField;
        
        private bool upatingModeIdFieldSpecified;
        
        private bool updateRequiredField;
        
        private bool updateRequiredFieldSpecified;
        
        private int tDloField;
        
        private bool tDloFieldSpecified;
        
        private int tEscReturnField;
        
        private bool tEscReturnFieldSpecified;
        
        private int tOpenField;
        
        private bool tOpenFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool actManual {
            get {
                return this.actManualField;
            }
            set {
                this.actManualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool actManualSpecified {
            get {
                return this.actManualFieldSpecified;
            }
            set {
                this.actManualFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string activePins {
            get {
                return this.activePinsField;
            }
            set {
                this.activePinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public apbAreaType antiPassbackArea {
            get {
                return this.antiPassbackAreaField;
            }
            set {
                this.antiPassbackAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antiPassbackAreaSpecified {
            get {
                return this.antiPassbackAreaFieldSpecified;
            }
            set {
                this.antiPassbackAreaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public apbEntryType antiPassbackEntry {
            get {
                return this.antiPassbackEntryField;
            }
            set {
                this.antiPassbackEntryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool antiPassbackEntrySpecified {
            get {
                return this.antiPassbackEntryFieldSpecified;
            }
            set {
                this.antiPassbackEntryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("assignedCommonPins", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] assignedCommonPins {
            get {
                return this.assignedCommonPinsField;
            }
            set {
                this.assignedCommonPinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BLEvers {
            get {
                return this.bLEversField;
            }
            set {
                this.bLEversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cabinetOpenAfterHours {
            get {
                return this.cabinetOpenAfterHoursField;
            }
            set {
                this.cabinetOpenAfterHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cabinetOpenAfterHoursSpecified {
            get {
                return this.cabinetOpenAfterHoursFieldSpecified;
            }
            set {
                this.cabinetOpenAfterHoursFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int calendarId {
            get {
                return this.calendarIdField;
            }
            set {
                this.calendarIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calendarIdSpecified {
            get {
                return this.calendarIdFieldSpecified;
            }
            set {
                this.calendarIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int changeId {
            get {
                return this.changeIdField;
            }
            set {
                this.changeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool changeIdSpecified {
            get {
                return this.changeIdFieldSpecified;
            }
            set {
                this.changeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data1 {
            get {
                return this.data1Field;
            }
            set {
                this.data1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data2 {
            get {
                return this.data2Field;
            }
            set {
                this.data2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data3 {
            get {
                return this.data3Field;
            }
            set {
                this.data3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string data4 {
            get {
                return this.data4Field;
            }
            set {
                this.data4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dateActu {
            get {
                return this.dateActuField;
            }
            set {
                this.dateActuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateActuSpecified {
            get {
                return this.dateActuFieldSpecified;
            }
            set {
                this.dateActuFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deletedSpecified {
            get {
                return this.deletedFieldSpecified;
            }
            set {
                this.deletedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doorId {
            get {
                return this.doorIdField;
            }
            set {
                this.doorIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doorIdSpecified {
            get {
                return this.doorIdFieldSpecified;
            }
            set {
                this.doorIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doorName {
            get {
                return this.doorNameField;
            }
            set {
                this.doorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public doorStateInfo doorStateInfo {
            get {
                return this.doorStateInfoField;
            }
            set {
                this.doorStateInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public doorType doorType {
            get {
                return this.doorTypeField;
            }
            set {
                this.doorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doorTypeSpecified {
            get {
                return this.doorTypeFieldSpecified;
            }
            set {
                this.doorTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doorVersion {
            get {
                return this.doorVersionField;
            }
            set {
                this.doorVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool highTraffic {
            get {
                return this.highTrafficField;
            }
            set {
                this.highTrafficField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highTrafficSpecified {
            get {
                return this.highTrafficFieldSpecified;
            }
            set {
                this.highTrafficFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keyPad {
            get {
                return this.keyPadField;
            }
            set {
                this.keyPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string macAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pcId {
            get {
                return this.pcIdField;
            }
            set {
                this.pcIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pcIdSpecified {
            get {
                return this.pcIdFieldSpecified;
            }
            set {
                this.pcIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool privacyOverPassage {
            get {
                return this.privacyOverPassageField;
            }
            set {
                this.privacyOverPassageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacyOverPassageSpecified {
            get {
                return this.privacyOverPassageFieldSpecified;
            }
            set {
                this.privacyOverPassageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pushButton {
            get {
                return this.pushButtonField;
            }
            set {
                this.pushButtonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pushButtonSpecified {
            get {
                return this.pushButtonFieldSpecified;
            }
            set {
                this.pushButtonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool registerHandle {
            get {
                return this.registerHandleField;
            }
            set {
                this.registerHandleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool registerHandleSpecified {
            get {
                return this.registerHandleFieldSpecified;
            }
            set {
                this.registerHandleFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int relaySetupMode {
            get {
                return this.relaySetupModeField;
            }
            set {
                this.relaySetupModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool relaySetupModeSpecified {
            get {
                return this.relaySetupModeFieldSpecified;
            }
            set {
                this.relaySetupModeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int requiredGrantIndex {
            get {
                return this.requiredGrantIndexField;
            }
            set {
                this.requiredGrantIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool requiredGrantIndexSpecified {
            get {
                return this.requiredGrantIndexFieldSpecified;
            }
            set {
                this.requiredGrantIndexFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requiredGrantName {
            get {
                return this.requiredGrantNameField;
            }
            set {
                this.requiredGrantNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rfVersion {
            get {
                return this.rfVersionField;
            }
            set {
                this.rfVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public roomType roomType {
            get {
                return this.roomTypeField;
            }
            set {
                this.roomTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool roomTypeSpecified {
            get {
                return this.roomTypeFieldSpecified;
            }
            set {
                this.roomTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int upatingModeId {
            get {
                return this.upatingModeIdField;
            }
            set {
                this.upatingModeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool upatingModeIdSpecified {
            get {
                return this.upatingModeIdFieldSpecified;
            }
            set {
                this.upatingModeIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool updateRequired {
            get {
                return this.updateRequiredField;
            }
            set {
                this.updateRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool updateRequiredSpecified {
            get {
                return this.updateRequiredFieldSpecified;
            }
            set {
                this.updateRequiredFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tDlo {
            get {
                return this.tDloField;
            }
            set {
                this.tDloField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tDloSpecified {
            get {
                return this.tDloFieldSpecified;
            }
            set {
                this.tDloFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tEscReturn {
            get {
                return this.tEscReturnField;
            }
            set {
                this.tEscReturnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tEscReturnSpecified {
            get {
                return this.tEscReturnFieldSpecified;
            }
            set {
                this.tEscReturnFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tOpen {
            get {
                return this.tOpenField;
            }
            set {
                this.tOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tOpenSpecified {
            get {
                return this.tOpenFieldSpecified;
            }
            set {
                this.tOpenFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class doorStateInfo {
        
        private int batteryPercentageField;
        
        private bool batteryPercentageFieldSpecified;
        
        private batteryStatusType batteryStatusField;
        
        private bool batteryStatusFieldSpecified;
        
        private cabinetStateInfo cabinetStateField;
        
        private blockModeType modeField;
        
        private bool modeFieldSpecified;
        
        private physicalStateType physicalStateField;
        
        private bool physicalStateFieldSpecified;
        
        private bool privacyField;
        
        private bool privacyFieldSpecified;
        
        private stateType stateField;
        
        private bool stateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int batteryPercentage {
            get {
                return this.batteryPercentageField;
            }
            set {
                this.batteryPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool batteryPercentageSpecified {
            get {
                return this.batteryPercentageFieldSpecified;
            }
            set {
                this.batteryPercentageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public batteryStatusType batteryStatus {
            get {
                return this.batteryStatusField;
            }
            set {
                this.batteryStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool batteryStatusSpecified {
            get {
                return this.batteryStatusFieldSpecified;
            }
            set {
                this.batteryStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cabinetStateInfo cabinetState {
            get {
                return this.cabinetStateField;
            }
            set {
                this.cabinetStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public blockModeType mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public physicalStateType physicalState {
            get {
                return this.physicalStateField;
            }
            set {
                this.physicalStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool physicalStateSpecified {
            get {
                return this.physicalStateFieldSpecified;
            }
            set {
                this.physicalStateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool privacy {
            get {
                return this.privacyField;
            }
            set {
                this.privacyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privacySpecified {
            get {
                return this.privacyFieldSpecified;
            }
            set {
                this.privacyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public stateType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class cabinetStateInfo {
        
        private cabinetStatusType stateField;
        
        private bool stateFieldSpecified;
        
        private int userIdField;
        
        private bool userIdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cabinetStatusType state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stateSpecified {
            get {
                return this.stateFieldSpecified;
            }
            set {
                this.stateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userIdSpecified {
            get {
                return this.userIdFieldSpecified;
            }
            set {
                this.userIdFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(operationResultDoorInfoList))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class operationResult {
        
        private string errorCodeField;
        
        private string errorDetailField;
        
        private errorType errorTypeField;

        private bool errorTypeFieldSpecified;
        
        private resultType typeField;
        
        private bool typeFieldSpecified;
        
        private string warningCodeField;
        
        private warningType warningTypeField;
        
        private bool warningTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string errorDetail {
            get {
                return this.errorDetailField;
            }
            set {
                this.errorDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public errorType errorType {
            get {
                return this.errorTypeField;
            }
            set {
                this.errorTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorTypeSpecified {
            get {
                return this.errorTypeFieldSpecified;
            }
            set {
                this.errorTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public resultType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string warningCode {
            get {
                return this.warningCodeField;
            }
            set {
                this.warningCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public warningType warningType {
            get {
                return this.warningTypeField;
            }
            set {
                this.warningTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool warningTypeSpecified {
            get {
                return this.warningTypeFieldSpecified;
            }
            set {
                this.warningTypeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public partial class operationResultDoorInfoList : operationResult {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum apbAreaType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum apbEntryType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum batteryStatusType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum blockModeType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum cabinetStatusType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum doorType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum errorType {
        
        AUTHENTICATION,
        
        NOT_FOUND,
        
        INVALID_PARAMETER,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum physicalStateType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum resultType {
        
        OK,
        
        ERROR,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum roomType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum stateType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.ws.ts1000.tesa.es/")]
    public enum warningType {
    }
}
