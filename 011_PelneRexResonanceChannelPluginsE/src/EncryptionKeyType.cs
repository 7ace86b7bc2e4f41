/*
 * Whether an encryption key file holds a public or private key.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

public enum EncryptionKeyType
{
    Public,
    Private
}
