/*
 * Declares a serializable metric class with no members of its own; all behaviour comes from
 * SerializorBase.
 */
using PelneRex.Plugins;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Planning.Metrics;

public class MetricCaseSwitch : SerializorBase
{
}
