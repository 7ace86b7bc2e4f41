/*
 * An AI job definition adds a query string and a model index name to a client job definition.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientJobs
{
    public interface IClientAIJobDefinition : IClientJobDefinition, ISerializor
    {
        string Query { get; set; }

        string ModelIndexName { get; set; }
    }
}
