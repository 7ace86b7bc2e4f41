/*
 * Defines the user-facing exception for the SharePoint plugin group and the factories that create
 * it. The constructors set the resource file, group, DynamicMessage key and generic code.
 * WithMessage wraps free text under those defaults. The named factories fetch text from
 * UserExceptions.SharePoint, set their own code and key, and add an invariant-culture copy when
 * the UI culture is not invariant. AFolderWithTheNameAlreadyExists is the one factory here that
 * takes an argument and formats it into both the localized and the invariant text.
 */
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
namespace PelneRex.Plugins.Exceptions
{
    public class SharePointUserException : UserException {
        public SharePointUserException() {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }
        public SharePointUserException(string message)
            : base(message) {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }
        public SharePointUserException(string message, Exception inner)
            : base(message, inner) {
            ResourceFileName = "SharePoint";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-SharePoint-0000000";
        }
        [ExceptionDisplay("Plugins-SharePoint-0000000","0000000","Plugins","SharePoint","WithMessage","SharePointUserException")]
        public static SharePointUserException WithMessage(string message)
        {
            // The caller's text is kept verbatim under the generic code.
            return new SharePointUserException(message).AddMetadata<SharePointUserException>();
        }
        public static SharePointUserException WithMessage(string message, Exception exception)
        {
            return new SharePointUserException(message, exception).AddMetadata<SharePointUserException>();
        }
        [ExceptionDisplay("Plugins-SharePoint-207ECEF1","207ECEF1","Plugins","SharePoint","AFolderWithTheNameAlreadyExists","SharePointUserException")]
        public static SharePointUserException AFolderWithTheNameAlreadyExists(object arg0) {
            // The resource text is a format string that receives arg0. For example, a template
            // "Folder {0} exists" with arg0 "Reports" gives "Folder Reports exists". A null arg0
            // formats as an empty string, and a template with a placeholder index above 0 would
            // make string.Format throw FormatException.
            string localized = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.AFolderWithTheNameAlreadyExists, arg0);
            var user = new SharePointUserException(localized) { ExceptionCode = "Plugins-SharePoint-207ECEF1", ResourceKey = "AFolderWithTheNameAlreadyExists", ResourceFileName = "SharePoint", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages name
                // the same folder.
                user.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.ResourceManager.GetString("AFolderWithTheNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return user.AddMetadata<SharePointUserException>();
        }
        [ExceptionDisplay("Plugins-SharePoint-CD4167BA","CD4167BA","Plugins","SharePoint","OnlyEmptyFoldersCanBeDeleted","SharePointUserException")]
        public static SharePointUserException OnlyEmptyFoldersCanBeDeleted() {
            string localized = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.OnlyEmptyFoldersCanBeDeleted;
            // Takes no argument, so the resource text is used unformatted, and the specific code
            // and key replace the constructor defaults.
            var user = new SharePointUserException(localized) { ExceptionCode = "Plugins-SharePoint-CD4167BA", ResourceKey = "OnlyEmptyFoldersCanBeDeleted", ResourceFileName = "SharePoint", ResourceGroupName = "Plugins" };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.Culture.IsInvariantUICulture())
            {
                user.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.SharePoint.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }

            return user.AddMetadata<SharePointUserException>();
        }
    }
}
