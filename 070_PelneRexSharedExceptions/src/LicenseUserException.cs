/*
 * Builds license-related user exceptions whose text comes from the UserExceptions.License resource
 * class. Three constructors tag an exception with a catch-all code and the DynamicMessage key.
 * Each static factory works in the same order: it reads or formats its resource string and builds
 * the exception. It then overwrites the code and resource coordinates in an object initializer.
 * When the resource class's culture is not invariant, it adds a culture-invariant copy of the
 * text. It finishes with AddMetadata. Factories return the exception rather than throw it, so
 * callers write the throw themselves. The strings in each ExceptionDisplay attribute repeat the
 * code and key assigned in the method body, so both places must be edited together.
 */
using UserExceptions = PelneRex.Shared.Exceptions.Globalization.UserExceptions;

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException, whose ResourceFileName, ResourceGroupName, ResourceKey,
    /// ExceptionCode and InvariantMessage members are assigned throughout this class; the
    /// constructors supply only the catch-all values, and the factories replace them with
    /// entry-specific ones.
    /// </summary>
    public class LicenseUserException : UserException
    {
        /// <summary>
        /// The base message is left as the base type sets it, so this form carries no license text,
        /// only the catch-all code and key.
        /// </summary>
        public LicenseUserException()
        {
            // The same four assignments appear in all three constructors, so a change to the
            // default code or key has to be made in each of them.
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            // DynamicMessage marks the text as supplied by the caller rather than read from one
            // fixed entry; every factory overwrites this with its own key.
            ResourceKey = "DynamicMessage";
            // The 0000000 suffix equals the code declared on the WithMessage attribute, so
            // constructor-built and WithMessage-built exceptions share one code.
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// The caller's text goes straight to the base as the message with no resource lookup or
        /// string.Format, so any braces in message are kept literally.
        /// </summary>
        public LicenseUserException(string message) : base(message)
        {
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// inner is kept as InnerException through the base constructor, so the original failure
        /// and its stack trace stay attached while code and key remain the catch-all ones.
        /// </summary>
        public LicenseUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// $"{message}" (used when only the message is known)
        /// </summary>
        [ExceptionDisplay("Shared-License-0000000", "0000000", "Shared", "License", "WithMessage", "LicenseUserException")]
        public static LicenseUserException WithMessage(string message)
        {
            // This goes through the one-argument constructor, so the result keeps the catch-all
            // code and DynamicMessage key. No InvariantMessage is set because the text does not
            // come from the resource class. The result of AddMetadata is returned directly as
            // LicenseUserException.
            return new LicenseUserException(message).AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// $"{message}" (used when only the message is known)
        /// </summary>
        public static LicenseUserException WithMessage(string message, System.Exception exception)
        {
            // This is the same as the one-argument form except that exception becomes
            // InnerException. This overload has no ExceptionDisplay attribute, although the code
            // and key it ends up with are the same catch-all ones.
            return new LicenseUserException(message, exception).AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Current license is invalid.
        /// </summary>
        [ExceptionDisplay("Shared-License-3CB6C515", "3CB6C515", "Shared", "License", "CurrentLicenseIsInvalid", "LicenseUserException")]
        public static LicenseUserException CurrentLicenseIsInvalid(object arg0)
        {
            // The template is read through the resource class property, and arg0 fills its {0}
            // slot. A null arg0 renders as an empty string. A template with no {0} ignores the
            // argument, while one using {1} or higher throws FormatException because only one
            // argument is passed.
            var message = string.Format(
                UserExceptions.License.CurrentLicenseIsInvalid,
                arg0
                );
            // The object initializer runs after the constructor, so these values replace the
            // catch-all code and DynamicMessage key; file and group names are written again with
            // the same values they already had.
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-3CB6C515",
                ResourceKey = "CurrentLicenseIsInvalid",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            // The invariant copy is built only when IsInvariantUICulture reports that the resource
            // class's Culture is not invariant; otherwise the localized message is already the
            // invariant text and InvariantMessage is not touched here.
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The same key is looked up with CultureInfo.InvariantCulture, which resolves to
                // the neutral resources, and formatted with the same arg0. GetString returns null
                // for a key it cannot find, and string.Format then throws ArgumentNullException,
                // so the key string must stay equal to the property name above.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("CurrentLicenseIsInvalid", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            // AddMetadata runs last, after code, key and invariant text are all set, so it sees
            // the finished exception; its result is what the caller throws.
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// An error occurred while validating the license remotely.
        /// </summary>
        [ExceptionDisplay("Shared-License-C6CAEB26", "C6CAEB26", "Shared", "License", "ErrorValidatingTheLicenseRemotely", "LicenseUserException")]
        public static LicenseUserException ErrorValidatingTheLicenseRemotely(System.Exception exception)
        {
            // This template is used as is, without string.Format, so any braces in the resource
            // text stay literal instead of being treated as placeholders.
            var message = UserExceptions.License.ErrorValidatingTheLicenseRemotely;
            // The local is named exception1 because the parameter already uses the name exception;
            // the parameter is passed on as the inner exception, keeping the underlying remote
            // failure attached.
            var exception1 = new LicenseUserException(message, exception)
            {
                ExceptionCode = "Shared-License-C6CAEB26",
                ResourceKey = "ErrorValidatingTheLicenseRemotely",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            // The culture check is identical to the formatted factories, but here the invariant
            // text is a plain lookup with no argument to substitute.
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = UserExceptions.License.ResourceManager.GetString("ErrorValidatingTheLicenseRemotely", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The inner exception set in the constructor is not changed by AddMetadata's call
            // site, so callers can still inspect the remote failure through InnerException.
            return exception1.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Invalid remote license.
        /// </summary>
        [ExceptionDisplay("Shared-License-8FDEA61E", "8FDEA61E", "Shared", "License", "InvalidRemoteLicense", "LicenseUserException")]
        public static LicenseUserException InvalidRemoteLicense()
        {
            // Parameterless factory: the message is the resource text for the resource class's
            // culture, with nothing substituted.
            var message = UserExceptions.License.InvalidRemoteLicense;
            // ResourceKey must equal the name passed to GetString below, and ExceptionCode must
            // equal the first attribute string, so renaming an entry touches three places in this
            // method.
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-8FDEA61E",
                ResourceKey = "InvalidRemoteLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // Without this line, a non-invariant culture would leave only the localized text
                // on the exception.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("InvalidRemoteLicense", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License does not contain any serial numbers.
        /// </summary>
        [ExceptionDisplay("Shared-License-D4F1AAD1", "D4F1AAD1", "Shared", "License", "LicenseDoesNotContainAnySerialNumbers", "LicenseUserException")]
        public static LicenseUserException LicenseDoesNotContainAnySerialNumbers()
        {
            // The text is fixed, so two exceptions from this factory under the same culture carry
            // identical messages and codes.
            var message = UserExceptions.License.LicenseDoesNotContainAnySerialNumbers;
            // This initializer follows the same pattern as the other factories, and only the code
            // and key values change.
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-D4F1AAD1",
                ResourceKey = "LicenseDoesNotContainAnySerialNumbers",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            // The check reads UserExceptions.License.Culture each time, so changing that culture
            // between calls changes whether the invariant copy is added.
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseDoesNotContainAnySerialNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License does permit cloud nodes.
        /// </summary>
        [ExceptionDisplay("Shared-License-464C6E1B", "464C6E1B", "Shared", "License", "LicenseDoesPermitCloudNodes", "LicenseUserException")]
        public static LicenseUserException LicenseDoesPermitCloudNodes()
        {
            // The message is taken verbatim from the property of the same name; the key string
            // below and this property name must agree.
            var message = UserExceptions.License.LicenseDoesPermitCloudNodes;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-464C6E1B",
                ResourceKey = "LicenseDoesPermitCloudNodes",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            // When the culture is invariant, Message already holds the neutral text, so a second
            // lookup would only repeat it.
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseDoesPermitCloudNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License expiry date not found.
        /// </summary>
        [ExceptionDisplay("Shared-License-DE1F0EC3", "DE1F0EC3", "Shared", "License", "LicenseExpiryDateNotFound", "LicenseUserException")]
        public static LicenseUserException LicenseExpiryDateNotFound()
        {
            // This parameterless factory takes no input, so it cannot fail on argument values;
            // only a missing resource entry could affect it.
            var message = UserExceptions.License.LicenseExpiryDateNotFound;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-DE1F0EC3",
                ResourceKey = "LicenseExpiryDateNotFound",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // This is a plain GetString lookup; its result is stored as is, and a missing
                // entry would leave InvariantMessage null rather than throw, because there is no
                // Format call here.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseExpiryDateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License is not valid for the current version of the software.
        /// </summary>
        [ExceptionDisplay("Shared-License-9A2A58C2", "9A2A58C2", "Shared", "License", "LicenseIsNotValidForTheCurrentVersionOfTheSoftware", "LicenseUserException")]
        public static LicenseUserException LicenseIsNotValidForTheCurrentVersionOfTheSoftware()
        {
            // The message carries no version value; callers that need the version in the text
            // would have to use WithMessage, which keeps the catch-all code.
            var message = UserExceptions.License.LicenseIsNotValidForTheCurrentVersionOfTheSoftware;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-9A2A58C2",
                ResourceKey = "LicenseIsNotValidForTheCurrentVersionOfTheSoftware",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The invariant text matches the key set in the initializer above, so logs can
                // pair the localized and neutral messages by key.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseIsNotValidForTheCurrentVersionOfTheSoftware", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License serial number are not valid for this server.
        /// </summary>
        [ExceptionDisplay("Shared-License-D2CC5485", "D2CC5485", "Shared", "License", "LicenseSerialNumberAreNotValidForThisServer", "LicenseUserException")]
        public static LicenseUserException LicenseSerialNumberAreNotValidForThisServer()
        {
            // This factory and the next one use separate keys and codes even though their texts
            // are close, so each can be looked up and displayed independently.
            var message = UserExceptions.License.LicenseSerialNumberAreNotValidForThisServer;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-D2CC5485",
                ResourceKey = "LicenseSerialNumberAreNotValidForThisServer",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The invariant lookup here uses this method's own key, not the one from the
                // neighbouring serial-number factory.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseSerialNumberAreNotValidForThisServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License serial number is invalid for this server.
        /// </summary>
        [ExceptionDisplay("Shared-License-692477C3", "692477C3", "Shared", "License", "LicenseSerialNumberIsInvalidForThisServer", "LicenseUserException")]
        public static LicenseUserException LicenseSerialNumberIsInvalidForThisServer()
        {
            // The message and code come from the second serial-number entry; selecting the wrong
            // factory yields a different ExceptionCode even if the texts read alike.
            var message = UserExceptions.License.LicenseSerialNumberIsInvalidForThisServer;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-692477C3",
                ResourceKey = "LicenseSerialNumberIsInvalidForThisServer",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The key string must stay identical to ResourceKey above for the neutral text to
                // match the localized one.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseSerialNumberIsInvalidForThisServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License validation details are invalid.
        /// </summary>
        [ExceptionDisplay("Shared-License-7529DD15", "7529DD15", "Shared", "License", "LicenseValidationDetailsAreInvalid", "LicenseUserException")]
        public static LicenseUserException LicenseValidationDetailsAreInvalid(object arg0)
        {
            // arg0 is an object, so string.Format renders it with ToString, or with IFormattable
            // formatting when the type supports it, under the current culture.
            var message = string.Format(
                UserExceptions.License.LicenseValidationDetailsAreInvalid,
                arg0
                );
            // The code and key replace the catch-all values; the formatted message is already
            // fixed at this point and is not reformatted later.
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-7529DD15",
                ResourceKey = "LicenseValidationDetailsAreInvalid",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages carry
                // the same value, although number or date formatting inside arg0 follows the
                // current culture in both.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("LicenseValidationDetailsAreInvalid", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License validation details cannot be found. Please upload valid license.
        /// </summary>
        [ExceptionDisplay("Shared-License-FF557018", "FF557018", "Shared", "License", "LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense", "LicenseUserException")]
        public static LicenseUserException LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense()
        {
            // Fixed text with no argument; the entry's key is long but must be copied exactly into
            // ResourceKey and GetString.
            var message = UserExceptions.License.LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-FF557018",
                ResourceKey = "LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The exact key string used here is what lets the invariant lookup find the same
                // entry as the property above.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// License verification failed.
        /// </summary>
        [ExceptionDisplay("Shared-License-FA1FAA3D", "FA1FAA3D", "Shared", "License", "LicenseVerificationFailed", "LicenseUserException")]
        public static LicenseUserException LicenseVerificationFailed(object arg0)
        {
            // arg0 fills {0} in the localized template; for example, if the template ends with ":
            // {0}." and arg0 is "expired", the message ends with ": expired.".
            var message = string.Format(
                UserExceptions.License.LicenseVerificationFailed,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-FA1FAA3D",
                ResourceKey = "LicenseVerificationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The invariant message is formatted from the neutral template with the same arg0,
                // so only the surrounding words differ between the two messages.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("LicenseVerificationFailed", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Maximum time limit has passed since the license activation was last validated.
        /// </summary>
        [ExceptionDisplay("Shared-License-83B99077", "83B99077", "Shared", "License", "MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated", "LicenseUserException")]
        public static LicenseUserException MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated()
        {
            // The text carries no elapsed time or limit, so callers cannot read those values from
            // the message.
            var message = UserExceptions.License.MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-83B99077",
                ResourceKey = "MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The invariant copy is stored only on non-invariant cultures, as in every factory
                // here.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// No license found.
        /// </summary>
        [ExceptionDisplay("Shared-License-3A66D5F8", "3A66D5F8", "Shared", "License", "NoLicenseFound", "LicenseUserException")]
        public static LicenseUserException NoLicenseFound()
        {
            // This is the simplest factory shape: fixed text, no inner exception and no argument.
            var message = UserExceptions.License.NoLicenseFound;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-3A66D5F8",
                ResourceKey = "NoLicenseFound",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // This neutral lookup is what remains readable when the localized message is in
                // another language.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("NoLicenseFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Number of installed clients exceeds premitted licensed value.
        /// </summary>
        [ExceptionDisplay("Shared-License-4C05541F", "4C05541F", "Shared", "License", "NumberOfInstalledClientsExceedsPremittedLicensedValue", "LicenseUserException")]
        public static LicenseUserException NumberOfInstalledClientsExceedsPremittedLicensedValue()
        {
            // No counts are formatted in, so the installed and permitted numbers do not appear in
            // this exception.
            var message = UserExceptions.License.NumberOfInstalledClientsExceedsPremittedLicensedValue;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-4C05541F",
                ResourceKey = "NumberOfInstalledClientsExceedsPremittedLicensedValue",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The invariant lookup mirrors the localized property of the same name.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("NumberOfInstalledClientsExceedsPremittedLicensedValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Number of installed server nodes exceeds premitted licensed value.
        /// </summary>
        [ExceptionDisplay("Shared-License-B4A580B", "B4A580B", "Shared", "License", "NumberOfInstalledServerNodesExceedsPremittedLicensedValue", "LicenseUserException")]
        public static LicenseUserException NumberOfInstalledServerNodesExceedsPremittedLicensedValue()
        {
            // The code suffix here has seven characters while most factories use eight; it is
            // compared as a whole string, so it must be copied exactly wherever it is matched.
            var message = UserExceptions.License.NumberOfInstalledServerNodesExceedsPremittedLicensedValue;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-B4A580B",
                ResourceKey = "NumberOfInstalledServerNodesExceedsPremittedLicensedValue",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The neutral text for the same key is stored alongside the localized message.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("NumberOfInstalledServerNodesExceedsPremittedLicensedValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Operational database has server suffix {0}, no server suffix is specified in the license.
        /// </summary>
        [ExceptionDisplay("Shared-License-F7C5DAB5", "F7C5DAB5", "Shared", "License", "OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense(object arg0)
        {
            // If the template matches the summary, arg0 "_EU" yields "Operational database has
            // server suffix _EU, no server suffix is specified in the license."
            var message = string.Format(
                UserExceptions.License.OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-F7C5DAB5",
                ResourceKey = "OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The same suffix value is placed into the neutral template, so both messages name
                // the same suffix.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Operational database name is missing licensed server suffix.
        /// </summary>
        [ExceptionDisplay("Shared-License-6F4E3B91", "6F4E3B91", "Shared", "License", "OperationalDatabaseNameIsMissingLicensedServerSuffix", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseNameIsMissingLicensedServerSuffix()
        {
            // Fixed text; the suffix that is missing is not named, unlike the neighbouring suffix
            // factories, which take arg0.
            var message = UserExceptions.License.OperationalDatabaseNameIsMissingLicensedServerSuffix;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-6F4E3B91",
                ResourceKey = "OperationalDatabaseNameIsMissingLicensedServerSuffix",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // This is a plain invariant lookup with no Format call, so braces in the neutral
                // text would stay literal.
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("OperationalDatabaseNameIsMissingLicensedServerSuffix", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Operational database server name does not match licensed database server name '{0}'.
        /// </summary>
        [ExceptionDisplay("Shared-License-FD36EC1C", "FD36EC1C", "Shared", "License", "OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName(object arg0)
        {
            // If the template matches the summary, arg0 "SQL01" yields "Operational database
            // server name does not match licensed database server name 'SQL01'."; the quotes come
            // from the template, not from arg0.
            var message = string.Format(
                UserExceptions.License.OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-FD36EC1C",
                ResourceKey = "OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The licensed name in arg0 appears in both the localized and the invariant
                // message.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Operational database server suffix '{0}' does not match licensed server suffix.
        /// </summary>
        [ExceptionDisplay("Shared-License-CA16CD3D", "CA16CD3D", "Shared", "License", "OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix(object arg0)
        {
            // With a template like the summary, arg0 "_US" gives "Operational database server
            // suffix '_US' does not match licensed server suffix."
            var message = string.Format(
                UserExceptions.License.OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-CA16CD3D",
                ResourceKey = "OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // Formatting uses the same single argument, so the neutral template must also use
                // only {0}.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Remote license validation failed. {0} try again.
        /// </summary>
        [ExceptionDisplay("Shared-License-537A178F", "537A178F", "Shared", "License", "RemoteLicenseValidationFailed", "LicenseUserException")]
        public static LicenseUserException RemoteLicenseValidationFailed(object arg0)
        {
            // The argument sits mid-sentence; with a template like the summary, arg0 "Please"
            // gives "Remote license validation failed. Please try again.", and a null arg0 leaves
            // a leading space before "try".
            var message = string.Format(
                UserExceptions.License.RemoteLicenseValidationFailed,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-537A178F",
                ResourceKey = "RemoteLicenseValidationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // arg0 is inserted unchanged into the neutral template, so if the caller localized
                // the arg0 text itself, that localized fragment also appears inside the invariant
                // message.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("RemoteLicenseValidationFailed", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Remote validation URL has not been provided.
        /// </summary>
        [ExceptionDisplay("Shared-License-AB4B3A74", "AB4B3A74", "Shared", "License", "RemoteValidationURLHasNotBeenProvided", "LicenseUserException")]
        public static LicenseUserException RemoteValidationURLHasNotBeenProvided()
        {
            // Fixed text and no inner exception; the missing setting is not named in the message.
            var message = UserExceptions.License.RemoteValidationURLHasNotBeenProvided;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-AB4B3A74",
                ResourceKey = "RemoteValidationURLHasNotBeenProvided",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("RemoteValidationURLHasNotBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Signature verification failed.
        /// </summary>
        [ExceptionDisplay("Shared-License-43AEDBCE", "43AEDBCE", "Shared", "License", "SignatureVerificationFailed", "LicenseUserException")]
        public static LicenseUserException SignatureVerificationFailed(object arg0)
        {
            // arg0 is the only detail about the failed signature that reaches the message;
            // whatever its ToString returns is embedded as is.
            var message = string.Format(
                UserExceptions.License.SignatureVerificationFailed,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-43AEDBCE",
                ResourceKey = "SignatureVerificationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The same value is formatted into the neutral template.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("SignatureVerificationFailed", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Unable to authenticate the user.
        /// </summary>
        [ExceptionDisplay("Shared-License-3A92B203", "3A92B203", "Shared", "License", "UnableToAuthenticateTheUser", "LicenseUserException")]
        public static LicenseUserException UnableToAuthenticateTheUser()
        {
            // No user identity is passed, so the message never names the user.
            var message = UserExceptions.License.UnableToAuthenticateTheUser;
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-3A92B203",
                ResourceKey = "UnableToAuthenticateTheUser",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.License.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Unable to parse the validation response.
        /// </summary>
        [ExceptionDisplay("Shared-License-D233262E", "D233262E", "Shared", "License", "UnableToParseTheValidationResponse", "LicenseUserException")]
        public static LicenseUserException UnableToParseTheValidationResponse(System.Exception exception)
        {
            // This follows the ErrorValidatingTheLicenseRemotely shape: fixed text, the caller's
            // exception kept as inner, and the local renamed to avoid the parameter name.
            var message = UserExceptions.License.UnableToParseTheValidationResponse;
            var exception1 = new LicenseUserException(message, exception)
            {
                ExceptionCode = "Shared-License-D233262E",
                ResourceKey = "UnableToParseTheValidationResponse",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The inner exception is unaffected by the culture branch; only InvariantMessage
                // depends on it.
                exception1.InvariantMessage = UserExceptions.License.ResourceManager.GetString("UnableToParseTheValidationResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception1.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Unable to read the license file '{0}'.
        /// </summary>
        [ExceptionDisplay("Shared-License-4A6FA1A8", "4A6FA1A8", "Shared", "License", "UnableToReadTheLicenseFile", "LicenseUserException")]
        public static LicenseUserException UnableToReadTheLicenseFile(object arg0)
        {
            // With a template like the summary, arg0 "C:\lic\app.lic" gives "Unable to read the
            // license file 'C:\lic\app.lic'."; no inner exception is kept, so any I/O error must
            // be logged by the caller.
            var message = string.Format(
                UserExceptions.License.UnableToReadTheLicenseFile,
                arg0
                );
            var exception = new LicenseUserException(message)
            {
                ExceptionCode = "Shared-License-4A6FA1A8",
                ResourceKey = "UnableToReadTheLicenseFile",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!UserExceptions.License.Culture.IsInvariantUICulture())
            {
                // The file path appears in the invariant message too, so both texts identify the
                // same file.
                exception.InvariantMessage = string.Format(UserExceptions.License.ResourceManager.GetString("UnableToReadTheLicenseFile", System.Globalization.CultureInfo.InvariantCulture),
                    arg0
                    );
            }
            // As in every factory, the exception is returned unthrown, and the caller decides
            // where to throw it.
            return exception.AddMetadata<LicenseUserException>();
        }

    }
}
