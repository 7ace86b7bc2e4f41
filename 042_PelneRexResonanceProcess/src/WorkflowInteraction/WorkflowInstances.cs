/*
 * Pairs a trigger with the number of waves it runs. NumberOfWaves reads straight through to
 * Trigger, so Trigger must be set before that property is read.
 */
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    using global::Microsoft.EntityFrameworkCore;
    using PelneRex.Shared;
    using TimeZoneConverter;

    public class WorkflowInstances
    {
        public ITrigger Trigger { get; set; }

        public int NumberOfWaves
        {
            get
            {
                return Trigger.NumberOfWaves;
            }
        }
    }
}
