/*
 * Builds the exceptions raised for RSS plugin failures. Each one carries an exception code, a
 * resource key, a resource file name and a group name alongside its message. The three
 * constructors stamp the generic "DynamicMessage" key and the default code. The static factories
 * then overwrite the code and key through object initializers, which run after the constructor
 * body. Each keyed factory reads its localized text from the RSS resource class, also stores the
 * invariant-culture text when that class's culture is not invariant, and returns what AddMetadata
 * gives back rather than the bare exception.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Every constructor and factory here sets ResourceFileName to "RSS" and ResourceGroupName to
    /// "Plugins", so only the code and key differ between instances.
    /// </summary>
    public class RSSPelneRexException : PelneRexException
    {
        /// <summary>
        /// No message is passed on, so Message is whatever the base class supplies; the
        /// "DynamicMessage" key marks the text as not tied to a named resource entry.
        /// </summary>
        public RSSPelneRexException()
        {
            ResourceFileName = "RSS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-RSS-0000000";
        }

        /// <summary>
        /// The caller's text is used as the message as given, with no resource lookup.
        /// </summary>
        public RSSPelneRexException(string message)
            : base(message)
        {
            ResourceFileName = "RSS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-RSS-0000000";
        }

        /// <summary>
        /// The inner exception is handed to the base constructor together with the message, so the
        /// original failure travels with this one.
        /// </summary>
        public RSSPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            ResourceFileName = "RSS";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-RSS-0000000";
        }

        /// <summary>
        /// The attribute restates the code, its suffix, group, file, factory name and type name as
        /// literals, so they must be kept in step with the values the constructors assign.
        /// </summary>
        [ExceptionDisplay(
           "Plugins-RSS-0000000",
           "0000000",
           "Plugins",
           "RSS",
           "WithMessage",
           "RSSPelneRexException")]
        public static RSSPelneRexException WithMessage(string message)
        {
            // This path never assigns InvariantMessage, because there is no resource key to look
            // the text up by in another culture.
            return new RSSPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// This overload gets the same default code as the one above but carries no
        /// ExceptionDisplay attribute.
        /// </summary>
        public static RSSPelneRexException WithMessage(string message, Exception exception)
        {
            return new RSSPelneRexException(message, exception).AddMetadata();
        }

        [ExceptionDisplay("Plugins-RSS-9FD7908E", "9FD7908E", "Plugins", "RSS", "ChannelMustBeConfiguredWithAWebPublishSite", "RSSPelneRexException")]
        public static RSSPelneRexException ChannelMustBeConfiguredWithAWebPublishSite()
        {
            // Reading the generated property returns text for the resource class's current
            // Culture, so the message a caller sees follows that setting.
            var locMessage = Globalization.PelneRexExceptions.RSS.ChannelMustBeConfiguredWithAWebPublishSite;
            // The initializer runs after the constructor body, replacing "DynamicMessage" and the
            // default code with this entry's own values.
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-9FD7908E",
                ResourceKey = "ChannelMustBeConfiguredWithAWebPublishSite",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                // Looking up by key in the invariant culture goes through the resource manager, so
                // the key string must match the resource property read above exactly.
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("ChannelMustBeConfiguredWithAWebPublishSite", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Callers get back the object AddMetadata returns, so any metadata it attaches is in
            // place before the exception is thrown.
            return exception.AddMetadata();
        }
        /// <summary>
        /// Same pattern as above: no arguments, and the key string doubles as the resource property
        /// name.
        /// </summary>
        [ExceptionDisplay("Plugins-RSS-BA710541", "BA710541", "Plugins", "RSS", "EmptyStream", "RSSPelneRexException")]
        public static RSSPelneRexException EmptyStream()
        {
            var locMessage = Globalization.PelneRexExceptions.RSS.EmptyStream;
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-BA710541",
                ResourceKey = "EmptyStream",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("EmptyStream", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-376923E5", "376923E5", "Plugins", "RSS", "FailedToCreateANewRSSChannelObject", "RSSPelneRexException")]
        public static RSSPelneRexException FailedToCreateANewRSSChannelObject(Exception exception)
        {
            // The caught exception is passed in as the inner exception, so this factory is meant
            // to wrap a failure rather than report a check.
            var locMessage = Globalization.PelneRexExceptions.RSS.FailedToCreateANewRSSChannelObject;
            // Despite its name, this variable holds the exception being built, not a message
            // string.
            var message = new RSSPelneRexException(locMessage, exception)
            {
                ExceptionCode = "Plugins-RSS-376923E5",
                ResourceKey = "FailedToCreateANewRSSChannelObject",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                message.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("FailedToCreateANewRSSChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return message.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-551AEFB0", "551AEFB0", "Plugins", "RSS", "FailedToExtractJsonResult", "RSSPelneRexException")]
        public static RSSPelneRexException FailedToExtractJsonResult(object arg0)
        {
            // string.Format fills {0} in the localized template with arg0; a null arg0 renders as
            // empty text, and a template that also used {1} would make string.Format throw a
            // FormatException because only one argument is given.
            var locMessage = string.Format(Globalization.PelneRexExceptions.RSS.FailedToExtractJsonResult, arg0);
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-551AEFB0",
                ResourceKey = "FailedToExtractJsonResult",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                // The same arg0 goes into the invariant template, but this overload formats it
                // with the current culture, so a value such as 1.5 can still appear as "1,5" here
                // under a culture that uses a comma separator.
                exception.InvariantMessage = string.Format(Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("FailedToExtractJsonResult", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-1AF159A3", "1AF159A3", "Plugins", "RSS", "FailedToGetSubscribers", "RSSPelneRexException")]
        public static RSSPelneRexException FailedToGetSubscribers(object arg0, object arg1)
        {
            // The arguments fill {0} and {1} in order; with arg0 = "feed" and arg1 = 3, a template
            // "{0} failed ({1})" would read "feed failed (3)".
            var locMessage = string.Format(Globalization.PelneRexExceptions.RSS.FailedToGetSubscribers, arg0, arg1);
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-1AF159A3",
                ResourceKey = "FailedToGetSubscribers",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                // The invariant text uses the same two arguments in the same order, so both
                // messages name the same values.
                exception.InvariantMessage = string.Format(Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("FailedToGetSubscribers", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-998570B2", "998570B2", "Plugins", "RSS", "FailedToGetTotalNumberOfHits", "RSSPelneRexException")]
        public static RSSPelneRexException FailedToGetTotalNumberOfHits(object arg0, object arg1)
        {
            // Same two-argument pattern as the subscriber factory, with its own code and key.
            var locMessage = string.Format(Globalization.PelneRexExceptions.RSS.FailedToGetTotalNumberOfHits, arg0, arg1);
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-998570B2",
                ResourceKey = "FailedToGetTotalNumberOfHits",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("FailedToGetTotalNumberOfHits", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-AA91667A", "AA91667A", "Plugins", "RSS", "FailedToRetrieveTheAuthenticationURL", "RSSPelneRexException")]
        public static RSSPelneRexException FailedToRetrieveTheAuthenticationURL()
        {
            // Takes no arguments, so the message is exactly the resource text for the current
            // culture.
            var locMessage = Globalization.PelneRexExceptions.RSS.FailedToRetrieveTheAuthenticationURL;
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-AA91667A",
                ResourceKey = "FailedToRetrieveTheAuthenticationURL",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("FailedToRetrieveTheAuthenticationURL", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-3BE19703", "3BE19703", "Plugins", "RSS", "PublishLocationTypeNotSupported", "RSSPelneRexException")]
        public static RSSPelneRexException PublishLocationTypeNotSupported()
        {
            // Each factory uses one fixed resource key, so renaming a resource entry means
            // changing its key literal in this factory as well.
            var locMessage = Globalization.PelneRexExceptions.RSS.PublishLocationTypeNotSupported;
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-3BE19703",
                ResourceKey = "PublishLocationTypeNotSupported",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("PublishLocationTypeNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-F07B1D3B", "F07B1D3B", "Plugins", "RSS", "RSSTemplateIsNotOfTheCorrectType", "RSSPelneRexException")]
        public static RSSPelneRexException RSSTemplateIsNotOfTheCorrectType()
        {
            // The code and key assigned below must stay identical to the first and fifth attribute
            // arguments above.
            var locMessage = Globalization.PelneRexExceptions.RSS.RSSTemplateIsNotOfTheCorrectType;
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-F07B1D3B",
                ResourceKey = "RSSTemplateIsNotOfTheCorrectType",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("RSSTemplateIsNotOfTheCorrectType", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
        [ExceptionDisplay("Plugins-RSS-B022F9BE", "B022F9BE", "Plugins", "RSS", "XMLBecomesInvalidAfterRefactoring", "RSSPelneRexException")]
        public static RSSPelneRexException XMLBecomesInvalidAfterRefactoring()
        {
            // Same lookup-and-fallback steps as the other keyed factories, differing only in code
            // and key.
            var locMessage = Globalization.PelneRexExceptions.RSS.XMLBecomesInvalidAfterRefactoring;
            var exception = new RSSPelneRexException(locMessage)
            {
                ExceptionCode = "Plugins-RSS-B022F9BE",
                ResourceKey = "XMLBecomesInvalidAfterRefactoring",
                ResourceFileName = "RSS",
                ResourceGroupName = "Plugins",
            };
            if (!Globalization.PelneRexExceptions.RSS.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Globalization.PelneRexExceptions.RSS.ResourceManager.GetString("XMLBecomesInvalidAfterRefactoring", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }
    }
}
