/*
 * Redis cache address setting, defaulting to the loopback address 127.0.0.1.
 */
namespace PelneRex.Shared.Configuration.QueueService;

public record RedisCacheSettings
{
    public string IPAddress { get; set; } = "127.0.0.1";
}
