namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class PromptVersion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string actionButtonLabelField;
        
        private string actionButtonLinkField;
        
        private string bodyField;
        
        private string customApplicationField;
        
        private int delayDaysField;
        
        private bool delayDaysFieldSpecified;
        
        private string descriptionField;
        
        private string dismissButtonLabelField;
        
        private PromptDisplayPosition displayPositionField;
        
        private bool displayPositionFieldSpecified;
        
        private PromptDisplayType displayTypeField;
        
        private PromptElementRelativePosition elementRelativePositionField;
        
        private bool elementRelativePositionFieldSpecified;
        
        private System.DateTime endDateField;
        
        private bool endDateFieldSpecified;
        
        private string headerField;
        
        private string imageField;
        
        private string imageAltTextField;
        
        private string imageLinkField;
        
        private PromptImageLocation imageLocationField;
        
        private bool imageLocationFieldSpecified;
        
        private string indexWithIsPublishedField;
        
        private string indexWithoutIsPublishedField;
        
        private bool isPublishedField;
        
        private bool isPublishedFieldSpecified;
        
        private string masterLabelField;
        
        private string publishedByUserField;
        
        private System.DateTime publishedDateField;
        
        private bool publishedDateFieldSpecified;
        
        private string referenceElementContextField;
        
        private bool shouldDisplayActionButtonField;
        
        private bool shouldDisplayActionButtonFieldSpecified;
        
        private bool shouldIgnoreGlobalDelayField;
        
        private bool shouldIgnoreGlobalDelayFieldSpecified;
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private int stepNumberField;
        
        private bool stepNumberFieldSpecified;
        
        private string targetAppDeveloperNameField;
        
        private string targetAppNamespacePrefixField;
        
        private string targetPageKey1Field;
        
        private string targetPageKey2Field;
        
        private string targetPageKey3Field;
        
        private string targetPageKey4Field;
        
        private string targetPageTypeField;
        
        private string targetRecordTypeField;
        
        private PromptThemeColor themeColorField;
        
        private bool themeColorFieldSpecified;
        
        private PromptThemeSaturation themeSaturationField;
        
        private bool themeSaturationFieldSpecified;
        
        private int timesToDisplayField;
        
        private bool timesToDisplayFieldSpecified;
        
        private string titleField;
        
        private UiFormulaRule uiFormulaRuleField;
        
        private PromptUserAccess userAccessField;
        
        private bool userAccessFieldSpecified;
        
        private PromptUserProfileAccess userProfileAccessField;
        
        private bool userProfileAccessFieldSpecified;
        
        private int versionNumberField;
        
        private string videoLinkField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string actionButtonLabel {
            get {
                return this.actionButtonLabelField;
            }
            set {
                this.actionButtonLabelField = value;
                this.RaisePropertyChanged("actionButtonLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string actionButtonLink {
            get {
                return this.actionButtonLinkField;
            }
            set {
                this.actionButtonLinkField = value;
                this.RaisePropertyChanged("actionButtonLink");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("body");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string customApplication {
            get {
                return this.customApplicationField;
            }
            set {
                this.customApplicationField = value;
                this.RaisePropertyChanged("customApplication");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int delayDays {
            get {
                return this.delayDaysField;
            }
            set {
                this.delayDaysField = value;
                this.RaisePropertyChanged("delayDays");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayDaysSpecified {
            get {
                return this.delayDaysFieldSpecified;
            }
            set {
                this.delayDaysFieldSpecified = value;
                this.RaisePropertyChanged("delayDaysSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string dismissButtonLabel {
            get {
                return this.dismissButtonLabelField;
            }
            set {
                this.dismissButtonLabelField = value;
                this.RaisePropertyChanged("dismissButtonLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public PromptDisplayPosition displayPosition {
            get {
                return this.displayPositionField;
            }
            set {
                this.displayPositionField = value;
                this.RaisePropertyChanged("displayPosition");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool displayPositionSpecified {
            get {
                return this.displayPositionFieldSpecified;
            }
            set {
                this.displayPositionFieldSpecified = value;
                this.RaisePropertyChanged("displayPositionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PromptDisplayType displayType {
            get {
                return this.displayTypeField;
            }
            set {
                this.displayTypeField = value;
                this.RaisePropertyChanged("displayType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PromptElementRelativePosition elementRelativePosition {
            get {
                return this.elementRelativePositionField;
            }
            set {
                this.elementRelativePositionField = value;
                this.RaisePropertyChanged("elementRelativePosition");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool elementRelativePositionSpecified {
            get {
                return this.elementRelativePositionFieldSpecified;
            }
            set {
                this.elementRelativePositionFieldSpecified = value;
                this.RaisePropertyChanged("elementRelativePositionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=10)]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("endDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
                this.RaisePropertyChanged("endDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
                this.RaisePropertyChanged("image");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string imageAltText {
            get {
                return this.imageAltTextField;
            }
            set {
                this.imageAltTextField = value;
                this.RaisePropertyChanged("imageAltText");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string imageLink {
            get {
                return this.imageLinkField;
            }
            set {
                this.imageLinkField = value;
                this.RaisePropertyChanged("imageLink");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public PromptImageLocation imageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
                this.RaisePropertyChanged("imageLocation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageLocationSpecified {
            get {
                return this.imageLocationFieldSpecified;
            }
            set {
                this.imageLocationFieldSpecified = value;
                this.RaisePropertyChanged("imageLocationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string indexWithIsPublished {
            get {
                return this.indexWithIsPublishedField;
            }
            set {
                this.indexWithIsPublishedField = value;
                this.RaisePropertyChanged("indexWithIsPublished");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string indexWithoutIsPublished {
            get {
                return this.indexWithoutIsPublishedField;
            }
            set {
                this.indexWithoutIsPublishedField = value;
                this.RaisePropertyChanged("indexWithoutIsPublished");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool isPublished {
            get {
                return this.isPublishedField;
            }
            set {
                this.isPublishedField = value;
                this.RaisePropertyChanged("isPublished");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPublishedSpecified {
            get {
                return this.isPublishedFieldSpecified;
            }
            set {
                this.isPublishedFieldSpecified = value;
                this.RaisePropertyChanged("isPublishedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string publishedByUser {
            get {
                return this.publishedByUserField;
            }
            set {
                this.publishedByUserField = value;
                this.RaisePropertyChanged("publishedByUser");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=21)]
        public System.DateTime publishedDate {
            get {
                return this.publishedDateField;
            }
            set {
                this.publishedDateField = value;
                this.RaisePropertyChanged("publishedDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool publishedDateSpecified {
            get {
                return this.publishedDateFieldSpecified;
            }
            set {
                this.publishedDateFieldSpecified = value;
                this.RaisePropertyChanged("publishedDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string referenceElementContext {
            get {
                return this.referenceElementContextField;
            }
            set {
                this.referenceElementContextField = value;
                this.RaisePropertyChanged("referenceElementContext");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool shouldDisplayActionButton {
            get {
                return this.shouldDisplayActionButtonField;
            }
            set {
                this.shouldDisplayActionButtonField = value;
                this.RaisePropertyChanged("shouldDisplayActionButton");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldDisplayActionButtonSpecified {
            get {
                return this.shouldDisplayActionButtonFieldSpecified;
            }
            set {
                this.shouldDisplayActionButtonFieldSpecified = value;
                this.RaisePropertyChanged("shouldDisplayActionButtonSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public bool shouldIgnoreGlobalDelay {
            get {
                return this.shouldIgnoreGlobalDelayField;
            }
            set {
                this.shouldIgnoreGlobalDelayField = value;
                this.RaisePropertyChanged("shouldIgnoreGlobalDelay");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shouldIgnoreGlobalDelaySpecified {
            get {
                return this.shouldIgnoreGlobalDelayFieldSpecified;
            }
            set {
                this.shouldIgnoreGlobalDelayFieldSpecified = value;
                this.RaisePropertyChanged("shouldIgnoreGlobalDelaySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=25)]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("startDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
                this.RaisePropertyChanged("startDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public int stepNumber {
            get {
                return this.stepNumberField;
            }
            set {
                this.stepNumberField = value;
                this.RaisePropertyChanged("stepNumber");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stepNumberSpecified {
            get {
                return this.stepNumberFieldSpecified;
            }
            set {
                this.stepNumberFieldSpecified = value;
                this.RaisePropertyChanged("stepNumberSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string targetAppDeveloperName {
            get {
                return this.targetAppDeveloperNameField;
            }
            set {
                this.targetAppDeveloperNameField = value;
                this.RaisePropertyChanged("targetAppDeveloperName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string targetAppNamespacePrefix {
            get {
                return this.targetAppNamespacePrefixField;
            }
            set {
                this.targetAppNamespacePrefixField = value;
                this.RaisePropertyChanged("targetAppNamespacePrefix");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string targetPageKey1 {
            get {
                return this.targetPageKey1Field;
            }
            set {
                this.targetPageKey1Field = value;
                this.RaisePropertyChanged("targetPageKey1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string targetPageKey2 {
            get {
                return this.targetPageKey2Field;
            }
            set {
                this.targetPageKey2Field = value;
                this.RaisePropertyChanged("targetPageKey2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string targetPageKey3 {
            get {
                return this.targetPageKey3Field;
            }
            set {
                this.targetPageKey3Field = value;
                this.RaisePropertyChanged("targetPageKey3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string targetPageKey4 {
            get {
                return this.targetPageKey4Field;
            }
            set {
                this.targetPageKey4Field = value;
                this.RaisePropertyChanged("targetPageKey4");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string targetPageType {
            get {
                return this.targetPageTypeField;
            }
            set {
                this.targetPageTypeField = value;
                this.RaisePropertyChanged("targetPageType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string targetRecordType {
            get {
                return this.targetRecordTypeField;
            }
            set {
                this.targetRecordTypeField = value;
                this.RaisePropertyChanged("targetRecordType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public PromptThemeColor themeColor {
            get {
                return this.themeColorField;
            }
            set {
                this.themeColorField = value;
                this.RaisePropertyChanged("themeColor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool themeColorSpecified {
            get {
                return this.themeColorFieldSpecified;
            }
            set {
                this.themeColorFieldSpecified = value;
                this.RaisePropertyChanged("themeColorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public PromptThemeSaturation themeSaturation {
            get {
                return this.themeSaturationField;
            }
            set {
                this.themeSaturationField = value;
                this.RaisePropertyChanged("themeSaturation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool themeSaturationSpecified {
            get {
                return this.themeSaturationFieldSpecified;
            }
            set {
                this.themeSaturationFieldSpecified = value;
                this.RaisePropertyChanged("themeSaturationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public int timesToDisplay {
            get {
                return this.timesToDisplayField;
            }
            set {
                this.timesToDisplayField = value;
                this.RaisePropertyChanged("timesToDisplay");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timesToDisplaySpecified {
            get {
                return this.timesToDisplayFieldSpecified;
            }
            set {
                this.timesToDisplayFieldSpecified = value;
                this.RaisePropertyChanged("timesToDisplaySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("title");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public UiFormulaRule uiFormulaRule {
            get {
                return this.uiFormulaRuleField;
            }
            set {
                this.uiFormulaRuleField = value;
                this.RaisePropertyChanged("uiFormulaRule");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public PromptUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
                this.RaisePropertyChanged("userAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userAccessSpecified {
            get {
                return this.userAccessFieldSpecified;
            }
            set {
                this.userAccessFieldSpecified = value;
                this.RaisePropertyChanged("userAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public PromptUserProfileAccess userProfileAccess {
            get {
                return this.userProfileAccessField;
            }
            set {
                this.userProfileAccessField = value;
                this.RaisePropertyChanged("userProfileAccess");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool userProfileAccessSpecified {
            get {
                return this.userProfileAccessFieldSpecified;
            }
            set {
                this.userProfileAccessFieldSpecified = value;
                this.RaisePropertyChanged("userProfileAccessSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public int versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
                this.RaisePropertyChanged("versionNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string videoLink {
            get {
                return this.videoLinkField;
            }
            set {
                this.videoLinkField = value;
                this.RaisePropertyChanged("videoLink");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
