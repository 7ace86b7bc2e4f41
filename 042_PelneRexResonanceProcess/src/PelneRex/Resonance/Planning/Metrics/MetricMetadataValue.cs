/*
 * Declares a serializable metric class with no members of its own; it inherits everything from
 * SerializorBase.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Planning.Metrics;

public class MetricMetadataValue : SerializorBase
{
}
