/*
 * Builds ConfigurationClientException objects through static factory methods, each pairing a fixed
 * exception code with a resource key whose localized text becomes the message. Every keyed factory
 * reads its template from Globalization.PelneRexExceptions.ConfigurationClient and fills
 * positional arguments with String.Format when it takes any. It picks the constructor that does or
 * does not keep an inner exception, then replaces the constructor's default code and key in an
 * object initializer. When that resource class's Culture is not invariant, it fetches a second,
 * invariant-culture copy of the text into InvariantMessage, and it ends by returning the result of
 * AddMetadata.
 */
namespace PelneRex.Shared.Exceptions
{
    using System;
    using System.Text;

    /// <summary>
    /// Exception for Shared.
    /// </summary>
    public class ConfigurationClientException : PelneRexException
    {
        /// <summary>
        /// Parameterless constructor: the base class supplies whatever default message it has, and
        /// the four assignments below tag the instance with the catch-all code and the
        /// DynamicMessage key, so it is still labelled even when built without a factory.
        /// </summary>
        public ConfigurationClientException()
        {
            // All three constructors open with these same four assignments. Keyed factories
            // replace them in an object initializer, which C# runs after the constructor body, so
            // these values last only on the WithMessage path or on direct construction.
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Forwards the caller's text to the base constructor unchanged. No resource lookup happens
        /// here and InvariantMessage is not touched, so the only text on the object is whatever the
        /// caller passed.
        /// </summary>
        public ConfigurationClientException(string message)
            : base(message)
        {
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Same defaults again, with inner handed to the base constructor next to the message.
        /// Every factory below that takes an Exception parameter goes through this overload, and
        /// every one without such a parameter uses the single-string overload.
        /// </summary>
        public ConfigurationClientException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "ConfigurationClient";
            this.ResourceGroupName = "Shared";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Shared-ConfigurationClient-0000000";
        }

        /// <summary>
        /// Catch-all entry point for free text. Its attribute lists the full code, the code suffix,
        /// the group name, the resource file name, the method name and the class name, in the order
        /// every attribute in this class uses. In the keyed factories the first value is what the
        /// body assigns as ExceptionCode and the fifth is the ResourceKey.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-0000000", "0000000", "Shared", "ConfigurationClient", "WithMessage", "ConfigurationClientException") ]
        public static ConfigurationClientException WithMessage(string message)
        {
            // No resource lookup and no InvariantMessage: the caller's text is the message, the
            // constructor's default code and key stay in place, and AddMetadata is the only step
            // added before the object is returned.
            return new ConfigurationClientException(message).AddMetadata();
        }

        /// <summary>
        /// Variant that also keeps a caught exception as inner. It has no ExceptionDisplay
        /// attribute of its own, although it yields the same catch-all code as the one-argument
        /// overload above.
        /// </summary>
        public static ConfigurationClientException WithMessage(string message, Exception exception)
        {
            return new ConfigurationClientException(message, exception).AddMetadata();
        }


        /// <summary>
        /// First keyed factory. Every later one follows this shape with a different key, code and
        /// parameter list, so a change to the pattern must be repeated in each. In every factory
        /// here the full code is the group, the file name and the attribute's second value joined
        /// by hyphens, and only matching literals keep the attribute, ExceptionCode and ResourceKey
        /// in step.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D12A9A40", "D12A9A40", "Shared", "ConfigurationClient", "AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", "ConfigurationClientException") ]
        public static ConfigurationClientException AnErrorOccurredWhileCreatingCreatingShare0ForFolder1(Exception exception, object arg0, object arg1)
        {
            // Reads the localized template and puts arg0 at each {0} and arg1 at each {1}: with
            // arg0 "share1" and arg1 @"C:\data", both strings land in the text as given. A null
            // argument formats as an empty string. A placeholder such as {2} in the template would
            // throw FormatException before any exception object is built.
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.AnErrorOccurredWhileCreatingCreatingShare0ForFolder1, arg0, arg1);
            // The caught exception goes in as inner. The initializer's assignments run after the
            // constructor body and so replace the DynamicMessage defaults; without them the keyed
            // exception would carry the catch-all code.
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-D12A9A40",
                ResourceKey = @"AnErrorOccurredWhileCreatingCreatingShare0ForFolder1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            // The invariant copy is built only when IsInvariantUICulture reports the resource
            // class's Culture as not invariant. Otherwise nothing is assigned here and
            // InvariantMessage keeps whatever the base class holds.
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                // Formats the invariant-culture template with the same two arguments, so their
                // ToString runs a second time. No format provider is passed, so numbers or dates
                // are still rendered by the thread's current culture in this copy. If the
                // invariant resources lacked the key, GetString would return null and
                // String.Format would throw ArgumentNullException.
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("AnErrorOccurredWhileCreatingCreatingShare0ForFolder1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            // AddMetadata runs last, so it acts on the finished object with its final code, key
            // and both messages; its return value is what the caller receives.
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes neither values nor an inner exception. The resource string becomes the message
        /// verbatim, with no String.Format, so any braces in it stay literal. The one-string
        /// constructor is used, so no inner exception is attached here.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3989A85D", "3989A85D", "Shared", "ConfigurationClient", "CouldNotConnectToTheServiceControlManager", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotConnectToTheServiceControlManager()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.CouldNotConnectToTheServiceControlManager;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-3989A85D",
                ResourceKey = @"CouldNotConnectToTheServiceControlManager",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                // With no formatting, the invariant copy is the raw invariant resource string. If
                // the key were missing there, GetString would return null and InvariantMessage
                // would simply be null rather than an error being raised.
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotConnectToTheServiceControlManager", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values and no inner exception. Called with ("svcA", 1060), the template gets "svcA"
        /// at {0} and "1060" at {1}; the int is boxed to object and formatted with its default
        /// ToString under the current culture. The same pair is formatted again below for the
        /// invariant copy.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E5633880", "E5633880", "Shared", "ConfigurationClient", "CouldNotDeleteService0ErrorCode1", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotDeleteService0ErrorCode1(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.CouldNotDeleteService0ErrorCode1, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-E5633880",
                ResourceKey = @"CouldNotDeleteService0ErrorCode1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotDeleteService0ErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception; the message is the plain resource string. Nothing here
        /// checks exception for null, so it is handed to the two-argument base constructor exactly
        /// as given.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4349B46D", "4349B46D", "Shared", "ConfigurationClient", "CouldNotDetermineRealtimeConfigVersionFromProvidedFile", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotDetermineRealtimeConfigVersionFromProvidedFile(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.CouldNotDetermineRealtimeConfigVersionFromProvidedFile;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-4349B46D",
                ResourceKey = @"CouldNotDetermineRealtimeConfigVersionFromProvidedFile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotDetermineRealtimeConfigVersionFromProvidedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two positional values without an inner exception. The message text varies with the
        /// resource culture, whereas the ExceptionCode and ResourceKey set here are the same
        /// literals in every culture.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8DDD698A", "8DDD698A", "Shared", "ConfigurationClient", "CouldNotFindTheDomainAccount01", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotFindTheDomainAccount01(object arg0, object arg1)
        {
            // String.Format ignores surplus arguments. If this template used only {0}, arg1 would
            // simply not appear in either text, and no error would be raised.
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.CouldNotFindTheDomainAccount01, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-8DDD698A",
                ResourceKey = @"CouldNotFindTheDomainAccount01",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotFindTheDomainAccount01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. Passing "svcA" yields the template with "svcA" wherever
        /// {0} appears; passing null leaves an empty string there rather than failing.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6C63C2A", "6C63C2A", "Shared", "ConfigurationClient", "CouldNotOpenThe0ServiceToStartIt", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotOpenThe0ServiceToStartIt(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.CouldNotOpenThe0ServiceToStartIt, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-6C63C2A",
                ResourceKey = @"CouldNotOpenThe0ServiceToStartIt",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotOpenThe0ServiceToStartIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Same shape as the previous factory, with its own key and code. Keep the two attribute
        /// codes distinct, because nothing in this class checks for duplicates across factories.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A37CE1A8", "A37CE1A8", "Shared", "ConfigurationClient", "CouldNotOpenThe0ServiceToStopIt", "ConfigurationClientException") ]
        public static ConfigurationClientException CouldNotOpenThe0ServiceToStopIt(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.CouldNotOpenThe0ServiceToStopIt, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-A37CE1A8",
                ResourceKey = @"CouldNotOpenThe0ServiceToStopIt",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("CouldNotOpenThe0ServiceToStopIt", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. The parameters are typed object, so a caller can pass an
        /// int error code directly; it is boxed once, and each of the two String.Format calls
        /// formats it again.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-43FE8E96", "43FE8E96", "Shared", "ConfigurationClient", "DuplicateTokenFailed01", "ConfigurationClientException") ]
        public static ConfigurationClientException DuplicateTokenFailed01(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.DuplicateTokenFailed01, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-43FE8E96",
                ResourceKey = @"DuplicateTokenFailed01",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("DuplicateTokenFailed01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One-value factory paired with the next one, which takes a second value. They have
        /// separate keys and codes, so choosing between them also chooses which template and which
        /// code the exception records.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F0B42F56", "F0B42F56", "Shared", "ConfigurationClient", "ErrorExtractingSecurityDescriptorOfTheSharedPath0", "ConfigurationClientException") ]
        public static ConfigurationClientException ErrorExtractingSecurityDescriptorOfTheSharedPath0(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ErrorExtractingSecurityDescriptorOfTheSharedPath0, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-F0B42F56",
                ResourceKey = @"ErrorExtractingSecurityDescriptorOfTheSharedPath0",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. With ("path1", 5), "path1" fills {0} and "5" fills {1}
        /// in both the localized and the invariant texts; only the template differs between the
        /// two.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-37FF7BC0", "37FF7BC0", "Shared", "ConfigurationClient", "ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", "ConfigurationClientException") ]
        public static ConfigurationClientException ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-37FF7BC0",
                ResourceKey = @"ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorExtractingSecurityDescriptorOfTheSharedPath0ErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. There is no formatting, so the localized message is the
        /// resource string as stored, and the exception passed in becomes the inner one through the
        /// two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CC0C32A2", "CC0C32A2", "Shared", "ConfigurationClient", "ErrorLoadingFile", "ConfigurationClientException") ]
        public static ConfigurationClientException ErrorLoadingFile(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ErrorLoadingFile;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-CC0C32A2",
                ResourceKey = @"ErrorLoadingFile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorLoadingFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. This factory has no parameter for an underlying
        /// exception, so the only call-specific context it carries is what arg0 and arg1 format to.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E68CD9C", "E68CD9C", "Shared", "ConfigurationClient", "ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", "ConfigurationClientException") ]
        public static ConfigurationClientException ErrorUpgradingPushToConsolidatedOfferForClientWithFormat(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ErrorUpgradingPushToConsolidatedOfferForClientWithFormat, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-E68CD9C",
                ResourceKey = @"ErrorUpgradingPushToConsolidatedOfferForClientWithFormat",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ErrorUpgradingPushToConsolidatedOfferForClientWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. Given 1072, the template receives "1072" at {0}. An int's
        /// default format uses no digit grouping, so the value reads the same under any culture
        /// apart from its negative sign.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-855CC632", "855CC632", "Shared", "ConfigurationClient", "FailedCallToChangeServiceConfig2ErrorCode", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedCallToChangeServiceConfig2ErrorCode(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedCallToChangeServiceConfig2ErrorCode, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-855CC632",
                ResourceKey = @"FailedCallToChangeServiceConfig2ErrorCode",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedCallToChangeServiceConfig2ErrorCode", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception, and the message is not formatted. Both texts are
        /// computed when the factory runs, not when the exception is later read.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B409891D", "B409891D", "Shared", "ConfigurationClient", "FailedToAddANewClient", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToAddANewClient(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToAddANewClient;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-B409891D",
                ResourceKey = @"FailedToAddANewClient",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddANewClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Same shape as the previous factory, with its own key and code. Because no String.Format
        /// is involved, a resource string that happens to contain braces cannot cause a
        /// FormatException here.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6319E145", "6319E145", "Shared", "ConfigurationClient", "FailedToAddANewUser", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToAddANewUser(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToAddANewUser;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6319E145",
                ResourceKey = @"FailedToAddANewUser",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddANewUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The ResourceFileName and ResourceGroupName in the
        /// initializer repeat the constructor's values; in every keyed factory only ExceptionCode
        /// and ResourceKey actually differ from the defaults.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E67CD65A", "E67CD65A", "Shared", "ConfigurationClient", "FailedToAddNewListItemInRealtimeProfiles", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToAddNewListItemInRealtimeProfiles(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToAddNewListItemInRealtimeProfiles;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-E67CD65A",
                ResourceKey = @"FailedToAddNewListItemInRealtimeProfiles",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToAddNewListItemInRealtimeProfiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The localized text comes from a named property on the
        /// resource class, while the invariant copy is fetched by a key string that spells the same
        /// name. A rename must change the property access, the GetString key, ResourceKey and the
        /// attribute together.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5438CCAF", "5438CCAF", "Shared", "ConfigurationClient", "FailedToApplySortingToTheSourceObjectProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToApplySortingToTheSourceObjectProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToApplySortingToTheSourceObjectProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-5438CCAF",
                ResourceKey = @"FailedToApplySortingToTheSourceObjectProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToApplySortingToTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner and one value for {0}. Called with (ex,
        /// @"D:\share"), the message shows that path where {0} sits, and the invariant copy formats
        /// the same path into the invariant template.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-163AD9FB", "163AD9FB", "Shared", "ConfigurationClient", "FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToApplyTheReadWriteDeletePermissionsToThe0Folder(Exception exception, object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToApplyTheReadWriteDeletePermissionsToThe0Folder, arg0);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-163AD9FB",
                ResourceKey = @"FailedToApplyTheReadWriteDeletePermissionsToThe0Folder",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToApplyTheReadWriteDeletePermissionsToThe0Folder", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and shares its parameter list with the next factory; the
        /// two differ only in key and code. Calling the wrong one compiles without complaint but
        /// records the other code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD59A674", "AD59A674", "Shared", "ConfigurationClient", "FailedToCallUpTheDialogToAddClientsToTheSelectedUser", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCallUpTheDialogToAddClientsToTheSelectedUser(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCallUpTheDialogToAddClientsToTheSelectedUser;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-AD59A674",
                ResourceKey = @"FailedToCallUpTheDialogToAddClientsToTheSelectedUser",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheDialogToAddClientsToTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Counterpart of the previous factory: the inner exception is kept and nothing is
        /// formatted, under a separate code and key. The verbatim @ strings in the initializer
        /// contain no backslashes or quotes, so they read the same as ordinary literals.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8FB1A7D4", "8FB1A7D4", "Shared", "ConfigurationClient", "FailedToCallUpTheDialogToAddUsersToTheSelectedClient", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCallUpTheDialogToAddUsersToTheSelectedClient(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCallUpTheDialogToAddUsersToTheSelectedClient;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-8FB1A7D4",
                ResourceKey = @"FailedToCallUpTheDialogToAddUsersToTheSelectedClient",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheDialogToAddUsersToTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. InvariantMessage is assigned only inside the culture
        /// check, so code reading it must allow for it staying unset whenever the resource culture
        /// counts as invariant.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A7EE9CA5", "A7EE9CA5", "Shared", "ConfigurationClient", "FailedToCallUpTheGroupChooseForTheClientUserProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCallUpTheGroupChooseForTheClientUserProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCallUpTheGroupChooseForTheClientUserProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-A7EE9CA5",
                ResourceKey = @"FailedToCallUpTheGroupChooseForTheClientUserProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCallUpTheGroupChooseForTheClientUserProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Nothing is formatted, so the caught exception is the
        /// only call-specific data the result holds.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6EDDBACE", "6EDDBACE", "Shared", "ConfigurationClient", "FailedToChangeTheClientSIcon", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToChangeTheClientSIcon(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToChangeTheClientSIcon;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6EDDBACE",
                ResourceKey = @"FailedToChangeTheClientSIcon",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToChangeTheClientSIcon", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and passes it straight through; the factory does not
        /// inspect it, and the caught exception's message is not merged into the new message.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3DE24265", "3DE24265", "Shared", "ConfigurationClient", "FailedToCheckThisConfigurationPageForChanges", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCheckThisConfigurationPageForChanges(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCheckThisConfigurationPageForChanges;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-3DE24265",
                ResourceKey = @"FailedToCheckThisConfigurationPageForChanges",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCheckThisConfigurationPageForChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception, like the next factory. Neither formats arguments, so
        /// within one culture the message is identical on every call and only the inner exception
        /// differs.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-25AD7F6A", "25AD7F6A", "Shared", "ConfigurationClient", "FailedToCreateANewExternalContentProvider", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCreateANewExternalContentProvider(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCreateANewExternalContentProvider;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-25AD7F6A",
                ResourceKey = @"FailedToCreateANewExternalContentProvider",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateANewExternalContentProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and follows the common steps in order: read the resource
        /// text, call the two-argument constructor, override the code and key, add the conditional
        /// invariant copy, then call AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-26E68534", "26E68534", "Shared", "ConfigurationClient", "FailedToCreateANewProvider", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCreateANewProvider(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCreateANewProvider;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-26E68534",
                ResourceKey = @"FailedToCreateANewProvider",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateANewProvider", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Like every keyed factory, it assigns ResourceGroupName
        /// and ResourceFileName equal to its attribute's third and fourth values.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-ACB3CA71", "ACB3CA71", "Shared", "ConfigurationClient", "FailedToCreateARealtimeProfile", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCreateARealtimeProfile(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToCreateARealtimeProfile;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-ACB3CA71",
                ResourceKey = @"FailedToCreateARealtimeProfile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateARealtimeProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Three values, no inner exception. With ("s1", @"E:\f", 2), the template gets "s1" at
        /// {0}, the path at {1} and "2" at {2}. A template index above {2} would throw
        /// FormatException, while unused values are ignored without error.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BBBB9B14", "BBBB9B14", "Shared", "ConfigurationClient", "FailedToCreateShare0ForFolder1ReturnCode2", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToCreateShare0ForFolder1ReturnCode2(object arg0, object arg1, object arg2)
        {
            // The three-argument String.Format overload is used, so the order of the parameters
            // fixes which value goes to which placeholder index.
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToCreateShare0ForFolder1ReturnCode2, arg0, arg1, arg2);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-BBBB9B14",
                ResourceKey = @"FailedToCreateShare0ForFolder1ReturnCode2",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToCreateShare0ForFolder1ReturnCode2", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and attaches it. Within a given culture, the message
        /// repeats the same resource text on every call.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-40EA95C7", "40EA95C7", "Shared", "ConfigurationClient", "FailedToDeleteTheSelectedProviders", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToDeleteTheSelectedProviders(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToDeleteTheSelectedProviders;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-40EA95C7",
                ResourceKey = @"FailedToDeleteTheSelectedProviders",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToDeleteTheSelectedProviders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its key and code appear nowhere else in this class; two
        /// factories sharing a code would have attribute entries that cannot be told apart by code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2DA1B529", "2DA1B529", "Shared", "ConfigurationClient", "FailedToDeleteTheSelectedRealtimeConfigurations", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToDeleteTheSelectedRealtimeConfigurations(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToDeleteTheSelectedRealtimeConfigurations;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-2DA1B529",
                ResourceKey = @"FailedToDeleteTheSelectedRealtimeConfigurations",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToDeleteTheSelectedRealtimeConfigurations", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The constructor is called the same way whether or not
        /// the exception is null, and this key has no companion factory without an inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CF1CC14D", "CF1CC14D", "Shared", "ConfigurationClient", "FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-CF1CC14D",
                ResourceKey = @"FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToFindTheListboxItemFromTheFrameworkElementSourceProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters: neither values nor an inner exception. The one-string constructor
        /// is used, so this code attaches no inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4061197E", "4061197E", "Shared", "ConfigurationClient", "FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-4061197E",
                ResourceKey = @"FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToFindTheMainUIWindowToReturnALocalNodeManagerAgentServiceClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The message is taken as is, the exception is kept as
        /// inner, and an invariant copy is added only for non-invariant cultures. If
        /// IsInvariantUICulture returns true, only one resource string is read; otherwise two are.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-4A829AE0", "4A829AE0", "Shared", "ConfigurationClient", "FailedToGenerateRealtimeProfileExportContent", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGenerateRealtimeProfileExportContent(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToGenerateRealtimeProfileExportContent;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-4A829AE0",
                ResourceKey = @"FailedToGenerateRealtimeProfileExportContent",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGenerateRealtimeProfileExportContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The next factory also keeps an inner exception but
        /// formats two values and has its own code, so the two are not interchangeable.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2A0A6C15", "2A0A6C15", "Shared", "ConfigurationClient", "FailedToGetAConnectionToTheLocalNodeManagerAgentService", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetAConnectionToTheLocalNodeManagerAgentService(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetAConnectionToTheLocalNodeManagerAgentService;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-2A0A6C15",
                ResourceKey = @"FailedToGetAConnectionToTheLocalNodeManagerAgentService",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetAConnectionToTheLocalNodeManagerAgentService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus two values. Called with (ex, "host1", 8080),
        /// "host1" fills {0} and "8080" fills {1}. Each value is formatted once per template, so
        /// one whose ToString changes between calls could make the two texts differ.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6149E038", "6149E038", "Shared", "ConfigurationClient", "FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetAConnectionToTheNodeManagerAgentServiceOn01(Exception exception, object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetAConnectionToTheNodeManagerAgentServiceOn01, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6149E038",
                ResourceKey = @"FailedToGetAConnectionToTheNodeManagerAgentServiceOn01",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetAConnectionToTheNodeManagerAgentServiceOn01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and differs from the next factory only in key and code.
        /// The choice between them is made at the call site; nothing here maps one to the other.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BDBBAB73", "BDBBAB73", "Shared", "ConfigurationClient", "FailedToGetTheClientConfigurationParametersAsXML", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetTheClientConfigurationParametersAsXML(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetTheClientConfigurationParametersAsXML;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-BDBBAB73",
                ResourceKey = @"FailedToGetTheClientConfigurationParametersAsXML",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheClientConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The message string is read from the resource property
        /// before the object is created, so a failure in that lookup surfaces before any exception
        /// of this type exists.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CA93FCB6", "CA93FCB6", "Shared", "ConfigurationClient", "FailedToGetTheConfigurationParametersAsXML", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetTheConfigurationParametersAsXML(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetTheConfigurationParametersAsXML;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-CA93FCB6",
                ResourceKey = @"FailedToGetTheConfigurationParametersAsXML",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheConfigurationParametersAsXML", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus one value. With (ex, "Name"), "Name" appears at
        /// {0}; passing null leaves an empty gap there in both texts rather than failing.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B410FFAB", "B410FFAB", "Shared", "ConfigurationClient", "FailedToGetTheField0FromTheListOfFieldsProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetTheField0FromTheListOfFieldsProvided(Exception exception, object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetTheField0FromTheListOfFieldsProvided, arg0);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-B410FFAB",
                ResourceKey = @"FailedToGetTheField0FromTheListOfFieldsProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheField0FromTheListOfFieldsProvided", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. No values are formatted, so any detail about the
        /// failing input has to come from the inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AB87FFF6", "AB87FFF6", "Shared", "ConfigurationClient", "FailedToGetTheListOfStringValuesAsLines", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToGetTheListOfStringValuesAsLines(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToGetTheListOfStringValuesAsLines;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-AB87FFF6",
                ResourceKey = @"FailedToGetTheListOfStringValuesAsLines",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToGetTheListOfStringValuesAsLines", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The result of AddMetadata is returned, not thrown; the
        /// caller decides whether and where to throw it.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-DA5BAA0E", "DA5BAA0E", "Shared", "ConfigurationClient", "FailedToImportThePlugins", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToImportThePlugins(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToImportThePlugins;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-DA5BAA0E",
                ResourceKey = @"FailedToImportThePlugins",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToImportThePlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its attribute repeats the class name as the sixth
        /// value, which is the same in every factory of this class.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C72D7649", "C72D7649", "Shared", "ConfigurationClient", "FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToInitializeTheQueueProvidersPageAfterItHasLoaded(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToInitializeTheQueueProvidersPageAfterItHasLoaded;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-C72D7649",
                ResourceKey = @"FailedToInitializeTheQueueProvidersPageAfterItHasLoaded",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToInitializeTheQueueProvidersPageAfterItHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. With ("svcA", 1073), "svcA" fills {0} and "1073" fills
        /// {1}. Both String.Format calls use the two-argument overload, so the parameter order is
        /// the placeholder order.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-FAF07FB5", "FAF07FB5", "Shared", "ConfigurationClient", "FailedToInstallThe0ServiceErrorCode1", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToInstallThe0ServiceErrorCode1(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToInstallThe0ServiceErrorCode1, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-FAF07FB5",
                ResourceKey = @"FailedToInstallThe0ServiceErrorCode1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToInstallThe0ServiceErrorCode1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception; the message is unformatted and the exception is kept as
        /// inner. The key given to GetString matches the name of the property used for the
        /// localized text.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C720F5F2", "C720F5F2", "Shared", "ConfigurationClient", "FailedToLoadAnAttachAndImageToTheImageContentFile", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadAnAttachAndImageToTheImageContentFile(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadAnAttachAndImageToTheImageContentFile;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-C720F5F2",
                ResourceKey = @"FailedToLoadAnAttachAndImageToTheImageContentFile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadAnAttachAndImageToTheImageContentFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus two values; with (ex, "PluginA", @"C:\plugins")
        /// those fill {0} and {1}. A later factory takes the same pair without an inner exception
        /// and records a different code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-ACA6B0E5", "ACA6B0E5", "Shared", "ConfigurationClient", "FailedToLoadThe0PluginFrom1", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadThe0PluginFrom1(Exception exception, object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadThe0PluginFrom1, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-ACA6B0E5",
                ResourceKey = @"FailedToLoadThe0PluginFrom1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadThe0PluginFrom1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It has the same shape as the factory two further down,
        /// and the two differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C6E1F775", "C6E1F775", "Shared", "ConfigurationClient", "FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheClientConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheClientConfigurationParametersFromTheXMLProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-C6E1F775",
                ResourceKey = @"FailedToLoadTheClientConfigurationParametersFromTheXMLProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheClientConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The initializer assigns all four properties even though
        /// two of them equal the constructor's values, so each factory reads the same whatever the
        /// constructor defaults are.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E68B1B15", "E68B1B15", "Shared", "ConfigurationClient", "FailedToLoadTheCollection", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheCollection(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheCollection;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-E68B1B15",
                ResourceKey = @"FailedToLoadTheCollection",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus two values for {0} and {1}. A later factory
        /// formats the same pair without an inner exception under its own code, so the two record
        /// different codes for the same values.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-36D9571C", "36D9571C", "Shared", "ConfigurationClient", "FailedToLoadTheConfigurationJobPlugin0From1", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheConfigurationJobPlugin0From1(Exception exception, object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheConfigurationJobPlugin0From1, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-36D9571C",
                ResourceKey = @"FailedToLoadTheConfigurationJobPlugin0From1",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheConfigurationJobPlugin0From1", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The message is used as stored and the exception is
        /// passed on as inner, with the key and code changed from the defaults.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-19C7175E", "19C7175E", "Shared", "ConfigurationClient", "FailedToLoadTheConfigurationParametersFromTheXMLProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheConfigurationParametersFromTheXMLProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheConfigurationParametersFromTheXMLProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-19C7175E",
                ResourceKey = @"FailedToLoadTheConfigurationParametersFromTheXMLProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheConfigurationParametersFromTheXMLProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. For non-invariant cultures two by-name lookups happen,
        /// the localized property and the invariant GetString, so a key missing from the invariant
        /// set would leave InvariantMessage null.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7CEFD821", "7CEFD821", "Shared", "ConfigurationClient", "FailedToLoadTheJobQueue", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheJobQueue(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheJobQueue;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-7CEFD821",
                ResourceKey = @"FailedToLoadTheJobQueue",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. There is no formatting step, the inner exception is
        /// kept, and the object goes through AddMetadata before being returned.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-13F78C28", "13F78C28", "Shared", "ConfigurationClient", "FailedToLoadTheQueueProviderAdminPlugins", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheQueueProviderAdminPlugins(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheQueueProviderAdminPlugins;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-13F78C28",
                ResourceKey = @"FailedToLoadTheQueueProviderAdminPlugins",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheQueueProviderAdminPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It builds and returns the exception without throwing
        /// it, so the caller's stack trace starts wherever the caller throws.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-64E52CFD", "64E52CFD", "Shared", "ConfigurationClient", "FailedToLoadTheSpecifiedFileAsAnImage", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToLoadTheSpecifiedFileAsAnImage(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToLoadTheSpecifiedFileAsAnImage;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-64E52CFD",
                ResourceKey = @"FailedToLoadTheSpecifiedFileAsAnImage",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToLoadTheSpecifiedFileAsAnImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The attribute, the code suffix's siblings, ResourceKey
        /// and the method name all spell one identifier, which any rename must change everywhere at
        /// once.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F064B68D", "F064B68D", "Shared", "ConfigurationClient", "FailedToManageTheAdditionalDataWarehouseConnections", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToManageTheAdditionalDataWarehouseConnections(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToManageTheAdditionalDataWarehouseConnections;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-F064B68D",
                ResourceKey = @"FailedToManageTheAdditionalDataWarehouseConnections",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToManageTheAdditionalDataWarehouseConnections", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus three values. With (ex, "db1", "Server=x",
        /// "prov"), they fill {0}, {1} and {2} in order, and whatever the values hold is written
        /// into both texts as their ToString yields it.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F7F3A790", "F7F3A790", "Shared", "ConfigurationClient", "FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2(Exception exception, object arg0, object arg1, object arg2)
        {
            // This uses the three-argument String.Format overload; swapping arg1 and arg2 at a
            // call site would swap their places in both texts without any error.
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2, arg0, arg1, arg2);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-F7F3A790",
                ResourceKey = @"FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToOverwriteTheConnectionStringDetailsName0NewValue1NewProviderName2", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The caught exception is kept and the message carries no
        /// caller values.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7F504818", "7F504818", "Shared", "ConfigurationClient", "FailedToOverwriteTheServiceBaseAddress", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToOverwriteTheServiceBaseAddress(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToOverwriteTheServiceBaseAddress;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-7F504818",
                ResourceKey = @"FailedToOverwriteTheServiceBaseAddress",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToOverwriteTheServiceBaseAddress", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With "svcA", the value appears at {0}. Its ToString runs
        /// once for each formatting call: twice when the culture is not invariant and once
        /// otherwise.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D0581360", "D0581360", "Shared", "ConfigurationClient", "FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-D0581360",
                ResourceKey = @"FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToQueryTheConfigOfService0UsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters, unlike the previous factory, so its message formats in no caller
        /// value, and no inner exception is attached.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E570D8A5", "E570D8A5", "Shared", "ConfigurationClient", "FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-E570D8A5",
                ResourceKey = @"FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToQueryTheStatusOfAServiceUsingTheProvidedServiceHandle", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The message is fixed text for each culture, and the
        /// exception becomes the inner one.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-19E53688", "19E53688", "Shared", "ConfigurationClient", "FailedToReadInputFile", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToReadInputFile(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToReadInputFile;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-19E53688",
                ResourceKey = @"FailedToReadInputFile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToReadInputFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Shares its parameter list with the next factory; only
        /// the key and code differ, and these end up on the returned object's ExceptionCode and
        /// ResourceKey.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-E1C6772D", "E1C6772D", "Shared", "ConfigurationClient", "FailedToRefreshTheListOfPlugins", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRefreshTheListOfPlugins(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRefreshTheListOfPlugins;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-E1C6772D",
                ResourceKey = @"FailedToRefreshTheListOfPlugins",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRefreshTheListOfPlugins", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and follows the same steps as the previous factory under
        /// its own code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F17ED777", "F17ED777", "Shared", "ConfigurationClient", "FailedToRefreshThePage", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRefreshThePage(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRefreshThePage;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-F17ED777",
                ResourceKey = @"FailedToRefreshThePage",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRefreshThePage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The four initializer values are verbatim literals;
        /// ResourceFileName and ResourceGroupName here equal the third and fourth values of the
        /// attribute above.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B14B6120", "B14B6120", "Shared", "ConfigurationClient", "FailedToRemoveSelectedListItemInRealtimeProfiles", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRemoveSelectedListItemInRealtimeProfiles(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRemoveSelectedListItemInRealtimeProfiles;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-B14B6120",
                ResourceKey = @"FailedToRemoveSelectedListItemInRealtimeProfiles",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveSelectedListItemInRealtimeProfiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It is one of four adjacent factories with identical
        /// parameters that differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-59C0352B", "59C0352B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedClient", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRemoveTheSelectedClient(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedClient;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-59C0352B",
                ResourceKey = @"FailedToRemoveTheSelectedClient",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Within a given culture the message is identical on
        /// every call, so the inner exception is the only call-specific content.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-987E298B", "987E298B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedClientsFromTheSelectedUser", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRemoveTheSelectedClientsFromTheSelectedUser(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedClientsFromTheSelectedUser;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-987E298B",
                ResourceKey = @"FailedToRemoveTheSelectedClientsFromTheSelectedUser",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedClientsFromTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception, with the same steps as its neighbours: resource text,
        /// two-argument constructor, code and key override, conditional invariant copy,
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6F71F933", "6F71F933", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedUser", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRemoveTheSelectedUser(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedUser;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6F71F933",
                ResourceKey = @"FailedToRemoveTheSelectedUser",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedUser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its code suffix appears both in the attribute's first
        /// two values and in the ExceptionCode literal, and all three must agree.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-53603C8B", "53603C8B", "Shared", "ConfigurationClient", "FailedToRemoveTheSelectedUsersFromTheSelectedClient", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRemoveTheSelectedUsersFromTheSelectedClient(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRemoveTheSelectedUsersFromTheSelectedClient;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-53603C8B",
                ResourceKey = @"FailedToRemoveTheSelectedUsersFromTheSelectedClient",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRemoveTheSelectedUsersFromTheSelectedClient", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. No String.Format runs, so the resource text may contain
        /// literal braces without causing a FormatException.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C36D80A9", "C36D80A9", "Shared", "ConfigurationClient", "FailedToReplaceParametersInTheRootXMLElement", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToReplaceParametersInTheRootXMLElement(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToReplaceParametersInTheRootXMLElement;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-C36D80A9",
                ResourceKey = @"FailedToReplaceParametersInTheRootXMLElement",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToReplaceParametersInTheRootXMLElement", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Shares its parameter list with the factory that follows
        /// FailedToStartExecutingTheJobQueue further down, but keeps a separate key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7EBD3410", "7EBD3410", "Shared", "ConfigurationClient", "FailedToResumeTheDeploymentOperation", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToResumeTheDeploymentOperation(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToResumeTheDeploymentOperation;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-7EBD3410",
                ResourceKey = @"FailedToResumeTheDeploymentOperation",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToResumeTheDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Both texts are fixed per culture, and the caught
        /// exception is attached through the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EDD58FF1", "EDD58FF1", "Shared", "ConfigurationClient", "FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-EDD58FF1",
                ResourceKey = @"FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheLatestListOfAuxiliaryDatabasesFromTheServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. InvariantMessage gets the invariant resource string
        /// only for a non-invariant resource culture and is left alone otherwise.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-239A8DCD", "239A8DCD", "Shared", "ConfigurationClient", "FailedToRetrieveTheMemoryStreamFromTheImageProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToRetrieveTheMemoryStreamFromTheImageProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToRetrieveTheMemoryStreamFromTheImageProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-239A8DCD",
                ResourceKey = @"FailedToRetrieveTheMemoryStreamFromTheImageProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToRetrieveTheMemoryStreamFromTheImageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The result passes through AddMetadata and is returned
        /// without being thrown.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD21035C", "AD21035C", "Shared", "ConfigurationClient", "FailedToSaveChanges", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSaveChanges(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToSaveChanges;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-AD21035C",
                ResourceKey = @"FailedToSaveChanges",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveChanges", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. A later factory covers a similar case with no
        /// parameters at all and therefore no inner exception, under its own code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-57DEA1DE", "57DEA1DE", "Shared", "ConfigurationClient", "FailedToSaveTheCollection", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSaveTheCollection(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToSaveTheCollection;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-57DEA1DE",
                ResourceKey = @"FailedToSaveTheCollection",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The key string passed to GetString is the same literal
        /// as ResourceKey, so the invariant lookup reads the entry this exception names.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-627183BC", "627183BC", "Shared", "ConfigurationClient", "FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSaveTheListOfAuxiliaryDatabasesToTheServer(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToSaveTheListOfAuxiliaryDatabasesToTheServer;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-627183BC",
                ResourceKey = @"FailedToSaveTheListOfAuxiliaryDatabasesToTheServer",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSaveTheListOfAuxiliaryDatabasesToTheServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and pairs with the next factory; the two have the same
        /// parameter list and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1A591789", "1A591789", "Shared", "ConfigurationClient", "FailedToSelectTheFirstItemWithinTheSourceObjectProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSelectTheFirstItemWithinTheSourceObjectProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToSelectTheFirstItemWithinTheSourceObjectProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-1A591789",
                ResourceKey = @"FailedToSelectTheFirstItemWithinTheSourceObjectProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSelectTheFirstItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It is the counterpart of the previous factory, with its
        /// own key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-887661FB", "887661FB", "Shared", "ConfigurationClient", "FailedToSelectTheItemWithinTheSourceObjectProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSelectTheItemWithinTheSourceObjectProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToSelectTheItemWithinTheSourceObjectProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-887661FB",
                ResourceKey = @"FailedToSelectTheItemWithinTheSourceObjectProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSelectTheItemWithinTheSourceObjectProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes the caught exception as inner plus one value for {0}. With (ex, "svcA"), "svcA"
        /// appears in both texts; a null value formats as an empty string.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-47EC59F0", "47EC59F0", "Shared", "ConfigurationClient", "FailedToSetTheDescriptionForThe0Service", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToSetTheDescriptionForThe0Service(Exception exception, object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.FailedToSetTheDescriptionForThe0Service, arg0);
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-47EC59F0",
                ResourceKey = @"FailedToSetTheDescriptionForThe0Service",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToSetTheDescriptionForThe0Service", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Nothing is formatted, and the exception passed in is
        /// forwarded to the base constructor as given.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-51FBA587", "51FBA587", "Shared", "ConfigurationClient", "FailedToShowTheSetPasswordDialog", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToShowTheSetPasswordDialog(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToShowTheSetPasswordDialog;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-51FBA587",
                ResourceKey = @"FailedToShowTheSetPasswordDialog",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToShowTheSetPasswordDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Within a given culture the message never varies, and
        /// the caught exception supplies the detail.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6E8F5EA9", "6E8F5EA9", "Shared", "ConfigurationClient", "FailedToStartExecutingTheJobQueue", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToStartExecutingTheJobQueue(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToStartExecutingTheJobQueue;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6E8F5EA9",
                ResourceKey = @"FailedToStartExecutingTheJobQueue",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartExecutingTheJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its parameter list matches the resume factory above it,
        /// but its code and key differ.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A0A068BD", "A0A068BD", "Shared", "ConfigurationClient", "FailedToStartTheDeploymentOperation", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToStartTheDeploymentOperation(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToStartTheDeploymentOperation;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-A0A068BD",
                ResourceKey = @"FailedToStartTheDeploymentOperation",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartTheDeploymentOperation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The same conditional invariant copy and final
        /// AddMetadata call apply here as in every keyed factory.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8D7A962A", "8D7A962A", "Shared", "ConfigurationClient", "FailedToStartTheProcess", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToStartTheProcess(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToStartTheProcess;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-8D7A962A",
                ResourceKey = @"FailedToStartTheProcess",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToStartTheProcess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It is the first of three adjacent factories that share
        /// the parameter list and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-34BC6886", "34BC6886", "Shared", "ConfigurationClient", "FailedToTestTheAuxiliaryDatabaseConnection", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToTestTheAuxiliaryDatabaseConnection(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToTestTheAuxiliaryDatabaseConnection;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-34BC6886",
                ResourceKey = @"FailedToTestTheAuxiliaryDatabaseConnection",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheAuxiliaryDatabaseConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It sits between two factories of the same shape, and
        /// only its key and code set it apart.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-DA961909", "DA961909", "Shared", "ConfigurationClient", "FailedToTestTheClientDataWarehouseConnection", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToTestTheClientDataWarehouseConnection(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToTestTheClientDataWarehouseConnection;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-DA961909",
                ResourceKey = @"FailedToTestTheClientDataWarehouseConnection",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheClientDataWarehouseConnection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. It is the last of the three same-shape factories, with
        /// its own key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6A9DB8E1", "6A9DB8E1", "Shared", "ConfigurationClient", "FailedToTestTheClientOperationalDatabasesConnections", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToTestTheClientOperationalDatabasesConnections(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToTestTheClientOperationalDatabasesConnections;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6A9DB8E1",
                ResourceKey = @"FailedToTestTheClientOperationalDatabasesConnections",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToTestTheClientOperationalDatabasesConnections", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The message is the resource text used unformatted, and
        /// the exception passed in is kept as inner.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-FEAE0ACB", "FEAE0ACB", "Shared", "ConfigurationClient", "FailedToUpdateTheDesignerForTheConnectorProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToUpdateTheDesignerForTheConnectorProvided(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToUpdateTheDesignerForTheConnectorProvided;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-FEAE0ACB",
                ResourceKey = @"FailedToUpdateTheDesignerForTheConnectorProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheDesignerForTheConnectorProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Two resource reads happen when the culture is not
        /// invariant and one when it is.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5846D0BF", "5846D0BF", "Shared", "ConfigurationClient", "FailedToUpdateTheEditArea", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToUpdateTheEditArea(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToUpdateTheEditArea;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-5846D0BF",
                ResourceKey = @"FailedToUpdateTheEditArea",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheEditArea", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. The caught exception is attached and the returned
        /// object is not thrown here.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-47D8C51C", "47D8C51C", "Shared", "ConfigurationClient", "FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", "ConfigurationClientException") ]
        public static ConfigurationClientException FailedToUpdateTheWaitoverlayControlWithTheFailureMessage(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.FailedToUpdateTheWaitoverlayControlWithTheFailureMessage;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-47D8C51C",
                ResourceKey = @"FailedToUpdateTheWaitoverlayControlWithTheFailureMessage",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("FailedToUpdateTheWaitoverlayControlWithTheFailureMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception and pairs with the next factory; both have the same
        /// parameter list but separate keys and codes.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-6DB28776", "6DB28776", "Shared", "ConfigurationClient", "ImportFileIsNotAValidJSONDocument", "ConfigurationClientException") ]
        public static ConfigurationClientException ImportFileIsNotAValidJSONDocument(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ImportFileIsNotAValidJSONDocument;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-6DB28776",
                ResourceKey = @"ImportFileIsNotAValidJSONDocument",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ImportFileIsNotAValidJSONDocument", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes only the caught exception. Its message has no placeholders to fill, so the inner
        /// exception is the only call-specific part.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-2A177002", "2A177002", "Shared", "ConfigurationClient", "ImportFileNotFound", "ConfigurationClientException") ]
        public static ConfigurationClientException ImportFileNotFound(Exception exception)
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ImportFileNotFound;
            var exceptionObj = new ConfigurationClientException(message, exception)
            {
                ExceptionCode = "Shared-ConfigurationClient-2A177002",
                ResourceKey = @"ImportFileNotFound",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ImportFileNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters: no values and no inner exception, so the one-string constructor is
        /// used and the resource text is the whole message.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BC26EAC2", "BC26EAC2", "Shared", "ConfigurationClient", "InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", "ConfigurationClientException") ]
        public static ConfigurationClientException InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-BC26EAC2",
                ResourceKey = @"InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("InvalidArgumentProvidedToTheRefreshWorkerWasExpectingRefreshWorkerCommand", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. With ("user1", 1326), "user1" fills {0} and "1326" fills
        /// {1}; both values are formatted again for the invariant copy when the culture is not
        /// invariant.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1B510DE4", "1B510DE4", "Shared", "ConfigurationClient", "LogonUserFailed01", "ConfigurationClientException") ]
        public static ConfigurationClientException LogonUserFailed01(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.LogonUserFailed01, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-1B510DE4",
                ResourceKey = @"LogonUserFailed01",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("LogonUserFailed01", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The message is fixed for each culture, and with no inner exception
        /// the ExceptionCode is the only way to tell this failure from others.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-453F3977", "453F3977", "Shared", "ConfigurationClient", "NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", "ConfigurationClientException") ]
        public static ConfigurationClientException NoDesignerCouldBeFoundForTheChosenProviderTypeCreated()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.NoDesignerCouldBeFoundForTheChosenProviderTypeCreated;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-453F3977",
                ResourceKey = @"NoDesignerCouldBeFoundForTheChosenProviderTypeCreated",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("NoDesignerCouldBeFoundForTheChosenProviderTypeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The method name, the ResourceKey and the attribute's fifth value
        /// are one long identifier that must match the resource property and the GetString key
        /// exactly.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-63593B37", "63593B37", "Shared", "ConfigurationClient", "NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", "ConfigurationClientException") ]
        public static ConfigurationClientException NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-63593B37",
                ResourceKey = @"NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("NoHttpClientCouldBeCreatedAsThereIsNoAccessTokenAvailableAndNoUsernamePasswordWasSuppliedToRetrieveANewOne", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and pairs with the next factory; the two differ only in key and code
        /// and attach no inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-BE5D8A9E", "BE5D8A9E", "Shared", "ConfigurationClient", "OnlyAClusterNodeOrServerRoleCanGoOffline", "ConfigurationClientException") ]
        public static ConfigurationClientException OnlyAClusterNodeOrServerRoleCanGoOffline()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.OnlyAClusterNodeOrServerRoleCanGoOffline;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-BE5D8A9E",
                ResourceKey = @"OnlyAClusterNodeOrServerRoleCanGoOffline",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOffline", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Counterpart of the previous factory, with no parameters, no inner exception and its own
        /// key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D2F533A4", "D2F533A4", "Shared", "ConfigurationClient", "OnlyAClusterNodeOrServerRoleCanGoOnline", "ConfigurationClientException") ]
        public static ConfigurationClientException OnlyAClusterNodeOrServerRoleCanGoOnline()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.OnlyAClusterNodeOrServerRoleCanGoOnline;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-D2F533A4",
                ResourceKey = @"OnlyAClusterNodeOrServerRoleCanGoOnline",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("OnlyAClusterNodeOrServerRoleCanGoOnline", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The resource string is used verbatim and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-8407CE3F", "8407CE3F", "Shared", "ConfigurationClient", "PleaseChooseAProviderToTestConnectivity", "ConfigurationClientException") ]
        public static ConfigurationClientException PleaseChooseAProviderToTestConnectivity()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.PleaseChooseAProviderToTestConnectivity;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-8407CE3F",
                ResourceKey = @"PleaseChooseAProviderToTestConnectivity",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("PleaseChooseAProviderToTestConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With 4.2, the template gets "4.2" at {0} only in cultures
        /// using a dot as decimal separator; under a comma culture it becomes "4,2", in the
        /// invariant copy as well, since no provider is passed.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-45A60866", "45A60866", "Shared", "ConfigurationClient", "RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", "ConfigurationClientException") ]
        public static ConfigurationClientException RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-45A60866",
                ResourceKey = @"RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("RealtimeProfileImportIsOnlySupportedForRealtimeConfigurationsThatAreVersion50OrAboveVersionDetected0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The message text alone describes the condition, since there are no
        /// values or inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-400F64D5", "400F64D5", "Shared", "ConfigurationClient", "SearchCompletedButNoResultsWereReturned", "ConfigurationClientException") ]
        public static ConfigurationClientException SearchCompletedButNoResultsWereReturned()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.SearchCompletedButNoResultsWereReturned;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-400F64D5",
                ResourceKey = @"SearchCompletedButNoResultsWereReturned",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("SearchCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With "svcA", that name fills {0} in both texts.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-5EC8BBAC", "5EC8BBAC", "Shared", "ConfigurationClient", "Service0CannotBeUninstalledAsItIsNotInstalled", "ConfigurationClientException") ]
        public static ConfigurationClientException Service0CannotBeUninstalledAsItIsNotInstalled(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.Service0CannotBeUninstalledAsItIsNotInstalled, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-5EC8BBAC",
                ResourceKey = @"Service0CannotBeUninstalledAsItIsNotInstalled",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("Service0CannotBeUninstalledAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With "nodeA", that string fills {0}; a null value leaves
        /// an empty gap rather than raising an error.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-65A9BD52", "65A9BD52", "Shared", "ConfigurationClient", "The0NodeCouldNotBeFoundInTheDeploymentXML", "ConfigurationClientException") ]
        public static ConfigurationClientException The0NodeCouldNotBeFoundInTheDeploymentXML(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.The0NodeCouldNotBeFoundInTheDeploymentXML, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-65A9BD52",
                ResourceKey = @"The0NodeCouldNotBeFoundInTheDeploymentXML",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("The0NodeCouldNotBeFoundInTheDeploymentXML", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and is paired with the next factory; the two differ only in key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A70B6F46", "A70B6F46", "Shared", "ConfigurationClient", "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-A70B6F46",
                ResourceKey = @"TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the counterpart of the previous factory, with its own key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C0E0367", "C0E0367", "Shared", "ConfigurationClient", "TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-C0E0367",
                ResourceKey = @"TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheApplicationSettingsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The one-string constructor leaves no inner exception, and the
        /// message is fixed for each culture.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-58EBFF06", "58EBFF06", "Shared", "ConfigurationClient", "TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", "ConfigurationClientException") ]
        public static ConfigurationClientException TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-58EBFF06",
                ResourceKey = @"TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheArgumentPassedToTheConfigurationWorkerWasNotAJobProcessor", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. Whatever arg0 formats to, such as a file path, appears at
        /// {0}; any caught loading error is not carried, as there is no parameter for it.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-7C58AE9E", "7C58AE9E", "Shared", "ConfigurationClient", "TheAssemblyForThePluginCouldNotBeLoaded0", "ConfigurationClientException") ]
        public static ConfigurationClientException TheAssemblyForThePluginCouldNotBeLoaded0(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.TheAssemblyForThePluginCouldNotBeLoaded0, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-7C58AE9E",
                ResourceKey = @"TheAssemblyForThePluginCouldNotBeLoaded0",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheAssemblyForThePluginCouldNotBeLoaded0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The resource text is used as is, and the object goes through
        /// AddMetadata before being returned.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EE98D6E9", "EE98D6E9", "Shared", "ConfigurationClient", "TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", "ConfigurationClientException") ]
        public static ConfigurationClientException TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-EE98D6E9",
                ResourceKey = @"TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheClientsUsersCollectionHasnTBeenInitializedSoItCannotBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. No values are formatted, so no FormatException can arise on this
        /// path.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-68957EA6", "68957EA6", "Shared", "ConfigurationClient", "TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", "ConfigurationClientException") ]
        public static ConfigurationClientException TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-68957EA6",
                ResourceKey = @"TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheClusterClientsAndUsersWorkerCompletedButNoResultWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and is paired with the next factory; they share everything except
        /// key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD05F2F9", "AD05F2F9", "Shared", "ConfigurationClient", "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-AD05F2F9",
                ResourceKey = @"TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAgentWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the counterpart of the previous factory, with its own key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A340EFC4", "A340EFC4", "Shared", "ConfigurationClient", "TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-A340EFC4",
                ResourceKey = @"TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigSectionsElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Two values, no inner exception. With ("JobA", @"C:\jobs"), those fill {0} and {1}. The
        /// earlier factory taking the same pair also keeps an inner exception and has a different
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B7D5587", "B7D5587", "Shared", "ConfigurationClient", "TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided(object arg0, object arg1)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided, arg0, arg1);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-B7D5587",
                ResourceKey = @"TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheConfigurationJobPlugin0CouldNotBeLoadedFrom1NoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. Its long identifier is repeated in the attribute, the resource
        /// property, ResourceKey and the GetString key, and all four must agree.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-34A755CF", "34A755CF", "Shared", "ConfigurationClient", "TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", "ConfigurationClientException") ]
        public static ConfigurationClientException TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-34A755CF",
                ResourceKey = @"TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentCommandsCouldNotBeUpdatedAsTheConfigurationParametersHasNotBeenSetBeforeTheClusterNodeIsAvailable", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and pairs with the next factory; they have the same shape, separate
        /// codes and no inner exception.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3229B3D7", "3229B3D7", "Shared", "ConfigurationClient", "TheDeploymentXMLCouldNotBeParsed", "ConfigurationClientException") ]
        public static ConfigurationClientException TheDeploymentXMLCouldNotBeParsed()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheDeploymentXMLCouldNotBeParsed;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-3229B3D7",
                ResourceKey = @"TheDeploymentXMLCouldNotBeParsed",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentXMLCouldNotBeParsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The message is fixed for each culture and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-3DCBDE0E", "3DCBDE0E", "Shared", "ConfigurationClient", "TheDeploymentXMLIsEmptyOrNotSet", "ConfigurationClientException") ]
        public static ConfigurationClientException TheDeploymentXMLIsEmptyOrNotSet()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheDeploymentXMLIsEmptyOrNotSet;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-3DCBDE0E",
                ResourceKey = @"TheDeploymentXMLIsEmptyOrNotSet",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDeploymentXMLIsEmptyOrNotSet", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With @"C:\missing", that path fills {0} in both texts.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-B2D8A9BD", "B2D8A9BD", "Shared", "ConfigurationClient", "TheDirectorySpecifiedDoesNotExist0", "ConfigurationClientException") ]
        public static ConfigurationClientException TheDirectorySpecifiedDoesNotExist0(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.TheDirectorySpecifiedDoesNotExist0, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-B2D8A9BD",
                ResourceKey = @"TheDirectorySpecifiedDoesNotExist0",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheDirectorySpecifiedDoesNotExist0", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and pairs with the next factory; both attach no inner exception and
        /// differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-64BC5CF8", "64BC5CF8", "Shared", "ConfigurationClient", "ThePluginRequestedDoesNotExistInTheAssemblyProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException ThePluginRequestedDoesNotExistInTheAssemblyProvided()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThePluginRequestedDoesNotExistInTheAssemblyProvided;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-64BC5CF8",
                ResourceKey = @"ThePluginRequestedDoesNotExistInTheAssemblyProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePluginRequestedDoesNotExistInTheAssemblyProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the counterpart of the previous factory, under its own code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-26D6B279", "26D6B279", "Shared", "ConfigurationClient", "ThePluginRequestedDoesNotMatchTheTypeProvided", "ConfigurationClientException") ]
        public static ConfigurationClientException ThePluginRequestedDoesNotMatchTheTypeProvided()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThePluginRequestedDoesNotMatchTheTypeProvided;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-26D6B279",
                ResourceKey = @"ThePluginRequestedDoesNotMatchTheTypeProvided",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePluginRequestedDoesNotMatchTheTypeProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the first of a run of parameterless factories whose text
        /// comes straight from resources with no formatting.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A8F36FAB", "A8F36FAB", "Shared", "ConfigurationClient", "TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", "ConfigurationClientException") ]
        public static ConfigurationClientException TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-A8F36FAB",
                ResourceKey = @"TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromProvidedConfigFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The resource text is the message, and the invariant copy is added
        /// only for a non-invariant culture.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-A7C27B17", "A7C27B17", "Shared", "ConfigurationClient", "TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-A7C27B17",
                ResourceKey = @"TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRealtimeAPIConfigurationElementIsMissingFromTheInstalledNORTALIARealtimeAPIAppSettingsJsonConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and is paired with the next factory; the two differ only in key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-CB9810C8", "CB9810C8", "Shared", "ConfigurationClient", "ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-CB9810C8",
                ResourceKey = @"ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePelneRexInteractionRealtimePropertiesSettingsElementIsMissingFromTheInstalledWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the counterpart of the previous factory, with its own key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-EF2ED432", "EF2ED432", "Shared", "ConfigurationClient", "ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-EF2ED432",
                ResourceKey = @"ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThePelneRexResonanceWebSharedPropertiesSettingsElementIsMissingFromTheInstalledWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the first of three adjacent parameterless factories that
        /// differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-75E912AF", "75E912AF", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoConfigurationParametersWereReturned", "ConfigurationClientException") ]
        public static ConfigurationClientException TheRefreshCompletedButNoConfigurationParametersWereReturned()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoConfigurationParametersWereReturned;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-75E912AF",
                ResourceKey = @"TheRefreshCompletedButNoConfigurationParametersWereReturned",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoConfigurationParametersWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. Its code suffix is shorter than most here, but the rule still
        /// holds: the full code is the group, the file name and the suffix joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-D2ABA", "D2ABA", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", "ConfigurationClientException") ]
        public static ConfigurationClientException TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-D2ABA",
                ResourceKey = @"TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoDeploymentCommandStatusObjectWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the last of the three same-shape factories, with its own key
        /// and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AAEA1E2B", "AAEA1E2B", "Shared", "ConfigurationClient", "TheRefreshCompletedButNoPluginsWereReturned", "ConfigurationClientException") ]
        public static ConfigurationClientException TheRefreshCompletedButNoPluginsWereReturned()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheRefreshCompletedButNoPluginsWereReturned;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-AAEA1E2B",
                ResourceKey = @"TheRefreshCompletedButNoPluginsWereReturned",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheRefreshCompletedButNoPluginsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The resource text is used verbatim and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F9947D3C", "F9947D3C", "Shared", "ConfigurationClient", "TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", "ConfigurationClientException") ]
        public static ConfigurationClientException TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-F9947D3C",
                ResourceKey = @"TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSectionGroupElementIsMissingFromTheInstalledNORTALIARealtimeAPIWebConfig", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. There are no values, so the message cannot vary within one culture.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-49FB6652", "49FB6652", "Shared", "ConfigurationClient", "TheSelectedProviderTypeCouldNotBeCreated", "ConfigurationClientException") ]
        public static ConfigurationClientException TheSelectedProviderTypeCouldNotBeCreated()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheSelectedProviderTypeCouldNotBeCreated;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-49FB6652",
                ResourceKey = @"TheSelectedProviderTypeCouldNotBeCreated",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSelectedProviderTypeCouldNotBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception, and it pairs with the next factory; with "svcA" both
        /// place that name at {0} but record different codes.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-C9ECDFB1", "C9ECDFB1", "Shared", "ConfigurationClient", "TheService0IsNotInstalledToGetTheUsername", "ConfigurationClientException") ]
        public static ConfigurationClientException TheService0IsNotInstalledToGetTheUsername(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.TheService0IsNotInstalledToGetTheUsername, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-C9ECDFB1",
                ResourceKey = @"TheService0IsNotInstalledToGetTheUsername",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheService0IsNotInstalledToGetTheUsername", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// One value, no inner exception. With "svcA", that name fills {0}; the same value is
        /// formatted again for the invariant copy when the culture is not invariant.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-F8F54A0E", "F8F54A0E", "Shared", "ConfigurationClient", "TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", "ConfigurationClientException") ]
        public static ConfigurationClientException TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled(object arg0)
        {
            string message = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled, arg0);
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-F8F54A0E",
                ResourceKey = @"TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = String.Format(Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheServiceStatusFor0CannotBeReturnedAsItIsNotInstalled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. Because no value is passed, the message does not carry the folder
        /// name.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-1D39E34B", "1D39E34B", "Shared", "ConfigurationClient", "TheSharedFolderWithGivenNameDoesNotExist", "ConfigurationClientException") ]
        public static ConfigurationClientException TheSharedFolderWithGivenNameDoesNotExist()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.TheSharedFolderWithGivenNameDoesNotExist;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-1D39E34B",
                ResourceKey = @"TheSharedFolderWithGivenNameDoesNotExist",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("TheSharedFolderWithGivenNameDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters and is paired with the next factory; the two have the same shape and
        /// differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-25044ED3", "25044ED3", "Shared", "ConfigurationClient", "ThisProviderDoesNotSupportTestingConnectivity", "ConfigurationClientException") ]
        public static ConfigurationClientException ThisProviderDoesNotSupportTestingConnectivity()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThisProviderDoesNotSupportTestingConnectivity;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-25044ED3",
                ResourceKey = @"ThisProviderDoesNotSupportTestingConnectivity",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThisProviderDoesNotSupportTestingConnectivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the counterpart of the previous factory, with its own key and
        /// code.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-861F9D28", "861F9D28", "Shared", "ConfigurationClient", "ThisProviderTypeIsNotCurrentlySupported", "ConfigurationClientException") ]
        public static ConfigurationClientException ThisProviderTypeIsNotCurrentlySupported()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.ThisProviderTypeIsNotCurrentlySupported;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-861F9D28",
                ResourceKey = @"ThisProviderTypeIsNotCurrentlySupported",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("ThisProviderTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. The resource text is the whole message, and no inner exception is
        /// attached.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-AD0BE4C5", "AD0BE4C5", "Shared", "ConfigurationClient", "UnableToAllocateTheServiceDescriptionBuffer", "ConfigurationClientException") ]
        public static ConfigurationClientException UnableToAllocateTheServiceDescriptionBuffer()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.UnableToAllocateTheServiceDescriptionBuffer;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-AD0BE4C5",
                ResourceKey = @"UnableToAllocateTheServiceDescriptionBuffer",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("UnableToAllocateTheServiceDescriptionBuffer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }

        /// <summary>
        /// Takes no parameters. It is the last keyed factory, and it follows the same steps as the
        /// rest: resource text, one-string constructor, code and key override, conditional
        /// invariant copy, AddMetadata.
        /// </summary>
        [ExceptionDisplay("Shared-ConfigurationClient-23E4A06E", "23E4A06E", "Shared", "ConfigurationClient", "UnexpectedErrorSavingTheCollection", "ConfigurationClientException") ]
        public static ConfigurationClientException UnexpectedErrorSavingTheCollection()
        {
            string message = Globalization.PelneRexExceptions.ConfigurationClient.UnexpectedErrorSavingTheCollection;
            var exceptionObj = new ConfigurationClientException(message)
            {
                ExceptionCode = "Shared-ConfigurationClient-23E4A06E",
                ResourceKey = @"UnexpectedErrorSavingTheCollection",
                ResourceFileName = @"ConfigurationClient",
                ResourceGroupName = @"Shared",
            };
            if (!Globalization.PelneRexExceptions.ConfigurationClient.Culture.IsInvariantUICulture())
            {
                exceptionObj.InvariantMessage = Globalization.PelneRexExceptions.ConfigurationClient.ResourceManager.GetString("UnexpectedErrorSavingTheCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionObj.AddMetadata();
        }
    }
}
