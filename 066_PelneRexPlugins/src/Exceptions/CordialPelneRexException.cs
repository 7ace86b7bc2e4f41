using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// CordialPelneRexException class, derived from PelneRexException
    /// </summary>
    public class CordialPelneRexException : PelneRexException
    {
        /// <summary>
        ///     Default constructor with 0 parameters
        /// </summary>
        public CordialPelneRexException() : base()
        {
            // Generic defaults for this plug-in; every constructor sets the same four values so
            // any construction path yields a valid code.
            ResourceFileName = "Cordial";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cordial-0000000";
        }

        /// <summary>
        ///     Default constructor with message as a parameter
        /// </summary>
        /// <param name="message"></param>
        public CordialPelneRexException(string message) : base(message)
        {
            // Free text passed by the caller; no resource key applies, hence DynamicMessage.
            ResourceFileName = "Cordial";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cordial-0000000";
        }

        /// <summary>
        ///     Default constructor with message and inner exception as parameters
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public CordialPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Same generic values, with the inner exception preserved by the base constructor.
            ResourceFileName = "Cordial";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Cordial-0000000";
        }

        #region Methods

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Cordial-0000000", "0000000", "Plugins", "Cordial", "WithMessage", "CordialPelneRexException")]
        public static CordialPelneRexException WithMessage(string message)
        {
            // Only this overload carries the 0000000 display attribute.
            return new CordialPelneRexException(message)
                        .AddMetadata();
        }

        /// <summary>
        /// WithMessage - default static method WithMessage
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static CordialPelneRexException WithMessage(string message, Exception exception)
        {
            // Wraps an inner exception; AddMetadata runs after construction.
            return new CordialPelneRexException(message, exception)
                        .AddMetadata();
        }

        /// <summary>
        ///     This method will be called NoMailMergeHasBeenGeneratedSendingWillBeTerminated
        ///     Message = No Mail Merge has been generated, sending will be terminated
        ///     Message Id = 8AB2D769
        /// </summary>
        /// <returns></returns>
        [ExceptionDisplayAttribute("Plugins-Cordial-8AB2D769", "8AB2D769", "Plugins", "Cordial", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "CordialPelneRexException")]
        public static CordialPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // Localized text for the current resource culture; code, key and file must agree with
            // the attribute on this method.
            string localMessage = PelneRexExceptions.Cordial.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            CordialPelneRexException newException = new CordialPelneRexException(localMessage)
            {
                ExceptionCode = "Plugins-Cordial-8AB2D769",
                ResourceKey   = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Cordial",
                ResourceGroupName = "Plugins"
            };
            // The untranslated copy is added only when the UI culture is not invariant.
            if (!PelneRexExceptions.Cordial.Culture.IsInvariantUICulture())
            {
                // Uses the same key as ResourceKey so both messages describe one entry.
                newException.InvariantMessage = PelneRexExceptions.Cordial.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Metadata is attached last.
            return newException.AddMetadata();
        }

        #endregion
    }
}
