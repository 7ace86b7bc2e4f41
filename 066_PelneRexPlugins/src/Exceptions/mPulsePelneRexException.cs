/*
 * Defines the mPulse plugin's exception type and its factories, which build it from the
 * PelneRexExceptions.mPulse resources. Each named factory formats its localized text, adds an
 * invariant copy under a non-invariant culture, and overwrites the default code and key. It then
 * returns the object passed through AddMetadata. WithMessage keeps the free-text defaults.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The class name starts with a lowercase letter, and "mPulse" is used as written in the
    /// resource file name, the codes and the resource class.
    /// </summary>
    public class mPulsePelneRexException : PelneRexException
    {
        public mPulsePelneRexException()
            : base()
        {
            ResourceFileName = "mPulse";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-mPulse-0000000";
        }

        public mPulsePelneRexException(string message) : base(message)
        {
                ResourceFileName = "mPulse";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-mPulse-0000000";
        }

        public mPulsePelneRexException(string message, Exception inner) : base(message, inner)
        {
                ResourceFileName = "mPulse";
                ResourceGroupName = "Plugins";
                ResourceKey = "DynamicMessage";
                ExceptionCode = "Plugins-mPulse-0000000";
        }

        /// <summary>
        /// The attribute's code is the constructor default, since this path assigns no other code.
        /// </summary>
        [ExceptionDisplay("Plugins-mPulse-0000000", "0000000", "Plugins", "mPulse", "WithMessage", "mPulsePelneRexException")]
        public static mPulsePelneRexException WithMessage(string message)
        {
            return new mPulsePelneRexException(message)
                .AddMetadata<mPulsePelneRexException>();
        }

        public static mPulsePelneRexException WithMessage(string message, Exception exception)
        {
            return new mPulsePelneRexException(message, exception)
                .AddMetadata<mPulsePelneRexException>();
        }

        /// <summary>
        /// Takes no argument, so the resource text is used as is.
        /// </summary>
        [ExceptionDisplay("Plugins-mPulse-2836F9E5", "2836F9E5", "Plugins", "mPulse", "FailedToCreateANewMPulseChannelObject", "mPulsePelneRexException")]
        public static mPulsePelneRexException FailedToCreateANewMPulseChannelObject()
        {
            var message = PelneRexExceptions.mPulse.FailedToCreateANewMPulseChannelObject;
            var e = new mPulsePelneRexException(message);
            if(!PelneRexExceptions.mPulse.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.mPulse.ResourceManager.GetString("FailedToCreateANewMPulseChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            e.ExceptionCode = "Plugins-mPulse-2836F9E5";
            e.ResourceKey = "FailedToCreateANewMPulseChannelObject";
            e.ResourceFileName = "mPulse";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<mPulsePelneRexException>();
        }

        /// <summary>
        /// The one argument is inserted into the {0} placeholder of both the localized and the
        /// invariant templates.
        /// </summary>
        [ExceptionDisplay("Plugins-mPulse-EC211531", "EC211531", "Plugins", "mPulse", "RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory", "mPulsePelneRexException")]
        public static mPulsePelneRexException RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory(object arg0)
        {
            // Example: with arg0 = "inbox", string.Format replaces {0} with "inbox". A null arg0
            // becomes an empty string.
            var message = string.Format(PelneRexExceptions.mPulse.RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory, arg0);
            var e = new mPulsePelneRexException(message);
            if(!PelneRexExceptions.mPulse.Culture.IsInvariantUICulture())
            {
                // Both messages are formatted with the same arg0, so they name the same value.
                e.InvariantMessage = string.Format(PelneRexExceptions.mPulse.ResourceManager.GetString("RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Assigned after construction to replace the 0000000 code and DynamicMessage key set
            // by the constructor. AddMetadata then runs on the final values.
            e.ExceptionCode = "Plugins-mPulse-EC211531";
            e.ResourceKey = "RetryHasExceededMaximumNumberOfAttemptsFailedToLoadFilesFromDirectory";
            e.ResourceFileName = "mPulse";
            e.ResourceGroupName = "Plugins";
            return e.AddMetadata<mPulsePelneRexException>();
        }

    }

}
