namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apex
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/08/apex")]
    public class CompileAndTestRequest
    {
        
        private bool checkOnlyField;
        
        private string[] classesField;
        
        private string[] deleteClassesField;
        
        private string[] deleteTriggersField;
        
        private RunTestsRequest runTestsRequestField;
        
        private string[] triggersField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool checkOnly
        {
            get {
                return this.checkOnlyField;
            }
            set {
                this.checkOnlyField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("deleteClasses", Order=2)]
        public string[] deleteClasses
        {
            get {
                return this.deleteClassesField;
            }
            set {
                this.deleteClassesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("deleteTriggers", Order=3)]
        public string[] deleteTriggers
        {
            get {
                return this.deleteTriggersField;
            }
            set {
                this.deleteTriggersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public RunTestsRequest runTestsRequest
        {
            get {
                return this.runTestsRequestField;
            }
            set {
                this.runTestsRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("triggers", Order=5)]
        public string[] triggers
        {
            get {
                return this.triggersField;
            }
            set {
                this.triggersField = value;
            }
        }
        
        public CompileAndTestRequest()
        {
        }
    }
}
