using System;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions.Globalization.UserExceptions
{
    /// <summary>
    /// Typed access to the FileApproval resource strings, read in the culture held by Culture.
    /// </summary>
    public static class FileApproval
    {
        /// <summary>
        /// Built on first use, so the resource lookup costs nothing until a message is needed. The
        /// base name must match the embedded resource's full name or every lookup fails.
        /// </summary>
        private static Lazy<ResourceManager> _resourceManager = new Lazy<ResourceManager>(() => new ResourceManager("PelneRex.Client.Exceptions.Globalization.UserExceptions.FileApproval", typeof(FileApproval).Assembly));
        public static ResourceManager ResourceManager => _resourceManager.Value;

        /// <summary>
        /// Null makes each lookup use the current UI culture of the calling thread.
        /// </summary>
        public static CultureInfo? Culture { get; set; } = null;

        /// <summary>
        /// Failed to manage approval for file.
        ///
        /// (Code: 52C25BDF)
        /// </summary>
        public static string FailedToManageApprovalForFile => ResourceManager.GetString("FailedToManageApprovalForFile", Culture)!;
        
        /// <summary>
        /// Failed to update approver configuration panel.
        ///
        /// (Code: 87CC228A)
        /// </summary>
        public static string FailedToUpdateApproverConfigurationPanel => ResourceManager.GetString("FailedToUpdateApproverConfigurationPanel", Culture)!;
        
        /// <summary>
        /// No file was provided to manage approval.
        ///
        /// (Code: 1457B11A)
        /// </summary>
        public static string NoFileWasProvidedToManageApproval => ResourceManager.GetString("NoFileWasProvidedToManageApproval", Culture)!;

    }
}
