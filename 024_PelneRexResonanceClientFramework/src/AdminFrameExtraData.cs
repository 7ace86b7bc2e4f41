namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Only groups two settable references; it has no logic and does not check either value.
    /// </summary>
    internal class AdminFrameExtraData
    {
        /// <summary>
        /// This property has an interface type, so it stays null until a caller assigns it.
        /// </summary>
        public PelneRex.Shared.Serialization.ISerializationCollection SourceCollection { get; set; }

        public PelneRex.Resonance.ClientFramework.Administration.AdminTreeViewItem ParentTreeViewItem { get; set; }
    }
}
