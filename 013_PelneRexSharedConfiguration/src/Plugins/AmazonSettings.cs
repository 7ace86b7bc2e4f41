/*
 * Amazon plugin options; the SQS visibility timeout defaults to 300, and sandbox mode is off.
 */
namespace PelneRex.Shared.Configuration.Plugins;

public record AmazonSettings
{
    public int SQSDefaultVisibilityTimeout { get; init; } = 300;

    public bool PinpointSandboxMode { get; init; }
}
