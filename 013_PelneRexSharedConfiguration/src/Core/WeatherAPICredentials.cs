/*
 * Weather service access settings: an address string and an API key.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record WeatherAPICredentials
    {
        public string Address { get; set; }

        public string APIKey { get; set; }
    }
}
