/*
 * Configures a channel with every delivery feature turned off: it needs no template, takes no
 * seeds, requires no file export, does not synchronise data and reports a delivery method of
 * "None". At run time it yields an ActionInstanceControl.
 */
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// This channel is used solely to record into <see cref="ChannelFulfillmentState"/> the
    /// state of the control condition. That is, it is the default non-responder group.
    /// </summary>
    public class ChannelControl : ChannelDataflowBase
    {
        /// <summary>
        /// Fixed identifier held in a static read-only field, so every instance and caller sees the
        /// same value.
        /// </summary>
        public static readonly Guid SystemChannelID = new Guid("494e3ea5-0c5e-474d-8338-00a0bdfe234f");

        public override IActionInstance GetActionInstance()
        {
            return new ActionInstanceControl();
        }

        public override bool RequiresTemplate => false;

        public override bool SupportsSeeds => false;

        public override bool IsFileExportRequired => false;

        public override string DeliveryMethod => "None";

        /// <summary>
        /// Adds nothing, so this class contributes no channel-specific entries to the targeted
        /// state.
        /// </summary>
        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        public override bool SupportsDataSynchronisation => false;
    }
}
