/*
 * Defines the plugin's exception type and a catalogue of static factories, each of which builds
 * one specific error with a localized message, a fixed exception code and a resource key. Each
 * named factory follows the same path: it reads the message from the PelneRexExceptions.Silverpop
 * resources (formatting it when the factory takes arguments), constructs the exception (with an
 * inner exception when one is passed), replaces the constructor defaults through an object
 * initializer, stores an invariant-culture copy of the text only when the resource culture is not
 * invariant, and returns the result of AddMetadata. The constructors all set one generic code and
 * the DynamicMessage key, which the WithMessage factories keep and the named factories overwrite.
 * Where an ExceptionDisplay attribute is present, it repeats the same code, group, file and key
 * strings that its factory assigns.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// An exception resulting from an error or expected behaviour within the plugin.
    /// </summary>
    public class SilverpopPelneRexException : PelneRexException
    {
        /// <summary>
        /// Nullable, so an absent value means no error id was recorded. None of the constructors or
        /// factories in this class assign it, so every instance they return has it null until a
        /// caller sets it on the returned object.
        /// </summary>
        public long? SilverpopErrorId { get; set; }

        /// <summary>
        /// All three constructors set the same fallback fields. An instance built directly, or
        /// through WithMessage, therefore carries the generic code and the DynamicMessage key
        /// instead of a per-error key.
        /// </summary>
        public SilverpopPelneRexException()
            :base()
        {
            // These assignments run in the constructor body, which completes before any object
            // initializer at the call site. That order is what lets each named factory below
            // replace these four values with its own, so moving them out of the constructor would
            // change what the factories end up with.
            this.ResourceFileName = "Silverpop";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Silverpop-0000000";
        }

        /// <summary>
        /// The message goes to the base class as given. No resource lookup or formatting happens
        /// here, so the caller decides both the text and its language.
        /// </summary>
        public SilverpopPelneRexException(string message)
            :base(message)
        {
            this.ResourceFileName = "Silverpop";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Silverpop-0000000";
        }

        /// <summary>
        /// Hands the inner exception to the base constructor together with the message. Every
        /// factory below that takes an Exception parameter goes through this overload, which is how
        /// the wrapped cause is attached.
        /// </summary>
        public SilverpopPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "Silverpop";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Silverpop-0000000";
        }

        /// <summary>
        /// Keeps the generic code and DynamicMessage key that the constructor already set, so
        /// nothing is overwritten before AddMetadata. No invariant copy is computed, because the
        /// text comes from the caller rather than from a resource entry.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-0000000", "0000000", "Plugins", "Silverpop", "WithMessage", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException WithMessage(string message)
        {
            // AddMetadata is called with this class as its type argument and its result is
            // returned directly as a SilverpopPelneRexException, so no cast is needed at the call
            // site.
            return new SilverpopPelneRexException(message)
                .AddMetadata<SilverpopPelneRexException>();
        }

        /// <summary>
        /// Same as the one-argument form but also wraps a cause. The code and resource key stay at
        /// the generic defaults, and the text is again left untranslated.
        /// </summary>
        public static SilverpopPelneRexException WithMessage(string message, Exception exception)
        {
            return new SilverpopPelneRexException(message, exception)
                .AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Takes no arguments, so the message is the resource text exactly as the
        /// PelneRexExceptions.Silverpop culture provides it. The object initializer below then
        /// swaps the constructor's generic code and DynamicMessage key for this error's own pair.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-C55D1914", "C55D1914", "Plugins", "Silverpop", "BufferSizeTooSmall", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException BufferSizeTooSmall()
        {
            var message = PelneRexExceptions.Silverpop.BufferSizeTooSmall;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-C55D1914",
                ResourceKey = "BufferSizeTooSmall",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is stored only when the resource culture is not the invariant
            // one. When the two match, the localized text already is the invariant text, so
            // InvariantMessage keeps whatever the base class gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after the code, key, file, group and invariant text are all
            // in place, so it is applied to the finished exception rather than to the constructor
            // defaults.
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// arg0 is typed object, so any value is accepted and turned into text by string.Format. A
        /// null arg0 is formatted as an empty string rather than raising an error. For example,
        /// with index 42 and a template containing {0}, the message carries "42" at that spot.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-9553ADC9", "9553ADC9", "Plugins", "Silverpop", "CannotReadRecordAtIndex", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException CannotReadRecordAtIndex(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.CannotReadRecordAtIndex, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-9553ADC9",
                ResourceKey = "CannotReadRecordAtIndex",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            // The localized and invariant messages are formatted from different templates but with
            // the same arg0. string.Format without a provider uses the current culture for the
            // argument, so a value such as 1234.5 is rendered with the same separators in both
            // texts.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                // GetString returns null when the invariant resources have no entry for the key,
                // and string.Format then throws ArgumentNullException from inside the factory. The
                // key literal here must therefore name an entry that exists in the neutral
                // resources.
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Takes only the causing exception. The message is used without string.Format, so any
        /// braces in the resource text appear literally, and details of the failure are carried by
        /// the inner exception rather than by the text.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-AAF54B18", "AAF54B18", "Plugins", "Silverpop", "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-AAF54B18",
                ResourceKey = "DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                // GetString with InvariantCulture reads the neutral resource entry for the same
                // key as the initializer. The property name on PelneRexExceptions.Silverpop and
                // the key literals are written separately, so renaming the resource entry means
                // changing each of them.
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("DynamicViewCompilationToGenerateMailMergeTemplatesHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Raised without a cause or an argument, so the exception carries only the fixed text,
        /// this error's code and its key.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-17B940AC", "17B940AC", "Plugins", "Silverpop", "EnumerationVersionCheckFailed", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException EnumerationVersionCheckFailed()
        {
            var message = PelneRexExceptions.Silverpop.EnumerationVersionCheckFailed;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-17B940AC",
                ResourceKey = "EnumerationVersionCheckFailed",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// The only factory here with two format arguments. They fill {0} and {1} in that order in
        /// both messages. For example, arg0 = 500 and arg1 = "Bad Gateway" land at the template's
        /// first and second placeholders. A template referring to {2} would make string.Format
        /// throw FormatException.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-AD7D30A2", "AD7D30A2", "Plugins", "Silverpop", "ErrorCodeAndHTTPRequestReturnsInvalidResponse", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ErrorCodeAndHTTPRequestReturnsInvalidResponse(object arg0, object arg1)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.ErrorCodeAndHTTPRequestReturnsInvalidResponse, arg0, arg1);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-AD7D30A2",
                ResourceKey = "ErrorCodeAndHTTPRequestReturnsInvalidResponse",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                // The same two arguments are passed again, in the same order, so the invariant
                // copy matches the localized message slot for slot.
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("ErrorCodeAndHTTPRequestReturnsInvalidResponse", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// One formatted argument and no inner exception. Any detail about the underlying failure
        /// reaches the message only through arg0's text form.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-8530E219", "8530E219", "Plugins", "Silverpop", "ErrorExecutingExportJob", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ErrorExecutingExportJob(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.ErrorExecutingExportJob, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-8530E219",
                ResourceKey = "ErrorExecutingExportJob",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("ErrorExecutingExportJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Has no argument and no cause, so the message is a fixed resource text. The initializer
        /// sets file and group to the same values the constructor already set, and sets the code
        /// and key to this error's values.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-574B4873", "574B4873", "Plugins", "Silverpop", "ExportFtpLocationIsRequiredForUploadingCSVFiles", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ExportFtpLocationIsRequiredForUploadingCSVFiles()
        {
            var message = PelneRexExceptions.Silverpop.ExportFtpLocationIsRequiredForUploadingCSVFiles;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-574B4873",
                ResourceKey = "ExportFtpLocationIsRequiredForUploadingCSVFiles",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("ExportFtpLocationIsRequiredForUploadingCSVFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Formats arg0 into the cancellation message. The code string in the attribute and the one
        /// in the initializer are separate literals with the same value, so changing one leaves the
        /// other as it was.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-E79AF86", "E79AF86", "Plugins", "Silverpop", "ExportJobHasBeenCancelled", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ExportJobHasBeenCancelled(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.ExportJobHasBeenCancelled, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-E79AF86",
                ResourceKey = "ExportJobHasBeenCancelled",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("ExportJobHasBeenCancelled", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// The caught exception is the only input. The text is fixed, and the two-argument
        /// constructor attaches the exception as the cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-3DE9138F", "3DE9138F", "Plugins", "Silverpop", "FailedToBuildMailMerge", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToBuildMailMerge(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToBuildMailMerge;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-3DE9138F",
                ResourceKey = "FailedToBuildMailMerge",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToBuildMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Has its own key and code, distinct from FailedToBuildMailMerge, so a test build failure
        /// and a regular build failure can be told apart by code even though both wrap an inner
        /// exception and share the same structure.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-AF26EB9", "AF26EB9", "Plugins", "Silverpop", "FailedToBuildTestMailMerge", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToBuildTestMailMerge(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToBuildTestMailMerge;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-AF26EB9",
                ResourceKey = "FailedToBuildTestMailMerge",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToBuildTestMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Wraps the conversion error. Nothing about the row itself is passed in, so the message
        /// cannot name the row; only the inner exception can carry that detail.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-252E335F", "252E335F", "Plugins", "Silverpop", "FailedToConvertRowToAMailMergeRowFormat", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToConvertRowToAMailMergeRowFormat(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToConvertRowToAMailMergeRowFormat;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-252E335F",
                ResourceKey = "FailedToConvertRowToAMailMergeRowFormat",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToConvertRowToAMailMergeRowFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Wraps the exception raised while creating the channel object. The message comes from the
        /// resource property named after this key, and the invariant copy uses the same key
        /// literal.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-AA2D7A6C", "AA2D7A6C", "Plugins", "Silverpop", "FailedToCreateANewIBMMarketingCloudEmailChannelObject", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToCreateANewIBMMarketingCloudEmailChannelObject(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToCreateANewIBMMarketingCloudEmailChannelObject;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-AA2D7A6C",
                ResourceKey = "FailedToCreateANewIBMMarketingCloudEmailChannelObject",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            // This check consults PelneRexExceptions.Silverpop.Culture, not the thread's culture.
            // A process whose UI culture differs from that resource setting can still skip the
            // invariant copy when the resource culture itself is invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToCreateANewIBMMarketingCloudEmailChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Wraps the failure to build an email message. The text comes straight from the resource
        /// without formatting, so the only per-occurrence detail is in the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-4969F7E7", "4969F7E7", "Plugins", "Silverpop", "FailedToCreateEmailMessage", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToCreateEmailMessage(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToCreateEmailMessage;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-4969F7E7",
                ResourceKey = "FailedToCreateEmailMessage",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToCreateEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Same wrapping shape as the other cause-only factories, with this error's own code and
        /// key placed over the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-48D6782B", "48D6782B", "Plugins", "Silverpop", "FailedToCreateMailingList", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToCreateMailingList(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToCreateMailingList;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-48D6782B",
                ResourceKey = "FailedToCreateMailingList",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToCreateMailingList", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// One of a pair with FailedToReConstructAssetContentOnAGivenRow. Parsing and rebuilding
        /// asset content each have a separate code, and neither includes the row number in the
        /// text.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-7959E901", "7959E901", "Plugins", "Silverpop", "FailedToParseAssetContentOnAGivenRow", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToParseAssetContentOnAGivenRow;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-7959E901",
                ResourceKey = "FailedToParseAssetContentOnAGivenRow",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// The rebuild counterpart of the parse factory above. It takes a cause and no row
        /// argument, so the row it refers to is not recorded in this exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-F202EF20", "F202EF20", "Plugins", "Silverpop", "FailedToReConstructAssetContentOnAGivenRow", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToReConstructAssetContentOnAGivenRow;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-F202EF20",
                ResourceKey = "FailedToReConstructAssetContentOnAGivenRow",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Paired with FailedToSearchCustomFormattingFunctions. The search and the re-tagging steps
        /// report separate codes while sharing the same wrapping pattern.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-38EB8251", "38EB8251", "Plugins", "Silverpop", "FailedToReTagAllCustomFormattingFunctions", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToReTagAllCustomFormattingFunctions(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToReTagAllCustomFormattingFunctions;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-38EB8251",
                ResourceKey = "FailedToReTagAllCustomFormattingFunctions",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Search-step counterpart of the re-tagging factory. Only the code and key differ between
        /// the two.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-AC4E0F57", "AC4E0F57", "Plugins", "Silverpop", "FailedToSearchCustomFormattingFunctions", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToSearchCustomFormattingFunctions(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToSearchCustomFormattingFunctions;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-AC4E0F57",
                ResourceKey = "FailedToSearchCustomFormattingFunctions",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Wraps the error from the transfer into FTP. Its counterpart
        /// FailedToTransferFTPFileIntoInbound covers the next transfer step with its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-D4E3A33", "D4E3A33", "Plugins", "Silverpop", "FailedToTransferFileIntoFTP", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToTransferFileIntoFTP(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToTransferFileIntoFTP;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-D4E3A33",
                ResourceKey = "FailedToTransferFileIntoFTP",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToTransferFileIntoFTP", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Counterpart of FailedToTransferFileIntoFTP. Having separate codes lets a caller tell
        /// which of the two transfers failed without inspecting the inner exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-4B6715C6", "4B6715C6", "Plugins", "Silverpop", "FailedToTransferFTPFileIntoInbound", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToTransferFTPFileIntoInbound(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.FailedToTransferFTPFileIntoInbound;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-4B6715C6",
                ResourceKey = "FailedToTransferFTPFileIntoInbound",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToTransferFTPFileIntoInbound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Takes arg0 without a cause, so the file is identified only through arg0's text in the
        /// message. A null arg0 leaves an empty gap where the placeholder was.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-21B901E4", "21B901E4", "Plugins", "Silverpop", "FailedToUnzipFileBecauseTheFileIsNoLongerAvailable", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToUnzipFileBecauseTheFileIsNoLongerAvailable(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.FailedToUnzipFileBecauseTheFileIsNoLongerAvailable, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-21B901E4",
                ResourceKey = "FailedToUnzipFileBecauseTheFileIsNoLongerAvailable",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToUnzipFileBecauseTheFileIsNoLongerAvailable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No argument and no cause. It reports the upload failure as a fixed message, unlike
        /// ExportFtpLocationIsRequiredForUploadingCSVFiles, which has a different code.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-BC2BD54", "BC2BD54", "Plugins", "Silverpop", "FailedToUploadCSVFiles", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FailedToUploadCSVFiles()
        {
            var message = PelneRexExceptions.Silverpop.FailedToUploadCSVFiles;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-BC2BD54",
                ResourceKey = "FailedToUploadCSVFiles",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("FailedToUploadCSVFiles", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// arg0 fills the placeholder in both messages. For example, a header name of "Email" would
        /// appear in the text where the template marks it.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-63A4595C", "63A4595C", "Plugins", "Silverpop", "FieldHeaderNotFound", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FieldHeaderNotFound(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.FieldHeaderNotFound, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-63A4595C",
                ResourceKey = "FieldHeaderNotFound",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Formats arg0 into the message. With an index of 12, the text shows "12", rendered by the
        /// current culture in both the localized and the invariant copy.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-A66E9840", "A66E9840", "Plugins", "Silverpop", "FieldIndexOutOfRange", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException FieldIndexOutOfRange(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.FieldIndexOutOfRange, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-A66E9840",
                ResourceKey = "FieldIndexOutOfRange",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Paired with GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed. HTML-based
        /// and text-based content each get their own code, and both take only the causing
        /// exception.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-965AA710", "965AA710", "Plugins", "Silverpop", "GenerationOfSilverpopTrackingUrlForHTMLBasedContentHasFailed", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException GenerationOfSilverpopTrackingUrlForHTMLBasedContentHasFailed(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.GenerationOfSilverpopTrackingUrlForHTMLBasedContentHasFailed;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-965AA710",
                ResourceKey = "GenerationOfSilverpopTrackingUrlForHTMLBasedContentHasFailed",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("GenerationOfSilverpopTrackingUrlForHTMLBasedContentHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Text-content counterpart of the HTML tracking factory above. The resource key keeps its
        /// exact casing, and the literal must match the resource entry name character for
        /// character.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-E6D4F3B7", "E6D4F3B7", "Plugins", "Silverpop", "GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed(Exception exception)
        {
            var message = PelneRexExceptions.Silverpop.GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed;
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-E6D4F3B7",
                ResourceKey = "GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("GenerationOfSilverpopTrackingURLSForTextBasedContentHasFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// The one-argument form, distinct from ErrorCodeAndHTTPRequestReturnsInvalidResponse,
        /// which takes two values and has its own code. Callers choose between them by how much
        /// they pass in.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-2F05292", "2F05292", "Plugins", "Silverpop", "HTTPRequestReturnsInvalidResponse", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException HTTPRequestReturnsInvalidResponse(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.HTTPRequestReturnsInvalidResponse, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-2F05292",
                ResourceKey = "HTTPRequestReturnsInvalidResponse",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("HTTPRequestReturnsInvalidResponse", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No argument and no cause, so nothing about the request itself is in the message. The
        /// exception carries only this error's fixed code and text.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-C0D9E4F6", "C0D9E4F6", "Plugins", "Silverpop", "InvalidHttpRequest", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException InvalidHttpRequest()
        {
            var message = PelneRexExceptions.Silverpop.InvalidHttpRequest;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-C0D9E4F6",
                ResourceKey = "InvalidHttpRequest",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("InvalidHttpRequest", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Fixed text with no argument. It is separate from the two NoMailMergeHasBeenGenerated
        /// factories below, which report a different condition under their own codes.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-3B2CC900", "3B2CC900", "Plugins", "Silverpop", "MailMergeIdIsMissingSendingWillBeTerminated", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException MailMergeIdIsMissingSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.Silverpop.MailMergeIdIsMissingSendingWillBeTerminated;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-3B2CC900",
                ResourceKey = "MailMergeIdIsMissingSendingWillBeTerminated",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("MailMergeIdIsMissingSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Formats arg0 into the message. Like the other single-argument factories, it passes the
        /// same value to the invariant template so both texts refer to the same item.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-6DB403F5", "6DB403F5", "Plugins", "Silverpop", "MailMergeOutputFor", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException MailMergeOutputFor(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.MailMergeOutputFor, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-6DB403F5",
                ResourceKey = "MailMergeOutputFor",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("MailMergeOutputFor", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// arg0 is substituted as is, so whatever action value the caller passes, including an
        /// enum, appears through its string form. An enum value therefore shows its member name, or
        /// its number when it has no named member.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-8CED3887", "8CED3887", "Plugins", "Silverpop", "MissingFieldActionNotSupported", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException MissingFieldActionNotSupported(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.MissingFieldActionNotSupported, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-8CED3887",
                ResourceKey = "MissingFieldActionNotSupported",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No argument, no cause. The message and code are the same on every call.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-DE89B585", "DE89B585", "Plugins", "Silverpop", "NoCurrentRecord", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoCurrentRecord()
        {
            var message = PelneRexExceptions.Silverpop.NoCurrentRecord;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-DE89B585",
                ResourceKey = "NoCurrentRecord",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Same shape as NoCurrentRecord: fixed text with its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-135DF7B1", "135DF7B1", "Plugins", "Silverpop", "NoHeaders", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoHeaders()
        {
            var message = PelneRexExceptions.Silverpop.NoHeaders;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-135DF7B1",
                ResourceKey = "NoHeaders",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Its name is close to NoMailMergeHasBeenGeneratedSendingWillBeTerminated, but the key and
        /// code differ. Code that matches on the exception code sees two distinct errors.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-C1867C0", "C1867C0", "Plugins", "Silverpop", "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.Silverpop.NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-C1867C0",
                ResourceKey = "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// The second of the two similarly named factories. It reads its own resource entry, so the
        /// two can carry different texts even though both take no arguments.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-8AB2D769", "8AB2D769", "Plugins", "Silverpop", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = PelneRexExceptions.Silverpop.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-8AB2D769",
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No arguments. It reports that no template was produced, and
        /// TheTemplateForMailMergeCouldNotBeFound at the end of the class has a separate code.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-FE636FE8", "FE636FE8", "Plugins", "Silverpop", "NoTemplateHasBeenGeneratedForMailMerge", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
        {
            var message = PelneRexExceptions.Silverpop.NoTemplateHasBeenGeneratedForMailMerge;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-FE636FE8",
                ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Fixed text with no size or index. Callers that need the numbers must log them
        /// separately, since this factory cannot carry them.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-999F1A1D", "999F1A1D", "Plugins", "Silverpop", "NotEnoughSpaceInArray", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NotEnoughSpaceInArray()
        {
            var message = PelneRexExceptions.Silverpop.NotEnoughSpaceInArray;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-999F1A1D",
                ResourceKey = "NotEnoughSpaceInArray",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No argument, so the unexpected body is not included in the message. The exception holds
        /// only the fixed text and this error's code.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-323CC2D4", "323CC2D4", "Plugins", "Silverpop", "NotExpectedHTTPResponseBody", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NotExpectedHTTPResponseBody()
        {
            var message = PelneRexExceptions.Silverpop.NotExpectedHTTPResponseBody;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-323CC2D4",
                ResourceKey = "NotExpectedHTTPResponseBody",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NotExpectedHTTPResponseBody", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Raised with fixed text. It has a different code from
        /// SomeOfTheEmailAddressesFoundInSeedsAreInvalid, so the case where no address is valid and
        /// the case where only some are invalid are reported apart.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-DC288BCA", "DC288BCA", "Plugins", "Silverpop", "NoValidEmailAddressesHaveBeenFoundInSeeds", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException NoValidEmailAddressesHaveBeenFoundInSeeds()
        {
            var message = PelneRexExceptions.Silverpop.NoValidEmailAddressesHaveBeenFoundInSeeds;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-DC288BCA",
                ResourceKey = "NoValidEmailAddressesHaveBeenFoundInSeeds",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("NoValidEmailAddressesHaveBeenFoundInSeeds", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Takes the cause first and the format argument second, the reverse of how the pieces
        /// appear in the message. arg0 is formatted into the text, and the exception is attached as
        /// the inner cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-4AA83A3F", "4AA83A3F", "Plugins", "Silverpop", "ParseErrorActionInvalidInsideParseErrorEvent", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.ParseErrorActionInvalidInsideParseErrorEvent, arg0);
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-4AA83A3F",
                ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            // Both branches format with the same arg0, so the localized and invariant texts differ
            // only in template language while naming the same action.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Same parameter order as ParseErrorActionInvalidInsideParseErrorEvent: cause first, then
        /// the value substituted into the message. Only the code and key distinguish the two.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-1AF888C6", "1AF888C6", "Plugins", "Silverpop", "ParseErrorActionNotSupported", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ParseErrorActionNotSupported(Exception exception, object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.ParseErrorActionNotSupported, arg0);
            var result = new SilverpopPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-Silverpop-1AF888C6",
                ResourceKey = "ParseErrorActionNotSupported",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// No argument and no cause. It has the same fixed-text shape as NoCurrentRecord and
        /// NoHeaders, each with its own code.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-D458AEFB", "D458AEFB", "Plugins", "Silverpop", "ReaderClosed", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException ReaderClosed()
        {
            var message = PelneRexExceptions.Silverpop.ReaderClosed;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-D458AEFB",
                ResourceKey = "ReaderClosed",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Formats arg0 into the message without attaching a cause. The reason the sending failed
        /// reaches the exception only through arg0's text.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-B8846A9A", "B8846A9A", "Plugins", "Silverpop", "SendingCouldNotBeExecuted", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException SendingCouldNotBeExecuted(object arg0)
        {
            var message = string.Format(PelneRexExceptions.Silverpop.SendingCouldNotBeExecuted, arg0);
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-B8846A9A",
                ResourceKey = "SendingCouldNotBeExecuted",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.Silverpop.ResourceManager.GetString("SendingCouldNotBeExecuted", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Fixed text. It is the partial-failure counterpart of
        /// NoValidEmailAddressesHaveBeenFoundInSeeds, and neither factory lists the offending
        /// addresses.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-56EA1B48", "56EA1B48", "Plugins", "Silverpop", "SomeOfTheEmailAddressesFoundInSeedsAreInvalid", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException SomeOfTheEmailAddressesFoundInSeedsAreInvalid()
        {
            var message = PelneRexExceptions.Silverpop.SomeOfTheEmailAddressesFoundInSeedsAreInvalid;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-56EA1B48",
                ResourceKey = "SomeOfTheEmailAddressesFoundInSeedsAreInvalid",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("SomeOfTheEmailAddressesFoundInSeedsAreInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }


        /// <summary>
        /// Last factory in the class. Like the others, it replaces the generic code and key, adds
        /// the invariant text only for a non-invariant resource culture, and returns the result of
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Plugins-Silverpop-663529A4", "663529A4", "Plugins", "Silverpop", "TheTemplateForMailMergeCouldNotBeFound", "SilverpopPelneRexException")]
        public static SilverpopPelneRexException TheTemplateForMailMergeCouldNotBeFound()
        {
            var message = PelneRexExceptions.Silverpop.TheTemplateForMailMergeCouldNotBeFound;
            var result = new SilverpopPelneRexException(message)
            {
                ExceptionCode = "Plugins-Silverpop-663529A4",
                ResourceKey = "TheTemplateForMailMergeCouldNotBeFound",
                ResourceFileName = "Silverpop",
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Silverpop.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Silverpop.ResourceManager.GetString("TheTemplateForMailMergeCouldNotBeFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SilverpopPelneRexException>();
        }
    }
}
