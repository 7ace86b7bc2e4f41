/*
 * Builds the user-facing exceptions that the client raises for digital asset management failures.
 * Each exception is tagged with a code and a resource key so its text can be traced back to an
 * entry in a localized resource file. Most callers use the named static factories. Each of these
 * reads the localized string from the resource class, creates the exception with that string,
 * overrides the key and code through an object initializer, and, outside the invariant culture,
 * also stores the invariant-culture text. The two WithMessage factories take the caller's own text
 * instead, and every factory returns the result of AddMetadata.
 */
namespace PelneRex.Client.Exceptions
{
    using System;
    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Specializes UserException by filling in four identifying properties: ResourceFileName,
    /// ResourceGroupName, ResourceKey and ExceptionCode. Every instance built here shares the file
    /// "DigitalAssetManagement" and the group "Client"; only the key and the code vary from one
    /// factory to the next.
    /// </summary>
    public class DigitalAssetManagementUserException : UserException
    {
        /// <summary>
        /// The parameterless constructor gives the "DynamicMessage" key and the code ending in
        /// 0000000. That is the same pair the WithMessage factories keep, so an exception built
        /// this way is reported under the generic entry rather than a named one.
        /// </summary>
        public DigitalAssetManagementUserException()
        {
            // A constructor body runs before any object initializer at the call site, so the named
            // factories below can overwrite these four values. Changing them here only changes
            // exceptions built without an initializer, such as those from the constructors
            // directly or from WithMessage.
            this.ResourceFileName = "DigitalAssetManagement";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// Hands the caller's text to the base as the exception message. The key still stays
        /// "DynamicMessage", so ResourceKey does not name the entry the text came from.
        /// </summary>
        public DigitalAssetManagementUserException(string message)
        : base(message)
        {
            // Repeats the same four defaults as the parameterless constructor, because each
            // constructor chains to base rather than to this, so no assignment is shared between
            // them.
            this.ResourceFileName = "DigitalAssetManagement";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// Keeps inner as the InnerException alongside the message, so the original failure stays
        /// reachable from the user-facing exception. The four properties get the same defaults as
        /// in the other constructors.
        /// </summary>
        public DigitalAssetManagementUserException(string message, Exception inner)
        : base(message, inner)
        {
            // Must stay in step with the other two constructors. If one is changed alone,
            // exceptions built with an inner exception would report a different file, group, key
            // or code from those built without one.
            this.ResourceFileName = "DigitalAssetManagement";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <summary>
        /// The attribute's first argument equals the code the constructors assign, and its fifth
        /// names this factory. The second argument is the code's last hyphen-separated part, the
        /// same shape used by every attribute below.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-0000000", "0000000", "Client", "DigitalAssetManagement", "WithMessage", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException WithMessage(string message)
        {
            // Builds the exception from the caller's text, so the "DynamicMessage" key and the
            // 0000000 code stay in place. The result of AddMetadata is returned, and no invariant
            // text is stored because there is no resource entry to look up.
            return new DigitalAssetManagementUserException(message).AddMetadata();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, except that exception becomes the InnerException.
        /// This overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static DigitalAssetManagementUserException WithMessage(string message, Exception exception)
        {
            return new DigitalAssetManagementUserException(message, exception).AddMetadata();
        }

        /// <summary>
        /// The code "Client-DigitalAssetManagement-47E2AAAD" joins the group "Client", the file
        /// "DigitalAssetManagement" and the suffix "47E2AAAD" with hyphens. The resource key equals
        /// the factory name, as it does in each named factory below.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-47E2AAAD", "47E2AAAD", "Client", "DigitalAssetManagement", "AttributesWithConstantValuesAreNotSupportedInDynamicContent", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException AttributesWithConstantValuesAreNotSupportedInDynamicContent()
        {
            // Reading this property of the resource class yields the text for that class's culture
            // setting. That text becomes the exception's Message.
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.AttributesWithConstantValuesAreNotSupportedInDynamicContent;
            // The initializer runs after the one-argument constructor has set "DynamicMessage" and
            // the 0000000 code, so it replaces both with this entry's key and code.
            // ResourceFileName and ResourceGroupName are written again with the values the
            // constructor already gave them.
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-47E2AAAD",
                ResourceKey = "AttributesWithConstantValuesAreNotSupportedInDynamicContent",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            // The invariant text is fetched only when the resource culture is not the invariant UI
            // culture. In the invariant case, Message already holds that text and this method
            // leaves InvariantMessage unassigned.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral value of the same
                // key, giving a culture-independent copy next to the localized Message. The
                // literal key must match the property read above, since a mismatch here is only
                // noticed at run time, when GetString returns null.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("AttributesWithConstantValuesAreNotSupportedInDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after every property has been assigned. The factory
            // returns that call's result, not the local variable.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no argument, so the exception has no InnerException. Its code and key differ from
        /// those of PleaseSelectExternalFolder further down, and callers tell the two apart by
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-87EE05E0", "87EE05E0", "Client", "DigitalAssetManagement", "ExternalFolderMustBeSelected", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ExternalFolderMustBeSelected()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ExternalFolderMustBeSelected;
            // Uses the one-argument constructor, so only the message comes from the constructor.
            // The key and code that end up on the exception are those of the initializer.
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-87EE05E0",
                ResourceKey = "ExternalFolderMustBeSelected",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                // Same invariant lookup as in the other named factories. The key string here has
                // to be kept identical to the property name read at the start of this method.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// From here on, several factories take a caught exception and keep it as the
        /// InnerException. The local is named exception2 only because exception is already the
        /// parameter name.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8AF1E4FB", "8AF1E4FB", "Client", "DigitalAssetManagement", "FailedToAddAudienceToDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToAddAudienceToDynamicAsset(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToAddAudienceToDynamicAsset;
            // The two-argument constructor lets the base store the inner exception. The
            // initializer then overrides the "DynamicMessage" key and the 0000000 code exactly as
            // in the no-argument factories.
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8AF1E4FB",
                ResourceKey = "FailedToAddAudienceToDynamicAsset",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToAddAudienceToDynamicAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The wrapped exception is returned, not thrown. The caller decides whether to throw
            // it.
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while choosing the external folder. Its suffix 8CE9E2CC differs from the
        /// 87EE05E0 of ExternalFolderMustBeSelected, so the two share group and file and are
        /// distinguished only by code and key.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8CE9E2CC", "8CE9E2CC", "Client", "DigitalAssetManagement", "FailedToChooseExternalFolder", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToChooseExternalFolder(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToChooseExternalFolder;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8CE9E2CC",
                ResourceKey = "FailedToChooseExternalFolder",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToChooseExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// This factory and the next one differ only in key, code and message, one naming a dynamic
        /// asset and the other a goal-driven asset. Both keep the caught exception as
        /// InnerException.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-989BB2C8", "989BB2C8", "Client", "DigitalAssetManagement", "FailedToCreateJobToPublishDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToCreateJobToPublishDynamicAsset(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToCreateJobToPublishDynamicAsset;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-989BB2C8",
                ResourceKey = "FailedToCreateJobToPublishDynamicAsset",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToCreateJobToPublishDynamicAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The suffix 63A07456 gives this goal-driven variant its own code, so it is reported
        /// separately from the dynamic-asset job failure just above.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-63A07456", "63A07456", "Client", "DigitalAssetManagement", "FailedToCreateJobToPublishGoalDrivenAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToCreateJobToPublishGoalDrivenAsset(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToCreateJobToPublishGoalDrivenAsset;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-63A07456",
                ResourceKey = "FailedToCreateJobToPublishGoalDrivenAsset",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToCreateJobToPublishGoalDrivenAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Wraps an exception raised while generating web page scripts. By contrast, the
        /// ScriptsCanOnlyBeGenerated factories further down take no argument and carry no inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8723AEBC", "8723AEBC", "Client", "DigitalAssetManagement", "FailedToGenerateExternalWebPageScriptsForTheDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToGenerateExternalWebPageScriptsForTheDynamicAsset(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToGenerateExternalWebPageScriptsForTheDynamicAsset;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8723AEBC",
                ResourceKey = "FailedToGenerateExternalWebPageScriptsForTheDynamicAsset",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheDynamicAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Mirrors the previous factory for goal-driven assets, with its own key and the suffix
        /// A186637A.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A186637A", "A186637A", "Client", "DigitalAssetManagement", "FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-A186637A",
                ResourceKey = "FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Keeps the failure from the find within content as InnerException. The localized text
        /// then explains it to the user.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-5F2B54C8", "5F2B54C8", "Client", "DigitalAssetManagement", "FailedToPerformFindWithinContent", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToPerformFindWithinContent(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToPerformFindWithinContent;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-5F2B54C8",
                ResourceKey = "FailedToPerformFindWithinContent",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToPerformFindWithinContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// This factory and FailedToViewListOfPublishedInstances further down share a subject but
        /// have separate keys and codes (2648CBB2 here, 4E67DE08 there). A refresh failure and a
        /// view failure are therefore reported separately.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-2648CBB2", "2648CBB2", "Client", "DigitalAssetManagement", "FailedToRefreshListOfPublishedInstances", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToRefreshListOfPublishedInstances(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToRefreshListOfPublishedInstances;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-2648CBB2",
                ResourceKey = "FailedToRefreshListOfPublishedInstances",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToRefreshListOfPublishedInstances", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Same wrapping pattern, with the key FailedToSelectEmbeddedItem and the suffix A2D9690B.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A2D9690B", "A2D9690B", "Client", "DigitalAssetManagement", "FailedToSelectEmbeddedItem", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToSelectEmbeddedItem(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToSelectEmbeddedItem;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-A2D9690B",
                ResourceKey = "FailedToSelectEmbeddedItem",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToSelectEmbeddedItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Wraps the exception raised while viewing the HTML of a web form.
        /// NoHtmlWasGeneratedToBeShown below takes no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-D53C27B9", "D53C27B9", "Client", "DigitalAssetManagement", "FailedToViewHtmlForWebForm", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToViewHtmlForWebForm(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToViewHtmlForWebForm;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-D53C27B9",
                ResourceKey = "FailedToViewHtmlForWebForm",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToViewHtmlForWebForm", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// Paired by subject with FailedToRefreshListOfPublishedInstances above, but it has its own
        /// code, so the two failures are not merged in reporting.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-4E67DE08", "4E67DE08", "Client", "DigitalAssetManagement", "FailedToViewListOfPublishedInstances", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToViewListOfPublishedInstances(Exception exception)
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToViewListOfPublishedInstances;
            var exception2 = new DigitalAssetManagementUserException(result, exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-4E67DE08",
                ResourceKey = "FailedToViewListOfPublishedInstances",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToViewListOfPublishedInstances", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata();
        }

        /// <summary>
        /// The factories return to taking no argument, so InnerException stays unset and only the
        /// localized text and code describe the condition.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-7559392B", "7559392B", "Client", "DigitalAssetManagement", "NoHtmlWasGeneratedToBeShown", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException NoHtmlWasGeneratedToBeShown()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.NoHtmlWasGeneratedToBeShown;
            // The one-argument constructor is used here because there is no caught exception to
            // keep.
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-7559392B",
                ResourceKey = "NoHtmlWasGeneratedToBeShown",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("NoHtmlWasGeneratedToBeShown", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Takes no argument, like ExternalFolderMustBeSelected, but uses its own key and the
        /// suffix 40FF396D.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-40FF396D", "40FF396D", "Client", "DigitalAssetManagement", "PleaseSelectExternalFolder", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException PleaseSelectExternalFolder()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.PleaseSelectExternalFolder;
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-40FF396D",
                ResourceKey = "PleaseSelectExternalFolder",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("PleaseSelectExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Reports an empty generated script as its own condition, with no inner exception. A
        /// failure during generation is reported instead by the factories that take an exception.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-DA53BA97", "DA53BA97", "Client", "DigitalAssetManagement", "ScriptGeneratedIsEmpty", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptGeneratedIsEmpty()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptGeneratedIsEmpty;
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-DA53BA97",
                ResourceKey = "ScriptGeneratedIsEmpty",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptGeneratedIsEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The resource key is the whole factory name. The property read, the GetString literal and
        /// the attribute's fifth argument must all spell it identically.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-ACF966F9", "ACF966F9", "Client", "DigitalAssetManagement", "ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions;
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-ACF966F9",
                ResourceKey = "ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Goal-driven counterpart of the previous factory, with the suffix 168781F3 and its own
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-168781F3", "168781F3", "Client", "DigitalAssetManagement", "ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions;
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-168781F3",
                ResourceKey = "ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The longest key in the class. As everywhere else, the same string appears in the
        /// attribute, the initializer and the invariant lookup, and all three have to change
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-3CB13649", "3CB13649", "Client", "DigitalAssetManagement", "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts()
        {
            var result = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts;
            var exception = new DigitalAssetManagementUserException(result)
            {
                ExceptionCode = "Client-DigitalAssetManagement-3CB13649",
                ResourceKey = "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts",
                ResourceFileName = "DigitalAssetManagement",
                ResourceGroupName = "Client",
            };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture.IsInvariantUICulture())
            {
                // If the current UI culture is already invariant, this line is skipped and the
                // exception carries only its Message.
                exception.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

    }
}
