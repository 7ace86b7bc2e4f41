using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class FieldServiceSettings : Metadata
{

    private int apptAssistantExpirationField;

    private bool apptAssistantExpirationFieldSpecified;

    private string apptAssistantInfoUrlField;

    private ApptAssistantRadiusUnit apptAssistantRadiusUnitValueField;

    private bool apptAssistantRadiusUnitValueFieldSpecified;

    private int apptAssistantRadiusValueField;

    private bool apptAssistantRadiusValueFieldSpecified;

    private string apptAssistantStatusField;

    private string deepLinkPublicSecurityKeyField;

    private bool doesAllowEditSaForCrewField;

    private bool doesAllowEditSaForCrewFieldSpecified;

    private bool doesShareSaParentWoWithArField;

    private bool doesShareSaParentWoWithArFieldSpecified;

    private bool doesShareSaWithArField;

    private bool doesShareSaWithArFieldSpecified;

    private bool enableWorkOrdersField;

    private bool enableWorkOrdersFieldSpecified;

    private bool enableWorkPlansAutoGenerationField;

    private bool enableWorkPlansAutoGenerationFieldSpecified;

    private bool fieldServiceNotificationsOrgPrefField;

    private bool fieldServiceNotificationsOrgPrefFieldSpecified;

    private bool fieldServiceOrgPrefField;

    private bool fieldServiceOrgPrefFieldSpecified;

    private bool isGeoCodeSyncEnabledField;

    private bool isGeoCodeSyncEnabledFieldSpecified;

    private bool isLocationHistoryEnabledField;

    private bool isLocationHistoryEnabledFieldSpecified;
    
    private string mobileFeedbackEmailsField;

    private bool o2EngineEnabledField;

    private bool o2EngineEnabledFieldSpecified;

    private ObjectMappingItem[] objectMappingItemField;
    
    private bool optimizationServiceAccessField;
    
    private bool optimizationServiceAccessFieldSpecified;

    private int serviceAppointmentsDueDateOffsetOrgValueField;

    private bool serviceAppointmentsDueDateOffsetOrgValueFieldSpecified;

    private WorkOrderDurationSource workOrderDurationSourceField;

    private bool workOrderDurationSourceFieldSpecified;

    private string[] workOrderLineItemSearchFieldsField;

    private string[] workOrderSearchFieldsField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public int apptAssistantExpiration
    {
        get
        {
            return this.apptAssistantExpirationField;
        }
        set
        {
            this.apptAssistantExpirationField = value;
            this.RaisePropertyChanged("apptAssistantExpiration");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool apptAssistantExpirationSpecified
    {
        get
        {
            return this.apptAssistantExpirationFieldSpecified;
        }
        set
        {
            this.apptAssistantExpirationFieldSpecified = value;
            this.RaisePropertyChanged("apptAssistantExpirationSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public string apptAssistantInfoUrl
    {
        get
        {
            return this.apptAssistantInfoUrlField;
        }
        set
        {
            this.apptAssistantInfoUrlField = value;
            this.RaisePropertyChanged("apptAssistantInfoUrl");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
    public ApptAssistantRadiusUnit apptAssistantRadiusUnitValue
    {
        get
        {
            return this.apptAssistantRadiusUnitValueField;
        }
        set
        {
            this.apptAssistantRadiusUnitValueField = value;
            this.RaisePropertyChanged("apptAssistantRadiusUnitValue");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool apptAssistantRadiusUnitValueSpecified
    {
        get
        {
            return this.apptAssistantRadiusUnitValueFieldSpecified;
        }
        set
        {
            this.apptAssistantRadiusUnitValueFieldSpecified = value;
            this.RaisePropertyChanged("apptAssistantRadiusUnitValueSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
    public int apptAssistantRadiusValue
    {
        get
        {
            return this.apptAssistantRadiusValueField;
        }
        set
        {
            this.apptAssistantRadiusValueField = value;
            this.RaisePropertyChanged("apptAssistantRadiusValue");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool apptAssistantRadiusValueSpecified
    {
        get
        {
            return this.apptAssistantRadiusValueFieldSpecified;
        }
        set
        {
            this.apptAssistantRadiusValueFieldSpecified = value;
            this.RaisePropertyChanged("apptAssistantRadiusValueSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
    public string apptAssistantStatus
    {
        get
        {
            return this.apptAssistantStatusField;
        }
        set
        {
            this.apptAssistantStatusField = value;
            this.RaisePropertyChanged("apptAssistantStatus");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
    public string deepLinkPublicSecurityKey
    {
        get
        {
            return this.deepLinkPublicSecurityKeyField;
        }
        set
        {
            this.deepLinkPublicSecurityKeyField = value;
            this.RaisePropertyChanged("deepLinkPublicSecurityKey");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
    public bool doesAllowEditSaForCrew
    {
        get
        {
            return this.doesAllowEditSaForCrewField;
        }
        set
        {
            this.doesAllowEditSaForCrewField = value;
            this.RaisePropertyChanged("doesAllowEditSaForCrew");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool doesAllowEditSaForCrewSpecified
    {
        get
        {
            return this.doesAllowEditSaForCrewFieldSpecified;
        }
        set
        {
            this.doesAllowEditSaForCrewFieldSpecified = value;
            this.RaisePropertyChanged("doesAllowEditSaForCrewSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
    public bool doesShareSaParentWoWithAr
    {
        get
        {
            return this.doesShareSaParentWoWithArField;
        }
        set
        {
            this.doesShareSaParentWoWithArField = value;
            this.RaisePropertyChanged("doesShareSaParentWoWithAr");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool doesShareSaParentWoWithArSpecified
    {
        get
        {
            return this.doesShareSaParentWoWithArFieldSpecified;
        }
        set
        {
            this.doesShareSaParentWoWithArFieldSpecified = value;
            this.RaisePropertyChanged("doesShareSaParentWoWithArSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
    public bool doesShareSaWithAr
    {
        get
        {
            return this.doesShareSaWithArField;
        }
        set
        {
            this.doesShareSaWithArField = value;
            this.RaisePropertyChanged("doesShareSaWithAr");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool doesShareSaWithArSpecified
    {
        get
        {
            return this.doesShareSaWithArFieldSpecified;
        }
        set
        {
            this.doesShareSaWithArFieldSpecified = value;
            this.RaisePropertyChanged("doesShareSaWithArSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
    public bool enableWorkOrders
    {
        get
        {
            return this.enableWorkOrdersField;
        }
        set
        {
            this.enableWorkOrdersField = value;
            this.RaisePropertyChanged("enableWorkOrders");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableWorkOrdersSpecified
    {
        get
        {
            return this.enableWorkOrdersFieldSpecified;
        }
        set
        {
            this.enableWorkOrdersFieldSpecified = value;
            this.RaisePropertyChanged("enableWorkOrdersSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
    public bool enableWorkPlansAutoGeneration
    {
        get
        {
            return this.enableWorkPlansAutoGenerationField;
        }
        set
        {
            this.enableWorkPlansAutoGenerationField = value;
            this.RaisePropertyChanged("enableWorkPlansAutoGeneration");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableWorkPlansAutoGenerationSpecified
    {
        get
        {
            return this.enableWorkPlansAutoGenerationFieldSpecified;
        }
        set
        {
            this.enableWorkPlansAutoGenerationFieldSpecified = value;
            this.RaisePropertyChanged("enableWorkPlansAutoGenerationSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
    public bool fieldServiceNotificationsOrgPref
    {
        get
        {
            return this.fieldServiceNotificationsOrgPrefField;
        }
        set
        {
            this.fieldServiceNotificationsOrgPrefField = value;
            this.RaisePropertyChanged("fieldServiceNotificationsOrgPref");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fieldServiceNotificationsOrgPrefSpecified
    {
        get
        {
            return this.fieldServiceNotificationsOrgPrefFieldSpecified;
        }
        set
        {
            this.fieldServiceNotificationsOrgPrefFieldSpecified = value;
            this.RaisePropertyChanged("fieldServiceNotificationsOrgPrefSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
    public bool fieldServiceOrgPref
    {
        get
        {
            return this.fieldServiceOrgPrefField;
        }
        set
        {
            this.fieldServiceOrgPrefField = value;
            this.RaisePropertyChanged("fieldServiceOrgPref");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool fieldServiceOrgPrefSpecified
    {
        get
        {
            return this.fieldServiceOrgPrefFieldSpecified;
        }
        set
        {
            this.fieldServiceOrgPrefFieldSpecified = value;
            this.RaisePropertyChanged("fieldServiceOrgPrefSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
    public bool isGeoCodeSyncEnabled
    {
        get
        {
            return this.isGeoCodeSyncEnabledField;
        }
        set
        {
            this.isGeoCodeSyncEnabledField = value;
            this.RaisePropertyChanged("isGeoCodeSyncEnabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isGeoCodeSyncEnabledSpecified
    {
        get
        {
            return this.isGeoCodeSyncEnabledFieldSpecified;
        }
        set
        {
            this.isGeoCodeSyncEnabledFieldSpecified = value;
            this.RaisePropertyChanged("isGeoCodeSyncEnabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
    public bool isLocationHistoryEnabled
    {
        get
        {
            return this.isLocationHistoryEnabledField;
        }
        set
        {
            this.isLocationHistoryEnabledField = value;
            this.RaisePropertyChanged("isLocationHistoryEnabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool isLocationHistoryEnabledSpecified
    {
        get
        {
            return this.isLocationHistoryEnabledFieldSpecified;
        }
        set
        {
            this.isLocationHistoryEnabledFieldSpecified = value;
            this.RaisePropertyChanged("isLocationHistoryEnabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
    public string mobileFeedbackEmails
    {
        get
        {
            return this.mobileFeedbackEmailsField;
        }
        set
        {
            this.mobileFeedbackEmailsField = value;
            this.RaisePropertyChanged("mobileFeedbackEmails");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
    public bool o2EngineEnabled
    {
        get
        {
            return this.o2EngineEnabledField;
        }
        set
        {
            this.o2EngineEnabledField = value;
            this.RaisePropertyChanged("o2EngineEnabled");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool o2EngineEnabledSpecified
    {
        get
        {
            return this.o2EngineEnabledFieldSpecified;
        }
        set
        {
            this.o2EngineEnabledFieldSpecified = value;
            this.RaisePropertyChanged("o2EngineEnabledSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("objectMappingItem", Order = 17)]
    public ObjectMappingItem[] objectMappingItem
    {
        get
        {
            return this.objectMappingItemField;
        }
        set
        {
            this.objectMappingItemField = value;
            this.RaisePropertyChanged("objectMappingItem");
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
    public bool optimizationServiceAccess
    {
        get
        {
            return this.optimizationServiceAccessField;
        }
        set
        {
            this.optimizationServiceAccessField = value;
            this.RaisePropertyChanged("optimizationServiceAccess");
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool optimizationServiceAccessSpecified
    {
        get
        {
            return this.optimizationServiceAccessFieldSpecified;
        }
        set
        {
            this.optimizationServiceAccessFieldSpecified = value;
            this.RaisePropertyChanged("optimizationServiceAccessSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
    public int serviceAppointmentsDueDateOffsetOrgValue
    {
        get
        {
            return this.serviceAppointmentsDueDateOffsetOrgValueField;
        }
        set
        {
            this.serviceAppointmentsDueDateOffsetOrgValueField = value;
            this.RaisePropertyChanged("serviceAppointmentsDueDateOffsetOrgValue");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool serviceAppointmentsDueDateOffsetOrgValueSpecified
    {
        get
        {
            return this.serviceAppointmentsDueDateOffsetOrgValueFieldSpecified;
        }
        set
        {
            this.serviceAppointmentsDueDateOffsetOrgValueFieldSpecified = value;
            this.RaisePropertyChanged("serviceAppointmentsDueDateOffsetOrgValueSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
    public WorkOrderDurationSource workOrderDurationSource
    {
        get
        {
            return this.workOrderDurationSourceField;
        }
        set
        {
            this.workOrderDurationSourceField = value;
            this.RaisePropertyChanged("workOrderDurationSource");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool workOrderDurationSourceSpecified
    {
        get
        {
            return this.workOrderDurationSourceFieldSpecified;
        }
        set
        {
            this.workOrderDurationSourceFieldSpecified = value;
            this.RaisePropertyChanged("workOrderDurationSourceSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("workOrderLineItemSearchFields", Order = 21)]
    public string[] workOrderLineItemSearchFields
    {
        get
        {
            return this.workOrderLineItemSearchFieldsField;
        }
        set
        {
            this.workOrderLineItemSearchFieldsField = value;
            this.RaisePropertyChanged("workOrderLineItemSearchFields");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("workOrderSearchFields", Order = 22)]
    public string[] workOrderSearchFields
    {
        get
        {
            return this.workOrderSearchFieldsField;
        }
        set
        {
            this.workOrderSearchFieldsField = value;
            this.RaisePropertyChanged("workOrderSearchFields");
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class ObjectMappingItem : object, System.ComponentModel.INotifyPropertyChanged
{

    private string mappingTypeField;

    private ObjectMapping objectMappingField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public string mappingType
    {
        get
        {
            return this.mappingTypeField;
        }
        set
        {
            this.mappingTypeField = value;
            this.RaisePropertyChanged("mappingType");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public ObjectMapping objectMapping
    {
        get
        {
            return this.objectMappingField;
        }
        set
        {
            this.objectMappingField = value;
            this.RaisePropertyChanged("objectMapping");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
