/*
 * Holds one Application Insights switch, which stays false unless set.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record ApplicationInsightsConfiguration
    {
        public bool Enabled { get; set; }
    }
}
