/*
 * Map control configuration: a provider name and an application id.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record MapControlSettings
    {
        public string Provider { get; set; }

        public string ApplicationId { get; set; }
    }
}
