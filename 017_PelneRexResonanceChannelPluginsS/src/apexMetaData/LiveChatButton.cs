namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class LiveChatButton : Metadata
    {

        private LiveChatButtonPresentation animationField;

        private bool animationFieldSpecified;

        private string autoGreetingField;

        private int chasitorIdleTimeoutField;

        private bool chasitorIdleTimeoutFieldSpecified;

        private int chasitorIdleTimeoutWarningField;

        private bool chasitorIdleTimeoutWarningFieldSpecified;

        private string chatPageField;

        private string customAgentNameField;

        private string[] deploymentsField;

        private bool enableQueueField;

        private bool enableQueueFieldSpecified;

        private LiveChatButtonInviteEndPosition inviteEndPositionField;

        private bool inviteEndPositionFieldSpecified;

        private string inviteImageField;

        private LiveChatButtonInviteStartPosition inviteStartPositionField;

        private bool inviteStartPositionFieldSpecified;

        private bool isActiveField;

        private bool isActiveFieldSpecified;

        private string labelField;

        private int numberOfReroutingAttemptsField;

        private bool numberOfReroutingAttemptsFieldSpecified;

        private string offlineImageField;

        private string onlineImageField;

        private bool optionsCustomRoutingIsEnabledField;

        private bool optionsCustomRoutingIsEnabledFieldSpecified;

        private bool optionsHasChasitorIdleTimeoutField;

        private bool optionsHasInviteAfterAcceptField;

        private bool optionsHasInviteAfterAcceptFieldSpecified;

        private bool optionsHasInviteAfterRejectField;

        private bool optionsHasInviteAfterRejectFieldSpecified;

        private bool optionsHasRerouteDeclinedRequestField;

        private bool optionsHasRerouteDeclinedRequestFieldSpecified;

        private bool optionsIsAutoAcceptField;

        private bool optionsIsAutoAcceptFieldSpecified;

        private bool optionsIsInviteAutoRemoveField;

        private bool optionsIsInviteAutoRemoveFieldSpecified;

        private int overallQueueLengthField;

        private bool overallQueueLengthFieldSpecified;

        private int perAgentQueueLengthField;

        private bool perAgentQueueLengthFieldSpecified;

        private string postChatPageField;

        private string postChatUrlField;

        private string preChatFormPageField;

        private string preChatFormUrlField;

        private int pushTimeOutField;

        private bool pushTimeOutFieldSpecified;

        private LiveChatButtonRoutingType routingTypeField;

        private string siteField;

        private string[] skillsField;

        private int timeToRemoveInviteField;

        private bool timeToRemoveInviteFieldSpecified;

        private LiveChatButtonType typeField;

        private Language windowLanguageField;

        private bool windowLanguageFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public LiveChatButtonPresentation animation
        {
            get
            {
                return this.animationField;
            }
            set
            {
                this.animationField = value;
                this.RaisePropertyChanged("animation");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool animationSpecified
        {
            get
            {
                return this.animationFieldSpecified;
            }
            set
            {
                this.animationFieldSpecified = value;
                this.RaisePropertyChanged("animationSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string autoGreeting
        {
            get
            {
                return this.autoGreetingField;
            }
            set
            {
                this.autoGreetingField = value;
                this.RaisePropertyChanged("autoGreeting");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int chasitorIdleTimeout
        {
            get
            {
                return this.chasitorIdleTimeoutField;
            }
            set
            {
                this.chasitorIdleTimeoutField = value;
                this.RaisePropertyChanged("chasitorIdleTimeout");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chasitorIdleTimeoutSpecified
        {
            get
            {
                return this.chasitorIdleTimeoutFieldSpecified;
            }
            set
            {
                this.chasitorIdleTimeoutFieldSpecified = value;
                this.RaisePropertyChanged("chasitorIdleTimeoutSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int chasitorIdleTimeoutWarning
        {
            get
            {
                return this.chasitorIdleTimeoutWarningField;
            }
            set
            {
                this.chasitorIdleTimeoutWarningField = value;
                this.RaisePropertyChanged("chasitorIdleTimeoutWarning");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chasitorIdleTimeoutWarningSpecified
        {
            get
            {
                return this.chasitorIdleTimeoutWarningFieldSpecified;
            }
            set
            {
                this.chasitorIdleTimeoutWarningFieldSpecified = value;
                this.RaisePropertyChanged("chasitorIdleTimeoutWarningSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string chatPage
        {
            get
            {
                return this.chatPageField;
            }
            set
            {
                this.chatPageField = value;
                this.RaisePropertyChanged("chatPage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string customAgentName
        {
            get
            {
                return this.customAgentNameField;
            }
            set
            {
                this.customAgentNameField = value;
                this.RaisePropertyChanged("customAgentName");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("deployment", IsNullable = false)]
        public string[] deployments
        {
            get
            {
                return this.deploymentsField;
            }
            set
            {
                this.deploymentsField = value;
                this.RaisePropertyChanged("deployments");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public bool enableQueue
        {
            get
            {
                return this.enableQueueField;
            }
            set
            {
                this.enableQueueField = value;
                this.RaisePropertyChanged("enableQueue");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableQueueSpecified
        {
            get
            {
                return this.enableQueueFieldSpecified;
            }
            set
            {
                this.enableQueueFieldSpecified = value;
                this.RaisePropertyChanged("enableQueueSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public LiveChatButtonInviteEndPosition inviteEndPosition
        {
            get
            {
                return this.inviteEndPositionField;
            }
            set
            {
                this.inviteEndPositionField = value;
                this.RaisePropertyChanged("inviteEndPosition");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inviteEndPositionSpecified
        {
            get
            {
                return this.inviteEndPositionFieldSpecified;
            }
            set
            {
                this.inviteEndPositionFieldSpecified = value;
                this.RaisePropertyChanged("inviteEndPositionSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string inviteImage
        {
            get
            {
                return this.inviteImageField;
            }
            set
            {
                this.inviteImageField = value;
                this.RaisePropertyChanged("inviteImage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public LiveChatButtonInviteStartPosition inviteStartPosition
        {
            get
            {
                return this.inviteStartPositionField;
            }
            set
            {
                this.inviteStartPositionField = value;
                this.RaisePropertyChanged("inviteStartPosition");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool inviteStartPositionSpecified
        {
            get
            {
                return this.inviteStartPositionFieldSpecified;
            }
            set
            {
                this.inviteStartPositionFieldSpecified = value;
                this.RaisePropertyChanged("inviteStartPositionSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
                this.RaisePropertyChanged("isActive");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified
        {
            get
            {
                return this.isActiveFieldSpecified;
            }
            set
            {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("isActiveSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string label
        {
            get
            {
                return this.labelField;
            }
            set
            {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public int numberOfReroutingAttempts
        {
            get
            {
                return this.numberOfReroutingAttemptsField;
            }
            set
            {
                this.numberOfReroutingAttemptsField = value;
                this.RaisePropertyChanged("numberOfReroutingAttempts");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfReroutingAttemptsSpecified
        {
            get
            {
                return this.numberOfReroutingAttemptsFieldSpecified;
            }
            set
            {
                this.numberOfReroutingAttemptsFieldSpecified = value;
                this.RaisePropertyChanged("numberOfReroutingAttemptsSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string offlineImage
        {
            get
            {
                return this.offlineImageField;
            }
            set
            {
                this.offlineImageField = value;
                this.RaisePropertyChanged("offlineImage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string onlineImage
        {
            get
            {
                return this.onlineImageField;
            }
            set
            {
                this.onlineImageField = value;
                this.RaisePropertyChanged("onlineImage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public bool optionsCustomRoutingIsEnabled
        {
            get
            {
                return this.optionsCustomRoutingIsEnabledField;
            }
            set
            {
                this.optionsCustomRoutingIsEnabledField = value;
                this.RaisePropertyChanged("optionsCustomRoutingIsEnabled");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsCustomRoutingIsEnabledSpecified
        {
            get
            {
                return this.optionsCustomRoutingIsEnabledFieldSpecified;
            }
            set
            {
                this.optionsCustomRoutingIsEnabledFieldSpecified = value;
                this.RaisePropertyChanged("optionsCustomRoutingIsEnabledSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public bool optionsHasChasitorIdleTimeout
        {
            get
            {
                return this.optionsHasChasitorIdleTimeoutField;
            }
            set
            {
                this.optionsHasChasitorIdleTimeoutField = value;
                this.RaisePropertyChanged("optionsHasChasitorIdleTimeout");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public bool optionsHasInviteAfterAccept
        {
            get
            {
                return this.optionsHasInviteAfterAcceptField;
            }
            set
            {
                this.optionsHasInviteAfterAcceptField = value;
                this.RaisePropertyChanged("optionsHasInviteAfterAccept");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsHasInviteAfterAcceptSpecified
        {
            get
            {
                return this.optionsHasInviteAfterAcceptFieldSpecified;
            }
            set
            {
                this.optionsHasInviteAfterAcceptFieldSpecified = value;
                this.RaisePropertyChanged("optionsHasInviteAfterAcceptSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public bool optionsHasInviteAfterReject
        {
            get
            {
                return this.optionsHasInviteAfterRejectField;
            }
            set
            {
                this.optionsHasInviteAfterRejectField = value;
                this.RaisePropertyChanged("optionsHasInviteAfterReject");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsHasInviteAfterRejectSpecified
        {
            get
            {
                return this.optionsHasInviteAfterRejectFieldSpecified;
            }
            set
            {
                this.optionsHasInviteAfterRejectFieldSpecified = value;
                this.RaisePropertyChanged("optionsHasInviteAfterRejectSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public bool optionsHasRerouteDeclinedRequest
        {
            get
            {
                return this.optionsHasRerouteDeclinedRequestField;
            }
            set
            {
                this.optionsHasRerouteDeclinedRequestField = value;
                this.RaisePropertyChanged("optionsHasRerouteDeclinedRequest");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsHasRerouteDeclinedRequestSpecified
        {
            get
            {
                return this.optionsHasRerouteDeclinedRequestFieldSpecified;
            }
            set
            {
                this.optionsHasRerouteDeclinedRequestFieldSpecified = value;
                this.RaisePropertyChanged("optionsHasRerouteDeclinedRequestSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public bool optionsIsAutoAccept
        {
            get
            {
                return this.optionsIsAutoAcceptField;
            }
            set
            {
                this.optionsIsAutoAcceptField = value;
                this.RaisePropertyChanged("optionsIsAutoAccept");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsIsAutoAcceptSpecified
        {
            get
            {
                return this.optionsIsAutoAcceptFieldSpecified;
            }
            set
            {
                this.optionsIsAutoAcceptFieldSpecified = value;
                this.RaisePropertyChanged("optionsIsAutoAcceptSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public bool optionsIsInviteAutoRemove
        {
            get
            {
                return this.optionsIsInviteAutoRemoveField;
            }
            set
            {
                this.optionsIsInviteAutoRemoveField = value;
                this.RaisePropertyChanged("optionsIsInviteAutoRemove");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool optionsIsInviteAutoRemoveSpecified
        {
            get
            {
                return this.optionsIsInviteAutoRemoveFieldSpecified;
            }
            set
            {
                this.optionsIsInviteAutoRemoveFieldSpecified = value;
                this.RaisePropertyChanged("optionsIsInviteAutoRemoveSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public int overallQueueLength
        {
            get
            {
                return this.overallQueueLengthField;
            }
            set
            {
                this.overallQueueLengthField = value;
                this.RaisePropertyChanged("overallQueueLength");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overallQueueLengthSpecified
        {
            get
            {
                return this.overallQueueLengthFieldSpecified;
            }
            set
            {
                this.overallQueueLengthFieldSpecified = value;
                this.RaisePropertyChanged("overallQueueLengthSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public int perAgentQueueLength
        {
            get
            {
                return this.perAgentQueueLengthField;
            }
            set
            {
                this.perAgentQueueLengthField = value;
                this.RaisePropertyChanged("perAgentQueueLength");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool perAgentQueueLengthSpecified
        {
            get
            {
                return this.perAgentQueueLengthFieldSpecified;
            }
            set
            {
                this.perAgentQueueLengthFieldSpecified = value;
                this.RaisePropertyChanged("perAgentQueueLengthSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public string postChatPage
        {
            get
            {
                return this.postChatPageField;
            }
            set
            {
                this.postChatPageField = value;
                this.RaisePropertyChanged("postChatPage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public string postChatUrl
        {
            get
            {
                return this.postChatUrlField;
            }
            set
            {
                this.postChatUrlField = value;
                this.RaisePropertyChanged("postChatUrl");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public string preChatFormPage
        {
            get
            {
                return this.preChatFormPageField;
            }
            set
            {
                this.preChatFormPageField = value;
                this.RaisePropertyChanged("preChatFormPage");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public string preChatFormUrl
        {
            get
            {
                return this.preChatFormUrlField;
            }
            set
            {
                this.preChatFormUrlField = value;
                this.RaisePropertyChanged("preChatFormUrl");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public int pushTimeOut
        {
            get
            {
                return this.pushTimeOutField;
            }
            set
            {
                this.pushTimeOutField = value;
                this.RaisePropertyChanged("pushTimeOut");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pushTimeOutSpecified
        {
            get
            {
                return this.pushTimeOutFieldSpecified;
            }
            set
            {
                this.pushTimeOutFieldSpecified = value;
                this.RaisePropertyChanged("pushTimeOutSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public LiveChatButtonRoutingType routingType
        {
            get
            {
                return this.routingTypeField;
            }
            set
            {
                this.routingTypeField = value;
                this.RaisePropertyChanged("routingType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public string site
        {
            get
            {
                return this.siteField;
            }
            set
            {
                this.siteField = value;
                this.RaisePropertyChanged("site");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 32)]
        [System.Xml.Serialization.XmlArrayItemAttribute("skill", IsNullable = false)]
        public string[] skills
        {
            get
            {
                return this.skillsField;
            }
            set
            {
                this.skillsField = value;
                this.RaisePropertyChanged("skills");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public int timeToRemoveInvite
        {
            get
            {
                return this.timeToRemoveInviteField;
            }
            set
            {
                this.timeToRemoveInviteField = value;
                this.RaisePropertyChanged("timeToRemoveInvite");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool timeToRemoveInviteSpecified
        {
            get
            {
                return this.timeToRemoveInviteFieldSpecified;
            }
            set
            {
                this.timeToRemoveInviteFieldSpecified = value;
                this.RaisePropertyChanged("timeToRemoveInviteSpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        public LiveChatButtonType type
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        public Language windowLanguage
        {
            get
            {
                return this.windowLanguageField;
            }
            set
            {
                this.windowLanguageField = value;
                this.RaisePropertyChanged("windowLanguage");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool windowLanguageSpecified
        {
            get
            {
                return this.windowLanguageFieldSpecified;
            }
            set
            {
                this.windowLanguageFieldSpecified = value;
                this.RaisePropertyChanged("windowLanguageSpecified");
            }
        }
    }

}
