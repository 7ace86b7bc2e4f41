/*
 * Builds AWS exceptions. Three constructors stamp the default identity: file AWS, group Plugins,
 * key DynamicMessage and code Plugins-AWS-0000000. WithMessage passes caller text through
 * unchanged. The named factories each take their text from Globalization.UserExceptions.AWS,
 * formatting zero, one or two arguments into it. They then replace the default code and key with
 * entry-specific values. If the resource culture is not invariant, they also store the
 * invariant-culture rendering. Every factory returns the instance after AddMetadata, so callers
 * receive it ready to throw.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class AWSUserException : UserException
    {
        /// <summary>
        /// The resource file name and group set here are set again, with the same values, by the
        /// named factories below.
        /// </summary>
        public AWSUserException()
        {
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }
        
        public AWSUserException(string message) : base (message)
        {
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }

        public AWSUserException(string message, Exception inner) : base (message, inner)
        {
            ResourceFileName = "AWS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AWS-0000000";
        }
        
        /// <summary>
        /// The attribute's fifth argument is the method name, WithMessage, while the ResourceKey
        /// the constructor assigns stays DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-0000000", "0000000", "Plugins", "AWS", "WithMessage", "AWSUserException")]
        public static AWSUserException WithMessage(string message)
        {
            return (new AWSUserException(message)).AddMetadata();
        }

        public static AWSUserException WithMessage(string message, System.Exception exception)
        {
            return (new AWSUserException(message, exception)).AddMetadata();
        }

        /// <summary>
        /// arg0 is substituted into {0} of the FolderWithNameAlreadyExists template. For example,
        /// arg0 = "reports" yields the template text with "reports" in place of {0}.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-575B5F15", "575B5F15", "Plugins", "AWS", "FolderWithNameAlreadyExists", "AWSUserException")]
        public static AWSUserException FolderWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(Globalization.UserExceptions.AWS.FolderWithNameAlreadyExists, arg0);
            var exception = new AWSUserException(message);
            // The code must stay identical to the first argument of the attribute above:
            // "Plugins-AWS-575B5F15" is group, file and the suffix 575B5F15 joined by dashes.
            exception.ExceptionCode = "Plugins-AWS-575B5F15";
            exception.ResourceKey = "FolderWithNameAlreadyExists";
            exception.ResourceFileName = "AWS";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture reads the invariant text,
                // so the copy differs from the message.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.AWS.ResourceManager.GetString("FolderWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no arguments, so both the localized and the invariant text are used as read,
        /// without string.Format.
        /// </summary>
        [ExceptionDisplay("Plugins-AWS-CD4167BA", "CD4167BA", "Plugins", "AWS", "OnlyEmptyFoldersCanBeDeleted", "AWSUserException")]
        public static AWSUserException OnlyEmptyFoldersCanBeDeleted()
        {
            var message = Globalization.UserExceptions.AWS.OnlyEmptyFoldersCanBeDeleted;
            var exception = new AWSUserException(message);
            exception.ExceptionCode = "Plugins-AWS-CD4167BA";
            exception.ResourceKey = "OnlyEmptyFoldersCanBeDeleted";
            exception.ResourceFileName = "AWS";
            exception.ResourceGroupName = "Plugins";
            // The invariant copy is fetched only for a non-invariant culture. Otherwise the
            // localized text already is the invariant text.
            if (!Globalization.UserExceptions.AWS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.UserExceptions.AWS.ResourceManager.GetString("OnlyEmptyFoldersCanBeDeleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        [ExceptionDisplay("Plugins-AWS-ED20D735", "ED20D735", "Plugins", "AWS", "SelectedFolderWithNameWasCreatedUsingOtherRegion", "AWSUserException")]
        public static AWSUserException SelectedFolderWithNameWasCreatedUsingOtherRegion(object arg0, object arg1)
        {
            // Two arguments fill {0} and {1} in that order. Swapping them swaps where each appears
            // in the message. If the template referenced {2}, string.Format would throw
            // FormatException.
            var message = string.Format(Globalization.UserExceptions.AWS.SelectedFolderWithNameWasCreatedUsingOtherRegion, arg0, arg1);
            var exception = new AWSUserException(message);
            exception.ExceptionCode = "Plugins-AWS-ED20D735";
            exception.ResourceKey = "SelectedFolderWithNameWasCreatedUsingOtherRegion";
            exception.ResourceFileName = "AWS";
            exception.ResourceGroupName = "Plugins";
            if (!Globalization.UserExceptions.AWS.Culture.IsInvariantUICulture())
            {
                // The invariant template gets arg0 and arg1 in the same positions as the localized
                // one.
                exception.InvariantMessage = string.Format(Globalization.UserExceptions.AWS.ResourceManager.GetString("SelectedFolderWithNameWasCreatedUsingOtherRegion", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
    }
}
