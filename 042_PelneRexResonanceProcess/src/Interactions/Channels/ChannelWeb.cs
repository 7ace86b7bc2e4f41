/*
 * A dataflow channel for web delivery that needs a template and supports data synchronisation,
 * with no seeds, file export or action instance. It gives the base class a default synchronisation
 * schedule.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Resources;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TaskManager;
using System;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    public class ChannelWeb : ChannelDataflowBase
    {
        public override IActionInstance GetActionInstance()
        {
            // Web delivery has no action instance, so callers must handle a null result here.
            return null;
        }

        public override bool SupportsSeeds
        {
            get { return false; }
        }

        public override bool IsFileExportRequired
        {
            get { return false; }
        }
        public override string SubTypeName
        {
            get { return "Web"; }
        }

        protected override void AddChannelSpecificStates(ChannelFulfillmentState targetedState)
        {
        }

        public override string DeliveryMethod
        {
            get { return "Web"; }
        }

        public override bool RequiresTemplate
        {
            get
            {
                return true;
            }
        }

        public override bool SupportsDataSynchronisation
        {
            get
            {
                return true;
            }
        }

        protected override void SetDefaultScheduleDetails()
        {
            // Default sync schedule with a fixed ID: scheduled, polling every 12 * 3600 = 43,200
            // seconds (twelve hours), at hour 8, minute 0. It writes the base field directly,
            // replacing any schedule the field held.
            _DataSynchronisationSchedule = new TaskScheduleDetails()
            {
                ID = new Guid("a9db6ae9-4c8a-4d83-b953-1bfb4b91ded9"),
                IsScheduled = true,
                PollingIntervalSeconds = 12 * 3600,
                ScheduledHour = 8,
                ScheduledMinute = 0
            };
        }
    }
}
