using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Resources;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// An exception class for displaying errors and warnings related to the Client-XamlToHtmlParser error group.
    /// </summary>
    public class XamlToHtmlParserPelneRexException : PelneRexException
    {
        /// <summary>
        /// Constructs a new instance of <see cref="XamlToHtmlParserPelneRexException"/>.
        /// </summary>
        public XamlToHtmlParserPelneRexException()
        {
            // Parser errors share this group's defaults; each factory below replaces them with its
            // own code and key.
            ResourceFileName = "XamlToHtmlParser";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-XamlToHtmlParser-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="XamlToHtmlParserPelneRexException"/> with the specified message.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        public XamlToHtmlParserPelneRexException(string message) : base(message)
        {
            // The base receives the text unchanged; translation applies only to the factory
            // messages.
            ResourceFileName = "XamlToHtmlParser";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-XamlToHtmlParser-0000000";
        }

        /// <summary>
        /// Constructs a new instance of <see cref="XamlToHtmlParserPelneRexException"/> with the specified message and wrapping an existing exception.
        /// </summary>
        /// <param name="message">The exception message to show to the end user. Use caution when using this message as this exception is localized.</param>
        /// <param name="inner">An existing exception to wrap.</param>
        public XamlToHtmlParserPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // Defaults repeated here as well, since this constructor does not chain to another
            // one.
            ResourceFileName = "XamlToHtmlParser";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-XamlToHtmlParser-0000000";
        }

        /// <summary>
        /// Provides a dynamic error message to the end user.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-XamlToHtmlParser-0000000",
            "0000000",
            "Client",
            "XamlToHtmlParser",
            "WithMessage",
            "XamlToHtmlParserPelneRexException")]
        public static XamlToHtmlParserPelneRexException WithMessage(string message)
        {
            // The dynamic message ignores culture entirely, so InvariantMessage stays as the base
            // sets it.
            return new XamlToHtmlParserPelneRexException(
                message
        ).AddMetadata<XamlToHtmlParserPelneRexException>();
        }

        /// <summary>
        /// Provides a dynamic error message to the end user and wraps an existing exception.
        /// </summary>
        /// <param name="message">The message to show the end user.</param>
        /// <param name="exception">An existing exception to wrap.</param>
        public static XamlToHtmlParserPelneRexException WithMessage(string message, Exception exception)
        {
            // No ExceptionDisplay attribute here, unlike the one-argument overload.
            return new XamlToHtmlParserPelneRexException(
                message, exception
        ).AddMetadata<XamlToHtmlParserPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "Assertion failed: {condition}, We should never be able to reach this!"
        /// </summary>
        /// <param name="condition">This variable is provided to your exception in the Exception Documentator.</param>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-XamlToHtmlParser-EFE05780",
            "EFE05780",
            "Client",
            "XamlToHtmlParser",
            "AssertionError",
            "XamlToHtmlParserPelneRexException")]
        public static XamlToHtmlParserPelneRexException AssertionError(object condition)
        {
            // The condition object is formatted into the text; a null condition formats as an
            // empty string.
            var resource = string.Format(PelneRexExceptions.XamlToHtmlParser.AssertionError, condition);
            var exception = new XamlToHtmlParserPelneRexException(resource)
            {
                ExceptionCode = "Client-XamlToHtmlParser-EFE05780",
                ResourceKey = "AssertionError",
                ResourceFileName = "XamlToHtmlParser",
                ResourceGroupName = "Client"
            };
            // The English copy is made only when the UI culture is not invariant, as in every
            // other factory.
            if (!PelneRexExceptions.XamlToHtmlParser.Culture.IsInvariantUICulture())
            {
                // Both messages are formatted from the same condition so they report the same
                // check.
                exception.InvariantMessage = string.Format(PelneRexExceptions.XamlToHtmlParser.ResourceManager.GetString("AssertionError", System.Globalization.CultureInfo.InvariantCulture), condition);
            }
            return exception.AddMetadata<XamlToHtmlParserPelneRexException>();
        }

        /// <summary>
        /// This exception is used to show the following error in English: "GetNextCharacter() method called at the end of the stream!"
        /// </summary>
        [PelneRex.Shared.ExceptionDisplay(
            "Client-XamlToHtmlParser-EA1BED3B",
            "EA1BED3B",
            "Client",
            "XamlToHtmlParser",
            "GetnextcharacterMethodCalledAtEndOfStream",
            "XamlToHtmlParserPelneRexException")]
        public static XamlToHtmlParserPelneRexException GetnextcharacterMethodCalledAtEndOfStream()
        {
            // This factory takes no arguments and wraps no cause; the fixed text is the whole
            // message.
            var resource = PelneRexExceptions.XamlToHtmlParser.GetnextcharacterMethodCalledAtEndOfStream;
            var exception = new XamlToHtmlParserPelneRexException(resource)
            {
                ExceptionCode = "Client-XamlToHtmlParser-EA1BED3B",
                ResourceKey = "GetnextcharacterMethodCalledAtEndOfStream",
                ResourceFileName = "XamlToHtmlParser",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.XamlToHtmlParser.Culture.IsInvariantUICulture())
            {
                // The key passed here must match the property name, including its lower-case
                // letters after the first.
                exception.InvariantMessage = PelneRexExceptions.XamlToHtmlParser.ResourceManager.GetString("GetnextcharacterMethodCalledAtEndOfStream", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<XamlToHtmlParserPelneRexException>();
        }
    }
}
