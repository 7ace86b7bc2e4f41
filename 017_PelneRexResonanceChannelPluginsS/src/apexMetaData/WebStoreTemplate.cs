namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Diagnostics;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class WebStoreTemplate : Metadata {
        
        private int checkoutTimeToLiveField;
        
        private bool checkoutTimeToLiveFieldSpecified;
        
        private System.DateTime checkoutValidAfterDateField;
        
        private bool checkoutValidAfterDateFieldSpecified;
        
        private string defaultCurrencyField;
        
        private string defaultLanguageField;
        
        private string descriptionField;
        
        private int guestCartTimeToLiveField;
        
        private bool guestCartTimeToLiveFieldSpecified;
        
        private string masterLabelField;
        
        private int maxValuesPerFacetField;
        
        private bool maxValuesPerFacetFieldSpecified;
        
        private int paginationSizeField;
        
        private bool paginationSizeFieldSpecified;
        
        private PricingStrategy pricingStrategyField;
        
        private ProductGrouping productGroupingField;
        
        private bool productGroupingFieldSpecified;
        
        private string supportedCurrenciesField;
        
        private string supportedLanguagesField;
        
        private WebStoreType typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int checkoutTimeToLive {
            get {
                return this.checkoutTimeToLiveField;
            }
            set {
                this.checkoutTimeToLiveField = value;
                this.RaisePropertyChanged("checkoutTimeToLive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkoutTimeToLiveSpecified {
            get {
                return this.checkoutTimeToLiveFieldSpecified;
            }
            set {
                this.checkoutTimeToLiveFieldSpecified = value;
                this.RaisePropertyChanged("checkoutTimeToLiveSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime checkoutValidAfterDate {
            get {
                return this.checkoutValidAfterDateField;
            }
            set {
                this.checkoutValidAfterDateField = value;
                this.RaisePropertyChanged("checkoutValidAfterDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool checkoutValidAfterDateSpecified {
            get {
                return this.checkoutValidAfterDateFieldSpecified;
            }
            set {
                this.checkoutValidAfterDateFieldSpecified = value;
                this.RaisePropertyChanged("checkoutValidAfterDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string defaultCurrency {
            get {
                return this.defaultCurrencyField;
            }
            set {
                this.defaultCurrencyField = value;
                this.RaisePropertyChanged("defaultCurrency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string defaultLanguage {
            get {
                return this.defaultLanguageField;
            }
            set {
                this.defaultLanguageField = value;
                this.RaisePropertyChanged("defaultLanguage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int guestCartTimeToLive {
            get {
                return this.guestCartTimeToLiveField;
            }
            set {
                this.guestCartTimeToLiveField = value;
                this.RaisePropertyChanged("guestCartTimeToLive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guestCartTimeToLiveSpecified {
            get {
                return this.guestCartTimeToLiveFieldSpecified;
            }
            set {
                this.guestCartTimeToLiveFieldSpecified = value;
                this.RaisePropertyChanged("guestCartTimeToLiveSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int maxValuesPerFacet {
            get {
                return this.maxValuesPerFacetField;
            }
            set {
                this.maxValuesPerFacetField = value;
                this.RaisePropertyChanged("maxValuesPerFacet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxValuesPerFacetSpecified {
            get {
                return this.maxValuesPerFacetFieldSpecified;
            }
            set {
                this.maxValuesPerFacetFieldSpecified = value;
                this.RaisePropertyChanged("maxValuesPerFacetSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int paginationSize {
            get {
                return this.paginationSizeField;
            }
            set {
                this.paginationSizeField = value;
                this.RaisePropertyChanged("paginationSize");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool paginationSizeSpecified {
            get {
                return this.paginationSizeFieldSpecified;
            }
            set {
                this.paginationSizeFieldSpecified = value;
                this.RaisePropertyChanged("paginationSizeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PricingStrategy pricingStrategy {
            get {
                return this.pricingStrategyField;
            }
            set {
                this.pricingStrategyField = value;
                this.RaisePropertyChanged("pricingStrategy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public ProductGrouping productGrouping {
            get {
                return this.productGroupingField;
            }
            set {
                this.productGroupingField = value;
                this.RaisePropertyChanged("productGrouping");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productGroupingSpecified {
            get {
                return this.productGroupingFieldSpecified;
            }
            set {
                this.productGroupingFieldSpecified = value;
                this.RaisePropertyChanged("productGroupingSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string supportedCurrencies {
            get {
                return this.supportedCurrenciesField;
            }
            set {
                this.supportedCurrenciesField = value;
                this.RaisePropertyChanged("supportedCurrencies");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string supportedLanguages {
            get {
                return this.supportedLanguagesField;
            }
            set {
                this.supportedLanguagesField = value;
                this.RaisePropertyChanged("supportedLanguages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public WebStoreType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }
    }
}
