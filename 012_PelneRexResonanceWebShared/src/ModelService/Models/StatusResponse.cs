/*
 * Wraps a StatusMessage whose code, reason, details and timestamp are all plain strings, so
 * deserialization does no conversion into typed values.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class StatusResponse
    {
        public StatusMessage statusMessage { get; set; }
    }

    public class StatusMessage
    {
        public string statusCode { get; set; }

        public string statusReason { get; set; }

        public string statusDetails { get; set; }

        public string statusTimestamp { get; set; }
    }
}
