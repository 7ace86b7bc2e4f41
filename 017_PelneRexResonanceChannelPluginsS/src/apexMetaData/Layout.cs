namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class Layout : Metadata {
        
        private string[] customButtonsField;
        
        private CustomConsoleComponents customConsoleComponentsField;
        
        private bool emailDefaultField;
        
        private bool emailDefaultFieldSpecified;
        
        private string[] excludeButtonsField;
        
        private FeedLayout feedLayoutField;
        
        private LayoutHeader[] headersField;
        
        private LayoutSection[] layoutSectionsField;
        
        private MiniLayout miniLayoutField;
        
        private string[] multilineLayoutFieldsField;
        
        private PlatformActionList platformActionListField;
        
        private QuickActionListItem[] quickActionListField;
        
        private RelatedContentItem[] relatedContentField;
        
        private RelatedListItem[] relatedListsField;
        
        private string[] relatedObjectsField;
        
        private bool runAssignmentRulesDefaultField;
        
        private bool runAssignmentRulesDefaultFieldSpecified;
        
        private bool showEmailCheckboxField;
        
        private bool showEmailCheckboxFieldSpecified;
        
        private bool showHighlightsPanelField;
        
        private bool showHighlightsPanelFieldSpecified;
        
        private bool showInteractionLogPanelField;
        
        private bool showInteractionLogPanelFieldSpecified;
        
        private bool showKnowledgeComponentField;
        
        private bool showKnowledgeComponentFieldSpecified;
        
        private bool showRunAssignmentRulesCheckboxField;
        
        private bool showRunAssignmentRulesCheckboxFieldSpecified;
        
        private bool showSolutionSectionField;
        
        private bool showSolutionSectionFieldSpecified;
        
        private bool showSubmitAndAttachButtonField;
        
        private bool showSubmitAndAttachButtonFieldSpecified;
        
        private SummaryLayout summaryLayoutField;

        [System.Xml.Serialization.XmlElementAttribute("customButtons", Order=0)]
        public string[] customButtons {
            get {
                return this.customButtonsField;
            }
            set {
                this.customButtonsField = value;
                this.RaisePropertyChanged("customButtons");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CustomConsoleComponents customConsoleComponents {
            get {
                return this.customConsoleComponentsField;
            }
            set {
                this.customConsoleComponentsField = value;
                this.RaisePropertyChanged("customConsoleComponents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool emailDefault {
            get {
                return this.emailDefaultField;
            }
            set {
                this.emailDefaultField = value;
                this.RaisePropertyChanged("emailDefault");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailDefaultSpecified {
            get {
                return this.emailDefaultFieldSpecified;
            }
            set {
                this.emailDefaultFieldSpecified = value;
                this.RaisePropertyChanged("emailDefaultSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludeButtons", Order=3)]
        public string[] excludeButtons {
            get {
                return this.excludeButtonsField;
            }
            set {
                this.excludeButtonsField = value;
                this.RaisePropertyChanged("excludeButtons");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FeedLayout feedLayout {
            get {
                return this.feedLayoutField;
            }
            set {
                this.feedLayoutField = value;
                this.RaisePropertyChanged("feedLayout");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("headers", Order=5)]
        public LayoutHeader[] headers {
            get {
                return this.headersField;
            }
            set {
                this.headersField = value;
                this.RaisePropertyChanged("headers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("layoutSections", Order=6)]
        public LayoutSection[] layoutSections {
            get {
                return this.layoutSectionsField;
            }
            set {
                this.layoutSectionsField = value;
                this.RaisePropertyChanged("layoutSections");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MiniLayout miniLayout {
            get {
                return this.miniLayoutField;
            }
            set {
                this.miniLayoutField = value;
                this.RaisePropertyChanged("miniLayout");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("multilineLayoutFields", Order=8)]
        public string[] multilineLayoutFields {
            get {
                return this.multilineLayoutFieldsField;
            }
            set {
                this.multilineLayoutFieldsField = value;
                this.RaisePropertyChanged("multilineLayoutFields");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PlatformActionList platformActionList {
            get {
                return this.platformActionListField;
            }
            set {
                this.platformActionListField = value;
                this.RaisePropertyChanged("platformActionList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("quickActionListItems", IsNullable=false)]
        public QuickActionListItem[] quickActionList {
            get {
                return this.quickActionListField;
            }
            set {
                this.quickActionListField = value;
                this.RaisePropertyChanged("quickActionList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("relatedContentItems", IsNullable=false)]
        public RelatedContentItem[] relatedContent {
            get {
                return this.relatedContentField;
            }
            set {
                this.relatedContentField = value;
                this.RaisePropertyChanged("relatedContent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("relatedLists", Order=12)]
        public RelatedListItem[] relatedLists {
            get {
                return this.relatedListsField;
            }
            set {
                this.relatedListsField = value;
                this.RaisePropertyChanged("relatedLists");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("relatedObjects", Order=13)]
        public string[] relatedObjects {
            get {
                return this.relatedObjectsField;
            }
            set {
                this.relatedObjectsField = value;
                this.RaisePropertyChanged("relatedObjects");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool runAssignmentRulesDefault {
            get {
                return this.runAssignmentRulesDefaultField;
            }
            set {
                this.runAssignmentRulesDefaultField = value;
                this.RaisePropertyChanged("runAssignmentRulesDefault");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool runAssignmentRulesDefaultSpecified {
            get {
                return this.runAssignmentRulesDefaultFieldSpecified;
            }
            set {
                this.runAssignmentRulesDefaultFieldSpecified = value;
                this.RaisePropertyChanged("runAssignmentRulesDefaultSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public bool showEmailCheckbox {
            get {
                return this.showEmailCheckboxField;
            }
            set {
                this.showEmailCheckboxField = value;
                this.RaisePropertyChanged("showEmailCheckbox");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showEmailCheckboxSpecified {
            get {
                return this.showEmailCheckboxFieldSpecified;
            }
            set {
                this.showEmailCheckboxFieldSpecified = value;
                this.RaisePropertyChanged("showEmailCheckboxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public bool showHighlightsPanel {
            get {
                return this.showHighlightsPanelField;
            }
            set {
                this.showHighlightsPanelField = value;
                this.RaisePropertyChanged("showHighlightsPanel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showHighlightsPanelSpecified {
            get {
                return this.showHighlightsPanelFieldSpecified;
            }
            set {
                this.showHighlightsPanelFieldSpecified = value;
                this.RaisePropertyChanged("showHighlightsPanelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool showInteractionLogPanel {
            get {
                return this.showInteractionLogPanelField;
            }
            set {
                this.showInteractionLogPanelField = value;
                this.RaisePropertyChanged("showInteractionLogPanel");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showInteractionLogPanelSpecified {
            get {
                return this.showInteractionLogPanelFieldSpecified;
            }
            set {
                this.showInteractionLogPanelFieldSpecified = value;
                this.RaisePropertyChanged("showInteractionLogPanelSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public bool showKnowledgeComponent {
            get {
                return this.showKnowledgeComponentField;
            }
            set {
                this.showKnowledgeComponentField = value;
                this.RaisePropertyChanged("showKnowledgeComponent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showKnowledgeComponentSpecified {
            get {
                return this.showKnowledgeComponentFieldSpecified;
            }
            set {
                this.showKnowledgeComponentFieldSpecified = value;
                this.RaisePropertyChanged("showKnowledgeComponentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool showRunAssignmentRulesCheckbox {
            get {
                return this.showRunAssignmentRulesCheckboxField;
            }
            set {
                this.showRunAssignmentRulesCheckboxField = value;
                this.RaisePropertyChanged("showRunAssignmentRulesCheckbox");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showRunAssignmentRulesCheckboxSpecified {
            get {
                return this.showRunAssignmentRulesCheckboxFieldSpecified;
            }
            set {
                this.showRunAssignmentRulesCheckboxFieldSpecified = value;
                this.RaisePropertyChanged("showRunAssignmentRulesCheckboxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public bool showSolutionSection {
            get {
                return this.showSolutionSectionField;
            }
            set {
                this.showSolutionSectionField = value;
                this.RaisePropertyChanged("showSolutionSection");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showSolutionSectionSpecified {
            get {
                return this.showSolutionSectionFieldSpecified;
            }
            set {
                this.showSolutionSectionFieldSpecified = value;
                this.RaisePropertyChanged("showSolutionSectionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool showSubmitAndAttachButton {
            get {
                return this.showSubmitAndAttachButtonField;
            }
            set {
                this.showSubmitAndAttachButtonField = value;
                this.RaisePropertyChanged("showSubmitAndAttachButton");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showSubmitAndAttachButtonSpecified {
            get {
                return this.showSubmitAndAttachButtonFieldSpecified;
            }
            set {
                this.showSubmitAndAttachButtonFieldSpecified = value;
                this.RaisePropertyChanged("showSubmitAndAttachButtonSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public SummaryLayout summaryLayout {
            get {
                return this.summaryLayoutField;
            }
            set {
                this.summaryLayoutField = value;
                this.RaisePropertyChanged("summaryLayout");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class CustomConsoleComponents : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Container[] primaryTabComponentsField;
        
        private Container[] subtabComponentsField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("containers", IsNullable=false)]
        public Container[] primaryTabComponents {
            get {
                return this.primaryTabComponentsField;
            }
            set {
                this.primaryTabComponentsField = value;
                this.RaisePropertyChanged("primaryTabComponents");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("containers", IsNullable=false)]
        public Container[] subtabComponents {
            get {
                return this.subtabComponentsField;
            }
            set {
                this.subtabComponentsField = value;
                this.RaisePropertyChanged("subtabComponents");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class Container : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int heightField;
        
        private bool heightFieldSpecified;
        
        private bool isContainerAutoSizeEnabledField;
        
        private string regionField;
        
        private SidebarComponent[] sidebarComponentsField;
        
        private string styleField;
        
        private string unitField;
        
        private int widthField;

        private bool widthFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("height");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
                this.RaisePropertyChanged("heightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool isContainerAutoSizeEnabled {
            get {
                return this.isContainerAutoSizeEnabledField;
            }
            set {
                this.isContainerAutoSizeEnabledField = value;
                this.RaisePropertyChanged("isContainerAutoSizeEnabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
                this.RaisePropertyChanged("region");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sidebarComponents", Order=3)]
        public SidebarComponent[] sidebarComponents {
            get {
                return this.sidebarComponentsField;
            }
            set {
                this.sidebarComponentsField = value;
                this.RaisePropertyChanged("sidebarComponents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string style {
            get {
                return this.styleField;
            }
            set {
                this.styleField = value;
                this.RaisePropertyChanged("style");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
                this.RaisePropertyChanged("unit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("width");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
                this.RaisePropertyChanged("widthSpecified");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class SidebarComponent : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string componentTypeField;
        
        private string createActionField;
        
        private bool enableLinkingField;
        
        private bool enableLinkingFieldSpecified;
        
        private int heightField;
        
        private bool heightFieldSpecified;
        
        private string labelField;
        
        private string lookupField;
        
        private string pageField;
        
        private RelatedList[] relatedListsField;
        
        private string unitField;
        
        private string updateActionField;
        
        private int widthField;

        private bool widthFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string componentType {
            get {
                return this.componentTypeField;
            }
            set {
                this.componentTypeField = value;
                this.RaisePropertyChanged("componentType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string createAction {
            get {
                return this.createActionField;
            }
            set {
                this.createActionField = value;
                this.RaisePropertyChanged("createAction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableLinking {
            get {
                return this.enableLinkingField;
            }
            set {
                this.enableLinkingField = value;
                this.RaisePropertyChanged("enableLinking");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableLinkingSpecified {
            get {
                return this.enableLinkingFieldSpecified;
            }
            set {
                this.enableLinkingFieldSpecified = value;
                this.RaisePropertyChanged("enableLinkingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
                this.RaisePropertyChanged("height");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
                this.RaisePropertyChanged("heightSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lookup {
            get {
                return this.lookupField;
            }
            set {
                this.lookupField = value;
                this.RaisePropertyChanged("lookup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
                this.RaisePropertyChanged("page");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("relatedLists", Order=7)]
        public RelatedList[] relatedLists {
            get {
                return this.relatedListsField;
            }
            set {
                this.relatedListsField = value;
                this.RaisePropertyChanged("relatedLists");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
                this.RaisePropertyChanged("unit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string updateAction {
            get {
                return this.updateActionField;
            }
            set {
                this.updateActionField = value;
                this.RaisePropertyChanged("updateAction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("width");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
                this.RaisePropertyChanged("widthSpecified");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class RelatedList : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool hideOnDetailField;
        
        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool hideOnDetail {
            get {
                return this.hideOnDetailField;
            }
            set {
                this.hideOnDetailField = value;
                this.RaisePropertyChanged("hideOnDetail");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("name");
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
