#pragma warning disable CS8019 // Fix warning about unnecessary using declarations
using PelneRex.Client.Exceptions.Globalization;
using PelneRexExceptions = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared;
using System;
#pragma warning restore CS8019 // Fix warning about unnecessary using declarations

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Derives from PelneRexException and fills the identity members it exposes. ResourceFileName
    /// and ResourceGroupName pick the Execution resources of the Client group, ResourceKey names
    /// the entry inside them, ExceptionCode holds the fixed code string, and InvariantMessage
    /// receives the invariant-culture text when a factory decides it is needed.
    /// </summary>
    public class ExecutionPelneRexException : PelneRexException
    {
        /// <summary>
        /// Passes nothing to the base constructor, so the message is whatever PelneRexException
        /// supplies by default. The identity still becomes the catch-all Client-Execution-0000000
        /// under key DynamicMessage.
        /// </summary>
        public ExecutionPelneRexException() : base()
        {
            // These four assignments run after the base constructor returns, so they replace any
            // identity the base set. The named factories then overwrite ResourceKey and
            // ExceptionCode with their own literals, which is why they must assign after
            // construction rather than before.
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Used by WithMessage(string) and by every parameterless or formatted factory. The message
        /// string reaches the base unchanged, and the same four defaults are stamped on the new
        /// instance.
        /// </summary>
        public ExecutionPelneRexException(string message) : base(message)
        {
            // The file and group written here equal the values the named factories assign again.
            // The code and key, by contrast, are replaced by every factory except the two
            // WithMessage overloads.
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

        /// <summary>
        /// Used by WithMessage(string, Exception) and by the factories that accept an Exception,
        /// which the base receives as the inner exception. The identity defaults match the other
        /// two constructors exactly.
        /// </summary>
        public ExecutionPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Execution";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Execution-0000000";
        }

#pragma warning disable CS1591

        /// <summary>
        /// The ExceptionDisplay entry lists the key WithMessage. The instance built below, however,
        /// keeps ResourceKey DynamicMessage from the constructor, so for this factory the
        /// attribute's key and the runtime key are different strings.
        /// </summary>
        [ExceptionDisplay("Client-Execution-0000000", "0000000", "Client", "Execution", "WithMessage", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException WithMessage(string message)
        {
            // Returns the caller's text under the constructor's identity, Client-Execution-0000000
            // with key DynamicMessage. InvariantMessage is never assigned on this path, so the
            // caller's text is the only message whatever the resource culture.
            return new ExecutionPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Behaves like the one-argument overload but hands exception to base(message, inner), so
        /// the cause is reachable through InnerException. It has no ExceptionDisplay attribute of
        /// its own.
        /// </summary>
        public static ExecutionPelneRexException WithMessage(string message, Exception exception)
        {
            // The identity stays at the 0000000 defaults and no invariant text is looked up. Only
            // the inner exception distinguishes the result from the one-argument overload.
            return new ExecutionPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// Parameterless factory. Its message is the
        /// AnalyzeDefinitionJobCompletedButNoResultsWereReturned text read through the
        /// culture-aware resource property, and its code 38E73F5D appears both in the attribute and
        /// in the assignment below. The literal reads as group Client, file Execution and suffix
        /// 38E73F5D joined by hyphens.
        /// </summary>
        [ExceptionDisplay("Client-Execution-38E73F5D", "38E73F5D", "Client", "Execution", "AnalyzeDefinitionJobCompletedButNoResultsWereReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCompletedButNoResultsWereReturned()
        {
            // Construction comes first because the constructor writes the DynamicMessage defaults.
            // Every identity assignment that follows must come after it, or the defaults would
            // overwrite them.
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AnalyzeDefinitionJobCompletedButNoResultsWereReturned);
 
            // Replaces the constructor's Client-Execution-0000000 default. ExceptionCode and
            // ResourceKey are the two values that actually change from the constructor's identity.
            pelneRexException.ExceptionCode = "Client-Execution-38E73F5D";
            pelneRexException.ResourceKey = "AnalyzeDefinitionJobCompletedButNoResultsWereReturned";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            // The invariant lookup is skipped when the resource class already works in the
            // invariant UI culture. In that case Message already holds invariant text, and
            // InvariantMessage keeps whatever PelneRexException left in it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                // GetString is called with the resource name and the invariant culture. The
                // text comes from the invariant lookup, which is independent of
                // the localized property read above. If the key were missing, GetString would
                // return null, and InvariantMessage would then be null.
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AnalyzeDefinitionJobCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            // AddMetadata runs only after the code, key and invariant text are final, so whatever
            // it does sees this factory's identity and not the constructor defaults. The factory
            // returns what AddMetadata yields.
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Sibling of the factory above, with its own key and code 2F094D87. The two share the
        /// exception type, so only ExceptionCode or ResourceKey tells them apart at a catch site.
        /// </summary>
        [ExceptionDisplay("Client-Execution-2F094D87", "2F094D87", "Client", "Execution", "AnalyzeDefinitionJobCompletedButReturnValueWasNull", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCompletedButReturnValueWasNull()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AnalyzeDefinitionJobCompletedButReturnValueWasNull);
 
            pelneRexException.ExceptionCode = "Client-Execution-2F094D87";
            pelneRexException.ResourceKey = "AnalyzeDefinitionJobCompletedButReturnValueWasNull";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            // Example: with PelneRexExceptions.Execution.Culture set to de-DE, Message carries the
            // de-DE text, or its ResourceManager fallback, for
            // AnalyzeDefinitionJobCompletedButReturnValueWasNull. InvariantMessage then gets the
            // invariant text of the same key. With the invariant culture this branch is skipped.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AnalyzeDefinitionJobCompletedButReturnValueWasNull", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// No inner exception is attached because only the message reaches the constructor.
        /// InnerException therefore stays unset, and this factory keeps no underlying cause, just
        /// the fixed text under code 8B495956.
        /// </summary>
        [ExceptionDisplay("Client-Execution-8B495956", "8B495956", "Client", "Execution", "AnalyzeDefinitionJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AnalyzeDefinitionJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AnalyzeDefinitionJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-8B495956";
            pelneRexException.ResourceKey = "AnalyzeDefinitionJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AnalyzeDefinitionJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 91F26FB4 is written twice, once in the ExceptionDisplay attribute and once in the
        /// assignment below. The two are independent literals, so editing one leaves the other
        /// unchanged and they would then disagree.
        /// </summary>
        [ExceptionDisplay("Client-Execution-91F26FB4", "91F26FB4", "Client", "Execution", "AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated);
 
            // The assigned code must match the attribute's first argument character for character.
            // Nothing in the factory derives one from the other.
            pelneRexException.ExceptionCode = "Client-Execution-91F26FB4";
            pelneRexException.ResourceKey = "AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AttributeValuesCouldNotBeRetrievedAsTheyAreNotLoadedAndAJobIDWasNotGenerated", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// The resource property read for Message, ResourceKey and the name passed to GetString are
        /// all the identifier
        /// AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults. Renaming
        /// the resource entry therefore means changing all three, plus the attribute's fifth
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C88DA421", "C88DA421", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-C88DA421";
            pelneRexException.ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Nothing is formatted despite the long key. The resource text goes into the constructor
        /// as stored, so a brace placeholder inside it would appear literally in Message instead of
        /// being replaced.
        /// </summary>
        [ExceptionDisplay("Client-Execution-34720D6E", "34720D6E", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-34720D6E";
            pelneRexException.ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfAttributeValueJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Third factory of the attribute-value job group, with code 73A16B3E. Like its siblings it
        /// takes no arguments, so the message carries no job or attribute identifier. Only the code
        /// and key separate this case from the two above.
        /// </summary>
        [ExceptionDisplay("Client-Execution-73A16B3E", "73A16B3E", "Client", "Execution", "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved);
 
            pelneRexException.ExceptionCode = "Client-Execution-73A16B3E";
            pelneRexException.ResourceKey = "AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("AttributeValuesWereRequestedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// ResourceGroupName and ResourceFileName are Client and Execution here, as in every
        /// factory of the class. All of them therefore resolve against one Execution resource set,
        /// and only the key and code vary from factory to factory.
        /// </summary>
        [ExceptionDisplay("Client-Execution-18FF1695", "18FF1695", "Client", "Execution", "BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults);
 
            // Assigned after construction, so the instance reports 18FF1695 rather than 0000000.
            pelneRexException.ExceptionCode = "Client-Execution-18FF1695";
            pelneRexException.ResourceKey = "BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// When Culture is a specific culture, Message and InvariantMessage can differ in language
        /// while sharing code B822D6AA. The code is the value that stays the same across languages
        /// for this error.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B822D6AA", "B822D6AA", "Client", "Execution", "BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-B822D6AA";
            pelneRexException.ResourceKey = "BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            // The invariant read names CultureInfo.InvariantCulture explicitly. It therefore
            // ignores whatever culture the resource class's Culture property holds, and this
            // branch always produces the invariant-language entry.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobResultsAreNotTheExpectedTypeOfBroadcastResponseFeedResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// All three broadcast job-completed factories build from parameterless resources. The
        /// job's identity is therefore not part of the text, and code 9FD2E25A is what marks this
        /// outcome.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9FD2E25A", "9FD2E25A", "Client", "Execution", "BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved);
 
            pelneRexException.ExceptionCode = "Client-Execution-9FD2E25A";
            pelneRexException.ResourceKey = "BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("BroadcastResultJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Carries the CouldNotBeSubmitted form of the broadcast key under code 5FD377E0. It still
        /// attaches no inner exception, since only the message reaches the base constructor.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5FD377E0", "5FD377E0", "Client", "Execution", "BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-5FD377E0";
            pelneRexException.ResourceKey = "BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("BroadcastResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Count-widget no-results error with code 85C86E7B. The attribute's second argument,
        /// 85C86E7B, is the full code minus its Client-Execution- prefix, the same pattern every
        /// attribute in the class follows.
        /// </summary>
        [ExceptionDisplay("Client-Execution-85C86E7B", "85C86E7B", "Client", "Execution", "CountWidgetJobCompletedButNoResultsWereReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCompletedButNoResultsWereReturned()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CountWidgetJobCompletedButNoResultsWereReturned);
 
            pelneRexException.ExceptionCode = "Client-Execution-85C86E7B";
            pelneRexException.ResourceKey = "CountWidgetJobCompletedButNoResultsWereReturned";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CountWidgetJobCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Example: if Culture is not the invariant culture, InvariantMessage receives the
        /// invariant text for CountWidgetJobCompletedButReturnValueWasNull while Message keeps the
        /// localized text. Both are read by the same key, so they are translations of one entry.
        /// </summary>
        [ExceptionDisplay("Client-Execution-E06800D1", "E06800D1", "Client", "Execution", "CountWidgetJobCompletedButReturnValueWasNull", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCompletedButReturnValueWasNull()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CountWidgetJobCompletedButReturnValueWasNull);
 
            pelneRexException.ExceptionCode = "Client-Execution-E06800D1";
            pelneRexException.ResourceKey = "CountWidgetJobCompletedButReturnValueWasNull";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CountWidgetJobCompletedButReturnValueWasNull", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Same shape as the analyze-definition submission failure but with code 5BF0ADB0. Both
        /// return ExecutionPelneRexException, so a handler catching that type receives either and
        /// must read ExceptionCode to tell them apart.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5BF0ADB0", "5BF0ADB0", "Client", "Execution", "CountWidgetJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CountWidgetJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CountWidgetJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-5BF0ADB0";
            pelneRexException.ResourceKey = "CountWidgetJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CountWidgetJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// The suffix 4A549F7 has seven characters where most have eight. It is copied verbatim
        /// into the attribute and into ExceptionCode, so anything matching on the full code string
        /// has to use exactly this form.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4A549F7", "4A549F7", "Client", "Execution", "CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided);
 
            // Written unpadded, as in the attribute. A reader that splits on hyphens gets 4A549F7
            // as the last part.
            pelneRexException.ExceptionCode = "Client-Execution-4A549F7";
            pelneRexException.ResourceKey = "CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrCustomerKeyWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Customer-view submission failure, code 7ED5750A. The document-database catalog factory
        /// further down uses 7ED546E0, and the two are distinct strings despite the shared leading
        /// characters.
        /// </summary>
        [ExceptionDisplay("Client-Execution-7ED5750A", "7ED5750A", "Client", "Execution", "CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-7ED5750A";
            pelneRexException.ResourceKey = "CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Takes its text from CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults at
        /// the resource culture, with no argument substitution. The exception holds the fixed text
        /// and code F57E8876 only.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F57E8876", "F57E8876", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-F57E8876";
            pelneRexException.ResourceKey = "CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Type-mismatch factory for customer-view results, code FFD94C07. No object or type is
        /// passed in, so the exception cannot say which type actually arrived; only the fixed
        /// resource text is shown.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FFD94C07", "FFD94C07", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-FFD94C07";
            pelneRexException.ResourceKey = "CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Retrieval-failure factory, code 86E30D6F. With the two factories above it, the completed
        /// customer-view job has three separate codes: no results (F57E8876), wrong result type
        /// (FFD94C07) and results not retrievable (86E30D6F).
        /// </summary>
        [ExceptionDisplay("Client-Execution-86E30D6F", "86E30D6F", "Client", "Execution", "CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved);
 
            pelneRexException.ExceptionCode = "Client-Execution-86E30D6F";
            pelneRexException.ResourceKey = "CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewResultsJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Customer-view search error with code CE36527B. The factory takes no arguments, so the
        /// exception records no inputs, only the fixed text under this key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-CE36527B", "CE36527B", "Client", "Execution", "CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided);
 
            pelneRexException.ExceptionCode = "Client-Execution-CE36527B";
            pelneRexException.ResourceKey = "CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewSearchResultsCouldNotBeRetrievedAsEitherNoCustomerViewOrSearchArgsWereProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// E0B01E02 marks the search-job submission failure. As with the other parameterless
        /// factories, no cause is chained and the text comes solely from the resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Execution-E0B01E02", "E0B01E02", "Client", "Execution", "CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-E0B01E02";
            pelneRexException.ResourceKey = "CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewSearchResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Search job completed with no results, code FF464CB6. The invariant copy is looked up by
        /// the same key as the localized property, so both texts describe one entry in two
        /// cultures.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FF464CB6", "FF464CB6", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-FF464CB6";
            pelneRexException.ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Another seven-character suffix, 9E84EE7, used unpadded in both the attribute and
        /// ExceptionCode, exactly as with 4A549F7. A fixed-width reader of these codes would find
        /// one character fewer here.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9E84EE7", "9E84EE7", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-9E84EE7";
            pelneRexException.ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 2D36E47F. The instance carries no job identifier, so nothing in the exception
        /// itself ties it to a particular search run beyond the fixed text.
        /// </summary>
        [ExceptionDisplay("Client-Execution-2D36E47F", "2D36E47F", "Client", "Execution", "CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain);
 
            pelneRexException.ExceptionCode = "Client-Execution-2D36E47F";
            pelneRexException.ResourceKey = "CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("CustomerViewSearchResultsJobCompletedButTheJobResultsHaveAlreadyBeenRetrievedReRunTheSearchAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Data-viewer submission failure, code D926FD4B. The two RetrieveDataViewerResults
        /// factories further down cover the completed-job cases under their own codes.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D926FD4B", "D926FD4B", "Client", "Execution", "DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-D926FD4B";
            pelneRexException.ResourceKey = "DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("DataViewerResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Document-database catalog submission failure, code 844B7574. The completed-job
        /// counterparts appear under the RetrieveDocumentDatabaseCatalog keys with codes 7ED546E0
        /// and 56DE1705.
        /// </summary>
        [ExceptionDisplay("Client-Execution-844B7574", "844B7574", "Client", "Execution", "DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-844B7574";
            pelneRexException.ResourceKey = "DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("DocumentDatabaseCatalogResultsCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// First named factory that wraps a cause: exception goes to base(message, inner) as the
        /// inner exception, so its own message and stack trace stay reachable. Both the localized
        /// and the invariant texts are bare resource strings that do not include the inner
        /// exception's message.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F61AC673", "F61AC673", "Client", "Execution", "FailedToAddNewClientJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToAddNewClientJob(Exception exception)
        {
            // The exception argument is used only here. Nothing else in the factory reads it, so a
            // null argument changes only what the base constructor receives, not the code, key or
            // invariant lookup.
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.FailedToAddNewClientJob, exception);
 
            pelneRexException.ExceptionCode = "Client-Execution-F61AC673";
            pelneRexException.ResourceKey = "FailedToAddNewClientJob";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("FailedToAddNewClientJob", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Same inner-exception chaining with code 49FD09E7. A log that records only Message or
        /// InvariantMessage shows the generic resource text; the specific failure is reachable only
        /// through InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Execution-49FD09E7", "49FD09E7", "Client", "Execution", "FailedToCreateClientJobService", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToCreateClientJobService(Exception exception)
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.FailedToCreateClientJobService, exception);
 
            pelneRexException.ExceptionCode = "Client-Execution-49FD09E7";
            pelneRexException.ResourceKey = "FailedToCreateClientJobService";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("FailedToCreateClientJobService", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code B5F02234 wraps the cause passed in. Because the cause is chained rather than
        /// formatted into the text, its details appear only through InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B5F02234", "B5F02234", "Client", "Execution", "FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted(Exception exception)
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted, exception);
 
            pelneRexException.ExceptionCode = "Client-Execution-B5F02234";
            pelneRexException.ResourceKey = "FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("FailedToMarkTheDestinationExternalFolderAsRefreshPendingAfterTheUploadCompleted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code F4BDCC89 wraps a cause. The invariant lookup runs after ExceptionCode and
        /// ResourceKey are set; the order that matters is construction first and AddMetadata last.
        /// </summary>
        [ExceptionDisplay("Client-Execution-F4BDCC89", "F4BDCC89", "Client", "Execution", "FailedToReExecutePostActivity", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToReExecutePostActivity(Exception exception)
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.FailedToReExecutePostActivity, exception);
 
            pelneRexException.ExceptionCode = "Client-Execution-F4BDCC89";
            pelneRexException.ResourceKey = "FailedToReExecutePostActivity";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("FailedToReExecutePostActivity", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// First formatted factory. arg0 fills the placeholders of the localized template for
        /// Message and, in the invariant branch, of the invariant template too, so both texts carry
        /// the same value. Example: arg0 = 42 with a template ending in {0} yields text ending in
        /// 42 in both.
        /// </summary>
        [ExceptionDisplay("Client-Execution-3D4B7590", "3D4B7590", "Client", "Execution", "FailedToRetrieveAttributeValues", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveAttributeValues(object arg0)
        {
            // string.Format without a provider formats arg0 with the current culture, not with
            // PelneRexExceptions.Execution.Culture. A null arg0 becomes an empty string, and a
            // template using any index above {0} throws FormatException at this line.
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToRetrieveAttributeValues, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-3D4B7590";
            pelneRexException.ResourceKey = "FailedToRetrieveAttributeValues";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                // The invariant template is filled with the same arg0 and again formatted under
                // the current culture, so culture-sensitive values are not made invariant. A
                // double 1.5 under a de-DE current culture appears as 1,5 in both messages.
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToRetrieveAttributeValues", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code DD33D867. arg0 is typed object, so any value can be passed; string.Format uses its
        /// IFormattable formatting when it has one and ToString otherwise.
        /// </summary>
        [ExceptionDisplay("Client-Execution-DD33D867", "DD33D867", "Client", "Execution", "FailedToRetrieveBroadcastResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveBroadcastResults(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToRetrieveBroadcastResults, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-DD33D867";
            pelneRexException.ResourceKey = "FailedToRetrieveBroadcastResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToRetrieveBroadcastResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code D2C4E265, customer-view retrieval failure formatted with arg0. Unlike the
        /// parameterless customer-view factories above, this one can embed a caller-supplied value
        /// in both texts.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D2C4E265", "D2C4E265", "Client", "Execution", "FailedToRetrieveCustomerViewResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveCustomerViewResults(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToRetrieveCustomerViewResults, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-D2C4E265";
            pelneRexException.ResourceKey = "FailedToRetrieveCustomerViewResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToRetrieveCustomerViewResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 7F634F6F, the search-results counterpart of the factory above. The same formatting
        /// rules for arg0 apply to the localized and invariant texts.
        /// </summary>
        [ExceptionDisplay("Client-Execution-7F634F6F", "7F634F6F", "Client", "Execution", "FailedToRetrieveCustomerViewSearchResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveCustomerViewSearchResults(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToRetrieveCustomerViewSearchResults, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-7F634F6F";
            pelneRexException.ResourceKey = "FailedToRetrieveCustomerViewSearchResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToRetrieveCustomerViewSearchResults", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 18909F14. Because the parameter is object, a value-type argument is boxed, then
        /// formatted into the template exactly as in the other arg0 factories.
        /// </summary>
        [ExceptionDisplay("Client-Execution-18909F14", "18909F14", "Client", "Execution", "FailedToRetrieveSampleDataTable", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToRetrieveSampleDataTable(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToRetrieveSampleDataTable, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-18909F14";
            pelneRexException.ResourceKey = "FailedToRetrieveSampleDataTable";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToRetrieveSampleDataTable", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 16F5921C. Wraps an Exception instead of formatting a value, so the text stays the
        /// fixed resource string and the cause travels as InnerException.
        /// </summary>
        [ExceptionDisplay("Client-Execution-16F5921C", "16F5921C", "Client", "Execution", "FailedToSendTestEmail", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToSendTestEmail(Exception exception)
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.FailedToSendTestEmail, exception);
 
            pelneRexException.ExceptionCode = "Client-Execution-16F5921C";
            pelneRexException.ResourceKey = "FailedToSendTestEmail";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("FailedToSendTestEmail", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code DFD6CF44 formats arg0 into the validation-failure text. A string arg0 containing
        /// braces is inserted as it is, because only the template, not the argument, is parsed for
        /// placeholders.
        /// </summary>
        [ExceptionDisplay("Client-Execution-DFD6CF44", "DFD6CF44", "Client", "Execution", "FailedToValidateSQL", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException FailedToValidateSQL(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.FailedToValidateSQL, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-DFD6CF44";
            pelneRexException.ResourceKey = "FailedToValidateSQL";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("FailedToValidateSQL", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 6758CA39 takes arg0, so the message can include a caller value, unlike the
        /// parameterless no-results factories. NoResultsCouldBeFoundForJob further down has the
        /// same shape under code 451DE573.
        /// </summary>
        [ExceptionDisplay("Client-Execution-6758CA39", "6758CA39", "Client", "Execution", "NoAnalysisResultsCouldBeFoundForJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoAnalysisResultsCouldBeFoundForJob(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.NoAnalysisResultsCouldBeFoundForJob, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-6758CA39";
            pelneRexException.ResourceKey = "NoAnalysisResultsCouldBeFoundForJob";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("NoAnalysisResultsCouldBeFoundForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 973897EC, parameterless. The text comes solely from the resource entry named
        /// NoDataProjectFileDownload.
        /// </summary>
        [ExceptionDisplay("Client-Execution-973897EC", "973897EC", "Client", "Execution", "NoDataProjectFileDownload", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoDataProjectFileDownload()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.NoDataProjectFileDownload);
 
            pelneRexException.ExceptionCode = "Client-Execution-973897EC";
            pelneRexException.ResourceKey = "NoDataProjectFileDownload";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("NoDataProjectFileDownload", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 9D378AE7. The factory receives no path or other value, so the exception holds only
        /// the fixed resource text for this case.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9D378AE7", "9D378AE7", "Client", "Execution", "NoDestinationPathWasProvidedToDownloadFilesTo", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoDestinationPathWasProvidedToDownloadFilesTo()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.NoDestinationPathWasProvidedToDownloadFilesTo);
 
            pelneRexException.ExceptionCode = "Client-Execution-9D378AE7";
            pelneRexException.ResourceKey = "NoDestinationPathWasProvidedToDownloadFilesTo";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("NoDestinationPathWasProvidedToDownloadFilesTo", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 65F08770. The culture test runs every time a factory is called, so changing
        /// PelneRexExceptions.Execution.Culture between calls changes whether later instances get
        /// an InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Execution-65F08770", "65F08770", "Client", "Execution", "NoMethodToViewResultsOfThisJobHasBeenImplemented", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoMethodToViewResultsOfThisJobHasBeenImplemented()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.NoMethodToViewResultsOfThisJobHasBeenImplemented);
 
            pelneRexException.ExceptionCode = "Client-Execution-65F08770";
            pelneRexException.ResourceKey = "NoMethodToViewResultsOfThisJobHasBeenImplemented";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("NoMethodToViewResultsOfThisJobHasBeenImplemented", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 9877AB7E. All four identity values are set on the new instance before the invariant
        /// text is looked up, and the instance is returned only through AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9877AB7E", "9877AB7E", "Client", "Execution", "NoPostActivityHasBeenImplementedForThisJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoPostActivityHasBeenImplementedForThisJob()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.NoPostActivityHasBeenImplementedForThisJob);
 
            pelneRexException.ExceptionCode = "Client-Execution-9877AB7E";
            pelneRexException.ResourceKey = "NoPostActivityHasBeenImplementedForThisJob";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("NoPostActivityHasBeenImplementedForThisJob", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 451DE573, with arg0 formatted into both templates. Example trace: arg0 = "job-7"
        /// with a localized template "Nothing for {0}" gives Message "Nothing for job-7", and the
        /// invariant template receives the same "job-7".
        /// </summary>
        [ExceptionDisplay("Client-Execution-451DE573", "451DE573", "Client", "Execution", "NoResultsCouldBeFoundForJob", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException NoResultsCouldBeFoundForJob(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.NoResultsCouldBeFoundForJob, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-451DE573";
            pelneRexException.ResourceKey = "NoResultsCouldBeFoundForJob";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("NoResultsCouldBeFoundForJob", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 6995A408, parameterless. The exception records no inputs, only the fixed text under
        /// the RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-6995A408", "6995A408", "Client", "Execution", "RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided);
 
            pelneRexException.ExceptionCode = "Client-Execution-6995A408";
            pelneRexException.ResourceKey = "RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RenderOfferContentResultsCouldNotBeRetrievedAsEitherNoOfferOrKeyWereProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 97F866AF. ResourceManager lookups match the key as an exact string, so the spelling
        /// written here, RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted, is
        /// the spelling the resource entry must carry.
        /// </summary>
        [ExceptionDisplay("Client-Execution-97F866AF", "97F866AF", "Client", "Execution", "RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-97F866AF";
            pelneRexException.ResourceKey = "RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RenderOfferContentResultsCouldNotBeRetrievedAsJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 43B115BB. Same no-results shape as the customer-view and broadcast factories, but
        /// read from the render-offer key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-43B115BB", "43B115BB", "Client", "Execution", "RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-43B115BB";
            pelneRexException.ResourceKey = "RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 811665AE, the render-offer counterpart of the already-retrieved search case under
        /// 2D36E47F. Both are parameterless and carry no job reference.
        /// </summary>
        [ExceptionDisplay("Client-Execution-811665AE", "811665AE", "Client", "Execution", "RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain);
 
            pelneRexException.ExceptionCode = "Client-Execution-811665AE";
            pelneRexException.ResourceKey = "RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButJobResultsHaveAlreadyBeenRetrievedPleaseAttemptToViewPreviewAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 118799A7, the render-offer type-mismatch case. Like the other type-mismatch
        /// factories that take no arg0, it does not record the actual type.
        /// </summary>
        [ExceptionDisplay("Client-Execution-118799A7", "118799A7", "Client", "Execution", "RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-118799A7";
            pelneRexException.ResourceKey = "RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RenderOfferContentResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfRenderOfferContentResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 6A50702D. Its key is spelled differently from the one used under D8F5C3D9 below, so
        /// the two factories read separate resource entries and stamp separate codes, although both
        /// take one argument.
        /// </summary>
        [ExceptionDisplay("Client-Execution-6A50702D", "6A50702D", "Client", "Execution", "ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-6A50702D";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNoteRightTypeExpectedValidateDatabaseObjectsResultsforJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code C9DEFB3C, the general wrong-type factory with a formatted value. The type-specific
        /// variants that follow use their own keys and codes.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C9DEFB3C", "C9DEFB3C", "Client", "Execution", "ResultsRetrievedWereNotRightType", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotRightType(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNotRightType, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-C9DEFB3C";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNotRightType";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNotRightType", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 78D9D807. arg0 is formatted into both messages under the current culture, so a
        /// DateTime arg0 prints with the current culture's pattern in Message and in
        /// InvariantMessage alike.
        /// </summary>
        [ExceptionDisplay("Client-Execution-78D9D807", "78D9D807", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-78D9D807";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedConnectivityTestResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 48DB88FA. Under the invariant UI culture the branch below is skipped, and arg0 is
        /// then formatted only once, into Message.
        /// </summary>
        [ExceptionDisplay("Client-Execution-48DB88FA", "48DB88FA", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-48DB88FA";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedEmailDeliveryCheckResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 73238E18. ExceptionCode and ResourceKey are fixed literals, so the exception can be
        /// matched without parsing the formatted text that contains arg0.
        /// </summary>
        [ExceptionDisplay("Client-Execution-73238E18", "73238E18", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-73238E18";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedTestContentLinksResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code D8F5C3D9, the NotTheRightType spelling of the validate-database-objects case. The
        /// NoteRightType factory above reads the other key, and the two do not share a resource
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D8F5C3D9", "D8F5C3D9", "Client", "Execution", "ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID(object arg0)
        {
            var pelneRexException = new ExecutionPelneRexException(string.Format(PelneRexExceptions.Execution.ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID, arg0));
 
            pelneRexException.ExceptionCode = "Client-Execution-D8F5C3D9";
            pelneRexException.ResourceKey = "ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = string.Format(PelneRexExceptions.Execution.ResourceManager.GetString("ResultsRetrievedWereNotTheRightTypeExpectedValidateDatabaseObjectsResultsForJobID", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 9D2793B0, a parameterless wrong-type case. Fixed text only, with no cause and no
        /// value attached.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9D2793B0", "9D2793B0", "Client", "Execution", "ResultsWereRetrievedButTheyWereNotStorageItemExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedButTheyWereNotStorageItemExportResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedButTheyWereNotStorageItemExportResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-9D2793B0";
            pelneRexException.ResourceKey = "ResultsWereRetrievedButTheyWereNotStorageItemExportResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedButTheyWereNotStorageItemExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code AC585897. Fixed text, no inner exception; only the key and code identify the case.
        /// </summary>
        [ExceptionDisplay("Client-Execution-AC585897", "AC585897", "Client", "Execution", "ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-AC585897";
            pelneRexException.ResourceKey = "ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedButTheyWereNotWorkflowDiagnosticJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 15E2DF75 opens the run of ResultsWereRetrievedFromServer factories. Each one is
        /// parameterless and differs from the next only in its key and code.
        /// </summary>
        [ExceptionDisplay("Client-Execution-15E2DF75", "15E2DF75", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotAudienceDefinitionExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotAudienceDefinitionExportResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotAudienceDefinitionExportResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-15E2DF75";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotAudienceDefinitionExportResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotAudienceDefinitionExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code C581BF84, built the same way: resource text, identity overwrite, optional invariant
        /// copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Execution-C581BF84", "C581BF84", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotChannelDefinitionExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotChannelDefinitionExportResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotChannelDefinitionExportResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-C581BF84";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotChannelDefinitionExportResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotChannelDefinitionExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code FF8DE82F. The text includes no path or result details, just the fixed resource
        /// entry for ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults.
        /// </summary>
        [ExceptionDisplay("Client-Execution-FF8DE82F", "FF8DE82F", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-FF8DE82F";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotClientFileDownloadResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code E8A660A0, the upload counterpart of the download factory above, under its own key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-E8A660A0", "E8A660A0", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-E8A660A0";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotClientFileUploadResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 36C51AE1. Like the rest of this run, no argument reaches the message and no cause
        /// is chained.
        /// </summary>
        [ExceptionDisplay("Client-Execution-36C51AE1", "36C51AE1", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-36C51AE1";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotConfigurationItemExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 67F82746. The attribute's fifth argument and ResourceKey both hold
        /// ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults.
        /// </summary>
        [ExceptionDisplay("Client-Execution-67F82746", "67F82746", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-67F82746";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotSelectionRuleExportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 85D0F64A. The invariant lookup uses this same key, so one entry supplies both the
        /// localized and the invariant text.
        /// </summary>
        [ExceptionDisplay("Client-Execution-85D0F64A", "85D0F64A", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-85D0F64A";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotStorageItemImportJobResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 92D971AD, keyed on
        /// ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults.
        /// </summary>
        [ExceptionDisplay("Client-Execution-92D971AD", "92D971AD", "Client", "Execution", "ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-92D971AD";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButTheyAreNotWorkflowWaterFallResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code D2484636. Its key, ResultsWereRetrievedFromServerButWorkflowWaterFallResults, is
        /// distinct from the TheyAreNot key under 92D971AD, so the two factories read different
        /// resource entries.
        /// </summary>
        [ExceptionDisplay("Client-Execution-D2484636", "D2484636", "Client", "Execution", "ResultsWereRetrievedFromServerButWorkflowWaterFallResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ResultsWereRetrievedFromServerButWorkflowWaterFallResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ResultsWereRetrievedFromServerButWorkflowWaterFallResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-D2484636";
            pelneRexException.ResourceKey = "ResultsWereRetrievedFromServerButWorkflowWaterFallResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ResultsWereRetrievedFromServerButWorkflowWaterFallResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 807651C9, the data-viewer no-results case that follows a successful submission, as
        /// opposed to the submission failure under D926FD4B.
        /// </summary>
        [ExceptionDisplay("Client-Execution-807651C9", "807651C9", "Client", "Execution", "RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-807651C9";
            pelneRexException.ResourceKey = "RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveDataViewerResultsJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 5817B74E, the data-viewer type-mismatch case. Its key and the one under 56DE1705
        /// end in the same words but are separate resource entries with separate codes.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5817B74E", "5817B74E", "Client", "Execution", "RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-5817B74E";
            pelneRexException.ResourceKey = "RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveDataViewerResultsJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 7ED546E0, catalog job completed without results. Compare 7ED5750A for customer-view
        /// submission; the codes must be matched in full.
        /// </summary>
        [ExceptionDisplay("Client-Execution-7ED546E0", "7ED546E0", "Client", "Execution", "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-7ED546E0";
            pelneRexException.ResourceKey = "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveDocumentDatabaseCatalogJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 56DE1705, the catalog type-mismatch case. Fixed text only; the received type is not
        /// recorded.
        /// </summary>
        [ExceptionDisplay("Client-Execution-56DE1705", "56DE1705", "Client", "Execution", "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-56DE1705";
            pelneRexException.ResourceKey = "RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveDocumentDatabaseCatalogJobCompletedButTheJobResultsAreNotTheExpectedTypeOfCustomerViewSearchResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code AC8EBD57, the sample-data no-results case. It pairs with the formatted
        /// FailedToRetrieveSampleDataTable under 18909F14, which can carry a value.
        /// </summary>
        [ExceptionDisplay("Client-Execution-AC8EBD57", "AC8EBD57", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-AC8EBD57";
            pelneRexException.ResourceKey = "RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 9BAEE4B1, the sample-data type-mismatch case, read from its own key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-9BAEE4B1", "9BAEE4B1", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult);
 
            pelneRexException.ExceptionCode = "Client-Execution-9BAEE4B1";
            pelneRexException.ResourceKey = "RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobResultsAreNotTheExpectedTypeOfSampleDataTableResult", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 28ED7F72, the sample-data retrieval failure. With the two factories above it gives
        /// three codes for the completed sample-data job.
        /// </summary>
        [ExceptionDisplay("Client-Execution-28ED7F72", "28ED7F72", "Client", "Execution", "RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved);
 
            pelneRexException.ExceptionCode = "Client-Execution-28ED7F72";
            pelneRexException.ResourceKey = "RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("RetrieveSampleDataJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 6D06699D, the sample-data submission failure. Only the message reaches the
        /// constructor, so no cause is chained.
        /// </summary>
        [ExceptionDisplay("Client-Execution-6D06699D", "6D06699D", "Client", "Execution", "SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-6D06699D";
            pelneRexException.ResourceKey = "SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SampleDataCouldNotBeRetrievedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 4D56C07F. The exception records neither the attribute nor its kind, only the fixed
        /// text under this key.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4D56C07F", "4D56C07F", "Client", "Execution", "SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion);
 
            pelneRexException.ExceptionCode = "Client-Execution-4D56C07F";
            pelneRexException.ResourceKey = "SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SQLExpressionCouldNotBeValidatedAsTheAttributeIsNotARawSQLAttributeAggregateAttributeOrFreeQueryCriterion", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 29A79247, the SQL-expression submission failure. Compare the formatted
        /// FailedToValidateSQL under DFD6CF44, which carries a value.
        /// </summary>
        [ExceptionDisplay("Client-Execution-29A79247", "29A79247", "Client", "Execution", "SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted);
 
            pelneRexException.ExceptionCode = "Client-Execution-29A79247";
            pelneRexException.ResourceKey = "SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SQLExpressionCouldNotBeValidatedAsTheJobCouldNotBeSubmitted", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 42BB3EB3. Start of the three completed-job SQL-expression cases: no results here,
        /// then wrong type and not retrievable.
        /// </summary>
        [ExceptionDisplay("Client-Execution-42BB3EB3", "42BB3EB3", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-42BB3EB3";
            pelneRexException.ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobDoesNotContainAnyResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code A91256D4, the SQL-expression type-mismatch case, keyed on its full identifier in
        /// all three places.
        /// </summary>
        [ExceptionDisplay("Client-Execution-A91256D4", "A91256D4", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults);
 
            pelneRexException.ExceptionCode = "Client-Execution-A91256D4";
            pelneRexException.ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobResultsAreNotTheExpectedTypeOfValidateSQLExpressionAttributeResults", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 4E134850, the SQL-expression retrieval failure, closing the three completed-job
        /// cases.
        /// </summary>
        [ExceptionDisplay("Client-Execution-4E134850", "4E134850", "Client", "Execution", "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved);
 
            pelneRexException.ExceptionCode = "Client-Execution-4E134850";
            pelneRexException.ResourceKey = "SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("SQLExpressionWasValidatedAndJobCompletedButTheJobResultsCouldNotBeRetrieved", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code B123ED5C. Parameterless, so the exception carries no worker or job state, only the
        /// fixed text.
        /// </summary>
        [ExceptionDisplay("Client-Execution-B123ED5C", "B123ED5C", "Client", "Execution", "TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned);
 
            pelneRexException.ExceptionCode = "Client-Execution-B123ED5C";
            pelneRexException.ResourceKey = "TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("TheRefreshWorkerCompletedButNoClientJobSearchResultsOrErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

        /// <summary>
        /// Code 5F619093 closes the factory list. It has the same shape as the other parameterless
        /// factories: resource text, identity overwrite, invariant copy when the culture is not
        /// invariant, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Execution-5F619093", "5F619093", "Client", "Execution", "ThereWereNoStorageItemsExportedToDownload", "ExecutionPelneRexException")]
        public static ExecutionPelneRexException ThereWereNoStorageItemsExportedToDownload()
        {
            var pelneRexException = new ExecutionPelneRexException(PelneRexExceptions.Execution.ThereWereNoStorageItemsExportedToDownload);
 
            // Replaces the 0000000 default so that callers see 5F619093.
            pelneRexException.ExceptionCode = "Client-Execution-5F619093";
            pelneRexException.ResourceKey = "ThereWereNoStorageItemsExportedToDownload";
            pelneRexException.ResourceFileName = "Execution";
            pelneRexException.ResourceGroupName = "Client";
 
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Execution.Culture))
            {
                // Taken only when the resource class's Culture is not judged invariant. Otherwise
                // InvariantMessage stays as the base class left it.
                pelneRexException.InvariantMessage = PelneRexExceptions.Execution.ResourceManager.GetString("ThereWereNoStorageItemsExportedToDownload", System.Globalization.CultureInfo.InvariantCulture);
            }
 
            return pelneRexException.AddMetadata();
        }

#pragma warning restore CS1591
    }
}
