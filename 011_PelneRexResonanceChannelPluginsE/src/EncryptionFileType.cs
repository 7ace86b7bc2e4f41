/*
 * Encryption formats for exported files, stored as explicit values 0 and 1.
 */
namespace PelneRex.Resonance.ChannelPlugins.ExactTarget;

public enum EncryptionFileType
{
    Pgp = 0,
    Gpg = 1
}
