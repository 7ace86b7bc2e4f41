/*
 * Builds client-side user exceptions for digital asset management, each carrying a localized
 * message plus a code, resource key, resource file and resource group that name its text. The
 * constructors stamp a generic "DynamicMessage" identity. Each named static factory then
 * overwrites the code and key through an object initializer, adds the invariant-culture text when
 * the resource class's culture is not invariant, and passes the result through AddMetadata.
 * Factories that take an Exception hand it to the constructor as the inner exception. Every
 * factory returns the exception rather than throwing it, so the caller must throw it.
 */
using System;
using System.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Client.Exceptions.Globalization;

namespace PelneRex.Client.Exceptions
{
    /// <inheritdoc/>
    public class DigitalAssetManagementUserException : UserException
    {
        /// <inheritdoc/>
        public DigitalAssetManagementUserException()
        {
            // These defaults apply whenever the exception is built directly rather than through a
            // named factory: file "DigitalAssetManagement", group "Client", key "DynamicMessage"
            // and the generic code. The factories below rely on this constructor running first and
            // then overwrite the code and key.
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <inheritdoc/>
        public DigitalAssetManagementUserException(string? message) : base(message)
        {
            // The message constructor sets the same four defaults as the parameterless one. The
            // caller's text, which the signature allows to be null, is passed straight to the base
            // UserException constructor.
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }

        /// <inheritdoc/>
        public DigitalAssetManagementUserException(string? message, Exception? inner) : base(message, inner)
        {
            // The defaults are repeated once more, so all three constructors agree on file, group,
            // key and code. The inner exception goes to the base constructor together with the
            // message.
            ResourceFileName = "DigitalAssetManagement";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DigitalAssetManagement-0000000";
        }
        
        /// <inheritdoc/>
        [ExceptionDisplay("Client-DigitalAssetManagement-0000000", "0000000", "Client", "DigitalAssetManagement", "WithMessage", "DigitalAssetManagementUserException")]
        public static new DigitalAssetManagementUserException WithMessage(string message)
        {
            // The static new modifier hides the base class's static WithMessage, so a call made
            // through this type returns this subclass. The result carries the caller's free text
            // under the generic "DynamicMessage" key and code, which the attribute above also
            // names.
            return new DigitalAssetManagementUserException(message).AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <inheritdoc/>
        public static new DigitalAssetManagementUserException WithMessage(string message, Exception exception)
        {
            // This overload wraps a cause as well as free text, using the two-argument
            // constructor. Because the method's declared return type is this subclass, the chained
            // AddMetadata call must yield this subclass and not the base type.
            return new DigitalAssetManagementUserException(message, exception).AddMetadata<DigitalAssetManagementUserException>();
        }
        
        /// <summary>
        /// The attribute restates what the body sets: the full code, the suffix after the last
        /// hyphen, the group, the file, the resource key and the class name. For example, "Client"
        /// + "-" + "DigitalAssetManagement" + "-" + "47E2AAAD" gives the first argument. If the
        /// body changes without the attribute, the two no longer agree. From here on the factories
        /// are ordered alphabetically by name.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-47E2AAAD", "47E2AAAD", "Client", "DigitalAssetManagement", "AttributesWithConstantValuesAreNotSupportedInDynamicContent", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException AttributesWithConstantValuesAreNotSupportedInDynamicContent()
        {
            // The message text is read from the resource property before construction. The object
            // initializer runs after the constructor and replaces its "DynamicMessage" key and
            // generic code. The file and group are assigned the same values a second time.
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.AttributesWithConstantValuesAreNotSupportedInDynamicContent)
            {
                ExceptionCode = "Client-DigitalAssetManagement-47E2AAAD",
                ResourceKey = "AttributesWithConstantValuesAreNotSupportedInDynamicContent",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            // The invariant text is fetched only when IsInvariantUICulture reports that the
            // resource class's Culture is not invariant. Otherwise this code leaves
            // InvariantMessage unset, and the message read above is the only text.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources. The key is a string literal that must match the resource property
                // name used for the message, because GetString returns null for a key it cannot
                // find.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("AttributesWithConstantValuesAreNotSupportedInDynamicContent", CultureInfo.InvariantCulture);
            }
            
            // AddMetadata is called last, after the code, key and optional invariant text are all
            // set, and its result is what the caller receives.
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This is a parameterless factory, so the one-argument constructor is used and no inner
        /// exception is attached. Its suffix 87EE05E0 appears in both the first and second
        /// attribute arguments and in ExceptionCode, and all three must stay equal.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-87EE05E0", "87EE05E0", "Client", "DigitalAssetManagement", "ExternalFolderMustBeSelected", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ExternalFolderMustBeSelected()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ExternalFolderMustBeSelected)
            {
                ExceptionCode = "Client-DigitalAssetManagement-87EE05E0",
                ResourceKey = "ExternalFolderMustBeSelected",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // The invariant lookup uses the same literal, ExternalFolderMustBeSelected, as
                // ResourceKey and the resource property. Renaming only one of the three splits the
                // localized text from the invariant text.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ExternalFolderMustBeSelected", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This is the first factory that wraps a caught failure. The exception argument goes
        /// through the two-argument constructor as the inner exception, so the user-facing message
        /// is layered over the original error.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8AF1E4FB", "8AF1E4FB", "Client", "DigitalAssetManagement", "FailedToAddAudienceToDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToAddAudienceToDynamicAsset(Exception exception)
        {
            // The resource property, ResourceKey and the GetString key all spell
            // FailedToAddAudienceToDynamicAsset. The attribute's fifth argument repeats the same
            // name.
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToAddAudienceToDynamicAsset,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8AF1E4FB",
                ResourceKey = "FailedToAddAudienceToDynamicAsset",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            // The culture test receives the resource class's Culture property, not
            // CultureInfo.CurrentUICulture. Whether the invariant lookup runs therefore depends on
            // that property.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // When this branch runs, the exception carries two texts: Message holds the
                // localized one and InvariantMessage the neutral one.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToAddAudienceToDynamicAsset", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// The exception parameter is declared non-nullable, but nothing here checks it. The
        /// constructor it feeds declares its inner exception as nullable.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8CE9E2CC", "8CE9E2CC", "Client", "DigitalAssetManagement", "FailedToChooseExternalFolder", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToChooseExternalFolder(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToChooseExternalFolder,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8CE9E2CC",
                ResourceKey = "FailedToChooseExternalFolder",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // The invariant text for this case is keyed by FailedToChooseExternalFolder,
                // matching the ResourceKey set in the initializer just above.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToChooseExternalFolder", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory and the next one cover publishing a dynamic asset and a goal-driven asset.
        /// They differ only in key and code (989BB2C8 and 63A07456), so the two failures stay
        /// distinguishable by code.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-989BB2C8", "989BB2C8", "Client", "DigitalAssetManagement", "FailedToCreateJobToPublishDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToCreateJobToPublishDynamicAsset(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToCreateJobToPublishDynamicAsset,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-989BB2C8",
                ResourceKey = "FailedToCreateJobToPublishDynamicAsset",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToCreateJobToPublishDynamicAsset", CultureInfo.InvariantCulture);
            }
            
            // The caught exception is still attached as the inner exception when AddMetadata sees
            // the object, because it was supplied at construction.
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This is the goal-driven counterpart of the factory above. Apart from the key and code,
        /// its construction, culture check and metadata call are the same.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-63A07456", "63A07456", "Client", "DigitalAssetManagement", "FailedToCreateJobToPublishGoalDrivenAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToCreateJobToPublishGoalDrivenAsset(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToCreateJobToPublishGoalDrivenAsset,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-63A07456",
                ResourceKey = "FailedToCreateJobToPublishGoalDrivenAsset",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToCreateJobToPublishGoalDrivenAsset", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// Script generation failures are split the same way into dynamic and goal-driven
        /// factories, with codes 8723AEBC and A186637A. The caught failure is wrapped as the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-8723AEBC", "8723AEBC", "Client", "DigitalAssetManagement", "FailedToGenerateExternalWebPageScriptsForTheDynamicAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToGenerateExternalWebPageScriptsForTheDynamicAsset(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToGenerateExternalWebPageScriptsForTheDynamicAsset,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-8723AEBC",
                ResourceKey = "FailedToGenerateExternalWebPageScriptsForTheDynamicAsset",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheDynamicAsset", CultureInfo.InvariantCulture);
            }
            
            // The return is the AddMetadata result, not ex itself, so a caller that throws it
            // throws whatever AddMetadata returned.
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This goal-driven script-generation factory mirrors the dynamic one above. Only the
        /// resource key, code and attribute values differ.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A186637A", "A186637A", "Client", "DigitalAssetManagement", "FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-A186637A",
                ResourceKey = "FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToGenerateExternalWebPageScriptsForTheGoalDrivenAsset", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory wraps a failure of find-within-content. Its code is
        /// "Client-DigitalAssetManagement-5F2B54C8", built from the group, file and suffix in that
        /// order.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-5F2B54C8", "5F2B54C8", "Client", "DigitalAssetManagement", "FailedToPerformFindWithinContent", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToPerformFindWithinContent(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToPerformFindWithinContent,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-5F2B54C8",
                ResourceKey = "FailedToPerformFindWithinContent",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // If the key were missing from the neutral resources, GetString would return null
                // and InvariantMessage would be set to null.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToPerformFindWithinContent", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// The refresh and view factories for published instances (2648CBB2 and 4E67DE08) are
        /// separate codes and keys. This lets a refresh failure be told apart from a failure to
        /// open the list.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-2648CBB2", "2648CBB2", "Client", "DigitalAssetManagement", "FailedToRefreshListOfPublishedInstances", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToRefreshListOfPublishedInstances(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToRefreshListOfPublishedInstances,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-2648CBB2",
                ResourceKey = "FailedToRefreshListOfPublishedInstances",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToRefreshListOfPublishedInstances", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory wraps a failure to select an embedded item. As with the other wrapping
        /// factories, the caught exception travels only as the inner exception and does not change
        /// the message text.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-A2D9690B", "A2D9690B", "Client", "DigitalAssetManagement", "FailedToSelectEmbeddedItem", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToSelectEmbeddedItem(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToSelectEmbeddedItem,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-A2D9690B",
                ResourceKey = "FailedToSelectEmbeddedItem",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToSelectEmbeddedItem", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory wraps a failure to view the HTML of a web form. It differs from
        /// NoHtmlWasGeneratedToBeShown further down, which takes no cause and carries its own code.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-D53C27B9", "D53C27B9", "Client", "DigitalAssetManagement", "FailedToViewHtmlForWebForm", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToViewHtmlForWebForm(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToViewHtmlForWebForm,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-D53C27B9",
                ResourceKey = "FailedToViewHtmlForWebForm",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToViewHtmlForWebForm", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory wraps a failure to view the list of published instances, using key
        /// FailedToViewListOfPublishedInstances and code suffix 4E67DE08.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-4E67DE08", "4E67DE08", "Client", "DigitalAssetManagement", "FailedToViewListOfPublishedInstances", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException FailedToViewListOfPublishedInstances(Exception exception)
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.FailedToViewListOfPublishedInstances,
                exception)
            {
                ExceptionCode = "Client-DigitalAssetManagement-4E67DE08",
                ResourceKey = "FailedToViewListOfPublishedInstances",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("FailedToViewListOfPublishedInstances", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory takes no cause. It reports a state with no HTML to show rather than a
        /// caught error, so the one-argument constructor is used and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-7559392B", "7559392B", "Client", "DigitalAssetManagement", "NoHtmlWasGeneratedToBeShown", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException NoHtmlWasGeneratedToBeShown()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.NoHtmlWasGeneratedToBeShown)
            {
                ExceptionCode = "Client-DigitalAssetManagement-7559392B",
                ResourceKey = "NoHtmlWasGeneratedToBeShown",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("NoHtmlWasGeneratedToBeShown", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// PleaseSelectExternalFolder and ExternalFolderMustBeSelected are separate factories with
        /// separate keys and codes (40FF396D and 87EE05E0). Callers choose between them by the name
        /// they call.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-40FF396D", "40FF396D", "Client", "DigitalAssetManagement", "PleaseSelectExternalFolder", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException PleaseSelectExternalFolder()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.PleaseSelectExternalFolder)
            {
                ExceptionCode = "Client-DigitalAssetManagement-40FF396D",
                ResourceKey = "PleaseSelectExternalFolder",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("PleaseSelectExternalFolder", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This is a parameterless factory for an empty generated script. It is separate from the
        /// wrapping FailedToGenerate factories, which carry a caught exception.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-DA53BA97", "DA53BA97", "Client", "DigitalAssetManagement", "ScriptGeneratedIsEmpty", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptGeneratedIsEmpty()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptGeneratedIsEmpty)
            {
                ExceptionCode = "Client-DigitalAssetManagement-DA53BA97",
                ResourceKey = "ScriptGeneratedIsEmpty",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptGeneratedIsEmpty", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory and the next one each carry their own code (ACF966F9 and 168781F3) for the
        /// dynamic and goal-driven cases. Neither takes a cause.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-ACF966F9", "ACF966F9", "Client", "DigitalAssetManagement", "ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions)
            {
                ExceptionCode = "Client-DigitalAssetManagement-ACF966F9",
                ResourceKey = "ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForDynamicAssetsBasedOnRealtimeDecisions", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This is the goal-driven counterpart of the previous factory. Its key and code must stay
        /// paired with the attribute's arguments in the same way.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-168781F3", "168781F3", "Client", "DigitalAssetManagement", "ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions)
            {
                ExceptionCode = "Client-DigitalAssetManagement-168781F3",
                ResourceKey = "ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("ScriptsCanOnlyBeGeneratedForGoalDrivenAssetsBasedOnRealtimeDecisions", CultureInfo.InvariantCulture);
            }
            
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }

        /// <summary>
        /// This factory has the longest resource key in the type. The same literal appears in the
        /// attribute, in ResourceKey and in the GetString call, and all three must match the
        /// resource property name exactly.
        /// </summary>
        [ExceptionDisplay("Client-DigitalAssetManagement-3CB13649", "3CB13649", "Client", "DigitalAssetManagement", "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", "DigitalAssetManagementUserException")]
        public static DigitalAssetManagementUserException WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts()
        {
            var ex = new DigitalAssetManagementUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts)
            {
                ExceptionCode = "Client-DigitalAssetManagement-3CB13649",
                ResourceKey = "WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts",
                ResourceFileName = "DigitalAssetManagement", ResourceGroupName = "Client"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.Culture))
            {                
                // As in every factory, the invariant text is read only for a non-invariant
                // resource culture. The key here is the same long literal used in ResourceKey.
                ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.DigitalAssetManagement.ResourceManager.GetString("WebProcessorServerAddressConfigurationRealtimeAPIAddressCouldNotBeFoundToGenerateScripts", CultureInfo.InvariantCulture);
            }
            
            // This is the last factory. AddMetadata runs on the completed exception, and the
            // caller must throw the result.
            return ex.AddMetadata<DigitalAssetManagementUserException>();
        }        
    }
}
