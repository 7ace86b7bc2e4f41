using System.Globalization;

namespace PelneRex.Plugins.Globalization
{
    /// <summary>
    /// The culture in which the screens show and read numbers and dates: the culture of the
    /// calling (UI) thread, which the client sets when the user's culture is overridden.
    /// </summary>
    public static class GlobalizationManager
    {
        public static CultureInfo CultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }
    }
}
