/*
 * Supplies the designer panel and default widget for a web events decision rule, whose rule object
 * needs an adaptor chosen from the session's web analytics adaptors. A new rule is pre-filled with
 * the first "Web Events adapter" flagged as the default web tracker. Whenever the widget or its
 * attached object changes, the combo box is reloaded with all adaptors of that type, sorted by
 * name. A ClearItem command binding lets the user remove the adaptor from a rule, but only when
 * the rule has one. Widget-callback failures are wrapped and rethrown, while command-handler
 * failures go to the UI exception handler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.Json;


namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
    /// <summary>
    /// Interaction logic for WebEventsDecisionRulePanel.xaml
    /// </summary>
    [ResonancePlugin(
            "f9c9d104-ad72-4ef7-a2bF-037c5fd9b09e",
            TitleKey = nameof(PelneRex.Client.Globalization.Shared.Web),
            IsAdministrationRequired = false,
            Type = "DecisionRulePanel",
            Icon = "pack://application:,,,/PelneRex.Client;component/images/kernel_lightning_64.png",
            Description = "Make realtime content decisions based on date, event, geolocation or web behavior",
            UserInterfaceObjectType = "PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule, PelneRex.Resonance.Process",
            XAMLFileName = "pack://application:,,,/PelneRex.Client;component/DecisionRuleDesigner/WebEventsDecisionRulePanel.xaml")]
    public partial class WebEventsDecisionRulePanel : WidgetControl
    {
        #region constructor
        public WebEventsDecisionRulePanel()
        {
            InitializeComponent();
            // Declares to the base WidgetControl that this panel has no configuration control.
            this.HasConfigControl = false;
        }
        #endregion

        #region WidgetControl
        public override ISerializor CreateNewObjectInstance()
        {
            var newRule = new PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule();

            // Fetches the adaptor collection from the current client session, which
            // ClientSessionHelper.CurrentSession must already provide.
            var evaAdaptors = (PelneRex.Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors), false);

            // Keeps only adaptors whose TypeName equals "Web Events adapter" ignoring case, the
            // same filter UpdateLists applies.
            var eva = evaAdaptors.Where(adpt => adpt.TypeName.Equals("Web Events adapter", StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Picks the first filtered adaptor flagged as default web tracker. For example, with
            // adaptors A (not default) and B (default), B is assigned; if none is flagged, Adaptor
            // stays null.
            newRule.Adaptor = eva.FirstOrDefault(a => a.IsDefaultWebTracker == true);

            return newRule;
        }

        public override IWidget CreateNewWidgetInstance()
        {
            return new WebEventsDecisionRuleWidget();
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule);
            }
        }

        public override string DisplayName
        {
            get
            {
                return "Web";
            }
        }
        #endregion

        #region Widget Overrides
        protected override void OnWidgetChanged()
        {
            try
            {
                base.OnWidgetChanged();

                // The combo box is refreshed before the parent update, so the relayout already
                // includes the new adaptor list.
                this.UpdateLists();

                this.ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a change in the Widget for the Web Events Decision Rule widget", ex);
            }
        }

        protected override void OnWidgetPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // A new attached object reloads the adaptor list. Because of the else-if, one
                // notification triggers either a list reload or a size refresh, never both.
                if (e.PropertyName == nameof(Widget.AttachedObject))
                {
                    this.UpdateLists();
                }
                else if (e.PropertyName == nameof(Widget.DerivedWidgetSize))
                {
                    this.ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                throw new DecisionRuleDesignerPelneRexException("Failed to handle a property change in the Widget for the Web Events Decision Rule widget", ex);
            }
        }
        #endregion

        #region Event Handlers
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                // CanExecute is set to true only for ClearItem on a WebDecisionRule whose Adaptor
                // is non-null; every other case leaves the default, so the command stays disabled.
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    if (e.Parameter is PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule)
                    {
                        if ((e.Parameter as PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule).Adaptor != null)
                        {
                            e.CanExecute = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Executed rechecks the same three conditions before clearing, then sets the
                // rule's Adaptor to null.
                if (e.Command == ResonanceCommands.ClearItem)
                {
                    if (e.Parameter is PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule)
                    {
                        if ((e.Parameter as PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule).Adaptor != null)
                        {
                            (e.Parameter as PelneRex.Resonance.Process.Interactions.Web.WebDecisionRule).Adaptor = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Rebuilds the adaptor choices from the session each time it is called, so adaptors added
        /// to the session show up on the next widget or attached-object change.
        /// </summary>
        private void UpdateLists()
        {
            try
            {
                var evaAdaptors = (PelneRex.Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Process.Interactions.WebAnalytics.WebAnalyticsAdaptors), false);

                var eva = evaAdaptors.Where(adpt => adpt.TypeName.Equals("Web Events adapter", StringComparison.InvariantCultureIgnoreCase)).ToList();

                // Asks CollectionViewHelper to order the filtered list by Name ascending before it
                // becomes the combo box source.
                CollectionViewHelper.ApplySorting(eva, "Name", ListSortDirection.Ascending);

                this.webEventsComboBox.ItemsSource = eva;

            }
            catch (Exception ex)
            {
                // Failures are wrapped through the exception factory method and rethrown. When
                // called from the widget handlers, that exception is wrapped once more.
                throw DecisionRuleDesignerPelneRexException.FailedToHandleChangeInAttachedruleOnDatabasedecisionrulePanel(ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// The default widget for a Web Events Decision Rule
    /// </summary>
    public class WebEventsDecisionRuleWidget : DecisionRuleWidgetBase
    {
        #region constructor
        public WebEventsDecisionRuleWidget()
            :
            base()
        {
            // The default title, SubTypeName and GetCurrentDefaultTitle share one string; changing
            // one alone would split the default title from the subtype name.
            this.DefaultTitle = "Web Events Decision Rule";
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
                return "Web Events Decision Rule";
            }
        }

        /// <summary>
        /// Gets the default title (that will be applied while the current title matches the default title)
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            return "Web Events Decision Rule";
        }

        #endregion

    }
}
