using PelneRex.Resonance.QueryGenerator;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    /// <summary>
    /// The reserved column names of offers and of the core, under the names the Marigold files use
    /// for them; the values are the channel's CommonNames.
    /// </summary>
    public static class ReservedWordsForOffers
    {
        public const string ChannelExecutionID = CommonNames.ChannelExecutionID;
    }

    /// <inheritdoc cref="ReservedWordsForOffers"/>
    public static class ReservedWordsCore
    {
        public const string OutputName = CommonNames.OutputName;

        public const string RPContactID = CommonNames.RPContactID;
    }

    /// <summary>
    /// Names the Marigold files use from another version of the shared libraries, handed on to this
    /// version's members.
    /// </summary>
    internal static class MarigoldVersionNames
    {
        /// <summary>The name without the characters a database object name may not hold.</summary>
        public static string RemoveIllegalCharacters(this string name) => QueryGeneratorHelper.RemoveIllegalCharacters(name);

        /// <summary>As RemoveIllegalCharacters, keeping spaces.</summary>
        public static string RemoveIllegalCharactersExSpace(this string name) => QueryGeneratorHelper.RemoveIllegalCharactersExSpace(name);
    }
}
