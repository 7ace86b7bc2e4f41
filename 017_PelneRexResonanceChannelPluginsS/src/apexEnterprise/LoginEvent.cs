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
    public class LoginEvent : sObject
    {
        
        private string additionalInfoField;
        
        private string apiTypeField;
        
        private string apiVersionField;
        
        private string applicationField;
        
        private string authMethodReferenceField;
        
        private string authServiceIdField;
        
        private string browserField;
        
        private string cipherSuiteField;
        
        private string cityField;
        
        private string clientVersionField;
        
        private string countryField;
        
        private string countryIsoField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private System.Nullable<double> evaluationTimeField;
        
        private bool evaluationTimeFieldSpecified;
        
        private System.Nullable<System.DateTime> eventDateField;
        
        private bool eventDateFieldSpecified;
        
        private string eventIdentifierField;
        
        private string httpMethodField;
        
        private string loginGeoIdField;
        
        private string loginHistoryIdField;
        
        private string loginKeyField;
        
        private System.Nullable<double> loginLatitudeField;
        
        private bool loginLatitudeFieldSpecified;
        
        private System.Nullable<double> loginLongitudeField;
        
        private bool loginLongitudeFieldSpecified;
        
        private string loginTypeField;
        
        private string loginUrlField;
        
        private string platformField;
        
        private TransactionSecurityPolicy policyField;
        
        private string policyIdField;
        
        private string policyOutcomeField;
        
        private string postalCodeField;
        
        private string relatedEventIdentifierField;
        
        private string sessionKeyField;

        private string sessionLevelField;
        
        private string sourceIpField;
        
        private string statusField;
        
        private string subdivisionField;
        
        private string tlsProtocolField;
        
        private sObject userField;
        
        private string userIdField;
        
        private string userTypeField;
        
        private string usernameField;
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=0)]
        public string AdditionalInfo
        {
            get
            {
                return this.additionalInfoField;
            }
            set
            {
                this.additionalInfoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=1)]
        public string ApiType
        {
            get
            {
                return this.apiTypeField;
            }
            set
            {
                this.apiTypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=2)]
        public string ApiVersion
        {
            get
            {
                return this.apiVersionField;
            }
            set
            {
                this.apiVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=3)]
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
        [XmlElement(IsNullable=true, Order=4)]
        public string AuthMethodReference
        {
            get
            {
                return this.authMethodReferenceField;
            }
            set
            {
                this.authMethodReferenceField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=5)]
        public string AuthServiceId
        {
            get
            {
                return this.authServiceIdField;
            }
            set
            {
                this.authServiceIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=6)]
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
        [XmlElement(IsNullable=true, Order=7)]
        public string CipherSuite
        {
            get
            {
                return this.cipherSuiteField;
            }
            set
            {
                this.cipherSuiteField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=8)]
        public string City
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=9)]
        public string ClientVersion
        {
            get
            {
                return this.clientVersionField;
            }
            set
            {
                this.clientVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=10)]
        public string Country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=11)]
        public string CountryIso
        {
            get
            {
                return this.countryIsoField;
            }
            set
            {
                this.countryIsoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=12)]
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
        [XmlElement(IsNullable=true, Order=13)]
        public System.Nullable<double> EvaluationTime
        {
            get
            {
                return this.evaluationTimeField;
            }
            set
            {
                this.evaluationTimeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool EvaluationTimeSpecified
        {
            get
            {
                return this.evaluationTimeFieldSpecified;
            }
            set
            {
                this.evaluationTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=14)]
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
        [XmlElement(IsNullable=true, Order=15)]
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
        [XmlElement(IsNullable=true, Order=16)]
        public string HttpMethod
        {
            get
            {
                return this.httpMethodField;
            }
            set
            {
                this.httpMethodField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=17)]
        public string LoginGeoId
        {
            get
            {
                return this.loginGeoIdField;
            }
            set
            {
                this.loginGeoIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=18)]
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
        [XmlElement(IsNullable=true, Order=19)]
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
        [XmlElement(IsNullable=true, Order=20)]
        public System.Nullable<double> LoginLatitude
        {
            get
            {
                return this.loginLatitudeField;
            }
            set
            {
                this.loginLatitudeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool LoginLatitudeSpecified
        {
            get
            {
                return this.loginLatitudeFieldSpecified;
            }
            set
            {
                this.loginLatitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=21)]
        public System.Nullable<double> LoginLongitude
        {
            get
            {
                return this.loginLongitudeField;
            }
            set
            {
                this.loginLongitudeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool LoginLongitudeSpecified
        {
            get
            {
                return this.loginLongitudeFieldSpecified;
            }
            set
            {
                this.loginLongitudeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=22)]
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
        [XmlElement(IsNullable=true, Order=23)]
        public string LoginUrl
        {
            get
            {
                return this.loginUrlField;
            }
            set
            {
                this.loginUrlField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=24)]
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
        [XmlElement(IsNullable=true, Order=25)]
        public TransactionSecurityPolicy Policy
        {
            get
            {
                return this.policyField;
            }
            set
            {
                this.policyField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=26)]
        public string PolicyId
        {
            get
            {
                return this.policyIdField;
            }
            set
            {
                this.policyIdField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=27)]
        public string PolicyOutcome
        {
            get
            {
                return this.policyOutcomeField;
            }
            set
            {
                this.policyOutcomeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=28)]
        public string PostalCode
        {
            get
            {
                return this.postalCodeField;
            }
            set
            {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=29)]
        public string RelatedEventIdentifier
        {
            get
            {
                return this.relatedEventIdentifierField;
            }
            set
            {
                this.relatedEventIdentifierField = value;
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 30)]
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
        [XmlElement(IsNullable = true, Order = 31)]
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
        [XmlElement(IsNullable=true, Order=32)]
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
        [XmlElement(IsNullable=true, Order=33)]
        public string Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=34)]
        public string Subdivision
        {
            get
            {
                return this.subdivisionField;
            }
            set
            {
                this.subdivisionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=35)]
        public string TlsProtocol
        {
            get
            {
                return this.tlsProtocolField;
            }
            set
            {
                this.tlsProtocolField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(IsNullable=true, Order=36)]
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
        [XmlElement(IsNullable=true, Order=37)]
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
        [XmlElement(IsNullable=true, Order=38)]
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
        [XmlElement(IsNullable=true, Order=39)]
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
