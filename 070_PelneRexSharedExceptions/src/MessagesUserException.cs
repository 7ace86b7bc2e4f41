/*
 * Builds user-facing exceptions tied to the Messages resource file in the Shared group, each
 * carrying an exception code, resource coordinates and a localized message. The constructors set
 * generic defaults: the key DynamicMessage and a code ending in 0000000. Each named factory then
 * replaces the key and code with its own, reads its text from the Messages resource class, adds an
 * invariant-culture copy when the resource culture is not invariant, and returns what AddMetadata
 * gives back. The factories only build and return instances, and callers throw them.
 */
using System;
using System.Text;
using System.Resources;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Shared.Exceptions
{
    public class MessagesUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same four defaults after the base constructor runs, so an
        /// instance created directly reports the generic DynamicMessage key and code until
        /// something overrides them.
        /// </summary>
        public MessagesUserException() : base()
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        public MessagesUserException(String message) : base(message)
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        public MessagesUserException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Messages";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-Messages-0000000";
        }

        /// <summary>
        /// The first attribute argument is the full code, made by joining the group, the file and
        /// the second argument with hyphens: Shared + Messages + 0000000 gives
        /// Shared-Messages-0000000.
        /// </summary>
        [ExceptionDisplay("Shared-Messages-0000000", "0000000", "Shared", "Messages", "WithMessage", "MessagesUserException")]
        public static MessagesUserException WithMessage(string message)
        {
            return new MessagesUserException(message).AddMetadata<MessagesUserException>();
        }

        /// <summary>
        /// Keeps the default code and key and chains the given exception as the inner exception.
        /// </summary>
        public static MessagesUserException WithMessage(string message, Exception exception)
        {
            return new MessagesUserException(message, exception).AddMetadata<MessagesUserException>();
        }

        [ExceptionDisplay("Shared-Messages-E1A95B1F", "E1A95B1F", "Shared", "Messages", "CurrentVersionOfMessageListHasNotBeenApproved", "MessagesUserException")]
        public static MessagesUserException CurrentVersionOfMessageListHasNotBeenApproved()
        {
            String defaultMessage = Messages.CurrentVersionOfMessageListHasNotBeenApproved;
            // The object initializer runs after the constructor, so its ExceptionCode and
            // ResourceKey replace the DynamicMessage defaults the constructor just set; without it
            // this message would be reported under the generic code.
            var exceptionInstance = new MessagesUserException(defaultMessage) { ExceptionCode = "Shared-Messages-E1A95B1F", ResourceKey = @"CurrentVersionOfMessageListHasNotBeenApproved", ResourceFileName = "Messages", ResourceGroupName = "Shared" };

            // InvariantMessage is filled only when the resource culture is not the invariant UI
            // culture; otherwise it is left as constructed.
            if (!Messages.Culture.IsInvariantUICulture())
            {
                // GetString with the invariant culture argument uses that culture, not
                // Messages.Culture.
                exceptionInstance.InvariantMessage = Messages.ResourceManager.GetString("CurrentVersionOfMessageListHasNotBeenApproved", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MessagesUserException>();
        }
        
        
        [ExceptionDisplay("Shared-Messages-BF2E1532", "BF2E1532", "Shared", "Messages", "NoDefaultDynamicContentFolderHasBeenConfigured", "MessagesUserException")]
        public static MessagesUserException NoDefaultDynamicContentFolderHasBeenConfigured()
        {
            String defaultMessage = Messages.NoDefaultDynamicContentFolderHasBeenConfigured;
            var exceptionInstance = new MessagesUserException(defaultMessage) { ExceptionCode = "Shared-Messages-BF2E1532", ResourceKey = @"NoDefaultDynamicContentFolderHasBeenConfigured", ResourceFileName = "Messages", ResourceGroupName = "Shared" };

            if (!Messages.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = Messages.ResourceManager.GetString("NoDefaultDynamicContentFolderHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            
            return exceptionInstance.AddMetadata<MessagesUserException>();
        }
        
        
        
        
        [ExceptionDisplay("Shared-Messages-39C42B44", "39C42B44", "Shared", "Messages", "OfferHasNotBeenApproved", "MessagesUserException")]
        public static MessagesUserException OfferHasNotBeenApproved(object arg0)
        {
            // String.Format puts arg0 in place of the {0} placeholder in the localized template
            // (arg0 = 42 turns {0} into 42). The same arg0 is formatted into the invariant
            // template below, so both texts name the same value; a null template from GetString
            // would make String.Format throw ArgumentNullException.
            String defaultMessage = String.Format(Messages.OfferHasNotBeenApproved, arg0);
            var exceptionInstance = new MessagesUserException(defaultMessage) { ExceptionCode = "Shared-Messages-39C42B44", ResourceKey = @"OfferHasNotBeenApproved", ResourceFileName = "Messages", ResourceGroupName = "Shared" };

            if (!Messages.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = String.Format(Messages.ResourceManager.GetString("OfferHasNotBeenApproved", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            
            return exceptionInstance.AddMetadata<MessagesUserException>();
        }
    }
}
