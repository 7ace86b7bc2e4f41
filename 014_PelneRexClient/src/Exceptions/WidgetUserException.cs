/*
 * Builds exceptions for widget failures, each carrying a message, a code string, and the resource
 * file, group and key that name where the message text lives. The three constructors set default
 * values for a free-text message. The static methods override the code and key through object
 * initializers, using a code and key of their own. Each method reads its text from the Widget
 * resource class and formats any arguments into it. When that class's Culture is not the invariant
 * UI culture, it also stores a copy looked up with the invariant culture in InvariantMessage, then
 * returns the result of AddMetadata; the exception is returned, not thrown.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// ExceptionCode, ResourceFileName, ResourceGroupName, ResourceKey and InvariantMessage are not
    /// declared here, so they are inherited through UserException; this class only chooses their
    /// values, one set per failure case.
    /// </summary>
    public class WidgetUserException : UserException
    {
        /// <summary>
        /// Sets the fallback identity used when none of the specific methods applies: the
        /// DynamicMessage key, the Client group, the Widget file and the default code. WithMessage
        /// ends up with exactly these because it calls these constructors and assigns nothing more.
        /// </summary>
        public WidgetUserException()
        {
            // The same four assignments appear in all three constructors, so a change to the
            // defaults has to be made in each one; the specific methods below replace the code and
            // key right after the constructor finishes.
            ResourceFileName = @"Widget";
            ResourceGroupName = @"Client";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }

        /// <summary>
        /// Hands the text to the base constructor unchanged; the key still names DynamicMessage, so
        /// the message is the caller's own text rather than a resource entry.
        /// </summary>
        public WidgetUserException(string message) : base(message)
        {
            ResourceFileName = @"Widget";
            ResourceGroupName = @"Client";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }

        /// <summary>
        /// Passes the caused-by exception to the base as the inner exception; the methods below
        /// that take an exception use this overload, and those without one use the single-argument
        /// overload.
        /// </summary>
        public WidgetUserException(string message, Exception inner) : base(message, inner)
        {
            ResourceFileName = @"Widget";
            ResourceGroupName = @"Client";
            ResourceKey = @"DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }

        /// <summary>
        /// The first attribute argument repeats the code the constructor assigns, and the second is
        /// that code without its group and file prefix. The attribute and the assigned
        /// ExceptionCode are separate literals, so an edit to one does not carry over to the other.
        /// </summary>
        [ExceptionDisplay("Client-Widget-0000000", "0000000", "Client", "Widget", "WithMessage", "WidgetUserException")]
        public static WidgetUserException WithMessage(string message)
        {
            // The message is used as given, with no resource lookup and no string.Format, so
            // braces in it stay literal and no InvariantMessage is computed.
            return new WidgetUserException(message).AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Carries no ExceptionDisplay attribute of its own; the default code appears only on the
        /// one-argument overload above.
        /// </summary>
        public static WidgetUserException WithMessage(string message, global::System.Exception exception)
        {
            // Same default code and key as the overload above, but the cause is kept as the inner
            // exception, so callers who have one should use this form.
            return new WidgetUserException(message, exception).AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Shows the shape every later method follows. It builds the exception with the resource
        /// text as message, overrides the code and key in the initializer, and fills
        /// InvariantMessage when the culture check allows. It then passes the instance through
        /// AddMetadata. This one takes only the cause, so the resource text goes in without
        /// string.Format.
        /// </summary>
        [ExceptionDisplay("Client-Widget-4561B81D", "4561B81D", "Client", "Widget", "AnErrorOccurredWhileRetrievingCountResults", "WidgetUserException")]
        public static WidgetUserException AnErrorOccurredWhileRetrievingCountResults(global::System.Exception exception)
        {
            // The object initializer runs after the constructor, so ExceptionCode and ResourceKey
            // here replace the defaults, while ResourceFileName and ResourceGroupName receive the
            // values the constructor already wrote. nameof yields only the last identifier, here
            // AnErrorOccurredWhileRetrievingCountResults, and it fails to compile if
            // ExceptionCodes.Widget lacks that member.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.AnErrorOccurredWhileRetrievingCountResults,
                exception
            )
            {
                ExceptionCode = "Client-Widget-4561B81D",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.AnErrorOccurredWhileRetrievingCountResults),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // IsInvariantUICulture is called on Widget.Culture each time the method runs. When it
            // returns true, the block is skipped and InvariantMessage is not assigned here,
            // keeping whatever the base class gives it.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // GetString uses the invariant key here with the invariant culture. ResourceManager
                // then resolves against the neutral resources, not against Widget.Culture or
                // CurrentUICulture.
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("AnErrorOccurredWhileRetrievingCountResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after the code, key and invariant text are in place. Its
            // generic argument is this class, which lets the result be returned as the declared
            // WidgetUserException.
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Takes the cause first and one format argument second, the reverse of WithMessage, which
        /// takes the message before the exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E5FB41A7", "E5FB41A7", "Client", "Widget", "ConfigurationNotFound", "WidgetUserException")]
        public static WidgetUserException ConfigurationNotFound(global::System.Exception exception, object arg0)
        {
            // string.Format fills {0} with arg0, and a null arg0 is written as an empty string. A
            // template using {1} or higher throws FormatException because only one argument is
            // supplied. With a template such as "Missing {0}" and arg0 = 42, the message would
            // read "Missing 42".
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ConfigurationNotFound, arg0),
                exception
            )
            {
                ExceptionCode = "Client-Widget-E5FB41A7",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.ConfigurationNotFound),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // Same culture check as above; when it passes, the invariant template is formatted
            // with the same arg0, so both texts describe the same value.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // GetString returns null when the neutral resources have no entry under this key,
                // and string.Format then throws ArgumentNullException. A missing invariant entry
                // therefore fails while this exception is being built, not later.
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("ConfigurationNotFound", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // The cause passed in stays attached as the inner exception regardless of which branch
            // of the culture check ran.
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Takes no cause and no arguments: the message is the resource text alone, and no inner
        /// exception is passed to the base.
        /// </summary>
        [ExceptionDisplay("Client-Widget-BA5F9866", "BA5F9866", "Client", "Widget", "CredentialsToAccessAccuweatherHaveNotBeenConfigured", "WidgetUserException")]
        public static WidgetUserException CredentialsToAccessAccuweatherHaveNotBeenConfigured()
        {
            // The single-argument constructor is chosen because there is nothing to wrap; the
            // initializer still overrides the default code and key.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.CredentialsToAccessAccuweatherHaveNotBeenConfigured
            )
            {
                ExceptionCode = "Client-Widget-BA5F9866",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.CredentialsToAccessAccuweatherHaveNotBeenConfigured),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // Even without arguments the invariant copy is a separate lookup, so the resource set
            // must contain this key in its neutral resources as well as in any culture-specific
            // ones.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("CredentialsToAccessAccuweatherHaveNotBeenConfigured", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every method here, the instance is returned unthrown, so its StackTrace stays
            // null until a caller throws it.
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Keeps the failure passed in as the inner exception, so its type, message and stack trace
        /// remain reachable while the resource text becomes this exception's message.
        /// </summary>
        [ExceptionDisplay("Client-Widget-3FD84781", "3FD84781", "Client", "Widget", "FailedToAddANewTask", "WidgetUserException")]
        public static WidgetUserException FailedToAddANewTask(global::System.Exception exception)
        {
            // The GetString key further down is a plain string literal, not nameof. Renaming the
            // resource property therefore leaves that lookup unchanged, and the literal must be
            // updated by hand to keep matching.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToAddANewTask,
                exception
            )
            {
                ExceptionCode = "Client-Widget-3FD84781",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToAddANewTask),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToAddANewTask", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Cause-only, like FailedToAddANewTask; only the code literal, the nameof target and the
        /// GetString key differ, and all three use the identifier FailedToChooseANewItem.
        /// </summary>
        [ExceptionDisplay("Client-Widget-4B2E6DB1", "4B2E6DB1", "Client", "Widget", "FailedToChooseANewItem", "WidgetUserException")]
        public static WidgetUserException FailedToChooseANewItem(global::System.Exception exception)
        {
            // The message is the resource property read directly, with no arguments, so it cannot
            // mention which item was being chosen.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToChooseANewItem,
                exception
            )
            {
                ExceptionCode = "Client-Widget-4B2E6DB1",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToChooseANewItem),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToChooseANewItem", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Another cause-only case. The name, the attribute's fifth argument, the nameof target and
        /// the GetString key must all stay equal to
        /// FailedToCopyCurrentInsightResultsToClipboardAsImage.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7F4B5D10", "7F4B5D10", "Client", "Widget", "FailedToCopyCurrentInsightResultsToClipboardAsImage", "WidgetUserException")]
        public static WidgetUserException FailedToCopyCurrentInsightResultsToClipboardAsImage(global::System.Exception exception)
        {
            // The cause is the only place where details of the failed operation are kept; the
            // message itself is fixed resource text.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToCopyCurrentInsightResultsToClipboardAsImage,
                exception
            )
            {
                ExceptionCode = "Client-Widget-7F4B5D10",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToCopyCurrentInsightResultsToClipboardAsImage),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToCopyCurrentInsightResultsToClipboardAsImage", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Takes two format arguments and no cause.
        /// FailedToPerformAutoCompleteSearchInWeatherWidget further down is a separate entry: its
        /// name lacks one word, it takes the cause plus one argument, and it has its own code and
        /// resource key.
        /// </summary>
        [ExceptionDisplay("Client-Widget-511A0E79", "511A0E79", "Client", "Widget", "FailedToPerformAnAutoCompleteSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformAnAutoCompleteSearchInWeatherWidget(object arg0, object arg1)
        {
            // Only the message constructor is used, so there is no inner exception. With a
            // template holding {0} and {1}, arg0 = "Paris" and arg1 = 503 are inserted in that
            // order. Arguments beyond the placeholders the template uses are ignored by
            // string.Format.
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformAnAutoCompleteSearchInWeatherWidget, arg0, arg1)
            )
            {
                ExceptionCode = "Client-Widget-511A0E79",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformAnAutoCompleteSearchInWeatherWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // Both texts receive the same two arguments in the same order. The invariant
                // template must use placeholders no higher than {1}, or this call throws
                // FormatException.
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformAnAutoCompleteSearchInWeatherWidget", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// The counterpart of the two-argument method above: cause first, then a single value for
        /// {0}.
        /// </summary>
        [ExceptionDisplay("Client-Widget-89F6C988", "89F6C988", "Client", "Widget", "FailedToPerformAutoCompleteSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformAutoCompleteSearchInWeatherWidget(global::System.Exception exception, object arg0)
        {
            // Uses the two-argument constructor, so the cause becomes the inner exception, while
            // arg0 only affects the formatted text.
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformAutoCompleteSearchInWeatherWidget, arg0),
                exception
            )
            {
                ExceptionCode = "Client-Widget-89F6C988",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformAutoCompleteSearchInWeatherWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformAutoCompleteSearchInWeatherWidget", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Its code suffix has seven characters, as do the default code and the codes of
        /// ThisActionCannotBeExecutedAsItNoLongerExists and
        /// YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes. The other codes here have eight,
        /// so code that parses these strings cannot assume a fixed width.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1E7EA80", "1E7EA80", "Client", "Widget", "FailedToPerformLocationSearch", "WidgetUserException")]
        public static WidgetUserException FailedToPerformLocationSearch(global::System.Exception exception)
        {
            // Cause-only; the resource text is used as is, and the seven-character code below must
            // match the attribute's first argument character for character.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformLocationSearch,
                exception
            )
            {
                ExceptionCode = "Client-Widget-1E7EA80",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformLocationSearch),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformLocationSearch", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// The identifier, spelled as it is, appears in the method name, the attribute, the nameof
        /// target and the GetString key. All four must match the resource entry exactly, so any
        /// spelling change has to be made everywhere at once.
        /// </summary>
        [ExceptionDisplay("Client-Widget-CAE96B7B", "CAE96B7B", "Client", "Widget", "FailedToPerformPtheLocationSearchDueToNetworkIssue", "WidgetUserException")]
        public static WidgetUserException FailedToPerformPtheLocationSearchDueToNetworkIssue(global::System.Exception exception)
        {
            // The cause is passed through as the inner exception so callers can inspect the
            // underlying failure.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformPtheLocationSearchDueToNetworkIssue,
                exception
            )
            {
                ExceptionCode = "Client-Widget-CAE96B7B",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformPtheLocationSearchDueToNetworkIssue),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformPtheLocationSearchDueToNetworkIssue", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Cause only, so no formatting step runs on either the message or the invariant text, and
        /// braces in the resource strings are kept literally.
        /// </summary>
        [ExceptionDisplay("Client-Widget-845028CD", "845028CD", "Client", "Widget", "FailedToPerformStockSymbolSearch", "WidgetUserException")]
        public static WidgetUserException FailedToPerformStockSymbolSearch(global::System.Exception exception)
        {
            // Same construction as the other cause-only methods; the code literal 845028CD appears
            // both here and in the attribute.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformStockSymbolSearch,
                exception
            )
            {
                ExceptionCode = "Client-Widget-845028CD",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformStockSymbolSearch),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformStockSymbolSearch", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Two format arguments and no cause, the same shape as the autocomplete method with two
        /// arguments above.
        /// </summary>
        [ExceptionDisplay("Client-Widget-6C110E69", "6C110E69", "Client", "Widget", "FailedToPerformWeatherLocationSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformWeatherLocationSearchInWeatherWidget(object arg0, object arg1)
        {
            // Because no exception is passed, details of the failure reach this instance only
            // through arg0 and arg1, each rendered as text by string.Format.
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToPerformWeatherLocationSearchInWeatherWidget, arg0, arg1)
            )
            {
                ExceptionCode = "Client-Widget-6C110E69",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToPerformWeatherLocationSearchInWeatherWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToPerformWeatherLocationSearchInWeatherWidget", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Begins a run of refresh-failure methods that differ only in identifier and code; each
        /// keeps the cause as the inner exception and uses its resource text unformatted.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1111180C", "1111180C", "Client", "Widget", "FailedToRefreshAudienceOverviewWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshAudienceOverviewWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshAudienceOverviewWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-1111180C",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshAudienceOverviewWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // Widget.Culture is read again on every call, so if it changes between calls, later
            // instances can differ in whether InvariantMessage is assigned here.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshAudienceOverviewWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Refresh failure for the count results widget; a different code from
        /// AnErrorOccurredWhileRetrievingCountResults near the top, so pick by which message and
        /// code should be reported.
        /// </summary>
        [ExceptionDisplay("Client-Widget-9B80257A", "9B80257A", "Client", "Widget", "FailedToRefreshCountResultsWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshCountResultsWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshCountResultsWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-9B80257A",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshCountResultsWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshCountResultsWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Refresh failure for the news reader widget; cause only, same construction as its
        /// neighbours.
        /// </summary>
        [ExceptionDisplay("Client-Widget-76BA9C53", "76BA9C53", "Client", "Widget", "FailedToRefreshNewsReaderWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshNewsReaderWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshNewsReaderWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-76BA9C53",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshNewsReaderWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshNewsReaderWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // The resource key and code assigned above stay with the instance, so a handler can
            // tell this case apart from the other refresh failures by ExceptionCode alone.
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Refresh failure for the pulses widget; cause only.
        /// </summary>
        [ExceptionDisplay("Client-Widget-98902535", "98902535", "Client", "Widget", "FailedToRefreshPulsesWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshPulsesWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshPulsesWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-98902535",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshPulsesWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshPulsesWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Stock price refresh failure; only its code and identifier set it apart from the widget
        /// refresh methods around it.
        /// </summary>
        [ExceptionDisplay("Client-Widget-D3B2B6AF", "D3B2B6AF", "Client", "Widget", "FailedToRefreshStockMarketPrices", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshStockMarketPrices(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshStockMarketPrices,
                exception
            )
            {
                ExceptionCode = "Client-Widget-D3B2B6AF",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshStockMarketPrices),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshStockMarketPrices", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Refresh failure for the web browser widget; cause only.
        /// </summary>
        [ExceptionDisplay("Client-Widget-66999382", "66999382", "Client", "Widget", "FailedToRefreshTheWebBrowserWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshTheWebBrowserWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshTheWebBrowserWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-66999382",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshTheWebBrowserWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshTheWebBrowserWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Last of the refresh-failure group; it takes only the cause and uses its resource text
        /// unformatted.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7A67B9B5", "7A67B9B5", "Client", "Widget", "FailedToRefreshWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshWeatherWidget(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRefreshWeatherWidget,
                exception
            )
            {
                ExceptionCode = "Client-Widget-7A67B9B5",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRefreshWeatherWidget),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the literal key FailedToRefreshWeatherWidget, which
                // must match the resource property read in the constructor call above.
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshWeatherWidget", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Takes neither cause nor arguments, so the message and code alone identify the failure,
        /// and nothing about the symbol involved is recorded.
        /// </summary>
        [ExceptionDisplay("Client-Widget-448ED8C4", "448ED8C4", "Client", "Widget", "FailedToRemoveStockSymbol", "WidgetUserException")]
        public static WidgetUserException FailedToRemoveStockSymbol()
        {
            // The single-argument constructor leaves the exception without an inner exception.
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRemoveStockSymbol
            )
            {
                ExceptionCode = "Client-Widget-448ED8C4",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRemoveStockSymbol),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRemoveStockSymbol", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Separate from FailedToRetrieveWeatherWidget5DayForecast just below. This one has The in
        /// its name, takes two format arguments and no cause, while the other takes the cause and
        /// one argument.
        /// </summary>
        [ExceptionDisplay("Client-Widget-8E6B3A09", "8E6B3A09", "Client", "Widget", "FailedToRetrieveTheWeatherWidget5DayForecast", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveTheWeatherWidget5DayForecast(object arg0, object arg1)
        {
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRetrieveTheWeatherWidget5DayForecast, arg0, arg1)
            )
            {
                ExceptionCode = "Client-Widget-8E6B3A09",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRetrieveTheWeatherWidget5DayForecast),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveTheWeatherWidget5DayForecast", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Cause plus one argument; arg0 fills {0} in both the current and the invariant templates.
        /// </summary>
        [ExceptionDisplay("Client-Widget-29BC5694", "29BC5694", "Client", "Widget", "FailedToRetrieveWeatherWidget5DayForecast", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveWeatherWidget5DayForecast(global::System.Exception exception, object arg0)
        {
            // A template that uses {1} here would throw FormatException, since only arg0 is
            // supplied to string.Format.
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRetrieveWeatherWidget5DayForecast, arg0),
                exception
            )
            {
                ExceptionCode = "Client-Widget-29BC5694",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRetrieveWeatherWidget5DayForecast),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveWeatherWidget5DayForecast", global::System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Two arguments, no cause. string.Format is called without a format provider, so numbers
        /// use the current culture in both texts. For example, arg0 = 51.5 would print as 51,5
        /// under a culture that uses a decimal comma, even in InvariantMessage.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E15B67DD", "E15B67DD", "Client", "Widget", "FailedToRetrieveWeatherWidgetLocationDetails", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveWeatherWidgetLocationDetails(object arg0, object arg1)
        {
            // No exception is wrapped, so the two arguments are the only context this instance
            // carries.
            var __ex = new WidgetUserException(
                string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToRetrieveWeatherWidgetLocationDetails, arg0, arg1)
            )
            {
                ExceptionCode = "Client-Widget-E15B67DD",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToRetrieveWeatherWidgetLocationDetails),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = string.Format(global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveWeatherWidgetLocationDetails", global::System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Stock symbol selection failure; the cause becomes the inner exception and the text is
        /// unformatted.
        /// </summary>
        [ExceptionDisplay("Client-Widget-6B98C8FC", "6B98C8FC", "Client", "Widget", "FailedToSelectStockSymbol", "WidgetUserException")]
        public static WidgetUserException FailedToSelectStockSymbol(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToSelectStockSymbol,
                exception
            )
            {
                ExceptionCode = "Client-Widget-6B98C8FC",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToSelectStockSymbol),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // Same culture check as elsewhere; when it passes, the invariant copy is the neutral
            // resource entry for FailedToSelectStockSymbol.
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToSelectStockSymbol", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// A long identifier, handled like every other: the same string is the attribute's fifth
        /// argument, the nameof target and the GetString key.
        /// </summary>
        [ExceptionDisplay("Client-Widget-350731EB", "350731EB", "Client", "Widget", "FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights", "WidgetUserException")]
        public static WidgetUserException FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights,
                exception
            )
            {
                ExceptionCode = "Client-Widget-350731EB",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Cause-only; its code and key are the only things that separate it from the audience
        /// chart failures below.
        /// </summary>
        [ExceptionDisplay("Client-Widget-48E08518", "48E08518", "Client", "Widget", "FailedToStartRefreshOfAudienceResults", "WidgetUserException")]
        public static WidgetUserException FailedToStartRefreshOfAudienceResults(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToStartRefreshOfAudienceResults,
                exception
            )
            {
                ExceptionCode = "Client-Widget-48E08518",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToStartRefreshOfAudienceResults),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToStartRefreshOfAudienceResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Chart update failure; the cause is kept as the inner exception and the message is the
        /// plain resource text.
        /// </summary>
        [ExceptionDisplay("Client-Widget-ED8EAF8A", "ED8EAF8A", "Client", "Widget", "FailedToUpdateChartUsingLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateChartUsingLatestResults(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToUpdateChartUsingLatestResults,
                exception
            )
            {
                ExceptionCode = "Client-Widget-ED8EAF8A",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToUpdateChartUsingLatestResults),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateChartUsingLatestResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// The attribute's method-name argument is a plain string, so renaming this method leaves
        /// it unchanged; nameof keeps only ResourceKey tied to a real member.
        /// </summary>
        [ExceptionDisplay("Client-Widget-C6114FC3", "C6114FC3", "Client", "Widget", "FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction,
                exception
            )
            {
                ExceptionCode = "Client-Widget-C6114FC3",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// The audience overview and audience results chart failures have different codes, and the
        /// caller picks between them by which chart failed.
        /// </summary>
        [ExceptionDisplay("Client-Widget-FE0D87D5", "FE0D87D5", "Client", "Widget", "FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults,
                exception
            )
            {
                ExceptionCode = "Client-Widget-FE0D87D5",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Audience results chart failure; the same cause-only construction as the overview version
        /// above.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E2E19B28", "E2E19B28", "Client", "Widget", "FailedToUpdateTheAudienceResultsChartUsingTheLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateTheAudienceResultsChartUsingTheLatestResults(global::System.Exception exception)
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.FailedToUpdateTheAudienceResultsChartUsingTheLatestResults,
                exception
            )
            {
                ExceptionCode = "Client-Widget-E2E19B28",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.FailedToUpdateTheAudienceResultsChartUsingTheLatestResults),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAudienceResultsChartUsingTheLatestResults", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Starts the argument-free methods at the end of the class: each builds its message from
        /// resource text alone, with no cause and nothing to format.
        /// </summary>
        [ExceptionDisplay("Client-Widget-49E959B5", "49E959B5", "Client", "Widget", "NoFileHasBeenAssignedToThisTask", "WidgetUserException")]
        public static WidgetUserException NoFileHasBeenAssignedToThisTask()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.NoFileHasBeenAssignedToThisTask
            )
            {
                ExceptionCode = "Client-Widget-49E959B5",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.NoFileHasBeenAssignedToThisTask),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("NoFileHasBeenAssignedToThisTask", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// No cause and no arguments; the fixed resource text is the whole message.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7D02B890", "7D02B890", "Client", "Widget", "NoResultsWereRetrievedDuringRefresh", "WidgetUserException")]
        public static WidgetUserException NoResultsWereRetrievedDuringRefresh()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.NoResultsWereRetrievedDuringRefresh
            )
            {
                ExceptionCode = "Client-Widget-7D02B890",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.NoResultsWereRetrievedDuringRefresh),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("NoResultsWereRetrievedDuringRefresh", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Argument-free, so the message cannot name the selected article; callers that need that
        /// detail have to record it elsewhere.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1D554F4F", "1D554F4F", "Client", "Widget", "SelectedArticleDoesntHaveLinkToNavigateTo", "WidgetUserException")]
        public static WidgetUserException SelectedArticleDoesntHaveLinkToNavigateTo()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.SelectedArticleDoesntHaveLinkToNavigateTo
            )
            {
                ExceptionCode = "Client-Widget-1D554F4F",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.SelectedArticleDoesntHaveLinkToNavigateTo),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("SelectedArticleDoesntHaveLinkToNavigateTo", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Another seven-character code; the attribute's first argument and the assigned
        /// ExceptionCode must carry the same literal.
        /// </summary>
        [ExceptionDisplay("Client-Widget-668E044", "668E044", "Client", "Widget", "ThisActionCannotBeExecutedAsItNoLongerExists", "WidgetUserException")]
        public static WidgetUserException ThisActionCannotBeExecutedAsItNoLongerExists()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ThisActionCannotBeExecutedAsItNoLongerExists
            )
            {
                ExceptionCode = "Client-Widget-668E044",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.ThisActionCannotBeExecutedAsItNoLongerExists),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("ThisActionCannotBeExecutedAsItNoLongerExists", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// A permission refusal for adding a task; like the two after it, it takes no input, so the
        /// message cannot say which task was involved.
        /// </summary>
        [ExceptionDisplay("Client-Widget-51F62C4A", "51F62C4A", "Client", "Widget", "YouDoNotHaveAnyPermissionsToAddNewTask", "WidgetUserException")]
        public static WidgetUserException YouDoNotHaveAnyPermissionsToAddNewTask()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.YouDoNotHaveAnyPermissionsToAddNewTask
            )
            {
                ExceptionCode = "Client-Widget-51F62C4A",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.YouDoNotHaveAnyPermissionsToAddNewTask),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("YouDoNotHaveAnyPermissionsToAddNewTask", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Permission refusal covering the available file types; another argument-free case with a
        /// seven-character code.
        /// </summary>
        [ExceptionDisplay("Client-Widget-5383810", "5383810", "Client", "Widget", "YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes", "WidgetUserException")]
        public static WidgetUserException YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes
            )
            {
                ExceptionCode = "Client-Widget-5383810",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            return __ex.AddMetadata<WidgetUserException>();
        }

        /// <summary>
        /// Permission refusal for running a task; argument-free, with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-F9397D65", "F9397D65", "Client", "Widget", "YouDoNotHavePermissionToExecuteTask", "WidgetUserException")]
        public static WidgetUserException YouDoNotHavePermissionToExecuteTask()
        {
            var __ex = new WidgetUserException(
                global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.YouDoNotHavePermissionToExecuteTask
            )
            {
                ExceptionCode = "Client-Widget-F9397D65",
                ResourceKey = nameof(global::PelneRex.Client.Exceptions.ExceptionCodes.Widget.YouDoNotHavePermissionToExecuteTask),
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                __ex.InvariantMessage = global::PelneRex.Client.Exceptions.Globalization.UserExceptions.Widget.ResourceManager.GetString("YouDoNotHavePermissionToExecuteTask", global::System.Globalization.CultureInfo.InvariantCulture);
            }
            // A new entry added after this one needs its own attribute, code literal, nameof
            // target and GetString key, all using the same identifier, and a code not used
            // elsewhere in the class, since every code here is distinct.
            return __ex.AddMetadata<WidgetUserException>();
        }
    }
}
