using System;
using PelneRex.Client.Globalization;


namespace PelneRex.Resonance.Client.Properties
{
    /// <summary>
    /// This class allows our visual studio localization table to process these libraries.
    /// </summary>
    class _LocalizationHack
    {
        /// <summary>
        /// The typeof fields refer to each resource class, so the localization table also processes
        /// these libraries. The fields are never read.
        /// </summary>
        private readonly Type _coreType = typeof(PelneRex.Shared.Globalization.Shared);
        private readonly Type _pluginsType = typeof(PelneRex.Plugins.Globalization.Shared);
        private readonly Type _sharedType = typeof(PelneRex.Client.Globalization.Shared);
    }
}
