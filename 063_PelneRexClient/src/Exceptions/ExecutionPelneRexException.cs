/*
 * Builds the client-side execution errors as ExecutionPelneRexException instances through static
 * factory methods. Apart from the two WithMessage overloads, which take their text from the
 * caller, each factory reads a text from the Execution resource class and passes it to a
 * constructor. An object initializer then replaces the constructor's default code and resource key
 * with the factory's own. When Execution.Culture is not the invariant UI culture, the factory also
 * fetches the same key under InvariantCulture and stores it as InvariantMessage, formatted with
 * the same argument where the factory takes one. Every factory returns the result of AddMetadata
 * as its last step, so callers get the exception only after its code, resource names and invariant
 * text are final.
 */
using PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Each constructor forwards to the matching PelneRexException constructor and then sets the
    /// four resource fields. An instance created directly, rather than through a factory, therefore
    /// still reports the Client group, the Execution file, the DynamicMessage key and the 0000000
    /// code. The named factories below depend on these defaults being overwritten afterwards.
    /// </summary>
    public class ExecutionPelneRexException : PelneRexException
    {
        /// <summary>
        /// The base parameterless constructor runs before this body, so the four assignments here
        /// replace any resource values it may have set. No message text is supplied, so the message
        /// is whatever the base class produces without one.
        /// </summary>
        public ExecutionPelneRexException()
        {
            // These four values are only a fallback identity. Each named factory sets all four
            // again in an object initializer, which runs after this body, so changing a value here
            // affects only the constructors and the two WithMessage overloads.
            base.ResourceFileName = "Execution";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Hands the caller's text to the base constructor without any resource lookup. That is why
        /// this path sets no InvariantMessage: there is no resource key whose invariant wording
        /// could be fetched.
        /// </summary>
        public ExecutionPelneRexException(string message) : base(message)
        {
            base.ResourceFileName = "Execution";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Forwards both the text and inner to the base constructor. The factories that take an
        /// Exception parameter use this overload, and the others use the one-argument form.
        /// </summary>
        public ExecutionPelneRexException(string message, Exception inner) : base(message, inner)
        {
            base.ResourceFileName = "Execution";
            base.ResourceGroupName = "Client";
            base.ResourceKey = "DynamicMessage";
            base.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Unlike the other attributes, the method-name argument here (WithMessage) differs from
        /// the exception's ResourceKey, which stays DynamicMessage from the constructor because no
        /// object initializer replaces it. The code argument, Client-Execution-0000000, matches the
        /// constructor default.
        /// </summary>
        [ExceptionDisplay("Client-Execution-0000000", "0000000", "Client", "Execution", "WithMessage", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException WithMessage(string message)
        {
            // No InvariantMessage is set because the text came from the caller rather than from a
            // resource. AddMetadata is therefore applied straight to the freshly constructed
            // instance.
            return new ExecutionPelneRexException(message).AddMetadata();
        }
        /// <summary>
        /// Has no ExceptionDisplay attribute, unlike the overload above, but builds the same
        /// 0000000-coded exception with the DynamicMessage key and passes the caller's exception as
        /// the second base-constructor argument.
        /// </summary>
        public static ExecutionPelneRexException WithMessage(string message, Exception exception)
        {
            // Chains AddMetadata on the new instance exactly like the single-argument overload, so
            // both WithMessage paths finish the same way.
            return new ExecutionPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Builds the AnalyzeDefinitionJobCompletedButNoResultsWereReturned error with no
        /// parameters, so its text is whatever that resource holds. The attribute's first argument
        /// must equal the ExceptionCode set below. Its second argument is that code without the
        /// Client-Execution- prefix, and its fifth is the method name, which is also the resource
        /// key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-38E73F5D", "38E73F5D", "Client", "Execution", "AnalyzeDefinitionJobCompletedButNoResultsWereReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCompletedButNoResultsWereReturned()
        {
            // The text is read before the exception exists because the constructor needs it. The
            // initializer that follows sets only the code and resource fields, so this is the text
            // the exception is created with.
            string message = Execution.AnalyzeDefinitionJobCompletedButNoResultsWereReturned;
            // The object initializer runs after the constructor body. Its four values replace
            // DynamicMessage and the 0000000 code, for example turning ExceptionCode
            // Client-Execution-0000000 into Client-Execution-38E73F5D. Leaving any one of them out
            // keeps the constructor default for that field.
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-38E73F5D",
                ResourceKey = "AnalyzeDefinitionJobCompletedButNoResultsWereReturned",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The second lookup is skipped when the check reports the invariant UI culture,
            // because a lookup under InvariantCulture would return the same resource set.
            // Otherwise the exception carries both the localized wording and the culture-neutral
            // wording.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // GetString takes the key as a string literal, so this string must stay equal to
                // ResourceKey above. A mismatch silently fetches another text, or null if the key
                // is absent, with no compile-time error.
                exception.InvariantMessage = Execution.ResourceManager.GetString("AnalyzeDefinitionJobCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last so that anything it reads from the exception already has
            // the final code, resource names and invariant text. Its return value, not the local
            // variable, is what the caller receives.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Has the same no-argument shape as the factory above and differs only in key and in code
        /// Client-Execution-2F094D87. Both share the Execution file and the Client group, so only
        /// ExceptionCode and ResourceKey tell them apart to code that inspects the exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-2F094D87", "2F094D87", "Client", "Execution", "AnalyzeDefinitionJobCompletedButReturnValueWasNull", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCompletedButReturnValueWasNull()
        {
            // The property name, the ResourceKey value and the GetString literal spell the same
            // key. Renaming the resource requires changing all three, as well as the attribute.
            string message = Execution.AnalyzeDefinitionJobCompletedButReturnValueWasNull;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-2F094D87",
                ResourceKey = "AnalyzeDefinitionJobCompletedButReturnValueWasNull",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The branch tests Execution.Culture, the culture set on the resource class, so
            // changing that property decides whether this and every other factory fill
            // InvariantMessage.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("AnalyzeDefinitionJobCompletedButReturnValueWasNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returns the chained result, so a caller can write the factory call directly in a
            // throw statement.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Produces the AnalyzeDefinitionJobCouldNotBeSubmitted error. Because it takes no caller
        /// input, repeated calls yield separate instances with the same code, key and text.
        /// </summary>
        [ExceptionDisplay("Client-Execution-8B495956", "8B495956", "Client", "Execution", "AnalyzeDefinitionJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCouldNotBeSubmitted()
        {
            // This text is fixed by the resource alone; nothing about the job that failed is added
            // to it.
            string message = Execution.AnalyzeDefinitionJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-8B495956",
                ResourceKey = "AnalyzeDefinitionJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Fetched only on the non-invariant path; on the invariant path this factory
                // leaves InvariantMessage unassigned.
                exception.InvariantMessage = Execution.ResourceManager.GetString("AnalyzeDefinitionJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the error keyed
        /// AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated with code
        /// Client-Execution-91F26FB4. The key is spelled in five places (the property, ResourceKey,
        /// the GetString literal, the attribute and the method name), and all five must change
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-Execution-91F26FB4", "91F26FB4", "Client", "Execution", "AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated()
        {
            string message = Execution.AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated;
            // The same object initializer pattern as every no-argument factory: the constructor
            // sets the text, then the initializer replaces the four resource defaults.
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-91F26FB4",
                ResourceKey = "AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // When the culture is invariant, InvariantMessage is not assigned here, so it keeps
            // whatever the base class holds for an unset value.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-C88DA421. The factory has no parameters, so the message embeds no
        /// job detail, unlike the factories further down that take arg0.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C88DA421", "C88DA421", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults()
        {
            // The localized text is captured once here. Later changes to Execution.Culture do not
            // alter an exception that already exists.
            string message = Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-C88DA421",
                ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The check and the lookup below occur in the same call, so Message and
            // InvariantMessage are both filled from one consistent key.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the
        /// AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults
        /// error, code Client-Execution-34720D6E. Like every factory here it also records
        /// ResourceFileName Execution and ResourceGroupName Client, which the constructor already
        /// set; the initializer simply writes them again.
        /// </summary>
        [ExceptionDisplay("Client-Execution-34720D6E", "34720D6E", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults()
        {
            string message = Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults;
            // Code and key are set together in one initializer so that no caller can observe an
            // exception with this text but the 0000000 code.
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-34720D6E",
                ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The literal must match the key exactly, because ResourceManager lookups are
                // case-sensitive by default, so a change in casing alone breaks the invariant
                // lookup.
                exception.InvariantMessage = Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// The attribute is written as ExceptionDisplayAttribute rather than ExceptionDisplay. C#
        /// resolves both spellings to the same attribute class, so the mix of forms in this file
        /// has no effect. This factory produces code Client-Execution-73A16B3E.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-73A16B3E", "73A16B3E", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            // This method has no arguments, so the text needs no formatting and is passed through
            // exactly as the resource returns it.
            string message = Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-73A16B3E",
                ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // For the invariant UI culture the localized text is already the culture-neutral one,
            // so only Message is filled.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults error, code
        /// Client-Execution-18FF1695. It follows the same four steps as its neighbours: read the
        /// text, construct, override the defaults, then optionally add the invariant text before
        /// AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Execution-18FF1695", "18FF1695", "Client", "Execution", "BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-18FF1695",
                ResourceKey = "BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The invariant lookup uses CultureInfo.InvariantCulture explicitly, so the result
            // does not depend on the thread's current UI culture.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-B822D6AA, keyed
        /// BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults.
        /// It carries no inner exception, so any cause is lost unless the caller uses WithMessage
        /// with an exception instead.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B822D6AA", "B822D6AA", "Client", "Execution", "BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults()
        {
            string message = Execution.BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-B822D6AA",
                ResourceKey = "BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // This is the only conditional step in the method. Every other statement runs on each
            // call.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved error with
        /// code Client-Execution-9FD2E25A. The attribute repeats that code, so a change to one must
        /// be copied to the other to keep them in step.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9FD2E25A", "9FD2E25A", "Client", "Execution", "BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            // Unlike the FailedToRetrieve factories further down, nothing is formatted into this
            // text, so any braces in the resource are kept as written.
            string message = Execution.BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9FD2E25A",
                ResourceKey = "BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-5FD377E0 for the
        /// BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted key. The resource group
        /// Client and the file Execution are the same here as in every factory of this class.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5FD377E0", "5FD377E0", "Client", "Execution", "BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            // Reading the text through the Execution property and the invariant text through
            // ResourceManager means two separate lookups of one key on the non-invariant path.
            string message = Execution.BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-5FD377E0",
                ResourceKey = "BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is applied after InvariantMessage is settled, whichever branch ran.
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds the CountWidgetJobCompletedButNoResultsWereReturned error, code
        /// Client-Execution-85C86E7B. It mirrors the AnalyzeDefinition factory at the top of the
        /// file, with the CountWidget key and its own code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-85C86E7B", "85C86E7B", "Client", "Execution", "CountWidgetJobCompletedButNoResultsWereReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCompletedButNoResultsWereReturned()
        {
            string message = Execution.CountWidgetJobCompletedButNoResultsWereReturned;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-85C86E7B",
                ResourceKey = "CountWidgetJobCompletedButNoResultsWereReturned",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // On a non-invariant culture both texts come from the same key, so they differ only by
            // translation.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CountWidgetJobCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-E06800D1 for CountWidgetJobCompletedButReturnValueWasNull. It has
        /// the same structure as the AnalyzeDefinition counterpart; only the key and code differ.
        /// </summary>
        [ExceptionDisplay("Client-Execution-E06800D1", "E06800D1", "Client", "Execution", "CountWidgetJobCompletedButReturnValueWasNull", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCompletedButReturnValueWasNull()
        {
            string message = Execution.CountWidgetJobCompletedButReturnValueWasNull;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-E06800D1",
                ResourceKey = "CountWidgetJobCompletedButReturnValueWasNull",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // If Execution.Culture is a specific culture such as fr-FR, this branch runs and
            // InvariantMessage receives the invariant-culture wording alongside the localized
            // Message.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CountWidgetJobCompletedButReturnValueWasNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds CountWidgetJobCouldNotBeSubmitted with code Client-Execution-5BF0ADB0. No cause
        /// parameter is accepted, so the exception has no inner exception from this path.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5BF0ADB0", "5BF0ADB0", "Client", "Execution", "CountWidgetJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCouldNotBeSubmitted()
        {
            string message = Execution.CountWidgetJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-5BF0ADB0",
                ResourceKey = "CountWidgetJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Only the culture check separates the two outcomes: with an invariant culture
            // InvariantMessage is untouched, and with any other culture it is set.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CountWidgetJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-4A549F7 for
        /// CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided.
        /// The attribute's second argument has seven characters here, and it must still equal the
        /// part of the code after the prefix, just as it does for the other factories.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4A549F7", "4A549F7", "Client", "Execution", "CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided()
        {
            // The text is a plain resource string with no placeholders filled in, so the message
            // does not say which of the two inputs was absent.
            string message = Execution.CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-4A549F7",
                ResourceKey = "CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted, code
        /// Client-Execution-7ED5750A, with the same construct-then-override sequence as the other
        /// no-argument factories.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-7ED5750A", "7ED5750A", "Client", "Execution", "CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-7ED5750A",
                ResourceKey = "CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Skipping this branch leaves Message as the only text populated from the resource.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-F57E8876 for
        /// CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults. This exception gets
        /// its full identity only through this factory; constructing the type directly would give
        /// the 0000000 code instead.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F57E8876", "F57E8876", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-F57E8876",
                ResourceKey = "CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The GetString result is stored as returned; it is not formatted or checked for
                // null here.
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult
        /// with code Client-Execution-FFD94C07. The key appears identically in the attribute, the
        /// initializer and the GetString call below.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FFD94C07", "FFD94C07", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult()
        {
            string message = Execution.CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-FFD94C07",
                ResourceKey = "CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant text comes from the same ResourceManager that backs the Execution
                // properties, read with an explicit culture instead of the class-level one.
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-86E30D6F, key
        /// CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved. The attribute uses
        /// the ExceptionDisplayAttribute spelling, which names the same attribute as
        /// ExceptionDisplay.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-86E30D6F", "86E30D6F", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            string message = Execution.CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-86E30D6F",
                ResourceKey = "CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Present in every resource-backed factory so that InvariantMessage is handled the
            // same way whichever factory built the exception.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided,
        /// code Client-Execution-CE36527B. The factory itself checks nothing about the view or the
        /// search arguments; it only builds the exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-CE36527B", "CE36527B", "Client", "Execution", "CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided()
        {
            string message = Execution.CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-CE36527B",
                ResourceKey = "CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The invariant-culture test is evaluated anew on each call rather than cached, so a
            // culture change between calls is honoured.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-E0B01E02 for
        /// CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted. Its shape is
        /// identical to the CustomerViewResults factory above; only the key and code separate them.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-E0B01E02", "E0B01E02", "Client", "Execution", "CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-E0B01E02",
                ResourceKey = "CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The condition is negated, so the lookup happens for every culture the check does not
            // report as invariant.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults, code
        /// Client-Execution-FF464CB6. Its attribute and initializer values must be kept identical
        /// to one another.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FF464CB6", "FF464CB6", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-FF464CB6",
                ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Both Message and InvariantMessage are filled before AddMetadata, so whatever
            // AddMetadata reads sees both.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-9E84EE7 for
        /// CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult.
        /// Like the 4A549F7 factory, its suffix is seven characters, and it is matched exactly
        /// against the code as written.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9E84EE7", "9E84EE7", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            string message = Execution.CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9E84EE7",
                ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Runs only for a non-invariant culture; the invariant case leaves a single populated
            // text.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain,
        /// code Client-Execution-2D36E47F. No state is tracked here: the factory builds the
        /// exception and leaves any decision about retrieved results to its caller.
        /// </summary>
        [ExceptionDisplay("Client-Execution-2D36E47F", "2D36E47F", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain()
        {
            string message = Execution.CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-2D36E47F",
                ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The same guard as the other factories, so this exception carries invariant text
            // under the same conditions as the rest.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-D926FD4B, key
        /// DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted. It is a no-argument
        /// factory with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D926FD4B", "D926FD4B", "Client", "Execution", "DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-D926FD4B",
                ResourceKey = "DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // When Execution.Culture is invariant, Message already holds the invariant wording and
            // this branch adds nothing.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted with
        /// code Client-Execution-844B7574, following the same steps as the DataViewer factory
        /// above.
        /// </summary>
        [ExceptionDisplay("Client-Execution-844B7574", "844B7574", "Client", "Execution", "DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-844B7574",
                ResourceKey = "DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The key literal below duplicates ResourceKey, and both must be updated if the
            // resource is renamed.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = Execution.ResourceManager.GetString("DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// First of the factories that accept a cause: the exception parameter is passed to the
        /// two-argument constructor, so the cause travels with the new exception. The message comes
        /// only from the FailedToAddNewClientJob resource, which means the cause's own message is
        /// not merged into the text. The code is Client-Execution-F61AC673.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-F61AC673", "F61AC673", "Client", "Execution", "FailedToAddNewClientJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToAddNewClientJob(Exception exception)
        {
            // The text is not formatted with anything from the cause; only the resource wording is
            // used.
            string message = Execution.FailedToAddNewClientJob;
            // The local variable is named pelneRexException because the parameter already uses the
            // name "exception". The same renaming is used in every factory that accepts a cause.
            ExecutionPelneRexException pelneRexException = new ExecutionPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Execution-F61AC673",
                ResourceKey = "FailedToAddNewClientJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The culture check is independent of the cause, so InvariantMessage is set by the
            // same rule as in the factories without a parameter.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The assignment targets pelneRexException, the new instance, and leaves the
                // exception parameter unchanged.
                pelneRexException.InvariantMessage = Execution.ResourceManager.GetString("FailedToAddNewClientJob", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs on the new exception after the cause has been attached through the
            // constructor.
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Builds FailedToCreateClientJobService with code Client-Execution-49FD09E7, wrapping the
        /// supplied exception as its cause through the two-argument constructor in the same way as
        /// FailedToAddNewClientJob.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-49FD09E7", "49FD09E7", "Client", "Execution", "FailedToCreateClientJobService", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToCreateClientJobService(Exception exception)
        {
            string message = Execution.FailedToCreateClientJobService;
            // Uses the message-and-inner constructor, whose body sets the same four defaults; the
            // initializer then replaces them as in the single-argument factories.
            ExecutionPelneRexException pelneRexException = new ExecutionPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Execution-49FD09E7",
                ResourceKey = "FailedToCreateClientJobService",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The same guard as elsewhere, so the cause has no bearing on whether invariant text
            // is added.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                pelneRexException.InvariantMessage = Execution.ResourceManager.GetString("FailedToCreateClientJobService", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-B5F02234 for
        /// FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted. It
        /// takes the causing exception and attaches it as the inner exception, so the resource text
        /// states the step that failed and the cause holds the detail.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B5F02234", "B5F02234", "Client", "Execution", "FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted(Exception exception)
        {
            string message = Execution.FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted;
            ExecutionPelneRexException pelneRexException = new ExecutionPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Execution-B5F02234",
                ResourceKey = "FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // On a non-invariant culture both texts describe the same step, while the cause's
            // message remains in its own language.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                pelneRexException.InvariantMessage = Execution.ResourceManager.GetString("FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Builds FailedToReExecutePostActivity with code Client-Execution-F4BDCC89 and the given
        /// exception as cause. It has the same layout as the other cause-taking factories.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-F4BDCC89", "F4BDCC89", "Client", "Execution", "FailedToReExecutePostActivity", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToReExecutePostActivity(Exception exception)
        {
            string message = Execution.FailedToReExecutePostActivity;
            ExecutionPelneRexException pelneRexException = new ExecutionPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Execution-F4BDCC89",
                ResourceKey = "FailedToReExecutePostActivity",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // Only the resource text is localized here; nothing in the cause is translated or
            // changed.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                pelneRexException.InvariantMessage = Execution.ResourceManager.GetString("FailedToReExecutePostActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// First factory with an arg0 parameter: string.Format inserts arg0 at the {0} placeholder.
        /// With a format such as "Failed: {0}" and arg0 = "timeout", the message reads "Failed:
        /// timeout". A null arg0 becomes an empty string, and a {1} in the text throws
        /// FormatException. The code is Client-Execution-3D4B7590.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3D4B7590", "3D4B7590", "Client", "Execution", "FailedToRetrieveAttributeValues", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveAttributeValues(object arg0)
        {
            // string.Format without a format provider uses the current culture, so a numeric or
            // date arg0 is rendered in that culture's format.
            string message = string.Format(Execution.FailedToRetrieveAttributeValues, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-3D4B7590",
                ResourceKey = "FailedToRetrieveAttributeValues",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            // The invariant path formats the same arg0 into the invariant wording, so both texts
            // carry the same inserted value.
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // If GetString returns null because the key is missing under InvariantCulture,
                // string.Format throws ArgumentNullException here, and the factory raises that
                // instead of returning the intended exception.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToRetrieveAttributeValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds FailedToRetrieveBroadcastResults, code Client-Execution-DD33D867, with arg0
        /// inserted at {0}. Because arg0 is typed object, any value is accepted and its string form
        /// is what appears in the text.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-DD33D867", "DD33D867", "Client", "Execution", "FailedToRetrieveBroadcastResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveBroadcastResults(object arg0)
        {
            string message = string.Format(Execution.FailedToRetrieveBroadcastResults, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-DD33D867",
                ResourceKey = "FailedToRetrieveBroadcastResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Both the localized and the invariant texts go through string.Format with the
                // same single argument, so the two resource strings must use the same
                // placeholders.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToRetrieveBroadcastResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-D2C4E265 for FailedToRetrieveCustomerViewResults, formatted with
        /// arg0. Passing arg0 = 42 into a format such as "Error {0}" gives "Error 42" in both
        /// Message and InvariantMessage.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-D2C4E265", "D2C4E265", "Client", "Execution", "FailedToRetrieveCustomerViewResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveCustomerViewResults(object arg0)
        {
            string message = string.Format(Execution.FailedToRetrieveCustomerViewResults, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-D2C4E265",
                ResourceKey = "FailedToRetrieveCustomerViewResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // A resource text with no placeholder at all is returned unchanged by
                // string.Format, and arg0 is then simply ignored.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToRetrieveCustomerViewResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds FailedToRetrieveCustomerViewSearchResults with code Client-Execution-7F634F6F.
        /// arg0 goes into the text rather than being attached as an inner exception, so only its
        /// string form survives.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-7F634F6F", "7F634F6F", "Client", "Execution", "FailedToRetrieveCustomerViewSearchResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveCustomerViewSearchResults(object arg0)
        {
            string message = string.Format(Execution.FailedToRetrieveCustomerViewSearchResults, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-7F634F6F",
                ResourceKey = "FailedToRetrieveCustomerViewSearchResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Formats the invariant template with arg0 in the same way as the localized one
                // above.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToRetrieveCustomerViewSearchResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-18909F14 for FailedToRetrieveSampleDataTable, with arg0 formatted
        /// into the message. Literal braces in that resource would need to be doubled, as {{ and
        /// }}, to avoid a FormatException.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-18909F14", "18909F14", "Client", "Execution", "FailedToRetrieveSampleDataTable", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveSampleDataTable(object arg0)
        {
            string message = string.Format(Execution.FailedToRetrieveSampleDataTable, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-18909F14",
                ResourceKey = "FailedToRetrieveSampleDataTable",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Runs the same format call on the invariant template, so a placeholder mismatch
                // in either resource surfaces as an exception from this factory.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToRetrieveSampleDataTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds FailedToSendTestEmail, code Client-Execution-16F5921C, wrapping the supplied
        /// exception as cause. Unlike the arg0 factories, the cause is not formatted into the text.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-16F5921C", "16F5921C", "Client", "Execution", "FailedToSendTestEmail", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToSendTestEmail(Exception exception)
        {
            string message = Execution.FailedToSendTestEmail;
            ExecutionPelneRexException pelneRexException = new ExecutionPelneRexException(message, exception)
            {
                ExceptionCode = "Client-Execution-16F5921C",
                ResourceKey = "FailedToSendTestEmail",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant text is the plain resource string; no value from the cause is
                // inserted into it.
                pelneRexException.InvariantMessage = Execution.ResourceManager.GetString("FailedToSendTestEmail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-DFD6CF44 for FailedToValidateSQL, with arg0 formatted in. Whatever
        /// arg0 holds is inserted unescaped into both texts.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-DFD6CF44", "DFD6CF44", "Client", "Execution", "FailedToValidateSQL", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToValidateSQL(object arg0)
        {
            string message = string.Format(Execution.FailedToValidateSQL, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-DFD6CF44",
                ResourceKey = "FailedToValidateSQL",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Applies the same single-argument format to the invariant wording, so both
                // messages show the same inserted value.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("FailedToValidateSQL", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds NoAnalysisResultsCouldBeFoundForJob with code Client-Execution-6758CA39,
        /// formatting arg0 into {0}. For example, arg0 = 7 with a format such as "Job {0}" yields
        /// "Job 7".
        /// </summary>
        [ExceptionDisplay("Client-Execution-6758CA39", "6758CA39", "Client", "Execution", "NoAnalysisResultsCouldBeFoundForJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoAnalysisResultsCouldBeFoundForJob(object arg0)
        {
            string message = string.Format(Execution.NoAnalysisResultsCouldBeFoundForJob, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-6758CA39",
                ResourceKey = "NoAnalysisResultsCouldBeFoundForJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant message is built only after the localized one, so a
                // FormatException from the localized template is thrown before this line is
                // reached.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("NoAnalysisResultsCouldBeFoundForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-973897EC for NoDataProjectFileDownload. This is a fixed-text
        /// factory with no parameters, so nothing is formatted into the message.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-973897EC", "973897EC", "Client", "Execution", "NoDataProjectFileDownload", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoDataProjectFileDownload()
        {
            string message = Execution.NoDataProjectFileDownload;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-973897EC",
                ResourceKey = "NoDataProjectFileDownload",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Fetched only for non-invariant cultures; otherwise the single localized text
                // stands alone.
                exception.InvariantMessage = Execution.ResourceManager.GetString("NoDataProjectFileDownload", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds NoDestinationPathWasProvidedToDownloadFilesTo, code Client-Execution-9D378AE7.
        /// The factory receives no path, so it cannot check one; it only produces the exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-9D378AE7", "9D378AE7", "Client", "Execution", "NoDestinationPathWasProvidedToDownloadFilesTo", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoDestinationPathWasProvidedToDownloadFilesTo()
        {
            string message = Execution.NoDestinationPathWasProvidedToDownloadFilesTo;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9D378AE7",
                ResourceKey = "NoDestinationPathWasProvidedToDownloadFilesTo",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The literal key must match ResourceKey so that both texts refer to the same
                // entry.
                exception.InvariantMessage = Execution.ResourceManager.GetString("NoDestinationPathWasProvidedToDownloadFilesTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-65F08770 for NoMethodToViewResultsOfThisJobHasBeenImplemented. It
        /// takes no arguments, so the text does not name the job.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-65F08770", "65F08770", "Client", "Execution", "NoMethodToViewResultsOfThisJobHasBeenImplemented", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoMethodToViewResultsOfThisJobHasBeenImplemented()
        {
            string message = Execution.NoMethodToViewResultsOfThisJobHasBeenImplemented;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-65F08770",
                ResourceKey = "NoMethodToViewResultsOfThisJobHasBeenImplemented",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Follows the shared rule: the invariant text is added only when the culture is
                // not invariant.
                exception.InvariantMessage = Execution.ResourceManager.GetString("NoMethodToViewResultsOfThisJobHasBeenImplemented", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds NoPostActivityHasBeenImplementedForThisJob with code Client-Execution-9877AB7E,
        /// using the same fixed-text pattern as the factory above.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-9877AB7E", "9877AB7E", "Client", "Execution", "NoPostActivityHasBeenImplementedForThisJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoPostActivityHasBeenImplementedForThisJob()
        {
            string message = Execution.NoPostActivityHasBeenImplementedForThisJob;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9877AB7E",
                ResourceKey = "NoPostActivityHasBeenImplementedForThisJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The lookup key and ResourceKey are identical strings, so renaming one without
                // the other breaks the invariant lookup.
                exception.InvariantMessage = Execution.ResourceManager.GetString("NoPostActivityHasBeenImplementedForThisJob", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-451DE573 for NoResultsCouldBeFoundForJob, formatted with arg0. It
        /// differs from NoAnalysisResultsCouldBeFoundForJob only in key and code; the formatting
        /// behaviour is the same.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-451DE573", "451DE573", "Client", "Execution", "NoResultsCouldBeFoundForJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoResultsCouldBeFoundForJob(object arg0)
        {
            string message = string.Format(Execution.NoResultsCouldBeFoundForJob, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-451DE573",
                ResourceKey = "NoResultsCouldBeFoundForJob",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Builds the invariant text from the same arg0 as the localized text, so the two
                // differ only in wording.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("NoResultsCouldBeFoundForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided,
        /// code Client-Execution-6995A408. It checks neither an offer nor a key; it only produces
        /// the exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-6995A408", "6995A408", "Client", "Execution", "RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided()
        {
            string message = Execution.RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-6995A408",
                ResourceKey = "RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // On the invariant path this line is skipped and InvariantMessage stays unset by
                // this factory.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-97F866AF for
        /// RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted, a fixed-text
        /// factory with no cause attached.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-97F866AF", "97F866AF", "Client", "Execution", "RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted()
        {
            string message = Execution.RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-97F866AF",
                ResourceKey = "RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The same guarded lookup used throughout, which keeps InvariantMessage handling
                // uniform across these factories.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults with code
        /// Client-Execution-43B115BB. Like all the factories, its ExceptionCode starts with the
        /// Client-Execution- prefix shared by the whole class.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-43B115BB", "43B115BB", "Client", "Execution", "RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults()
        {
            string message = Execution.RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-43B115BB",
                ResourceKey = "RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Reads the invariant wording by the literal key, which must stay in step with
                // ResourceKey.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-811665AE for
        /// RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain.
        /// It tracks no retrieval state itself.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-811665AE", "811665AE", "Client", "Execution", "RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain()
        {
            string message = Execution.RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-811665AE",
                ResourceKey = "RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Only reached for a non-invariant culture, where the localized and invariant
                // texts can differ.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult,
        /// code Client-Execution-118799A7. It takes no parameter, so the actual result type is not
        /// reported in the text.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-118799A7", "118799A7", "Client", "Execution", "RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult()
        {
            string message = Execution.RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-118799A7",
                ResourceKey = "RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant lookup repeats the same long key, which must match ResourceKey
                // character for character.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-6A50702D, formatted with arg0. Its key,
        /// ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID, is
        /// distinct from the ...ForJobID factory further down: the two spellings name different
        /// resources and produce different codes.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-6A50702D", "6A50702D", "Client", "Execution", "ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-6A50702D",
                ResourceKey = "ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The same arg0 is formatted into the invariant template, so both messages show
                // the same inserted value.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsRetrievedWereNotRightType with code Client-Execution-C9DEFB3C, inserting
        /// arg0 at {0}. If arg0 is a type, its string form is what appears, rendered by
        /// string.Format.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-C9DEFB3C", "C9DEFB3C", "Client", "Execution", "ResultsRetrievedWereNotRightType", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotRightType(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNotRightType, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-C9DEFB3C",
                ResourceKey = "ResultsRetrievedWereNotRightType",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // A null arg0 formats as an empty string in both texts rather than throwing.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNotRightType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-78D9D807 for
        /// ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID, with arg0 at
        /// {0}. With arg0 = 1001 and a format such as "job {0}", the result is "job 1001".
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-78D9D807", "78D9D807", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-78D9D807",
                ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Uses the invariant template with the same single argument; a template containing
                // {1} would throw FormatException here.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID,
        /// code Client-Execution-48DB88FA, formatting arg0 into the message like the connectivity
        /// factory above.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-48DB88FA", "48DB88FA", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-48DB88FA",
                ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Because the format call runs inside the branch, an invariant culture skips it
                // entirely and avoids a second format call.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-73238E18 for
        /// ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID, formatted
        /// with arg0.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-73238E18", "73238E18", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-73238E18",
                ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Both format calls use the current culture for arg0, so a numeric argument is
                // rendered the same way in both texts.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID
        /// with code Client-Execution-D8F5C3D9. It is distinct from the 6A50702D factory above,
        /// whose key differs in spelling and casing.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-D8F5C3D9", "D8F5C3D9", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID(object arg0)
        {
            string message = string.Format(Execution.ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID, arg0);
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-D8F5C3D9",
                ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Formats the invariant wording with arg0, using the same key as ResourceKey.
                exception.InvariantMessage = string.Format(Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-9D2793B0 for
        /// ResultsWereRetrievedButTheyWereNotStorageItemExportResults, a fixed-text factory with no
        /// argument.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-9D2793B0", "9D2793B0", "Client", "Execution", "ResultsWereRetrievedButTheyWereNotStorageItemExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedButTheyWereNotStorageItemExportResults()
        {
            string message = Execution.ResultsWereRetrievedButTheyWereNotStorageItemExportResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9D2793B0",
                ResourceKey = "ResultsWereRetrievedButTheyWereNotStorageItemExportResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // On the invariant path only Message is set; this line adds the second text
                // otherwise.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedButTheyWereNotStorageItemExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults, code
        /// Client-Execution-AC585897, with the same structure as the StorageItemExport factory
        /// above.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-AC585897", "AC585897", "Client", "Execution", "ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults()
        {
            string message = Execution.ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-AC585897",
                ResourceKey = "ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The literal key repeats ResourceKey; the two must change together.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-FF8DE82F for
        /// ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults. It takes no
        /// parameter, so the received result is not named in the text.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-FF8DE82F", "FF8DE82F", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-FF8DE82F",
                ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The same guard as the sibling factories, so this exception gets invariant text
                // under identical conditions.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults with code
        /// Client-Execution-E8A660A0, the upload counterpart of the factory above.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-E8A660A0", "E8A660A0", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-E8A660A0",
                ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Only runs for a non-invariant Execution.Culture.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-67F82746 for
        /// ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults, a fixed-text
        /// factory built in the same way as its neighbours.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-67F82746", "67F82746", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-67F82746",
                ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Fetches the culture-neutral wording by literal key and stores it on the new
                // instance.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults, code
        /// Client-Execution-85D0F64A.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-85D0F64A", "85D0F64A", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-85D0F64A",
                ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Skipped for the invariant UI culture, where the localized text already is the
                // invariant one.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-92D971AD for
        /// ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults. It is separate from
        /// the D2484636 factory below, whose key lacks TheyAreNot; each has its own resource entry
        /// and code.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-92D971AD", "92D971AD", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-92D971AD",
                ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses this factory's own key, not that of the neighbouring
                // WorkflowWaterFall factory.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds ResultsWereRetrievedFromServerButWorkflowWaterFallResults with code
        /// Client-Execution-D2484636. The text comes entirely from this key's resource entry.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-D2484636", "D2484636", "Client", "Execution", "ResultsWereRetrievedFromServerButWorkflowWaterFallResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButWorkflowWaterFallResults()
        {
            string message = Execution.ResultsWereRetrievedFromServerButWorkflowWaterFallResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-D2484636",
                ResourceKey = "ResultsWereRetrievedFromServerButWorkflowWaterFallResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Same guarded invariant lookup; the key must match ResourceKey above.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButWorkflowWaterFallResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-807651C9 for
        /// RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults, a no-argument
        /// factory.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-807651C9", "807651C9", "Client", "Execution", "RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-807651C9",
                ResourceKey = "RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Adds the invariant text only when the culture check fails, as in every other
                // factory.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult,
        /// code Client-Execution-5817B74E. The key is used exactly as written in every place it
        /// appears.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-5817B74E", "5817B74E", "Client", "Execution", "RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            string message = Execution.RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-5817B74E",
                ResourceKey = "RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Must use the same literal as ResourceKey so that both texts come from one entry.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-7ED546E0 for
        /// RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-7ED546E0", "7ED546E0", "Client", "Execution", "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-7ED546E0",
                ResourceKey = "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Fills InvariantMessage for non-invariant cultures only.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult
        /// with code Client-Execution-56DE1705, a fixed-text factory.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-56DE1705", "56DE1705", "Client", "Execution", "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            string message = Execution.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-56DE1705",
                ResourceKey = "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The long literal key here must track ResourceKey exactly.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-AC8EBD57 for
        /// RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults, which takes no
        /// arguments.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-AC8EBD57", "AC8EBD57", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-AC8EBD57",
                ResourceKey = "RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Runs under the same condition as all the other invariant lookups.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult,
        /// code Client-Execution-9BAEE4B1.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-9BAEE4B1", "9BAEE4B1", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult()
        {
            string message = Execution.RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-9BAEE4B1",
                ResourceKey = "RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant text uses the same key and is stored without formatting.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-28ED7F72 for
        /// RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved. No cause is attached,
        /// unlike the FailedTo factories that take an exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-28ED7F72", "28ED7F72", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            string message = Execution.RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-28ED7F72",
                ResourceKey = "RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Adds the culture-neutral wording for non-invariant cultures.
                exception.InvariantMessage = Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted, code
        /// Client-Execution-6D06699D, with the same fixed-text pattern.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-6D06699D", "6D06699D", "Client", "Execution", "SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-6D06699D",
                ResourceKey = "SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Literal key and ResourceKey must match.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-4D56C07F for
        /// SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion.
        /// The factory does not inspect any attribute; it only builds the exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-4D56C07F", "4D56C07F", "Client", "Execution", "SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion()
        {
            string message = Execution.SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-4D56C07F",
                ResourceKey = "SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Reached only when Execution.Culture is not reported as invariant.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted with code
        /// Client-Execution-29A79247, a fixed-text counterpart to the FailedToValidateSQL factory,
        /// which takes arg0.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-29A79247", "29A79247", "Client", "Execution", "SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted()
        {
            string message = Execution.SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-29A79247",
                ResourceKey = "SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The text here is not formatted, so the resource string is stored exactly as
                // returned.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-42BB3EB3 for
        /// SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-42BB3EB3", "42BB3EB3", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults()
        {
            string message = Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-42BB3EB3",
                ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The same culture guard applies as in the other SQLExpression factories.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds
        /// SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults,
        /// code Client-Execution-A91256D4.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-A91256D4", "A91256D4", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults()
        {
            string message = Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-A91256D4",
                ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The invariant text uses the same key as ResourceKey, looked up under
                // InvariantCulture.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Code Client-Execution-4E134850 for
        /// SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved, a
        /// no-argument factory.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-4E134850", "4E134850", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            string message = Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-4E134850",
                ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Adds the invariant wording only off the invariant culture.
                exception.InvariantMessage = Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Builds TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned with code
        /// Client-Execution-B123ED5C. It takes no error argument, so there is no inner exception.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-B123ED5C", "B123ED5C", "Client", "Execution", "TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned()
        {
            string message = Execution.TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-B123ED5C",
                ResourceKey = "TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // The key literal must match ResourceKey for the invariant text to correspond.
                exception.InvariantMessage = Execution.ResourceManager.GetString("TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata();
        }

        /// <summary>
        /// Last factory: code Client-Execution-5F619093 for
        /// ThereWereNoStorageItemsExportedToDownload, built in the same steps as the other
        /// no-argument factories.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Execution-5F619093", "5F619093", "Client", "Execution", "ThereWereNoStorageItemsExportedToDownload", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ThereWereNoStorageItemsExportedToDownload()
        {
            // The fixed resource text is passed to the constructor, and the initializer below then
            // replaces the default resource fields.
            string message = Execution.ThereWereNoStorageItemsExportedToDownload;
            ExecutionPelneRexException exception = new ExecutionPelneRexException(message)
            {
                ExceptionCode = "Client-Execution-5F619093",
                ResourceKey = "ThereWereNoStorageItemsExportedToDownload",
                ResourceFileName = "Execution",
                ResourceGroupName = "Client"
            };
            if (!Execution.Culture.IsInvariantUICulture())
            {
                // Fetched only when the culture check reports a non-invariant culture; otherwise
                // InvariantMessage is left unassigned.
                exception.InvariantMessage = Execution.ResourceManager.GetString("ThereWereNoStorageItemsExportedToDownload", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata's result is returned, so the caller gets the
            // exception only after all of its fields are set.
            return exception.AddMetadata();
        }
    }
}
