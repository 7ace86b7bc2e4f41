using System;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions.Globalization.UserExceptions
{
    /// <summary>
    /// Typed access to the Gantt resource strings, read in the culture held by Culture.
    /// </summary>
    public static class Gantt
    {
        /// <summary>
        /// Created lazily on first access. The base name must equal the embedded resource's full
        /// name, or each property below returns null despite the null-forgiving operator.
        /// </summary>
        private static Lazy<ResourceManager> _resourceManager = new Lazy<ResourceManager>(() => new ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.Gantt", typeof(Gantt).Assembly));
        public static ResourceManager ResourceManager => _resourceManager.Value;

        /// <summary>
        /// Null means lookups use the calling thread's current UI culture.
        /// </summary>
        public static CultureInfo? Culture { get; set; } = null;

        /// <summary>
        /// Failed to bring plan into vertical view.
        ///
        /// (Code: B895E2F0)
        /// </summary>
        public static string FailedToBringPlanIntoVerticalView => ResourceManager.GetString("FailedToBringPlanIntoVerticalView", Culture)!;
        
        /// <summary>
        /// Failed to select plan provided in treeview.
        ///
        /// (Code: EDA757FC)
        /// </summary>
        public static string FailedToSelectPlanProvidedInTreeview => ResourceManager.GetString("FailedToSelectPlanProvidedInTreeview", Culture)!;

    }
}
