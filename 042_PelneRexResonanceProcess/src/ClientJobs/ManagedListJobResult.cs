using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// One entry of ManagedListJobResultsCollection.LatestListResults: the result of a managed list
    /// job, serialized with the collection. Nothing in the program reads more of it than its place
    /// in the list.
    /// </summary>
    public class ManagedListJobResult : SerializorBase
    {
    }
}
