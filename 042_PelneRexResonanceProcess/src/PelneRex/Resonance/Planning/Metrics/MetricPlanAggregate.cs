using PelneRex.Plugins.Localization;
using PelneRex.Plugins.Reporting.Tracking;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Benchmarking;
using PelneRex.Resonance.Campaign;
using PelneRex.Resonance.Client.Dashboarding.InMemoryTrackingState;
using PelneRex.Resonance.DatabaseMapping.DataContext;
using PelneRex.Resonance.Dates;
using PelneRex.Resonance.Metrics;
using PelneRex.Resonance.Planning.Models;
using PelneRex.Resonance.Simulation;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Common;
using PelneRex.Shared.DataModels.Instance;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Planning.Metrics;

/// <summary>
/// This class declares no members, so it performs no plan aggregation beyond what SerializorBase
/// inherits.
/// </summary>
public class MetricPlanAggregate : SerializorBase
{
}
