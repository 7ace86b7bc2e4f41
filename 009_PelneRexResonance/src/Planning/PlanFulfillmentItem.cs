using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Planning
{
    /// <summary>
    /// An item of a marketing plan that an activity fulfils (by its ID and name). Fulfilment
    /// activities refer to it without owning it.
    /// </summary>
    public class PlanFulfillmentItem : SerializorBase
    {
    }
}
