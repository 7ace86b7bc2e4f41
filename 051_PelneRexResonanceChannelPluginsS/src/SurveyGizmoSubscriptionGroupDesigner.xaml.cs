/*
 * Registers a designer page for SurveyGizmoSubscriptionGroup objects. The host reads ObjectType,
 * CreateNewObjectInstance and SupportedSubscriptionGroupName to match this designer to its
 * subscription groups and to create new ones. Because OnInitialise is empty, no state is loaded
 * from an existing group when the page opens.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.ChannelAdmin;
using PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner;
using PelneRex.Resonance.ClientPlugins.SurveyGizmo;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Windows.Controls;

namespace PelneRex.Resonance.ChannelPlugins.SurveyGizmo
{
    /// <summary>
    /// Interaction logic for SurveyGizmoSubscriptionGroupDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "6AD6779B-7D20-4D6F-BA01-63BBCD0D8DE7",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AlchemerSubscriptionGroupDesigner",
        IsAdministrationRequired = false,
        Type = "SubscriptionGroupDesigner",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/SurveyGizmoSubscriptionGroupDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/alchemer_logo.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class SurveyGizmoSubscriptionGroupDesigner : SubscriptionGroupDesignerBase
    {
        public SurveyGizmoSubscriptionGroupDesigner()
        {
            InitializeComponent();
        }

        public override string DisplayName
        {
            get
            {
                // Comes from a globalization resource, unlike the fixed name string used for
                // SupportedSubscriptionGroupName.
                return PelneRex.Plugins.Globalization.Shared.Alchemer;
            }
        }

        public override string Icon
        {
            get
            {
                return "pack://application:,,,/PelneRex.Client;component/images/alchemer_logo.png";
            }
        }

        public override Type ObjectType
        {
            get
            {
                // Must agree with CreateNewObjectInstance, which builds the same
                // SurveyGizmoSubscriptionGroup type.
                return typeof(SurveyGizmoSubscriptionGroup);
            }
        }

        public override string SupportedSubscriptionGroupName
        {
            get
            {
                // Fixed literal naming the subscription group this designer handles. It is
                // separate from DisplayName, so localizing the display name leaves this match
                // unchanged.
                return "AlchemerSubscriptionGroup";
            }
        }

        public override bool IsUsingNewSupported
        {
            get
            {
                // Returns false for every instance.
                return false;
            }
        }

        public override ISerializor CreateNewObjectInstance()
        {
            return new SurveyGizmoSubscriptionGroup();
        }

        /// <summary>
        /// Intentionally empty: nothing is read from the given subscriptionGroup, and null is
        /// accepted without error.
        /// </summary>
        public override void OnInitialise(ISubscriptionGroup subscriptionGroup)
        {
        }
    }
}
