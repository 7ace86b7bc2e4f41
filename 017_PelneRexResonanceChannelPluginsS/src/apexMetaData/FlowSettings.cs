namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class FlowSettings : Metadata {
        
        private bool canDebugFlowAsAnotherUserField;
        
        private bool canDebugFlowAsAnotherUserFieldSpecified;
        
        private bool doesEnforceApexCpuTimeLimitField;
        
        private bool doesEnforceApexCpuTimeLimitFieldSpecified;
        
        private bool doesFormulaEnforceDataAccessField;
        
        private bool doesFormulaEnforceDataAccessFieldSpecified;
        
        private bool doesFormulaGenerateHtmlOutputField;
        
        private bool doesFormulaGenerateHtmlOutputFieldSpecified;
        
        private bool enableFlowBREncodedFixEnabledField;
        
        private bool enableFlowBREncodedFixEnabledFieldSpecified;
        
        private bool enableFlowCustomPropertyEditorField;
        
        private bool enableFlowCustomPropertyEditorFieldSpecified;
        
        private bool enableFlowDeployAsActiveEnabledField;
        
        private bool enableFlowDeployAsActiveEnabledFieldSpecified;
        
        private bool enableFlowFieldFilterEnabledField;
        
        private bool enableFlowFieldFilterEnabledFieldSpecified;
        
        private bool enableFlowFormulasFixEnabledField;
        
        private bool enableFlowFormulasFixEnabledFieldSpecified;
        
        private bool enableFlowInterviewSharingEnabledField;
        
        private bool enableFlowInterviewSharingEnabledFieldSpecified;
        
        private bool enableFlowNullPreviousValueFixField;
        
        private bool enableFlowNullPreviousValueFixFieldSpecified;
        
        private bool enableFlowPauseEnabledField;
        
        private bool enableFlowPauseEnabledFieldSpecified;
        
        private bool enableFlowUseApexExceptionEmailField;
        
        private bool enableFlowUseApexExceptionEmailFieldSpecified;
        
        private bool enableLightningRuntimeEnabledField;
        
        private bool enableLightningRuntimeEnabledFieldSpecified;
        
        private bool isAccessToInvokedApexRequiredField;
        
        private bool isAccessToInvokedApexRequiredFieldSpecified;
        
        private bool isApexPluginAccessModifierRespectedField;
        
        private bool isApexPluginAccessModifierRespectedFieldSpecified;
        
        private bool isEnhancedFlowListViewVisibleField;
        
        private bool isEnhancedFlowListViewVisibleFieldSpecified;
        
        private bool isFlowApexContextRetiredField;
        
        private bool isFlowApexContextRetiredFieldSpecified;
        
        private bool isManageFlowRequiredForAutomationChartsField;
        
        private bool isManageFlowRequiredForAutomationChartsFieldSpecified;
        
        private bool isTimeResumedInSameRunContextField;
        
        private bool isTimeResumedInSameRunContextFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool canDebugFlowAsAnotherUser {
            get {
                return this.canDebugFlowAsAnotherUserField;
            }
            set {
                this.canDebugFlowAsAnotherUserField = value;
                this.RaisePropertyChanged("canDebugFlowAsAnotherUser");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canDebugFlowAsAnotherUserSpecified {
            get {
                return this.canDebugFlowAsAnotherUserFieldSpecified;
            }
            set {
                this.canDebugFlowAsAnotherUserFieldSpecified = value;
                this.RaisePropertyChanged("canDebugFlowAsAnotherUserSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool doesEnforceApexCpuTimeLimit {
            get {
                return this.doesEnforceApexCpuTimeLimitField;
            }
            set {
                this.doesEnforceApexCpuTimeLimitField = value;
                this.RaisePropertyChanged("doesEnforceApexCpuTimeLimit");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesEnforceApexCpuTimeLimitSpecified {
            get {
                return this.doesEnforceApexCpuTimeLimitFieldSpecified;
            }
            set {
                this.doesEnforceApexCpuTimeLimitFieldSpecified = value;
                this.RaisePropertyChanged("doesEnforceApexCpuTimeLimitSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool doesFormulaEnforceDataAccess {
            get {
                return this.doesFormulaEnforceDataAccessField;
            }
            set {
                this.doesFormulaEnforceDataAccessField = value;
                this.RaisePropertyChanged("doesFormulaEnforceDataAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesFormulaEnforceDataAccessSpecified {
            get {
                return this.doesFormulaEnforceDataAccessFieldSpecified;
            }
            set {
                this.doesFormulaEnforceDataAccessFieldSpecified = value;
                this.RaisePropertyChanged("doesFormulaEnforceDataAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool doesFormulaGenerateHtmlOutput {
            get {
                return this.doesFormulaGenerateHtmlOutputField;
            }
            set {
                this.doesFormulaGenerateHtmlOutputField = value;
                this.RaisePropertyChanged("doesFormulaGenerateHtmlOutput");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesFormulaGenerateHtmlOutputSpecified {
            get {
                return this.doesFormulaGenerateHtmlOutputFieldSpecified;
            }
            set {
                this.doesFormulaGenerateHtmlOutputFieldSpecified = value;
                this.RaisePropertyChanged("doesFormulaGenerateHtmlOutputSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableFlowBREncodedFixEnabled {
            get {
                return this.enableFlowBREncodedFixEnabledField;
            }
            set {
                this.enableFlowBREncodedFixEnabledField = value;
                this.RaisePropertyChanged("enableFlowBREncodedFixEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowBREncodedFixEnabledSpecified {
            get {
                return this.enableFlowBREncodedFixEnabledFieldSpecified;
            }
            set {
                this.enableFlowBREncodedFixEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowBREncodedFixEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableFlowCustomPropertyEditor {
            get {
                return this.enableFlowCustomPropertyEditorField;
            }
            set {
                this.enableFlowCustomPropertyEditorField = value;
                this.RaisePropertyChanged("enableFlowCustomPropertyEditor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowCustomPropertyEditorSpecified {
            get {
                return this.enableFlowCustomPropertyEditorFieldSpecified;
            }
            set {
                this.enableFlowCustomPropertyEditorFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowCustomPropertyEditorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableFlowDeployAsActiveEnabled {
            get {
                return this.enableFlowDeployAsActiveEnabledField;
            }
            set {
                this.enableFlowDeployAsActiveEnabledField = value;
                this.RaisePropertyChanged("enableFlowDeployAsActiveEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowDeployAsActiveEnabledSpecified {
            get {
                return this.enableFlowDeployAsActiveEnabledFieldSpecified;
            }
            set {
                this.enableFlowDeployAsActiveEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowDeployAsActiveEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableFlowFieldFilterEnabled {
            get {
                return this.enableFlowFieldFilterEnabledField;
            }
            set {
                this.enableFlowFieldFilterEnabledField = value;
                this.RaisePropertyChanged("enableFlowFieldFilterEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowFieldFilterEnabledSpecified {
            get {
                return this.enableFlowFieldFilterEnabledFieldSpecified;
            }
            set {
                this.enableFlowFieldFilterEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowFieldFilterEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableFlowFormulasFixEnabled {
            get {
                return this.enableFlowFormulasFixEnabledField;
            }
            set {
                this.enableFlowFormulasFixEnabledField = value;
                this.RaisePropertyChanged("enableFlowFormulasFixEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowFormulasFixEnabledSpecified {
            get {
                return this.enableFlowFormulasFixEnabledFieldSpecified;
            }
            set {
                this.enableFlowFormulasFixEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowFormulasFixEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableFlowInterviewSharingEnabled {
            get {
                return this.enableFlowInterviewSharingEnabledField;
            }
            set {
                this.enableFlowInterviewSharingEnabledField = value;
                this.RaisePropertyChanged("enableFlowInterviewSharingEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowInterviewSharingEnabledSpecified {
            get {
                return this.enableFlowInterviewSharingEnabledFieldSpecified;
            }
            set {
                this.enableFlowInterviewSharingEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowInterviewSharingEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableFlowNullPreviousValueFix {
            get {
                return this.enableFlowNullPreviousValueFixField;
            }
            set {
                this.enableFlowNullPreviousValueFixField = value;
                this.RaisePropertyChanged("enableFlowNullPreviousValueFix");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowNullPreviousValueFixSpecified {
            get {
                return this.enableFlowNullPreviousValueFixFieldSpecified;
            }
            set {
                this.enableFlowNullPreviousValueFixFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowNullPreviousValueFixSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableFlowPauseEnabled {
            get {
                return this.enableFlowPauseEnabledField;
            }
            set {
                this.enableFlowPauseEnabledField = value;
                this.RaisePropertyChanged("enableFlowPauseEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowPauseEnabledSpecified {
            get {
                return this.enableFlowPauseEnabledFieldSpecified;
            }
            set {
                this.enableFlowPauseEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowPauseEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableFlowUseApexExceptionEmail {
            get {
                return this.enableFlowUseApexExceptionEmailField;
            }
            set {
                this.enableFlowUseApexExceptionEmailField = value;
                this.RaisePropertyChanged("enableFlowUseApexExceptionEmail");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFlowUseApexExceptionEmailSpecified {
            get {
                return this.enableFlowUseApexExceptionEmailFieldSpecified;
            }
            set {
                this.enableFlowUseApexExceptionEmailFieldSpecified = value;
                this.RaisePropertyChanged("enableFlowUseApexExceptionEmailSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableLightningRuntimeEnabled {
            get {
                return this.enableLightningRuntimeEnabledField;
            }
            set {
                this.enableLightningRuntimeEnabledField = value;
                this.RaisePropertyChanged("enableLightningRuntimeEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLightningRuntimeEnabledSpecified {
            get {
                return this.enableLightningRuntimeEnabledFieldSpecified;
            }
            set {
                this.enableLightningRuntimeEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableLightningRuntimeEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool isAccessToInvokedApexRequired {
            get {
                return this.isAccessToInvokedApexRequiredField;
            }
            set {
                this.isAccessToInvokedApexRequiredField = value;
                this.RaisePropertyChanged("isAccessToInvokedApexRequired");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAccessToInvokedApexRequiredSpecified {
            get {
                return this.isAccessToInvokedApexRequiredFieldSpecified;
            }
            set {
                this.isAccessToInvokedApexRequiredFieldSpecified = value;
                this.RaisePropertyChanged("isAccessToInvokedApexRequiredSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool isApexPluginAccessModifierRespected {
            get {
                return this.isApexPluginAccessModifierRespectedField;
            }
            set {
                this.isApexPluginAccessModifierRespectedField = value;
                this.RaisePropertyChanged("isApexPluginAccessModifierRespected");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isApexPluginAccessModifierRespectedSpecified {
            get {
                return this.isApexPluginAccessModifierRespectedFieldSpecified;
            }
            set {
                this.isApexPluginAccessModifierRespectedFieldSpecified = value;
                this.RaisePropertyChanged("isApexPluginAccessModifierRespectedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool isEnhancedFlowListViewVisible {
            get {
                return this.isEnhancedFlowListViewVisibleField;
            }
            set {
                this.isEnhancedFlowListViewVisibleField = value;
                this.RaisePropertyChanged("isEnhancedFlowListViewVisible");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnhancedFlowListViewVisibleSpecified {
            get {
                return this.isEnhancedFlowListViewVisibleFieldSpecified;
            }
            set {
                this.isEnhancedFlowListViewVisibleFieldSpecified = value;
                this.RaisePropertyChanged("isEnhancedFlowListViewVisibleSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool isFlowApexContextRetired {
            get {
                return this.isFlowApexContextRetiredField;
            }
            set {
                this.isFlowApexContextRetiredField = value;
                this.RaisePropertyChanged("isFlowApexContextRetired");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isFlowApexContextRetiredSpecified {
            get {
                return this.isFlowApexContextRetiredFieldSpecified;
            }
            set {
                this.isFlowApexContextRetiredFieldSpecified = value;
                this.RaisePropertyChanged("isFlowApexContextRetiredSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool isManageFlowRequiredForAutomationCharts {
            get {
                return this.isManageFlowRequiredForAutomationChartsField;
            }
            set {
                this.isManageFlowRequiredForAutomationChartsField = value;
                this.RaisePropertyChanged("isManageFlowRequiredForAutomationCharts");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isManageFlowRequiredForAutomationChartsSpecified {
            get {
                return this.isManageFlowRequiredForAutomationChartsFieldSpecified;
            }
            set {
                this.isManageFlowRequiredForAutomationChartsFieldSpecified = value;
                this.RaisePropertyChanged("isManageFlowRequiredForAutomationChartsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool isTimeResumedInSameRunContext {
            get {
                return this.isTimeResumedInSameRunContextField;
            }
            set {
                this.isTimeResumedInSameRunContextField = value;
                this.RaisePropertyChanged("isTimeResumedInSameRunContext");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTimeResumedInSameRunContextSpecified {
            get {
                return this.isTimeResumedInSameRunContextFieldSpecified;
            }
            set {
                this.isTimeResumedInSameRunContextFieldSpecified = value;
                this.RaisePropertyChanged("isTimeResumedInSameRunContextSpecified");
            }
        }
    }
}
