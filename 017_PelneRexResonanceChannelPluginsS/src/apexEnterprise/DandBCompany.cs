namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class DandBCompany : sObject {
        
        private QueryResult accountsField;
        
        private address addressField;
        
        private string cityField;
        
        private string companyCurrencyIsoCodeField;
        
        private string countryField;
        
        private string countryAccessCodeField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyCodeField;
        
        private string descriptionField;
        
        private string domesticUltimateBusinessNameField;
        
        private string domesticUltimateDunsNumberField;
        
        private string dunsNumberField;
        
        private System.Nullable<double> employeeQuantityGrowthRateField;
        
        private bool employeeQuantityGrowthRateFieldSpecified;
        
        private System.Nullable<double> employeesHereField;
        
        private bool employeesHereFieldSpecified;
        
        private string employeesHereReliabilityField;
        
        private System.Nullable<double> employeesTotalField;
        
        private bool employeesTotalFieldSpecified;
        
        private string employeesTotalReliabilityField;
        
        private System.Nullable<int> familyMembersField;
        
        private bool familyMembersFieldSpecified;
        
        private string faxField;
        
        private string fifthNaicsField;
        
        private string fifthNaicsDescField;
        
        private string fifthSicField;
        
        private string fifthSic8Field;
        
        private string fifthSic8DescField;
        
        private string fifthSicDescField;
        
        private string fipsMsaCodeField;
        
        private string fipsMsaDescField;
        
        private System.Nullable<int> fortuneRankField;
        
        private bool fortuneRankFieldSpecified;
        
        private string fourthNaicsField;
        
        private string fourthNaicsDescField;
        
        private string fourthSicField;
        
        private string fourthSic8Field;
        
        private string fourthSic8DescField;
        
        private string fourthSicDescField;
        
        private string geoCodeAccuracyField;
        
        private string geocodeAccuracyStandardField;
        
        private string globalUltimateBusinessNameField;
        
        private string globalUltimateDunsNumberField;
        
        private System.Nullable<double> globalUltimateTotalEmployeesField;
        
        private bool globalUltimateTotalEmployeesFieldSpecified;
        
        private string importExportAgentField;
        
        private string includedInSnP500Field;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private string latitudeField;
        
        private QueryResult leadsField;
        
        private string legalStatusField;
        
        private string locationStatusField;
        
        private string longitudeField;
        
        private address mailingAddressField;
        
        private string mailingCityField;
        
        private string mailingCountryField;
        
        private string mailingGeocodeAccuracyField;
        
        private string mailingPostalCodeField;
        
        private string mailingStateField;
        
        private string mailingStreetField;
        
        private string marketingPreScreenField;
        
        private string marketingSegmentationClusterField;
        
        private string minorityOwnedField;
        
        private string nameField;
        
        private string nationalIdField;
        
        private string nationalIdTypeField;
        
        private string outOfBusinessField;
        
        private string ownOrRentField;
        
        private string parentOrHqBusinessNameField;
        
        private string parentOrHqDunsNumberField;
        
        private string phoneField;
        
        private string postalCodeField;
        
        private System.Nullable<int> premisesMeasureField;
        
        private bool premisesMeasureFieldSpecified;
        
        private string premisesMeasureReliabilityField;
        
        private string premisesMeasureUnitField;
        
        private string primaryNaicsField;
        
        private string primaryNaicsDescField;
        
        private string primarySicField;
        
        private string primarySic8Field;
        
        private string primarySic8DescField;
        
        private string primarySicDescField;
        
        private System.Nullable<int> priorYearEmployeesField;
        
        private bool priorYearEmployeesFieldSpecified;
        
        private System.Nullable<double> priorYearRevenueField;
        
        private bool priorYearRevenueFieldSpecified;
        
        private string publicIndicatorField;
        
        private System.Nullable<double> salesTurnoverGrowthRateField;
        
        private bool salesTurnoverGrowthRateFieldSpecified;
        
        private System.Nullable<double> salesVolumeField;
        
        private bool salesVolumeFieldSpecified;
        
        private string salesVolumeReliabilityField;
        
        private string secondNaicsField;
        
        private string secondNaicsDescField;
        
        private string secondSicField;
        
        private string secondSic8Field;
        
        private string secondSic8DescField;
        
        private string secondSicDescField;
        
        private string sixthNaicsField;
        
        private string sixthNaicsDescField;
        
        private string sixthSicField;
        
        private string sixthSic8Field;
        
        private string sixthSic8DescField;
        
        private string sixthSicDescField;
        
        private string smallBusinessField;
        
        private string stateField;
        
        private string stockExchangeField;
        
        private string stockSymbolField;
        
        private string streetField;
        
        private string subsidiaryField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private string thirdNaicsField;
        
        private string thirdNaicsDescField;
        
        private string thirdSicField;
        
        private string thirdSic8Field;
        
        private string thirdSic8DescField;
        
        private string thirdSicDescField;
        
        private string tradeStyle1Field;
        
        private string tradeStyle2Field;
        
        private string tradeStyle3Field;
        
        private string tradeStyle4Field;
        
        private string tradeStyle5Field;
        
        private string uRLField;
        
        private string usTaxIdField;
        
        private UserRecordAccess userRecordAccessField;
        
        private string womenOwnedField;
        
        private string yearStartedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult Accounts {
            get {
                return this.accountsField;
            }
            set {
                this.accountsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string CompanyCurrencyIsoCode {
            get {
                return this.companyCurrencyIsoCodeField;
            }
            set {
                this.companyCurrencyIsoCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string CountryAccessCode {
            get {
                return this.countryAccessCodeField;
            }
            set {
                this.countryAccessCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string DomesticUltimateBusinessName {
            get {
                return this.domesticUltimateBusinessNameField;
            }
            set {
                this.domesticUltimateBusinessNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string DomesticUltimateDunsNumber {
            get {
                return this.domesticUltimateDunsNumberField;
            }
            set {
                this.domesticUltimateDunsNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string DunsNumber {
            get {
                return this.dunsNumberField;
            }
            set {
                this.dunsNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> EmployeeQuantityGrowthRate {
            get {
                return this.employeeQuantityGrowthRateField;
            }
            set {
                this.employeeQuantityGrowthRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmployeeQuantityGrowthRateSpecified {
            get {
                return this.employeeQuantityGrowthRateFieldSpecified;
            }
            set {
                this.employeeQuantityGrowthRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> EmployeesHere {
            get {
                return this.employeesHereField;
            }
            set {
                this.employeesHereField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmployeesHereSpecified {
            get {
                return this.employeesHereFieldSpecified;
            }
            set {
                this.employeesHereFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string EmployeesHereReliability {
            get {
                return this.employeesHereReliabilityField;
            }
            set {
                this.employeesHereReliabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<double> EmployeesTotal {
            get {
                return this.employeesTotalField;
            }
            set {
                this.employeesTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmployeesTotalSpecified {
            get {
                return this.employeesTotalFieldSpecified;
            }
            set {
                this.employeesTotalFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string EmployeesTotalReliability {
            get {
                return this.employeesTotalReliabilityField;
            }
            set {
                this.employeesTotalReliabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<int> FamilyMembers {
            get {
                return this.familyMembersField;
            }
            set {
                this.familyMembersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FamilyMembersSpecified {
            get {
                return this.familyMembersFieldSpecified;
            }
            set {
                this.familyMembersFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string FifthNaics {
            get {
                return this.fifthNaicsField;
            }
            set {
                this.fifthNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string FifthNaicsDesc {
            get {
                return this.fifthNaicsDescField;
            }
            set {
                this.fifthNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string FifthSic {
            get {
                return this.fifthSicField;
            }
            set {
                this.fifthSicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string FifthSic8 {
            get {
                return this.fifthSic8Field;
            }
            set {
                this.fifthSic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string FifthSic8Desc {
            get {
                return this.fifthSic8DescField;
            }
            set {
                this.fifthSic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string FifthSicDesc {
            get {
                return this.fifthSicDescField;
            }
            set {
                this.fifthSicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string FipsMsaCode {
            get {
                return this.fipsMsaCodeField;
            }
            set {
                this.fipsMsaCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string FipsMsaDesc {
            get {
                return this.fipsMsaDescField;
            }
            set {
                this.fipsMsaDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> FortuneRank {
            get {
                return this.fortuneRankField;
            }
            set {
                this.fortuneRankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FortuneRankSpecified {
            get {
                return this.fortuneRankFieldSpecified;
            }
            set {
                this.fortuneRankFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string FourthNaics {
            get {
                return this.fourthNaicsField;
            }
            set {
                this.fourthNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string FourthNaicsDesc {
            get {
                return this.fourthNaicsDescField;
            }
            set {
                this.fourthNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string FourthSic {
            get {
                return this.fourthSicField;
            }
            set {
                this.fourthSicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string FourthSic8 {
            get {
                return this.fourthSic8Field;
            }
            set {
                this.fourthSic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string FourthSic8Desc {
            get {
                return this.fourthSic8DescField;
            }
            set {
                this.fourthSic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string FourthSicDesc {
            get {
                return this.fourthSicDescField;
            }
            set {
                this.fourthSicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public string GeoCodeAccuracy {
            get {
                return this.geoCodeAccuracyField;
            }
            set {
                this.geoCodeAccuracyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string GeocodeAccuracyStandard {
            get {
                return this.geocodeAccuracyStandardField;
            }
            set {
                this.geocodeAccuracyStandardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string GlobalUltimateBusinessName {
            get {
                return this.globalUltimateBusinessNameField;
            }
            set {
                this.globalUltimateBusinessNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string GlobalUltimateDunsNumber {
            get {
                return this.globalUltimateDunsNumberField;
            }
            set {
                this.globalUltimateDunsNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<double> GlobalUltimateTotalEmployees {
            get {
                return this.globalUltimateTotalEmployeesField;
            }
            set {
                this.globalUltimateTotalEmployeesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalUltimateTotalEmployeesSpecified {
            get {
                return this.globalUltimateTotalEmployeesFieldSpecified;
            }
            set {
                this.globalUltimateTotalEmployeesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string ImportExportAgent {
            get {
                return this.importExportAgentField;
            }
            set {
                this.importExportAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string IncludedInSnP500 {
            get {
                return this.includedInSnP500Field;
            }
            set {
                this.includedInSnP500Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.lastReferencedDateFieldSpecified;
            }
            set {
                this.lastReferencedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.lastViewedDateFieldSpecified;
            }
            set {
                this.lastViewedDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public QueryResult Leads {
            get {
                return this.leadsField;
            }
            set {
                this.leadsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string LegalStatus {
            get {
                return this.legalStatusField;
            }
            set {
                this.legalStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string LocationStatus {
            get {
                return this.locationStatusField;
            }
            set {
                this.locationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public address MailingAddress {
            get {
                return this.mailingAddressField;
            }
            set {
                this.mailingAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string MailingCity {
            get {
                return this.mailingCityField;
            }
            set {
                this.mailingCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string MailingCountry {
            get {
                return this.mailingCountryField;
            }
            set {
                this.mailingCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public string MailingGeocodeAccuracy {
            get {
                return this.mailingGeocodeAccuracyField;
            }
            set {
                this.mailingGeocodeAccuracyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string MailingPostalCode {
            get {
                return this.mailingPostalCodeField;
            }
            set {
                this.mailingPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string MailingState {
            get {
                return this.mailingStateField;
            }
            set {
                this.mailingStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string MailingStreet {
            get {
                return this.mailingStreetField;
            }
            set {
                this.mailingStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string MarketingPreScreen {
            get {
                return this.marketingPreScreenField;
            }
            set {
                this.marketingPreScreenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string MarketingSegmentationCluster {
            get {
                return this.marketingSegmentationClusterField;
            }
            set {
                this.marketingSegmentationClusterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string MinorityOwned {
            get {
                return this.minorityOwnedField;
            }
            set {
                this.minorityOwnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string NationalId {
            get {
                return this.nationalIdField;
            }
            set {
                this.nationalIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string NationalIdType {
            get {
                return this.nationalIdTypeField;
            }
            set {
                this.nationalIdTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public string OutOfBusiness {
            get {
                return this.outOfBusinessField;
            }
            set {
                this.outOfBusinessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string OwnOrRent {
            get {
                return this.ownOrRentField;
            }
            set {
                this.ownOrRentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public string ParentOrHqBusinessName {
            get {
                return this.parentOrHqBusinessNameField;
            }
            set {
                this.parentOrHqBusinessNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string ParentOrHqDunsNumber {
            get {
                return this.parentOrHqDunsNumberField;
            }
            set {
                this.parentOrHqDunsNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public System.Nullable<int> PremisesMeasure {
            get {
                return this.premisesMeasureField;
            }
            set {
                this.premisesMeasureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PremisesMeasureSpecified {
            get {
                return this.premisesMeasureFieldSpecified;
            }
            set {
                this.premisesMeasureFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string PremisesMeasureReliability {
            get {
                return this.premisesMeasureReliabilityField;
            }
            set {
                this.premisesMeasureReliabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public string PremisesMeasureUnit {
            get {
                return this.premisesMeasureUnitField;
            }
            set {
                this.premisesMeasureUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public string PrimaryNaics {
            get {
                return this.primaryNaicsField;
            }
            set {
                this.primaryNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public string PrimaryNaicsDesc {
            get {
                return this.primaryNaicsDescField;
            }
            set {
                this.primaryNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public string PrimarySic {
            get {
                return this.primarySicField;
            }
            set {
                this.primarySicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public string PrimarySic8 {
            get {
                return this.primarySic8Field;
            }
            set {
                this.primarySic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public string PrimarySic8Desc {
            get {
                return this.primarySic8DescField;
            }
            set {
                this.primarySic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public string PrimarySicDesc {
            get {
                return this.primarySicDescField;
            }
            set {
                this.primarySicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public System.Nullable<int> PriorYearEmployees {
            get {
                return this.priorYearEmployeesField;
            }
            set {
                this.priorYearEmployeesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriorYearEmployeesSpecified {
            get {
                return this.priorYearEmployeesFieldSpecified;
            }
            set {
                this.priorYearEmployeesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public System.Nullable<double> PriorYearRevenue {
            get {
                return this.priorYearRevenueField;
            }
            set {
                this.priorYearRevenueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PriorYearRevenueSpecified {
            get {
                return this.priorYearRevenueFieldSpecified;
            }
            set {
                this.priorYearRevenueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public string PublicIndicator {
            get {
                return this.publicIndicatorField;
            }
            set {
                this.publicIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<double> SalesTurnoverGrowthRate {
            get {
                return this.salesTurnoverGrowthRateField;
            }
            set {
                this.salesTurnoverGrowthRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SalesTurnoverGrowthRateSpecified {
            get {
                return this.salesTurnoverGrowthRateFieldSpecified;
            }
            set {
                this.salesTurnoverGrowthRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        public System.Nullable<double> SalesVolume {
            get {
                return this.salesVolumeField;
            }
            set {
                this.salesVolumeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SalesVolumeSpecified {
            get {
                return this.salesVolumeFieldSpecified;
            }
            set {
                this.salesVolumeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public string SalesVolumeReliability {
            get {
                return this.salesVolumeReliabilityField;
            }
            set {
                this.salesVolumeReliabilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        public string SecondNaics {
            get {
                return this.secondNaicsField;
            }
            set {
                this.secondNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        public string SecondNaicsDesc {
            get {
                return this.secondNaicsDescField;
            }
            set {
                this.secondNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        public string SecondSic {
            get {
                return this.secondSicField;
            }
            set {
                this.secondSicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        public string SecondSic8 {
            get {
                return this.secondSic8Field;
            }
            set {
                this.secondSic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        public string SecondSic8Desc {
            get {
                return this.secondSic8DescField;
            }
            set {
                this.secondSic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        public string SecondSicDesc {
            get {
                return this.secondSicDescField;
            }
            set {
                this.secondSicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        public string SixthNaics {
            get {
                return this.sixthNaicsField;
            }
            set {
                this.sixthNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        public string SixthNaicsDesc {
            get {
                return this.sixthNaicsDescField;
            }
            set {
                this.sixthNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        public string SixthSic {
            get {
                return this.sixthSicField;
            }
            set {
                this.sixthSicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        public string SixthSic8 {
            get {
                return this.sixthSic8Field;
            }
            set {
                this.sixthSic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        public string SixthSic8Desc {
            get {
                return this.sixthSic8DescField;
            }
            set {
                this.sixthSic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        public string SixthSicDesc {
            get {
                return this.sixthSicDescField;
            }
            set {
                this.sixthSicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        public string SmallBusiness {
            get {
                return this.smallBusinessField;
            }
            set {
                this.smallBusinessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        public string StockExchange {
            get {
                return this.stockExchangeField;
            }
            set {
                this.stockExchangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        public string StockSymbol {
            get {
                return this.stockSymbolField;
            }
            set {
                this.stockSymbolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        public string Subsidiary {
            get {
                return this.subsidiaryField;
            }
            set {
                this.subsidiaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public string ThirdNaics {
            get {
                return this.thirdNaicsField;
            }
            set {
                this.thirdNaicsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public string ThirdNaicsDesc {
            get {
                return this.thirdNaicsDescField;
            }
            set {
                this.thirdNaicsDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        public string ThirdSic {
            get {
                return this.thirdSicField;
            }
            set {
                this.thirdSicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        public string ThirdSic8 {
            get {
                return this.thirdSic8Field;
            }
            set {
                this.thirdSic8Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=111)]
        public string ThirdSic8Desc {
            get {
                return this.thirdSic8DescField;
            }
            set {
                this.thirdSic8DescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=112)]
        public string ThirdSicDesc {
            get {
                return this.thirdSicDescField;
            }
            set {
                this.thirdSicDescField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=113)]
        public string TradeStyle1 {
            get {
                return this.tradeStyle1Field;
            }
            set {
                this.tradeStyle1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=114)]
        public string TradeStyle2 {
            get {
                return this.tradeStyle2Field;
            }
            set {
                this.tradeStyle2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=115)]
        public string TradeStyle3 {
            get {
                return this.tradeStyle3Field;
            }
            set {
                this.tradeStyle3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=116)]
        public string TradeStyle4 {
            get {
                return this.tradeStyle4Field;
            }
            set {
                this.tradeStyle4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=117)]
        public string TradeStyle5 {
            get {
                return this.tradeStyle5Field;
            }
            set {
                this.tradeStyle5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=118)]
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=119)]
        public string UsTaxId {
            get {
                return this.usTaxIdField;
            }
            set {
                this.usTaxIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=120)]
        public UserRecordAccess UserRecordAccess {
            get {
                return this.userRecordAccessField;
            }
            set {
                this.userRecordAccessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=121)]
        public string WomenOwned {
            get {
                return this.womenOwnedField;
            }
            set {
                this.womenOwnedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=122)]
        public string YearStarted {
            get {
                return this.yearStartedField;
            }
            set {
                this.yearStartedField = value;
            }
        }
    }
}
