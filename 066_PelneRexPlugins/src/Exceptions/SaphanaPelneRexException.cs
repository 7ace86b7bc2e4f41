/*
 * Builds the exceptions raised for Saphana plugin failures using the same scheme as the RSS
 * exceptions. Constructors set the "Saphana" file, the "Plugins" group, the "DynamicMessage" key
 * and the default code. The keyed factory reads its localized text from the Saphana resource class
 * and overrides the code and key through an initializer. It adds the invariant text when that
 * class's culture is not invariant and returns AddMetadata's result.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// All members stamp ResourceFileName "Saphana" and ResourceGroupName "Plugins"; only the code
    /// and key vary.
    /// </summary>
    public class SaphanaPelneRexException : PelneRexException
    {
        public SaphanaPelneRexException()
        {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }

        public SaphanaPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }

        public SaphanaPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "Saphana";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Saphana-0000000";
        }

        [ExceptionDisplay(
           "Plugins-Saphana-0000000",
           "0000000",
           "Plugins",
           "Saphana",
           "WithMessage",
           "SaphanaPelneRexException")]
        public static SaphanaPelneRexException WithMessage(string message)
        {
            // The caller's text is used as given, so InvariantMessage stays unset on this path.
            return new SaphanaPelneRexException(message).AddMetadata();
        }

        public static SaphanaPelneRexException WithMessage(string message, Exception exception)
        {
            return new SaphanaPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-Saphana-1FD202BB", "1FD202BB", "Plugins", "Saphana", "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", "SaphanaPelneRexException")]
        public static SaphanaPelneRexException AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured()
        {
            // Text comes from the Saphana resource class, so its Culture setting decides the
            // language, independent of the RSS class.
            var locMessage = Globalization.PelneRexExceptions.Saphana.AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured;
            var exception = new SaphanaPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-Saphana-1FD202BB",
                ResourceKey = "AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured",
                ResourceFileName = "Saphana",
                ResourceGroupName = "Plugins",
            };
            // When that culture is already invariant, the second lookup is skipped because it
            // would return the same text as the message.
            if (!Globalization.PelneRexExceptions.Saphana.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.Saphana.ResourceManager.GetString("AggregateAttributeTableRequiresAPrimaryKeyToBeConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
