/*
 * Builds user-facing errors for the AmazonSes plugin, each tagged with an exception code and the
 * resource group, file and key its message comes from. The constructors stamp a generic code
 * ending in 0000000 and the key DynamicMessage, for callers that supply their own text. Each named
 * factory reads its message from the AmazonSes resource class, then replaces the code and key
 * through an object initializer, which runs after the constructor. When that resource class's
 * culture is not invariant, a factory also stores the invariant-culture text, and every factory
 * returns what AddMetadata gives back.
 */
using System;
using System.Text;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// The four resource and code properties assigned here are inherited from UserException, and
    /// every constructor and factory sets all four.
    /// </summary>
    public class AmazonSesUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same four values, so an exception built directly rather
        /// than through a factory reports the generic code and the DynamicMessage key.
        /// </summary>
        public AmazonSesUserException() : base()
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }

        public AmazonSesUserException(string message)
            : base(message)
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }

        /// <summary>
        /// Keeps the causing exception as the inner exception while still giving the error the
        /// generic code.
        /// </summary>
        public AmazonSesUserException(string message, System.Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "AmazonSes";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-AmazonSes-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the ExceptionCode this path assigns, and its
        /// second repeats that code's suffix; each factory keeps its attribute and its initializer
        /// in step in the same way.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-0000000", "0000000", "Plugins", "AmazonSes", "WithMessage", "AmazonSesUserException")]
        public static AmazonSesUserException WithMessage(string message)
        {
            // Free-text path: the caller's message is used as it is, so no invariant copy is
            // looked up.
            return new AmazonSesUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument form, but this overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static AmazonSesUserException WithMessage(string message, Exception exception)
        {
            return new AmazonSesUserException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-AmazonSes-D7DE1C25", "D7DE1C25", "Plugins", "AmazonSes", "EventsExternalFolderMustBeSelected", "AmazonSesUserException")]
        public static AmazonSesUserException EventsExternalFolderMustBeSelected()
        {
            // The static resource property resolves the text in the resource class's current
            // Culture.
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.EventsExternalFolderMustBeSelected;
            // These initializer values override the constructor's generic code and DynamicMessage
            // key, while the file and group are set again to the same values.
            var exception = new AmazonSesUserException(message)
            {
                ExceptionCode = "Plugins-AmazonSes-D7DE1C25"
                ,
                ResourceKey = "EventsExternalFolderMustBeSelected"
                ,
                ResourceFileName = "AmazonSes"
                ,
                ResourceGroupName = "Plugins"
            };
            // The invariant text is fetched only when the resource culture is not the invariant
            // one; otherwise InvariantMessage is not assigned here.
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.Culture.IsInvariantUICulture())
            {
                // The key string passed to GetString must match the property read above; if it
                // names no resource, GetString returns null and InvariantMessage becomes null.
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.ResourceManager.GetString("EventsExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Follows the same steps as the factory above, with its own code and key, for a missing
        /// configuration set.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-F5661ACE", "F5661ACE", "Plugins", "AmazonSes", "PleaseChooseAConfigurationSet", "AmazonSesUserException")]
        public static AmazonSesUserException PleaseChooseAConfigurationSet()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.PleaseChooseAConfigurationSet;
            var exception = new AmazonSesUserException(message)
            {
                ExceptionCode = "Plugins-AmazonSes-F5661ACE"
                ,
                ResourceKey = "PleaseChooseAConfigurationSet"
                ,
                ResourceFileName = "AmazonSes"
                ,
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.ResourceManager.GetString("PleaseChooseAConfigurationSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same steps again, with its own code and key, for a missing topic.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-C64AEE83", "C64AEE83", "Plugins", "AmazonSes", "PleaseChooseATopic", "AmazonSesUserException")]
        public static AmazonSesUserException PleaseChooseATopic()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.PleaseChooseATopic;
            var exception = new AmazonSesUserException(message)
            {
                ExceptionCode = "Plugins-AmazonSes-C64AEE83"
                ,
                ResourceKey = "PleaseChooseATopic"
                ,
                ResourceFileName = "AmazonSes"
                ,
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.ResourceManager.GetString("PleaseChooseATopic", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Same steps again, with its own code and key, for an unselected events external folder.
        /// </summary>
        [ExceptionDisplay("Plugins-AmazonSes-913482AA", "913482AA", "Plugins", "AmazonSes", "PleaseSelectEventsExternalFolder", "AmazonSesUserException")]
        public static AmazonSesUserException PleaseSelectEventsExternalFolder()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.PleaseSelectEventsExternalFolder;
            var exception = new AmazonSesUserException(message)
            {
                ExceptionCode = "Plugins-AmazonSes-913482AA"
                ,
                ResourceKey = "PleaseSelectEventsExternalFolder"
                ,
                ResourceFileName = "AmazonSes"
                ,
                ResourceGroupName = "Plugins"
            };
            if (!PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.UserExceptions.AmazonSes.ResourceManager.GetString("PleaseSelectEventsExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in the other factories, the instance goes through AddMetadata only after the
            // message, code, key and any invariant text are in place.
            return exception.AddMetadata();
        }
    }
}
