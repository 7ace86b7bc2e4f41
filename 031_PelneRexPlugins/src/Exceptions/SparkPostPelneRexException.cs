/*
 * Builds SparkPostPelneRexException instances, each tagged with an ExceptionCode, a ResourceKey, a
 * ResourceFileName and a ResourceGroupName so the error can be matched to an entry in the
 * SparkPost resources. The three constructors stamp the DynamicMessage key and the
 * Plugins-SparkPost-0000000 code. WithMessage keeps those defaults for text the caller supplies.
 * Each named factory reads its text from PelneRexExceptions.SparkPost and overwrites the tags in
 * an object initializer. When the resource culture is not the invariant one, it also stores the
 * invariant-culture text in InvariantMessage. Factories that take arg0 or arg1 fill the template
 * with string.Format for both texts, and every factory finishes by returning the result of
 * AddMetadata<SparkPostPelneRexException>().
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Only the static factories set a message-specific ResourceKey, ExceptionCode and
    /// InvariantMessage. An instance made with a bare constructor keeps the DynamicMessage key and
    /// the Plugins-SparkPost-0000000 code unless the caller changes them afterwards.
    /// </summary>
    public class SparkPostPelneRexException : PelneRexException
    {
        /// <summary>
        /// No constructor or factory in this class assigns this property, so code that creates the
        /// exception has to set it afterwards. Until then it holds the enum default 0, which is not
        /// the value of any HttpStatusCode member.
        /// </summary>
        public System.Net.HttpStatusCode HttpErrorCode { get; set; }

        /// <summary>
        /// Passes no message to the base. The four assignments tag the instance as a
        /// dynamic-message SparkPost plugin error.
        /// </summary>
        public SparkPostPelneRexException()
        { 
            // Each constructor repeats these four assignments rather than chaining to another
            // constructor. A change to a default tag therefore has to be made in all three
            // constructors, or instances will differ depending on which one built them.
            base.ResourceFileName = "SparkPost";
            base.ResourceGroupName = "Plugins";
            // The named factories overwrite this key and the code below through object
            // initializers. Those initializers run after the constructor body, so the defaults set
            // here never survive into a named factory's result.
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// WithMessage and every named factory that has no inner exception use this constructor.
        /// The message goes to the base unchanged, so any placeholders must already be filled in by
        /// the time it arrives.
        /// </summary>
        public SparkPostPelneRexException(string message) : base(message)
        { 
            base.ResourceFileName = "SparkPost";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// Every factory that accepts a System.Exception comes through this constructor, passing
        /// that exception on as the inner argument next to the message.
        /// </summary>
        public SparkPostPelneRexException(string message, System.Exception inner) : base(message, inner)
        { 
            base.ResourceFileName = "SparkPost";
            base.ResourceGroupName = "Plugins";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// The attribute lists, in order: the full code, its suffix after Plugins-SparkPost-, the
        /// group, the resource file, the factory name and the class name. Its first value equals
        /// the ExceptionCode the constructors set, so changing one means changing the other.
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-0000000", "0000000", "Plugins", "SparkPost", "WithMessage", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException WithMessage(string message)
        {
            // Keeps the DynamicMessage key and the default code from the constructor and sets no
            // InvariantMessage, because caller-supplied text has no resource entry to look up in
            // another culture. The value returned is whatever AddMetadata gives back for the new
            // instance.
            return new SparkPostPelneRexException(message).AddMetadata<SparkPostPelneRexException>();
        }
        /// <summary>
        /// Works like the one-argument form but takes the exception as the last parameter. The
        /// named factories that take (exception, arg0) use the reverse order.
        /// </summary>
        public static SparkPostPelneRexException WithMessage(string message, System.Exception exception)
        {
            // The inner exception passes through the two-argument constructor, and the tags again
            // stay at their constructor defaults.
            return new SparkPostPelneRexException(message, exception).AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-46D7EB08
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-46D7EB08", "46D7EB08", "Plugins", "SparkPost", "APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead(System.Exception exception)
        { 
            // The constructor first applies the DynamicMessage defaults, then the initializer
            // replaces all four tags. The result carries code Plugins-SparkPost-46D7EB08 and a key
            // equal to the factory name. The message is the text read through
            // PelneRexExceptions.SparkPost, and the caught exception becomes the inner exception.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-46D7EB08", 
                ResourceKey = "APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            // The invariant text is fetched only when IsInvariantUICulture reports that the
            // SparkPost resource culture is not the invariant one. Otherwise this factory leaves
            // InvariantMessage untouched.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resource entry.
                // This key literal must match the property name used for the localized message, or
                // the two texts would come from different entries. If no entry has this key,
                // GetString returns null and InvariantMessage becomes null.
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every tag and both messages are set, so it works on the
            // finished exception. Its return value, not the local result, is what reaches the
            // throw site.
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-60186479
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-60186479", "60186479", "Plugins", "SparkPost", "AtLeastOneGroupByAttributeIsRequired", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException AtLeastOneGroupByAttributeIsRequired()
        { 
            // Takes no parameters and wraps no exception, so the message is the fixed resource
            // string. The one-argument constructor is used, and the returned exception has no
            // cause attached.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.AtLeastOneGroupByAttributeIsRequired)
            { 
                ExceptionCode = "Plugins-SparkPost-60186479", 
                ResourceKey = "AtLeastOneGroupByAttributeIsRequired", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            // This is the same culture check as in every named factory. If the check is removed,
            // InvariantMessage is never filled, even when the localized text is in another
            // language.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("AtLeastOneGroupByAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-1434A53A
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-1434A53A", "1434A53A", "Plugins", "SparkPost", "AtLeastOneSendDescriptorIsRequiredToSendACampaign", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException AtLeastOneSendDescriptorIsRequiredToSendACampaign()
        { 
            // Has the same shape as the factory above; only the resource key, the code suffix
            // 1434A53A and the attribute differ. All three must stay in step with the method name
            // when it is renamed.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.AtLeastOneSendDescriptorIsRequiredToSendACampaign)
            { 
                ExceptionCode = "Plugins-SparkPost-1434A53A", 
                ResourceKey = "AtLeastOneSendDescriptorIsRequiredToSendACampaign", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("AtLeastOneSendDescriptorIsRequiredToSendACampaign", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-C55D1914
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-C55D1914", "C55D1914", "Plugins", "SparkPost", "BufferSizeTooSmall", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException BufferSizeTooSmall()
        { 
            // Has no parameters, so a throw site simply throws what this returns, and no value
            // from the calling code reaches the message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.BufferSizeTooSmall)
            { 
                ExceptionCode = "Plugins-SparkPost-C55D1914", 
                ResourceKey = "BufferSizeTooSmall", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-9553ADC9
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-9553ADC9", "9553ADC9", "Plugins", "SparkPost", "CannotReadRecordAtIndex", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException CannotReadRecordAtIndex(object arg0)
        { 
            // This is the first factory here that fills a template: string.Format puts arg0
            // wherever the localized text has {0}. With a template such as "Item {0}" and arg0 =
            // 12, the message becomes "Item 12". A null arg0 leaves that slot empty.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.CannotReadRecordAtIndex, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-9553ADC9", 
                ResourceKey = "CannotReadRecordAtIndex", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // The invariant template is filled with the same arg0, so both messages carry the
                // same value and differ only in the surrounding text. If GetString returned null
                // here, string.Format would throw ArgumentNullException at the throw site in place
                // of this exception.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata sees the formatted texts, not the raw templates, because formatting is
            // already done by this point.
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-2D495177
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-2D495177", "2D495177", "Plugins", "SparkPost", "ConnectionIsNotValid", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ConnectionIsNotValid()
        { 
            // Builds a plain message with no inner exception and no arguments. A throw site that
            // has already caught a related error cannot attach it through this factory.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.ConnectionIsNotValid)
            { 
                ExceptionCode = "Plugins-SparkPost-2D495177", 
                ResourceKey = "ConnectionIsNotValid", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("ConnectionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-D19C53D6
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-D19C53D6", "D19C53D6", "Plugins", "SparkPost", "EndpointCannotBeNullOrEmpty", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException EndpointCannotBeNullOrEmpty()
        { 
            // The code string, the attribute's first value and the attribute's second value with
            // the prefix all agree: Plugins-SparkPost- plus D19C53D6 gives
            // Plugins-SparkPost-D19C53D6.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.EndpointCannotBeNullOrEmpty)
            { 
                ExceptionCode = "Plugins-SparkPost-D19C53D6", 
                ResourceKey = "EndpointCannotBeNullOrEmpty", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("EndpointCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-17B940AC
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-17B940AC", "17B940AC", "Plugins", "SparkPost", "EnumerationVersionCheckFailed", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException EnumerationVersionCheckFailed()
        { 
            // Takes nothing and wraps nothing, so the text depends only on the entry named
            // EnumerationVersionCheckFailed in the SparkPost resources and on the resource
            // culture.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.EnumerationVersionCheckFailed)
            { 
                ExceptionCode = "Plugins-SparkPost-17B940AC", 
                ResourceKey = "EnumerationVersionCheckFailed", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-8EA8F8BB
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-8EA8F8BB", "8EA8F8BB", "Plugins", "SparkPost", "FailedToCalculateMailMergeContentHashcode", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToCalculateMailMergeContentHashcode()
        { 
            // Constructs a new SparkPostPelneRexException on each call before AddMetadata, so
            // separate throw sites do not start from a shared instance.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToCalculateMailMergeContentHashcode)
            { 
                ExceptionCode = "Plugins-SparkPost-8EA8F8BB", 
                ResourceKey = "FailedToCalculateMailMergeContentHashcode", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToCalculateMailMergeContentHashcode", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-5D1D5606
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-5D1D5606", "5D1D5606", "Plugins", "SparkPost", "FailedToConvertRowToAMailMergeSRowFormat", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToConvertRowToAMailMergeSRowFormat()
        { 
            // ResourceFileName and ResourceGroupName are set again here to the same values the
            // constructor assigned. Only ExceptionCode and ResourceKey actually change from the
            // defaults.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToConvertRowToAMailMergeSRowFormat)
            { 
                ExceptionCode = "Plugins-SparkPost-5D1D5606", 
                ResourceKey = "FailedToConvertRowToAMailMergeSRowFormat", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToConvertRowToAMailMergeSRowFormat", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-2D1CE818
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-2D1CE818", "2D1CE818", "Plugins", "SparkPost", "FailedToCreateANewSparkPostEmailChannelObject", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToCreateANewSparkPostEmailChannelObject(System.Exception exception)
        { 
            // Wrapping form: the exception argument becomes the inner exception through the
            // two-argument constructor. The message stays the fixed resource text, so details of
            // the cause are available only through the inner exception.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToCreateANewSparkPostEmailChannelObject, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-2D1CE818", 
                ResourceKey = "FailedToCreateANewSparkPostEmailChannelObject", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // The inner exception is not used in this lookup either, so the invariant text is
                // also the same for any exception that is passed.
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToCreateANewSparkPostEmailChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-12FD8BC1
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-12FD8BC1", "12FD8BC1", "Plugins", "SparkPost", "FailedToCreateFooterForEmailMessage", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToCreateFooterForEmailMessage(System.Exception exception)
        { 
            // The inner exception has no effect on either message. The localized and invariant
            // texts are the same whatever exception is passed in.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToCreateFooterForEmailMessage, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-12FD8BC1", 
                ResourceKey = "FailedToCreateFooterForEmailMessage", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToCreateFooterForEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-E33F4D32
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-E33F4D32", "E33F4D32", "Plugins", "SparkPost", "FailedToEvaluateHTMLDynamicContent", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToEvaluateHTMLDynamicContent(System.Exception exception)
        { 
            // Has the same wrapping shape as the two factories above but its own code and key.
            // Each reads a separate resource entry, so a change in one text does not affect the
            // others.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToEvaluateHTMLDynamicContent, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-E33F4D32", 
                ResourceKey = "FailedToEvaluateHTMLDynamicContent", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateHTMLDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-93AB2D39
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-93AB2D39", "93AB2D39", "Plugins", "SparkPost", "FailedToEvaluateSubjectLineDynamicContent", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToEvaluateSubjectLineDynamicContent(System.Exception exception)
        { 
            // Wraps the caught exception. The invariant lookup below uses the key
            // FailedToEvaluateSubjectLineDynamicContent, the same name as the property read for
            // the localized message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToEvaluateSubjectLineDynamicContent, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-93AB2D39", 
                ResourceKey = "FailedToEvaluateSubjectLineDynamicContent", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateSubjectLineDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-B4C69068
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-B4C69068", "B4C69068", "Plugins", "SparkPost", "FailedToEvaluateTextDynamicContent", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToEvaluateTextDynamicContent(System.Exception exception)
        { 
            // Has the same wrapping pattern with code Plugins-SparkPost-B4C69068. Renaming this
            // method without changing the key literal and the attribute would leave the attribute
            // and ResourceKey pointing to the old name.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToEvaluateTextDynamicContent, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-B4C69068", 
                ResourceKey = "FailedToEvaluateTextDynamicContent", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateTextDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-7959E901
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-7959E901", "7959E901", "Plugins", "SparkPost", "FailedToParseAssetContentOnAGivenRow", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToParseAssetContentOnAGivenRow(System.Exception exception)
        { 
            // The only parameter is the exception, so no caller value enters the text. Any detail
            // beyond the fixed message has to travel in the inner exception.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToParseAssetContentOnAGivenRow, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-7959E901", 
                ResourceKey = "FailedToParseAssetContentOnAGivenRow", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-F202EF20
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-F202EF20", "F202EF20", "Plugins", "SparkPost", "FailedToReConstructAssetContentOnAGivenRow", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToReConstructAssetContentOnAGivenRow(System.Exception exception)
        { 
            // Has the same shape as the factory above: fixed text, the caught exception as inner,
            // and code Plugins-SparkPost-F202EF20.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToReConstructAssetContentOnAGivenRow, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-F202EF20", 
                ResourceKey = "FailedToReConstructAssetContentOnAGivenRow", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-38EB8251
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-38EB8251", "38EB8251", "Plugins", "SparkPost", "FailedToReTagAllCustomFormattingFunctions", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToReTagAllCustomFormattingFunctions()
        { 
            // Unlike FailedToRetaggedHtmlContent below, this factory takes no exception, so no
            // cause can be attached to the result.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToReTagAllCustomFormattingFunctions)
            { 
                ExceptionCode = "Plugins-SparkPost-38EB8251", 
                ResourceKey = "FailedToReTagAllCustomFormattingFunctions", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToReTagAllCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-9ACF80B3
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-9ACF80B3", "9ACF80B3", "Plugins", "SparkPost", "FailedToRetaggedHtmlContent", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToRetaggedHtmlContent(System.Exception exception)
        { 
            // The exception argument is stored as the inner exception, while the resource text
            // alone supplies the message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToRetaggedHtmlContent, exception)
            { 
                ExceptionCode = "Plugins-SparkPost-9ACF80B3", 
                ResourceKey = "FailedToRetaggedHtmlContent", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToRetaggedHtmlContent", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-AC4E0F57
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-AC4E0F57", "AC4E0F57", "Plugins", "SparkPost", "FailedToSearchCustomFormattingFunctions", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FailedToSearchCustomFormattingFunctions()
        { 
            // Takes no arguments and uses the one-argument constructor; the code and key are the
            // only things that set it apart from its neighbours.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.FailedToSearchCustomFormattingFunctions)
            { 
                ExceptionCode = "Plugins-SparkPost-AC4E0F57", 
                ResourceKey = "FailedToSearchCustomFormattingFunctions", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToSearchCustomFormattingFunctions", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-63A4595C
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-63A4595C", "63A4595C", "Plugins", "SparkPost", "FieldHeaderNotFound", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FieldHeaderNotFound(object arg0)
        { 
            // Formatting happens here, before the exception exists. If the template has a
            // placeholder beyond {0}, string.Format throws FormatException at the throw site in
            // place of this exception.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.FieldHeaderNotFound, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-63A4595C", 
                ResourceKey = "FieldHeaderNotFound", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // The invariant template gets the same arg0. If it has a different set of
                // placeholders from the localized one, only this branch can fail, and it fails
                // only under a non-invariant resource culture.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-A66E9840
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-A66E9840", "A66E9840", "Plugins", "SparkPost", "FieldIndexOutOfRange", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException FieldIndexOutOfRange(object arg0)
        { 
            // arg0 is typed object, so a boxed int works as well as a string, and an int such as 5
            // appears as 5 in both messages. An IFormattable argument is formatted with the
            // current culture.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.FieldIndexOutOfRange, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-A66E9840", 
                ResourceKey = "FieldIndexOutOfRange", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // Only the template comes from the invariant resources. arg0 still goes through
                // string.Format's current-culture formatting, so a value such as 1234.5 can read
                // 1234,5 in InvariantMessage under a culture that uses a decimal comma.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-A405940E
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-A405940E", "A405940E", "Plugins", "SparkPost", "HttpVerbCannotBeNullOrEmpty", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException HttpVerbCannotBeNullOrEmpty()
        { 
            // Has no arguments and no inner exception, so the message is the stored text alone.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.HttpVerbCannotBeNullOrEmpty)
            { 
                ExceptionCode = "Plugins-SparkPost-A405940E", 
                ResourceKey = "HttpVerbCannotBeNullOrEmpty", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("HttpVerbCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-86DBD79
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-86DBD79", "86DBD79", "Plugins", "SparkPost", "IsNotValidFileLocationFormat", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException IsNotValidFileLocationFormat(object arg0)
        { 
            // The code suffix here is 86DBD79, exactly as in the attribute, and any lookup by code
            // has to use that string. Braces inside arg0's own text are copied literally, because
            // string.Format parses only the template.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.IsNotValidFileLocationFormat, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-86DBD79", 
                ResourceKey = "IsNotValidFileLocationFormat", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("IsNotValidFileLocationFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-D992E26C
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-D992E26C", "D992E26C", "Plugins", "SparkPost", "KeyIsMissingRegularExpressionSpecification", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException KeyIsMissingRegularExpressionSpecification(object arg0)
        { 
            // Takes one value for {0}, which is formatted into both the localized and invariant
            // templates.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.KeyIsMissingRegularExpressionSpecification, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-D992E26C", 
                ResourceKey = "KeyIsMissingRegularExpressionSpecification", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("KeyIsMissingRegularExpressionSpecification", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-20E7B4F3
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-20E7B4F3", "20E7B4F3", "Plugins", "SparkPost", "MailMergeOutputForContentIsEmpty", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException MailMergeOutputForContentIsEmpty(object arg0)
        { 
            // A null arg0 does not stop the message from being built; string.Format writes nothing
            // in its slot, so the text appears with a gap where the value would go.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.MailMergeOutputForContentIsEmpty, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-20E7B4F3", 
                ResourceKey = "MailMergeOutputForContentIsEmpty", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("MailMergeOutputForContentIsEmpty", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-A68C5DBE
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-A68C5DBE", "A68C5DBE", "Plugins", "SparkPost", "MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain()
        { 
            // Has no parameters, so a throw site adds nothing to the fixed text.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain)
            { 
                ExceptionCode = "Plugins-SparkPost-A68C5DBE", 
                ResourceKey = "MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-8CED3887
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-8CED3887", "8CED3887", "Plugins", "SparkPost", "MissingFieldActionNotSupported", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException MissingFieldActionNotSupported(object arg0)
        { 
            // arg0 is written using its ToString. If it is an enum value, the member name is
            // inserted, not its number, unless the template gives a numeric format such as {0:D}.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.MissingFieldActionNotSupported, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-8CED3887", 
                ResourceKey = "MissingFieldActionNotSupported", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-DE89B585
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-DE89B585", "DE89B585", "Plugins", "SparkPost", "NoCurrentRecord", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NoCurrentRecord()
        { 
            // Takes no arguments and wraps nothing; the resource entry NoCurrentRecord supplies
            // the whole message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NoCurrentRecord)
            { 
                ExceptionCode = "Plugins-SparkPost-DE89B585", 
                ResourceKey = "NoCurrentRecord", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-135DF7B1
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-135DF7B1", "135DF7B1", "Plugins", "SparkPost", "NoHeaders", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NoHeaders()
        { 
            // Takes no arguments and wraps nothing; the code suffix 135DF7B1 and the key NoHeaders
            // set it apart.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NoHeaders)
            { 
                ExceptionCode = "Plugins-SparkPost-135DF7B1", 
                ResourceKey = "NoHeaders", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-C1867C0
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-C1867C0", "C1867C0", "Plugins", "SparkPost", "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated()
        { 
            // This factory and the one below have separate keys, codes and resource entries. They
            // are not aliases, so a caller choosing between them gets different ExceptionCode
            // values.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated)
            { 
                ExceptionCode = "Plugins-SparkPost-C1867C0", 
                ResourceKey = "NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NoMailMergeHasBeenGeneratedAndSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-8AB2D769
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-8AB2D769", "8AB2D769", "Plugins", "SparkPost", "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        { 
            // Separate from the factory above: code Plugins-SparkPost-8AB2D769 and its own
            // resource key, built the same way.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NoMailMergeHasBeenGeneratedSendingWillBeTerminated)
            { 
                ExceptionCode = "Plugins-SparkPost-8AB2D769", 
                ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-FE636FE8
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-FE636FE8", "FE636FE8", "Plugins", "SparkPost", "NoTemplateHasBeenGeneratedForMailMerge", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NoTemplateHasBeenGeneratedForMailMerge()
        { 
            // Has no parameters; the code, the key and the attribute all use the name
            // NoTemplateHasBeenGeneratedForMailMerge.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NoTemplateHasBeenGeneratedForMailMerge)
            { 
                ExceptionCode = "Plugins-SparkPost-FE636FE8", 
                ResourceKey = "NoTemplateHasBeenGeneratedForMailMerge", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NoTemplateHasBeenGeneratedForMailMerge", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-999F1A1D
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-999F1A1D", "999F1A1D", "Plugins", "SparkPost", "NotEnoughSpaceInArray", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException NotEnoughSpaceInArray()
        { 
            // Takes no arguments, so no sizes or counts are passed in; the message is the stored
            // text only.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.NotEnoughSpaceInArray)
            { 
                ExceptionCode = "Plugins-SparkPost-999F1A1D", 
                ResourceKey = "NotEnoughSpaceInArray", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-4BF981AF
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-4BF981AF", "4BF981AF", "Plugins", "SparkPost", "ParameterNameIsNullOrEmpty", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ParameterNameIsNullOrEmpty()
        { 
            // Has no parameters and uses the one-argument constructor, so it leaves no inner
            // exception.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.ParameterNameIsNullOrEmpty)
            { 
                ExceptionCode = "Plugins-SparkPost-4BF981AF", 
                ResourceKey = "ParameterNameIsNullOrEmpty", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("ParameterNameIsNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-3F91A9AA
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-3F91A9AA", "3F91A9AA", "Plugins", "SparkPost", "ParameterWithNameAlreadyExists", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ParameterWithNameAlreadyExists(object arg0)
        { 
            // arg0 is inserted at {0} in both texts. A value such as "id" produces the template
            // with id in that slot.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.ParameterWithNameAlreadyExists, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-3F91A9AA", 
                ResourceKey = "ParameterWithNameAlreadyExists", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("ParameterWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-4AA83A3F
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-4AA83A3F", "4AA83A3F", "Plugins", "SparkPost", "ParseErrorActionInvalidInsideParseErrorEvent", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(System.Exception exception, object arg0)
        { 
            // Takes two inputs: the exception becomes inner and arg0 fills the template. The order
            // is (exception, arg0), the reverse of WithMessage(message, exception), and a call
            // with the two swapped compiles only when both values are exceptions.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.ParseErrorActionInvalidInsideParseErrorEvent, arg0), exception)
            { 
                ExceptionCode = "Plugins-SparkPost-4AA83A3F", 
                ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // Only arg0 is used here; the inner exception plays no part in either message.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-1AF888C6
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-1AF888C6", "1AF888C6", "Plugins", "SparkPost", "ParseErrorActionNotSupported", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ParseErrorActionNotSupported(System.Exception exception, object arg0)
        { 
            // Has the same two-input shape as the factory above: the inner exception comes first,
            // then the value that is formatted into {0} of both templates.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.ParseErrorActionNotSupported, arg0), exception)
            { 
                ExceptionCode = "Plugins-SparkPost-1AF888C6", 
                ResourceKey = "ParseErrorActionNotSupported", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-71609A35
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-71609A35", "71609A35", "Plugins", "SparkPost", "PathForEmailTemplateNotFound", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException PathForEmailTemplateNotFound()
        { 
            // Has no parameters, so no path value is passed in and none can appear in the message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.PathForEmailTemplateNotFound)
            { 
                ExceptionCode = "Plugins-SparkPost-71609A35", 
                ResourceKey = "PathForEmailTemplateNotFound", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("PathForEmailTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-D458AEFB
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-D458AEFB", "D458AEFB", "Plugins", "SparkPost", "ReaderClosed", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException ReaderClosed()
        { 
            // Takes no arguments; the result carries code Plugins-SparkPost-D458AEFB and key
            // ReaderClosed.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.ReaderClosed)
            { 
                ExceptionCode = "Plugins-SparkPost-D458AEFB", 
                ResourceKey = "ReaderClosed", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-8515FA09
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-8515FA09", "8515FA09", "Plugins", "SparkPost", "RequestFailedReceivedHTTP", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException RequestFailedReceivedHTTP(object arg0)
        { 
            // This factory does not copy arg0 into HttpErrorCode, which stays at its default
            // unless the caller assigns it. If arg0 is an HttpStatusCode value such as NotFound,
            // string.Format writes NotFound, not 404.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.RequestFailedReceivedHTTP, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-8515FA09", 
                ResourceKey = "RequestFailedReceivedHTTP", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestFailedReceivedHTTP", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-B9E03E47
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-B9E03E47", "B9E03E47", "Plugins", "SparkPost", "RequestForMessageEventsHasTimedOut", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException RequestForMessageEventsHasTimedOut()
        { 
            // Has no parameters and no inner exception, so any timeout value stays with the
            // calling code.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.RequestForMessageEventsHasTimedOut)
            { 
                ExceptionCode = "Plugins-SparkPost-B9E03E47", 
                ResourceKey = "RequestForMessageEventsHasTimedOut", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestForMessageEventsHasTimedOut", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-7E76077D
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-7E76077D", "7E76077D", "Plugins", "SparkPost", "RequestParameterCannotBeNull", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException RequestParameterCannotBeNull()
        { 
            // Takes no arguments, so the stored text is the whole message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.RequestParameterCannotBeNull)
            { 
                ExceptionCode = "Plugins-SparkPost-7E76077D", 
                ResourceKey = "RequestParameterCannotBeNull", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestParameterCannotBeNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-F0B01125
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-F0B01125", "F0B01125", "Plugins", "SparkPost", "SendDescriptorIdNotFound", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException SendDescriptorIdNotFound()
        { 
            // Has no parameters, so any identifier that was looked up does not reach the text.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.SendDescriptorIdNotFound)
            { 
                ExceptionCode = "Plugins-SparkPost-F0B01125", 
                ResourceKey = "SendDescriptorIdNotFound", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("SendDescriptorIdNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-15BEE6D2
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-15BEE6D2", "15BEE6D2", "Plugins", "SparkPost", "UnableToRetrievedMetricsForTransmissionError", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException UnableToRetrievedMetricsForTransmissionError(object arg0, object arg1)
        { 
            // Has two template slots: arg0 goes to {0} and arg1 to {1}, in both texts. With a
            // template "A {0} B {1}" and the values 3 and x, the message is "A 3 B x". A template
            // using {2} would throw FormatException.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.UnableToRetrievedMetricsForTransmissionError, arg0, arg1))
            { 
                ExceptionCode = "Plugins-SparkPost-15BEE6D2", 
                ResourceKey = "UnableToRetrievedMetricsForTransmissionError", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // Both arguments are passed again in the same order. Swapping them here would give
                // the invariant text values in different places from the localized one.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("UnableToRetrievedMetricsForTransmissionError", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-E6299CA8
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-E6299CA8", "E6299CA8", "Plugins", "SparkPost", "WorkingFolderWasNotGenerated", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException WorkingFolderWasNotGenerated(object arg0)
        { 
            // arg0 fills {0} in both texts. No file-system work happens here; the factory only
            // builds the message.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.WorkingFolderWasNotGenerated, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-E6299CA8", 
                ResourceKey = "WorkingFolderWasNotGenerated", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("WorkingFolderWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-5830C041
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-5830C041", "5830C041", "Plugins", "SparkPost", "YamlParsingExpectingMappingEntryToContainAAtLineProperCase", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException YamlParsingExpectingMappingEntryToContainAAtLineProperCase()
        { 
            // Takes no arguments. Its key differs from the next two factories, which take arg0, so
            // it reads a separate resource entry.
            SparkPostPelneRexException result = new SparkPostPelneRexException(PelneRexExceptions.SparkPost.YamlParsingExpectingMappingEntryToContainAAtLineProperCase)
            { 
                ExceptionCode = "Plugins-SparkPost-5830C041", 
                ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLineProperCase", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLineProperCase", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-3E390633
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-3E390633", "3E390633", "Plugins", "SparkPost", "YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException YamlParsingExpectingMappingEntryToContainAAtLinWithFormat(object arg0)
        { 
            // Takes one value for {0}. Its key and code differ from the parameterless factory
            // above, so the two are not interchangeable.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.YamlParsingExpectingMappingEntryToContainAAtLinWithFormat, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-3E390633", 
                ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return result.AddMetadata<SparkPostPelneRexException>();
        }

        /// <summary>
        /// Error message for Plugins-SparkPost-956898F9
        /// </summary>
        [ExceptionDisplay("Plugins-SparkPost-956898F9", "956898F9", "Plugins", "SparkPost", "YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", "SparkPostPelneRexException")]
        public static SparkPostPelneRexException YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat(object arg0)
        { 
            // Has the same one-argument shape as the factory above but its own key and code
            // suffix, 956898F9.
            SparkPostPelneRexException result = new SparkPostPelneRexException(string.Format(PelneRexExceptions.SparkPost.YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat, arg0))
            { 
                ExceptionCode = "Plugins-SparkPost-956898F9", 
                ResourceKey = "YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", 
                ResourceFileName = "SparkPost", 
                ResourceGroupName = "Plugins"
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.SparkPost.Culture))
            {
                // Both messages receive the same arg0; only the template culture differs.
                result.InvariantMessage = string.Format(PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // Like every factory here, this one returns AddMetadata's result for the fully tagged
            // instance.
            return result.AddMetadata<SparkPostPelneRexException>();
        }
    }
}
