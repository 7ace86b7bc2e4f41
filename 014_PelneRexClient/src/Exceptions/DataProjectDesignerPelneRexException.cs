/*
 * Creates the exceptions raised by the client's data project designer. Each one carries a
 * localized message, a fixed exception code, and the resource file, group and key it came from.
 * The constructors stamp default values. Every static factory then builds a new instance,
 * overwrites those defaults through an object initializer, optionally adds an invariant-culture
 * copy of the message, and returns the result of AddMetadata. All factories read the static
 * resource class PelneRexExceptions.DataProjectDesigner at call time, so the message language and
 * whether InvariantMessage is filled depend on its Culture when the factory runs. No factory
 * throws; callers throw the returned object.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Client.Exceptions.Globalization;

    using PelneRex.Shared;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// Each instance is described by four values that travel together: ExceptionCode, ResourceKey,
    /// ResourceFileName and ResourceGroupName. In this class the file name is always
    /// DataProjectDesigner and the group is always Client. Every code joins the group, the file and
    /// a short code with hyphens, for example Client-DataProjectDesigner-4EC9FEB7.
    /// </summary>
    public class DataProjectDesignerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Stamps the default identity used when no specific factory applies: the DynamicMessage
        /// key and the code ending in 0000000. These assignments run after the base constructor, so
        /// they replace any values the base sets for these four properties.
        /// </summary>
        public DataProjectDesignerPelneRexException() : base()
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        /// <summary>
        /// Sets the same defaults as the parameterless form and passes the caller's text to the
        /// base constructor. WithMessage relies on this overload, so its instances keep the
        /// DynamicMessage key rather than a key of their own.
        /// </summary>
        public DataProjectDesignerPelneRexException(string message) : base(message)
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        /// <summary>
        /// Adds a cause to the previous overload: the message and the inner exception both go to
        /// the base constructor unchanged, and the four identity properties get the same defaults.
        /// The factories that take an exception use this overload and then overwrite those
        /// defaults.
        /// </summary>
        public DataProjectDesignerPelneRexException(string message, global::System.Exception inner) : base(message, inner)
        {
            ResourceFileName = "DataProjectDesigner";
            ResourceGroupName = "Client";
            ResourceKey = "DynamicMessage";
            ExceptionCode = "Client-DataProjectDesigner-0000000";
        }

        /// <summary>
        /// The attribute arguments, in order, are the full code, the short code, the group, the
        /// resource file, the factory method's name and the class name. Every attribute here
        /// repeats values the method body sets by hand, so a change to one must be made to the
        /// other. For the later factories the method name also equals the ResourceKey they assign;
        /// for WithMessage the instance key stays DynamicMessage.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-0000000", "0000000", "Client", "DataProjectDesigner", "WithMessage", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException WithMessage(string message) => new DataProjectDesignerPelneRexException(message).AddMetadata<DataProjectDesignerPelneRexException>();

        /// <summary>
        /// Wraps a cause together with free text and returns the AddMetadata result directly. No
        /// InvariantMessage is set, because caller text has no resource key to look up in another
        /// culture.
        /// </summary>
        public static DataProjectDesignerPelneRexException WithMessage(string message, global::System.Exception exception) => new DataProjectDesignerPelneRexException(message, exception).AddMetadata<DataProjectDesignerPelneRexException>();

        /// <summary>
        /// Takes no parameters, so the message text is fixed by the resource entry and two calls
        /// under the same Culture give the same message. The attribute's short code 4EC9FEB7 is the
        /// suffix of the ExceptionCode set below.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-4EC9FEB7", "4EC9FEB7", "Client", "DataProjectDesigner", "ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters()
        {
            // The object initializer runs after the constructor body, so its four values replace
            // the DynamicMessage defaults; an instance from here never reports the DynamicMessage
            // key or the code ending 0000000. The message comes from the resource class property,
            // while ResourceKey holds the same name as a string literal. The property, the literal
            // and the GetString key below must stay spelled alike.
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters)
            {
                ExceptionCode = "Client-DataProjectDesigner-4EC9FEB7",
                ResourceKey = "ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            // InvariantMessage is filled only when IsInvariantUICulture returns false for the
            // resource class's current Culture. When it returns true, the assignment is skipped
            // and InvariantMessage keeps whatever value the base type gives it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture looks the key up in
                // the neutral resources, independent of the Culture the message property used. The
                // trailing ! only silences the compiler's nullable warning and performs no check,
                // so a key absent from the resources would leave null here.
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            // AddMetadata is called last, after the code, key, file, group and optional invariant
            // message are all set, so it sees the final values. The generic argument names this
            // class, and its result is what the caller receives.
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Like the factory above, this one takes no cause and no arguments; only the resource key
        /// and the short code 119A62B9 differ.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-119A62B9", "119A62B9", "Client", "DataProjectDesigner", "DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock()
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock)
            {
                ExceptionCode = "Client-DataProjectDesigner-119A62B9",
                ResourceKey = "DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// First of the factories that wrap a cause. The exception argument goes to the
        /// two-argument constructor as is; there is no null check here, so whatever the caller
        /// passes is what the base constructor receives as its inner argument.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-2D92A933", "2D92A933", "Client", "DataProjectDesigner", "FailedToApplyCurrentStatusToDefinitionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToApplyCurrentStatusToDefinitionFlowchartItems(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToApplyCurrentStatusToDefinitionFlowchartItems, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-2D92A933",
                ResourceKey = "FailedToApplyCurrentStatusToDefinitionFlowchartItems",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            // Trace: if IsInvariantUICulture returns false for the current Culture, Message holds
            // that culture's text and InvariantMessage the neutral text for this key. If it
            // returns true, only Message is set from resources.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyCurrentStatusToDefinitionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Same shape as the definition-flowchart factory above. Only the resource key and the
        /// short code 464E173E differ, and those two must match the attribute.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-464E173E", "464E173E", "Client", "DataProjectDesigner", "FailedToApplyCurrentStatusToExecutionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToApplyCurrentStatusToExecutionFlowchartItems(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToApplyCurrentStatusToExecutionFlowchartItems, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-464E173E",
                ResourceKey = "FailedToApplyCurrentStatusToExecutionFlowchartItems",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyCurrentStatusToExecutionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-DataProjectDesigner-436D5D79", "436D5D79", "Client", "DataProjectDesigner", "FailedToApplyNewFieldsCollectionToEditor", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToApplyNewFieldsCollectionToEditor(global::System.Exception exception)
        {
            // The constructor call fits on one line here but behaves like the split calls
            // elsewhere: the message comes from the resource property and the cause is passed
            // through.
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToApplyNewFieldsCollectionToEditor, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-436D5D79",
                ResourceKey = "FailedToApplyNewFieldsCollectionToEditor",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyNewFieldsCollectionToEditor", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// A new instance is created on each call and the class has no static fields, so no
        /// exception object is held between calls.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-A2305FCC", "A2305FCC", "Client", "DataProjectDesigner", "FailedToClearFixedWidthEditor", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToClearFixedWidthEditor(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToClearFixedWidthEditor, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-A2305FCC",
                ResourceKey = "FailedToClearFixedWidthEditor",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToClearFixedWidthEditor", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Short code DA3DD1D4 appears twice, in the attribute and in ExceptionCode. The resource
        /// key appears three times, in the attribute, in ResourceKey and in the GetString call.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-DA3DD1D4", "DA3DD1D4", "Client", "DataProjectDesigner", "FailedToClearStatusFromDefinitionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToClearStatusFromDefinitionFlowchartItems(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToClearStatusFromDefinitionFlowchartItems, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-DA3DD1D4",
                ResourceKey = "FailedToClearStatusFromDefinitionFlowchartItems",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToClearStatusFromDefinitionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Short code C2A784B has seven characters where the others have eight. The attribute and
        /// ExceptionCode spell it identically, and nothing in this class pads or checks code
        /// length.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-C2A784B", "C2A784B", "Client", "DataProjectDesigner", "FailedToCreateDataProjectTable", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToCreateDataProjectTable(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToCreateDataProjectTable, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-C2A784B",
                ResourceKey = "FailedToCreateDataProjectTable",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToCreateDataProjectTable", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// The long key FailedToDetermineIfUserCanNavigateBackFromCurrentItem is used unchanged as
        /// the property name, the ResourceKey, the GetString key and the attribute's method name.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-244BAD71", "244BAD71", "Client", "DataProjectDesigner", "FailedToDetermineIfUserCanNavigateBackFromCurrentItem", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToDetermineIfUserCanNavigateBackFromCurrentItem(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToDetermineIfUserCanNavigateBackFromCurrentItem, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-244BAD71",
                ResourceKey = "FailedToDetermineIfUserCanNavigateBackFromCurrentItem",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToDetermineIfUserCanNavigateBackFromCurrentItem", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-DataProjectDesigner-2F257609", "2F257609", "Client", "DataProjectDesigner", "FailedToGetAllBlocksFromItems", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToGetAllBlocksFromItems(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToGetAllBlocksFromItems, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-2F257609",
                ResourceKey = "FailedToGetAllBlocksFromItems",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToGetAllBlocksFromItems", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// The only factory with a format argument: arg0 fills placeholder {0} of the resource
        /// text. If the text has no placeholder, arg0 is not shown. A placeholder index above 0
        /// makes string.Format throw FormatException, because only one argument is supplied.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-5CFF3AC0", "5CFF3AC0", "Client", "DataProjectDesigner", "FailedToGetBlockWithName", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToGetBlockWithName(global::System.Exception exception, object arg0)
        {
            // Example: if the resource text were Block {0} not found and arg0 were Source1,
            // Message would become Block Source1 not found. A null arg0 is formatted as an empty
            // string. With no format provider passed, string.Format formats arg0 using the current
            // culture.
            var result = new DataProjectDesignerPelneRexException(
                string.Format(PelneRexExceptions.DataProjectDesigner.FailedToGetBlockWithName, arg0), exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-5CFF3AC0",
                ResourceKey = "FailedToGetBlockWithName",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                // The invariant copy formats the neutral resource text with the same arg0, so both
                // messages show the same value. The formatting of arg0 still follows the current
                // culture, since no provider is passed here either.
                result.InvariantMessage = string.Format(PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToGetBlockWithName", System.Globalization.CultureInfo.InvariantCulture)!, arg0);
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Back to the single-cause shape with no format arguments; the key and the short code
        /// D04A9211 are the only distinct values.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-D04A9211", "D04A9211", "Client", "DataProjectDesigner", "FailedToHideAdorner", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToHideAdorner(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToHideAdorner, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-D04A9211",
                ResourceKey = "FailedToHideAdorner",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToHideAdorner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// The key spelling FailedToLoadFilePreviewIntoPreviewwindow is the exact resource name and
        /// must stay identical in all four places it appears.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-1F6D194E", "1F6D194E", "Client", "DataProjectDesigner", "FailedToLoadFilePreviewIntoPreviewwindow", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToLoadFilePreviewIntoPreviewwindow(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToLoadFilePreviewIntoPreviewwindow, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-1F6D194E",
                ResourceKey = "FailedToLoadFilePreviewIntoPreviewwindow",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToLoadFilePreviewIntoPreviewwindow", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Separate from the file-preview factory above, with its own key and short code 1CFDCE4A;
        /// like that one, it takes only the cause.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-1CFDCE4A", "1CFDCE4A", "Client", "DataProjectDesigner", "FailedToLoadPreview", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToLoadPreview(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToLoadPreview, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-1CFDCE4A",
                ResourceKey = "FailedToLoadPreview",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToLoadPreview", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-DataProjectDesigner-B5FE9CB0", "B5FE9CB0", "Client", "DataProjectDesigner", "FailedToPopulateDataProjectFields", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToPopulateDataProjectFields(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToPopulateDataProjectFields, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-B5FE9CB0",
                ResourceKey = "FailedToPopulateDataProjectFields",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToPopulateDataProjectFields", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Independent of FailedToHideAdorner in code: it has its own short code 59855AA0, its own
        /// key and its own resource entry, so editing one message leaves the other unchanged.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-59855AA0", "59855AA0", "Client", "DataProjectDesigner", "FailedToShowAdorner", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToShowAdorner(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToShowAdorner, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-59855AA0",
                ResourceKey = "FailedToShowAdorner",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToShowAdorner", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// The caller's exception is only handed to the base constructor; no line in this factory
        /// reads its message or type.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-3B82C74E", "3B82C74E", "Client", "DataProjectDesigner", "FailedToStartFileAnalysis", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToStartFileAnalysis(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToStartFileAnalysis, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-3B82C74E",
                ResourceKey = "FailedToStartFileAnalysis",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToStartFileAnalysis", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// The four identity values are set in one initializer, so the instance is never seen with
        /// a mix of default and specific values before AddMetadata runs.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-B0E250F2", "B0E250F2", "Client", "DataProjectDesigner", "FailedToUpdateCurrentDisplay", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToUpdateCurrentDisplay(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToUpdateCurrentDisplay, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-B0E250F2",
                ResourceKey = "FailedToUpdateCurrentDisplay",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdateCurrentDisplay", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        [ExceptionDisplay("Client-DataProjectDesigner-9E56D5DF", "9E56D5DF", "Client", "DataProjectDesigner", "FailedToUpdateInformationalMessage", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToUpdateInformationalMessage(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.FailedToUpdateInformationalMessage, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-9E56D5DF",
                ResourceKey = "FailedToUpdateInformationalMessage",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdateInformationalMessage", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// As in every cause-taking factory, the inner exception's own text enters neither Message
        /// nor InvariantMessage; both come only from resources keyed by
        /// FailedToUpdatePrimaryKeyAgainstFileFields.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-964DB6D2", "964DB6D2", "Client", "DataProjectDesigner", "FailedToUpdatePrimaryKeyAgainstFileFields", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException FailedToUpdatePrimaryKeyAgainstFileFields(global::System.Exception exception)
        {
            var result = new DataProjectDesignerPelneRexException(
                PelneRexExceptions.DataProjectDesigner.FailedToUpdatePrimaryKeyAgainstFileFields, exception)
            {
                ExceptionCode = "Client-DataProjectDesigner-964DB6D2",
                ResourceKey = "FailedToUpdatePrimaryKeyAgainstFileFields",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdatePrimaryKeyAgainstFileFields", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

        /// <summary>
        /// Like the first two factories, this one takes no cause. It uses the single-argument
        /// constructor, so no inner exception is passed to the base.
        /// </summary>
        [ExceptionDisplay("Client-DataProjectDesigner-EE492858", "EE492858", "Client", "DataProjectDesigner", "ReferenceTableIsNotValid", "DataProjectDesignerPelneRexException")]
        public static DataProjectDesignerPelneRexException ReferenceTableIsNotValid()
        {
            var result = new DataProjectDesignerPelneRexException(PelneRexExceptions.DataProjectDesigner.ReferenceTableIsNotValid)
            {
                ExceptionCode = "Client-DataProjectDesigner-EE492858",
                ResourceKey = "ReferenceTableIsNotValid",
                ResourceFileName = "DataProjectDesigner",
                ResourceGroupName = "Client",
            };
            // The same culture check as in every factory: the invariant lookup for
            // ReferenceTableIsNotValid happens only when IsInvariantUICulture returns false.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.DataProjectDesigner.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("ReferenceTableIsNotValid", System.Globalization.CultureInfo.InvariantCulture)!;
            }
            return result.AddMetadata<DataProjectDesignerPelneRexException>();
        }

    }
}
