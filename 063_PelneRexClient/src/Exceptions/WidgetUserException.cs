/*
 * Turns widget failures into WidgetUserException instances that carry an error code plus the
 * group, file and key that locate their resource text. Each keyed factory first reads its text
 * from UserExceptions.Widget, runs it through string.Format when it takes arguments, and hands it
 * with any caught exception to a constructor. The constructor seeds generic defaults, and the
 * object initializer then replaces them with the factory's own code and key. Only after that is
 * the invariant-culture copy looked up and AddMetadata applied to produce the returned value. The
 * two WithMessage factories skip the resource lookup and keep the generic defaults; apart from the
 * static resource class and its Culture, calls share no state.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Factory for the user-facing widget errors. Each factory method gives its error a fixed
    /// ExceptionCode and ResourceKey under the "Client" group and the "Widget" resource file. It
    /// builds the message from the localized resource. When the resource culture is not the
    /// invariant UI culture, it also stores the invariant-culture text in InvariantMessage.
    /// </summary>
    public class WidgetUserException : UserException
    {
        /// <summary>
        /// All three constructors assign the same four defaults. An instance built directly,
        /// without a factory, therefore reports the generic code ending in 0000000 and the
        /// DynamicMessage key in the Widget file of the Client group.
        /// </summary>
        public WidgetUserException()
            : base()
        {
            // This body runs after the base constructor returns, so these assignments replace
            // anything UserException may have put into these four properties.
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }

        /// <summary>
        /// The factories that have no caught exception call this constructor. The text passed in
        /// has already been read from the resources and, where the factory takes arguments,
        /// formatted.
        /// </summary>
        public WidgetUserException(string message) : base(message)
        {
            // These are the same defaults as in the parameterless constructor. A factory's object
            // initializer runs after this body, so its values win over all four.
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }

        /// <summary>
        /// The factories that receive a caught exception call this constructor, and it passes that
        /// exception to the base constructor together with the message.
        /// </summary>
        public WidgetUserException(string message, Exception inner) : base(message, inner)
        {
            // The four literals are repeated in all three constructors, so they have to be changed
            // together. Otherwise an instance's default code and key would depend on which
            // constructor built it.
            ResourceFileName = "Widget";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Widget-0000000";
        }
        /// <summary>
        /// Wraps caller-supplied text as it is, with no resource lookup, no string.Format and no
        /// InvariantMessage, so the generic code and the DynamicMessage key from the constructor
        /// remain. The attribute arguments mirror those defaults: the full code, its suffix, the
        /// group, the file, the method name and the class name.
        /// </summary>
        [ExceptionDisplay("Client-Widget-0000000", "0000000", "Client", "Widget", "WithMessage", "WidgetUserException")]
        public static WidgetUserException WithMessage(string message)
        {
            // The caller receives whatever AddMetadata returns for the new instance, not the
            // constructed object directly.
            return new WidgetUserException(message).AddMetadata();
        }

        /// <summary>
        /// Behaves like the one-argument WithMessage, except that the given exception reaches the
        /// base constructor as the inner exception. Braces in the message are kept literally
        /// because nothing formats it.
        /// </summary>
        public static WidgetUserException WithMessage(string message, Exception exception)
        {
            return new WidgetUserException(message, exception).AddMetadata();
        }
        /// <summary>
        /// The ExceptionDisplay arguments repeat values that the body assigns: the code, the suffix
        /// after Client-Widget-, the group, the file, the resource key and the class name. Editing
        /// one place without the other leaves the attribute describing a different error than the
        /// instance carries.
        /// </summary>
        [ExceptionDisplay("Client-Widget-4561B81D", "4561B81D", "Client", "Widget", "AnErrorOccurredWhileRetrievingCountResults", "WidgetUserException")]
        public static WidgetUserException AnErrorOccurredWhileRetrievingCountResults(Exception exception)
        {
            // The typed property on UserExceptions.Widget supplies the text for the resource
            // class's current culture, and it becomes Message through the constructor. The text is
            // not formatted, so any braces in it appear literally.
            string message = UserExceptions.Widget.AnErrorOccurredWhileRetrievingCountResults;
            // The object initializer runs after the constructor, so it swaps the DynamicMessage
            // key and the generic code for this error's own values. The file and group are
            // assigned again with the same values as the defaults.
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-4561B81D",
                ResourceKey = "AnErrorOccurredWhileRetrievingCountResults",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            // The invariant copy is fetched only when IsInvariantUICulture reports false for the
            // resource culture. Otherwise this code never assigns InvariantMessage.
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // GetString is keyed by the same literal that is used for ResourceKey. If that
                // lookup yields null, InvariantMessage simply receives null here, because no
                // formatting follows.
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("AnErrorOccurredWhileRetrievingCountResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after InvariantMessage has been settled, so it sees the
            // final code, key and both texts on the instance.
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This is a formatted variant: the resource text is a composite format string filled from
        /// arg0. The same arg0 fills the invariant copy, so both texts name the same value.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E5FB41A7", "E5FB41A7", "Client", "Widget", "ConfigurationNotFound", "WidgetUserException")]
        public static WidgetUserException ConfigurationNotFound(Exception exception, object arg0)
        {
            // string.Format renders a null arg0 as an empty string. If the resource text used a
            // placeholder above {0}, the call would throw FormatException, because only one
            // argument is supplied.
            string message = string.Format(UserExceptions.Widget.ConfigurationNotFound, arg0);
            // The caught exception becomes the inner exception, which keeps the original failure
            // reachable from the wrapper.
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-E5FB41A7",
                ResourceKey = "ConfigurationNotFound",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // The format string comes from the invariant resources, but arg0 is still
                // formatted with the current culture because no provider is given. For example, a
                // double 2.5 under a culture that uses a comma as decimal separator appears as 2,5
                // in both texts. If GetString yields null here, string.Format throws
                // ArgumentNullException.
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("ConfigurationNotFound", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Takes no parameters, so the text is fixed and the single-argument constructor is used.
        /// This factory supplies no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-BA5F9866", "BA5F9866", "Client", "Widget", "CredentialsToAccessAccuweatherHaveNotBeenConfigured", "WidgetUserException")]
        public static WidgetUserException CredentialsToAccessAccuweatherHaveNotBeenConfigured()
        {
            string message = UserExceptions.Widget.CredentialsToAccessAccuweatherHaveNotBeenConfigured;
            // The initializer again overwrites the constructor defaults. Without it, this instance
            // would report the generic code and the DynamicMessage key instead of its own.
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-BA5F9866",
                ResourceKey = "CredentialsToAccessAccuweatherHaveNotBeenConfigured",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("CredentialsToAccessAccuweatherHaveNotBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Takes only the caught exception. The resource text takes no arguments, so the property
        /// value is used directly and not passed through string.Format.
        /// </summary>
        [ExceptionDisplay("Client-Widget-3FD84781", "3FD84781", "Client", "Widget", "FailedToAddANewTask", "WidgetUserException")]
        public static WidgetUserException FailedToAddANewTask(Exception exception)
        {
            // The text is read once into message before the instance exists, so Message keeps this
            // culture's text even if the resource Culture changes before the invariant check
            // below.
            string message = UserExceptions.Widget.FailedToAddANewTask;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-3FD84781",
                ResourceKey = "FailedToAddANewTask",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToAddANewTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Has the same shape as FailedToAddANewTask. Only the code, the key and the property
        /// differ, and those three, together with the GetString literal, must name the same
        /// resource entry.
        /// </summary>
        [ExceptionDisplay("Client-Widget-4B2E6DB1", "4B2E6DB1", "Client", "Widget", "FailedToChooseANewItem", "WidgetUserException")]
        public static WidgetUserException FailedToChooseANewItem(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToChooseANewItem;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-4B2E6DB1",
                ResourceKey = "FailedToChooseANewItem",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToChooseANewItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// The long key is spelled identically in the method name, the property, the GetString
        /// literal, ResourceKey and the attribute's fifth argument. That shared spelling is what
        /// ties this exception to its text.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7F4B5D10", "7F4B5D10", "Client", "Widget", "FailedToCopyCurrentInsightResultsToClipboardAsImage", "WidgetUserException")]
        public static WidgetUserException FailedToCopyCurrentInsightResultsToClipboardAsImage(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToCopyCurrentInsightResultsToClipboardAsImage;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-7F4B5D10",
                ResourceKey = "FailedToCopyCurrentInsightResultsToClipboardAsImage",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToCopyCurrentInsightResultsToClipboardAsImage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This two-argument variant has no inner exception. Its sibling
        /// FailedToPerformAutoCompleteSearchInWeatherWidget differs by one word, takes an exception
        /// and a single argument, and has its own code and resource entry, so callers pick one by
        /// signature.
        /// </summary>
        [ExceptionDisplay("Client-Widget-511A0E79", "511A0E79", "Client", "Widget", "FailedToPerformAnAutoCompleteSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformAnAutoCompleteSearchInWeatherWidget(object arg0, object arg1)
        {
            // arg0 fills {0} and arg1 fills {1}. With a format such as "x {0} y {1}", arg0 = 3 and
            // arg1 = "a", the result is "x 3 y a". An argument that the format never references is
            // ignored.
            string message = string.Format(UserExceptions.Widget.FailedToPerformAnAutoCompleteSearchInWeatherWidget, arg0, arg1);
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-511A0E79",
                ResourceKey = "FailedToPerformAnAutoCompleteSearchInWeatherWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // Both arguments are passed again in the same order, so the invariant text carries
                // the same inserted values as Message.
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToPerformAnAutoCompleteSearchInWeatherWidget", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Compared with the method above, the caught exception becomes the inner exception, and
        /// only {0} is available to the resource text.
        /// </summary>
        [ExceptionDisplay("Client-Widget-89F6C988", "89F6C988", "Client", "Widget", "FailedToPerformAutoCompleteSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformAutoCompleteSearchInWeatherWidget(Exception exception, object arg0)
        {
            // Only arg0 is supplied, so a resource text that referenced {1} would make
            // string.Format throw FormatException here.
            string message = string.Format(UserExceptions.Widget.FailedToPerformAutoCompleteSearchInWeatherWidget, arg0);
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-89F6C988",
                ResourceKey = "FailedToPerformAutoCompleteSearchInWeatherWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToPerformAutoCompleteSearchInWeatherWidget", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This code's suffix has seven characters, while most in this class have eight. It is used
        /// exactly as written in both the attribute and ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1E7EA80", "1E7EA80", "Client", "Widget", "FailedToPerformLocationSearch", "WidgetUserException")]
        public static WidgetUserException FailedToPerformLocationSearch(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToPerformLocationSearch;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-1E7EA80",
                ResourceKey = "FailedToPerformLocationSearch",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToPerformLocationSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// The key is used verbatim in the method name, the property, ResourceKey and the GetString
        /// literal. All four must stay identical for the invariant lookup to find the same entry as
        /// the localized one.
        /// </summary>
        [ExceptionDisplay("Client-Widget-CAE96B7B", "CAE96B7B", "Client", "Widget", "FailedToPerformPtheLocationSearchDueToNetworkIssue", "WidgetUserException")]
        public static WidgetUserException FailedToPerformPtheLocationSearchDueToNetworkIssue(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToPerformPtheLocationSearchDueToNetworkIssue;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-CAE96B7B",
                ResourceKey = "FailedToPerformPtheLocationSearchDueToNetworkIssue",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToPerformPtheLocationSearchDueToNetworkIssue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Follows the exception-only pattern. The inner exception keeps the stack of the failed
        /// search, while Message holds only the fixed resource text.
        /// </summary>
        [ExceptionDisplay("Client-Widget-845028CD", "845028CD", "Client", "Widget", "FailedToPerformStockSymbolSearch", "WidgetUserException")]
        public static WidgetUserException FailedToPerformStockSymbolSearch(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToPerformStockSymbolSearch;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-845028CD",
                ResourceKey = "FailedToPerformStockSymbolSearch",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToPerformStockSymbolSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Takes two values but no exception, so a caller holding a caught exception has no
        /// parameter to pass it through. The instance gets no inner exception from this code.
        /// </summary>
        [ExceptionDisplay("Client-Widget-6C110E69", "6C110E69", "Client", "Widget", "FailedToPerformWeatherLocationSearchInWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToPerformWeatherLocationSearchInWeatherWidget(object arg0, object arg1)
        {
            string message = string.Format(UserExceptions.Widget.FailedToPerformWeatherLocationSearchInWeatherWidget, arg0, arg1);
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-6C110E69",
                ResourceKey = "FailedToPerformWeatherLocationSearchInWeatherWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                // As in the other two-argument factories, the invariant format receives arg0 and
                // arg1 in the same order as the localized one.
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToPerformWeatherLocationSearchInWeatherWidget", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// The factories from here to FailedToRefreshWeatherWidget share one shape: an exception
        /// comes in, and fixed text goes out, with a distinct code and key for each widget.
        /// </summary>
        [ExceptionDisplay("Client-Widget-1111180C", "1111180C", "Client", "Widget", "FailedToRefreshAudienceOverviewWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshAudienceOverviewWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshAudienceOverviewWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-1111180C",
                ResourceKey = "FailedToRefreshAudienceOverviewWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshAudienceOverviewWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This error is separate from AnErrorOccurredWhileRetrievingCountResults and has its own
        /// code and key, so the factory a caller chooses decides which text the user sees.
        /// </summary>
        [ExceptionDisplay("Client-Widget-9B80257A", "9B80257A", "Client", "Widget", "FailedToRefreshCountResultsWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshCountResultsWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshCountResultsWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-9B80257A",
                ResourceKey = "FailedToRefreshCountResultsWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshCountResultsWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Same refresh pattern. The caught exception is kept as the inner exception, and the
        /// invariant copy is added only for a culture that is not invariant.
        /// </summary>
        [ExceptionDisplay("Client-Widget-76BA9C53", "76BA9C53", "Client", "Widget", "FailedToRefreshNewsReaderWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshNewsReaderWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshNewsReaderWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-76BA9C53",
                ResourceKey = "FailedToRefreshNewsReaderWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshNewsReaderWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Same refresh pattern with its own code and key. Editing the resource key means changing
        /// the property name, both string literals and the attribute together.
        /// </summary>
        [ExceptionDisplay("Client-Widget-98902535", "98902535", "Client", "Widget", "FailedToRefreshPulsesWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshPulsesWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshPulsesWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-98902535",
                ResourceKey = "FailedToRefreshPulsesWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshPulsesWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Same refresh pattern. As everywhere in this class, the ResourceFileName and
        /// ResourceGroupName in the initializer equal the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Client-Widget-D3B2B6AF", "D3B2B6AF", "Client", "Widget", "FailedToRefreshStockMarketPrices", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshStockMarketPrices(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshStockMarketPrices;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-D3B2B6AF",
                ResourceKey = "FailedToRefreshStockMarketPrices",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshStockMarketPrices", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Same refresh pattern. The attribute's second argument matches the part of ExceptionCode
        /// after Client-Widget-.
        /// </summary>
        [ExceptionDisplay("Client-Widget-66999382", "66999382", "Client", "Widget", "FailedToRefreshTheWebBrowserWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshTheWebBrowserWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshTheWebBrowserWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-66999382",
                ResourceKey = "FailedToRefreshTheWebBrowserWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshTheWebBrowserWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Last of the refresh group. AddMetadata is still applied after every property has been
        /// assigned.
        /// </summary>
        [ExceptionDisplay("Client-Widget-7A67B9B5", "7A67B9B5", "Client", "Widget", "FailedToRefreshWeatherWidget", "WidgetUserException")]
        public static WidgetUserException FailedToRefreshWeatherWidget(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToRefreshWeatherWidget;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-7A67B9B5",
                ResourceKey = "FailedToRefreshWeatherWidget",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRefreshWeatherWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Unlike FailedToSelectStockSymbol and FailedToPerformStockSymbolSearch, this factory
        /// takes no exception, so the instance it returns has no inner exception from this code.
        /// </summary>
        [ExceptionDisplay("Client-Widget-448ED8C4", "448ED8C4", "Client", "Widget", "FailedToRemoveStockSymbol", "WidgetUserException")]
        public static WidgetUserException FailedToRemoveStockSymbol()
        {
            string message = UserExceptions.Widget.FailedToRemoveStockSymbol;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-448ED8C4",
                ResourceKey = "FailedToRemoveStockSymbol",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToRemoveStockSymbol", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Two-argument forecast variant without an inner exception.
        /// FailedToRetrieveWeatherWidget5DayForecast, which follows, takes an exception and one
        /// argument, and has a different code and key.
        /// </summary>
        [ExceptionDisplay("Client-Widget-8E6B3A09", "8E6B3A09", "Client", "Widget", "FailedToRetrieveTheWeatherWidget5DayForecast", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveTheWeatherWidget5DayForecast(object arg0, object arg1)
        {
            // The two values are formatted with the current culture. A null value becomes an empty
            // string in the text.
            string message = string.Format(UserExceptions.Widget.FailedToRetrieveTheWeatherWidget5DayForecast, arg0, arg1);
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-8E6B3A09",
                ResourceKey = "FailedToRetrieveTheWeatherWidget5DayForecast",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveTheWeatherWidget5DayForecast", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Takes an exception and one argument. The argument fills {0} in both the localized and
        /// the invariant text, and the exception becomes the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-29BC5694", "29BC5694", "Client", "Widget", "FailedToRetrieveWeatherWidget5DayForecast", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveWeatherWidget5DayForecast(Exception exception, object arg0)
        {
            string message = string.Format(UserExceptions.Widget.FailedToRetrieveWeatherWidget5DayForecast, arg0);
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-29BC5694",
                ResourceKey = "FailedToRetrieveWeatherWidget5DayForecast",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveWeatherWidget5DayForecast", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This factory passes two values and no exception, so the inner exception is left unset.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E15B67DD", "E15B67DD", "Client", "Widget", "FailedToRetrieveWeatherWidgetLocationDetails", "WidgetUserException")]
        public static WidgetUserException FailedToRetrieveWeatherWidgetLocationDetails(object arg0, object arg1)
        {
            // If a resource text needs more placeholders than the two supplied, string.Format
            // throws FormatException before any instance is created.
            string message = string.Format(UserExceptions.Widget.FailedToRetrieveWeatherWidgetLocationDetails, arg0, arg1);
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-E15B67DD",
                ResourceKey = "FailedToRetrieveWeatherWidgetLocationDetails",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = string.Format(UserExceptions.Widget.ResourceManager.GetString("FailedToRetrieveWeatherWidgetLocationDetails", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. Callers can still reach the caught exception through the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Widget-6B98C8FC", "6B98C8FC", "Client", "Widget", "FailedToSelectStockSymbol", "WidgetUserException")]
        public static WidgetUserException FailedToSelectStockSymbol(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToSelectStockSymbol;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-6B98C8FC",
                ResourceKey = "FailedToSelectStockSymbol",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToSelectStockSymbol", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. The GetString literal must equal the property name for the two
        /// texts to come from the same entry.
        /// </summary>
        [ExceptionDisplay("Client-Widget-350731EB", "350731EB", "Client", "Widget", "FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights", "WidgetUserException")]
        public static WidgetUserException FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-350731EB",
                ResourceKey = "FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToSetTheNewInstanceIDOnTheCurrentAudienceInsights", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. ExceptionCode and ResourceKey are set only through the
        /// initializer, after the generic defaults.
        /// </summary>
        [ExceptionDisplay("Client-Widget-48E08518", "48E08518", "Client", "Widget", "FailedToStartRefreshOfAudienceResults", "WidgetUserException")]
        public static WidgetUserException FailedToStartRefreshOfAudienceResults(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToStartRefreshOfAudienceResults;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-48E08518",
                ResourceKey = "FailedToStartRefreshOfAudienceResults",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToStartRefreshOfAudienceResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. The invariant text is fetched with CultureInfo.InvariantCulture
        /// regardless of the thread's current UI culture.
        /// </summary>
        [ExceptionDisplay("Client-Widget-ED8EAF8A", "ED8EAF8A", "Client", "Widget", "FailedToUpdateChartUsingLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateChartUsingLatestResults(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToUpdateChartUsingLatestResults;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-ED8EAF8A",
                ResourceKey = "FailedToUpdateChartUsingLatestResults",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateChartUsingLatestResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern with a long key. Every occurrence of that key has to be updated
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-Widget-C6114FC3", "C6114FC3", "Client", "Widget", "FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-C6114FC3",
                ResourceKey = "FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateListOfAvailableWorkflowAssociationsUsingSelectedInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. It is a separate entry from
        /// FailedToUpdateTheAudienceResultsChartUsingTheLatestResults, which follows, with a
        /// different code and key.
        /// </summary>
        [ExceptionDisplay("Client-Widget-FE0D87D5", "FE0D87D5", "Client", "Widget", "FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-FE0D87D5",
                ResourceKey = "FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAudienceOverviewChartUsingTheLatestResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Exception-only pattern. The chart-update factories differ only in code, key and
        /// property.
        /// </summary>
        [ExceptionDisplay("Client-Widget-E2E19B28", "E2E19B28", "Client", "Widget", "FailedToUpdateTheAudienceResultsChartUsingTheLatestResults", "WidgetUserException")]
        public static WidgetUserException FailedToUpdateTheAudienceResultsChartUsingTheLatestResults(Exception exception)
        {
            string message = UserExceptions.Widget.FailedToUpdateTheAudienceResultsChartUsingTheLatestResults;
            var exceptionInstance = new WidgetUserException(message, exception)
            {
                ExceptionCode = "Client-Widget-E2E19B28",
                ResourceKey = "FailedToUpdateTheAudienceResultsChartUsingTheLatestResults",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("FailedToUpdateTheAudienceResultsChartUsingTheLatestResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// The factories from here to the end take no parameters. Each produces fixed text, no
        /// inner exception and no formatting.
        /// </summary>
        [ExceptionDisplay("Client-Widget-49E959B5", "49E959B5", "Client", "Widget", "NoFileHasBeenAssignedToThisTask", "WidgetUserException")]
        public static WidgetUserException NoFileHasBeenAssignedToThisTask()
        {
            string message = UserExceptions.Widget.NoFileHasBeenAssignedToThisTask;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-49E959B5",
                ResourceKey = "NoFileHasBeenAssignedToThisTask",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("NoFileHasBeenAssignedToThisTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        [ExceptionDisplay("Client-Widget-7D02B890", "7D02B890", "Client", "Widget", "NoResultsWereRetrievedDuringRefresh", "WidgetUserException")]
        public static WidgetUserException NoResultsWereRetrievedDuringRefresh()
        {
            // The text is used unformatted, so it is identical for every call under the same
            // resource culture.
            string message = UserExceptions.Widget.NoResultsWereRetrievedDuringRefresh;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-7D02B890",
                ResourceKey = "NoResultsWereRetrievedDuringRefresh",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("NoResultsWereRetrievedDuringRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        [ExceptionDisplay("Client-Widget-1D554F4F", "1D554F4F", "Client", "Widget", "SelectedArticleDoesntHaveLinkToNavigateTo", "WidgetUserException")]
        public static WidgetUserException SelectedArticleDoesntHaveLinkToNavigateTo()
        {
            // No-parameter pattern. The invariant copy is still added for a culture that is not
            // invariant, even though there are no values to insert.
            string message = UserExceptions.Widget.SelectedArticleDoesntHaveLinkToNavigateTo;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-1D554F4F",
                ResourceKey = "SelectedArticleDoesntHaveLinkToNavigateTo",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("SelectedArticleDoesntHaveLinkToNavigateTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// This code's suffix has seven characters. It is used as written in the attribute and
        /// ExceptionCode.
        /// </summary>
        [ExceptionDisplay("Client-Widget-668E044", "668E044", "Client", "Widget", "ThisActionCannotBeExecutedAsItNoLongerExists", "WidgetUserException")]
        public static WidgetUserException ThisActionCannotBeExecutedAsItNoLongerExists()
        {
            string message = UserExceptions.Widget.ThisActionCannotBeExecutedAsItNoLongerExists;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-668E044",
                ResourceKey = "ThisActionCannotBeExecutedAsItNoLongerExists",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("ThisActionCannotBeExecutedAsItNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// No-parameter pattern. The key literal appears in the attribute, ResourceKey and
        /// GetString, and all three must match.
        /// </summary>
        [ExceptionDisplay("Client-Widget-51F62C4A", "51F62C4A", "Client", "Widget", "YouDoNotHaveAnyPermissionsToAddNewTask", "WidgetUserException")]
        public static WidgetUserException YouDoNotHaveAnyPermissionsToAddNewTask()
        {
            string message = UserExceptions.Widget.YouDoNotHaveAnyPermissionsToAddNewTask;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-51F62C4A",
                ResourceKey = "YouDoNotHaveAnyPermissionsToAddNewTask",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("YouDoNotHaveAnyPermissionsToAddNewTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Another seven-character suffix. Like the others, it appears both in the attribute and in
        /// the ExceptionCode assignment.
        /// </summary>
        [ExceptionDisplay("Client-Widget-5383810", "5383810", "Client", "Widget", "YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes", "WidgetUserException")]
        public static WidgetUserException YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes()
        {
            string message = UserExceptions.Widget.YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-5383810",
                ResourceKey = "YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("YouDoNotHavePermissionToAccessAnyOfAvailableFileTypes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
        /// <summary>
        /// Final no-parameter factory. It is built the same way: localized text first, then the
        /// initializer, then the optional invariant copy, then AddMetadata.
        /// </summary>
        [ExceptionDisplay("Client-Widget-F9397D65", "F9397D65", "Client", "Widget", "YouDoNotHavePermissionToExecuteTask", "WidgetUserException")]
        public static WidgetUserException YouDoNotHavePermissionToExecuteTask()
        {
            string message = UserExceptions.Widget.YouDoNotHavePermissionToExecuteTask;
            var exceptionInstance = new WidgetUserException(message)
            {
                ExceptionCode = "Client-Widget-F9397D65",
                ResourceKey = "YouDoNotHavePermissionToExecuteTask",
                ResourceFileName = "Widget",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Widget.Culture.IsInvariantUICulture())
            {
                exceptionInstance.InvariantMessage = UserExceptions.Widget.ResourceManager.GetString("YouDoNotHavePermissionToExecuteTask", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exceptionInstance.AddMetadata();
        }
    }
}
