using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic
{
    /// <summary>
    /// Names the Acoustic helper uses from another version of the shared libraries, handed on to this version's
    /// members.
    /// </summary>
    internal static class AcousticVersionNames
    {
        extension(ColumnDataType)
        {
            /// <summary>A text column of a given length: this version's String.</summary>
            public static ColumnDataType VariableLengthString => ColumnDataType.String;
        }

        /// <summary>The name without the characters a database object name may not hold.</summary>
        public static string RemoveIllegalCharacters(this string name) => QueryGeneratorHelper.RemoveIllegalCharacters(name);
    }
}
