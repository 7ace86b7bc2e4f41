/*
 * Extends the common audience definition with a set of default metadata items that callers can
 * read or replace.
 */
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Dataflow;

public interface IAudienceDefinition : IAudienceCommonDefinition
{
    MetaItems DefaultMetadata { get; set; }
}
