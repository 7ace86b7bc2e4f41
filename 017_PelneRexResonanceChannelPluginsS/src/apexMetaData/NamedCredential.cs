namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class NamedCredential : Metadata {
        
        private bool allowMergeFieldsInBodyField;
        
        private bool allowMergeFieldsInBodyFieldSpecified;
        
        private bool allowMergeFieldsInHeaderField;
        
        private bool allowMergeFieldsInHeaderFieldSpecified;
        
        private string authProviderField;
        
        private string authTokenEndpointUrlField;
        
        private string awsAccessKeyField;
        
        private string awsAccessSecretField;
        
        private string awsRegionField;
        
        private string awsServiceField;
        
        private string certificateField;
        
        private string endpointField;
        
        private bool generateAuthorizationHeaderField;
        
        private bool generateAuthorizationHeaderFieldSpecified;
        
        private string jwtAudienceField;
        
        private string jwtFormulaSubjectField;
        
        private string jwtIssuerField;
        
        private string jwtSigningCertificateField;
        
        private string jwtTextSubjectField;
        
        private int jwtValidityPeriodSecondsField;
        
        private bool jwtValidityPeriodSecondsFieldSpecified;
        
        private string labelField;
        
        private string oauthRefreshTokenField;
        
        private string oauthScopeField;
        
        private string oauthTokenField;
        
        private string outboundNetworkConnectionField;
        
        private string passwordField;
        
        private ExternalPrincipalType principalTypeField;
        
        private AuthenticationProtocol protocolField;
        
        private string usernameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allowMergeFieldsInBody {
            get {
                return this.allowMergeFieldsInBodyField;
            }
            set {
                this.allowMergeFieldsInBodyField = value;
                this.RaisePropertyChanged("allowMergeFieldsInBody");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMergeFieldsInBodySpecified {
            get {
                return this.allowMergeFieldsInBodyFieldSpecified;
            }
            set {
                this.allowMergeFieldsInBodyFieldSpecified = value;
                this.RaisePropertyChanged("allowMergeFieldsInBodySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool allowMergeFieldsInHeader {
            get {
                return this.allowMergeFieldsInHeaderField;
            }
            set {
                this.allowMergeFieldsInHeaderField = value;
                this.RaisePropertyChanged("allowMergeFieldsInHeader");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowMergeFieldsInHeaderSpecified {
            get {
                return this.allowMergeFieldsInHeaderFieldSpecified;
            }
            set {
                this.allowMergeFieldsInHeaderFieldSpecified = value;
                this.RaisePropertyChanged("allowMergeFieldsInHeaderSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string authProvider {
            get {
                return this.authProviderField;
            }
            set {
                this.authProviderField = value;
                this.RaisePropertyChanged("authProvider");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string authTokenEndpointUrl {
            get {
                return this.authTokenEndpointUrlField;
            }
            set {
                this.authTokenEndpointUrlField = value;
                this.RaisePropertyChanged("authTokenEndpointUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string awsAccessKey {
            get {
                return this.awsAccessKeyField;
            }
            set {
                this.awsAccessKeyField = value;
                this.RaisePropertyChanged("awsAccessKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string awsAccessSecret {
            get {
                return this.awsAccessSecretField;
            }
            set {
                this.awsAccessSecretField = value;
                this.RaisePropertyChanged("awsAccessSecret");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string awsRegion {
            get {
                return this.awsRegionField;
            }
            set {
                this.awsRegionField = value;
                this.RaisePropertyChanged("awsRegion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string awsService {
            get {
                return this.awsServiceField;
            }
            set {
                this.awsServiceField = value;
                this.RaisePropertyChanged("awsService");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
                this.RaisePropertyChanged("certificate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
                this.RaisePropertyChanged("endpoint");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool generateAuthorizationHeader {
            get {
                return this.generateAuthorizationHeaderField;
            }
            set {
                this.generateAuthorizationHeaderField = value;
                this.RaisePropertyChanged("generateAuthorizationHeader");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool generateAuthorizationHeaderSpecified {
            get {
                return this.generateAuthorizationHeaderFieldSpecified;
            }
            set {
                this.generateAuthorizationHeaderFieldSpecified = value;
                this.RaisePropertyChanged("generateAuthorizationHeaderSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string jwtAudience {
            get {
                return this.jwtAudienceField;
            }
            set {
                this.jwtAudienceField = value;
                this.RaisePropertyChanged("jwtAudience");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string jwtFormulaSubject {
            get {
                return this.jwtFormulaSubjectField;
            }
            set {
                this.jwtFormulaSubjectField = value;
                this.RaisePropertyChanged("jwtFormulaSubject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string jwtIssuer {
            get {
                return this.jwtIssuerField;
            }
            set {
                this.jwtIssuerField = value;
                this.RaisePropertyChanged("jwtIssuer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string jwtSigningCertificate {
            get {
                return this.jwtSigningCertificateField;
            }
            set {
                this.jwtSigningCertificateField = value;
                this.RaisePropertyChanged("jwtSigningCertificate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string jwtTextSubject {
            get {
                return this.jwtTextSubjectField;
            }
            set {
                this.jwtTextSubjectField = value;
                this.RaisePropertyChanged("jwtTextSubject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int jwtValidityPeriodSeconds {
            get {
                return this.jwtValidityPeriodSecondsField;
            }
            set {
                this.jwtValidityPeriodSecondsField = value;
                this.RaisePropertyChanged("jwtValidityPeriodSeconds");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool jwtValidityPeriodSecondsSpecified {
            get {
                return this.jwtValidityPeriodSecondsFieldSpecified;
            }
            set {
                this.jwtValidityPeriodSecondsFieldSpecified = value;
                this.RaisePropertyChanged("jwtValidityPeriodSecondsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
                this.RaisePropertyChanged("label");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string oauthRefreshToken {
            get {
                return this.oauthRefreshTokenField;
            }
            set {
                this.oauthRefreshTokenField = value;
                this.RaisePropertyChanged("oauthRefreshToken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string oauthScope {
            get {
                return this.oauthScopeField;
            }
            set {
                this.oauthScopeField = value;
                this.RaisePropertyChanged("oauthScope");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string oauthToken {
            get {
                return this.oauthTokenField;
            }
            set {
                this.oauthTokenField = value;
                this.RaisePropertyChanged("oauthToken");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string outboundNetworkConnection {
            get {
                return this.outboundNetworkConnectionField;
            }
            set {
                this.outboundNetworkConnectionField = value;
                this.RaisePropertyChanged("outboundNetworkConnection");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public ExternalPrincipalType principalType {
            get {
                return this.principalTypeField;
            }
            set {
                this.principalTypeField = value;
                this.RaisePropertyChanged("principalType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public AuthenticationProtocol protocol {
            get {
                return this.protocolField;
            }
            set {
                this.protocolField = value;
                this.RaisePropertyChanged("protocol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("username");
            }
        }
    }
}
