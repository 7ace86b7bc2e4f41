using PelneRex.Plugins.Localization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Benchmarking;
using PelneRex.Resonance.Campaign;
using PelneRex.Resonance.Client.Dashboarding.InMemoryTrackingState;
using PelneRex.Resonance.DatabaseMapping.DataContext;
using PelneRex.Resonance.Dates;
using PelneRex.Resonance.Messages.AudienceRules.ChoiceTables;
using PelneRex.Resonance.Metrics;
using PelneRex.Resonance.Planning.Models;
using PelneRex.Resonance.Simulation;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Common;
using PelneRex.Shared.DataModels.Instance;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Planning.Metrics;

/// <summary>
/// This class has no members of its own. Anything it serializes or validates comes from
/// SerializorBase alone.
/// </summary>
public class MetricChoice : SerializorBase
{
}
