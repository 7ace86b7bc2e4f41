/*
 * Creates the user-facing exceptions raised by the client's analysis features, such as map
 * queries, pivot tables, selection rules, attributes and map profiles. Each keyed factory method
 * does the same steps. It reads the localized text from the UserExceptions.Analysis accessor. It
 * sets the exception code, resource key, resource file and resource group. When the accessor's
 * Culture is not the invariant UI culture, it also looks up the same key in invariant culture and
 * stores it as InvariantMessage. Last, it returns whatever AddMetadata gives back. The
 * constructors only set generic defaults, which each factory's object initializer then replaces.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Each instance carries a message plus four resource fields: file, group, key and exception
    /// code. Every instance built in this class uses file Analysis and group Client. The
    /// ExceptionDisplay attribute on a factory repeats that factory's code, the code's suffix, the
    /// group, the file, the key and this class name.
    /// </summary>
    public class AnalysisUserException : UserException
    {
        /// <summary>
        /// Sets the generic key DynamicMessage and the generic code Client-Analysis-0000000. A
        /// factory that needs a specific key overrides these after construction.
        /// </summary>
        public AnalysisUserException() : base()
        {
            // These four assignments run after the base constructor, so they replace any values
            // the base set. The same four lines appear in all three constructors and must be kept
            // identical.
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Analysis-0000000";
        }

        /// <summary>
        /// The message text is passed through unchanged. The key stays DynamicMessage whatever the
        /// text says, so the resource key never names the entry the text came from.
        /// </summary>
        public AnalysisUserException(String message) : base(message)
        {
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Analysis-0000000";
        }

        /// <summary>
        /// The inner exception is handed to the base constructor alongside the message. The
        /// resource fields get the same generic defaults as the other constructors.
        /// </summary>
        public AnalysisUserException(String message, Exception inner) : base(message, inner)
        {
            ResourceFileName = "Analysis";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-Analysis-0000000";
        }

        /// <summary>
        /// Wraps caller-supplied free text. No key-specific lookup happens, so InvariantMessage is
        /// never assigned here and stays at whatever the base leaves. The result passes through
        /// AddMetadata like every other factory.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-0000000", "0000000", "Client", "Analysis", "WithMessage", "AnalysisUserException")]
        public static AnalysisUserException WithMessage(string message)
        {
            AnalysisUserException e = new AnalysisUserException(message);
            return e.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same as the one-argument WithMessage, but it also chains the given exception as the
        /// inner exception. Unlike that overload, it has no ExceptionDisplay attribute.
        /// </summary>
        public static AnalysisUserException WithMessage(string message, System.Exception exception)
        {
            AnalysisUserException e = new AnalysisUserException(message, exception);
            return e.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Serves as the template for every keyed factory below. Each one builds the exception from
        /// the localized accessor text, stamps its code and key, optionally adds the invariant
        /// text, and returns the AddMetadata result. The caller's exception becomes the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-4293984B", "4293984B", "Client", "Analysis", "AddNewQueryFieldFail", "AnalysisUserException")]
        public static AnalysisUserException AddNewQueryFieldFail(System.Exception exception)
        {
            // The accessor property returns the text for UserExceptions.Analysis.Culture. The
            // object initializer runs after the constructor body, so its code and key replace the
            // DynamicMessage defaults the constructor just set.
            var __exception = new AnalysisUserException(UserExceptions.Analysis.AddNewQueryFieldFail, exception)
            {
                ExceptionCode = "Client-Analysis-4293984B",
                ResourceKey = "AddNewQueryFieldFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            // When the accessor culture already is the invariant UI culture, Message already holds
            // the invariant text. In that case the second lookup is skipped and InvariantMessage
            // is not assigned here.
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with the invariant culture resolves against the neutral
                // resources rather than the accessor's Culture. The key string must match the
                // accessor property used above, or GetString returns null.
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("AddNewQueryFieldFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called last so that it sees the final code and key. Callers receive
            // its return value, not the local variable.
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key ApplyRowColumnChangesToPivotTableFailure and chains the
        /// caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-A43B50AE", "A43B50AE", "Client", "Analysis", "ApplyRowColumnChangesToPivotTableFailure", "AnalysisUserException")]
        public static AnalysisUserException ApplyRowColumnChangesToPivotTableFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.ApplyRowColumnChangesToPivotTableFailure, exception)
            {
                ExceptionCode = "Client-Analysis-A43B50AE",
                ResourceKey = "ApplyRowColumnChangesToPivotTableFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // This string literal must match both ResourceKey and the accessor property name.
                // If it doesn't, GetString returns null and only InvariantMessage goes missing
                // while Message is still filled.
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("ApplyRowColumnChangesToPivotTableFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key BuildSelectionRuleFromMapSelectionFail, wrapping the
        /// exception the caller passes in.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-5614510A", "5614510A", "Client", "Analysis", "BuildSelectionRuleFromMapSelectionFail", "AnalysisUserException")]
        public static AnalysisUserException BuildSelectionRuleFromMapSelectionFail(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.BuildSelectionRuleFromMapSelectionFail, exception)
            {
                ExceptionCode = "Client-Analysis-5614510A",
                ResourceKey = "BuildSelectionRuleFromMapSelectionFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // Looks up the same key as the initializer's ResourceKey, in invariant culture.
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("BuildSelectionRuleFromMapSelectionFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key CancelLoadingMoreResultsFailure. The caller's exception
        /// is kept as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-B236346F", "B236346F", "Client", "Analysis", "CancelLoadingMoreResultsFailure", "AnalysisUserException")]
        public static AnalysisUserException CancelLoadingMoreResultsFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.CancelLoadingMoreResultsFailure, exception)
            {
                ExceptionCode = "Client-Analysis-B236346F",
                ResourceKey = "CancelLoadingMoreResultsFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("CancelLoadingMoreResultsFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception parameter and calls the one-argument constructor, so no inner
        /// exception is chained. The rest of the steps match the other keyed factories.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-BCCA6847", "BCCA6847", "Client", "Analysis", "ExecuteMapQueryFailedWithoutErrorDetail", "AnalysisUserException")]
        public static AnalysisUserException ExecuteMapQueryFailedWithoutErrorDetail()
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.ExecuteMapQueryFailedWithoutErrorDetail)
            {
                ExceptionCode = "Client-Analysis-BCCA6847",
                ResourceKey = "ExecuteMapQueryFailedWithoutErrorDetail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("ExecuteMapQueryFailedWithoutErrorDetail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// The only keyed factory with a format argument. The resource text is a composite format
        /// template, and arg0 is substituted into both the localized message and the invariant
        /// message.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-5FB35331", "5FB35331", "Client", "Analysis", "ExecuteMapQueryFailure", "AnalysisUserException")]
        public static AnalysisUserException ExecuteMapQueryFailure(System.Exception exception, object arg0)
        {
            // string.Format without a provider formats arg0 with the current culture. For example,
            // with a template holding {0} and arg0 of 42, the placeholder becomes 42. A template
            // that references an index above 0 makes string.Format throw FormatException.
            var __exception = new AnalysisUserException(string.Format(UserExceptions.Analysis.ExecuteMapQueryFailure, arg0), exception)
            {
                ExceptionCode = "Client-Analysis-5FB35331",
                ResourceKey = "ExecuteMapQueryFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // The invariant template gets the same arg0, again formatted with the current
                // culture rather than invariant culture. If GetString returns null here,
                // string.Format throws ArgumentNullException instead of leaving InvariantMessage
                // null.
                __exception.InvariantMessage = string.Format(UserExceptions.Analysis.ResourceManager.GetString("ExecuteMapQueryFailure", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs after formatting, so it sees the final, already substituted text.
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key FailedToClearResultsFromMap and chains the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-4C3579C5", "4C3579C5", "Client", "Analysis", "FailedToClearResultsFromMap", "AnalysisUserException")]
        public static AnalysisUserException FailedToClearResultsFromMap(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.FailedToClearResultsFromMap, exception)
            {
                ExceptionCode = "Client-Analysis-4C3579C5",
                ResourceKey = "FailedToClearResultsFromMap",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                // Invariant lookup for the same key, run only when the accessor culture is not
                // invariant.
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToClearResultsFromMap", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key FailedToCreateNewMapProfileForEditing, wrapping the
        /// exception passed in.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-4028D30A", "4028D30A", "Client", "Analysis", "FailedToCreateNewMapProfileForEditing", "AnalysisUserException")]
        public static AnalysisUserException FailedToCreateNewMapProfileForEditing(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.FailedToCreateNewMapProfileForEditing, exception)
            {
                ExceptionCode = "Client-Analysis-4028D30A",
                ResourceKey = "FailedToCreateNewMapProfileForEditing",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToCreateNewMapProfileForEditing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key
        /// FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart. The key string appears in the
        /// attribute, the initializer and the GetString call, and all three must be changed
        /// together.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-AB822E35", "AB822E35", "Client", "Analysis", "FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart", "AnalysisUserException")]
        public static AnalysisUserException FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart, exception)
            {
                ExceptionCode = "Client-Analysis-AB822E35",
                ResourceKey = "FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key FailedToEditSelectedMapProfile and chains the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-997E8D00", "997E8D00", "Client", "Analysis", "FailedToEditSelectedMapProfile", "AnalysisUserException")]
        public static AnalysisUserException FailedToEditSelectedMapProfile(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.FailedToEditSelectedMapProfile, exception)
            {
                ExceptionCode = "Client-Analysis-997E8D00",
                ResourceKey = "FailedToEditSelectedMapProfile",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToEditSelectedMapProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key GenerateSelectionRuleFromSelectedCellFailure. Compare
        /// SelectionRuleCannotBeGeneratedFromSelectedCell further down, which takes no exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-7DADEAEC", "7DADEAEC", "Client", "Analysis", "GenerateSelectionRuleFromSelectedCellFailure", "AnalysisUserException")]
        public static AnalysisUserException GenerateSelectionRuleFromSelectedCellFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.GenerateSelectionRuleFromSelectedCellFailure, exception)
            {
                ExceptionCode = "Client-Analysis-7DADEAEC",
                ResourceKey = "GenerateSelectionRuleFromSelectedCellFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("GenerateSelectionRuleFromSelectedCellFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key HideSelectedAttributeFailure, wrapping the exception
        /// passed in.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-F3024071", "F3024071", "Client", "Analysis", "HideSelectedAttributeFailure", "AnalysisUserException")]
        public static AnalysisUserException HideSelectedAttributeFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.HideSelectedAttributeFailure, exception)
            {
                ExceptionCode = "Client-Analysis-F3024071",
                ResourceKey = "HideSelectedAttributeFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("HideSelectedAttributeFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key LoadMoreResultsFailure. Its counterpart for cancelling
        /// is CancelLoadingMoreResultsFailure above.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-C724E611", "C724E611", "Client", "Analysis", "LoadMoreResultsFailure", "AnalysisUserException")]
        public static AnalysisUserException LoadMoreResultsFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.LoadMoreResultsFailure, exception)
            {
                ExceptionCode = "Client-Analysis-C724E611",
                ResourceKey = "LoadMoreResultsFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("LoadMoreResultsFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception parameter, so the one-argument constructor is used and nothing is
        /// chained as the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-B38DABB5", "B38DABB5", "Client", "Analysis", "MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed", "AnalysisUserException")]
        public static AnalysisUserException MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed()
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed)
            {
                ExceptionCode = "Client-Analysis-B38DABB5",
                ResourceKey = "MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key MapLayerServiceUnreachableNoMapDisplayed. Unlike the
        /// initialize variant just above, it wraps the caller's exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-DB2EFAD4", "DB2EFAD4", "Client", "Analysis", "MapLayerServiceUnreachableNoMapDisplayed", "AnalysisUserException")]
        public static AnalysisUserException MapLayerServiceUnreachableNoMapDisplayed(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.MapLayerServiceUnreachableNoMapDisplayed, exception)
            {
                ExceptionCode = "Client-Analysis-DB2EFAD4",
                ResourceKey = "MapLayerServiceUnreachableNoMapDisplayed",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("MapLayerServiceUnreachableNoMapDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Has no parameters. The text comes entirely from the resource under key
        /// NoResultsToBuildSelectionRule, with no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-ABCA8138", "ABCA8138", "Client", "Analysis", "NoResultsToBuildSelectionRule", "AnalysisUserException")]
        public static AnalysisUserException NoResultsToBuildSelectionRule()
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.NoResultsToBuildSelectionRule)
            {
                ExceptionCode = "Client-Analysis-ABCA8138",
                ResourceKey = "NoResultsToBuildSelectionRule",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("NoResultsToBuildSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Has no parameters and no inner exception. The message is the resource text for key
        /// PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-4E6220C6", "4E6220C6", "Client", "Analysis", "PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule", "AnalysisUserException")]
        public static AnalysisUserException PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule()
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule)
            {
                ExceptionCode = "Client-Analysis-4E6220C6",
                ResourceKey = "PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key RemoveSelectedAttributeFailure and chains the caller's
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-1CB5DF6F", "1CB5DF6F", "Client", "Analysis", "RemoveSelectedAttributeFailure", "AnalysisUserException")]
        public static AnalysisUserException RemoveSelectedAttributeFailure(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.RemoveSelectedAttributeFailure, exception)
            {
                ExceptionCode = "Client-Analysis-1CB5DF6F",
                ResourceKey = "RemoveSelectedAttributeFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("RemoveSelectedAttributeFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key RemoveSelectedQueryFieldFail, the removal counterpart of
        /// AddNewQueryFieldFail.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-EC266985", "EC266985", "Client", "Analysis", "RemoveSelectedQueryFieldFail", "AnalysisUserException")]
        public static AnalysisUserException RemoveSelectedQueryFieldFail(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.RemoveSelectedQueryFieldFail, exception)
            {
                ExceptionCode = "Client-Analysis-EC266985",
                ResourceKey = "RemoveSelectedQueryFieldFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("RemoveSelectedQueryFieldFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Follows the same steps with key SaveCurrentMapProfileFail, wrapping the exception passed
        /// in.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-67199A89", "67199A89", "Client", "Analysis", "SaveCurrentMapProfileFail", "AnalysisUserException")]
        public static AnalysisUserException SaveCurrentMapProfileFail(System.Exception exception)
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.SaveCurrentMapProfileFail, exception)
            {
                ExceptionCode = "Client-Analysis-67199A89",
                ResourceKey = "SaveCurrentMapProfileFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("SaveCurrentMapProfileFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return __exception.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Has no parameters, unlike GenerateSelectionRuleFromSelectedCellFailure, so this
        /// exception carries only the resource text and no inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Analysis-3F880CAC", "3F880CAC", "Client", "Analysis", "SelectionRuleCannotBeGeneratedFromSelectedCell", "AnalysisUserException")]
        public static AnalysisUserException SelectionRuleCannotBeGeneratedFromSelectedCell()
        {
            var __exception = new AnalysisUserException(UserExceptions.Analysis.SelectionRuleCannotBeGeneratedFromSelectedCell)
            {
                ExceptionCode = "Client-Analysis-3F880CAC",
                ResourceKey = "SelectionRuleCannotBeGeneratedFromSelectedCell",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Client",
            };
            if (!UserExceptions.Analysis.Culture.IsInvariantUICulture())
            {
                __exception.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("SelectionRuleCannotBeGeneratedFromSelectedCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Same final step as every factory: the AddMetadata result is what the caller receives
            // and throws.
            return __exception.AddMetadata<AnalysisUserException>();
        }

    }
}
