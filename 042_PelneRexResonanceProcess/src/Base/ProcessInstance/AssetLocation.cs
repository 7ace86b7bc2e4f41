/*
 * Enumerates four places an asset can be stored, including two SFTP kinds.
 */
namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    public enum AssetLocation
    {
        ResonanceServer,
        NuvemSecureFTP,
        OtherSecureFTP,
        ExternalContentLocation
    }
}
