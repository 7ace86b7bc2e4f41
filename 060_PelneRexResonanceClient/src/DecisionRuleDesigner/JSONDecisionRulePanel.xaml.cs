/*
 * Supplies the designer panel and default widget for a JSON decision rule, registered as a
 * DecisionRulePanel plugin through its attribute. When a new rule is needed, the panel creates a
 * fresh JSONDecisionRule and a JSONDecisionRuleWidget to represent it. It asks its parent panel to
 * refresh whenever the widget is replaced or the widget's derived size changes. Failures in those
 * widget callbacks are wrapped in a DecisionRuleDesignerPelneRexException and rethrown, while
 * button-click failures go to the UI exception handler instead. Two buttons open and close a popup
 * that holds a JSON example.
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
    /// Interaction logic for JSONDecisionRulePanel.xaml
    /// </summary>
    [ResonancePlugin(
            "C21AF8AF-8756-4B5A-97EB-3C7FC2B247D9",
        TitleKey = "PelneRex.Client.Globalization.Shared.Json",
            IsAdministrationRequired = false,
            Type = "DecisionRulePanel",
            Icon = "pack://application:,,,/PelneRex.Client;component/images/kernel_json_64.png",
            Description = "Make realtime content decisions based on JSON data in a visitor’s profile",
            UserInterfaceObjectType = "PelneRex.Resonance.Decisions.JSONDecisionRule, PelneRex.Resonance.Common",
            XAMLFileName = "pack://application:,,,/PelneRex.Client;component/DecisionRuleDesigner/JSONDecisionRulePanel.xaml")]
    public partial class JSONDecisionRulePanel : WidgetControl
    {
        public JSONDecisionRulePanel()
        {
            InitializeComponent();
            // Tells the base WidgetControl that this panel has no configuration control.
            this.HasConfigControl = false;
        }

        #region WidgetControl
        /// <summary>
        /// Each call returns a new default JSONDecisionRule, the same type that ObjectType reports
        /// and that UserInterfaceObjectType names.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new PelneRex.Resonance.Decisions.JSONDecisionRule();
        }

        public override IWidget CreateNewWidgetInstance()
        {
            return new JSONDecisionRuleWidget();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(PelneRex.Resonance.Decisions.JSONDecisionRule);
            }
        }

        /// <summary>
        /// Reads the localized Json string from the shared globalization resources, the same entry
        /// that the attribute's TitleKey names.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return PelneRex.Client.Globalization.Shared.Json;
            }
        }
        #endregion

        #region Widget Overrides
        /// <summary>
        /// Runs the base handling first, then forces a parent refresh so the layout reflects the
        /// new widget. Any exception is rewrapped with a message naming this rule type.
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
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a change in the Widget for the JSON Decision Rule widget", ex);
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // Only a DerivedWidgetSize change triggers a parent refresh; every other property
                // change gets just the base handling.
                if (e.PropertyName == nameof(Widget.DerivedWidgetSize))
                {
                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a property change in the Widget for JSON Decision Rule widget", ex);
            }
        }
        #endregion
        /// <summary>
        /// Opens the JSON example popup. Exceptions are reported through HandleUIException with the
        /// "UI Policy" argument rather than rethrown, so a click failure does not propagate out of
        /// the event handler.
        /// </summary>
        private void defineSchemaButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jsonExamplePopup.IsOpen = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Closes the popup opened by defineSchemaButton_Click, with the same exception routing.
        /// </summary>
        private void acceptJSONExampleButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.jsonExamplePopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }

    /// <summary>
    /// The default widget for a JSON Decision Rule
    /// </summary>
    public class JSONDecisionRuleWidget : DecisionRuleWidgetBase
    {
        #region constructor
        public JSONDecisionRuleWidget()
            :
            base()
        {
            // This title, SubTypeName and GetCurrentDefaultTitle all use one identical string, so
            // changing only one of them would make a new widget's title differ from its subtype
            // name.
            this.DefaultTitle = "JSON Decision Rule";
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
                return "JSON Decision Rule";
            }
        }

        /// <summary>
        /// Gets the default title (that will be applied while the current title matches the default title)
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            return "JSON Decision Rule";
        }

        #endregion
    }
}
