using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;

namespace PelneRex.Plugins.Exceptions
{
    #pragma warning disable 1591 // disable warnings for undocumented code in this file

    /// <summary>
    ///     <para>This is the exception for reporting problems for AWS issues.  It is the fastest way to get a localized, user presentable and friendly error message.</para>
    /// </summary>
    public class AWSUserException : UserException
    {
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSUserException()
        {
            // Same four-value stamping as the other plugin exceptions. Here the file name is AWS,
            // which must match both the UserExceptions.AWS resource class used by the factories
            // and the file name repeated in each ExceptionDisplay attribute.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // This generic code is shared by every AWSUserException not produced by a named
            // factory, so it cannot distinguish folder, region or other failures. The named
            // factories set their own eight-character codes instead.
            this.ExceptionCode = "Plugins-AWS-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSUserException(string message) : base(message)
        {
            // Constructed this way, the message is used verbatim and ResourceKey stays
            // DynamicMessage; no localized lookup happens for it.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-AWS-0000000";
        }
        /// <summary>
        ///     Create a new UserException. Recommended to use static methods instead, as they support outer exceptions.
        /// </summary>
        public AWSUserException(string message, Exception inner) : base(message, inner)
        {   
            // Keeps the caller's exception as InnerException; codes and resource names are
            // identical to the other constructors.
            this.ResourceFileName = "AWS";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // SelectedFolderWithNameWasCreatedUsingOtherRegion formats two arguments, folder then
            // region, into both the localized and invariant messages. Swapping the argument order
            // at a call site would swap them in both strings.
            this.ExceptionCode = "Plugins-AWS-0000000";
        }

        /// <summary>
        /// Build a user exception, allowing you to support a custom message.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-0000000", "0000000", "Plugins", "AWS", "WithMessage", "AWSUserException")]
        public static AWSUserException WithMessage(string message) { return new AWSUserException(message).AddMetadata(); }
        /// <summary>
        /// Build a user exception, allowing you to support a custom message, with a reference to the outer exception.
        /// </summary>
        public static AWSUserException WithMessage(string message, Exception exception) { return new AWSUserException(message, exception).AddMetadata(); }
        /// <summary>
        /// A folder with the name '{0}' already exists.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-575B5F15", "575B5F15", "Plugins", "AWS", "FolderWithNameAlreadyExists", "AWSUserException")]
        public static AWSUserException FolderWithNameAlreadyExists(object arg0) { var result = new AWSUserException(string.Format(UserExceptions.AWS.FolderWithNameAlreadyExists, arg0)) { ExceptionCode = "Plugins-AWS-575B5F15", ResourceKey = "FolderWithNameAlreadyExists", ResourceFileName = "AWS", ResourceGroupName = "Plugins" }; if (!UserExceptions.AWS.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.AWS.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }

        /// <summary>
        /// Only empty folders can be deleted.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-CD4167BA", "CD4167BA", "Plugins", "AWS", "OnlyEmptyFoldersCanBeDeleted", "AWSUserException")]
        public static AWSUserException OnlyEmptyFoldersCanBeDeleted() { var result = new AWSUserException(UserExceptions.AWS.OnlyEmptyFoldersCanBeDeleted) { ExceptionCode = "Plugins-AWS-CD4167BA", ResourceKey = "OnlyEmptyFoldersCanBeDeleted", ResourceFileName = "AWS", ResourceGroupName = "Plugins" }; if (!UserExceptions.AWS.Culture.IsInvariantUICulture()) { result.InvariantMessage = UserExceptions.AWS.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture); }; return result.AddMetadata(); }

        /// <summary>
        /// The selected folder '{0}' was created using the region '{1}', but the project is configured to use this region.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-ED20D735", "ED20D735", "Plugins", "AWS", "SelectedFolderWithNameWasCreatedUsingOtherRegion", "AWSUserException")]
        public static AWSUserException SelectedFolderWithNameWasCreatedUsingOtherRegion(object arg0, object arg1) { var result = new AWSUserException(string.Format(UserExceptions.AWS.SelectedFolderWithNameWasCreatedUsingOtherRegion, arg0, arg1)) { ExceptionCode = "Plugins-AWS-ED20D735", ResourceKey = "SelectedFolderWithNameWasCreatedUsingOtherRegion", ResourceFileName = "AWS", ResourceGroupName = "Plugins" }; if (!UserExceptions.AWS.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.AWS.ResourceManager.GetString("SelectedFolderWithNameWasCreatedUsingOtherRegion", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1); }; return result.AddMetadata(); }

        /// <summary>
        /// The selected folder '{0}' was created using a different region (than the project is configured to use), and will work only with that region.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-6A74FF23", "6A74FF23", "Plugins", "AWS", "TheSelectedFolderWithNameWasCreatedFromAnotherRegion", "AWSUserException")]
        public static AWSUserException TheSelectedFolderWithNameWasCreatedFromAnotherRegion(object arg0) { var result = new AWSUserException(string.Format(UserExceptions.AWS.TheSelectedFolderWithNameWasCreatedFromAnotherRegion, arg0)) { ExceptionCode = "Plugins-AWS-6A74FF23", ResourceKey = "TheSelectedFolderWithNameWasCreatedFromAnotherRegion", ResourceFileName = "AWS", ResourceGroupName = "Plugins" }; if (!UserExceptions.AWS.Culture.IsInvariantUICulture()) { result.InvariantMessage = string.Format(UserExceptions.AWS.ResourceManager.GetString("TheSelectedFolderWithNameWasCreatedFromAnotherRegion", System.Globalization.CultureInfo.InvariantCulture), arg0); }; return result.AddMetadata(); }
    }
}
