/*
 * AI job results carry the JSON response as a string plus a list of error messages.
 */
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.ClientJobs
{
    public interface IClientAIJobResults : IClientJobResults, ISerializor
    {
        string JsonResponse { get; set; }

        List<string> ErrorMessages { get; set; }
    }
}
