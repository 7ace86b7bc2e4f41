using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ResonancePlugin("8fb03cba-1b0a-4256-9e1e-c8f68707f122",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.Facebook",
        Description = "Make realtime content decisions based on visitor data provided by Facebook",
        IsAdministrationRequired = false,
        Type = "DecisionRulePanel",
        XAMLFileName = "pack://application:,,,//PelneRex.Client;component/FacebookDecisionRulePanel.xaml",
        UserInterfaceObjectType = "PelneRex.Resonance.Interactions.Channels.Facebook.FacebookDecisionRule, PelneRex.Resonance.Facebook",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/kernel_facebook_64.png")]
    public partial class FacebookDecisionRulePanel
    {
        public FacebookDecisionRulePanel()
        {
            InitializeComponent();
        }

        public override string DesignerResourceDictionarySource
        {
            get { return "pack://application:,,,/PelneRex.Client;component/FacebookDecisionRulePanelResources.xaml"; }
        }


        /// <summary>
        /// Returns a new instance of the mapped object.
        /// </summary>
        /// <returns>Returns an instance of the mapped object</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            return new FacebookDecisionRule();
        }

        /// <summary>
        /// Returns a new instance of the widget class
        /// </summary>
        /// <returns>Returns an instance of the mapped widget</returns>
        public override IWidget CreateNewWidgetInstance()
        {
            return new FacebookDecisionRuleWidget();
        }

        /// <summary>
        /// Returns the object instance type
        /// </summary>
        public override Type ObjectType
        {
            get { return typeof(FacebookDecisionRule); }
        }


        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.Facebook; }
        }

        /// <summary>
        /// Called when the Widget changes (usually used to update other controls based
        /// on the new widget state).
        /// </summary>
        protected override void OnWidgetChanged()
        {
            // The base class updates first, so the parent panel's forced refresh sees the new
            // widget state.
            try
            {
                // let the base do its thing first
                base.OnWidgetChanged();

                // ensure the panel updates
                ForceParentPanelUpdate(true);
            }
            catch (Exception ex)
            {
                // Wraps the failure with context and passes it on; it is not handled here.
                throw new PelneRexException("Failed to handle a change in the Widget for the Facebook Decision Rule widget", ex);
            }
        }

        /// <summary>
        /// Called when the Widget property changes.
        /// </summary>
        protected override void OnWidgetPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                base.OnWidgetPropertyChanged(sender, e);

                // Only size changes need the parent panel to lay out again; other properties are
                // left to the base class.
                if (e.PropertyName == "DerivedWidgetSize")
                {
                    ForceParentPanelUpdate(true);
                }
            }
            catch (Exception ex)
            {
                throw new PelneRexException("Failed to handle a property change in the Widget for the Facebook Decision Rule widget", ex);
            }
        }
    }
}
