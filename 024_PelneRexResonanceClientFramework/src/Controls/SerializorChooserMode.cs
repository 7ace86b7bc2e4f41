namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Which serializors a SerializorChooser offers: static ones, dynamic ones, or both.
    /// </summary>
    public enum SerializorChooserMode
    {
        StaticOnly,
        DynamicOnly,
        StaticOrDynamic,
    }
}
