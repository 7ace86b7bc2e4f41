namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class LayoutSection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool customLabelField;
        
        private bool customLabelFieldSpecified;
        
        private bool detailHeadingField;
        
        private bool detailHeadingFieldSpecified;
        
        private bool editHeadingField;
        
        private bool editHeadingFieldSpecified;
        
        private string labelField;
        
        private LayoutColumn[] layoutColumnsField;
        
        private LayoutSectionStyle styleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool customLabel {
            get {
                return this.customLabelField;
            }
            set {
                this.customLabelField = value;
                this.RaisePropertyChanged("customLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customLabelSpecified {
            get {
                return this.customLabelFieldSpecified;
            }
            set {
                this.customLabelFieldSpecified = value;
                this.RaisePropertyChanged("customLabelSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool detailHeading {
            get {
                return this.detailHeadingField;
            }
            set {
                this.detailHeadingField = value;
                this.RaisePropertyChanged("detailHeading");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool detailHeadingSpecified {
            get {
                return this.detailHeadingFieldSpecified;
            }
            set {
                this.detailHeadingFieldSpecified = value;
                this.RaisePropertyChanged("detailHeadingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool editHeading {
            get {
                return this.editHeadingField;
            }
            set {
                this.editHeadingField = value;
                this.RaisePropertyChanged("editHeading");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editHeadingSpecified {
            get {
                return this.editHeadingFieldSpecified;
            }
            set {
                this.editHeadingFieldSpecified = value;
                this.RaisePropertyChanged("editHeadingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("layoutColumns", Order=4)]
        public LayoutColumn[] layoutColumns {
            get {
                return this.layoutColumnsField;
            }
            set {
                this.layoutColumnsField = value;
                this.RaisePropertyChanged("layoutColumns");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public LayoutSectionStyle style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
                this.RaisePropertyChanged("style");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
