namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FlowCollectionProcessor : FlowNode {
        
        private string assignNextValueToReferenceField;
        
        private FlowCollectionProcessorType collectionProcessorTypeField;
        
        private string collectionReferenceField;
        
        private FlowConnector connectorField;
        
        private System.Nullable<int> limitField;
        
        private bool limitFieldSpecified;
        
        private FlowCollectionMapItem[] mapItemsField;
        
        private string outputSObjectTypeField;
        
        private FlowCollectionSortOption[] sortOptionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string assignNextValueToReference {
            get {
                return this.assignNextValueToReferenceField;
            }
            set {
                this.assignNextValueToReferenceField = value;
                this.RaisePropertyChanged("assignNextValueToReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FlowCollectionProcessorType collectionProcessorType {
            get {
                return this.collectionProcessorTypeField;
            }
            set {
                this.collectionProcessorTypeField = value;
                this.RaisePropertyChanged("collectionProcessorType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string collectionReference {
            get {
                return this.collectionReferenceField;
            }
            set {
                this.collectionReferenceField = value;
                this.RaisePropertyChanged("collectionReference");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FlowConnector connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
                this.RaisePropertyChanged("connector");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
                this.RaisePropertyChanged("limit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
                this.RaisePropertyChanged("limitSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mapItems", Order=5)]
        public FlowCollectionMapItem[] mapItems {
            get {
                return this.mapItemsField;
            }
            set {
                this.mapItemsField = value;
                this.RaisePropertyChanged("mapItems");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string outputSObjectType {
            get {
                return this.outputSObjectTypeField;
            }
            set {
                this.outputSObjectTypeField = value;
                this.RaisePropertyChanged("outputSObjectType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sortOptions", Order=7)]
        public FlowCollectionSortOption[] sortOptions {
            get {
                return this.sortOptionsField;
            }
            set {
                this.sortOptionsField = value;
                this.RaisePropertyChanged("sortOptions");
            }
        }
    }
}
