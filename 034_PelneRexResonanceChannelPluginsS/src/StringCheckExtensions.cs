namespace PelneRex.Resonance.ChannelPlugins.SendGrid
{
    /// <summary>
    /// string.IsNullOrEmpty / IsNullOrWhiteSpace as extensions on the value (a null value answers true).
    /// </summary>
    internal static class StringCheckExtensions
    {
        public static bool IsNullOrEmpty(this string? value) => string.IsNullOrEmpty(value);

        public static bool IsNullOrWhiteSpace(this string? value) => string.IsNullOrWhiteSpace(value);
    }
}
