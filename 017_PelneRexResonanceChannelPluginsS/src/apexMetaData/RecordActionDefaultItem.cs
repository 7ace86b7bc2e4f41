namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordActionDefaultItem : System.ComponentModel.INotifyPropertyChanged
    {
        private string actionField;

        private bool isMandatoryField;

        private bool isMandatoryFieldSpecified;

        private bool isUiRemoveHiddenField;

        private bool isUiRemoveHiddenFieldSpecified;

        private PinnedAction pinnedField;

        private int positionField;

        private RecordActionType typeField;

        [XmlElement(Order=0)]
        public string action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
                this.RaisePropertyChanged("action");
            }
        }

        [XmlElement(Order=1)]
        public bool isMandatory
        {
            get
            {
                return this.isMandatoryField;
            }
            set
            {
                this.isMandatoryField = value;
                this.RaisePropertyChanged("isMandatory");
            }
        }

        [XmlIgnore()]
        public bool isMandatorySpecified
        {
            get
            {
                return this.isMandatoryFieldSpecified;
            }
            set
            {
                this.isMandatoryFieldSpecified = value;
                this.RaisePropertyChanged("isMandatorySpecified");
            }
        }

        [XmlElement(Order=2)]
        public bool isUiRemoveHidden
        {
            get
            {
                return this.isUiRemoveHiddenField;
            }
            set
            {
                this.isUiRemoveHiddenField = value;
                this.RaisePropertyChanged("isUiRemoveHidden");
            }
        }

        [XmlIgnore()]
        public bool isUiRemoveHiddenSpecified
        {
            get
            {
                return this.isUiRemoveHiddenFieldSpecified;
            }
            set
            {
                this.isUiRemoveHiddenFieldSpecified = value;
                this.RaisePropertyChanged("isUiRemoveHiddenSpecified");
            }
        }

        [XmlElement(Order=3)]
        public PinnedAction pinned
        {
            get
            {
                return this.pinnedField;
            }
            set
            {
                this.pinnedField = value;
                this.RaisePropertyChanged("pinned");
            }
        }

        [XmlElement(Order=4)]
        public int position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
                this.RaisePropertyChanged("position");
            }
        }

        [XmlElement(Order=5)]
        public RecordActionType type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("type");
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
}
