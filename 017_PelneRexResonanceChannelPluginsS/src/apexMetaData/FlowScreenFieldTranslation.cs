using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [Serializable]
    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowScreenFieldTranslation : INotifyPropertyChanged
    {
        private string fieldTextField;
        private string helpTextField;
        private FlowInputParameterTranslation[] inputParametersField;
        private string nameField;
        private FlowInputValidationRuleTranslation validationRuleField;

        [XmlElement(Order = 0)]
        public string fieldText
        {
            get => this.fieldTextField;
            set
            {
                this.fieldTextField = value;
                this.RaisePropertyChanged("fieldText");
            }
        }

        [XmlElement(Order = 1)]
        public string helpText
        {
            get => this.helpTextField;
            set
            {
                this.helpTextField = value;
                this.RaisePropertyChanged("helpText");
            }
        }

        [XmlElement("inputParameters", Order = 2)]
        public FlowInputParameterTranslation[] inputParameters
        {
            get => this.inputParametersField;
            set
            {
                this.inputParametersField = value;
                this.RaisePropertyChanged("inputParameters");
            }
        }

        [XmlElement(Order = 3)]
        public string name
        {
            get => this.nameField;
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        [XmlElement(Order = 4)]
        public FlowInputValidationRuleTranslation validationRule
        {
            get => this.validationRuleField;
            set
            {
                this.validationRuleField = value;
                this.RaisePropertyChanged("validationRule");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
