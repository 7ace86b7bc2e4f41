/*
 * Builds the exceptions that the Marigold plugin code shows to users. Each one carries a Message
 * plus ExceptionCode, ResourceKey, ResourceFileName and ResourceGroupName, which point at its
 * resource entry. The constructors set generic defaults: the DynamicMessage key and the zero code.
 * Each named static factory reads its text from the Globalization.UserExceptions.Marigold resource
 * class and may format one argument into it. It then overwrites the defaults in an object
 * initializer, adds an invariant-culture copy of the text when that class's Culture is not
 * invariant, and returns the instance through AddMetadata<MarigoldUserException>().
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions {
    /// <summary>
    /// Whichever constructor or factory creates an instance, ResourceFileName ends up as Marigold
    /// and ResourceGroupName as Plugins. Only the message, the key and the code vary from one
    /// factory to the next.
    /// </summary>
    public class MarigoldUserException : UserException {

        /// <summary>
        /// With no message given, Message is left to the base UserException constructor. The
        /// instance gets the catch-all DynamicMessage key and the zero code, so it is tied to no
        /// named resource entry.
        /// </summary>
        public MarigoldUserException() {
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            // The same four assignments appear in all three constructors. A changed default has to
            // be made in each of them, or instances built through different overloads will carry
            // different keys or codes.
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// The text goes to the base constructor exactly as given, with no lookup or formatting.
        /// That is why the factories finish formatting their resource text before they call this
        /// overload.
        /// </summary>
        public MarigoldUserException(string message) : base(message) {
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// Keeps the given exception as InnerException while applying the same defaults, so
        /// wrapping a lower-level failure still yields the zero code and the DynamicMessage key.
        /// </summary>
        public MarigoldUserException(string message, System.Exception inner) : base(message, inner) {
            ResourceFileName = "Marigold";
            ResourceGroupName = "Plugins";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Plugins-Marigold-0000000";
        }

        /// <summary>
        /// The six attribute strings are the full code, its suffix, the group, the file, the method
        /// name and the class name. The full code is the group, file and suffix joined by dashes:
        /// Plugins, Marigold and 0000000 give Plugins-Marigold-0000000, which matches what the
        /// constructors assign to ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-0000000", "0000000", "Plugins", "Marigold", "WithMessage", "MarigoldUserException")]
        public static MarigoldUserException WithMessage(string message) {
            // The caller's text becomes Message unchanged. Unlike the resource-backed factories,
            // no InvariantMessage is computed on this path, and the key stays DynamicMessage.
            return new MarigoldUserException(message).AddMetadata<MarigoldUserException>();
        }

        /// <summary>
        /// Gives the same code and key as the one-argument overload, with the exception kept as the
        /// inner cause. This overload carries no ExceptionDisplay attribute.
        /// </summary>
        public static MarigoldUserException WithMessage(string message, System.Exception exception) {
            return new MarigoldUserException(message, exception).AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// The suffix 165C4841 appears here and again in the ExceptionCode literal below. The two
        /// are separate strings, so editing one without the other leaves the attribute and the
        /// thrown code disagreeing.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-165C4841", "165C4841", "Plugins", "Marigold", "AttributeColumnWasNotFoundInTheListDataFieldMappings", "MarigoldUserException")]
        public static MarigoldUserException AttributeColumnWasNotFoundInTheListDataFieldMappings(object arg0) {
            // The localized template is formatted with arg0 before construction, so Message holds
            // finished text. The object initializer runs after the constructor body and overwrites
            // its DynamicMessage key and zero code with this entry's key and code. It also sets
            // ResourceFileName and ResourceGroupName again to the values the constructor already
            // gave. A null arg0 formats as an empty string, and a template without a {0} slot
            // simply ignores arg0.
            var exception = new MarigoldUserException(
                string.Format(Globalization.UserExceptions.Marigold.AttributeColumnWasNotFoundInTheListDataFieldMappings, arg0)
            ) {
                ExceptionCode = "Plugins-Marigold-165C4841",
                ResourceKey = "AttributeColumnWasNotFoundInTheListDataFieldMappings",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            // When the check reports an invariant Culture, this branch is skipped and
            // InvariantMessage is not assigned here. If the invariant lookup returns null because
            // the key is absent, string.Format throws ArgumentNullException rather than the
            // factory returning.
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                // The key is looked up again in the invariant culture. The resulting text keeps the
                // same placeholder and the same argument as Message.
                exception.InvariantMessage = string.Format(
                    global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("AttributeColumnWasNotFoundInTheListDataFieldMappings", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            // The instance goes through AddMetadata<MarigoldUserException>() only after its code,
            // key, message and invariant message are all set. The value that call returns, typed
            // as MarigoldUserException, is what the caller receives.
            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-9B45750F", "9B45750F", "Plugins", "Marigold", "ExternalContentFolderMustBeSelected", "MarigoldUserException")]
        public static MarigoldUserException ExternalContentFolderMustBeSelected() {
            // Without an argument, the resource property's text becomes Message directly. Since
            // string.Format is never called, any braces in that text stay literal and no
            // FormatException can arise here.
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.ExternalContentFolderMustBeSelected
            ) {
                ExceptionCode = "Plugins-Marigold-9B45750F",
                ResourceKey = "ExternalContentFolderMustBeSelected",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                // This is a plain GetString with InvariantCulture. Unlike in the formatting
                // factories, a key missing from the invariant resources just leaves
                // InvariantMessage null instead of throwing.
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("ExternalContentFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-5C6ED8A3", "5C6ED8A3", "Plugins", "Marigold", "FailedToLoadImageFolder", "MarigoldUserException")]
        public static MarigoldUserException FailedToLoadImageFolder() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.FailedToLoadImageFolder
            ) {
                ExceptionCode = "Plugins-Marigold-5C6ED8A3",
                ResourceKey = "FailedToLoadImageFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("FailedToLoadImageFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// The trailing 0 belongs to the resource key as it stands: the property name, the
        /// ResourceKey literal and the GetString key all include it. ResourceManager matches keys
        /// case-sensitively unless its IgnoreCase is set, so all three must keep the exact
        /// spelling.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-7A834D79", "7A834D79", "Plugins", "Marigold", "FailedToLoadRootFolders0", "MarigoldUserException")]
        public static MarigoldUserException FailedToLoadRootFolders0(object arg0) {
            var exception = new MarigoldUserException(
                string.Format(Globalization.UserExceptions.Marigold.FailedToLoadRootFolders0, arg0)
            ) {
                ExceptionCode = "Plugins-Marigold-7A834D79",
                ResourceKey = "FailedToLoadRootFolders0",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                // Only arg0 is passed, so the invariant template may use {0} and nothing higher; a
                // {1} in it would make string.Format throw FormatException. The localized template
                // in the constructor call carries the same restriction.
                exception.InvariantMessage = string.Format(
                    global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("FailedToLoadRootFolders0", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-874458B3", "874458B3", "Plugins", "Marigold", "MailMergeExternalFolderMustBeSelected", "MarigoldUserException")]
        public static MarigoldUserException MailMergeExternalFolderMustBeSelected() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.MailMergeExternalFolderMustBeSelected
            ) {
                ExceptionCode = "Plugins-Marigold-874458B3",
                ResourceKey = "MailMergeExternalFolderMustBeSelected",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("MailMergeExternalFolderMustBeSelected", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// Neither string.Format call passes a format provider, so both format arg0 with the
        /// current culture. A numeric argument such as 1234.5 therefore renders the same way in
        /// Message and InvariantMessage, and only the surrounding template text differs by
        /// language.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-AED9D8AB", "AED9D8AB", "Plugins", "Marigold", "NestedDynamicContentIsNotSupportedForTypeEmailOffer", "MarigoldUserException")]
        public static MarigoldUserException NestedDynamicContentIsNotSupportedForTypeEmailOffer(object arg0) {
            var exception = new MarigoldUserException(
                string.Format(Globalization.UserExceptions.Marigold.NestedDynamicContentIsNotSupportedForTypeEmailOffer, arg0)
            ) {
                ExceptionCode = "Plugins-Marigold-AED9D8AB",
                ResourceKey = "NestedDynamicContentIsNotSupportedForTypeEmailOffer",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(
                    global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("NestedDynamicContentIsNotSupportedForTypeEmailOffer", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// The resource property is read as the constructor argument, so the lookup happens before
        /// the object initializer. Message is fixed at that point and is not changed by the
        /// ResourceKey assigned afterwards.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-525AECB7", "525AECB7", "Plugins", "Marigold", "OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection", "MarigoldUserException")]
        public static MarigoldUserException OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection
            ) {
                ExceptionCode = "Plugins-Marigold-525AECB7",
                ResourceKey = "OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("OnlyAttributeValuesAreSupportedForDynamicAssetContentSelection", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-C2C18201", "C2C18201", "Plugins", "Marigold", "PleaseChooseFolder", "MarigoldUserException")]
        public static MarigoldUserException PleaseChooseFolder() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseChooseFolder
            ) {
                ExceptionCode = "Plugins-Marigold-C2C18201",
                ResourceKey = "PleaseChooseFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseChooseFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-C2BEF52A", "C2BEF52A", "Plugins", "Marigold", "PleaseSelectDatabaseEntity", "MarigoldUserException")]
        public static MarigoldUserException PleaseSelectDatabaseEntity() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseSelectDatabaseEntity
            ) {
                ExceptionCode = "Plugins-Marigold-C2BEF52A",
                ResourceKey = "PleaseSelectDatabaseEntity",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseSelectDatabaseEntity", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-90819824", "90819824", "Plugins", "Marigold", "PleaseSelectExternalContentFolder", "MarigoldUserException")]
        public static MarigoldUserException PleaseSelectExternalContentFolder() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseSelectExternalContentFolder
            ) {
                ExceptionCode = "Plugins-Marigold-90819824",
                ResourceKey = "PleaseSelectExternalContentFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseSelectExternalContentFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// ResourceKey here is the literal PleaseSelectMailMergeExternalFolder, while the text
        /// comes from the property of the same name. Within this method they are linked only by
        /// spelling, not by any lookup on ResourceKey.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-9E67A90E", "9E67A90E", "Plugins", "Marigold", "PleaseSelectMailMergeExternalFolder", "MarigoldUserException")]
        public static MarigoldUserException PleaseSelectMailMergeExternalFolder() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseSelectMailMergeExternalFolder
            ) {
                ExceptionCode = "Plugins-Marigold-9E67A90E",
                ResourceKey = "PleaseSelectMailMergeExternalFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseSelectMailMergeExternalFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-B3BB732", "B3BB732", "Plugins", "Marigold", "PleaseSelectValidExternalContentFolder", "MarigoldUserException")]
        public static MarigoldUserException PleaseSelectValidExternalContentFolder() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseSelectValidExternalContentFolder
            ) {
                ExceptionCode = "Plugins-Marigold-B3BB732",
                ResourceKey = "PleaseSelectValidExternalContentFolder",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseSelectValidExternalContentFolder", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// This factory takes no content and parses nothing; it only builds the exception with its
        /// fixed resource text.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-8DF6691A", "8DF6691A", "Plugins", "Marigold", "PleaseSpecifyValidJSONContent", "MarigoldUserException")]
        public static MarigoldUserException PleaseSpecifyValidJSONContent() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PleaseSpecifyValidJSONContent
            ) {
                ExceptionCode = "Plugins-Marigold-8DF6691A",
                ResourceKey = "PleaseSpecifyValidJSONContent",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PleaseSpecifyValidJSONContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        [ExceptionDisplay("Plugins-Marigold-3176EF9B", "3176EF9B", "Plugins", "Marigold", "PropertyMapIsNotProvided", "MarigoldUserException")]
        public static MarigoldUserException PropertyMapIsNotProvided() {
            var exception = new MarigoldUserException(
                Globalization.UserExceptions.Marigold.PropertyMapIsNotProvided
            ) {
                ExceptionCode = "Plugins-Marigold-3176EF9B",
                ResourceKey = "PropertyMapIsNotProvided",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("PropertyMapIsNotProvided", System.Globalization.CultureInfo.InvariantCulture);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }


        /// <summary>
        /// Adding a factory means copying a block like this one. The entry name then changes in
        /// four places besides the method name: the resource property, the ResourceKey literal, the
        /// GetString key and the attribute's fifth argument. The code also changes, both in the
        /// attribute and in ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Plugins-Marigold-54776706", "54776706", "Plugins", "Marigold", "TableAssetsAreNotSupportedForTypeOfEmailOffer", "MarigoldUserException")]
        public static MarigoldUserException TableAssetsAreNotSupportedForTypeOfEmailOffer(object arg0) {
            var exception = new MarigoldUserException(
                string.Format(Globalization.UserExceptions.Marigold.TableAssetsAreNotSupportedForTypeOfEmailOffer, arg0)
            ) {
                ExceptionCode = "Plugins-Marigold-54776706",
                ResourceKey = "TableAssetsAreNotSupportedForTypeOfEmailOffer",
                ResourceFileName = "Marigold",
                ResourceGroupName = "Plugins"
            };
            if (!global::PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.Culture))
            {
                exception.InvariantMessage = string.Format(
                    global::PelneRex.Plugins.Exceptions.Globalization.UserExceptions.Marigold.ResourceManager.GetString("TableAssetsAreNotSupportedForTypeOfEmailOffer", System.Globalization.CultureInfo.InvariantCulture),
                    arg0);
            }

            return exception.AddMetadata<MarigoldUserException>();
        }

    }
}
