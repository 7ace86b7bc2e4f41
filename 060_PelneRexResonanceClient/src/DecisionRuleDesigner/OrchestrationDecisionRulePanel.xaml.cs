/*
 * Supplies the designer panel and default widget for an orchestration decision rule, whose rule
 * type lives in the Process assembly rather than Common. The ResonancePlugin attribute registers
 * it as a DecisionRulePanel with the plain key "Orchestration" as its title. The panel hands out a
 * new OrchestrationDecisionRule and an OrchestrationDecisionRuleWidget when a rule is created. It
 * forces a parent refresh after the widget is swapped or its derived size changes. Errors in those
 * two callbacks are rethrown inside DecisionRuleDesignerPelneRexException.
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
using System.Windows;
using System.Windows.Controls;
using System.Text.Json;


namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
    /// <summary>
    /// Interaction logic for OrchestrationDecisionRulePanel.xaml
    /// </summary>
    [ResonancePlugin(
        "bee9701f-8026-46a7-a8a5-4bb0c814eeee",
        TitleKey = "Orchestration",
        IsAdministrationRequired = false,
        Type = "DecisionRulePanel",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/kernel_content_64.png",
        Description = "Make realtime content decisions based on previous receipt of NORTALIA communications",
        UserInterfaceObjectType = "PelneRex.Resonance.Process.Interactions.OrchestrationDecisionRule, PelneRex.Resonance.Process",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/DecisionRuleDesigner/OrchestrationDecisionRulePanel.xaml")]
    public partial class OrchestrationDecisionRulePanel : WidgetControl
    {
        public OrchestrationDecisionRulePanel()
        {
            InitializeComponent();
            // Marks this panel as having no configuration control, for the base WidgetControl to
            // act on.
            this.HasConfigControl = false;
        }

        #region WidgetControl
        /// <summary>
        /// Returns a new OrchestrationDecisionRule each time, the same type that ObjectType returns
        /// and that UserInterfaceObjectType names with its assembly.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new PelneRex.Resonance.Process.Interactions.OrchestrationDecisionRule();
        }

        public override IWidget CreateNewWidgetInstance()
        {
            return new OrchestrationDecisionRuleWidget();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(PelneRex.Resonance.Process.Interactions.OrchestrationDecisionRule);
            }
        }

        public override string DisplayName
        {
            get
            {
                // A fixed literal that matches the attribute's TitleKey string; neither is looked
                // up through globalization resources here.
                return "Orchestration";
            }
        }
        #endregion

        #region Widget Overrides
        /// <summary>
        /// The parent update follows the base call, and any failure is rewrapped with the original
        /// exception kept as the inner exception.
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
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a change in the Widget for the Orchestration Rule widget", ex);
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // Only the DerivedWidgetSize property forces a parent update; other changes are
                // left to the base handler.
                if (e.PropertyName == nameof(Widget.DerivedWidgetSize))
                {
                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a property change in the Widget for Orchestration Decision Rule widget", ex);
            }
        }
        #endregion

    }

    /// <summary>
    /// The default widget for an Orchestration Decision Rule
    /// </summary>
    public class OrchestrationDecisionRuleWidget : DecisionRuleWidgetBase
    {
        #region constructor
        public OrchestrationDecisionRuleWidget()
            :
            base()
        {
            // Same string as SubTypeName and GetCurrentDefaultTitle; keep all three identical so
            // the default title matches the subtype name.
            this.DefaultTitle = "Orchestration Decision Rule";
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
                return "Orchestration Decision Rule";
            }
        }

        /// <summary>
        /// Gets the default title (that will be applied while the current title matches the default title)
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            return "Orchestration Decision Rule";
        }

        #endregion;
    }
}
