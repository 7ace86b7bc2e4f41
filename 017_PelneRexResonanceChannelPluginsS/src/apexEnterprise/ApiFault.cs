namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexEnterprise
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnexpectedErrorFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidIdFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidOldPasswordFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidNewPasswordFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidQueryLocatorFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LoginFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApiQueryFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MalformedSearchFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MalformedQueryFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidSObjectFault))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InvalidFieldFault))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:fault.enterprise.soap.sforce.com")]
    public class ApiFault
    {
        
        private ExceptionCode exceptionCodeField;
        
        private string exceptionMessageField;
        
        private ExtendedErrorDetails[] extendedErrorDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ExceptionCode exceptionCode
        {
            get
            {
                return this.exceptionCodeField;
            }
            set
            {
                this.exceptionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string exceptionMessage
        {
            get
            {
                return this.exceptionMessageField;
            }
            set
            {
                this.exceptionMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extendedErrorDetails", IsNullable=true, Order = 2)]
        public ExtendedErrorDetails[] extendedErrorDetails
        {
            get
            {
                return this.extendedErrorDetailsField;
            }
            set
            {
                this.extendedErrorDetailsField = value;
            }
        }
    }
}
