namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class Flow : Metadata {

        private FlowActionCall[] actionCallsField;

        private FlowApexPluginCall[] apexPluginCallsField;

        private System.Nullable<double> apiVersionField;

        private bool apiVersionFieldSpecified;

        private FlowAssignment[] assignmentsField;

        private FlowChoice[] choicesField;

        private FlowCollectionProcessor[] collectionProcessorsField;

        private FlowConstant[] constantsField;

        private FlowDecision[] decisionsField;

        private string descriptionField;

        private FlowDynamicChoiceSet[] dynamicChoiceSetsField;

        private FlowFormula[] formulasField;

        private string interviewLabelField;

        private bool isAdditionalPermissionRequiredToRunField;

        private bool isAdditionalPermissionRequiredToRunFieldSpecified;

        private bool isOverridableField;

        private bool isOverridableFieldSpecified;

        private bool isTemplateField;

        private bool isTemplateFieldSpecified;

        private string labelField;

        private FlowLoop[] loopsField;

        private FlowOrchestratedStage[] orchestratedStagesField;

        private string overriddenFlowField;

        private FlowMetadataValue[] processMetadataValuesField;

        private FlowProcessType processTypeField;

        private bool processTypeFieldSpecified;

        private FlowRecordCreate[] recordCreatesField;

        private FlowRecordDelete[] recordDeletesField;

        private FlowRecordLookup[] recordLookupsField;

        private FlowRecordRollback[] recordRollbacksField;

        private FlowRecordUpdate[] recordUpdatesField;

        private FlowRunInMode runInModeField;

        private bool runInModeFieldSpecified;

        private FlowScreen[] screensField;

        private string sourceTemplateField;

        private FlowStage[] stagesField;

        private FlowStart startField;

        private string startElementReferenceField;

        private FlowVersionStatus statusField;

        private bool statusFieldSpecified;

        private FlowStep[] stepsField;

        private FlowSubflow[] subflowsField;

        private FlowTextTemplate[] textTemplatesField;

        private FlowVariable[] variablesField;

        private FlowWait[] waitsField;

        [System.Xml.Serialization.XmlElementAttribute("actionCalls", Order=0)]
        public FlowActionCall[] actionCalls {
            get {
                return this.actionCallsField;
            }
            set {
                this.actionCallsField = value;
                this.RaisePropertyChanged("actionCalls");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("apexPluginCalls", Order=1)]
        public FlowApexPluginCall[] apexPluginCalls {
            get {
                return this.apexPluginCallsField;
            }
            set {
                this.apexPluginCallsField = value;
                this.RaisePropertyChanged("apexPluginCalls");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> apiVersion {
            get {
                return this.apiVersionField;
            }
            set {
                this.apiVersionField = value;
                this.RaisePropertyChanged("apiVersion");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apiVersionSpecified {
            get {
                return this.apiVersionFieldSpecified;
            }
            set {
                this.apiVersionFieldSpecified = value;
                this.RaisePropertyChanged("apiVersionSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("assignments", Order=3)]
        public FlowAssignment[] assignments {
            get {
                return this.assignmentsField;
            }
            set {
                this.assignmentsField = value;
                this.RaisePropertyChanged("assignments");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("choices", Order=4)]
        public FlowChoice[] choices {
            get {
                return this.choicesField;
            }
            set {
                this.choicesField = value;
                this.RaisePropertyChanged("choices");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("collectionProcessors", Order=5)]
        public FlowCollectionProcessor[] collectionProcessors {
            get {
                return this.collectionProcessorsField;
            }
            set {
                this.collectionProcessorsField = value;
                this.RaisePropertyChanged("collectionProcessors");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("constants", Order=6)]
        public FlowConstant[] constants {
            get {
                return this.constantsField;
            }
            set {
                this.constantsField = value;
                this.RaisePropertyChanged("constants");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("decisions", Order=7)]
        public FlowDecision[] decisions {
            get {
                return this.decisionsField;
            }
            set {
                this.decisionsField = value;
                this.RaisePropertyChanged("decisions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("dynamicChoiceSets", Order=9)]
        public FlowDynamicChoiceSet[] dynamicChoiceSets {
            get {
                return this.dynamicChoiceSetsField;
            }
            set {
                this.dynamicChoiceSetsField = value;
                this.RaisePropertyChanged("dynamicChoiceSets");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("formulas", Order=10)]
        public FlowFormula[] formulas {
            get {
                return this.formulasField;
            }
            set {
                this.formulasField = value;
                this.RaisePropertyChanged("formulas");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string interviewLabel {
            get {
                return this.interviewLabelField;
            }
            set {
                this.interviewLabelField = value;
                this.RaisePropertyChanged("interviewLabel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool isAdditionalPermissionRequiredToRun {
            get {
                return this.isAdditionalPermissionRequiredToRunField;
            }
            set {
                this.isAdditionalPermissionRequiredToRunField = value;
                this.RaisePropertyChanged("isAdditionalPermissionRequiredToRun");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAdditionalPermissionRequiredToRunSpecified {
            get {
                return this.isAdditionalPermissionRequiredToRunFieldSpecified;
            }
            set {
                this.isAdditionalPermissionRequiredToRunFieldSpecified = value;
                this.RaisePropertyChanged("isAdditionalPermissionRequiredToRunSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool isOverridable {
            get {
                return this.isOverridableField;
            }
            set {
                this.isOverridableField = value;
                this.RaisePropertyChanged("isOverridable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOverridableSpecified {
            get {
                return this.isOverridableFieldSpecified;
            }
            set {
                this.isOverridableFieldSpecified = value;
                this.RaisePropertyChanged("isOverridableSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool isTemplate {
            get {
                return this.isTemplateField;
            }
            set {
                this.isTemplateField = value;
                this.RaisePropertyChanged("isTemplate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTemplateSpecified {
            get {
                return this.isTemplateFieldSpecified;
            }
            set {
                this.isTemplateFieldSpecified = value;
                this.RaisePropertyChanged("isTemplateSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("loops", Order=16)]
        public FlowLoop[] loops {
            get {
                return this.loopsField;
            }
            set {
                this.loopsField = value;
                this.RaisePropertyChanged("loops");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("orchestratedStages", Order=17)]
        public FlowOrchestratedStage[] orchestratedStages {
            get {
                return this.orchestratedStagesField;
            }
            set {
                this.orchestratedStagesField = value;
                this.RaisePropertyChanged("orchestratedStages");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string overriddenFlow {
            get {
                return this.overriddenFlowField;
            }
            set {
                this.overriddenFlowField = value;
                this.RaisePropertyChanged("overriddenFlow");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("processMetadataValues", Order=19)]
        public FlowMetadataValue[] processMetadataValues {
            get {
                return this.processMetadataValuesField;
            }
            set {
                this.processMetadataValuesField = value;
                this.RaisePropertyChanged("processMetadataValues");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public FlowProcessType processType {
            get {
                return this.processTypeField;
            }
            set {
                this.processTypeField = value;
                this.RaisePropertyChanged("processType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processTypeSpecified {
            get {
                return this.processTypeFieldSpecified;
            }
            set {
                this.processTypeFieldSpecified = value;
                this.RaisePropertyChanged("processTypeSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("recordCreates", Order=21)]
        public FlowRecordCreate[] recordCreates {
            get {
                return this.recordCreatesField;
            }
            set {
                this.recordCreatesField = value;
                this.RaisePropertyChanged("recordCreates");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("recordDeletes", Order=22)]
        public FlowRecordDelete[] recordDeletes {
            get {
                return this.recordDeletesField;
            }
            set {
                this.recordDeletesField = value;
                this.RaisePropertyChanged("recordDeletes");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("recordLookups", Order=23)]
        public FlowRecordLookup[] recordLookups {
            get {
                return this.recordLookupsField;
            }
            set {
                this.recordLookupsField = value;
                this.RaisePropertyChanged("recordLookups");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("recordRollbacks", Order=24)]
        public FlowRecordRollback[] recordRollbacks {
            get {
                return this.recordRollbacksField;
            }
            set {
                this.recordRollbacksField = value;
                this.RaisePropertyChanged("recordRollbacks");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("recordUpdates", Order=25)]
        public FlowRecordUpdate[] recordUpdates {
            get {
                return this.recordUpdatesField;
            }
            set {
                this.recordUpdatesField = value;
                this.RaisePropertyChanged("recordUpdates");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public FlowRunInMode runInMode {
            get {
                return this.runInModeField;
            }
            set {
                this.runInModeField = value;
                this.RaisePropertyChanged("runInMode");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool runInModeSpecified {
            get {
                return this.runInModeFieldSpecified;
            }
            set {
                this.runInModeFieldSpecified = value;
                this.RaisePropertyChanged("runInModeSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("screens", Order=27)]
        public FlowScreen[] screens {
            get {
                return this.screensField;
            }
            set {
                this.screensField = value;
                this.RaisePropertyChanged("screens");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string sourceTemplate {
            get {
                return this.sourceTemplateField;
            }
            set {
                this.sourceTemplateField = value;
                this.RaisePropertyChanged("sourceTemplate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("stages", Order=29)]
        public FlowStage[] stages {
            get {
                return this.stagesField;
            }
            set {
                this.stagesField = value;
                this.RaisePropertyChanged("stages");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public FlowStart start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
                this.RaisePropertyChanged("start");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string startElementReference {
            get {
                return this.startElementReferenceField;
            }
            set {
                this.startElementReferenceField = value;
                this.RaisePropertyChanged("startElementReference");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public FlowVersionStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
                this.RaisePropertyChanged("statusSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("steps", Order=33)]
        public FlowStep[] steps {
            get {
                return this.stepsField;
            }
            set {
                this.stepsField = value;
                this.RaisePropertyChanged("steps");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("subflows", Order=34)]
        public FlowSubflow[] subflows {
            get {
                return this.subflowsField;
            }
            set {
                this.subflowsField = value;
                this.RaisePropertyChanged("subflows");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("textTemplates", Order=35)]
        public FlowTextTemplate[] textTemplates {
            get {
                return this.textTemplatesField;
            }
            set {
                this.textTemplatesField = value;
                this.RaisePropertyChanged("textTemplates");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("variables", Order=36)]
        public FlowVariable[] variables {
            get {
                return this.variablesField;
            }
            set {
                this.variablesField = value;
                this.RaisePropertyChanged("variables");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("waits", Order=37)]
        public FlowWait[] waits {
            get {
                return this.waitsField;
            }
            set {
                this.waitsField = value;
                this.RaisePropertyChanged("waits");
            }
        }
    }
}
