using System.Reflection;

namespace PelneRex.Shared
{
    /// <summary>
    /// Reads the version attributes of the assemblies.
    /// </summary>
    public static class AssemblyMetadataHelper
    {
        /// <summary>
        /// The file version of the assembly, or its assembly version when it carries none.
        /// </summary>
        public static string GetAssemblyFileVersion(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version
                ?? assembly.GetName().Version?.ToString();
        }

        /// <summary>
        /// "major.minor" of this (the shared) assembly's version.
        /// </summary>
        public static string GetAssemblyMajorAndMinorVersion()
        {
            var version = typeof(AssemblyMetadataHelper).Assembly.GetName().Version;
            return $"{version.Major}.{version.Minor}";
        }

        /// <summary>
        /// The build date the build server stamped on the running program (an assembly metadata entry
        /// "VSTSBuildDate"), or null when it carries none.
        /// </summary>
        public static string GetVSTSBuildDate()
        {
            var assembly = Assembly.GetEntryAssembly() ?? typeof(AssemblyMetadataHelper).Assembly;
            foreach (var metadata in assembly.GetCustomAttributes<AssemblyMetadataAttribute>())
            {
                if (metadata.Key == "VSTSBuildDate")
                {
                    return metadata.Value;
                }
            }
            return null;
        }
    }
}
