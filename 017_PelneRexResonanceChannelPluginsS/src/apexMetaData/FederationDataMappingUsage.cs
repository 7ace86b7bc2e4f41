using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class FederationDataMappingUsage : Metadata
{

    private string createMappingField;

    private string readMappingField;

    private string remoteObjectNameField;

    private string remoteSchemaField;

    private string updateMappingField;

    private string viewObjectNameField;

    private string viewSchemaField;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public string createMapping
    {
        get
        {
            return this.createMappingField;
        }
        set
        {
            this.createMappingField = value;
            this.RaisePropertyChanged("createMapping");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public string readMapping
    {
        get
        {
            return this.readMappingField;
        }
        set
        {
            this.readMappingField = value;
            this.RaisePropertyChanged("readMapping");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
    public string remoteObjectName
    {
        get
        {
            return this.remoteObjectNameField;
        }
        set
        {
            this.remoteObjectNameField = value;
            this.RaisePropertyChanged("remoteObjectName");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
    public string remoteSchema
    {
        get
        {
            return this.remoteSchemaField;
        }
        set
        {
            this.remoteSchemaField = value;
            this.RaisePropertyChanged("remoteSchema");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
    public string updateMapping
    {
        get
        {
            return this.updateMappingField;
        }
        set
        {
            this.updateMappingField = value;
            this.RaisePropertyChanged("updateMapping");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
    public string viewObjectName
    {
        get
        {
            return this.viewObjectNameField;
        }
        set
        {
            this.viewObjectNameField = value;
            this.RaisePropertyChanged("viewObjectName");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
    public string viewSchema
    {
        get
        {
            return this.viewSchemaField;
        }
        set
        {
            this.viewSchemaField = value;
            this.RaisePropertyChanged("viewSchema");
        }
    }
}
