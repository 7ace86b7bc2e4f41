namespace PelneRex.Resonance.ChannelPlugins.Salesforce.apexMetaData
{
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RecordActionDeployment : Metadata
    {
        private RecordActionDeploymentChannel[] channelConfigurationsField;

        private RecordActionDeploymentContext[] deploymentContextsField;

        private bool hasGuidedActionsField;

        private bool hasGuidedActionsFieldSpecified;

        private bool hasRecommendationsField;

        private bool hasRecommendationsFieldSpecified;

        private string masterLabelField;

        private RecordActionRecommendation recommendationField;

        private RecordActionSelectableItem[] selectableItemsField;

        [XmlElement("channelConfigurations", Order=0)]
        public RecordActionDeploymentChannel[] channelConfigurations
        {
            get
            {
                return this.channelConfigurationsField;
            }
            set
            {
                this.channelConfigurationsField = value;
                this.RaisePropertyChanged("channelConfigurations");
            }
        }

        [XmlElement("deploymentContexts", Order=1)]
        public RecordActionDeploymentContext[] deploymentContexts
        {
            get
            {
                return this.deploymentContextsField;
            }
            set
            {
                this.deploymentContextsField = value;
                this.RaisePropertyChanged("deploymentContexts");
            }
        }

        [XmlElement(Order=2)]
        public bool hasGuidedActions
        {
            get
            {
                return this.hasGuidedActionsField;
            }
            set
            {
                this.hasGuidedActionsField = value;
                this.RaisePropertyChanged("hasGuidedActions");
            }
        }

        [XmlIgnore()]
        public bool hasGuidedActionsSpecified
        {
            get
            {
                return this.hasGuidedActionsFieldSpecified;
            }
            set
            {
                this.hasGuidedActionsFieldSpecified = value;
                this.RaisePropertyChanged("hasGuidedActionsSpecified");
            }
        }

        [XmlElement(Order=3)]
        public bool hasRecommendations
        {
            get
            {
                return this.hasRecommendationsField;
            }
            set
            {
                this.hasRecommendationsField = value;
                this.RaisePropertyChanged("hasRecommendations");
            }
        }

        [XmlIgnore()]
        public bool hasRecommendationsSpecified
        {
            get
            {
                return this.hasRecommendationsFieldSpecified;
            }
            set
            {
                this.hasRecommendationsFieldSpecified = value;
                this.RaisePropertyChanged("hasRecommendationsSpecified");
            }
        }

        [XmlElement(Order=4)]
        public string masterLabel
        {
            get
            {
                return this.masterLabelField;
            }
            set
            {
                this.masterLabelField = value;
                this.RaisePropertyChanged("masterLabel");
            }
        }

        [XmlElement(Order=5)]
        public RecordActionRecommendation recommendation
        {
            get
            {
                return this.recommendationField;
            }
            set
            {
                this.recommendationField = value;
                this.RaisePropertyChanged("recommendation");
            }
        }

        [XmlElement("selectableItems", Order=6)]
        public RecordActionSelectableItem[] selectableItems
        {
            get
            {
                return this.selectableItemsField;
            }
            set
            {
                this.selectableItemsField = value;
                this.RaisePropertyChanged("selectableItems");
            }
        }
    }
}
