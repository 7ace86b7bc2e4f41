namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UserEngagementSettings : Metadata
    {
        private bool canGovCloudUseAdoptionAppsField;
        
        private bool canGovCloudUseAdoptionAppsFieldSpecified;
        
        private bool doesScheduledSwitcherRunDailyField;
        
        private bool doesScheduledSwitcherRunDailyFieldSpecified;
        
        private bool enableCustomHelpGlobalSectionField;
        
        private bool enableCustomHelpGlobalSectionFieldSpecified;
        
        private bool enableHelpMenuShowFeedbackField;
        
        private bool enableHelpMenuShowFeedbackFieldSpecified;
        
        private bool enableHelpMenuShowHelpField;
        
        private bool enableHelpMenuShowHelpFieldSpecified;
        
        private bool enableHelpMenuShowNewUserField;
        
        private bool enableHelpMenuShowNewUserFieldSpecified;
        
        private bool enableHelpMenuShowSearchField;
        
        private bool enableHelpMenuShowSearchFieldSpecified;
        
        private bool enableHelpMenuShowSfdcContentField;
        
        private bool enableHelpMenuShowSfdcContentFieldSpecified;
        
        private bool enableHelpMenuShowShortcutField;
        
        private bool enableHelpMenuShowShortcutFieldSpecified;
        
        private bool enableHelpMenuShowSupportField;
        
        private bool enableHelpMenuShowSupportFieldSpecified;
        
        private bool enableHelpMenuShowTrailheadField;
        
        private bool enableHelpMenuShowTrailheadFieldSpecified;
        
        private bool enableIBILOptOutDashboardsField;
        
        private bool enableIBILOptOutDashboardsFieldSpecified;
        
        private bool enableIBILOptOutEventsField;
        
        private bool enableIBILOptOutEventsFieldSpecified;
        
        private bool enableIBILOptOutReportsField;
        
        private bool enableIBILOptOutReportsFieldSpecified;
        
        private bool enableIBILOptOutTasksField;
        
        private bool enableIBILOptOutTasksFieldSpecified;
        
        private bool enableLexToClassicFeedbackEnableField;
        
        private bool enableLexToClassicFeedbackEnableFieldSpecified;
        
        private bool enableOrchestrationInSandboxField;
        
        private bool enableOrchestrationInSandboxFieldSpecified;
        
        private bool enableOrgUserAssistEnabledField;

        private bool enableOrgUserAssistEnabledFieldSpecified;

        private bool enableScheduledSwitcherField;
        
        private bool enableScheduledSwitcherFieldSpecified;
        
        private bool enableSfdcProductFeedbackSurveyField;
        
        private bool enableSfdcProductFeedbackSurveyFieldSpecified;
        
        private bool enableShowSalesforceUserAssistField;
        
        private bool enableShowSalesforceUserAssistFieldSpecified;
        
        private bool isAutoTransitionDelayedField;
        
        private bool isAutoTransitionDelayedFieldSpecified;
        
        private bool isCrucNotificationDisabledField;
        
        private bool isCrucNotificationDisabledFieldSpecified;
        
        private bool isCustomProfileAutoTransitionDelayedField;
        
        private bool isCustomProfileAutoTransitionDelayedFieldSpecified;
        
        private bool isLEXWelcomeMatDisabledField;
        
        private bool isLEXWelcomeMatDisabledFieldSpecified;
        
        private bool isMeetTheAssistantDisabledInClassicField;
        
        private bool isMeetTheAssistantDisabledInClassicFieldSpecified;
        
        private bool isMeetTheAssistantDisabledInLightningField;
        
        private bool isMeetTheAssistantDisabledInLightningFieldSpecified;
        
        private bool isSmartNudgesDisabledField;
        
        private bool isSmartNudgesDisabledFieldSpecified;
        
        private bool optimizerAppEnabledField;

        private bool optimizerAppEnabledFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool canGovCloudUseAdoptionApps {
            get {
                return this.canGovCloudUseAdoptionAppsField;
            }
            set {
                this.canGovCloudUseAdoptionAppsField = value;
                this.RaisePropertyChanged("canGovCloudUseAdoptionApps");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool canGovCloudUseAdoptionAppsSpecified {
            get {
                return this.canGovCloudUseAdoptionAppsFieldSpecified;
            }
            set {
                this.canGovCloudUseAdoptionAppsFieldSpecified = value;
                this.RaisePropertyChanged("canGovCloudUseAdoptionAppsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool doesScheduledSwitcherRunDaily {
            get {
                return this.doesScheduledSwitcherRunDailyField;
            }
            set {
                this.doesScheduledSwitcherRunDailyField = value;
                this.RaisePropertyChanged("doesScheduledSwitcherRunDaily");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesScheduledSwitcherRunDailySpecified {
            get {
                return this.doesScheduledSwitcherRunDailyFieldSpecified;
            }
            set {
                this.doesScheduledSwitcherRunDailyFieldSpecified = value;
                this.RaisePropertyChanged("doesScheduledSwitcherRunDailySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableCustomHelpGlobalSection {
            get {
                return this.enableCustomHelpGlobalSectionField;
            }
            set {
                this.enableCustomHelpGlobalSectionField = value;
                this.RaisePropertyChanged("enableCustomHelpGlobalSection");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCustomHelpGlobalSectionSpecified {
            get {
                return this.enableCustomHelpGlobalSectionFieldSpecified;
            }
            set {
                this.enableCustomHelpGlobalSectionFieldSpecified = value;
                this.RaisePropertyChanged("enableCustomHelpGlobalSectionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableHelpMenuShowFeedback {
            get {
                return this.enableHelpMenuShowFeedbackField;
            }
            set {
                this.enableHelpMenuShowFeedbackField = value;
                this.RaisePropertyChanged("enableHelpMenuShowFeedback");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowFeedbackSpecified {
            get {
                return this.enableHelpMenuShowFeedbackFieldSpecified;
            }
            set {
                this.enableHelpMenuShowFeedbackFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowFeedbackSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableHelpMenuShowHelp {
            get {
                return this.enableHelpMenuShowHelpField;
            }
            set {
                this.enableHelpMenuShowHelpField = value;
                this.RaisePropertyChanged("enableHelpMenuShowHelp");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowHelpSpecified {
            get {
                return this.enableHelpMenuShowHelpFieldSpecified;
            }
            set {
                this.enableHelpMenuShowHelpFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowHelpSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableHelpMenuShowNewUser {
            get {
                return this.enableHelpMenuShowNewUserField;
            }
            set {
                this.enableHelpMenuShowNewUserField = value;
                this.RaisePropertyChanged("enableHelpMenuShowNewUser");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowNewUserSpecified {
            get {
                return this.enableHelpMenuShowNewUserFieldSpecified;
            }
            set {
                this.enableHelpMenuShowNewUserFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowNewUserSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableHelpMenuShowSearch {
            get {
                return this.enableHelpMenuShowSearchField;
            }
            set {
                this.enableHelpMenuShowSearchField = value;
                this.RaisePropertyChanged("enableHelpMenuShowSearch");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowSearchSpecified {
            get {
                return this.enableHelpMenuShowSearchFieldSpecified;
            }
            set {
                this.enableHelpMenuShowSearchFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowSearchSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableHelpMenuShowSfdcContent {
            get {
                return this.enableHelpMenuShowSfdcContentField;
            }
            set {
                this.enableHelpMenuShowSfdcContentField = value;
                this.RaisePropertyChanged("enableHelpMenuShowSfdcContent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowSfdcContentSpecified {
            get {
                return this.enableHelpMenuShowSfdcContentFieldSpecified;
            }
            set {
                this.enableHelpMenuShowSfdcContentFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowSfdcContentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableHelpMenuShowShortcut {
            get {
                return this.enableHelpMenuShowShortcutField;
            }
            set {
                this.enableHelpMenuShowShortcutField = value;
                this.RaisePropertyChanged("enableHelpMenuShowShortcut");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowShortcutSpecified {
            get {
                return this.enableHelpMenuShowShortcutFieldSpecified;
            }
            set {
                this.enableHelpMenuShowShortcutFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowShortcutSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableHelpMenuShowSupport {
            get {
                return this.enableHelpMenuShowSupportField;
            }
            set {
                this.enableHelpMenuShowSupportField = value;
                this.RaisePropertyChanged("enableHelpMenuShowSupport");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowSupportSpecified {
            get {
                return this.enableHelpMenuShowSupportFieldSpecified;
            }
            set {
                this.enableHelpMenuShowSupportFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowSupportSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool enableHelpMenuShowTrailhead {
            get {
                return this.enableHelpMenuShowTrailheadField;
            }
            set {
                this.enableHelpMenuShowTrailheadField = value;
                this.RaisePropertyChanged("enableHelpMenuShowTrailhead");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHelpMenuShowTrailheadSpecified {
            get {
                return this.enableHelpMenuShowTrailheadFieldSpecified;
            }
            set {
                this.enableHelpMenuShowTrailheadFieldSpecified = value;
                this.RaisePropertyChanged("enableHelpMenuShowTrailheadSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool enableIBILOptOutDashboards {
            get {
                return this.enableIBILOptOutDashboardsField;
            }
            set {
                this.enableIBILOptOutDashboardsField = value;
                this.RaisePropertyChanged("enableIBILOptOutDashboards");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableIBILOptOutDashboardsSpecified {
            get {
                return this.enableIBILOptOutDashboardsFieldSpecified;
            }
            set {
                this.enableIBILOptOutDashboardsFieldSpecified = value;
                this.RaisePropertyChanged("enableIBILOptOutDashboardsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool enableIBILOptOutEvents {
            get {
                return this.enableIBILOptOutEventsField;
            }
            set {
                this.enableIBILOptOutEventsField = value;
                this.RaisePropertyChanged("enableIBILOptOutEvents");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableIBILOptOutEventsSpecified {
            get {
                return this.enableIBILOptOutEventsFieldSpecified;
            }
            set {
                this.enableIBILOptOutEventsFieldSpecified = value;
                this.RaisePropertyChanged("enableIBILOptOutEventsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public bool enableIBILOptOutReports {
            get {
                return this.enableIBILOptOutReportsField;
            }
            set {
                this.enableIBILOptOutReportsField = value;
                this.RaisePropertyChanged("enableIBILOptOutReports");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableIBILOptOutReportsSpecified {
            get {
                return this.enableIBILOptOutReportsFieldSpecified;
            }
            set {
                this.enableIBILOptOutReportsFieldSpecified = value;
                this.RaisePropertyChanged("enableIBILOptOutReportsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool enableIBILOptOutTasks {
            get {
                return this.enableIBILOptOutTasksField;
            }
            set {
                this.enableIBILOptOutTasksField = value;
                this.RaisePropertyChanged("enableIBILOptOutTasks");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableIBILOptOutTasksSpecified {
            get {
                return this.enableIBILOptOutTasksFieldSpecified;
            }
            set {
                this.enableIBILOptOutTasksFieldSpecified = value;
                this.RaisePropertyChanged("enableIBILOptOutTasksSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool enableLexToClassicFeedbackEnable {
            get {
                return this.enableLexToClassicFeedbackEnableField;
            }
            set {
                this.enableLexToClassicFeedbackEnableField = value;
                this.RaisePropertyChanged("enableLexToClassicFeedbackEnable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLexToClassicFeedbackEnableSpecified {
            get {
                return this.enableLexToClassicFeedbackEnableFieldSpecified;
            }
            set {
                this.enableLexToClassicFeedbackEnableFieldSpecified = value;
                this.RaisePropertyChanged("enableLexToClassicFeedbackEnableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool enableOrchestrationInSandbox {
            get {
                return this.enableOrchestrationInSandboxField;
            }
            set {
                this.enableOrchestrationInSandboxField = value;
                this.RaisePropertyChanged("enableOrchestrationInSandbox");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrchestrationInSandboxSpecified {
            get {
                return this.enableOrchestrationInSandboxFieldSpecified;
            }
            set {
                this.enableOrchestrationInSandboxFieldSpecified = value;
                this.RaisePropertyChanged("enableOrchestrationInSandboxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool enableOrgUserAssistEnabled {
            get {
                return this.enableOrgUserAssistEnabledField;
            }
            set {
                this.enableOrgUserAssistEnabledField = value;
                this.RaisePropertyChanged("enableOrgUserAssistEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrgUserAssistEnabledSpecified {
            get {
                return this.enableOrgUserAssistEnabledFieldSpecified;
            }
            set {
                this.enableOrgUserAssistEnabledFieldSpecified = value;
                this.RaisePropertyChanged("enableOrgUserAssistEnabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool enableScheduledSwitcher {
            get {
                return this.enableScheduledSwitcherField;
            }
            set {
                this.enableScheduledSwitcherField = value;
                this.RaisePropertyChanged("enableScheduledSwitcher");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableScheduledSwitcherSpecified {
            get {
                return this.enableScheduledSwitcherFieldSpecified;
            }
            set {
                this.enableScheduledSwitcherFieldSpecified = value;
                this.RaisePropertyChanged("enableScheduledSwitcherSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool enableSfdcProductFeedbackSurvey {
            get {
                return this.enableSfdcProductFeedbackSurveyField;
            }
            set {
                this.enableSfdcProductFeedbackSurveyField = value;
                this.RaisePropertyChanged("enableSfdcProductFeedbackSurvey");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSfdcProductFeedbackSurveySpecified {
            get {
                return this.enableSfdcProductFeedbackSurveyFieldSpecified;
            }
            set {
                this.enableSfdcProductFeedbackSurveyFieldSpecified = value;
                this.RaisePropertyChanged("enableSfdcProductFeedbackSurveySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool enableShowSalesforceUserAssist {
            get {
                return this.enableShowSalesforceUserAssistField;
            }
            set {
                this.enableShowSalesforceUserAssistField = value;
                this.RaisePropertyChanged("enableShowSalesforceUserAssist");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableShowSalesforceUserAssistSpecified {
            get {
                return this.enableShowSalesforceUserAssistFieldSpecified;
            }
            set {
                this.enableShowSalesforceUserAssistFieldSpecified = value;
                this.RaisePropertyChanged("enableShowSalesforceUserAssistSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool isAutoTransitionDelayed {
            get {
                return this.isAutoTransitionDelayedField;
            }
            set {
                this.isAutoTransitionDelayedField = value;
                this.RaisePropertyChanged("isAutoTransitionDelayed");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isAutoTransitionDelayedSpecified {
            get {
                return this.isAutoTransitionDelayedFieldSpecified;
            }
            set {
                this.isAutoTransitionDelayedFieldSpecified = value;
                this.RaisePropertyChanged("isAutoTransitionDelayedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public bool isCrucNotificationDisabled {
            get {
                return this.isCrucNotificationDisabledField;
            }
            set {
                this.isCrucNotificationDisabledField = value;
                this.RaisePropertyChanged("isCrucNotificationDisabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCrucNotificationDisabledSpecified {
            get {
                return this.isCrucNotificationDisabledFieldSpecified;
            }
            set {
                this.isCrucNotificationDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isCrucNotificationDisabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool isCustomProfileAutoTransitionDelayed {
            get {
                return this.isCustomProfileAutoTransitionDelayedField;
            }
            set {
                this.isCustomProfileAutoTransitionDelayedField = value;
                this.RaisePropertyChanged("isCustomProfileAutoTransitionDelayed");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCustomProfileAutoTransitionDelayedSpecified {
            get {
                return this.isCustomProfileAutoTransitionDelayedFieldSpecified;
            }
            set {
                this.isCustomProfileAutoTransitionDelayedFieldSpecified = value;
                this.RaisePropertyChanged("isCustomProfileAutoTransitionDelayedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool isLEXWelcomeMatDisabled {
            get {
                return this.isLEXWelcomeMatDisabledField;
            }
            set {
                this.isLEXWelcomeMatDisabledField = value;
                this.RaisePropertyChanged("isLEXWelcomeMatDisabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isLEXWelcomeMatDisabledSpecified {
            get {
                return this.isLEXWelcomeMatDisabledFieldSpecified;
            }
            set {
                this.isLEXWelcomeMatDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isLEXWelcomeMatDisabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public bool isMeetTheAssistantDisabledInClassic {
            get {
                return this.isMeetTheAssistantDisabledInClassicField;
            }
            set {
                this.isMeetTheAssistantDisabledInClassicField = value;
                this.RaisePropertyChanged("isMeetTheAssistantDisabledInClassic");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMeetTheAssistantDisabledInClassicSpecified {
            get {
                return this.isMeetTheAssistantDisabledInClassicFieldSpecified;
            }
            set {
                this.isMeetTheAssistantDisabledInClassicFieldSpecified = value;
                this.RaisePropertyChanged("isMeetTheAssistantDisabledInClassicSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool isMeetTheAssistantDisabledInLightning {
            get {
                return this.isMeetTheAssistantDisabledInLightningField;
            }
            set {
                this.isMeetTheAssistantDisabledInLightningField = value;
                this.RaisePropertyChanged("isMeetTheAssistantDisabledInLightning");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isMeetTheAssistantDisabledInLightningSpecified {
            get {
                return this.isMeetTheAssistantDisabledInLightningFieldSpecified;
            }
            set {
                this.isMeetTheAssistantDisabledInLightningFieldSpecified = value;
                this.RaisePropertyChanged("isMeetTheAssistantDisabledInLightningSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public bool isSmartNudgesDisabled {
            get {
                return this.isSmartNudgesDisabledField;
            }
            set {
                this.isSmartNudgesDisabledField = value;
                this.RaisePropertyChanged("isSmartNudgesDisabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSmartNudgesDisabledSpecified {
            get {
                return this.isSmartNudgesDisabledFieldSpecified;
            }
            set {
                this.isSmartNudgesDisabledFieldSpecified = value;
                this.RaisePropertyChanged("isSmartNudgesDisabledSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool optimizerAppEnabled {
            get {
                return this.optimizerAppEnabledField;
            }
            set {
                this.optimizerAppEnabledField = value;
                this.RaisePropertyChanged("optimizerAppEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optimizerAppEnabledSpecified {
            get {
                return this.optimizerAppEnabledFieldSpecified;
            }
            set {
                this.optimizerAppEnabledFieldSpecified = value;
                this.RaisePropertyChanged("optimizerAppEnabledSpecified");
            }
        }
    }

}
