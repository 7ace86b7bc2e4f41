/*
 * Defines an exception type whose instances always carry a resource file name, a resource group, a
 * resource key and an exception code next to the message. The three constructors stamp default
 * values, and each static factory method builds an instance from a message property on the
 * resource class PelneRexExceptions.SurveyGizmo. The factory then overwrites those defaults with
 * its own code and key through an object initializer. When the resource class's Culture is not the
 * invariant UI culture, the factory also fills InvariantMessage. Every factory returns the result
 * of AddMetadata<T>() on the finished object.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Plugins.Exceptions.Globalization;
using System;
using System.Text;
namespace PelneRex.Plugins.Exceptions
{
    public class SurveyGizmoPelneRexException : PelneRexException
    {
        /// <summary>
        /// Even an instance made with a plain new gets all four identifying values. The key is
        /// "DynamicMessage", and the code ends in 0000000, the same code the ExceptionDisplay
        /// attribute on WithMessage lists. The message is whatever the base constructor gives by
        /// default.
        /// </summary>
        public SurveyGizmoPelneRexException()
        {
            this.ResourceFileName = "SurveyGizmo";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        /// <summary>
        /// Stamps the same four defaults as the parameterless constructor. The caller's text
        /// becomes the message through the base constructor, which fits the generic
        /// "DynamicMessage" key.
        /// </summary>
        public SurveyGizmoPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "SurveyGizmo";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        /// <summary>
        /// Sets the same defaults as the other constructors. The inner exception is handed to the
        /// base constructor together with the message.
        /// </summary>
        public SurveyGizmoPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "SurveyGizmo";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SurveyGizmo-0000000";
        }

        /// <summary>
        /// The attribute's first argument is built from the next three values joined by hyphens:
        /// "Plugins" + "-" + "SurveyGizmo" + "-" + "0000000" gives "Plugins-SurveyGizmo-0000000".
        /// The attribute then names the method and the class. Every attribute in this file keeps
        /// that pattern, and its first argument matches the ExceptionCode the method sets.
        /// </summary>
        [ExceptionDisplay("Plugins-SurveyGizmo-0000000", "0000000", "Plugins", "SurveyGizmo", "WithMessage", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException WithMessage(string message)
        {
            // No initializer runs here, so the code and key stay at the constructor defaults. The
            // caller gets whatever AddMetadata<SurveyGizmoPelneRexException>() returns, typed by
            // its generic argument.
            return new SurveyGizmoPelneRexException(message).AddMetadata<SurveyGizmoPelneRexException>();
        }

        /// <summary>
        /// Builds the same object as the overload above but passes the inner exception to the
        /// constructor. It sets no InvariantMessage, which matches the overload above.
        /// </summary>
        public static SurveyGizmoPelneRexException WithMessage(string message, Exception exception)
        {
            return new SurveyGizmoPelneRexException(message, exception).AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-1B3AC6FE", "1B3AC6FE", "Plugins", "SurveyGizmo", "AccountWasNotAbleToRetrieve", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException AccountWasNotAbleToRetrieve()
        {
            // The object initializer runs after the constructor body. It replaces the
            // constructor's "DynamicMessage" key and the code ending in 0000000 with this method's
            // own pair. Re-setting ResourceFileName and ResourceGroupName writes the same values
            // the constructor already set.
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.AccountWasNotAbleToRetrieve)
            {
                ExceptionCode = "Plugins-SurveyGizmo-1B3AC6FE",
                ResourceKey = "AccountWasNotAbleToRetrieve",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                // GetString is called with the invariant culture. It does not use the Culture
                // property checked above. Keep the key string equal to ResourceKey.
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("AccountWasNotAbleToRetrieve", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after the code, the key and any InvariantMessage are in place,
            // so it is given the finished object.
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-90AFDBC4", "90AFDBC4", "Plugins", "SurveyGizmo", "AlchemerChannelInstanceNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException AlchemerChannelInstanceNotFound()
        {
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.AlchemerChannelInstanceNotFound)
            {
                ExceptionCode = "Plugins-SurveyGizmo-90AFDBC4",
                ResourceKey = "AlchemerChannelInstanceNotFound",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            // When the resource class's Culture is the invariant UI culture, this block is
            // skipped. InvariantMessage is then left as the base type leaves it.
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("AlchemerChannelInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-EAD634A5", "EAD634A5", "Plugins", "SurveyGizmo", "EndpointUrlIsNotSupported", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException EndpointUrlIsNotSupported()
        {
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.EndpointUrlIsNotSupported)
            {
                ExceptionCode = "Plugins-SurveyGizmo-EAD634A5",
                ResourceKey = "EndpointUrlIsNotSupported",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("EndpointUrlIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-D5E96553", "D5E96553", "Plugins", "SurveyGizmo", "FailedToRetrieveSurveyLinks", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException FailedToRetrieveSurveyLinks(Exception exception)
        {
            // The parameter already uses the name exception, so the new object is held in
            // exception2. The caught exception goes to the base constructor as the inner
            // exception, next to the message read from the resource class.
            var exception2 = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.FailedToRetrieveSurveyLinks, exception)
            {
                ExceptionCode = "Plugins-SurveyGizmo-D5E96553",
                ResourceKey = "FailedToRetrieveSurveyLinks",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                // Only the message text is looked up again for the invariant culture. The inner
                // exception is the same object in both cases.
                exception2.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("FailedToRetrieveSurveyLinks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-7CFB798C", "7CFB798C", "Plugins", "SurveyGizmo", "NoSurveySubscriptionHasBeenConfigured", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException NoSurveySubscriptionHasBeenConfigured()
        {
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.NoSurveySubscriptionHasBeenConfigured)
            {
                ExceptionCode = "Plugins-SurveyGizmo-7CFB798C",
                ResourceKey = "NoSurveySubscriptionHasBeenConfigured",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("NoSurveySubscriptionHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-E81828D", "E81828D", "Plugins", "SurveyGizmo", "SurveyGizmoChannelInstanceNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException SurveyGizmoChannelInstanceNotFound()
        {
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.SurveyGizmoChannelInstanceNotFound)
            {
                ExceptionCode = "Plugins-SurveyGizmo-E81828D",
                ResourceKey = "SurveyGizmoChannelInstanceNotFound",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("SurveyGizmoChannelInstanceNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }

        [ExceptionDisplay("Plugins-SurveyGizmo-7D40E0FA", "7D40E0FA", "Plugins", "SurveyGizmo", "SurveyGizmoChannelNotFound", "SurveyGizmoPelneRexException")]
        public static SurveyGizmoPelneRexException SurveyGizmoChannelNotFound()
        {
            // Follows the same steps as the factories above. The message property, the ResourceKey
            // and the GetString key all use the same name.
            var exception = new SurveyGizmoPelneRexException(PelneRexExceptions.SurveyGizmo.SurveyGizmoChannelNotFound)
            {
                ExceptionCode = "Plugins-SurveyGizmo-7D40E0FA",
                ResourceKey = "SurveyGizmoChannelNotFound",
                ResourceFileName = "SurveyGizmo",
                ResourceGroupName = "Plugins",
            };
            if (!PelneRexExceptions.SurveyGizmo.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.SurveyGizmo.ResourceManager.GetString("SurveyGizmoChannelNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory here, the value returned is the result of AddMetadata, typed as
            // this class.
            return exception.AddMetadata<SurveyGizmoPelneRexException>();
        }
    }
}
