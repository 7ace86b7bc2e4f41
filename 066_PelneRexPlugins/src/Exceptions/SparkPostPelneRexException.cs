/*
 * Builds the SparkPost plugin's exceptions, each tagged with a code, a resource key and its
 * resource file and group. Each named static factory reads its text from the SparkPost resource
 * class and builds the exception, keeping an inner exception when one is passed. It then
 * overwrites the four identifying properties that the constructors fill with generic defaults.
 * When the resource class's culture is not the invariant UI culture, it also stores the same text
 * read from the invariant resources. Every factory ends with AddMetadata and returns the result
 * rather than throwing it. Factories that take format values pass the same values to both the
 * localized and the invariant format calls.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Net;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Adds only HttpErrorCode to the base exception; ExceptionCode, ResourceKey, ResourceFileName,
    /// ResourceGroupName and InvariantMessage are inherited. For every factory from
    /// APIKeysAssociatedWithSubaccounts onward, the ExceptionDisplay attribute repeats the code and
    /// resource key that the method body assigns. The code string is the group, the file and the
    /// root cause joined by hyphens, so editing one side means editing the other.
    /// </summary>
    public class SparkPostPelneRexException : PelneRexException
    {
        /// <summary>
        /// Starts as default(HttpStatusCode), which is numeric 0 and matches none of the enum's
        /// named status codes, until a caller assigns it.
        /// </summary>
        public HttpStatusCode HttpErrorCode { get; set; }

        /// <summary>
        /// Chains implicitly to the base parameterless constructor, then stamps the generic
        /// DynamicMessage key and the 0000000 root-cause code; the named factories overwrite these
        /// four values after construction.
        /// </summary>
        public SparkPostPelneRexException()
        {
            this.ResourceFileName = "SparkPost";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// Hands the caller's text to the base as the exception message, then applies the same
        /// generic defaults. Every named factory that has no inner exception goes through this
        /// overload before replacing those defaults.
        /// </summary>
        public SparkPostPelneRexException(string message)
            : base(message)
        {
            this.ResourceFileName = "SparkPost";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// Keeps the inner exception so the original failure stays reachable through
        /// InnerException. Used by WithMessage(string, Exception) and by every factory with an
        /// Exception parameter; those factories then overwrite the defaults set here.
        /// </summary>
        public SparkPostPelneRexException(string message, Exception inner)
            : base(message, inner)
        {
            this.ResourceFileName = "SparkPost";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-SparkPost-0000000";
        }

        /// <summary>
        /// Wraps free-form text under the generic code Plugins-SparkPost-0000000. No resource
        /// lookup happens and InvariantMessage is not assigned here, so the text stays in whatever
        /// language the caller wrote it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-0000000", ExceptionCodeRootCause = "0000000", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "WithMessage", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException WithMessage(string message)
        {
            // The result of AddMetadata is returned directly with no cast, so its type argument
            // fixes the returned type as SparkPostPelneRexException and this single expression can
            // serve as the return value.
            return new SparkPostPelneRexException(message)
                    .AddMetadata<SparkPostPelneRexException>();

        }

        /// <summary>
        /// Works like the overload above but keeps the caller's exception as InnerException; the
        /// constructor defaults, including the DynamicMessage key and the 0000000 code, stay as
        /// they are.
        /// </summary>
        public static SparkPostPelneRexException WithMessage(string message, Exception exception)
        {
            return new SparkPostPelneRexException(message, exception)
                    .AddMetadata<SparkPostPelneRexException>();

        }


        /// <summary>
        /// Takes no format values, so the resource text is used verbatim, and the exception passed
        /// in is kept as InnerException. The code is built from group, file and root cause: Plugins
        /// + SparkPost + 46D7EB08 gives the value assigned below.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-46D7EB08", ExceptionCodeRootCause = "46D7EB08", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead(Exception exception)
        {
            // The localized text and the culture check below both go through the same resource
            // class, so they agree on which culture is in effect.
            var message = Globalization.PelneRexExceptions.SparkPost.APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead;

            // The constructor first stamps the generic DynamicMessage defaults. The assignments
            // that follow replace them, so they must come after construction or the defaults would
            // win.
            var e = new SparkPostPelneRexException(message, exception);

            // Must equal the ExceptionCode in the attribute above, character for character, so the
            // attribute and the thrown instance report the same code.
            e.ExceptionCode = "Plugins-SparkPost-46D7EB08";
            e.ResourceKey = "APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            // When the resource culture already is the invariant UI culture, the localized text is
            // the invariant text. The second lookup is then skipped and InvariantMessage keeps
            // whatever value the base gives it.
            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources. The key
                // string must match the resource entry name exactly, or ResourceManager returns
                // null and InvariantMessage becomes null.
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("APIKeysAssociatedWithSubaccountsAreNotSupportedPleaseProvideAMasterAPIKeyInstead", System.Globalization.CultureInfo.InvariantCulture);
            }

            // AddMetadata runs last, after the code, key, file, group and invariant text have
            // their final values, and its result is what the caller receives.
            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Takes no inner exception and no values: the message goes through the one-argument
        /// constructor, so InnerException stays null. Root cause 60186479 appended to
        /// Plugins-SparkPost- gives Plugins-SparkPost-60186479, the value assigned on the
        /// ExceptionCode line.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-60186479", ExceptionCodeRootCause = "60186479", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "AtLeastOneGroupByAttributeIsRequired", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException AtLeastOneGroupByAttributeIsRequired()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.AtLeastOneGroupByAttributeIsRequired;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-60186479";
            e.ResourceKey = "AtLeastOneGroupByAttributeIsRequired";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            // The check reads the resource class's Culture rather than the thread's UI culture, so
            // that property alone decides whether InvariantMessage is filled.
            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("AtLeastOneGroupByAttributeIsRequired", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Both the localized and the invariant text are taken verbatim from the entry of the same
        /// name. Any braces in that entry therefore reach the message unchanged, unlike the
        /// formatted factories, where string.Format parses braces as placeholders.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-1434A53A", ExceptionCodeRootCause = "1434A53A", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "AtLeastOneSendDescriptorIsRequiredToSendACampaign", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException AtLeastOneSendDescriptorIsRequiredToSendACampaign()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.AtLeastOneSendDescriptorIsRequiredToSendACampaign;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-1434A53A";
            e.ResourceKey = "AtLeastOneSendDescriptorIsRequiredToSendACampaign";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("AtLeastOneSendDescriptorIsRequiredToSendACampaign", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Takes no sizes, so the only detail the exception carries is the fixed resource text and
        /// the code Plugins-SparkPost-C55D1914, the same root cause listed in the attribute.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-C55D1914", ExceptionCodeRootCause = "C55D1914", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "BufferSizeTooSmall", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException BufferSizeTooSmall()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.BufferSizeTooSmall;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-C55D1914";
            e.ResourceKey = "BufferSizeTooSmall";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("BufferSizeTooSmall", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// string.Format substitutes arg0 into the localized text by calling its ToString. For
        /// example, an index of 3 boxed as object becomes "3" wherever the template has {0}, and a
        /// null arg0 becomes an empty string.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-9553ADC9", ExceptionCodeRootCause = "9553ADC9", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "CannotReadRecordAtIndex", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException CannotReadRecordAtIndex(object arg0)
        {
            // The template may only use placeholder {0}. A {1} in the resource text makes
            // string.Format throw FormatException because one value is supplied, and any literal
            // brace in the text must be doubled.
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.CannotReadRecordAtIndex, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-9553ADC9";
            e.ResourceKey = "CannotReadRecordAtIndex";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted again into the invariant template, so both messages
                // carry the same value. If the invariant entry is missing, GetString returns null
                // and string.Format throws ArgumentNullException instead of the factory returning.
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("CannotReadRecordAtIndex", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// No values and no inner exception: the caller receives only the fixed resource text and
        /// the code Plugins-SparkPost-2D495177, and nothing about the connection itself is recorded
        /// on the exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-2D495177", ExceptionCodeRootCause = "2D495177", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ConnectionIsNotValid", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ConnectionIsNotValid()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.ConnectionIsNotValid;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-2D495177";
            e.ResourceKey = "ConnectionIsNotValid";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ConnectionIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The endpoint value is not a parameter, so the exception states only the rule. Its key,
        /// EndpointCannotBeNullOrEmpty, is both the typed property read first and the string passed
        /// to GetString in the invariant branch.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-D19C53D6", ExceptionCodeRootCause = "D19C53D6", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "EndpointCannotBeNullOrEmpty", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException EndpointCannotBeNullOrEmpty()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.EndpointCannotBeNullOrEmpty;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-D19C53D6";
            e.ResourceKey = "EndpointCannotBeNullOrEmpty";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("EndpointCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Both reads name the same entry, once as a typed property and once as the string
        /// "EnumerationVersionCheckFailed". The compiler checks the property name, but the string
        /// is only checked at run time, where GetString returns null for an unknown name.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-17B940AC", ExceptionCodeRootCause = "17B940AC", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "EnumerationVersionCheckFailed", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException EnumerationVersionCheckFailed()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.EnumerationVersionCheckFailed;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-17B940AC";
            e.ResourceKey = "EnumerationVersionCheckFailed";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("EnumerationVersionCheckFailed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Keeps the caught failure as InnerException. The message is not formatted with any value,
        /// so the inner exception is the only place the specific cause is kept.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-2D1CE818", ExceptionCodeRootCause = "2D1CE818", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToCreateANewSparkPostEmailChannelObject", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToCreateANewSparkPostEmailChannelObject(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToCreateANewSparkPostEmailChannelObject;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-2D1CE818";
            e.ResourceKey = "FailedToCreateANewSparkPostEmailChannelObject";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToCreateANewSparkPostEmailChannelObject", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The caught exception goes to InnerException and the fixed resource text becomes Message.
        /// The code Plugins-SparkPost-12FD8BC1 identifies the step, while InnerException holds the
        /// cause.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-12FD8BC1", ExceptionCodeRootCause = "12FD8BC1", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToCreateFooterForEmailMessage", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToCreateFooterForEmailMessage(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToCreateFooterForEmailMessage;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-12FD8BC1";
            e.ResourceKey = "FailedToCreateFooterForEmailMessage";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToCreateFooterForEmailMessage", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// One of three sibling factories for dynamic-content evaluation (HTML, subject line,
        /// text). Each has its own code, here Plugins-SparkPost-E33F4D32, so a handler can tell
        /// which part failed from ExceptionCode alone without parsing Message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-E33F4D32", ExceptionCodeRootCause = "E33F4D32", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToEvaluateHTMLDynamicContent", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToEvaluateHTMLDynamicContent(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToEvaluateHTMLDynamicContent;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-E33F4D32";
            e.ResourceKey = "FailedToEvaluateHTMLDynamicContent";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateHTMLDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Subject-line counterpart to the HTML factory above, differing only in resource key and
        /// in the code Plugins-SparkPost-93AB2D39. The invariant text is produced only when the
        /// resource class is set to a culture other than the invariant UI culture.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-93AB2D39", ExceptionCodeRootCause = "93AB2D39", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToEvaluateSubjectLineDynamicContent", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToEvaluateSubjectLineDynamicContent(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToEvaluateSubjectLineDynamicContent;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-93AB2D39";
            e.ResourceKey = "FailedToEvaluateSubjectLineDynamicContent";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateSubjectLineDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Text-body counterpart, code Plugins-SparkPost-B4C69068. As in its siblings, the inner
        /// exception is attached at construction, before the identifying properties are
        /// overwritten, so the order of those later assignments does not affect it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-B4C69068", ExceptionCodeRootCause = "B4C69068", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToEvaluateTextDynamicContent", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToEvaluateTextDynamicContent(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToEvaluateTextDynamicContent;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-B4C69068";
            e.ResourceKey = "FailedToEvaluateTextDynamicContent";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToEvaluateTextDynamicContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// No row number is a parameter, so the message text is the same for every row. Any
        /// row-specific detail comes only through the inner exception passed in.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-7959E901", ExceptionCodeRootCause = "7959E901", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToParseAssetContentOnAGivenRow", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToParseAssetContentOnAGivenRow(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToParseAssetContentOnAGivenRow;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-7959E901";
            e.ResourceKey = "FailedToParseAssetContentOnAGivenRow";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToParseAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Counterpart to the parsing factory, with code Plugins-SparkPost-F202EF20. Like that
        /// factory it gives the same message for every row and leaves the specifics to the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-F202EF20", ExceptionCodeRootCause = "F202EF20", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToReConstructAssetContentOnAGivenRow", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToReConstructAssetContentOnAGivenRow(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToReConstructAssetContentOnAGivenRow;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-F202EF20";
            e.ResourceKey = "FailedToReConstructAssetContentOnAGivenRow";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToReConstructAssetContentOnAGivenRow", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Wrapping factory with code Plugins-SparkPost-9ACF80B3. The literal key passed to
        /// GetString and the typed property must name the same resource entry, which here shares
        /// the method's name.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-9ACF80B3", ExceptionCodeRootCause = "9ACF80B3", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FailedToRetaggedHtmlContent", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FailedToRetaggedHtmlContent(Exception exception)
        {
            var message = Globalization.PelneRexExceptions.SparkPost.FailedToRetaggedHtmlContent;

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-9ACF80B3";
            e.ResourceKey = "FailedToRetaggedHtmlContent";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FailedToRetaggedHtmlContent", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// arg0 is formatted into both messages. With a string such as "Email", the {0} placeholder
        /// becomes Email; with null it becomes empty, leaving a gap where the value would be.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-63A4595C", ExceptionCodeRootCause = "63A4595C", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FieldHeaderNotFound", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FieldHeaderNotFound(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.FieldHeaderNotFound, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-63A4595C";
            e.ResourceKey = "FieldHeaderNotFound";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FieldHeaderNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// arg0 is typed object, so a value-type index is boxed and string.Format calls its
        /// ToString. FieldIndexOutOfRange(12) therefore places "12" in both the localized and the
        /// invariant message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-A66E9840", ExceptionCodeRootCause = "A66E9840", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "FieldIndexOutOfRange", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException FieldIndexOutOfRange(object arg0)
        {
            // string.Format(string, object) formats with the thread's current culture, even for
            // the invariant copy below. Plain {0} on an int prints its digits with no group
            // separator, while a numeric format such as {0:N0} would bring in that culture's
            // separators.
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.FieldIndexOutOfRange, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-A66E9840";
            e.ResourceKey = "FieldIndexOutOfRange";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("FieldIndexOutOfRange", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Fixed-text validation factory with code Plugins-SparkPost-A405940E. The verb is not
        /// passed in, so the null case and the empty case produce the same message.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-A405940E", ExceptionCodeRootCause = "A405940E", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "HttpVerbCannotBeNullOrEmpty", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException HttpVerbCannotBeNullOrEmpty()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.HttpVerbCannotBeNullOrEmpty;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-A405940E";
            e.ResourceKey = "HttpVerbCannotBeNullOrEmpty";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("HttpVerbCannotBeNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// string.Format inserts arg0 unchanged: a path such as C:\tmp\x keeps its backslashes,
        /// since they mean nothing in a format string. Braces inside arg0 are safe too, because
        /// only the template is parsed.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-86DBD79", ExceptionCodeRootCause = "86DBD79", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "IsNotValidFileLocationFormat", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException IsNotValidFileLocationFormat(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.IsNotValidFileLocationFormat, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-86DBD79";
            e.ResourceKey = "IsNotValidFileLocationFormat";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("IsNotValidFileLocationFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Single-value formatted factory with code Plugins-SparkPost-D992E26C. When the resource
        /// culture is invariant, only the localized message is built, so the format call runs once
        /// rather than twice.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-D992E26C", ExceptionCodeRootCause = "D992E26C", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "KeyIsMissingRegularExpressionSpecification", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException KeyIsMissingRegularExpressionSpecification(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.KeyIsMissingRegularExpressionSpecification, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-D992E26C";
            e.ResourceKey = "KeyIsMissingRegularExpressionSpecification";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("KeyIsMissingRegularExpressionSpecification", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The attempt count is not a parameter, so the message does not say how many attempts were
        /// made. No inner exception is taken, so the last failed request's error is not attached to
        /// this exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-A68C5DBE", ExceptionCodeRootCause = "A68C5DBE", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-A68C5DBE";
            e.ResourceKey = "MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("MaximumNumberOfHTTPRequestAttemptsHaveBeenReachedPleaseTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// If arg0 is an enum value, plain {0} writes its member name, so a member named Ignore
        /// becomes "Ignore"; a numeric value with no named member prints as its number.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-8CED3887", ExceptionCodeRootCause = "8CED3887", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "MissingFieldActionNotSupported", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException MissingFieldActionNotSupported(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.MissingFieldActionNotSupported, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-8CED3887";
            e.ResourceKey = "MissingFieldActionNotSupported";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("MissingFieldActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Fixed-text factory with code Plugins-SparkPost-DE89B585. It takes nothing, so every call
        /// yields an identical Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-DE89B585", ExceptionCodeRootCause = "DE89B585", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "NoCurrentRecord", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException NoCurrentRecord()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.NoCurrentRecord;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-DE89B585";
            e.ResourceKey = "NoCurrentRecord";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("NoCurrentRecord", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The ExceptionCodeRootCause in the attribute is the part after the second hyphen of the
        /// code, 135DF7B1 here, so the two stay in step only if both are edited together.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-135DF7B1", ExceptionCodeRootCause = "135DF7B1", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "NoHeaders", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException NoHeaders()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.NoHeaders;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-135DF7B1";
            e.ResourceKey = "NoHeaders";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("NoHeaders", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The long key appears four times here: as the attribute's ResourceKey, the typed
        /// property, the ResourceKey assignment and the GetString argument. All four must stay
        /// identical for the metadata and the invariant lookup to agree.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-8AB2D769", ExceptionCodeRootCause = "8AB2D769", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException NoMailMergeHasBeenGeneratedSendingWillBeTerminated()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.NoMailMergeHasBeenGeneratedSendingWillBeTerminated;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-8AB2D769";
            e.ResourceKey = "NoMailMergeHasBeenGeneratedSendingWillBeTerminated";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("NoMailMergeHasBeenGeneratedSendingWillBeTerminated", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// No sizes are passed, so the exception carries only the fixed text and the code
        /// Plugins-SparkPost-999F1A1D. InnerException is null because the one-argument constructor
        /// is used.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-999F1A1D", ExceptionCodeRootCause = "999F1A1D", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "NotEnoughSpaceInArray", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException NotEnoughSpaceInArray()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.NotEnoughSpaceInArray;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-999F1A1D";
            e.ResourceKey = "NotEnoughSpaceInArray";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("NotEnoughSpaceInArray", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Pairs with ParameterWithNameAlreadyExists below. This factory covers a null or empty
        /// name and takes no value, while the duplicate case passes the name in.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-4BF981AF", ExceptionCodeRootCause = "4BF981AF", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ParameterNameIsNullOrEmpty", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ParameterNameIsNullOrEmpty()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.ParameterNameIsNullOrEmpty;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-4BF981AF";
            e.ResourceKey = "ParameterNameIsNullOrEmpty";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ParameterNameIsNullOrEmpty", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// For arg0 = "pageSize", string.Format places pageSize where the template has {0}, in both
        /// the localized and the invariant text.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-3F91A9AA", ExceptionCodeRootCause = "3F91A9AA", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ParameterWithNameAlreadyExists", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ParameterWithNameAlreadyExists(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.ParameterWithNameAlreadyExists, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-3F91A9AA";
            e.ResourceKey = "ParameterWithNameAlreadyExists";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ParameterWithNameAlreadyExists", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Takes the caught exception first and the value second. The exception becomes
        /// InnerException, while arg0 is only formatted into the text; swapping the two arguments
        /// does not compile unless the value is itself an Exception.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-4AA83A3F", ExceptionCodeRootCause = "4AA83A3F", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ParseErrorActionInvalidInsideParseErrorEvent(Exception exception, object arg0)
        {
            // Formatting happens before construction because the constructor takes the finished
            // string. The invariant text is formatted later and separately, from the invariant
            // template.
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.ParseErrorActionInvalidInsideParseErrorEvent, arg0);

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-4AA83A3F";
            e.ResourceKey = "ParseErrorActionInvalidInsideParseErrorEvent";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ParseErrorActionInvalidInsideParseErrorEvent", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Same parameter order as the factory above. The two differ in key and in code,
        /// Plugins-SparkPost-1AF888C6 here, so a handler can tell the two cases apart by
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-1AF888C6", ExceptionCodeRootCause = "1AF888C6", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ParseErrorActionNotSupported", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ParseErrorActionNotSupported(Exception exception, object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.ParseErrorActionNotSupported, arg0);

            var e = new SparkPostPelneRexException(message, exception);

            e.ExceptionCode = "Plugins-SparkPost-1AF888C6";
            e.ResourceKey = "ParseErrorActionNotSupported";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ParseErrorActionNotSupported", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The path is not a parameter, so the message cannot show which path was tried. Only the
        /// fixed text and the code Plugins-SparkPost-71609A35 are set.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-71609A35", ExceptionCodeRootCause = "71609A35", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "PathForEmailTemplateNotFound", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException PathForEmailTemplateNotFound()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.PathForEmailTemplateNotFound;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-71609A35";
            e.ResourceKey = "PathForEmailTemplateNotFound";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("PathForEmailTemplateNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Fixed-text factory with code Plugins-SparkPost-D458AEFB, built through the message-only
        /// constructor. It only returns the instance, so the caller decides where and when to throw
        /// it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-D458AEFB", ExceptionCodeRootCause = "D458AEFB", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "ReaderClosed", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException ReaderClosed()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.ReaderClosed;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-D458AEFB";
            e.ResourceKey = "ReaderClosed";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("ReaderClosed", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// arg0 goes only into the message text; this factory leaves HttpErrorCode at 0 unless the
        /// caller assigns it after the call. For arg0 = HttpStatusCode.NotFound, plain {0} prints
        /// NotFound, while passing (int)HttpStatusCode.NotFound prints 404.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-8515FA09", ExceptionCodeRootCause = "8515FA09", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "RequestFailedReceivedHTTP", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException RequestFailedReceivedHTTP(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.RequestFailedReceivedHTTP, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-8515FA09";
            e.ResourceKey = "RequestFailedReceivedHTTP";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestFailedReceivedHTTP", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Fixed text with no timeout value and no inner exception, code
        /// Plugins-SparkPost-B9E03E47. The invariant text is fetched only when the resource culture
        /// is not the invariant UI culture.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-B9E03E47", ExceptionCodeRootCause = "B9E03E47", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "RequestForMessageEventsHasTimedOut", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException RequestForMessageEventsHasTimedOut()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.RequestForMessageEventsHasTimedOut;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-B9E03E47";
            e.ResourceKey = "RequestForMessageEventsHasTimedOut";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestForMessageEventsHasTimedOut", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Fixed-text guard factory with code Plugins-SparkPost-7E76077D. Unlike
        /// ArgumentNullException it records no parameter name, since the message comes entirely
        /// from the resource.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-7E76077D", ExceptionCodeRootCause = "7E76077D", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "RequestParameterCannotBeNull", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException RequestParameterCannotBeNull()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.RequestParameterCannotBeNull;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-7E76077D";
            e.ResourceKey = "RequestParameterCannotBeNull";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("RequestParameterCannotBeNull", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The missing id is not passed in, so the text is the same whichever id was not found; the
        /// code is Plugins-SparkPost-F0B01125.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-F0B01125", ExceptionCodeRootCause = "F0B01125", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "SendDescriptorIdNotFound", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException SendDescriptorIdNotFound()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.SendDescriptorIdNotFound;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-F0B01125";
            e.ResourceKey = "SendDescriptorIdNotFound";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("SendDescriptorIdNotFound", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The only factory here with two format values: arg0 fills {0} and arg1 fills {1}. With
        /// arg0 = "t-42" and arg1 = "timeout" and a template "{0} ... {1}", the result reads t-42
        /// ... timeout; swapping the arguments swaps their places in both messages.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-15BEE6D2", ExceptionCodeRootCause = "15BEE6D2", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "UnableToRetrievedMetricsForTransmissionError", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException UnableToRetrievedMetricsForTransmissionError(object arg0, object arg1)
        {
            // With two values supplied, the template may use {0} and {1}. A {2} makes
            // string.Format throw FormatException, while a value the template never references is
            // simply ignored.
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.UnableToRetrievedMetricsForTransmissionError, arg0, arg1);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-15BEE6D2";
            e.ResourceKey = "UnableToRetrievedMetricsForTransmissionError";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                // The invariant template receives the same two values in the same order, so both
                // texts name the same items.
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("UnableToRetrievedMetricsForTransmissionError", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// arg0 is formatted into the message and no inner exception is kept, so any exception the
        /// caller caught is not attached here; the code is Plugins-SparkPost-E6299CA8.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-E6299CA8", ExceptionCodeRootCause = "E6299CA8", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "WorkingFolderWasNotGenerated", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException WorkingFolderWasNotGenerated(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.WorkingFolderWasNotGenerated, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-E6299CA8";
            e.ResourceKey = "WorkingFolderWasNotGenerated";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("WorkingFolderWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// The argument-free member of a trio of YAML mapping-entry factories. The two below take
        /// arg0, while this one uses the resource text verbatim with no value substituted.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-5830C041", ExceptionCodeRootCause = "5830C041", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLineProperCase", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException YamlParsingExpectingMappingEntryToContainAAtLineProperCase()
        {
            var message = Globalization.PelneRexExceptions.SparkPost.YamlParsingExpectingMappingEntryToContainAAtLineProperCase;

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-5830C041";
            e.ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLineProperCase";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLineProperCase", System.Globalization.CultureInfo.InvariantCulture);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Formatted variant with code Plugins-SparkPost-3E390633. arg0 fills the template's {0},
        /// so for an int such as 17 both messages receive "17".
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-3E390633", ExceptionCodeRootCause = "3E390633", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException YamlParsingExpectingMappingEntryToContainAAtLinWithFormat(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.YamlParsingExpectingMappingEntryToContainAAtLinWithFormat, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-3E390633";
            e.ResourceKey = "YamlParsingExpectingMappingEntryToContainAAtLinWithFormat";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingMappingEntryToContainAAtLinWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }



        /// <summary>
        /// Scalar-entry variant with code Plugins-SparkPost-956898F9, built exactly like the one
        /// above and differing only in key, code and resource text. Like every factory here, it
        /// returns the exception from AddMetadata rather than throwing it.
        /// </summary>
        [ExceptionDisplay(ExceptionCode = "Plugins-SparkPost-956898F9", ExceptionCodeRootCause = "956898F9", ResourceGroupName = "Plugins", ResourceFileName = "SparkPost", ResourceKey = "YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", ExceptionType = typeof(SparkPostPelneRexException))]
        public static SparkPostPelneRexException YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat(object arg0)
        {
            var message = string.Format(Globalization.PelneRexExceptions.SparkPost.YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat, arg0);

            var e = new SparkPostPelneRexException(message);

            e.ExceptionCode = "Plugins-SparkPost-956898F9";
            e.ResourceKey = "YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat";
            e.ResourceFileName = "SparkPost";
            e.ResourceGroupName = "Plugins";

            if (!Globalization.PelneRexExceptions.SparkPost.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = string.Format(Globalization.PelneRexExceptions.SparkPost.ResourceManager.GetString("YamlParsingExpectingScalarMappingEntryToContainAAtLinWithFormat", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }

            return e.AddMetadata<SparkPostPelneRexException>();

        }

    }
}
