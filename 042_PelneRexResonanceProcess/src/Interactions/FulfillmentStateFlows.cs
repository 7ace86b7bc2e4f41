using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions
{
    /// <summary>
    /// The stored custom state flows that channels point at through CustomStates.
    /// </summary>
    public class FulfillmentStateFlows : BaseSerializationCollection<FulfillmentStateFlow>
    {
        /// <summary>
        /// The state with the given ID from whichever flow holds it, or null.
        /// </summary>
        public IFulfillmentState GetFulfillmentState(Guid id)
        {
            foreach (FulfillmentStateFlow flow in this)
            {
                if (flow.GetState(id) is IFulfillmentState state)
                {
                    return state;
                }
            }
            return null;
        }
    }
}
