namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// Where an instance asset is stored.
    /// </summary>
    public enum AssetLocation
    {
        ResonanceServer,
        NuvemSecureFTP,
        OtherSecureFTP,
        ExternalContentLocation,
        /// <summary>Values that the first commit's files name (one set equal to another is that file's word for the same value).</summary>
        Ftp
    }
}
