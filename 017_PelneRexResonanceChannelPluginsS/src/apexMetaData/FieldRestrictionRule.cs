using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class FieldRestrictionRule : Metadata
{

    private bool activeField;

    private string[] classificationField;

    private string descriptionField;

    private EnforcementType enforcementTypeField;

    private string masterLabelField;

    private string recordFilterField;

    private string targetEntityField;

    private string userCriteriaField;

    private int versionField;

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

    [System.Xml.Serialization.XmlElementAttribute("classification", Order = 1)]
    public string[] classification
    {
        get
        {
            return this.classificationField;
        }
        set
        {
            this.classificationField = value;
            this.RaisePropertyChanged("classification");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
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

    [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
    public EnforcementType enforcementType
    {
        get
        {
            return this.enforcementTypeField;
        }
        set
        {
            this.enforcementTypeField = value;
            this.RaisePropertyChanged("enforcementType");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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

    [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
    public string recordFilter
    {
        get
        {
            return this.recordFilterField;
        }
        set
        {
            this.recordFilterField = value;
            this.RaisePropertyChanged("recordFilter");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
    public string targetEntity
    {
        get
        {
            return this.targetEntityField;
        }
        set
        {
            this.targetEntityField = value;
            this.RaisePropertyChanged("targetEntity");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
    public string userCriteria
    {
        get
        {
            return this.userCriteriaField;
        }
        set
        {
            this.userCriteriaField = value;
            this.RaisePropertyChanged("userCriteria");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
    public int version
    {
        get
        {
            return this.versionField;
        }
        set
        {
            this.versionField = value;
            this.RaisePropertyChanged("version");
        }
    }
}
