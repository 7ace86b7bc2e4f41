namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ChatterEmailsMDSettings : Metadata {
        
        private bool enableChatterDigestEmailsApiOnlyField;
        
        private bool enableChatterDigestEmailsApiOnlyFieldSpecified;
        
        private bool enableChatterEmailAttachmentField;
        
        private bool enableChatterEmailAttachmentFieldSpecified;
        
        private bool enableCollaborationEmailField;
        
        private bool enableCollaborationEmailFieldSpecified;
        
        private bool enableDisplayAppDownloadBadgesField;
        
        private bool enableDisplayAppDownloadBadgesFieldSpecified;
        
        private bool enableEmailReplyToChatterField;
        
        private bool enableEmailReplyToChatterFieldSpecified;
        
        private bool enableEmailToChatterField;
        
        private bool enableEmailToChatterFieldSpecified;
        
        private bool noQnOwnNotifyOnCaseCmtField;
        
        private bool noQnOwnNotifyOnCaseCmtFieldSpecified;
        
        private bool noQnOwnNotifyOnRepField;
        
        private bool noQnOwnNotifyOnRepFieldSpecified;
        
        private bool noQnSubNotifyOnBestRField;
        
        private bool noQnSubNotifyOnBestRFieldSpecified;
        
        private bool noQnSubNotifyOnRepField;
        
        private bool noQnSubNotifyOnRepFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool enableChatterDigestEmailsApiOnly {
            get {
                return this.enableChatterDigestEmailsApiOnlyField;
            }
            set {
                this.enableChatterDigestEmailsApiOnlyField = value;
                this.RaisePropertyChanged("enableChatterDigestEmailsApiOnly");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableChatterDigestEmailsApiOnlySpecified {
            get {
                return this.enableChatterDigestEmailsApiOnlyFieldSpecified;
            }
            set {
                this.enableChatterDigestEmailsApiOnlyFieldSpecified = value;
                this.RaisePropertyChanged("enableChatterDigestEmailsApiOnlySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool enableChatterEmailAttachment {
            get {
                return this.enableChatterEmailAttachmentField;
            }
            set {
                this.enableChatterEmailAttachmentField = value;
                this.RaisePropertyChanged("enableChatterEmailAttachment");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableChatterEmailAttachmentSpecified {
            get {
                return this.enableChatterEmailAttachmentFieldSpecified;
            }
            set {
                this.enableChatterEmailAttachmentFieldSpecified = value;
                this.RaisePropertyChanged("enableChatterEmailAttachmentSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool enableCollaborationEmail {
            get {
                return this.enableCollaborationEmailField;
            }
            set {
                this.enableCollaborationEmailField = value;
                this.RaisePropertyChanged("enableCollaborationEmail");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCollaborationEmailSpecified {
            get {
                return this.enableCollaborationEmailFieldSpecified;
            }
            set {
                this.enableCollaborationEmailFieldSpecified = value;
                this.RaisePropertyChanged("enableCollaborationEmailSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool enableDisplayAppDownloadBadges {
            get {
                return this.enableDisplayAppDownloadBadgesField;
            }
            set {
                this.enableDisplayAppDownloadBadgesField = value;
                this.RaisePropertyChanged("enableDisplayAppDownloadBadges");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDisplayAppDownloadBadgesSpecified {
            get {
                return this.enableDisplayAppDownloadBadgesFieldSpecified;
            }
            set {
                this.enableDisplayAppDownloadBadgesFieldSpecified = value;
                this.RaisePropertyChanged("enableDisplayAppDownloadBadgesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableEmailReplyToChatter {
            get {
                return this.enableEmailReplyToChatterField;
            }
            set {
                this.enableEmailReplyToChatterField = value;
                this.RaisePropertyChanged("enableEmailReplyToChatter");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEmailReplyToChatterSpecified {
            get {
                return this.enableEmailReplyToChatterFieldSpecified;
            }
            set {
                this.enableEmailReplyToChatterFieldSpecified = value;
                this.RaisePropertyChanged("enableEmailReplyToChatterSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableEmailToChatter {
            get {
                return this.enableEmailToChatterField;
            }
            set {
                this.enableEmailToChatterField = value;
                this.RaisePropertyChanged("enableEmailToChatter");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEmailToChatterSpecified {
            get {
                return this.enableEmailToChatterFieldSpecified;
            }
            set {
                this.enableEmailToChatterFieldSpecified = value;
                this.RaisePropertyChanged("enableEmailToChatterSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool noQnOwnNotifyOnCaseCmt {
            get {
                return this.noQnOwnNotifyOnCaseCmtField;
            }
            set {
                this.noQnOwnNotifyOnCaseCmtField = value;
                this.RaisePropertyChanged("noQnOwnNotifyOnCaseCmt");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noQnOwnNotifyOnCaseCmtSpecified {
            get {
                return this.noQnOwnNotifyOnCaseCmtFieldSpecified;
            }
            set {
                this.noQnOwnNotifyOnCaseCmtFieldSpecified = value;
                this.RaisePropertyChanged("noQnOwnNotifyOnCaseCmtSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool noQnOwnNotifyOnRep {
            get {
                return this.noQnOwnNotifyOnRepField;
            }
            set {
                this.noQnOwnNotifyOnRepField = value;
                this.RaisePropertyChanged("noQnOwnNotifyOnRep");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noQnOwnNotifyOnRepSpecified {
            get {
                return this.noQnOwnNotifyOnRepFieldSpecified;
            }
            set {
                this.noQnOwnNotifyOnRepFieldSpecified = value;
                this.RaisePropertyChanged("noQnOwnNotifyOnRepSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool noQnSubNotifyOnBestR {
            get {
                return this.noQnSubNotifyOnBestRField;
            }
            set {
                this.noQnSubNotifyOnBestRField = value;
                this.RaisePropertyChanged("noQnSubNotifyOnBestR");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noQnSubNotifyOnBestRSpecified {
            get {
                return this.noQnSubNotifyOnBestRFieldSpecified;
            }
            set {
                this.noQnSubNotifyOnBestRFieldSpecified = value;
                this.RaisePropertyChanged("noQnSubNotifyOnBestRSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool noQnSubNotifyOnRep {
            get {
                return this.noQnSubNotifyOnRepField;
            }
            set {
                this.noQnSubNotifyOnRepField = value;
                this.RaisePropertyChanged("noQnSubNotifyOnRep");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noQnSubNotifyOnRepSpecified {
            get {
                return this.noQnSubNotifyOnRepFieldSpecified;
            }
            set {
                this.noQnSubNotifyOnRepFieldSpecified = value;
                this.RaisePropertyChanged("noQnSubNotifyOnRepSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ChatterAnswersSettings : Metadata {
        
        private bool emailFollowersOnBestAnswerField;
        
        private bool emailFollowersOnBestAnswerFieldSpecified;
        
        private bool emailFollowersOnReplyField;
        
        private bool emailFollowersOnReplyFieldSpecified;
        
        private bool emailOwnerOnPrivateReplyField;
        
        private bool emailOwnerOnPrivateReplyFieldSpecified;
        
        private bool emailOwnerOnReplyField;
        
        private bool emailOwnerOnReplyFieldSpecified;
        
        private bool enableAnswerViaEmailField;
        
        private bool enableAnswerViaEmailFieldSpecified;
        
        private bool enableChatterAnswersField;
        
        private bool enableFacebookSSOField;
        
        private bool enableFacebookSSOFieldSpecified;
        
        private bool enableInlinePublisherField;
        
        private bool enableInlinePublisherFieldSpecified;
        
        private bool enableReputationField;
        
        private bool enableReputationFieldSpecified;
        
        private bool enableRichTextEditorField;
        
        private bool enableRichTextEditorFieldSpecified;
        
        private string facebookAuthProviderField;
        
        private bool showInPortalsField;
        
        private bool showInPortalsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool emailFollowersOnBestAnswer {
            get {
                return this.emailFollowersOnBestAnswerField;
            }
            set {
                this.emailFollowersOnBestAnswerField = value;
                this.RaisePropertyChanged("emailFollowersOnBestAnswer");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailFollowersOnBestAnswerSpecified {
            get {
                return this.emailFollowersOnBestAnswerFieldSpecified;
            }
            set {
                this.emailFollowersOnBestAnswerFieldSpecified = value;
                this.RaisePropertyChanged("emailFollowersOnBestAnswerSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool emailFollowersOnReply {
            get {
                return this.emailFollowersOnReplyField;
            }
            set {
                this.emailFollowersOnReplyField = value;
                this.RaisePropertyChanged("emailFollowersOnReply");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailFollowersOnReplySpecified {
            get {
                return this.emailFollowersOnReplyFieldSpecified;
            }
            set {
                this.emailFollowersOnReplyFieldSpecified = value;
                this.RaisePropertyChanged("emailFollowersOnReplySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool emailOwnerOnPrivateReply {
            get {
                return this.emailOwnerOnPrivateReplyField;
            }
            set {
                this.emailOwnerOnPrivateReplyField = value;
                this.RaisePropertyChanged("emailOwnerOnPrivateReply");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailOwnerOnPrivateReplySpecified {
            get {
                return this.emailOwnerOnPrivateReplyFieldSpecified;
            }
            set {
                this.emailOwnerOnPrivateReplyFieldSpecified = value;
                this.RaisePropertyChanged("emailOwnerOnPrivateReplySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool emailOwnerOnReply {
            get {
                return this.emailOwnerOnReplyField;
            }
            set {
                this.emailOwnerOnReplyField = value;
                this.RaisePropertyChanged("emailOwnerOnReply");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailOwnerOnReplySpecified {
            get {
                return this.emailOwnerOnReplyFieldSpecified;
            }
            set {
                this.emailOwnerOnReplyFieldSpecified = value;
                this.RaisePropertyChanged("emailOwnerOnReplySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool enableAnswerViaEmail {
            get {
                return this.enableAnswerViaEmailField;
            }
            set {
                this.enableAnswerViaEmailField = value;
                this.RaisePropertyChanged("enableAnswerViaEmail");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAnswerViaEmailSpecified {
            get {
                return this.enableAnswerViaEmailFieldSpecified;
            }
            set {
                this.enableAnswerViaEmailFieldSpecified = value;
                this.RaisePropertyChanged("enableAnswerViaEmailSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool enableChatterAnswers {
            get {
                return this.enableChatterAnswersField;
            }
            set {
                this.enableChatterAnswersField = value;
                this.RaisePropertyChanged("enableChatterAnswers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool enableFacebookSSO {
            get {
                return this.enableFacebookSSOField;
            }
            set {
                this.enableFacebookSSOField = value;
                this.RaisePropertyChanged("enableFacebookSSO");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFacebookSSOSpecified {
            get {
                return this.enableFacebookSSOFieldSpecified;
            }
            set {
                this.enableFacebookSSOFieldSpecified = value;
                this.RaisePropertyChanged("enableFacebookSSOSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool enableInlinePublisher {
            get {
                return this.enableInlinePublisherField;
            }
            set {
                this.enableInlinePublisherField = value;
                this.RaisePropertyChanged("enableInlinePublisher");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableInlinePublisherSpecified {
            get {
                return this.enableInlinePublisherFieldSpecified;
            }
            set {
                this.enableInlinePublisherFieldSpecified = value;
                this.RaisePropertyChanged("enableInlinePublisherSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool enableReputation {
            get {
                return this.enableReputationField;
            }
            set {
                this.enableReputationField = value;
                this.RaisePropertyChanged("enableReputation");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReputationSpecified {
            get {
                return this.enableReputationFieldSpecified;
            }
            set {
                this.enableReputationFieldSpecified = value;
                this.RaisePropertyChanged("enableReputationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool enableRichTextEditor {
            get {
                return this.enableRichTextEditorField;
            }
            set {
                this.enableRichTextEditorField = value;
                this.RaisePropertyChanged("enableRichTextEditor");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableRichTextEditorSpecified {
            get {
                return this.enableRichTextEditorFieldSpecified;
            }
            set {
                this.enableRichTextEditorFieldSpecified = value;
                this.RaisePropertyChanged("enableRichTextEditorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string facebookAuthProvider {
            get {
                return this.facebookAuthProviderField;
            }
            set {
                this.facebookAuthProviderField = value;
                this.RaisePropertyChanged("facebookAuthProvider");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool showInPortals {
            get {
                return this.showInPortalsField;
            }
            set {
                this.showInPortalsField = value;
                this.RaisePropertyChanged("showInPortals");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showInPortalsSpecified {
            get {
                return this.showInPortalsFieldSpecified;
            }
            set {
                this.showInPortalsFieldSpecified = value;
                this.RaisePropertyChanged("showInPortalsSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ChannelObjectLinkingRule : Metadata {
        
        private ActionForNoRecordFound actionForNoRecordFoundField;
        
        private ActionForSingleRecordFound actionForSingleRecordFoundField;
        
        private ChannelType channelTypeField;
        
        private string descriptionField;
        
        private bool isLinkedRecordOpenedAsSubTabField;
        
        private bool isRuleActiveField;
        
        private string masterLabelField;
        
        private ObjectToLink objectToLinkField;
        
        private string ruleNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ActionForNoRecordFound actionForNoRecordFound {
            get {
                return this.actionForNoRecordFoundField;
            }
            set {
                this.actionForNoRecordFoundField = value;
                this.RaisePropertyChanged("actionForNoRecordFound");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ActionForSingleRecordFound actionForSingleRecordFound {
            get {
                return this.actionForSingleRecordFoundField;
            }
            set {
                this.actionForSingleRecordFoundField = value;
                this.RaisePropertyChanged("actionForSingleRecordFound");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ChannelType channelType {
            get {
                return this.channelTypeField;
            }
            set {
                this.channelTypeField = value;
                this.RaisePropertyChanged("channelType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isLinkedRecordOpenedAsSubTab {
            get {
                return this.isLinkedRecordOpenedAsSubTabField;
            }
            set {
                this.isLinkedRecordOpenedAsSubTabField = value;
                this.RaisePropertyChanged("isLinkedRecordOpenedAsSubTab");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool isRuleActive {
            get {
                return this.isRuleActiveField;
            }
            set {
                this.isRuleActiveField = value;
                this.RaisePropertyChanged("isRuleActive");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ObjectToLink objectToLink {
            get {
                return this.objectToLinkField;
            }
            set {
                this.objectToLinkField = value;
                this.RaisePropertyChanged("objectToLink");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ruleName {
            get {
                return this.ruleNameField;
            }
            set {
                this.ruleNameField = value;
                this.RaisePropertyChanged("ruleName");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ChannelLayout : Metadata {
        
        private bool doesExcludeFieldLabelsField;
        
        private bool doesExcludeFieldLabelsFieldSpecified;
        
        private bool doesExcludeFilesField;
        
        private bool doesExcludeFilesFieldSpecified;
        
        private string[] enabledChannelsField;
        
        private string labelField;
        
        private ChannelLayoutItem[] layoutItemsField;
        
        private string recordTypeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool doesExcludeFieldLabels {
            get {
                return this.doesExcludeFieldLabelsField;
            }
            set {
                this.doesExcludeFieldLabelsField = value;
                this.RaisePropertyChanged("doesExcludeFieldLabels");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesExcludeFieldLabelsSpecified {
            get {
                return this.doesExcludeFieldLabelsFieldSpecified;
            }
            set {
                this.doesExcludeFieldLabelsFieldSpecified = value;
                this.RaisePropertyChanged("doesExcludeFieldLabelsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool doesExcludeFiles {
            get {
                return this.doesExcludeFilesField;
            }
            set {
                this.doesExcludeFilesField = value;
                this.RaisePropertyChanged("doesExcludeFiles");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doesExcludeFilesSpecified {
            get {
                return this.doesExcludeFilesFieldSpecified;
            }
            set {
                this.doesExcludeFilesFieldSpecified = value;
                this.RaisePropertyChanged("doesExcludeFilesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("enabledChannels", Order=2)]
        public string[] enabledChannels {
            get {
                return this.enabledChannelsField;
            }
            set {
                this.enabledChannelsField = value;
                this.RaisePropertyChanged("enabledChannels");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("layoutItems", Order=4)]
        public ChannelLayoutItem[] layoutItems {
            get {
                return this.layoutItemsField;
            }
            set {
                this.layoutItemsField = value;
                this.RaisePropertyChanged("layoutItems");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
                this.RaisePropertyChanged("recordType");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ChannelLayoutItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fieldField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string @field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
                this.RaisePropertyChanged("field");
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
    public class CaseSubjectParticle : Metadata {
        
        private int indexField;
        
        private string textFieldField;
        
        private CaseSubjectParticleType typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
                this.RaisePropertyChanged("index");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string textField {
            get {
                return this.textFieldField;
            }
            set {
                this.textFieldField = value;
                this.RaisePropertyChanged("textField");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public CaseSubjectParticleType type {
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
