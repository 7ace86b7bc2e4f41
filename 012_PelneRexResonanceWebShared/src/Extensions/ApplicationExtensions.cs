/*
 * Builds a readable version string from the running assembly's file version, and returns an empty
 * string if anything fails.
 */
using System;
using System.Reflection;

namespace PelneRex.Resonance.Web.Shared.Extensions
{
    public static class ApplicationExtensions
    {
        public static string GetApplicationServerVersion()
        {
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                if (assembly == null) return string.Empty;
                // If the file-version attribute is missing, Version.Parse gets null and throws,
                // and the catch below turns that into an empty result.
                var version = Version.Parse(assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version);
                return version.Revision != 0
                    ? $"{version.Major}.{version.Minor} (Build {version.Build} rev {version.Revision})"
                    : $"{version.Major}.{version.Minor} (Build {version.Build})";
            }
            catch { /* Ignored */ }
            return string.Empty;
        }
    }
}
