using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="urn:sobject.enterprise.soap.sforce.com")]
    public class LoginAsEventStream : sObject
    {
        
        private string applicationField;
        
        private string browserField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string delegatedOrganizationIdField;
        
        private string delegatedUsernameField;
        
        private System.Nullable<System.DateTime> eventDateField;
        
        private bool eventDateFieldSpecified;
        
        private string eventIdentifierField;
        
        private string eventUuidField;
        
        private string loginAsCategoryField;
        
        private LoginHistory loginHistoryField;
        
        private string loginHistoryIdField;
        
        private string loginKeyField;
        
        private string loginTypeField;
        
        private string platformField;
        
        private string replayIdField;
        
        private string sessionKeyField;

        private string sessionLevelField;
        
        private string sourceIpField;
        
        private string targetUrlField;
        
        private sObject userField;
        
        private string userIdField;
        
        private string userTypeField;
        
        private string usernameField;
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=0)]
        public string Application
        {
            get
            {
                return this.applicationField;
            }
            set
            {
                this.applicationField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=1)]
        public string Browser
        {
            get
            {
                return this.browserField;
            }
            set
            {
                this.browserField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return this.createdDateField;
            }
            set
            {
                this.createdDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool CreatedDateSpecified
        {
            get
            {
                return this.createdDateFieldSpecified;
            }
            set
            {
                this.createdDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=3)]
        public string DelegatedOrganizationId
        {
            get
            {
                return this.delegatedOrganizationIdField;
            }
            set
            {
                this.delegatedOrganizationIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=4)]
        public string DelegatedUsername
        {
            get
            {
                return this.delegatedUsernameField;
            }
            set
            {
                this.delegatedUsernameField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> EventDate
        {
            get
            {
                return this.eventDateField;
            }
            set
            {
                this.eventDateField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool EventDateSpecified
        {
            get
            {
                return this.eventDateFieldSpecified;
            }
            set
            {
                this.eventDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=6)]
        public string EventIdentifier
        {
            get
            {
                return this.eventIdentifierField;
            }
            set
            {
                this.eventIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=7)]
        public string EventUuid
        {
            get
            {
                return this.eventUuidField;
            }
            set
            {
                this.eventUuidField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=8)]
        public string LoginAsCategory
        {
            get
            {
                return this.loginAsCategoryField;
            }
            set
            {
                this.loginAsCategoryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=9)]
        public LoginHistory LoginHistory
        {
            get
            {
                return this.loginHistoryField;
            }
            set
            {
                this.loginHistoryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=10)]
        public string LoginHistoryId
        {
            get
            {
                return this.loginHistoryIdField;
            }
            set
            {
                this.loginHistoryIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=11)]
        public string LoginKey
        {
            get
            {
                return this.loginKeyField;
            }
            set
            {
                this.loginKeyField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=12)]
        public string LoginType
        {
            get
            {
                return this.loginTypeField;
            }
            set
            {
                this.loginTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=13)]
        public string Platform
        {
            get
            {
                return this.platformField;
            }
            set
            {
                this.platformField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=14)]
        public string ReplayId
        {
            get
            {
                return this.replayIdField;
            }
            set
            {
                this.replayIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=15)]
        public string SessionKey
        {
            get
            {
                return this.sessionKeyField;
            }
            set
            {
                this.sessionKeyField = value;
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 16)]
        public string SessionLevel
        {
            get
            {
                return this.sessionLevelField;
            }
            set
            {
                this.sessionLevelField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=17)]
        public string SourceIp
        {
            get
            {
                return this.sourceIpField;
            }
            set
            {
                this.sourceIpField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=18)]
        public string TargetUrl
        {
            get
            {
                return this.targetUrlField;
            }
            set
            {
                this.targetUrlField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=19)]
        public sObject User
        {
            get
            {
                return this.userField;
            }
            set
            {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=20)]
        public string UserId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=21)]
        public string UserType
        {
            get
            {
                return this.userTypeField;
            }
            set
            {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=22)]
        public string Username
        {
            get
            {
                return this.usernameField;
            }
            set
            {
                this.usernameField = value;
            }
        }
    }
}

#pragma warning restore 1591
