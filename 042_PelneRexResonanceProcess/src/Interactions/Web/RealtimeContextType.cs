namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Defines the type of a realtime context
    /// </summary>
    public enum RealtimeContextType
    {
        /// <summary>
        /// A context is either a layout or a shape.
        /// </summary>
        Layout,
        Shape
    }
}
