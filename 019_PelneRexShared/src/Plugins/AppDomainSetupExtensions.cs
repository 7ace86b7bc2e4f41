using System;

namespace PelneRex.Shared.Plugins;

/// <summary>
/// .NET has no private bin path: an application domain's PrivateBinPath reads as null, and
/// assemblies resolve from the application base.
/// </summary>
internal static class AppDomainSetupExtensions
{
    extension(AppDomainSetup setup)
    {
        public string? PrivateBinPath => null;
    }
}
