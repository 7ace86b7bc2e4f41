namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static class StringFormatExtensions
    {
        /// <summary>
        /// The text with its {0}, {1}, ... placeholders filled, as string.Format does.
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
