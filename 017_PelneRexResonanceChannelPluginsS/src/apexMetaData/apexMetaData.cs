using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OrderManagementSettings : Metadata
    {

        private bool enableB2CIntegrationField;

        private bool enableB2CIntegrationFieldSpecified;

        private bool enableB2CSelfServiceField;

        private bool enableB2CSelfServiceFieldSpecified;

        private bool enableDuplicateManagementField;

        private bool enableDuplicateManagementFieldSpecified;

        private bool enableOMAutomationField;

        private bool enableOMAutomationFieldSpecified;

        private bool enableOrderManagementField;

        private bool enableOrderManagementFieldSpecified;

        private bool enablePersonAccountsForShoppersField;

        private bool enablePersonAccountsForShoppersFieldSpecified;

        private bool initOMAutomationField;

        private bool initOMAutomationFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableB2CIntegration
        {
            get
            {
                return this.enableB2CIntegrationField;
            }
            set
            {
                this.enableB2CIntegrationField = value;
                this.RaisePropertyChanged("enableB2CIntegration");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableB2CIntegrationSpecified
        {
            get
            {
                return this.enableB2CIntegrationFieldSpecified;
            }
            set
            {
                this.enableB2CIntegrationFieldSpecified = value;
                this.RaisePropertyChanged("enableB2CIntegrationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool enableB2CSelfService
        {
            get
            {
                return this.enableB2CSelfServiceField;
            }
            set
            {
                this.enableB2CSelfServiceField = value;
                this.RaisePropertyChanged("enableB2CSelfService");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableB2CSelfServiceSpecified
        {
            get
            {
                return this.enableB2CSelfServiceFieldSpecified;
            }
            set
            {
                this.enableB2CSelfServiceFieldSpecified = value;
                this.RaisePropertyChanged("enableB2CSelfServiceSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool enableDuplicateManagement
        {
            get
            {
                return this.enableDuplicateManagementField;
            }
            set
            {
                this.enableDuplicateManagementField = value;
                this.RaisePropertyChanged("enableDuplicateManagement");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDuplicateManagementSpecified
        {
            get
            {
                return this.enableDuplicateManagementFieldSpecified;
            }
            set
            {
                this.enableDuplicateManagementFieldSpecified = value;
                this.RaisePropertyChanged("enableDuplicateManagementSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool enableOMAutomation
        {
            get
            {
                return this.enableOMAutomationField;
            }
            set
            {
                this.enableOMAutomationField = value;
                this.RaisePropertyChanged("enableOMAutomation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOMAutomationSpecified
        {
            get
            {
                return this.enableOMAutomationFieldSpecified;
            }
            set
            {
                this.enableOMAutomationFieldSpecified = value;
                this.RaisePropertyChanged("enableOMAutomationSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool enableOrderManagement
        {
            get
            {
                return this.enableOrderManagementField;
            }
            set
            {
                this.enableOrderManagementField = value;
                this.RaisePropertyChanged("enableOrderManagement");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOrderManagementSpecified
        {
            get
            {
                return this.enableOrderManagementFieldSpecified;
            }
            set
            {
                this.enableOrderManagementFieldSpecified = value;
                this.RaisePropertyChanged("enableOrderManagementSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool enablePersonAccountsForShoppers
        {
            get
            {
                return this.enablePersonAccountsForShoppersField;
            }
            set
            {
                this.enablePersonAccountsForShoppersField = value;
                this.RaisePropertyChanged("enablePersonAccountsForShoppers");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePersonAccountsForShoppersSpecified
        {
            get
            {
                return this.enablePersonAccountsForShoppersFieldSpecified;
            }
            set
            {
                this.enablePersonAccountsForShoppersFieldSpecified = value;
                this.RaisePropertyChanged("enablePersonAccountsForShoppersSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public bool initOMAutomation
        {
            get
            {
                return this.initOMAutomationField;
            }
            set
            {
                this.initOMAutomationField = value;
                this.RaisePropertyChanged("initOMAutomation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool initOMAutomationSpecified
        {
            get
            {
                return this.initOMAutomationFieldSpecified;
            }
            set
            {
                this.initOMAutomationFieldSpecified = value;
                this.RaisePropertyChanged("initOMAutomationSpecified");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OrchestrationContext : Metadata
    {

        private OrchestrationContextDataset[] datasetsField;

        private string descriptionField;

        private OrchestrationContextEvent[] eventsField;

        private string imageFileField;

        private int imageScaleField;

        private string masterLabelField;

        private string runtimeTypeField;

        private string salesforceObjectField;

        private string salesforceObjectPrimaryKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datasets", Order = 0)]
        public OrchestrationContextDataset[] datasets
        {
            get
            {
                return this.datasetsField;
            }
            set
            {
                this.datasetsField = value;
                this.RaisePropertyChanged("datasets");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("events", Order = 2)]
        public OrchestrationContextEvent[] events
        {
            get
            {
                return this.eventsField;
            }
            set
            {
                this.eventsField = value;
                this.RaisePropertyChanged("events");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string imageFile
        {
            get
            {
                return this.imageFileField;
            }
            set
            {
                this.imageFileField = value;
                this.RaisePropertyChanged("imageFile");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public int imageScale
        {
            get
            {
                return this.imageScaleField;
            }
            set
            {
                this.imageScaleField = value;
                this.RaisePropertyChanged("imageScale");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string masterLabel
        {
            get
            {
                return this.masterLabelField;
            }
            set
            {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string runtimeType
        {
            get
            {
                return this.runtimeTypeField;
            }
            set
            {
                this.runtimeTypeField = value;
                this.RaisePropertyChanged("runtimeType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string salesforceObject
        {
            get
            {
                return this.salesforceObjectField;
            }
            set
            {
                this.salesforceObjectField = value;
                this.RaisePropertyChanged("salesforceObject");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string salesforceObjectPrimaryKey
        {
            get
            {
                return this.salesforceObjectPrimaryKeyField;
            }
            set
            {
                this.salesforceObjectPrimaryKeyField = value;
                this.RaisePropertyChanged("salesforceObjectPrimaryKey");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OrchestrationContextDataset : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string datasetTypeField;

        private string orchestrationDatasetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string datasetType
        {
            get
            {
                return this.datasetTypeField;
            }
            set
            {
                this.datasetTypeField = value;
                this.RaisePropertyChanged("datasetType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string orchestrationDataset
        {
            get
            {
                return this.orchestrationDatasetField;
            }
            set
            {
                this.orchestrationDatasetField = value;
                this.RaisePropertyChanged("orchestrationDataset");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OrchestrationContextEvent : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string eventTypeField;

        private string orchestrationEventField;

        private string platformEventField;

        private string platformEventPrimaryKeyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string eventType
        {
            get
            {
                return this.eventTypeField;
            }
            set
            {
                this.eventTypeField = value;
                this.RaisePropertyChanged("eventType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string orchestrationEvent
        {
            get
            {
                return this.orchestrationEventField;
            }
            set
            {
                this.orchestrationEventField = value;
                this.RaisePropertyChanged("orchestrationEvent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string platformEvent
        {
            get
            {
                return this.platformEventField;
            }
            set
            {
                this.platformEventField = value;
                this.RaisePropertyChanged("platformEvent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string platformEventPrimaryKey
        {
            get
            {
                return this.platformEventPrimaryKeyField;
            }
            set
            {
                this.platformEventPrimaryKeyField = value;
                this.RaisePropertyChanged("platformEventPrimaryKey");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OpportunitySettings : Metadata
    {

        private bool autoActivateNewRemindersField;

        private bool autoActivateNewRemindersFieldSpecified;

        private bool customizableProductSchedulesEnabledField;

        private bool customizableProductSchedulesEnabledFieldSpecified;

        private bool doesEnforceStandardOpportunitySaveLogicField;

        private bool doesEnforceStandardOpportunitySaveLogicFieldSpecified;

        private bool enableExpandedPipelineInspectionSetupField;

        private bool enableExpandedPipelineInspectionSetupFieldSpecified;

        private bool enableFindSimilarOpportunitiesField;

        private bool enableFindSimilarOpportunitiesFieldSpecified;

        private bool enableOpportunityFieldHistoryTrackingField;

        private bool enableOpportunityFieldHistoryTrackingFieldSpecified;

        private bool enableOpportunityInsightsInMobileField;

        private bool enableOpportunityInsightsInMobileFieldSpecified;

        private bool enableOpportunityTeamField;

        private bool enableOpportunityTeamFieldSpecified;

        private bool enablePipelineInspectionField;

        private bool enablePipelineInspectionFieldSpecified;

        private bool enableUpdateRemindersField;

        private bool enableUpdateRemindersFieldSpecified;

        private FindSimilarOppFilter findSimilarOppFilterField;

        private bool oppAmountDealMotionEnabledField;

        private bool oppAmountDealMotionEnabledFieldSpecified;

        private bool oppCloseDateDealMotionEnabledField;

        private bool oppCloseDateDealMotionEnabledFieldSpecified;

        private bool promptToAddProductsField;

        private bool promptToAddProductsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool autoActivateNewReminders
        {
            get
            {
                return this.autoActivateNewRemindersField;
            }
            set
            {
                this.autoActivateNewRemindersField = value;
                this.RaisePropertyChanged("autoActivateNewReminders");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool autoActivateNewRemindersSpecified
        {
            get
            {
                return this.autoActivateNewRemindersFieldSpecified;
            }
            set
            {
                this.autoActivateNewRemindersFieldSpecified = value;
                this.RaisePropertyChanged("autoActivateNewRemindersSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool customizableProductSchedulesEnabled
        {
            get
            {
                return this.customizableProductSchedulesEnabledField;
            }
            set
            {
                this.customizableProductSchedulesEnabledField = value;
                this.RaisePropertyChanged("customizableProductSchedulesEnabled");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customizableProductSchedulesEnabledSpecified
        {
            get
            {
                return this.customizableProductSchedulesEnabledFieldSpecified;
            }
            set
            {
                this.customizableProductSchedulesEnabledFieldSpecified = value;
                this.RaisePropertyChanged("customizableProductSchedulesEnabledSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool doesEnforceStandardOpportunitySaveLogic
        {
            get
            {
                return this.doesEnforceStandardOpportunitySaveLogicField;
            }
            set
            {
                this.doesEnforceStandardOpportunitySaveLogicField = value;
                this.RaisePropertyChanged("doesEnforceStandardOpportunitySaveLogic");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesEnforceStandardOpportunitySaveLogicSpecified
        {
            get
            {
                return this.doesEnforceStandardOpportunitySaveLogicFieldSpecified;
            }
            set
            {
                this.doesEnforceStandardOpportunitySaveLogicFieldSpecified = value;
                this.RaisePropertyChanged("doesEnforceStandardOpportunitySaveLogicSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool enableExpandedPipelineInspectionSetup
        {
            get
            {
                return this.enableExpandedPipelineInspectionSetupField;
            }
            set
            {
                this.enableExpandedPipelineInspectionSetupField = value;
                this.RaisePropertyChanged("enableExpandedPipelineInspectionSetup");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableExpandedPipelineInspectionSetupSpecified
        {
            get
            {
                return this.enableExpandedPipelineInspectionSetupFieldSpecified;
            }
            set
            {
                this.enableExpandedPipelineInspectionSetupFieldSpecified = value;
                this.RaisePropertyChanged("enableExpandedPipelineInspectionSetupSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public bool enableFindSimilarOpportunities
        {
            get
            {
                return this.enableFindSimilarOpportunitiesField;
            }
            set
            {
                this.enableFindSimilarOpportunitiesField = value;
                this.RaisePropertyChanged("enableFindSimilarOpportunities");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFindSimilarOpportunitiesSpecified
        {
            get
            {
                return this.enableFindSimilarOpportunitiesFieldSpecified;
            }
            set
            {
                this.enableFindSimilarOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("enableFindSimilarOpportunitiesSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool enableOpportunityFieldHistoryTracking
        {
            get
            {
                return this.enableOpportunityFieldHistoryTrackingField;
            }
            set
            {
                this.enableOpportunityFieldHistoryTrackingField = value;
                this.RaisePropertyChanged("enableOpportunityFieldHistoryTracking");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpportunityFieldHistoryTrackingSpecified
        {
            get
            {
                return this.enableOpportunityFieldHistoryTrackingFieldSpecified;
            }
            set
            {
                this.enableOpportunityFieldHistoryTrackingFieldSpecified = value;
                this.RaisePropertyChanged("enableOpportunityFieldHistoryTrackingSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public bool enableOpportunityInsightsInMobile
        {
            get
            {
                return this.enableOpportunityInsightsInMobileField;
            }
            set
            {
                this.enableOpportunityInsightsInMobileField = value;
                this.RaisePropertyChanged("enableOpportunityInsightsInMobile");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpportunityInsightsInMobileSpecified
        {
            get
            {
                return this.enableOpportunityInsightsInMobileFieldSpecified;
            }
            set
            {
                this.enableOpportunityInsightsInMobileFieldSpecified = value;
                this.RaisePropertyChanged("enableOpportunityInsightsInMobileSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool enableOpportunityTeam
        {
            get
            {
                return this.enableOpportunityTeamField;
            }
            set
            {
                this.enableOpportunityTeamField = value;
                this.RaisePropertyChanged("enableOpportunityTeam");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpportunityTeamSpecified
        {
            get
            {
                return this.enableOpportunityTeamFieldSpecified;
            }
            set
            {
                this.enableOpportunityTeamFieldSpecified = value;
                this.RaisePropertyChanged("enableOpportunityTeamSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public bool enablePipelineInspection
        {
            get
            {
                return this.enablePipelineInspectionField;
            }
            set
            {
                this.enablePipelineInspectionField = value;
                this.RaisePropertyChanged("enablePipelineInspection");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enablePipelineInspectionSpecified
        {
            get
            {
                return this.enablePipelineInspectionFieldSpecified;
            }
            set
            {
                this.enablePipelineInspectionFieldSpecified = value;
                this.RaisePropertyChanged("enablePipelineInspectionSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public bool enableUpdateReminders
        {
            get
            {
                return this.enableUpdateRemindersField;
            }
            set
            {
                this.enableUpdateRemindersField = value;
                this.RaisePropertyChanged("enableUpdateReminders");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableUpdateRemindersSpecified
        {
            get
            {
                return this.enableUpdateRemindersFieldSpecified;
            }
            set
            {
                this.enableUpdateRemindersFieldSpecified = value;
                this.RaisePropertyChanged("enableUpdateRemindersSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public FindSimilarOppFilter findSimilarOppFilter
        {
            get
            {
                return this.findSimilarOppFilterField;
            }
            set
            {
                this.findSimilarOppFilterField = value;
                this.RaisePropertyChanged("findSimilarOppFilter");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public bool oppAmountDealMotionEnabled
        {
            get
            {
                return this.oppAmountDealMotionEnabledField;
            }
            set
            {
                this.oppAmountDealMotionEnabledField = value;
                this.RaisePropertyChanged("oppAmountDealMotionEnabled");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oppAmountDealMotionEnabledSpecified
        {
            get
            {
                return this.oppAmountDealMotionEnabledFieldSpecified;
            }
            set
            {
                this.oppAmountDealMotionEnabledFieldSpecified = value;
                this.RaisePropertyChanged("oppAmountDealMotionEnabledSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public bool oppCloseDateDealMotionEnabled
        {
            get
            {
                return this.oppCloseDateDealMotionEnabledField;
            }
            set
            {
                this.oppCloseDateDealMotionEnabledField = value;
                this.RaisePropertyChanged("oppCloseDateDealMotionEnabled");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oppCloseDateDealMotionEnabledSpecified
        {
            get
            {
                return this.oppCloseDateDealMotionEnabledFieldSpecified;
            }
            set
            {
                this.oppCloseDateDealMotionEnabledFieldSpecified = value;
                this.RaisePropertyChanged("oppCloseDateDealMotionEnabledSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public bool promptToAddProducts
        {
            get
            {
                return this.promptToAddProductsField;
            }
            set
            {
                this.promptToAddProductsField = value;
                this.RaisePropertyChanged("promptToAddProducts");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool promptToAddProductsSpecified
        {
            get
            {
                return this.promptToAddProductsFieldSpecified;
            }
            set
            {
                this.promptToAddProductsFieldSpecified = value;
                this.RaisePropertyChanged("promptToAddProductsSpecified");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FindSimilarOppFilter : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string[] similarOpportunitiesDisplayColumnsField;

        private string[] similarOpportunitiesMatchFieldsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("similarOpportunitiesDisplayColumns", Order = 0)]
        public string[] similarOpportunitiesDisplayColumns
        {
            get
            {
                return this.similarOpportunitiesDisplayColumnsField;
            }
            set
            {
                this.similarOpportunitiesDisplayColumnsField = value;
                this.RaisePropertyChanged("similarOpportunitiesDisplayColumns");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("similarOpportunitiesMatchFields", Order = 1)]
        public string[] similarOpportunitiesMatchFields
        {
            get
            {
                return this.similarOpportunitiesMatchFieldsField;
            }
            set
            {
                this.similarOpportunitiesMatchFieldsField = value;
                this.RaisePropertyChanged("similarOpportunitiesMatchFields");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OpportunityScoreSettings : Metadata
    {

        private bool enableOpportunityScoringField;

        private bool enableOpportunityScoringFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableOpportunityScoring
        {
            get
            {
                return this.enableOpportunityScoringField;
            }
            set
            {
                this.enableOpportunityScoringField = value;
                this.RaisePropertyChanged("enableOpportunityScoring");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpportunityScoringSpecified
        {
            get
            {
                return this.enableOpportunityScoringFieldSpecified;
            }
            set
            {
                this.enableOpportunityScoringFieldSpecified = value;
                this.RaisePropertyChanged("enableOpportunityScoringSpecified");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OpportunityInsightsSettings : Metadata
    {

        private bool enableOpportunityInsightsField;

        private bool enableOpportunityInsightsFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableOpportunityInsights
        {
            get
            {
                return this.enableOpportunityInsightsField;
            }
            set
            {
                this.enableOpportunityInsightsField = value;
                this.RaisePropertyChanged("enableOpportunityInsights");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOpportunityInsightsSpecified
        {
            get
            {
                return this.enableOpportunityInsightsFieldSpecified;
            }
            set
            {
                this.enableOpportunityInsightsFieldSpecified = value;
                this.RaisePropertyChanged("enableOpportunityInsightsSpecified");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OmniChannelSettings : Metadata
    {

        private bool enableOmniAutoLoginPromptField;

        private bool enableOmniAutoLoginPromptFieldSpecified;

        private bool enableOmniChannelField;

        private bool enableOmniChannelFieldSpecified;

        private bool enableOmniSecondaryRoutingPriorityField;

        private bool enableOmniSecondaryRoutingPriorityFieldSpecified;

        private bool enableOmniSkillsRoutingField;

        private bool enableOmniSkillsRoutingFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableOmniAutoLoginPrompt
        {
            get
            {
                return this.enableOmniAutoLoginPromptField;
            }
            set
            {
                this.enableOmniAutoLoginPromptField = value;
                this.RaisePropertyChanged("enableOmniAutoLoginPrompt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOmniAutoLoginPromptSpecified
        {
            get
            {
                return this.enableOmniAutoLoginPromptFieldSpecified;
            }
            set
            {
                this.enableOmniAutoLoginPromptFieldSpecified = value;
                this.RaisePropertyChanged("enableOmniAutoLoginPromptSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool enableOmniChannel
        {
            get
            {
                return this.enableOmniChannelField;
            }
            set
            {
                this.enableOmniChannelField = value;
                this.RaisePropertyChanged("enableOmniChannel");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOmniChannelSpecified
        {
            get
            {
                return this.enableOmniChannelFieldSpecified;
            }
            set
            {
                this.enableOmniChannelFieldSpecified = value;
                this.RaisePropertyChanged("enableOmniChannelSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool enableOmniSecondaryRoutingPriority
        {
            get
            {
                return this.enableOmniSecondaryRoutingPriorityField;
            }
            set
            {
                this.enableOmniSecondaryRoutingPriorityField = value;
                this.RaisePropertyChanged("enableOmniSecondaryRoutingPriority");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOmniSecondaryRoutingPrioritySpecified
        {
            get
            {
                return this.enableOmniSecondaryRoutingPriorityFieldSpecified;
            }
            set
            {
                this.enableOmniSecondaryRoutingPriorityFieldSpecified = value;
                this.RaisePropertyChanged("enableOmniSecondaryRoutingPrioritySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool enableOmniSkillsRouting
        {
            get
            {
                return this.enableOmniSkillsRoutingField;
            }
            set
            {
                this.enableOmniSkillsRoutingField = value;
                this.RaisePropertyChanged("enableOmniSkillsRouting");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableOmniSkillsRoutingSpecified
        {
            get
            {
                return this.enableOmniSkillsRoutingFieldSpecified;
            }
            set
            {
                this.enableOmniSkillsRoutingFieldSpecified = value;
                this.RaisePropertyChanged("enableOmniSkillsRoutingSpecified");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ObjectLinkingSettings : Metadata
    {
        private bool enableObjectLinkingField;
        private bool enableObjectLinkingFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool enableObjectLinking
        {
            get
            {
                return this.enableObjectLinkingField;
            }
            set
            {
                this.enableObjectLinkingField = value;
                this.RaisePropertyChanged("enableObjectLinking");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableObjectLinkingSpecified
        {
            get
            {
                return this.enableObjectLinkingFieldSpecified;
            }
            set
            {
                this.enableObjectLinkingFieldSpecified = value;
                this.RaisePropertyChanged("enableObjectLinkingSpecified");
            }
        }
    }
}
