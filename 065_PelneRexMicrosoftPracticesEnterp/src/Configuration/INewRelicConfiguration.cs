/*
 * Settings shared by the runtime configuration and the config-file element: name, insert key,
 * endpoint and attribute text.
 */
namespace PelneRex.Microsoft.Practices.EnterpriseLibrary.NewRelic.Configuration
{
    public interface INewRelicConfiguration
    {
        string Name { get; }
        string NewRelicInsertKey { get; set; }
        string OptionalHttpsEndpoint { get; set; }
        string OptionalAttributes { get; set; }
    }
}
