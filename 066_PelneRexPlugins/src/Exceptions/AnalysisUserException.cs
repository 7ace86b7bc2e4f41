/*
 * Builds the user-facing exceptions for the analysis area. Each one carries a localized message, a
 * fixed error code and the resource coordinates (file, group, key) that name its text. The
 * constructors stamp generic defaults. Each static factory then reads its message from the
 * UserExceptions.Analysis resource class and overwrites the defaults through an object
 * initializer. It also adds culture-invariant text when the resource culture is not invariant, and
 * finally passes the object through AddMetadata. Each factory's ExceptionDisplay attribute repeats
 * the code, group, file and name that its body sets, so the two must be edited together.
 */
using PelneRex.Plugins.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Plugins.Exceptions
{
    /// <summary>
    /// Derives from UserException, which supplies the ResourceFileName, ResourceGroupName,
    /// ResourceKey, ExceptionCode and InvariantMessage members assigned below; this class only
    /// fills them in.
    /// </summary>
    public class AnalysisUserException : UserException
    {
        /// <summary>
        /// All three constructors set the same four values, so an instance created directly rather
        /// than through a factory reports the code Plugins-Analysis-0000000 and the DynamicMessage
        /// key.
        /// </summary>
        public AnalysisUserException() : base()
        {
            // These assignments run in the constructor body, before any object initializer in a
            // factory, which is why the factories below can replace them afterwards.
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// The message reaches the base exactly as given; nothing here looks it up or localizes it,
        /// and InnerException stays null.
        /// </summary>
        public AnalysisUserException(string message) : base(message)
        {
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// Keeps inner as InnerException, so the original failure and its stack trace stay
        /// reachable under the user-facing message.
        /// </summary>
        public AnalysisUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Analysis";
            this.ResourceGroupName = "Plugins";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Plugins-Analysis-0000000";
        }

        /// <summary>
        /// The attribute arguments are, in order, the full code, its suffix after the last hyphen,
        /// the group, the resource file, the factory name and the class name; for this factory they
        /// mirror the constructor defaults.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-0000000", "0000000", "Plugins", "Analysis", "WithMessage", "AnalysisUserException")]
        public static AnalysisUserException WithMessage(string message)
        {
            // The caller's text goes out unchanged: ResourceKey stays DynamicMessage and
            // InvariantMessage is not assigned, so it keeps whatever UserException gives it by
            // default.
            return new AnalysisUserException(message).AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same as the one-argument overload above, but the given exception becomes the inner
        /// exception; code and resource values stay at the constructor defaults.
        /// </summary>
        public static AnalysisUserException WithMessage(string message, System.Exception exception)
        {
            return new AnalysisUserException(message, exception).AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Every resource-backed factory below follows this pattern. The attribute's code equals
        /// the ExceptionCode in the initializer. ResourceKey, the UserExceptions.Analysis property
        /// read and the string passed to GetString are one and the same name, so renaming a
        /// resource means changing all of them.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-4293984B", "4293984B", "Plugins", "Analysis", "AddNewQueryFieldFail", "AnalysisUserException")]
        public static AnalysisUserException AddNewQueryFieldFail(System.Exception exception)
        {
            // The property returns the text as the resource class resolves it for its Culture
            // setting; this becomes Message on the exception.
            var message = UserExceptions.Analysis.AddNewQueryFieldFail;
            // The object initializer runs after the constructor body, replacing the DynamicMessage
            // key and the -0000000 code with this factory's values. ResourceFileName and
            // ResourceGroupName are reassigned to the same values the constructor already set.
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-4293984B",
                ResourceKey = "AddNewQueryFieldFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            // When IsInvariantUICulture reports the resource culture as invariant, the second
            // lookup is skipped and InvariantMessage keeps its default; otherwise both the
            // localized and the invariant text travel with the exception.
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                // GetString resolves against the invariant culture rather than
                // UserExceptions.Analysis.Culture. The key string must match
                // the property name read above.
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("AddNewQueryFieldFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last, after every property has been assigned, so anything it reads
            // from the exception sees the final code and messages; its typed result is what the
            // caller receives.
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the failure that occurred while applying row and column changes; the key
        /// ApplyRowColumnChangesToPivotTableFailure appears three times in the body and must stay
        /// identical in each place.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-A43B50AE", "A43B50AE", "Plugins", "Analysis", "ApplyRowColumnChangesToPivotTableFailure", "AnalysisUserException")]
        public static AnalysisUserException ApplyRowColumnChangesToPivotTableFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.ApplyRowColumnChangesToPivotTableFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-A43B50AE",
                ResourceKey = "ApplyRowColumnChangesToPivotTableFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                // A null result from GetString, for example for a key missing from the invariant
                // resources, is stored as is; no check is made here.
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("ApplyRowColumnChangesToPivotTableFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same pattern with the exception kept as inner; the code in the attribute and the
        /// initializer must stay the same string.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-5614510A", "5614510A", "Plugins", "Analysis", "BuildSelectionRuleFromMapSelectionFail", "AnalysisUserException")]
        public static AnalysisUserException BuildSelectionRuleFromMapSelectionFail(System.Exception exception)
        {
            var message = UserExceptions.Analysis.BuildSelectionRuleFromMapSelectionFail;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-5614510A",
                ResourceKey = "BuildSelectionRuleFromMapSelectionFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("BuildSelectionRuleFromMapSelectionFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the exception raised while cancelling a load of more results; it pairs by name
        /// with LoadMoreResultsFailure further down, which has its own code and key.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-B236346F", "B236346F", "Plugins", "Analysis", "CancelLoadingMoreResultsFailure", "AnalysisUserException")]
        public static AnalysisUserException CancelLoadingMoreResultsFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.CancelLoadingMoreResultsFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-B236346F",
                ResourceKey = "CancelLoadingMoreResultsFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("CancelLoadingMoreResultsFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception and uses the one-argument constructor, so InnerException is null.
        /// ExecuteMapQueryFailure below is the variant that carries the underlying failure and a
        /// formatted detail.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-BCCA6847", "BCCA6847", "Plugins", "Analysis", "ExecuteMapQueryFailedWithoutErrorDetail", "AnalysisUserException")]
        public static AnalysisUserException ExecuteMapQueryFailedWithoutErrorDetail()
        {
            var message = UserExceptions.Analysis.ExecuteMapQueryFailedWithoutErrorDetail;
            var ex = new AnalysisUserException(message)
            {
                ExceptionCode = "Plugins-Analysis-BCCA6847",
                ResourceKey = "ExecuteMapQueryFailedWithoutErrorDetail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("ExecuteMapQueryFailedWithoutErrorDetail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// The only factory in this class that inserts a caller value into its message, so both the
        /// localized and the invariant templates must contain a {0} placeholder.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-5FB35331", "5FB35331", "Plugins", "Analysis", "ExecuteMapQueryFailure", "AnalysisUserException")]
        public static AnalysisUserException ExecuteMapQueryFailure(System.Exception exception, object arg0)
        {
            // arg0 fills {0} using current-culture formatting. With a template such as "Query {0}
            // failed" and arg0 = 42, the message is "Query 42 failed". A null arg0 becomes an
            // empty string, and a template with {1} or higher throws FormatException.
            var message = string.Format(UserExceptions.Analysis.ExecuteMapQueryFailure, arg0);
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-5FB35331",
                ResourceKey = "ExecuteMapQueryFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                // The invariant template is formatted with the same arg0, so both texts show the
                // same value. If GetString returns null here, string.Format throws
                // ArgumentNullException instead of producing an exception.
                ex.InvariantMessage = string.Format(UserExceptions.Analysis.ResourceManager.GetString("ExecuteMapQueryFailure", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the failure raised while clearing results from the map; the inner exception keeps
        /// the original cause.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-4C3579C5", "4C3579C5", "Plugins", "Analysis", "FailedToClearResultsFromMap", "AnalysisUserException")]
        public static AnalysisUserException FailedToClearResultsFromMap(System.Exception exception)
        {
            var message = UserExceptions.Analysis.FailedToClearResultsFromMap;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-4C3579C5",
                ResourceKey = "FailedToClearResultsFromMap",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToClearResultsFromMap", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same pattern; the attribute's fifth argument and the ResourceKey both equal the factory
        /// name FailedToCreateNewMapProfileForEditing.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-4028D30A", "4028D30A", "Plugins", "Analysis", "FailedToCreateNewMapProfileForEditing", "AnalysisUserException")]
        public static AnalysisUserException FailedToCreateNewMapProfileForEditing(System.Exception exception)
        {
            var message = UserExceptions.Analysis.FailedToCreateNewMapProfileForEditing;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-4028D30A",
                ResourceKey = "FailedToCreateNewMapProfileForEditing",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToCreateNewMapProfileForEditing", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// The longest resource key in this group; the property name, ResourceKey and GetString
        /// argument are spelled out in full each time, so a typo in any one of them breaks only
        /// that lookup.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-AB822E35", "AB822E35", "Plugins", "Analysis", "FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart", "AnalysisUserException")]
        public static AnalysisUserException FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart(System.Exception exception)
        {
            var message = UserExceptions.Analysis.FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-AB822E35",
                ResourceKey = "FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToCreateNewSelectionRuleFromSelectedItemsInTheChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the failure raised while editing the selected map profile;
        /// SaveCurrentMapProfileFail below is the matching save-side factory with a separate code.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-997E8D00", "997E8D00", "Plugins", "Analysis", "FailedToEditSelectedMapProfile", "AnalysisUserException")]
        public static AnalysisUserException FailedToEditSelectedMapProfile(System.Exception exception)
        {
            var message = UserExceptions.Analysis.FailedToEditSelectedMapProfile;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-997E8D00",
                ResourceKey = "FailedToEditSelectedMapProfile",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("FailedToEditSelectedMapProfile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Used when generating a rule from a cell threw.
        /// SelectionRuleCannotBeGeneratedFromSelectedCell covers the case with no exception to
        /// wrap.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-7DADEAEC", "7DADEAEC", "Plugins", "Analysis", "GenerateSelectionRuleFromSelectedCellFailure", "AnalysisUserException")]
        public static AnalysisUserException GenerateSelectionRuleFromSelectedCellFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.GenerateSelectionRuleFromSelectedCellFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-7DADEAEC",
                ResourceKey = "GenerateSelectionRuleFromSelectedCellFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("GenerateSelectionRuleFromSelectedCellFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the failure raised while hiding the selected attribute;
        /// RemoveSelectedAttributeFailure is the separate factory for removal.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-F3024071", "F3024071", "Plugins", "Analysis", "HideSelectedAttributeFailure", "AnalysisUserException")]
        public static AnalysisUserException HideSelectedAttributeFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.HideSelectedAttributeFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-F3024071",
                ResourceKey = "HideSelectedAttributeFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("HideSelectedAttributeFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same pattern; the inner exception is kept, and the code differs from the cancel variant
        /// above so the two can be told apart.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-C724E611", "C724E611", "Plugins", "Analysis", "LoadMoreResultsFailure", "AnalysisUserException")]
        public static AnalysisUserException LoadMoreResultsFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.LoadMoreResultsFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-C724E611",
                ResourceKey = "LoadMoreResultsFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("LoadMoreResultsFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception, so a caller that has the cause in hand cannot attach it here.
        /// MapLayerServiceUnreachableNoMapDisplayed is the variant that wraps one.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-B38DABB5", "B38DABB5", "Plugins", "Analysis", "MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed", "AnalysisUserException")]
        public static AnalysisUserException MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed()
        {
            var message = UserExceptions.Analysis.MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed;
            var ex = new AnalysisUserException(message)
            {
                ExceptionCode = "Plugins-Analysis-B38DABB5",
                ResourceKey = "MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("MapLayerServiceFailedToInitializeNoMapInformationWillBeDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the exception from the unreachable map layer service; the code and key differ from
        /// the initialization factory just above.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-DB2EFAD4", "DB2EFAD4", "Plugins", "Analysis", "MapLayerServiceUnreachableNoMapDisplayed", "AnalysisUserException")]
        public static AnalysisUserException MapLayerServiceUnreachableNoMapDisplayed(System.Exception exception)
        {
            var message = UserExceptions.Analysis.MapLayerServiceUnreachableNoMapDisplayed;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-DB2EFAD4",
                ResourceKey = "MapLayerServiceUnreachableNoMapDisplayed",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("MapLayerServiceUnreachableNoMapDisplayed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception and leaves InnerException null, since it reports a state of the
        /// results rather than a thrown failure.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-ABCA8138", "ABCA8138", "Plugins", "Analysis", "NoResultsToBuildSelectionRule", "AnalysisUserException")]
        public static AnalysisUserException NoResultsToBuildSelectionRule()
        {
            var message = UserExceptions.Analysis.NoResultsToBuildSelectionRule;
            var ex = new AnalysisUserException(message)
            {
                ExceptionCode = "Plugins-Analysis-ABCA8138",
                ResourceKey = "NoResultsToBuildSelectionRule",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("NoResultsToBuildSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Also built without an inner exception; the message comes only from the resource named
        /// PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-4E6220C6", "4E6220C6", "Plugins", "Analysis", "PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule", "AnalysisUserException")]
        public static AnalysisUserException PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule()
        {
            var message = UserExceptions.Analysis.PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule;
            var ex = new AnalysisUserException(message)
            {
                ExceptionCode = "Plugins-Analysis-4E6220C6",
                ResourceKey = "PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("PleaseSelectAtLeastOneBarInTheChartToCreateNewSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Same pattern; RemoveSelectedQueryFieldFail below has a separate code and key despite the
        /// similar name.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-1CB5DF6F", "1CB5DF6F", "Plugins", "Analysis", "RemoveSelectedAttributeFailure", "AnalysisUserException")]
        public static AnalysisUserException RemoveSelectedAttributeFailure(System.Exception exception)
        {
            var message = UserExceptions.Analysis.RemoveSelectedAttributeFailure;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-1CB5DF6F",
                ResourceKey = "RemoveSelectedAttributeFailure",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("RemoveSelectedAttributeFailure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Pairs by name with AddNewQueryFieldFail at the top of the factories; each keeps its own
        /// code.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-EC266985", "EC266985", "Plugins", "Analysis", "RemoveSelectedQueryFieldFail", "AnalysisUserException")]
        public static AnalysisUserException RemoveSelectedQueryFieldFail(System.Exception exception)
        {
            var message = UserExceptions.Analysis.RemoveSelectedQueryFieldFail;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-EC266985",
                ResourceKey = "RemoveSelectedQueryFieldFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("RemoveSelectedQueryFieldFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Wraps the failure raised while saving the current map profile; the inner exception is
        /// kept.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-67199A89", "67199A89", "Plugins", "Analysis", "SaveCurrentMapProfileFail", "AnalysisUserException")]
        public static AnalysisUserException SaveCurrentMapProfileFail(System.Exception exception)
        {
            var message = UserExceptions.Analysis.SaveCurrentMapProfileFail;
            var ex = new AnalysisUserException(message, exception)
            {
                ExceptionCode = "Plugins-Analysis-67199A89",
                ResourceKey = "SaveCurrentMapProfileFail",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("SaveCurrentMapProfileFail", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }

        /// <summary>
        /// Takes no exception, unlike GenerateSelectionRuleFromSelectedCellFailure, so
        /// InnerException is null and only the resource text is carried.
        /// </summary>
        [ExceptionDisplay("Plugins-Analysis-3F880CAC", "3F880CAC", "Plugins", "Analysis", "SelectionRuleCannotBeGeneratedFromSelectedCell", "AnalysisUserException")]
        public static AnalysisUserException SelectionRuleCannotBeGeneratedFromSelectedCell()
        {
            var message = UserExceptions.Analysis.SelectionRuleCannotBeGeneratedFromSelectedCell;
            var ex = new AnalysisUserException(message)
            {
                ExceptionCode = "Plugins-Analysis-3F880CAC",
                ResourceKey = "SelectionRuleCannotBeGeneratedFromSelectedCell",
                ResourceFileName = "Analysis",
                ResourceGroupName = "Plugins",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(UserExceptions.Analysis.Culture))
            {
                ex.InvariantMessage = UserExceptions.Analysis.ResourceManager.GetString("SelectionRuleCannotBeGeneratedFromSelectedCell", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<AnalysisUserException>();
        }
    }
}
