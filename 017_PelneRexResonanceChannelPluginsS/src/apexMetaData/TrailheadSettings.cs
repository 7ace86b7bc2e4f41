using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class TrailheadSettings : Metadata
    {
        private bool enableMyTrailheadPrefField;
        private bool enableMyTrailheadPrefFieldSpecified;

        [XmlElement(Order = 0)]
        public bool enableMyTrailheadPref
        {
            get => this.enableMyTrailheadPrefField;
            set
            {
                this.enableMyTrailheadPrefField = value;
                this.RaisePropertyChanged("enableMyTrailheadPref");
            }
        }

        [XmlIgnore()]
        public bool enableMyTrailheadPrefSpecified
        {
            get => this.enableMyTrailheadPrefFieldSpecified;
            set
            {
                this.enableMyTrailheadPrefFieldSpecified = value;
                this.RaisePropertyChanged("enableMyTrailheadPrefSpecified");
            }
        }
    }
}
