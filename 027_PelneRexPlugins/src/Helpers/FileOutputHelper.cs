/*
 * Resolves the directory for file output: the path passed in, or else the cluster FileOutput
 * directory from app settings, optionally joined with a suffix. GetFileOutputDirectory reads a
 * "FileOutputDirectory" setting for the given connection and feeds it through the same fallback.
 */
using PelneRex.Shared;
using PelneRex.Shared.Configuration;

namespace PelneRex.Plugins.Helpers
{
    public static class FileOutputHelper
    {
        public static string GetDefaultFileOutDirectoryPath(string? baseDirectoryPath, string suffix = "")
        {
            string? directory = baseDirectoryPath;
            if (string.IsNullOrWhiteSpace(directory))
            {
                directory = AppSettingsConfig.ClusterConfiguration?.FileOutput?.Directory;
            }

            // The result is an empty string when neither source gives a path, so callers must
            // handle having no directory.
            if (string.IsNullOrWhiteSpace(directory))
            {
                return string.Empty;
            }

            string path = directory;
            if (!string.IsNullOrWhiteSpace(suffix))
            {
                path = Path.Combine(directory, suffix);
            }

            return path;
        }

        public static string GetFileOutputDirectory(string? opsConnectionString)
        {
            try
            {
                object? outputDirectory = ConfigurationHelper.GetValue(opsConnectionString, "FileOutputDirectory", true)
                    ?.Value;

               return GetDefaultFileOutDirectoryPath(outputDirectory?.ToString());
            }
            catch (Exception exc)
            {
                // Lookup failures are logged and then rethrown to the caller.
                LoggerHelper.HandleException(exc, "Business Error");

                throw;
            }
        }
    }
}
