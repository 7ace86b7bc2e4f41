/*
 * Builds Teradata user exceptions from free text or from the Teradata resource class. Constructors
 * set the Teradata file, the Plugins group, the DynamicMessage key and the zero code. The one
 * named factory overrides code and key, adds an invariant-culture message when the resource
 * culture is not invariant, and returns the result of AddMetadata for the caller to throw.
 */
using System;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using static PelneRex.Plugins.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Plugins.Exceptions
{
    public class TeradataUserException : UserException
    {
        /// <summary>
        /// The three constructors share identical defaults and differ only in the message and inner
        /// exception forwarded to UserException.
        /// </summary>
        public TeradataUserException()
        {
            ResourceFileName = "Teradata";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataUserException(string message) : base(message)
        {
            ResourceFileName = "Teradata";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Teradata-0000000";
        }

        public TeradataUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Teradata";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Teradata-0000000";
        }

        [Shared.ExceptionDisplay("Plugins-Teradata-0000000", "0000000", "Plugins", "Teradata", "WithMessage", "TeradataUserException")]
        public static TeradataUserException WithMessage(string message)
        {
            return new TeradataUserException(message).AddMetadata<TeradataUserException>();
        }

        /// <summary>
        /// Keeps exception as the inner exception. This overload has no ExceptionDisplay attribute.
        /// </summary>
        public static TeradataUserException WithMessage(string message, Exception exception)
        {
            return new TeradataUserException(message, exception).AddMetadata<TeradataUserException>();
        }

        [Shared.ExceptionDisplay("Plugins-Teradata-6DB5E31C", "6DB5E31C", "Plugins", "Teradata", "AttributeComparisonIsNotCurrentlySupported", "TeradataUserException")]
        public static TeradataUserException AttributeComparisonIsNotCurrentlySupported()
        {
            // The initializer runs after the constructor, so code 6DB5E31C and its key replace the
            // DynamicMessage defaults.
            var ex = new TeradataUserException(Teradata.AttributeComparisonIsNotCurrentlySupported)
            {
                ExceptionCode = "Plugins-Teradata-6DB5E31C",
                ResourceKey = "AttributeComparisonIsNotCurrentlySupported",
                ResourceFileName = "Teradata",
                ResourceGroupName = "Plugins"
            };
            // Only when the resource culture is not invariant is the key read a second time with
            // CultureInfo.InvariantCulture into InvariantMessage.
            if (!Shared.ExceptionExtensions.IsInvariantUICulture(Teradata.Culture))
            {
                ex.InvariantMessage = Teradata.ResourceManager.GetString("AttributeComparisonIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<TeradataUserException>();
        }
    }
}
