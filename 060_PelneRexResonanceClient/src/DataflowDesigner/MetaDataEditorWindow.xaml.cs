namespace PelneRex.Resonance.Client.DataflowDesigner
{
    using System;
    using System.Windows;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.SelectionRuleDesigner;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Process.Dataflow;
    using PelneRex.Resonance.Process.Interactions.Metadata;
    using PelneRex.Resonance.Process.Interactions.Workflow;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Storage;

    /// <summary>
    /// The metadata / parameter editor: a tool window hosting the <see cref="MetaDataEditor"/>, which
    /// shows an item's base metadata (or rule parameters) with the overrides the user sets on it.
    /// The command handler and the dataflow designer each keep one and rebuild it once closed.
    /// </summary>
    public partial class MetaDataEditorWindow : Window
    {
        public MetaDataEditorWindow()
        {
            this.InitializeComponent();
        }

        /// <summary>True once the window has closed; a closed window cannot be shown again.</summary>
        public bool HasClosed { get; private set; }

        /// <summary>The window's title.</summary>
        public string TitleText
        {
            get { return this.Title; }
            set { this.Title = value; }
        }

        /// <summary>Whether the overrides can be changed.</summary>
        public bool IsReadOnly
        {
            get { return this.metaDataEditor.IsReadOnly; }
            set { this.metaDataEditor.IsReadOnly = value; }
        }

        /// <summary>Shows the metadata of an audience or a dataflow activity: its default metadata and its overrides.</summary>
        public void ConfigureMetaData(ISerializor item)
        {
            if (item is IAudience audience)
            {
                this.ShowItems(audience.AudienceDefinition?.DefaultMetadata ?? audience.MetaData, audience.MetadataOverides);
            }
            else if (item is IDataFlowActivity activity)
            {
                this.ShowItems(activity.MetaData, activity.MetadataOverides);
            }
            else if (item is IMetadataList metadata)
            {
                this.ShowItems(metadata, null);
            }
        }

        /// <summary>Shows the rule parameters (placeholders) of an audience and the overrides it sets on them.</summary>
        public void ConfigureParameterAttributes(IAudience audience)
        {
            this.ShowItems(audience.BaseRuleMetadata, audience.RuleMetadataOverrides);
        }

        /// <summary>Shows the rule parameters of a dataflow activity and the overrides it sets on them.</summary>
        public void ConfigureParameterAttributes(IDataFlowActivity activity)
        {
            this.ShowItems(activity.BaseRuleMetadata, activity.RuleMetadataOverrides);
        }

        /// <summary>Shows the test parameters of the selection rule in the panel.</summary>
        public void ConfigureParameterAttributes(SelectionRulePanel selectionRulePanel)
        {
            var parameters = selectionRulePanel.TestParameters ?? new SelectionRuleParameters(selectionRulePanel.AttachedRule);
            this.ShowItems(parameters.BaseMetaItems, parameters.MetaItemsOverrides);
        }

        /// <summary>Shows the test parameters of a document decision.</summary>
        public void ConfigureParameterAttributes(DocumentDatabaseDecision decision)
        {
            var parameters = new SelectionRuleParameters(decision);
            this.ShowItems(parameters.BaseMetaItems, parameters.MetaItemsOverrides);
        }

        /// <summary>Replaces the metadata shown (default metadata and overrides) without showing the window.</summary>
        public void UpdateMetaData(IMetadataList parentMetaData, IMetadataList metaDataOverrides)
        {
            this.metaDataEditor.ParentMetaData = parentMetaData;
            this.metaDataEditor.MetaDataOverrides = metaDataOverrides;
        }

        private void ShowItems(IMetadataList parentMetaData, IMetadataList? metaDataOverrides)
        {
            this.UpdateMetaData(parentMetaData, metaDataOverrides!);
            this.Show();
            this.Activate();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.HasClosed = true;
        }
    }
}
