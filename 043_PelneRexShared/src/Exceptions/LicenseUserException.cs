/*
 * Builds license-related user exceptions, each tagged with an error code, a resource key, and the
 * resource file and group names "License" and "Shared". The constructors give every instance a
 * generic identity (key "DynamicMessage", code "Shared-License-0000000"). Each static catalogue
 * factory then overwrites that identity through an object initializer. It reads its text from the
 * generated License resource class, formats at most one argument into it, and, when
 * IsInvariantUICulture returns false for that class's Culture, also stores an invariant-culture
 * text in InvariantMessage. Every factory ends by returning the result of
 * AddMetadata<LicenseUserException>().
 */
using System;

#nullable enable

namespace PelneRex.Shared.Exceptions
{
    /// <summary>
    /// Derives from UserException. ResourceFileName, ResourceGroupName, ResourceKey and
    /// ExceptionCode are assigned in every constructor and factory but never read in this class.
    /// InvariantMessage is set only by the catalogue factories and only under the culture check.
    /// </summary>
    public class LicenseUserException : UserException
    {
        /// <summary>
        /// Parameterless constructor: sets the generic identity and leaves Message to whatever the
        /// base parameterless constructor supplies.
        /// </summary>
        public LicenseUserException()
        {
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            // This key survives only on the WithMessage path, where the text comes from the caller
            // rather than from a named resource entry. Each catalogue factory replaces it with its
            // own key.
            ResourceKey = "DynamicMessage";
            // The suffix 0000000 is the same short code that the ExceptionDisplay attribute on
            // WithMessage(string) declares, so the generic path and its attribute agree.
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, with the text passed to the base. The
        /// catalogue factories call this overload. Their object initializers run after this body,
        /// so the entry-specific code and key replace "DynamicMessage" and 0000000, while file and
        /// group are written twice with the same values.
        /// </summary>
        public LicenseUserException(string message) : base(message)
        {
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// Keeps the given exception as InnerException. WithMessage(string, Exception),
        /// ErrorValidatingTheLicenseRemotely and UnableToParseTheValidationResponse call this
        /// overload, and each of those passes its caller's exception straight through.
        /// </summary>
        public LicenseUserException(string message, System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "License";
            ResourceGroupName = "Shared";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Shared-License-0000000";
        }

        /// <summary>
        /// Wraps free caller text under the generic identity. There is no object initializer and no
        /// culture check here, so the code stays Shared-License-0000000, the key stays
        /// DynamicMessage, and InvariantMessage is not assigned by this method.
        /// </summary>
        [ExceptionDisplay("Shared-License-0000000", "0000000", "Shared", "License", "WithMessage", "LicenseUserException")]
        public static LicenseUserException WithMessage(string message)
        {
            // The value returned by AddMetadata is what reaches the caller, not the local
            // instance, so any replacement or wrapping done by that call is what gets thrown.
            return new LicenseUserException(message)
                .AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Overload that also records a cause. It carries no ExceptionDisplay attribute, yet it
        /// ends up with the same code and key as the one-argument overload, because both rely only
        /// on the constructor defaults.
        /// </summary>
        public static LicenseUserException WithMessage(string message, System.Exception exception)
        {
            return new LicenseUserException(message, exception)
                .AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Takes one value to insert into the localized template. Because arg0 is typed object, any
        /// value is accepted, and String.Format writes a null arg0 as an empty string. A template
        /// using a placeholder index above {0} makes String.Format throw FormatException, so no
        /// exception object is built at all.
        /// </summary>
        [ExceptionDisplay("Shared-License-3CB6C515", "3CB6C515", "Shared", "License", "CurrentLicenseIsInvalid", "LicenseUserException")]
        public static LicenseUserException CurrentLicenseIsInvalid(
            // LicenseUserException.CurrentLicenseIsInvalid
            object arg0)
        {
            // Formatting happens before construction, so Message is final text. For example, a
            // template "Value {0}" with arg0 = 5 gives "Value 5". The ExceptionCode here equals
            // "Shared-License-" plus the short code that the attribute above repeats, and both
            // copies must change together.
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.CurrentLicenseIsInvalid, arg0))
            {
                ExceptionCode = "Shared-License-3CB6C515",
                ResourceKey = "CurrentLicenseIsInvalid",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            // The condition is evaluated per call against the resource class's static Culture.
            // When IsInvariantUICulture returns true, this method never assigns InvariantMessage,
            // and nothing here copies Message into it.
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // GetString is called here with the invariant culture, unlike the strongly typed
                // property used for the main message. Any difference between the two texts
                // therefore comes from the Culture property that property reads. The same argument
                // is formatted into both texts, so both describe one value.
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("CurrentLicenseIsInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata is called only after every property, including InvariantMessage, has its
            // final value, so it never runs on a half-filled instance.
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Wraps a caught exception instead of formatting a value. The localized text is used as it
        /// stands, and the caller's exception becomes InnerException, so the original failure's
        /// details stay on the cause rather than in the message.
        /// </summary>
        [ExceptionDisplay("Shared-License-C6CAEB26", "C6CAEB26", "Shared", "License", "ErrorValidatingTheLicenseRemotely", "LicenseUserException")]
        public static LicenseUserException ErrorValidatingTheLicenseRemotely(
            // LicenseUserException.ErrorValidatingTheLicenseRemotely
            System.Exception exception)
        {
            // Exception's (message, inner) constructor accepts a null inner, so a null argument
            // here simply yields an exception with no InnerException.
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ErrorValidatingTheLicenseRemotely, exception)
            {
                ExceptionCode = "Shared-License-C6CAEB26",
                ResourceKey = "ErrorValidatingTheLicenseRemotely",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // No String.Format on this path, so any braces in the resource text are kept
                // literally. If the invariant lookup finds no entry by this name, GetString
                // returns null and InvariantMessage becomes null.
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("ErrorValidatingTheLicenseRemotely", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless catalogue entry. Both texts come directly from resources, so for a given
        /// Culture setting every call produces the same Message and the same InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Shared-License-8FDEA61E", "8FDEA61E", "Shared", "License", "InvalidRemoteLicense", "LicenseUserException")]
        public static LicenseUserException InvalidRemoteLicense()
        {
            // Message is read through the strongly typed property, which consults the resource
            // class's Culture, while the invariant text below is a separate name-based lookup. The
            // two reads are only linked by using the same key string.
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.InvalidRemoteLicense)
            {
                ExceptionCode = "Shared-License-8FDEA61E",
                ResourceKey = "InvalidRemoteLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("InvalidRemoteLicense", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Takes no argument, so neither text says which license was examined. The code
        /// Shared-License-D4F1AAD1 alone distinguishes this case for a handler.
        /// </summary>
        [ExceptionDisplay("Shared-License-D4F1AAD1", "D4F1AAD1", "Shared", "License", "LicenseDoesNotContainAnySerialNumbers", "LicenseUserException")]
        public static LicenseUserException LicenseDoesNotContainAnySerialNumbers()
        {
            // The key in the initializer, the property name on this line and the GetString literal
            // below all spell the same entry name. Renaming one without the others would make the
            // two texts come from different entries, or leave InvariantMessage null.
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseDoesNotContainAnySerialNumbers)
            {
                ExceptionCode = "Shared-License-D4F1AAD1",
                ResourceKey = "LicenseDoesNotContainAnySerialNumbers",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseDoesNotContainAnySerialNumbers", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Same parameterless pattern. The code string appears twice, in the attribute and in the
        /// initializer, so a change to either copy must be mirrored in the other, or displays built
        /// from the attribute will not match thrown instances.
        /// </summary>
        [ExceptionDisplay("Shared-License-464C6E1B", "464C6E1B", "Shared", "License", "LicenseDoesPermitCloudNodes", "LicenseUserException")]
        public static LicenseUserException LicenseDoesPermitCloudNodes()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseDoesPermitCloudNodes)
            {
                ExceptionCode = "Shared-License-464C6E1B",
                ResourceKey = "LicenseDoesPermitCloudNodes",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // ResourceManager matches resource names exactly, so this literal must stay
                // identical to the property name used for Message.
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseDoesPermitCloudNodes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry whose text does not depend on the caller. Only the Culture setting
        /// at the moment of the call decides which language Message uses.
        /// </summary>
        [ExceptionDisplay("Shared-License-DE1F0EC3", "DE1F0EC3", "Shared", "License", "LicenseExpiryDateNotFound", "LicenseUserException")]
        public static LicenseUserException LicenseExpiryDateNotFound()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseExpiryDateNotFound)
            {
                ExceptionCode = "Shared-License-DE1F0EC3",
                ResourceKey = "LicenseExpiryDateNotFound",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseExpiryDateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// The Culture property is read anew on each call, both for Message and for the check
        /// below. Changing Culture between calls affects exceptions built afterwards but not ones
        /// already created.
        /// </summary>
        [ExceptionDisplay("Shared-License-9A2A58C2", "9A2A58C2", "Shared", "License", "LicenseIsNotValidForTheCurrentVersionOfTheSoftware", "LicenseUserException")]
        public static LicenseUserException LicenseIsNotValidForTheCurrentVersionOfTheSoftware()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseIsNotValidForTheCurrentVersionOfTheSoftware)
            {
                ExceptionCode = "Shared-License-9A2A58C2",
                ResourceKey = "LicenseIsNotValidForTheCurrentVersionOfTheSoftware",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseIsNotValidForTheCurrentVersionOfTheSoftware", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// This entry and LicenseSerialNumberIsInvalidForThisServer have different codes and keys.
        /// A handler that matches on ExceptionCode therefore treats them as two distinct errors,
        /// even though both concern serial numbers and the server.
        /// </summary>
        [ExceptionDisplay("Shared-License-D2CC5485", "D2CC5485", "Shared", "License", "LicenseSerialNumberAreNotValidForThisServer", "LicenseUserException")]
        public static LicenseUserException LicenseSerialNumberAreNotValidForThisServer()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseSerialNumberAreNotValidForThisServer)
            {
                ExceptionCode = "Shared-License-D2CC5485",
                ResourceKey = "LicenseSerialNumberAreNotValidForThisServer",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseSerialNumberAreNotValidForThisServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Second serial-number entry. Its code Shared-License-692477C3 is the only field that
        /// separates it from the entry above when both are caught by type.
        /// </summary>
        [ExceptionDisplay("Shared-License-692477C3", "692477C3", "Shared", "License", "LicenseSerialNumberIsInvalidForThisServer", "LicenseUserException")]
        public static LicenseUserException LicenseSerialNumberIsInvalidForThisServer()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseSerialNumberIsInvalidForThisServer)
            {
                ExceptionCode = "Shared-License-692477C3",
                ResourceKey = "LicenseSerialNumberIsInvalidForThisServer",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseSerialNumberIsInvalidForThisServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Formats one caller value into the localized template. The same arg0 is formatted into
        /// both texts, so for arg0 = "abc" and a template "Bad: {0}", Message and InvariantMessage
        /// each end in "abc", whatever language their templates use.
        /// </summary>
        [ExceptionDisplay("Shared-License-7529DD15", "7529DD15", "Shared", "License", "LicenseValidationDetailsAreInvalid", "LicenseUserException")]
        public static LicenseUserException LicenseValidationDetailsAreInvalid(
            // LicenseUserException.LicenseValidationDetailsAreInvalid
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseValidationDetailsAreInvalid, arg0))
            {
                ExceptionCode = "Shared-License-7529DD15",
                ResourceKey = "LicenseValidationDetailsAreInvalid",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // If the invariant lookup returns null, String.Format(null, arg0) throws
                // ArgumentNullException. At that point the exception object has been built but is
                // discarded, and the factory throws that error instead.
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseValidationDetailsAreInvalid", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. Its text is taken as it stands, so nothing the caller holds appears
        /// in either message.
        /// </summary>
        [ExceptionDisplay("Shared-License-FF557018", "FF557018", "Shared", "License", "LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense", "LicenseUserException")]
        public static LicenseUserException LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense)
            {
                ExceptionCode = "Shared-License-FF557018",
                ResourceKey = "LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseValidationDetailsCannotBeFoundPleaseUploadValidLicense", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry. The caller's value is turned into text by String.Format using the
        /// current thread culture's formatting rules for both messages, since neither call passes a
        /// format provider.
        /// </summary>
        [ExceptionDisplay("Shared-License-FA1FAA3D", "FA1FAA3D", "Shared", "License", "LicenseVerificationFailed", "LicenseUserException")]
        public static LicenseUserException LicenseVerificationFailed(
            // LicenseUserException.LicenseVerificationFailed
            object arg0)
        {
            // Example: if arg0 is the integer 1234 and the template is "Failed: {0}", Message
            // reads "Failed: 1234". Under a culture that groups digits, the output is the same
            // here, because a plain {0} does not apply grouping.
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.LicenseVerificationFailed, arg0))
            {
                ExceptionCode = "Shared-License-FA1FAA3D",
                ResourceKey = "LicenseVerificationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("LicenseVerificationFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. No elapsed time or limit value is passed in, so neither text can
        /// state how much time has passed.
        /// </summary>
        [ExceptionDisplay("Shared-License-83B99077", "83B99077", "Shared", "License", "MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated", "LicenseUserException")]
        public static LicenseUserException MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated)
            {
                ExceptionCode = "Shared-License-83B99077",
                ResourceKey = "MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("MaximumTimeLimitHasPassedSinceTheLicenseActivationWasLastValidated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. It uses the same constructor overload as the other catalogue
        /// factories, so InnerException is always null for this code.
        /// </summary>
        [ExceptionDisplay("Shared-License-3A66D5F8", "3A66D5F8", "Shared", "License", "NoLicenseFound", "LicenseUserException")]
        public static LicenseUserException NoLicenseFound()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.NoLicenseFound)
            {
                ExceptionCode = "Shared-License-3A66D5F8",
                ResourceKey = "NoLicenseFound",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("NoLicenseFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. It carries no counts, so the actual and permitted numbers are not
        /// part of either message.
        /// </summary>
        [ExceptionDisplay("Shared-License-4C05541F", "4C05541F", "Shared", "License", "NumberOfInstalledClientsExceedsPremittedLicensedValue", "LicenseUserException")]
        public static LicenseUserException NumberOfInstalledClientsExceedsPremittedLicensedValue()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.NumberOfInstalledClientsExceedsPremittedLicensedValue)
            {
                ExceptionCode = "Shared-License-4C05541F",
                ResourceKey = "NumberOfInstalledClientsExceedsPremittedLicensedValue",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("NumberOfInstalledClientsExceedsPremittedLicensedValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry built like its neighbours. The attribute's second argument and the
        /// suffix of the code string must stay the same text for the two to match.
        /// </summary>
        [ExceptionDisplay("Shared-License-B4A580B", "B4A580B", "Shared", "License", "NumberOfInstalledServerNodesExceedsPremittedLicensedValue", "LicenseUserException")]
        public static LicenseUserException NumberOfInstalledServerNodesExceedsPremittedLicensedValue()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.NumberOfInstalledServerNodesExceedsPremittedLicensedValue)
            {
                ExceptionCode = "Shared-License-B4A580B",
                ResourceKey = "NumberOfInstalledServerNodesExceedsPremittedLicensedValue",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("NumberOfInstalledServerNodesExceedsPremittedLicensedValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry. The value is inserted into both the localized and the invariant
        /// template by the same String.Format call shape, so a template whose placeholders differ
        /// between the two cultures can make only one of the calls throw.
        /// </summary>
        [ExceptionDisplay("Shared-License-F7C5DAB5", "F7C5DAB5", "Shared", "License", "OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense(
            // LicenseUserException.OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense, arg0))
            {
                ExceptionCode = "Shared-License-F7C5DAB5",
                ResourceKey = "OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("OperationalDatabaseHasServerSuffixNoServerSuffixIsSpecifiedLicense", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. Both texts come straight from resources with no formatting step.
        /// </summary>
        [ExceptionDisplay("Shared-License-6F4E3B91", "6F4E3B91", "Shared", "License", "OperationalDatabaseNameIsMissingLicensedServerSuffix", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseNameIsMissingLicensedServerSuffix()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.OperationalDatabaseNameIsMissingLicensedServerSuffix)
            {
                ExceptionCode = "Shared-License-6F4E3B91",
                ResourceKey = "OperationalDatabaseNameIsMissingLicensedServerSuffix",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("OperationalDatabaseNameIsMissingLicensedServerSuffix", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry. The caller's value is formatted into both texts. Passing an object
        /// whose ToString throws would make String.Format throw before the exception object is
        /// created.
        /// </summary>
        [ExceptionDisplay("Shared-License-FD36EC1C", "FD36EC1C", "Shared", "License", "OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName(
            // LicenseUserException.OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName, arg0))
            {
                ExceptionCode = "Shared-License-FD36EC1C",
                ResourceKey = "OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("OperationalDatabaseServerNameDoesNotMatchLicensedDatabaseServerName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry following the same order as the others: format Message, construct,
        /// override identity in the initializer, optionally fill InvariantMessage, then call
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-License-CA16CD3D", "CA16CD3D", "Shared", "License", "OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix", "LicenseUserException")]
        public static LicenseUserException OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix(
            // LicenseUserException.OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix, arg0))
            {
                ExceptionCode = "Shared-License-CA16CD3D",
                ResourceKey = "OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("OperationalDatabaseServerSuffixDoesNotMatchLicensedServerSuffix", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry. Its code Shared-License-537A178F is what a handler sees, not the
        /// argument, so differing arg0 values still share one code and key.
        /// </summary>
        [ExceptionDisplay("Shared-License-537A178F", "537A178F", "Shared", "License", "RemoteLicenseValidationFailed", "LicenseUserException")]
        public static LicenseUserException RemoteLicenseValidationFailed(
            // LicenseUserException.RemoteLicenseValidationFailed
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.RemoteLicenseValidationFailed, arg0))
            {
                ExceptionCode = "Shared-License-537A178F",
                ResourceKey = "RemoteLicenseValidationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("RemoteLicenseValidationFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. Both texts are fixed per culture, and InvariantMessage is assigned
        /// only when the culture check returns false.
        /// </summary>
        [ExceptionDisplay("Shared-License-AB4B3A74", "AB4B3A74", "Shared", "License", "RemoteValidationURLHasNotBeenProvided", "LicenseUserException")]
        public static LicenseUserException RemoteValidationURLHasNotBeenProvided()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.RemoteValidationURLHasNotBeenProvided)
            {
                ExceptionCode = "Shared-License-AB4B3A74",
                ResourceKey = "RemoteValidationURLHasNotBeenProvided",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("RemoteValidationURLHasNotBeenProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry. The value passed in is formatted into the text as given by its
        /// ToString, with no escaping of braces it might contain; braces inside arg0 are not
        /// reinterpreted as placeholders.
        /// </summary>
        [ExceptionDisplay("Shared-License-43AEDBCE", "43AEDBCE", "Shared", "License", "SignatureVerificationFailed", "LicenseUserException")]
        public static LicenseUserException SignatureVerificationFailed(
            // LicenseUserException.SignatureVerificationFailed
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.SignatureVerificationFailed, arg0))
            {
                ExceptionCode = "Shared-License-43AEDBCE",
                ResourceKey = "SignatureVerificationFailed",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("SignatureVerificationFailed", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Parameterless entry. Its constructor call carries no cause, so InnerException is null on
        /// every instance this factory returns.
        /// </summary>
        [ExceptionDisplay("Shared-License-3A92B203", "3A92B203", "Shared", "License", "UnableToAuthenticateTheUser", "LicenseUserException")]
        public static LicenseUserException UnableToAuthenticateTheUser()
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.UnableToAuthenticateTheUser)
            {
                ExceptionCode = "Shared-License-3A92B203",
                ResourceKey = "UnableToAuthenticateTheUser",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// Wraps a caught exception as InnerException, like ErrorValidatingTheLicenseRemotely. The
        /// resource text is used as it stands, and the exception's own message does not appear in
        /// either text.
        /// </summary>
        [ExceptionDisplay("Shared-License-D233262E", "D233262E", "Shared", "License", "UnableToParseTheValidationResponse", "LicenseUserException")]
        public static LicenseUserException UnableToParseTheValidationResponse(
            // LicenseUserException.UnableToParseTheValidationResponse
            System.Exception exception)
        {
            var result = new LicenseUserException(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.UnableToParseTheValidationResponse, exception)
            {
                ExceptionCode = "Shared-License-D233262E",
                ResourceKey = "UnableToParseTheValidationResponse",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // Unformatted lookup. A missing entry yields a null InvariantMessage rather than
                // an error, unlike the formatted factories, where a null template throws.
                result.InvariantMessage = global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("UnableToParseTheValidationResponse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<LicenseUserException>();
        }

        /// <summary>
        /// One-argument entry and the last factory. The value is formatted into both texts, and the
        /// instance returned by AddMetadata is handed back to the caller.
        /// </summary>
        [ExceptionDisplay("Shared-License-4A6FA1A8", "4A6FA1A8", "Shared", "License", "UnableToReadTheLicenseFile", "LicenseUserException")]
        public static LicenseUserException UnableToReadTheLicenseFile(
            // LicenseUserException.UnableToReadTheLicenseFile
            object arg0)
        {
            var result = new LicenseUserException(String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.UnableToReadTheLicenseFile, arg0))
            {
                ExceptionCode = "Shared-License-4A6FA1A8",
                ResourceKey = "UnableToReadTheLicenseFile",
                ResourceFileName = "License",
                ResourceGroupName = "Shared"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.Culture))
            {
                // The same arg0 goes into the invariant template, so the two messages differ only
                // by template language. A null arg0 appears as empty text in both.
                result.InvariantMessage = String.Format(global::PelneRex.Shared.Exceptions.Globalization.UserExceptions.License.ResourceManager.GetString("UnableToReadTheLicenseFile", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<LicenseUserException>();
        }
    }
}
