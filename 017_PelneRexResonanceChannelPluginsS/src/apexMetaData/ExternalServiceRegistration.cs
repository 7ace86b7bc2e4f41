using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class ExternalServiceRegistration : Metadata
{

    private string descriptionField;

    private string labelField;

    private string namedCredentialField;

    private ExternalServiceOperation[] operationsField;

    private ExternalServiceRegistrationProviderType registrationProviderTypeField;

    private bool registrationProviderTypeFieldSpecified;

    private string schemaField;

    private string schemaTypeField;

    private string schemaUrlField;

    private string serviceBindingField;

    private string statusField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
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

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public string label
    {
        get
        {
            return this.labelField;
        }
        set
        {
            this.labelField = value;
            this.RaisePropertyChanged("label");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
    public string namedCredential
    {
        get
        {
            return this.namedCredentialField;
        }
        set
        {
            this.namedCredentialField = value;
            this.RaisePropertyChanged("namedCredential");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("operations", Order = 3)]
    public ExternalServiceOperation[] operations
    {
        get
        {
            return this.operationsField;
        }
        set
        {
            this.operationsField = value;
            this.RaisePropertyChanged("operations");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
    public ExternalServiceRegistrationProviderType registrationProviderType
    {
        get
        {
            return this.registrationProviderTypeField;
        }
        set
        {
            this.registrationProviderTypeField = value;
            this.RaisePropertyChanged("registrationProviderType");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool registrationProviderTypeSpecified
    {
        get
        {
            return this.registrationProviderTypeFieldSpecified;
        }
        set
        {
            this.registrationProviderTypeFieldSpecified = value;
            this.RaisePropertyChanged("registrationProviderTypeSpecified");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
    public string schema
    {
        get
        {
            return this.schemaField;
        }
        set
        {
            this.schemaField = value;
            this.RaisePropertyChanged("schema");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
    public string schemaType
    {
        get
        {
            return this.schemaTypeField;
        }
        set
        {
            this.schemaTypeField = value;
            this.RaisePropertyChanged("schemaType");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
    public string schemaUrl
    {
        get
        {
            return this.schemaUrlField;
        }
        set
        {
            this.schemaUrlField = value;
            this.RaisePropertyChanged("schemaUrl");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
    public string serviceBinding
    {
        get
        {
            return this.serviceBindingField;
        }
        set
        {
            this.serviceBindingField = value;
            this.RaisePropertyChanged("serviceBinding");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
    public string status
    {
        get
        {
            return this.statusField;
        }
        set
        {
            this.statusField = value;
            this.RaisePropertyChanged("status");
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class ExternalServiceOperation : object, System.ComponentModel.INotifyPropertyChanged
{

    private bool activeField;

    private string nameField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public bool active
    {
        get
        {
            return this.activeField;
        }
        set
        {
            this.activeField = value;
            this.RaisePropertyChanged("active");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public string name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
            this.RaisePropertyChanged("name");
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
