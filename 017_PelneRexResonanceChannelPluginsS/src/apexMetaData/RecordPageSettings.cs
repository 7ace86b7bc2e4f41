namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;
    
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordPageSettings : Metadata
    {
        
        private bool enableActivityRelatedListField;
        
        private bool enableActivityRelatedListFieldSpecified;
        
        private bool enableFullRecordViewField;
        
        private bool enableFullRecordViewFieldSpecified;
        
        [XmlElement(Order=0)]
        public bool enableActivityRelatedList
        {
            get
            {
                return this.enableActivityRelatedListField;
            }
            set
            {
                this.enableActivityRelatedListField = value;
                this.RaisePropertyChanged("enableActivityRelatedList");
            }
        }
        
        [XmlIgnore()]
        public bool enableActivityRelatedListSpecified
        {
            get
            {
                return this.enableActivityRelatedListFieldSpecified;
            }
            set
            {
                this.enableActivityRelatedListFieldSpecified = value;
                this.RaisePropertyChanged("enableActivityRelatedListSpecified");
            }
        }
        
        [XmlElement(Order=1)]
        public bool enableFullRecordView
        {
            get
            {
                return this.enableFullRecordViewField;
            }
            set
            {
                this.enableFullRecordViewField = value;
                this.RaisePropertyChanged("enableFullRecordView");
            }
        }
        
        [XmlIgnore()]
        public bool enableFullRecordViewSpecified
        {
            get
            {
                return this.enableFullRecordViewFieldSpecified;
            }
            set
            {
                this.enableFullRecordViewFieldSpecified = value;
                this.RaisePropertyChanged("enableFullRecordViewSpecified");
            }
        }
    }
}
