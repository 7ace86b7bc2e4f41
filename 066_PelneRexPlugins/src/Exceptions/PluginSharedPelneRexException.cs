/*
 * Builds the exceptions thrown by plugin shared code, each with a fixed exception code, a resource
 * key, a resource file name and a resource group name. Each named factory reads its message text
 * from the PluginShared resource class in that class's current Culture and, if placeholders are
 * present, fills them with String.Format. When IsInvariantUICulture reports that Culture as not
 * invariant, the factory also fetches the same key with CultureInfo.InvariantCulture and stores it
 * as InvariantMessage. Every factory ends by passing the new instance through AddMetadata and
 * returning the result, so callers throw what the factory returns.
 */
using PelneRex.Shared;
using System;
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    
    /// <summary>
    /// Subclass of PelneRexException whose constructors give every instance the same default
    /// identity: resource file "PluginShared", group "Plugins", key "DynamicMessage" and the
    /// all-zero exception code. The named factories below override the code and key per error
    /// through object initializers.
    /// </summary>
    public class PluginSharedPelneRexException
        : PelneRexException
    {
        
        /// <summary>
        /// Parameterless constructor; the message comes from whatever the base class supplies by
        /// default, and only the resource identity fields are set here.
        /// </summary>
        public PluginSharedPelneRexException()
        {
            // These four assignments run after the base constructor, so they replace any identity
            // values PelneRexException may set for itself.
            this.ResourceFileName = "PluginShared";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            // The default code matches the one on the WithMessage attribute, so a free-text
            // exception reports that shared code rather than a per-error code.
            this.ExceptionCode = "Plugins-PluginShared-0000000";
        }
        
        /// <summary>
        /// Takes an already built message; the named factories pass their formatted resource text
        /// through this constructor and then overwrite ExceptionCode and ResourceKey in the
        /// initializer that follows.
        /// </summary>
        public PluginSharedPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "PluginShared";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PluginShared-0000000";
        }
        
        /// <summary>
        /// Same default identity as the other constructors, with the inner exception handed to the
        /// base so the original cause stays attached to the chain.
        /// </summary>
        public PluginSharedPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "PluginShared";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-PluginShared-0000000";
        }
        
        /// <summary>
        /// The attribute repeats the default code, the short code, the group, the file, the factory
        /// name and the class name; the code matches what the constructor assigns, since this
        /// factory does not override it.
        /// </summary>
        [ExceptionDisplay("Plugins-PluginShared-0000000", "0000000", "Plugins", "PluginShared", "WithMessage", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException WithMessage(string message)
        {
            // No resource lookup and no InvariantMessage is set here: the caller's text is used as
            // given, under key "DynamicMessage".
            return new PluginSharedPelneRexException(message).AddMetadata<PluginSharedPelneRexException>();
        }
        
        /// <summary>
        /// Overload that also chains an inner exception; otherwise identical to the single-argument
        /// WithMessage, keeping the default code and key.
        /// </summary>
        public static PluginSharedPelneRexException WithMessage(string message, Exception exception)
        {
            return new PluginSharedPelneRexException(message, exception).AddMetadata<PluginSharedPelneRexException>();
        }
        
        /// <summary>
        /// The first argument of each ExceptionDisplay attribute is the same string assigned to
        /// ExceptionCode in the method body; keep the two in step when changing either.
        /// </summary>
        [ExceptionDisplay("Plugins-PluginShared-C55D1914", "C55D1914", "Plugins", "PluginShared", "BufferSizeTooSmall", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException BufferSizeTooSmall()
        {
            // Message-only resources with no placeholders are read directly from the generated
            // property, so the text follows the resource class's current Culture.
            string message = PelneRexExceptions.PluginShared.BufferSizeTooSmall;
            // The object initializer runs after the constructor, so these values replace the
            // "DynamicMessage" key and the all-zero code set there.
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-C55D1914",
                ResourceKey = "BufferSizeTooSmall",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            // The invariant copy is only filled in when the current resource culture is not
            // invariant; otherwise InvariantMessage is left as the base class leaves it, since
            // Message would already hold invariant text.
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                // GetString returns null if the key is missing from the invariant resources, in
                // which case InvariantMessage becomes null here.
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is given the concrete type as its generic argument and its result is
            // what gets returned, not the local variable directly.
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-FF3BE3D7", "FF3BE3D7", "Plugins", "PluginShared", "CampaignListNameUsedToSendListrakEmailCampaign", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException CampaignListNameUsedToSendListrakEmailCampaign()
        {
            // Same pattern as BufferSizeTooSmall: fixed text, no arguments, so nothing can throw
            // during formatting.
            string message = PelneRexExceptions.PluginShared.CampaignListNameUsedToSendListrakEmailCampaign;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-FF3BE3D7",
                ResourceKey = "CampaignListNameUsedToSendListrakEmailCampaign",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            // Culture check mirrors the one in every other factory; a new factory should keep it
            // so that InvariantMessage is set consistently.
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("CampaignListNameUsedToSendListrakEmailCampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-56901F1B", "56901F1B", "Plugins", "PluginShared", "CannotAccessDisposedObject", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException CannotAccessDisposedObject(
            object arg0)
        {
            // String.Format replaces {0} in the localized template with arg0; a null arg0 is
            // written as an empty string, while a template with a {1} placeholder would throw
            // FormatException because only one argument is supplied.
            string message = String.Format(PelneRexExceptions.PluginShared.CannotAccessDisposedObject, arg0);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-56901F1B",
                ResourceKey = "CannotAccessDisposedObject",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                // If GetString returns null for this key, String.Format throws
                // ArgumentNullException on the null format string, so the invariant resource must
                // contain the key for this path to succeed.
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("CannotAccessDisposedObject", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-9553ADC9", "9553ADC9", "Plugins", "PluginShared", "CannotReadRecordAtIndex", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException CannotReadRecordAtIndex(
            object arg0)
        {
            // For example, if the template were "Cannot read record {0}" and arg0 were 5, Message
            // would read "Cannot read record 5"; the same arg0 is reused for the invariant text
            // below.
            string message = String.Format(PelneRexExceptions.PluginShared.CannotReadRecordAtIndex, arg0);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-9553ADC9",
                ResourceKey = "CannotReadRecordAtIndex",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-17B940AC", "17B940AC", "Plugins", "PluginShared", "EnumerationVersionCheckFailed", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException EnumerationVersionCheckFailed()
        {
            // Takes no arguments, so the resource text is used exactly as stored.
            string message = PelneRexExceptions.PluginShared.EnumerationVersionCheckFailed;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-17B940AC",
                ResourceKey = "EnumerationVersionCheckFailed",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-EC5AFE07", "EC5AFE07", "Plugins", "PluginShared", "FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage(
            object arg0,
            object arg1,
            object arg2)
        {
            // Three arguments fill {0}, {1} and {2} in that order; the caller must pass them in
            // the order the template expects, since the method does not name or check them.
            string message = String.Format(PelneRexExceptions.PluginShared.FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage, arg0, arg1, arg2);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-EC5AFE07",
                ResourceKey = "FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same three arguments in the same order, so
                // both texts describe the same values.
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FailedToSetEncodingOriginalEncodingStringOriginalExceptionMessage", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-9438C09E", "9438C09E", "Plugins", "PluginShared", "FastHashIsFullAndCanTAddMoreKeys", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException FastHashIsFullAndCanTAddMoreKeys()
        {
            // Fixed text with no arguments; the invariant copy below is a plain lookup.
            string message = PelneRexExceptions.PluginShared.FastHashIsFullAndCanTAddMoreKeys;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-9438C09E",
                ResourceKey = "FastHashIsFullAndCanTAddMoreKeys",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("FastHashIsFullAndCanTAddMoreKeys", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-63A4595C", "63A4595C", "Plugins", "PluginShared", "FieldHeaderNotFound", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException FieldHeaderNotFound(
            object arg0)
        {
            // arg0 fills {0}; any object is accepted and converted with its ToString, or an empty
            // string if null.
            string message = String.Format(PelneRexExceptions.PluginShared.FieldHeaderNotFound, arg0);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-63A4595C",
                ResourceKey = "FieldHeaderNotFound",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-A66E9840", "A66E9840", "Plugins", "PluginShared", "FieldIndexOutOfRange", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException FieldIndexOutOfRange(
            object arg0)
        {
            // Same single-argument pattern as FieldHeaderNotFound; only the resource key and code
            // differ.
            string message = String.Format(PelneRexExceptions.PluginShared.FieldIndexOutOfRange, arg0);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-A66E9840",
                ResourceKey = "FieldIndexOutOfRange",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-75F7BE7E", "75F7BE7E", "Plugins", "PluginShared", "MalformedCsvException", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException MalformedCsvException(
            object arg0,
            object arg1,
            object arg2,
            object arg3)
        {
            // Four arguments map to {0} through {3}; extra arguments that the template never
            // references are ignored by String.Format, while a placeholder numbered 4 or higher
            // throws FormatException.
            string message = String.Format(PelneRexExceptions.PluginShared.MalformedCsvException, arg0, arg1, arg2, arg3);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-75F7BE7E",
                ResourceKey = "MalformedCsvException",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                // Formatting the invariant text uses the same four values, so a FormatException
                // can also arise here if the invariant template has more placeholders than the
                // localized one.
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("MalformedCsvException", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1, arg2, arg3);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-8CED3887", "8CED3887", "Plugins", "PluginShared", "MissingFieldActionNotSupported", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException MissingFieldActionNotSupported(
            object arg0)
        {
            // Single-argument pattern; arg0 goes into {0} of both the localized and the invariant
            // text.
            string message = String.Format(PelneRexExceptions.PluginShared.MissingFieldActionNotSupported, arg0);
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-8CED3887",
                ResourceKey = "MissingFieldActionNotSupported",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-DE89B585", "DE89B585", "Plugins", "PluginShared", "NoCurrentRecord", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException NoCurrentRecord()
        {
            // No arguments; the text comes straight from the resource class.
            string message = PelneRexExceptions.PluginShared.NoCurrentRecord;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-DE89B585",
                ResourceKey = "NoCurrentRecord",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-135DF7B1", "135DF7B1", "Plugins", "PluginShared", "NoHeaders", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException NoHeaders()
        {
            // Same no-argument pattern; only the key and code differ from NoCurrentRecord.
            string message = PelneRexExceptions.PluginShared.NoHeaders;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-135DF7B1",
                ResourceKey = "NoHeaders",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-999F1A1D", "999F1A1D", "Plugins", "PluginShared", "NotEnoughSpaceInArray", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException NotEnoughSpaceInArray()
        {
            // No-argument pattern again; the message does not say which array or what sizes were
            // involved, because no values are passed in.
            string message = PelneRexExceptions.PluginShared.NotEnoughSpaceInArray;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-999F1A1D",
                ResourceKey = "NotEnoughSpaceInArray",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-AF1D4632", "AF1D4632", "Plugins", "PluginShared", "NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile()
        {
            // No-argument pattern; byte counts are not included in the message since the method
            // takes none.
            string message = PelneRexExceptions.PluginShared.NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-AF1D4632",
                ResourceKey = "NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("NumberOfBytesReadIsLessThanExpectedNumberOfBytesInAFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-4AA83A3F", "4AA83A3F", "Plugins", "PluginShared", "ParseErrorActionInvalidInsideParseErrorEvent", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(
            Exception exception,
            object arg0)
        {
            // The parameter is named exception, so the new instance uses the local name exception1
            // to avoid a clash; arg0 alone fills the template.
            string message = String.Format(PelneRexExceptions.PluginShared.ParseErrorActionInvalidInsideParseErrorEvent, arg0);
            // The caller's exception becomes the inner exception through the two-argument
            // constructor, so it stays reachable from InnerException.
            PluginSharedPelneRexException exception1 = new PluginSharedPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-PluginShared-4AA83A3F",
                ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                // Only arg0 is formatted into the invariant text; the inner exception is not part
                // of either message.
                exception1.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-1AF888C6", "1AF888C6", "Plugins", "PluginShared", "ParseErrorActionNotSupported", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException ParseErrorActionNotSupported(
            Exception exception,
            object arg0)
        {
            // Same shape as ParseErrorActionInvalidInsideParseErrorEvent: the first parameter is
            // chained as the inner exception and arg0 fills {0}.
            string message = String.Format(PelneRexExceptions.PluginShared.ParseErrorActionNotSupported, arg0);
            PluginSharedPelneRexException exception1 = new PluginSharedPelneRexException(message, exception)
            {
                ExceptionCode = "Plugins-PluginShared-1AF888C6",
                ResourceKey = "ParseErrorActionNotSupported",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception1.InvariantMessage = String.Format(PelneRexExceptions.PluginShared.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception1.AddMetadata<PluginSharedPelneRexException>();
        }
        
        [ExceptionDisplay("Plugins-PluginShared-D458AEFB", "D458AEFB", "Plugins", "PluginShared", "ReaderClosed", "PluginSharedPelneRexException")]
        public static PluginSharedPelneRexException ReaderClosed()
        {
            // Fixed text with no arguments; the no-argument pattern ends here with the same
            // culture check and AddMetadata call.
            string message = PelneRexExceptions.PluginShared.ReaderClosed;
            PluginSharedPelneRexException exception = new PluginSharedPelneRexException(message)
            {
                ExceptionCode = "Plugins-PluginShared-D458AEFB",
                ResourceKey = "ReaderClosed",
                ResourceFileName = "PluginShared",
                ResourceGroupName = "Plugins"
            };
            if (!PelneRexExceptions.PluginShared.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = PelneRexExceptions.PluginShared.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning the AddMetadata result keeps this factory consistent with all the others
            // in the class.
            return exception.AddMetadata<PluginSharedPelneRexException>();
        }
    }
}
