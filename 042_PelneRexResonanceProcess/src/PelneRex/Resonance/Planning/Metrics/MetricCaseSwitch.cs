using PelneRex.Plugins;
using PelneRex.Plugins.Localization;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Benchmarking;
using PelneRex.Resonance.Campaign;
using PelneRex.Resonance.Client;
using PelneRex.Resonance.Client.Dashboarding.InMemoryTrackingState;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseMapping.DataContext;
using PelneRex.Resonance.Dates;
using PelneRex.Resonance.Messages;
using PelneRex.Resonance.Messages.AudienceRules;
using PelneRex.Resonance.Messages.TriggerableMessage.BUSU.Usages.SignedUp;
using PelneRex.Resonance.Planning.Models;
using PelneRex.Resonance.Simulation;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Common;
using PelneRex.Shared.DataModels.Instance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Planning.Metrics;

/// <summary>
/// This class declares no members. It only carries the serialization behaviour inherited from
/// SerializorBase, so there is no switching logic to keep in step with other metric types.
/// </summary>
public class MetricCaseSwitch : SerializorBase
{
}
