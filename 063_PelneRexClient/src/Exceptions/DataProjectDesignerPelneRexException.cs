/*
 * Builds client-side exceptions for the data project designer. Each exception carries a resource
 * group, a resource file name, a resource key and an exception code made of the group, the file
 * name and a suffix joined by hyphens. Every named factory reads its message from a generated
 * resource class and keeps any causing exception as the inner exception. It then replaces the key
 * and code that the constructor set as defaults and, depending on a culture check, also stores an
 * invariant-culture copy of the text. The WithMessage factories keep the constructor defaults
 * instead. Every factory passes the exception through AddMetadata and returns it without throwing,
 * so callers throw it themselves.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// Subclass of the shared PelneRexException, created mostly through the static factories below.
    /// Each named factory pairs one resource key with one fixed exception code. The
    /// ExceptionDisplay attribute above a factory repeats those values: full code, suffix, group,
    /// file, method name and class name. An edit to a code or key in a method body therefore has to
    /// be copied into its attribute to keep the two matching.
    /// </summary>
    public class DataProjectDesignerPelneRexException : PelneRex.Shared.Exceptions.PelneRexException
    {
        /// <summary>
        /// The three constructors assign the same four defaults, so an exception built directly,
        /// without a factory, still has the file name, the group, the DynamicMessage key and the
        /// 0000000 code. This overload passes no message and relies on the base parameterless
        /// constructor.
        /// </summary>
        public DataProjectDesignerPelneRexException() {
            this.ResourceFileName = "DataProjectDesigner";
            this.ResourceGroupName = "Client";
            // The WithMessage factories keep this key alongside caller-supplied text. Each named
            // factory overwrites it after construction with its own resource name.
            this.ResourceKey = "DynamicMessage";
            // Every code follows the pattern group, file, suffix; for example, FailedToHideAdorner
            // later replaces this value with Client-DataProjectDesigner-D04A9211. Factories
            // replace the whole string, never just the suffix.
            this.ExceptionCode = "Client-DataProjectDesigner-0000000";
        }
        /// <summary>
        /// The message goes to the base unchanged. The defaults are assigned in the body, which
        /// runs after the base constructor, so these values replace any the base may have given the
        /// same properties.
        /// </summary>
        public DataProjectDesignerPelneRexException(string message) : base(message) { 
            this.ResourceFileName = "DataProjectDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DataProjectDesigner-0000000";
        }
        /// <summary>
        /// Keeps the cause as InnerException, which preserves the original failure and its stack
        /// trace. Every factory that takes an exception parameter relies on this overload.
        /// </summary>
        public DataProjectDesignerPelneRexException(string message, System.Exception inner) : base(message, inner) {
            this.ResourceFileName = "DataProjectDesigner";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-DataProjectDesigner-0000000";
        }


        /// <summary>
        /// The attribute for the free-text factory records the 0000000 code and the WithMessage
        /// name. These match the constructor defaults, because this path sets no code or key of its
        /// own.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-0000000", "0000000", "Client", "DataProjectDesigner", "WithMessage", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException WithMessage(System.String message) {
            // There is no resource lookup and no InvariantMessage on this path. The caller's text
            // is used exactly as given, in whatever language it was written, and only metadata is
            // attached before returning.
            return new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(message).AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }
        /// <summary>
        /// Overload that also keeps a cause. Unlike the other public factories, it has no
        /// ExceptionDisplay attribute of its own.
        /// </summary>
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException WithMessage(System.String message, System.Exception exception) {
            // The result of AddMetadata is returned as this concrete type with no cast, because
            // the generic argument names the concrete class and the call yields that type back.
            return new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(message, exception).AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// First of the named factories. Each one below follows the same sequence and differs only
        /// in its resource key, its code, and whether it takes a cause or a format argument.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-4EC9FEB7", "4EC9FEB7", "Client", "DataProjectDesigner", "ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters() {
            // The user-facing text is read through the resource class's property, so its language
            // follows that class's culture handling rather than a fixed culture.
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters;
            // Built without an inner exception, because this factory takes no cause parameter.
            // Message is the localized text read on the line above.
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc);
            // Code and key are set after construction and replace the 0000000 and DynamicMessage
            // defaults the constructor just assigned. Without these two lines, the result would be
            // indistinguishable from one built by WithMessage.
            ex.ExceptionCode = "Client-DataProjectDesigner-4EC9FEB7";
            ex.ResourceKey = "ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters";
            // File name and group are reassigned with the values the constructor already gave.
            // Removing them changes nothing at run time as long as the constructor defaults stay
            // the same.
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            // InvariantMessage is filled only when IsInvariantUICulture returns false for the
            // resource class's culture. When the check returns true, the property is not assigned
            // here, and Message is the only text.
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources by key.
                // The key string must match the resource name behind the property read above,
                // because ResourceManager returns null for an unknown key and InvariantMessage
                // would then be null.
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("ConfigurationSettingsEitherDontExistOrArentValidFileAnalysisDelimitersSeparatorOrFileAnalysisDelimiters", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            // AddMetadata is called last, after every property has its final value. The exception
            // is returned rather than thrown, so a caller writes throw in front of the factory
            // call.
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Takes no parameters, like the factory above and ReferenceTableIsNotValid. The other
        /// named factories require the causing exception.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-119A62B9", "119A62B9", "Client", "DataProjectDesigner", "DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock() {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock;
            // Same shape as the factory above: no cause is passed, so InnerException stays null.
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc);
            ex.ExceptionCode = "Client-DataProjectDesigner-119A62B9";
            ex.ResourceKey = "DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                // The lookup key is the same literal as the ResourceKey assigned above. Renaming
                // the resource means updating the property name, both literals and the attribute.
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("DataProjectProjectIsEitherEmptyOrInitialBlockIsNotDatasourceblock", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// From here on, most factories wrap a caught failure: the exception parameter becomes
        /// InnerException. A null argument is accepted by the Exception constructor and simply
        /// leaves no inner exception.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-2D92A933", "2D92A933", "Client", "DataProjectDesigner", "FailedToApplyCurrentStatusToDefinitionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToApplyCurrentStatusToDefinitionFlowchartItems(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToApplyCurrentStatusToDefinitionFlowchartItems;
            // Message holds only the fixed localized text. Details of the cause stay in
            // InnerException and are not merged into the message.
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-2D92A933";
            ex.ResourceKey = "FailedToApplyCurrentStatusToDefinitionFlowchartItems";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyCurrentStatusToDefinitionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Counterpart to the definition-flowchart factory above, with the same steps but a
        /// different key and code. The two failures can be told apart by ExceptionCode alone.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-464E173E", "464E173E", "Client", "DataProjectDesigner", "FailedToApplyCurrentStatusToExecutionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToApplyCurrentStatusToExecutionFlowchartItems(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToApplyCurrentStatusToExecutionFlowchartItems;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            // Suffix 464E173E appears both here and as the second attribute argument above. The
            // full string must equal the first attribute argument.
            ex.ExceptionCode = "Client-DataProjectDesigner-464E173E";
            ex.ResourceKey = "FailedToApplyCurrentStatusToExecutionFlowchartItems";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyCurrentStatusToExecutionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a failure with the same steps as the factories above. Only the key
        /// FailedToApplyNewFieldsCollectionToEditor and its code are specific to this method.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-436D5D79", "436D5D79", "Client", "DataProjectDesigner", "FailedToApplyNewFieldsCollectionToEditor", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToApplyNewFieldsCollectionToEditor(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToApplyNewFieldsCollectionToEditor;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            // Example of the pattern: group Client, file DataProjectDesigner and suffix 436D5D79
            // give the first attribute argument exactly.
            ex.ExceptionCode = "Client-DataProjectDesigner-436D5D79";
            ex.ResourceKey = "FailedToApplyNewFieldsCollectionToEditor";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToApplyNewFieldsCollectionToEditor", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToClearFixedWidthEditor key. The message is the resource
        /// text alone, with nothing from the cause added.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-A2305FCC", "A2305FCC", "Client", "DataProjectDesigner", "FailedToClearFixedWidthEditor", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToClearFixedWidthEditor(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToClearFixedWidthEditor;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-A2305FCC";
            ex.ResourceKey = "FailedToClearFixedWidthEditor";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToClearFixedWidthEditor", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Clear-status counterpart to the apply-status factory for definition flowchart items. Its
        /// distinct code lets a clear failure be told apart from an apply failure.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-DA3DD1D4", "DA3DD1D4", "Client", "DataProjectDesigner", "FailedToClearStatusFromDefinitionFlowchartItems", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToClearStatusFromDefinitionFlowchartItems(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToClearStatusFromDefinitionFlowchartItems;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-DA3DD1D4";
            ex.ResourceKey = "FailedToClearStatusFromDefinitionFlowchartItems";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToClearStatusFromDefinitionFlowchartItems", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Suffixes differ in length: this one has seven characters where most have eight. Code
        /// that reads ExceptionCode should split on hyphens rather than assume a fixed width.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-C2A784B", "C2A784B", "Client", "DataProjectDesigner", "FailedToCreateDataProjectTable", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToCreateDataProjectTable(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToCreateDataProjectTable;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            // The code string must match the first attribute argument above, C2A784B suffix
            // included, character for character.
            ex.ExceptionCode = "Client-DataProjectDesigner-C2A784B";
            ex.ResourceKey = "FailedToCreateDataProjectTable";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToCreateDataProjectTable", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToDetermineIfUserCanNavigateBackFromCurrentItem key. The
        /// steps are the same as in the other cause-taking factories.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-244BAD71", "244BAD71", "Client", "DataProjectDesigner", "FailedToDetermineIfUserCanNavigateBackFromCurrentItem", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToDetermineIfUserCanNavigateBackFromCurrentItem(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToDetermineIfUserCanNavigateBackFromCurrentItem;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-244BAD71";
            ex.ResourceKey = "FailedToDetermineIfUserCanNavigateBackFromCurrentItem";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToDetermineIfUserCanNavigateBackFromCurrentItem", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToGetAllBlocksFromItems key. Its sibling below adds a
        /// block name to the message.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-2F257609", "2F257609", "Client", "DataProjectDesigner", "FailedToGetAllBlocksFromItems", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToGetAllBlocksFromItems(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToGetAllBlocksFromItems;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-2F257609";
            ex.ResourceKey = "FailedToGetAllBlocksFromItems";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToGetAllBlocksFromItems", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// This is the only factory that formats its message. arg0 is inserted into both the
        /// localized and the invariant text, while ResourceKey stays the bare resource name, so the
        /// key alone does not carry the inserted value.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-5CFF3AC0", "5CFF3AC0", "Client", "DataProjectDesigner", "FailedToGetBlockWithName", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToGetBlockWithName(System.Exception exception, object arg0) {
            // string.Format replaces the {0} placeholder with arg0. For example, a format of "X
            // {0}" with arg0 "Join1" gives "X Join1", and a null arg0 becomes an empty string. A
            // placeholder index above 0 throws FormatException.
            var loc = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToGetBlockWithName, arg0);
            // The cause still becomes InnerException. Only the message text differs from the other
            // cause-taking factories.
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-5CFF3AC0";
            ex.ResourceKey = "FailedToGetBlockWithName";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                // The invariant format string is fetched by key and then formatted with the same
                // arg0. GetString must find the key, because string.Format throws
                // ArgumentNullException on a null format. Both Format calls use the current
                // culture to render arg0, so a numeric arg0 looks the same in both texts.
                var invariant = string.Format(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToGetBlockWithName", System.Globalization.CultureInfo.InvariantCulture), arg0);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Pairs with FailedToShowAdorner further down; each has its own key and code.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-D04A9211", "D04A9211", "Client", "DataProjectDesigner", "FailedToHideAdorner", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToHideAdorner(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToHideAdorner;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-D04A9211";
            ex.ResourceKey = "FailedToHideAdorner";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToHideAdorner", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToLoadFilePreviewIntoPreviewwindow key. The lowercase
        /// spelling in the key must match the resource name exactly, both in the property and in
        /// the GetString literal.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-1F6D194E", "1F6D194E", "Client", "DataProjectDesigner", "FailedToLoadFilePreviewIntoPreviewwindow", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToLoadFilePreviewIntoPreviewwindow(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToLoadFilePreviewIntoPreviewwindow;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-1F6D194E";
            ex.ResourceKey = "FailedToLoadFilePreviewIntoPreviewwindow";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToLoadFilePreviewIntoPreviewwindow", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Separate from the file preview factory above, with its own key FailedToLoadPreview and
        /// its own code.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-1CFDCE4A", "1CFDCE4A", "Client", "DataProjectDesigner", "FailedToLoadPreview", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToLoadPreview(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToLoadPreview;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-1CFDCE4A";
            ex.ResourceKey = "FailedToLoadPreview";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToLoadPreview", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToPopulateDataProjectFields key, using the same steps as
        /// the factories above.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-B5FE9CB0", "B5FE9CB0", "Client", "DataProjectDesigner", "FailedToPopulateDataProjectFields", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToPopulateDataProjectFields(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToPopulateDataProjectFields;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-B5FE9CB0";
            ex.ResourceKey = "FailedToPopulateDataProjectFields";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToPopulateDataProjectFields", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Show counterpart to FailedToHideAdorner, built the same way with a different key and
        /// code.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-59855AA0", "59855AA0", "Client", "DataProjectDesigner", "FailedToShowAdorner", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToShowAdorner(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToShowAdorner;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-59855AA0";
            ex.ResourceKey = "FailedToShowAdorner";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToShowAdorner", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToStartFileAnalysis key. The settings problem near the top
        /// of the class is a separate, parameterless factory with no cause.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-3B82C74E", "3B82C74E", "Client", "DataProjectDesigner", "FailedToStartFileAnalysis", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToStartFileAnalysis(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToStartFileAnalysis;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-3B82C74E";
            ex.ResourceKey = "FailedToStartFileAnalysis";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToStartFileAnalysis", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToUpdateCurrentDisplay key, using the same steps as the
        /// factories above.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-B0E250F2", "B0E250F2", "Client", "DataProjectDesigner", "FailedToUpdateCurrentDisplay", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToUpdateCurrentDisplay(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToUpdateCurrentDisplay;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-B0E250F2";
            ex.ResourceKey = "FailedToUpdateCurrentDisplay";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdateCurrentDisplay", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToUpdateInformationalMessage key, using the same steps as
        /// the factories above.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-9E56D5DF", "9E56D5DF", "Client", "DataProjectDesigner", "FailedToUpdateInformationalMessage", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToUpdateInformationalMessage(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToUpdateInformationalMessage;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-9E56D5DF";
            ex.ResourceKey = "FailedToUpdateInformationalMessage";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdateInformationalMessage", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Wraps a cause under the FailedToUpdatePrimaryKeyAgainstFileFields key, using the same
        /// steps as the factories above.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-964DB6D2", "964DB6D2", "Client", "DataProjectDesigner", "FailedToUpdatePrimaryKeyAgainstFileFields", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException FailedToUpdatePrimaryKeyAgainstFileFields(System.Exception exception) {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.FailedToUpdatePrimaryKeyAgainstFileFields;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc, exception);
            ex.ExceptionCode = "Client-DataProjectDesigner-964DB6D2";
            ex.ResourceKey = "FailedToUpdatePrimaryKeyAgainstFileFields";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("FailedToUpdatePrimaryKeyAgainstFileFields", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }


        /// <summary>
        /// Parameterless, like the first two named factories. InnerException stays null, and the
        /// message comes only from the resources.
        /// </summary>
        [ExceptionDisplay(
            "Client-DataProjectDesigner-EE492858", "EE492858", "Client", "DataProjectDesigner", "ReferenceTableIsNotValid", "DataProjectDesignerPelneRexException")]
        public static PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException ReferenceTableIsNotValid() {
            var loc = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ReferenceTableIsNotValid;
            var ex = new PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException(loc);
            ex.ExceptionCode = "Client-DataProjectDesigner-EE492858";
            ex.ResourceKey = "ReferenceTableIsNotValid";
            ex.ResourceFileName = "DataProjectDesigner";
            ex.ResourceGroupName = "Client";
            if (!PelneRex.Shared.ExceptionExtensions.IsInvariantUICulture(PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.Culture))
            {
                var invariant = PelneRex.Client.Exceptions.Globalization.PelneRexExceptions.DataProjectDesigner.ResourceManager.GetString("ReferenceTableIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
                ex.InvariantMessage = invariant;
            }
            // Like every factory, this returns the exception with its metadata attached and leaves
            // throwing to the caller.
            return ex.AddMetadata<PelneRex.Client.Exceptions.DataProjectDesignerPelneRexException>();
        }

    }
}
