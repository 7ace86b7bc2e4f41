/*
 * Version text the MSK signer puts in its user-agent constant.
 */
namespace PelneRex.Resonance.KafkaQueueAccess;

public static class SignerVersion
{
    public const string CurrentVersion = "1.0.0";

}
