namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
    public class RunTestsRequest
    {
        
        private bool allTestsField;
        
        private string[] classesField;
        
        private int maxFailedTestsField;
        
        private bool maxFailedTestsFieldSpecified;
        
        private string namespaceField;
        
        private string[] packagesField;
        
        private bool skipCodeCoverageField;
        
        private bool skipCodeCoverageFieldSpecified;
        
        private TestsNode[] testsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allTests
        {
            get {
                return this.allTestsField;
            }
            set {
                this.allTestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("classes", Order=1)]
        public string[] classes
        {
            get {
                return this.classesField;
            }
            set {
                this.classesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int maxFailedTests
        {
            get {
                return this.maxFailedTestsField;
            }
            set {
                this.maxFailedTestsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFailedTestsSpecified
        {
            get {
                return this.maxFailedTestsFieldSpecified;
            }
            set {
                this.maxFailedTestsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string @namespace
        {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("packages", Order=4)]
        public string[] packages
        {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool skipCodeCoverage
        {
            get {
                return this.skipCodeCoverageField;
            }
            set {
                this.skipCodeCoverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipCodeCoverageSpecified
        {
            get {
                return this.skipCodeCoverageFieldSpecified;
            }
            set {
                this.skipCodeCoverageFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tests", Order=6)]
        public TestsNode[] tests
        {
            get {
                return this.testsField;
            }
            set {
                this.testsField = value;
            }
        }
        
        public RunTestsRequest()
        {
        }
    }
}
