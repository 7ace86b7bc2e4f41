namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Zero, the default, is UseExportTemplate.
    /// </summary>
    public enum eExtractMethod
    {
        /// <summary>
        /// Do the export using whatever channel is normally associated with the merge list,
        /// e.g. S2S email will use the Web Service Adaptor, otherwise we are dealing with
        /// a server-to-server adaptor.
        /// </summary>
        UseExportTemplate = 0,

        /// <summary>
        /// Use channel specific export functionality.
        /// </summary>
        UseDataExtractChannel = 1
    }
}
