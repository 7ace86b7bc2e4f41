using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
public class ExternalServicesSettings : Metadata
{

    private bool enableIgnoreUnsupportedOperationsField;

    private bool enableIgnoreUnsupportedOperationsFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public bool enableIgnoreUnsupportedOperations
    {
        get
        {
            return this.enableIgnoreUnsupportedOperationsField;
        }
        set
        {
            this.enableIgnoreUnsupportedOperationsField = value;
            this.RaisePropertyChanged("enableIgnoreUnsupportedOperations");
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool enableIgnoreUnsupportedOperationsSpecified
    {
        get
        {
            return this.enableIgnoreUnsupportedOperationsFieldSpecified;
        }
        set
        {
            this.enableIgnoreUnsupportedOperationsFieldSpecified = value;
            this.RaisePropertyChanged("enableIgnoreUnsupportedOperationsSpecified");
        }
    }
}
