/*
 * Builds generic-web-adapter plugin exceptions tagged with group "Plugins", resource file
 * "GenericWebAdapter", a resource key and a code. The three constructors set the DynamicMessage
 * key and the zero code, which both WithMessage overloads keep for free-text messages.
 * FailedToCreateANewGenericWebAdapterObject instead wraps the caught exception, takes its message
 * from PelneRexExceptions.GenericWebAdapter and swaps in its own key and code. Both paths finish
 * by returning whatever AddMetadata yields.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    public class GenericWebAdapterPelneRexException : PelneRexException
    {
        public GenericWebAdapterPelneRexException()
        {
            ResourceFileName = "GenericWebAdapter";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GenericWebAdapter-0000000";
        }

        public GenericWebAdapterPelneRexException(String message)
            : base(message)
        {
            ResourceFileName = "GenericWebAdapter";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GenericWebAdapter-0000000";
        }

        public GenericWebAdapterPelneRexException(String message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "GenericWebAdapter";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-GenericWebAdapter-0000000";
        }

        [ExceptionDisplay("Plugins-GenericWebAdapter-0000000", "0000000", "Plugins", "GenericWebAdapter", nameof(WithMessage), "GenericWebAdapterPelneRexException")]
        public static GenericWebAdapterPelneRexException WithMessage(string message)
        {
            var ex = new GenericWebAdapterPelneRexException(message);

            return ex.AddMetadata();
        }

        /// <summary>
        /// Wraps a caller-supplied inner exception in free text. The code stays at the constructor
        /// default "Plugins-GenericWebAdapter-0000000".
        /// </summary>
        public static GenericWebAdapterPelneRexException WithMessage(string message, Exception exception)
        {
            var ex = new GenericWebAdapterPelneRexException(message, exception);

            return ex.AddMetadata();
        }

        /// <summary>
        /// An error message indicating that a new generic web adapter object cannot be created.
        /// </summary>
        [ExceptionDisplay("Plugins-GenericWebAdapter-DD1A5908", "DD1A5908", "Plugins", "GenericWebAdapter", "FailedToCreateANewGenericWebAdapterObject", "GenericWebAdapterPelneRexException")]
        public static GenericWebAdapterPelneRexException FailedToCreateANewGenericWebAdapterObject(Exception exception)
        {
            var localized_message = PelneRexExceptions.GenericWebAdapter.FailedToCreateANewGenericWebAdapterObject;

            // The key set here equals the name of the resource property read on the line above, so
            // the stored key and the message it came from stay in step.
            var exceptionToReturn = new GenericWebAdapterPelneRexException(localized_message, exception)
            {
                ExceptionCode = "Plugins-GenericWebAdapter-DD1A5908",
                ResourceKey = "FailedToCreateANewGenericWebAdapterObject",
                ResourceFileName = "GenericWebAdapter",
                ResourceGroupName = "Plugins"
            };
            // When the resource culture is not invariant, the same key is looked up again with
            // CultureInfo.InvariantCulture. InvariantMessage then holds the neutral-language text
            // next to the localized Message.
            if (!PelneRexExceptions.GenericWebAdapter.Culture.IsInvariantUICulture())
            {
                exceptionToReturn.InvariantMessage = PelneRexExceptions.GenericWebAdapter.ResourceManager.GetString("FailedToCreateANewGenericWebAdapterObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exceptionToReturn.AddMetadata();
        }
    }
}
