using System.Globalization;

namespace PelneRex.Shared.Funk;

public static class StringExtensions
{
    /// <summary>
    /// Fills the format's placeholders with the arguments, as string.Format does.
    /// </summary>
    public static string With(this string format, params object[] args)
    {
        return string.Format(CultureInfo.CurrentCulture, format, args);
    }
}
