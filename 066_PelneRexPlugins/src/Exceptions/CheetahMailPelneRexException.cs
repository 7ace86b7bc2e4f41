/*
 * Defines the CheetahMail plugin's exception type and a set of static factories that build it with
 * a localized message, a fixed error code and resource coordinates. Each resource-backed factory
 * reads a text from the CheetahMail resource class, fills any placeholders with its object
 * arguments through string.Format, and passes an optional cause on to the base constructor. The
 * factory's object initializer then overwrites the constructor's default code and key with its
 * own, so the order of constructor first and initializer second decides the final values. When the
 * resource culture is not the invariant UI culture, a second lookup under
 * CultureInfo.InvariantCulture fills InvariantMessage. Every factory, the WithMessage overloads
 * included, returns the result of AddMetadata, and the ExceptionDisplayAttribute on a factory
 * repeats its code, code suffix, group, file and method name.
 */
namespace PelneRex.Plugins.Exceptions
{
    using System;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared;

    /// <summary>
    /// Exception type for the CheetahMail plugin, derived from PelneRexException. Instances are
    /// normally obtained through the static factories below rather than the constructors, because
    /// only the factories set a specific ExceptionCode and ResourceKey and fill InvariantMessage.
    /// </summary>
    public class CheetahMailPelneRexException : PelneRexException
    {
        /// <summary>
        /// Parameterless constructor. No message text is passed down, yet the instance still
        /// reports the DynamicMessage key and the 0000000 code, so anything reading ResourceKey
        /// sees DynamicMessage rather than a specific entry.
        /// </summary>
        public CheetahMailPelneRexException() : base()
        {
            // The constructor body runs after base() returns, so these assignments replace
            // whatever the base constructor put in the same properties. A factory's object
            // initializer runs after this body in turn and replaces them again.
            this.ResourceFileName = "CheetahMail";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Wraps a caller-supplied message. The text is passed to base(message) untouched, and the
        /// defaults below mark it as a dynamic message under the 0000000 code.
        /// </summary>
        public CheetahMailPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "CheetahMail";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Keeps a caused-by link: inner goes to the base (message, inner) constructor. No null
        /// check is made here, so a null inner is passed on as given.
        /// </summary>
        public CheetahMailPelneRexException(string message, Exception inner) : base(message, inner)
        {
            // These four defaults are written out in all three constructors. Changing the default
            // code or key means editing each copy and the WithMessage attribute, otherwise
            // instances built by different constructors will disagree.
            this.ResourceFileName = "CheetahMail";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-CheetahMail-0000000";
        }

        /// <summary>
        /// Free-text factory that builds through the message constructor, so the code stays the
        /// default one this attribute also names. No resource lookup runs and InvariantMessage is
        /// not set here, unlike the resource-backed factories below.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-0000000", "0000000", "Plugins", "CheetahMail", "WithMessage", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException WithMessage(string message)
        {
            // The caller's string is used verbatim with no string.Format call, so braces such as
            // {0} in it pass through unchanged and cannot raise FormatException.
            return new CheetahMailPelneRexException(message).AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, plus an inner exception. This overload carries no
        /// ExceptionDisplayAttribute, so a scan for that attribute finds only the one-argument
        /// form.
        /// </summary>
        public static CheetahMailPelneRexException WithMessage(string message, Exception exception)
        {
            // The inner exception goes through the (message, inner) constructor, and the code
            // stays 0000000 because no initializer overrides it.
            return new CheetahMailPelneRexException(message, exception).AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// First of the resource-backed factories, which all share one shape: read a localized
        /// text, construct, override the code and key in an object initializer, optionally add the
        /// invariant text, then return through AddMetadata. This one takes no arguments and no
        /// inner exception, so its message is exactly the resource string.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-97BC42AF", "97BC42AF", "Plugins", "CheetahMail", "AssetAttributeFileIsNull", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException AssetAttributeFileIsNull()
        {
            // The localized text comes from the resource class property that has the same name as
            // the key. Renaming the key therefore means renaming the property, the ResourceKey
            // string and the GetString key together.
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.AssetAttributeFileIsNull;
            // The initializer runs after the constructor body, so it replaces the DynamicMessage
            // key and the 0000000 code with this factory's own. ResourceFileName and
            // ResourceGroupName are reassigned to the same values the constructor already set.
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-97BC42AF",
                ResourceKey = "AssetAttributeFileIsNull",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            // The second lookup is skipped when the resource class Culture passes
            // IsInvariantUICulture, because the message just read was already looked up under that
            // culture. In that case InvariantMessage keeps whatever value the base type gives it.
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                // GetString is given CultureInfo.InvariantCulture explicitly, so this text comes
                // from the neutral resources regardless of the thread culture or the
                // resource-class culture.
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("AssetAttributeFileIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last, after the code, key and InvariantMessage are set, and
            // its result, typed as CheetahMailPelneRexException, is what the caller receives.
            // Calling it earlier would run it before those values are in place.
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// This factory has no inner-exception parameter, so an exception caught while building
        /// campaign files is not linked to the result. WithMessage(string, Exception) keeps a
        /// cause, but it falls back to the 0000000 code.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-4CF89140", "4CF89140", "Plugins", "CheetahMail", "BuildingCampaignFilesHasFailed", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException BuildingCampaignFilesHasFailed()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.BuildingCampaignFilesHasFailed;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-4CF89140",
                ResourceKey = "BuildingCampaignFilesHasFailed",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("BuildingCampaignFilesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Formatted factory with one argument: arg0 fills the {0} slot of the localized text. For
        /// example, if the resource text were "A {0} B" and arg0 were "Title", Message would become
        /// "A Title B". A null arg0 is rendered as an empty string by string.Format.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-2D628012", "2D628012", "Plugins", "CheetahMail", "CannotFindAttribute", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException CannotFindAttribute(object arg0)
        {
            // Only one argument is supplied, so string.Format throws FormatException if the
            // localized text contains a placeholder index above {0}. It throws
            // ArgumentNullException if the text itself is null. Either exception escapes from this
            // factory instead of an exception object being returned.
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.CannotFindAttribute, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-2D628012",
                ResourceKey = "CannotFindAttribute",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0 but without an
                // IFormatProvider, so arg0 is still rendered using the current thread culture. For
                // example, a number such as 1234.5 may read 1234,5 in both messages under a
                // culture whose decimal separator is a comma.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("CannotFindAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Wraps a cause: the exception parameter becomes the inner exception through the (message,
        /// inner) constructor. The message has no placeholders, so no detail of the failure appears
        /// in the text itself.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-AAF54B18", "AAF54B18", "Plugins", "CheetahMail", "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed;
            // The local is named exception2 because the parameter already holds the name
            // exception. The parameter is the cause; the local is the object that gets returned.
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-AAF54B18",
                ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// The cause comes first, then arg0 and arg1, which fill {0} and {1}. Both object arguments
        /// are typed object, so swapping them puts the values in the wrong slots without any
        /// compile or runtime error.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-957019FD", "957019FD", "Plugins", "CheetahMail", "ErrorUpdatingCheetahmailReportDatabaseDataIdError", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException ErrorUpdatingCheetahmailReportDatabaseDataIdError(Exception exception, object arg0, object arg1)
        {
            // Two arguments are supplied, so the localized text may use {0} and {1}. A {2} in the
            // text would make string.Format throw FormatException here, and an argument the text
            // does not use is ignored.
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ErrorUpdatingCheetahmailReportDatabaseDataIdError, arg0, arg1);
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-957019FD",
                ResourceKey = "ErrorUpdatingCheetahmailReportDatabaseDataIdError",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                // The invariant text receives the same two arguments in the same order, so both
                // messages show the same values even if a translation places them differently.
                exception2.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("ErrorUpdatingCheetahmailReportDatabaseDataIdError", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// One-argument formatted factory with no inner exception. Whatever caused the failure is
        /// not attached; only arg0 appears in the text.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-6D8B97AB", "6D8B97AB", "Plugins", "CheetahMail", "FailedToAuthenticateCheetahmailAccount", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToAuthenticateCheetahmailAccount(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToAuthenticateCheetahmailAccount, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-6D8B97AB",
                ResourceKey = "FailedToAuthenticateCheetahmailAccount",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToAuthenticateCheetahmailAccount", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Paired with FailedToBuildTestMailMerge below. Both wrap a cause and take no arguments,
        /// but each sets its own code, so a handler that matches on ExceptionCode has to list both
        /// to treat them alike.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-3DE9138F", "3DE9138F", "Plugins", "CheetahMail", "FailedToBuildMailMerge", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToBuildMailMerge(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToBuildMailMerge;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-3DE9138F",
                ResourceKey = "FailedToBuildMailMerge",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            // The invariant lookup uses the same key string as ResourceKey. These two literals and
            // the resource property must agree, otherwise the invariant message is read from a
            // different entry than the localized one.
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToBuildMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// This code suffix is seven characters long. The ExceptionCode string and the attribute's
        /// first two arguments have to stay identical character for character for them to match.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-AF26EB9", "AF26EB9", "Plugins", "CheetahMail", "FailedToBuildTestMailMerge", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToBuildTestMailMerge(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToBuildTestMailMerge;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-AF26EB9",
                ResourceKey = "FailedToBuildTestMailMerge",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToBuildTestMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Wraps a cause under its own code. The message carries no argument, so no detail about
        /// the content appears in the text.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-8EA8F8BB", "8EA8F8BB", "Plugins", "CheetahMail", "FailedToCalculateMailMergeContentHashcode", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToCalculateMailMergeContentHashcode(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToCalculateMailMergeContentHashcode;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-8EA8F8BB",
                ResourceKey = "FailedToCalculateMailMergeContentHashcode",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-C4BF6FCE", "C4BF6FCE", "Plugins", "CheetahMail", "FailedToConvertRowToMailMergeRowFormat", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToConvertRowToMailMergeRowFormat(Exception exception)
        {
            // A null exception argument is not rejected here. It is forwarded to the base
            // constructor as the inner value, and the outcome is decided there.
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToConvertRowToMailMergeRowFormat;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-C4BF6FCE",
                ResourceKey = "FailedToConvertRowToMailMergeRowFormat",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToConvertRowToMailMergeRowFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Each call builds a new instance, so wrapping the same inner exception twice yields two
        /// distinct objects with the same code and message.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-48D6782B", "48D6782B", "Plugins", "CheetahMail", "FailedToCreateMailingList", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToCreateMailingList(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToCreateMailingList;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-48D6782B",
                ResourceKey = "FailedToCreateMailingList",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// The resource key here, as in every resource-backed factory, equals the method name.
        /// Keeping that match lets the attribute's fifth argument, the ResourceKey string and the
        /// GetString key be checked against each other by eye.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-9E2D86B5", "9E2D86B5", "Plugins", "CheetahMail", "FailedToCreateNewCheetahMailChannelObject", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToCreateNewCheetahMailChannelObject(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToCreateNewCheetahMailChannelObject;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-9E2D86B5",
                ResourceKey = "FailedToCreateNewCheetahMailChannelObject",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToCreateNewCheetahMailChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// One argument and no cause. arg0 goes into the text; a string value is used as is, and
        /// other values are converted by string.Format.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-AC221F71", "AC221F71", "Plugins", "CheetahMail", "FailedToDeleteExtractedFileFromCheetahMailFtpServer", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToDeleteExtractedFileFromCheetahMailFtpServer(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToDeleteExtractedFileFromCheetahMailFtpServer, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-AC221F71",
                ResourceKey = "FailedToDeleteExtractedFileFromCheetahMailFtpServer",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToDeleteExtractedFileFromCheetahMailFtpServer", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Cause-wrapping and argument-free. string.Format is not called in this factory, so if the
        /// localized text ever contained a {0} placeholder, the braces would appear literally
        /// rather than throw.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-702C0BE2", "702C0BE2", "Plugins", "CheetahMail", "FailedToInitializeCustomFields", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToInitializeCustomFields(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToInitializeCustomFields;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-702C0BE2",
                ResourceKey = "FailedToInitializeCustomFields",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToInitializeCustomFields", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Has the same signature as CannotFindAttribute above but a different code and key. The
        /// caller's choice between the two decides which code a handler sees.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-62C7EBFC", "62C7EBFC", "Plugins", "CheetahMail", "FailedToMapAttribute", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToMapAttribute(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToMapAttribute, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-62C7EBFC",
                ResourceKey = "FailedToMapAttribute",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToMapAttribute", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// First of a parse and reconstruct pair that differ only in key and code. Both wrap a
        /// cause and take no arguments.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-88F7D0E2", "88F7D0E2", "Plugins", "CheetahMail", "FailedToParseAssetContentOnGivenRow", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToParseAssetContentOnGivenRow(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToParseAssetContentOnGivenRow;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-88F7D0E2",
                ResourceKey = "FailedToParseAssetContentOnGivenRow",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToParseAssetContentOnGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-BE5E255F", "BE5E255F", "Plugins", "CheetahMail", "FailedToReConstructAssetContentOnGivenRow", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToReConstructAssetContentOnGivenRow(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToReConstructAssetContentOnGivenRow;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-BE5E255F",
                ResourceKey = "FailedToReConstructAssetContentOnGivenRow",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToReConstructAssetContentOnGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// This factory and FailedToSearchCustomFormattingFunctions below both wrap a cause with a
        /// fixed text. The distinction between them exists only in ExceptionCode and ResourceKey.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-38EB8251", "38EB8251", "Plugins", "CheetahMail", "FailedToReTagAllCustomFormattingFunctions", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToReTagAllCustomFormattingFunctions;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-38EB8251",
                ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-AC4E0F57", "AC4E0F57", "Plugins", "CheetahMail", "FailedToSearchCustomFormattingFunctions", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToSearchCustomFormattingFunctions;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-AC4E0F57",
                ResourceKey = "FailedToSearchCustomFormattingFunctions",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Three arguments fill {0} through {2}. All are object, so their order is fixed only by
        /// position and the compiler cannot catch swapped values. When the culture is not
        /// invariant, the text is formatted twice, once for each message.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-D042354F", "D042354F", "Plugins", "CheetahMail", "FailedToSendMailingWithResponseAndXdbFile", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToSendMailingWithResponseAndXdbFile(object arg0, object arg1, object arg2)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToSendMailingWithResponseAndXdbFile, arg0, arg1, arg2);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-D042354F",
                ResourceKey = "FailedToSendMailingWithResponseAndXdbFile",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                // Passing arg0, arg1 and arg2 again keeps the invariant text aligned with the
                // localized one. Adding a fourth placeholder to either resource would need a
                // fourth parameter here and in the localized format call.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToSendMailingWithResponseAndXdbFile", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Three-argument factory with no inner exception. Any exception that prompted it is not
        /// attached to the result.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-2F514314", "2F514314", "Plugins", "CheetahMail", "FailedToSetEncodingOriginalEncodingString", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToSetEncodingOriginalEncodingString(object arg0, object arg1, object arg2)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToSetEncodingOriginalEncodingString, arg0, arg1, arg2);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-2F514314",
                ResourceKey = "FailedToSetEncodingOriginalEncodingString",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToSetEncodingOriginalEncodingString", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Two arguments and no cause. This differs from
        /// ErrorUpdatingCheetahmailReportDatabaseDataIdError, which also takes two arguments but
        /// puts an inner exception before them.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-2BBB6398", "2BBB6398", "Plugins", "CheetahMail", "FailedToUpdateMailing", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToUpdateMailing(object arg0, object arg1)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToUpdateMailing, arg0, arg1);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-2BBB6398",
                ResourceKey = "FailedToUpdateMailing",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToUpdateMailing", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-D6C90E5C", "D6C90E5C", "Plugins", "CheetahMail", "FailedToUploadEmailRecipient", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToUploadEmailRecipient(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToUploadEmailRecipient, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-D6C90E5C",
                ResourceKey = "FailedToUploadEmailRecipient",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToUploadEmailRecipient", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// The only factory here that combines a cause with exactly one formatted argument. The
        /// Exception comes first and arg0 second, the same ordering the two-argument database
        /// factory uses.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-660997C5", "660997C5", "Plugins", "CheetahMail", "FailedToWriteMailMergeContentToFileWithName", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FailedToWriteMailMergeContentToFileWithName(Exception exception, object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FailedToWriteMailMergeContentToFileWithName, arg0);
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-660997C5",
                ResourceKey = "FailedToWriteMailMergeContentToFileWithName",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FailedToWriteMailMergeContentToFileWithName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Argument-free and cause-free. Like every factory here, it does not throw the exception
        /// itself, so the caller still has to throw the returned instance.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-A8F8E3B2", "A8F8E3B2", "Plugins", "CheetahMail", "FastHashIsFullAndCanAddMoreKeys", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException FastHashIsFullAndCanAddMoreKeys()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.FastHashIsFullAndCanAddMoreKeys;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-A8F8E3B2",
                ResourceKey = "FastHashIsFullAndCanAddMoreKeys",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("FastHashIsFullAndCanAddMoreKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Starts a run of four one-argument factories without a cause. Each places arg0 in its own
        /// localized text under its own code.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-2CFE6C91", "2CFE6C91", "Plugins", "CheetahMail", "InvalidCookie", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException InvalidCookie(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.InvalidCookie, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-2CFE6C91",
                ResourceKey = "InvalidCookie",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("InvalidCookie", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-F1E8861F", "F1E8861F", "Plugins", "CheetahMail", "InvalidCreateMailResponse", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException InvalidCreateMailResponse(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.InvalidCreateMailResponse, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-F1E8861F",
                ResourceKey = "InvalidCreateMailResponse",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("InvalidCreateMailResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-E9F1119C", "E9F1119C", "Plugins", "CheetahMail", "InvalidGetIssuesResponse", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException InvalidGetIssuesResponse(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.InvalidGetIssuesResponse, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-E9F1119C",
                ResourceKey = "InvalidGetIssuesResponse",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("InvalidGetIssuesResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Another seven-character code suffix. Codes are compared as text, so the suffix must not
        /// be padded in one place and left short in another.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-897A498", "897A498", "Plugins", "CheetahMail", "InvalidSetlistResponse", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException InvalidSetlistResponse(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.InvalidSetlistResponse, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-897A498",
                ResourceKey = "InvalidSetlistResponse",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("InvalidSetlistResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// arg0 fills {0}. A null arg0 still produces a message, with that slot left empty.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-20E7B4F3", "20E7B4F3", "Plugins", "CheetahMail", "MailMergeOutputForContentIsEmpty", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.MailMergeOutputForContentIsEmpty, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-20E7B4F3",
                ResourceKey = "MailMergeOutputForContentIsEmpty",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// This factory and the next have names that differ by one word, and they set separate
        /// codes and keys. Choosing one over the other changes which code a handler sees.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-C1867C0", "C1867C0", "Plugins", "CheetahMail", "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-C1867C0",
                ResourceKey = "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-8AB2D769", "8AB2D769", "Plugins", "CheetahMail", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// This factory and TemplateForMailMergeCouldNotBeFound further down both take no arguments
        /// and return distinct codes.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-FE636FE8", "FE636FE8", "Plugins", "CheetahMail", "NoTemplateHasBeenGeneratedForMailMerge", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.NoTemplateHasBeenGeneratedForMailMerge;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-FE636FE8",
                ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Takes no arguments and has a name close to AssetAttributeFileIsNull at the top, yet sets
        /// its own key and code. The two are not interchangeable where matching is done by code.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-54C1DB0D", "54C1DB0D", "Plugins", "CheetahMail", "NullAssetAttributeFile", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException NullAssetAttributeFile()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.NullAssetAttributeFile;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-54C1DB0D",
                ResourceKey = "NullAssetAttributeFile",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("NullAssetAttributeFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// No parameters, so no byte counts can appear in the message; the text is the resource
        /// string alone.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-2CC61C83", "2CC61C83", "Plugins", "CheetahMail", "NumberOfBytesReadIsLessThanExpected", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException NumberOfBytesReadIsLessThanExpected()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.NumberOfBytesReadIsLessThanExpected;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-2CC61C83",
                ResourceKey = "NumberOfBytesReadIsLessThanExpected",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("NumberOfBytesReadIsLessThanExpected", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Wraps a cause with a fixed text. The inner exception is the only place the underlying
        /// error is kept.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-3A1E2D7B", "3A1E2D7B", "Plugins", "CheetahMail", "PersistingMailMergeContentHasFailed", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException PersistingMailMergeContentHasFailed(Exception exception)
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.PersistingMailMergeContentHasFailed;
            var exception2 = new CheetahMailPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-CheetahMail-3A1E2D7B",
                ResourceKey = "PersistingMailMergeContentHasFailed",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception2.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("PersistingMailMergeContentHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception2.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Argument-free. ResourceFileName and ResourceGroupName stay CheetahMail and Plugins as in
        /// every other factory, so only the key and code identify this case.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-1F4EA49E", "1F4EA49E", "Plugins", "CheetahMail", "RecipientFileIsNull", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException RecipientFileIsNull()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.RecipientFileIsNull;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-1F4EA49E",
                ResourceKey = "RecipientFileIsNull",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("RecipientFileIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-510E6E2F", "510E6E2F", "Plugins", "CheetahMail", "TemplateForMailMergeCouldNotBeFound", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException TemplateForMailMergeCouldNotBeFound()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.TemplateForMailMergeCouldNotBeFound;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-510E6E2F",
                ResourceKey = "TemplateForMailMergeCouldNotBeFound",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("TemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// The 0 in the method name is part of the resource key and has to be kept verbatim in the
        /// key string and the GetString call. The text takes one argument in {0}.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-9F9F7BE9", "9F9F7BE9", "Plugins", "CheetahMail", "TheTimeOutPeriodForTheRequest0HasExpired", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException TheTimeOutPeriodForTheRequest0HasExpired(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.TheTimeOutPeriodForTheRequest0HasExpired, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-9F9F7BE9",
                ResourceKey = "TheTimeOutPeriodForTheRequest0HasExpired",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("TheTimeOutPeriodForTheRequest0HasExpired", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Three-argument factory without a cause. The next factory has the same signature, so the
        /// two can be confused at a call site without a compiler error.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-317FDFBA", "317FDFBA", "Plugins", "CheetahMail", "TimeOutPeriodForRequestToSendEmailExpired", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException TimeOutPeriodForRequestToSendEmailExpired(object arg0, object arg1, object arg2)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.TimeOutPeriodForRequestToSendEmailExpired, arg0, arg1, arg2);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-317FDFBA",
                ResourceKey = "TimeOutPeriodForRequestToSendEmailExpired",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("TimeOutPeriodForRequestToSendEmailExpired", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        [ExceptionDisplayAttribute("Plugins-CheetahMail-1DA58ECE", "1DA58ECE", "Plugins", "CheetahMail", "TimeOutPeriodForTheRequestHasExpired", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException TimeOutPeriodForTheRequestHasExpired(object arg0, object arg1, object arg2)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.TimeOutPeriodForTheRequestHasExpired, arg0, arg1, arg2);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-1DA58ECE",
                ResourceKey = "TimeOutPeriodForTheRequestHasExpired",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("TimeOutPeriodForTheRequestHasExpired", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Argument-free and cause-free. Message equals the localized resource text with no
        /// substitution.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-63001674", "63001674", "Plugins", "CheetahMail", "UnableToResubscribeToCurrentChannelTokenExpired", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException UnableToResubscribeToCurrentChannelTokenExpired()
        {
            var message = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.UnableToResubscribeToCurrentChannelTokenExpired;
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-63001674",
                ResourceKey = "UnableToResubscribeToCurrentChannelTokenExpired",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("UnableToResubscribeToCurrentChannelTokenExpired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }

        /// <summary>
        /// Last factory: one argument and no cause. arg0 is placed into the localized text and,
        /// when the culture is not invariant, into the invariant text as well.
        /// </summary>
        [ExceptionDisplayAttribute("Plugins-CheetahMail-8DBE4630", "8DBE4630", "Plugins", "CheetahMail", "UnableToUploadFilesMailingListWithPathDoesNotExists", "CheetahMailPelneRexException")]
        public static CheetahMailPelneRexException UnableToUploadFilesMailingListWithPathDoesNotExists(object arg0)
        {
            var message = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.UnableToUploadFilesMailingListWithPathDoesNotExists, arg0);
            var exception = new CheetahMailPelneRexException(message)
            {
                ExceptionCode = "Plugins-CheetahMail-8DBE4630",
                ResourceKey = "UnableToUploadFilesMailingListWithPathDoesNotExists",
                ResourceFileName = "CheetahMail",
                ResourceGroupName = "Plugins"
            };
            if (!(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.Culture).IsInvariantUICulture())
            {
                // As in every formatted factory, the invariant format string is fetched by a key
                // string rather than through the property. A typo in this string is therefore not
                // caught at compile time, while a typo in the property access is.
                exception.InvariantMessage = string.Format(PelneRex.Plugins.Exceptions.Globalization.PelneRexExceptions.CheetahMail.ResourceManager.GetString("UnableToUploadFilesMailingListWithPathDoesNotExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<CheetahMailPelneRexException>();
        }
    }
}
