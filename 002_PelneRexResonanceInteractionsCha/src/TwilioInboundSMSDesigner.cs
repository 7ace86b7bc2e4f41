#nullable disable
namespace PelneRex.Resonance.Interactions.Channels.Twilio
{
    using PelneRex.Plugins.Globalization;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.ClientFramework.SubscriptionGroupDesigner;
    using PelneRex.Resonance.Process.Interactions.Channels;
    using PelneRex.Shared.Serialization;
    using System;

    /// <summary>
    /// Interaction logic for TwilioInboundSMSDesigner.xaml
    /// </summary>
    public partial class TwilioInboundSMSDesigner
        : SubscriptionGroupDesignerBase
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="TwilioInboundSMSDesigner"/> class.
        /// </summary>
        public TwilioInboundSMSDesigner()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates MainGrid. A null background
            // draws nothing, so whatever lies behind the designer shows through, and the grid's
            // empty area is not hit-tested.
            this.MainGrid.Background = null;
        }

        /// <summary>
        /// Gets the Display Name for this ChannelAdmin, which is how the channel shows up in
        /// lists in the UI.
        /// </summary>
        public override string DisplayName => Shared.TwilioInboundSMS;

        /// <summary>
        /// Gets the Icon path for this ChannelAdmin, which is where the channels icon is stored on the server.
        /// </summary>
        public override string Icon => "pack://application:,,,/PelneRex.Client;component/images/Twilio-Logo.png";

        /// <summary>
        /// Gets the type of the serialisable object that this ChannelDesigner is the designer for.
        /// </summary>
        public override Type ObjectType => typeof(TwilioInboundSMSSubscriptionGroup);

        /// <summary>
        /// Gets the name of the subscription group the designer supports. It is sent to the backend when a new group is created.
        /// </summary>
        public override string SupportedSubscriptionGroupName => nameof(TwilioInboundSMSSubscriptionGroup);

        /// <summary>
        /// Create a new instance of the runtime side of this channel.
        /// </summary>
        /// <returns>The new channel instance.</returns>
        public override ISerializor CreateNewObjectInstance()
        {
            // Every call returns a fresh group. Nothing from the designer's current state is
            // copied into it.
            return new TwilioInboundSMSSubscriptionGroup();
        }

        /// <summary>
        /// Gets a value indicating whether is using new is supported.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is using new is supported; otherwise, <c>false</c>.
        /// </value>
        public override bool IsUsingNewSupported => false;

        /// <summary>
        /// Called when the visualisation is being initialised.
        /// </summary>
        /// <param name="subscriptionGroup">The channel object being visualised.</param>
        public override void OnInitialise(ISubscriptionGroup subscriptionGroup)
        {
        }
    }
}
