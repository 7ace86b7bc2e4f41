/*
 * Builds the error objects for the LuxSci plugin, each tagged with an error code and with the
 * resource file, group and key its text came from. The three constructors assign a generic
 * DynamicMessage key and code. The named static factories read a localized resource string, pass
 * it to a constructor, then overwrite those defaults with their own code and key. When the
 * resource culture is not invariant, each named factory also stores the same entry read under the
 * invariant culture. Every static method passes the instance through AddMetadata and returns the
 * result for the caller to throw.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// ResourceFileName, ResourceGroupName, ResourceKey and ExceptionCode belong to the base class.
    /// Every constructor assigns all four, so no instance built here is left without them.
    /// </summary>
    public class LuxSciPelneRexException : PelneRexException
    {
        /// <summary>
        /// Even a bare instance gets the same generic code and DynamicMessage key that WithMessage
        /// reports.
        /// </summary>
        public LuxSciPelneRexException() 
        {  
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// The caller's text goes to the base class as given. No resource lookup happens, and the
        /// key stays DynamicMessage.
        /// </summary>
        public LuxSciPelneRexException(string message)
            : base(message)
        {  
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// Works like the message form, but also keeps inner as the wrapped cause, so the earlier
        /// stack trace stays reachable through InnerException.
        /// </summary>
        public LuxSciPelneRexException(string message, Exception inner)
            : base(message, inner)
        {  
            ResourceFileName = "LuxSci";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-LuxSci-0000000";
        }

        /// <summary>
        /// The first attribute argument repeats the code the constructors assign, and the second is
        /// that code's part after Plugins-LuxSci-. Change both together with the code string, or
        /// the attribute and the thrown exception will disagree.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-0000000", "0000000", "Plugins", "LuxSci", "WithMessage", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException WithMessage(string message)
        {
            // AddMetadata is called with this type as its argument and its result is returned, so
            // callers receive a LuxSciPelneRexException rather than the base type.
            return new LuxSciPelneRexException(message).AddMetadata<LuxSciPelneRexException>();
        }

        /// <summary>
        /// This wrapping form makes the caught exception the inner exception. The code and key stay
        /// the generic ones set by the constructor.
        /// </summary>
        public static LuxSciPelneRexException WithMessage(string message, Exception exception)
        {
            return new LuxSciPelneRexException(message, exception).AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-8B13867E", "8B13867E", "Plugins", "LuxSci", "FailedToCreateNewLuxSciChannelObject", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToCreateNewLuxSciChannelObject()
        {
            // Message is read from the resource property in the resource class's current Culture.
            // The constructor then sets DynamicMessage defaults, and the next four lines replace
            // them.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.FailedToCreateNewLuxSciChannelObject);
            instance.ExceptionCode = "Plugins-LuxSci-8B13867E";
            instance.ResourceKey = "FailedToCreateNewLuxSciChannelObject";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            // InvariantMessage is filled only when the resource culture is not invariant. Under an
            // invariant culture, Message already holds the invariant text, and InvariantMessage
            // keeps whatever the base class gives it.
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // The literal key passed to GetString must name the same entry as the property
                // read above and as ResourceKey. A mismatch would pair localized text from one
                // entry with invariant text from another.
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToCreateNewLuxSciChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-695DB0A9", "695DB0A9", "Plugins", "LuxSci", "FailedToDeleteTemplate0", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToDeleteTemplate0(object arg0)
        {
            // The one-argument factories format the localized template with arg0, and
            // string.Format inserts a null arg0 as an empty string. For example, a template such
            // as "Failed to delete template {0}." with arg0 = 42 gives the Message "Failed to
            // delete template 42.".
            var instance = new LuxSciPelneRexException(string.Format(PelneRexExceptions.LuxSci.FailedToDeleteTemplate0, arg0));
            instance.ExceptionCode = "Plugins-LuxSci-695DB0A9";
            instance.ResourceKey = "FailedToDeleteTemplate0";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // arg0 is formatted into the invariant template too, so both messages name the
                // same value. Because this string.Format overload uses the current culture, a
                // number or date in arg0 is rendered the same culture-specific way in both.
                instance.InvariantMessage = string.Format(PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToDeleteTemplate0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-74363C5B", "74363C5B", "Plugins", "LuxSci", "FailedToLoadMailMergeExternalProviderRootFolder", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToLoadMailMergeExternalProviderRootFolder()
        {
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.FailedToLoadMailMergeExternalProviderRootFolder);
            instance.ExceptionCode = "Plugins-LuxSci-74363C5B";
            instance.ResourceKey = "FailedToLoadMailMergeExternalProviderRootFolder";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-F0A6E895", "F0A6E895", "Plugins", "LuxSci", "FailedToLoadMailMergeExternalProviderRootFolderWithError0", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException FailedToLoadMailMergeExternalProviderRootFolderWithError0(object arg0)
        {
            // arg0 fills {0} in both the localized and invariant texts. If arg0 is an Exception,
            // its ToString output is inserted, and that output includes the stack trace.
            var instance = new LuxSciPelneRexException(string.Format(PelneRexExceptions.LuxSci.FailedToLoadMailMergeExternalProviderRootFolderWithError0, arg0));
            instance.ExceptionCode = "Plugins-LuxSci-F0A6E895";
            instance.ResourceKey = "FailedToLoadMailMergeExternalProviderRootFolderWithError0";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = string.Format(PelneRexExceptions.LuxSci.ResourceManager.GetString("FailedToLoadMailMergeExternalProviderRootFolderWithError0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        /// <summary>
        /// This and each later factory repeat the steps of FailedToCreateNewLuxSciChannelObject.
        /// They differ only in the resource entry and the code string.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-FD294BE9", "FD294BE9", "Plugins", "LuxSci", "NoEmailsToSend", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException NoEmailsToSend()
        {
            // The order matters: construct first, then assign code and key. Assigning them before
            // construction would be impossible, and skipping the assignments would leave the
            // DynamicMessage defaults in place.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.NoEmailsToSend);
            instance.ExceptionCode = "Plugins-LuxSci-FD294BE9";
            instance.ResourceKey = "NoEmailsToSend";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("NoEmailsToSend", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-8AB2D769", "8AB2D769", "Plugins", "LuxSci", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            // The message text is fixed by the resource entry alone, so every throw of this case
            // carries identical text in a given culture.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.NoMailMergeHasBeenGeneratedSendingWillBeTerminated);
            instance.ExceptionCode = "Plugins-LuxSci-8AB2D769";
            instance.ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-96CDDAD8", "96CDDAD8", "Plugins", "LuxSci", "OfferContentIDIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException OfferContentIDIsMissing()
        {
            // There is no argument here, so the message cannot say which offer lacked the ID;
            // callers needing that detail must log it themselves.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.OfferContentIDIsMissing);
            instance.ExceptionCode = "Plugins-LuxSci-96CDDAD8";
            instance.ResourceKey = "OfferContentIDIsMissing";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("OfferContentIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-50F5C12B", "50F5C12B", "Plugins", "LuxSci", "OperationalActivityConfigFileIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException OperationalActivityConfigFileIsMissing()
        {
            // The same resource key appears three times below, in ResourceKey, GetString and,
            // through the property, in Message; renaming the entry means updating all three.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.OperationalActivityConfigFileIsMissing);
            instance.ExceptionCode = "Plugins-LuxSci-50F5C12B";
            instance.ResourceKey = "OperationalActivityConfigFileIsMissing";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("OperationalActivityConfigFileIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        [ExceptionDisplay("Plugins-LuxSci-C2966407", "C2966407", "Plugins", "LuxSci", "TemplateIDIsMissing", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException TemplateIDIsMissing()
        {
            // A missing template ID is reported with this code. Its code differs from
            // FailedToDeleteTemplate0, even though both concern templates.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.TemplateIDIsMissing);
            instance.ExceptionCode = "Plugins-LuxSci-C2966407";
            instance.ResourceKey = "TemplateIDIsMissing";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("TemplateIDIsMissing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        /// <summary>
        /// All code strings in this class are distinct, so a code identifies exactly one factory. A
        /// new factory needs a code not already used here and a matching ExceptionDisplay
        /// attribute.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-B0D49D50", "B0D49D50", "Plugins", "LuxSci", "UnableToSaveMailMergeContentNotConfigured", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException UnableToSaveMailMergeContentNotConfigured()
        {
            // Only the resource text differs between the two UnableToSaveMailMergeContent cases.
            // Callers tell them apart by ExceptionCode or ResourceKey.
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.UnableToSaveMailMergeContentNotConfigured);
            instance.ExceptionCode = "Plugins-LuxSci-B0D49D50";
            instance.ResourceKey = "UnableToSaveMailMergeContentNotConfigured";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("UnableToSaveMailMergeContentNotConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }

        /// <summary>
        /// This shares the UnableToSaveMailMergeContent prefix with the factory above but has its
        /// own code and key, so the not-configured and not-found cases stay distinguishable.
        /// </summary>
        [ExceptionDisplay("Plugins-LuxSci-E0395258", "E0395258", "Plugins", "LuxSci", "UnableToSaveMailMergeContentNotFound", "LuxSciPelneRexException")]
        public static LuxSciPelneRexException UnableToSaveMailMergeContentNotFound()
        {
            var instance = new LuxSciPelneRexException(PelneRexExceptions.LuxSci.UnableToSaveMailMergeContentNotFound);
            instance.ExceptionCode = "Plugins-LuxSci-E0395258";
            instance.ResourceKey = "UnableToSaveMailMergeContentNotFound";
            instance.ResourceFileName = "LuxSci";
            instance.ResourceGroupName = "Plugins";
            if (!PelneRexExceptions.LuxSci.Culture.IsInvariantUICulture())
            {
                // The same invariant lookup as the other factories, keyed by this entry's name.
                instance.InvariantMessage = PelneRexExceptions.LuxSci.ResourceManager.GetString("UnableToSaveMailMergeContentNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return instance.AddMetadata<LuxSciPelneRexException>();
        }
    }
}
