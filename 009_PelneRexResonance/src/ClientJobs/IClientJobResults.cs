/*
 * Job results that may be paged. IsPagingSupported tells callers whether GetResultsForPage, which
 * reads one page through an operational connection string and may return null, applies.
 */
using PelneRex.Shared.Audit;
using PelneRex.Shared.Commands;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.ClientJobs
{
    public interface IClientJobResults : ISerializor
    {
        bool IsPagingSupported { get; }

        IClientJobResults? GetResultsForPage(
            string opsConnection,
            int pageNumber);
    }
}
