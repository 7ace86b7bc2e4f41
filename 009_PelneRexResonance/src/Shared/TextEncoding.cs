namespace PelneRex.Resonance.Shared
{
    public enum TextEncoding
    {
        UTF8,
        Unicode,
        UTF7,
        UTF32,
        ASCII,
        BigEndianUnicode,
        /// <summary>
        /// CustomEncoding means an encoding chosen outside this enum.
        /// </summary>
        CustomEncoding,

        // Other names the callers use for the same encodings.
        UTF_8 = UTF8,
        Custom = CustomEncoding
    }
}
