/*
 * Declares a serializable planning metric class with no members of its own; all its behaviour
 * comes from SerializorBase.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Planning.Metrics;

public class MetricPlanAggregate : SerializorBase
{
}
