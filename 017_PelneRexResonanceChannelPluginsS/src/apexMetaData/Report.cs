namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    /// <remarks/>
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    public class Report : Metadata {
        
        private ReportAggregate[] aggregatesField;
        
        private Report[] blockField;
        
        private ReportBlockInfo blockInfoField;
        
        private ReportBucketField[] bucketsField;
        
        private ReportChart chartField;
        
        private ReportColorRange[] colorRangesField;
        
        private ReportColumn[] columnsField;
        
        private ReportCrossFilter[] crossFiltersField;
        
        private CurrencyIsoCode currencyField;
        
        private bool currencyFieldSpecified;
        
        private ReportCustomDetailFormula[] customDetailFormulasField;
        
        private ReportDataCategoryFilter[] dataCategoryFiltersField;
        
        private string descriptionField;
        
        private string divisionField;
        
        private ReportFilter filterField;
        
        private string folderNameField;
        
        private ReportFormat formatField;
        
        private ReportFormattingRule[] formattingRulesField;
        
        private ReportGrouping[] groupingsAcrossField;
        
        private ReportGrouping[] groupingsDownField;
        
        private string[] historicalSelectorField;
        
        private string nameField;
        
        private int numSubscriptionsField;
        
        private bool numSubscriptionsFieldSpecified;
        
        private ReportParam[] paramsField;
        
        private string reportTypeField;
        
        private string reportTypeApiNameField;
        
        private string roleHierarchyFilterField;
        
        private int rowLimitField;
        
        private bool rowLimitFieldSpecified;
        
        private string scopeField;
        
        private bool showCurrentDateField;
        
        private bool showCurrentDateFieldSpecified;
        
        private bool showDetailsField;
        
        private bool showDetailsFieldSpecified;
        
        private bool showGrandTotalField;
        
        private bool showGrandTotalFieldSpecified;
        
        private bool showSubTotalsField;
        
        private bool showSubTotalsFieldSpecified;
        
        private string sortColumnField;
        
        private SortOrder sortOrderField;
        
        private bool sortOrderFieldSpecified;
        
        private string territoryHierarchyFilterField;
        
        private ReportTimeFrameFilter timeFrameFilterField;
        
        private string userFilterField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aggregates", Order=0)]
        public ReportAggregate[] aggregates {
            get {
                return this.aggregatesField;
            }
            set {
                this.aggregatesField = value;
                this.RaisePropertyChanged("aggregates");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("block", Order=1)]
        public Report[] block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
                this.RaisePropertyChanged("block");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ReportBlockInfo blockInfo {
            get {
                return this.blockInfoField;
            }
            set {
                this.blockInfoField = value;
                this.RaisePropertyChanged("blockInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("buckets", Order=3)]
        public ReportBucketField[] buckets {
            get {
                return this.bucketsField;
            }
            set {
                this.bucketsField = value;
                this.RaisePropertyChanged("buckets");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ReportChart chart {
            get {
                return this.chartField;
            }
            set {
                this.chartField = value;
                this.RaisePropertyChanged("chart");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("colorRanges", Order=5)]
        public ReportColorRange[] colorRanges {
            get {
                return this.colorRangesField;
            }
            set {
                this.colorRangesField = value;
                this.RaisePropertyChanged("colorRanges");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("columns", Order=6)]
        public ReportColumn[] columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
                this.RaisePropertyChanged("columns");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("crossFilters", Order=7)]
        public ReportCrossFilter[] crossFilters {
            get {
                return this.crossFiltersField;
            }
            set {
                this.crossFiltersField = value;
                this.RaisePropertyChanged("crossFilters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CurrencyIsoCode currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
                this.RaisePropertyChanged("currency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencySpecified {
            get {
                return this.currencyFieldSpecified;
            }
            set {
                this.currencyFieldSpecified = value;
                this.RaisePropertyChanged("currencySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customDetailFormulas", Order=9)]
        public ReportCustomDetailFormula[] customDetailFormulas {
            get {
                return this.customDetailFormulasField;
            }
            set {
                this.customDetailFormulasField = value;
                this.RaisePropertyChanged("customDetailFormulas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dataCategoryFilters", Order=10)]
        public ReportDataCategoryFilter[] dataCategoryFilters {
            get {
                return this.dataCategoryFiltersField;
            }
            set {
                this.dataCategoryFiltersField = value;
                this.RaisePropertyChanged("dataCategoryFilters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string division {
            get {
                return this.divisionField;
            }
            set {
                this.divisionField = value;
                this.RaisePropertyChanged("division");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ReportFilter filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
                this.RaisePropertyChanged("filter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string folderName {
            get {
                return this.folderNameField;
            }
            set {
                this.folderNameField = value;
                this.RaisePropertyChanged("folderName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public ReportFormat format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("format");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formattingRules", Order=16)]
        public ReportFormattingRule[] formattingRules {
            get {
                return this.formattingRulesField;
            }
            set {
                this.formattingRulesField = value;
                this.RaisePropertyChanged("formattingRules");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupingsAcross", Order=17)]
        public ReportGrouping[] groupingsAcross {
            get {
                return this.groupingsAcrossField;
            }
            set {
                this.groupingsAcrossField = value;
                this.RaisePropertyChanged("groupingsAcross");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupingsDown", Order=18)]
        public ReportGrouping[] groupingsDown {
            get {
                return this.groupingsDownField;
            }
            set {
                this.groupingsDownField = value;
                this.RaisePropertyChanged("groupingsDown");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("snapshot", IsNullable=false)]
        public string[] historicalSelector {
            get {
                return this.historicalSelectorField;
            }
            set {
                this.historicalSelectorField = value;
                this.RaisePropertyChanged("historicalSelector");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int numSubscriptions {
            get {
                return this.numSubscriptionsField;
            }
            set {
                this.numSubscriptionsField = value;
                this.RaisePropertyChanged("numSubscriptions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numSubscriptionsSpecified {
            get {
                return this.numSubscriptionsFieldSpecified;
            }
            set {
                this.numSubscriptionsFieldSpecified = value;
                this.RaisePropertyChanged("numSubscriptionsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("params", Order=22)]
        public ReportParam[] @params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
                this.RaisePropertyChanged("params");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string reportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
                this.RaisePropertyChanged("reportType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string reportTypeApiName {
            get {
                return this.reportTypeApiNameField;
            }
            set {
                this.reportTypeApiNameField = value;
                this.RaisePropertyChanged("reportTypeApiName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string roleHierarchyFilter {
            get {
                return this.roleHierarchyFilterField;
            }
            set {
                this.roleHierarchyFilterField = value;
                this.RaisePropertyChanged("roleHierarchyFilter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public int rowLimit {
            get {
                return this.rowLimitField;
            }
            set {
                this.rowLimitField = value;
                this.RaisePropertyChanged("rowLimit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rowLimitSpecified {
            get {
                return this.rowLimitFieldSpecified;
            }
            set {
                this.rowLimitFieldSpecified = value;
                this.RaisePropertyChanged("rowLimitSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public bool showCurrentDate {
            get {
                return this.showCurrentDateField;
            }
            set {
                this.showCurrentDateField = value;
                this.RaisePropertyChanged("showCurrentDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showCurrentDateSpecified {
            get {
                return this.showCurrentDateFieldSpecified;
            }
            set {
                this.showCurrentDateFieldSpecified = value;
                this.RaisePropertyChanged("showCurrentDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public bool showDetails {
            get {
                return this.showDetailsField;
            }
            set {
                this.showDetailsField = value;
                this.RaisePropertyChanged("showDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showDetailsSpecified {
            get {
                return this.showDetailsFieldSpecified;
            }
            set {
                this.showDetailsFieldSpecified = value;
                this.RaisePropertyChanged("showDetailsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool showGrandTotal {
            get {
                return this.showGrandTotalField;
            }
            set {
                this.showGrandTotalField = value;
                this.RaisePropertyChanged("showGrandTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showGrandTotalSpecified {
            get {
                return this.showGrandTotalFieldSpecified;
            }
            set {
                this.showGrandTotalFieldSpecified = value;
                this.RaisePropertyChanged("showGrandTotalSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public bool showSubTotals {
            get {
                return this.showSubTotalsField;
            }
            set {
                this.showSubTotalsField = value;
                this.RaisePropertyChanged("showSubTotals");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showSubTotalsSpecified {
            get {
                return this.showSubTotalsFieldSpecified;
            }
            set {
                this.showSubTotalsFieldSpecified = value;
                this.RaisePropertyChanged("showSubTotalsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string sortColumn {
            get {
                return this.sortColumnField;
            }
            set {
                this.sortColumnField = value;
                this.RaisePropertyChanged("sortColumn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public SortOrder sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
                this.RaisePropertyChanged("sortOrder");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sortOrderSpecified {
            get {
                return this.sortOrderFieldSpecified;
            }
            set {
                this.sortOrderFieldSpecified = value;
                this.RaisePropertyChanged("sortOrderSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string territoryHierarchyFilter {
            get {
                return this.territoryHierarchyFilterField;
            }
            set {
                this.territoryHierarchyFilterField = value;
                this.RaisePropertyChanged("territoryHierarchyFilter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public ReportTimeFrameFilter timeFrameFilter {
            get {
                return this.timeFrameFilterField;
            }
            set {
                this.timeFrameFilterField = value;
                this.RaisePropertyChanged("timeFrameFilter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string userFilter {
            get {
                return this.userFilterField;
            }
            set {
                this.userFilterField = value;
                this.RaisePropertyChanged("userFilter");
            }
        }
    }
}
