/*
 * Supplies the designer panel and default widget for a model score decision rule, registered as a
 * DecisionRulePanel plugin through its attribute. The panel creates a new ModelScoreDecisionRule
 * as the rule object and a ModelScoreDecisionRuleWidget to display it. Whenever the widget is
 * replaced or its derived size changes, the panel forces its parent panel to update. Exceptions
 * raised in either widget callback are wrapped in DecisionRuleDesignerPelneRexException with a
 * message naming this rule type.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text.Json;

namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
    /// <summary>
    /// Interaction logic for ModelScoreDecisionRulePanel.xaml
    /// </summary>
    [ResonancePlugin(
            "1e7ab17d-d8df-4caa-bc8f-6cf2adde0c7c",
            TitleKey = "PelneRex.Client.Globalization.Shared.ModelScore",
            IsAdministrationRequired = false,
            Type = "DecisionRulePanel",
            Icon = "pack://application:,,,/PelneRex.Client;component/images/kernal_modelscore_64.png",
            Description = "Make realtime content decisions based on a visitor’s model score, as sourced from AML",
            UserInterfaceObjectType = "PelneRex.Resonance.Decisions.ModelScoreDecisionRule, PelneRex.Resonance.Common",
            XAMLFileName = "pack://application:,,,/PelneRex.Client;component/DecisionRuleDesigner/ModelScoreDecisionRulePanel.xaml")]
    public partial class ModelScoreDecisionRulePanel : WidgetControl
    {
        public ModelScoreDecisionRulePanel()
        {
            InitializeComponent();
            // Set after InitializeComponent, this tells the base WidgetControl that no
            // configuration control exists for this panel.
            this.HasConfigControl = false;
        }

        #region WidgetControl
        /// <summary>
        /// Returns a fresh ModelScoreDecisionRule on every call, matching the type given by
        /// ObjectType and by the attribute's UserInterfaceObjectType.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new PelneRex.Resonance.Decisions.ModelScoreDecisionRule();
        }

        public override IWidget CreateNewWidgetInstance()
        {
            return new ModelScoreDecisionRuleWidget();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(PelneRex.Resonance.Decisions.ModelScoreDecisionRule);
            }
        }

        public override string DisplayName
        {
            get
            {
                // The name is a fixed literal rather than the globalized resource that the
                // attribute's TitleKey points to, so it does not change with the UI language.
                return "Model Score";
            }
        }
        #endregion

        #region Widget Overrides
        /// <summary>
        /// The base handler runs before the refresh, so the parent update sees the widget state the
        /// base class has already applied.
        /// </summary>
        protected override void OnWidgetChanged()
        {
            try
            {
                base.OnWidgetChanged();

                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a change in the Widget for the Model Score Rule widget", ex);
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // Size changes alone require the parent panel to re-lay out; other property names
                // pass through to the base handler only.
                if (e.PropertyName == nameof(Widget.DerivedWidgetSize))
                {
                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a property change in the Widget for Model Score Decision Rule widget", ex);
            }
        }
        #endregion

    }

    /// <summary>
    /// The default widget for a Model Score Decision Rule
    /// </summary>
    public class ModelScoreDecisionRuleWidget : DecisionRuleWidgetBase
    {
        #region constructor
        public ModelScoreDecisionRuleWidget()
            :
            base()
        {
            // The default title, SubTypeName and GetCurrentDefaultTitle all return "Model Score
            // Decision Rule"; they must be edited together to stay aligned.
            this.DefaultTitle = "Model Score Decision Rule";
        }
        #endregion

        #region overrides

        /// <summary>
        /// Gets the name of this subtype for display in the UI
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                return "Model Score Decision Rule";
            }
        }

        /// <summary>
        /// Gets the default title (that will be applied while the current title matches the default title)
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            return "Model Score Decision Rule";
        }

        #endregion;
    }
}
