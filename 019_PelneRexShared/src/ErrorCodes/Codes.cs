namespace PelneRex.Shared.ErrorCodes
{
    /// <summary>
    /// The error codes that the plugins log under (the category or policy of LoggerHelper's Log and HandleException).
    /// </summary>
    public static class Codes
    {
        /// <summary>A plugin's configuration keeps it from completing its work.</summary>
        public const string RP5415_PluginConfiguration = "RP5415_PluginConfiguration";

        /// <summary>A plugin failed while doing its work.</summary>
        public const string RP5402_PluginError = "RP5402_PluginError";
    }
}
