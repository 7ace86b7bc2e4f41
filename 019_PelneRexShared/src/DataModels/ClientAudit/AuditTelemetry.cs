/*
 * Counts events by nullable event type and detail strings.
 */
namespace PelneRex.Shared.DataModels.ClientAudit
{
    public class AuditTelemetry
    {
        public string? EventType { get; set; }
        public string? Detail {  get; set; }
        public int Count { get; set; }
    }
}
