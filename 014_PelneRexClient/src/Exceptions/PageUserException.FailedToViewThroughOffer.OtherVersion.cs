/*
 * Builds `PageUserException` objects for page-level failures in the client, one static factory per
 * failure, and returns each object for the caller to throw. Every factory follows the same
 * sequence. It reads the message text for the current culture from the `Page` resource class,
 * either with or without an inner exception and `string.Format` arguments. It stamps the code and
 * resource coordinates onto the instance. When the resource culture is not invariant, it also
 * stores an invariant-culture copy of the text. Last, it passes the instance through
 * `AddMetadata`. The class is partial, so these factories add to the type's other members.
 */
namespace PelneRex.Client.Exceptions
{
    using PelneRex.Shared;
    
    public partial class PageUserException : PelneRex.Shared.Exceptions.UserException
    {
        /// <summary>
        /// The attribute's first argument is "Client-Page-" followed by its second argument, then
        /// come the group name, file name, resource key and type name. These are copied by hand
        /// into the initializer below. The attribute sits on the method and the properties sit on
        /// each instance, so nothing keeps the two in step if one is edited.
        /// </summary>
        [ExceptionDisplay("Client-Page-2BBEAD74", "2BBEAD74", "Client", "Page", "FailedToViewSegmentSummaryWindow", "PageUserException")]
        public static PageUserException FailedToViewSegmentSummaryWindow(System.Exception exception) 
        {
            // The caught exception goes in as the second constructor argument, so the original
            // failure travels with the user-facing one. The message is read from the resource
            // property at the moment of the call, so it follows whatever `Culture` holds then.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToViewSegmentSummaryWindow, exception) { ExceptionCode = "Client-Page-2BBEAD74", ResourceKey = "FailedToViewSegmentSummaryWindow", ResourceFileName = "Page", ResourceGroupName = "Client" };
            // Only a non-invariant culture needs a second lookup. When the culture is invariant,
            // the constructor's message already came from that culture, so `InvariantMessage` is
            // left unassigned here.
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The literal key must match the resource name exactly.
                // `ResourceManager.GetString` returns null for an unknown key, and a typo here
                // would silently give a null `InvariantMessage` while the compile-checked property
                // above still works.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToViewSegmentSummaryWindow", System.Globalization.CultureInfo.InvariantCulture);
            }
            // `AddMetadata` runs last, after `InvariantMessage` may have been set, so it sees the
            // finished instance. Its generic argument names the concrete type, and its result, not
            // the local `ex`, is what the caller receives.
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the second factory that wraps a caught exception. It differs from the one above
        /// only in its key and in its code "Client-Page-45AB63D1", which appear in both the
        /// attribute and the initializer.
        /// </summary>
        [ExceptionDisplay("Client-Page-45AB63D1", "45AB63D1", "Client", "Page", "FailedToViewSelectedAudienceSnapshotInstance", "PageUserException")]
        public static PageUserException FailedToViewSelectedAudienceSnapshotInstance(System.Exception exception) 
        {
            // The resource key appears three times in this method: as the property name, as
            // `ResourceKey` and as the `GetString` literal. Renaming the resource means updating
            // all three plus the attribute.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToViewSelectedAudienceSnapshotInstance, exception) { ExceptionCode = "Client-Page-45AB63D1", ResourceKey = "FailedToViewSelectedAudienceSnapshotInstance", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Traced with the UI culture set to fr-FR: `Message` holds the text resolved for
                // French, or its fallback through `ResourceManager`'s parent-culture chain.
                // `InvariantMessage` holds the neutral text for the same key, giving a
                // culture-independent form of the same error.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToViewSelectedAudienceSnapshotInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// The caller supplies the underlying exception. The user-facing text itself carries no
        /// arguments, so details of the failure survive only through the inner exception.
        /// </summary>
        [ExceptionDisplay("Client-Page-17D9E9A1", "17D9E9A1", "Client", "Page", "FailedToViewWikiPageProvided", "PageUserException")]
        public static PageUserException FailedToViewWikiPageProvided(System.Exception exception) 
        {
            // `ResourceFileName` "Page" and `ResourceGroupName` "Client" are the same for every
            // factory here. Only `ExceptionCode` and `ResourceKey` distinguish one failure from
            // another on the instance.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToViewWikiPageProvided, exception) { ExceptionCode = "Client-Page-17D9E9A1", ResourceKey = "FailedToViewWikiPageProvided", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The `InvariantCulture` argument forces the lookup past the current UI culture to
                // the neutral resources, whatever the `Culture` property holds.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToViewWikiPageProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the last of the first group of four factories that take an inner exception
        /// before the parameterless ones begin. The code is "Client-Page-1B8C5878".
        /// </summary>
        [ExceptionDisplay("Client-Page-1B8C5878", "1B8C5878", "Client", "Page", "FailedToViewWorkflowResults", "PageUserException")]
        public static PageUserException FailedToViewWorkflowResults(System.Exception exception) 
        {
            // As with the other wrapping factories, the exception parameter is passed straight to
            // the constructor without a check here, so whatever the caller hands over becomes the
            // inner exception.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FailedToViewWorkflowResults, exception) { ExceptionCode = "Client-Page-1B8C5878", ResourceKey = "FailedToViewWorkflowResults", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This lookup happens only on the non-invariant branch, so in an invariant-culture
                // process the resource file is consulted once per call instead of twice.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FailedToViewWorkflowResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returning the `AddMetadata` result keeps the static return type `PageUserException`,
            // so callers can write `throw PageUserException.FailedToViewWorkflowResults(e)`
            // directly.
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the first parameterless factory. No inner exception is attached, which suits
        /// conditions found by a check, such as an unsuitable file choice, instead of a caught
        /// failure.
        /// </summary>
        [ExceptionDisplay("Client-Page-FE6214ED", "FE6214ED", "Client", "Page", "FileChosenIsNotValidReport", "PageUserException")]
        public static PageUserException FileChosenIsNotValidReport() 
        {
            // With a single constructor argument, the instance carries only the localized text and
            // the initializer values, with no cause chain.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FileChosenIsNotValidReport) { ExceptionCode = "Client-Page-FE6214ED", ResourceKey = "FileChosenIsNotValidReport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key literal here, "FileChosenIsNotValidReport", must equal `ResourceKey` two
                // lines up. Both are plain strings, so the compiler does not compare them.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FileChosenIsNotValidReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory differs from `ItemCouldntBeOpenedInDesigner`,
        /// `MetricCouldntBeOpenedInDesigner` and `OfferCouldntBeOpenedInDesigner` below only by key
        /// and code. Picking the right one decides which text and code the user sees.
        /// </summary>
        [ExceptionDisplay("Client-Page-AFBDEDB1", "AFBDEDB1", "Client", "Page", "FileCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException FileCouldntBeOpenedInDesigner() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FileCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-AFBDEDB1", ResourceKey = "FileCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // An invariant lookup that returns null leaves `InvariantMessage` null. Nothing in
                // this method substitutes the localized `Message` for it.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FileCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory is parameterless, so the message cannot name the missing file. Any path has
        /// to be reported by other means.
        /// </summary>
        [ExceptionDisplay("Client-Page-7DB14201", "7DB14201", "Client", "Page", "FileToUploadDoesNotExist", "PageUserException")]
        public static PageUserException FileToUploadDoesNotExist() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.FileToUploadDoesNotExist) { ExceptionCode = "Client-Page-7DB14201", ResourceKey = "FileToUploadDoesNotExist", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The lookup result is assigned as is, and this factory passes no arguments, so
                // any placeholders in the resource text stay literal.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("FileToUploadDoesNotExist", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory is parameterless despite naming a load failure, so no cause is attached
        /// here. Code "Client-Page-28A2373C".
        /// </summary>
        [ExceptionDisplay("Client-Page-28A2373C", "28A2373C", "Client", "Page", "InteractionThatCreatedThisInstanceCouldNotBeLoaded", "PageUserException")]
        public static PageUserException InteractionThatCreatedThisInstanceCouldNotBeLoaded() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.InteractionThatCreatedThisInstanceCouldNotBeLoaded) { ExceptionCode = "Client-Page-28A2373C", ResourceKey = "InteractionThatCreatedThisInstanceCouldNotBeLoaded", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("InteractionThatCreatedThisInstanceCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the first factory that formats its message. `arg0` is substituted into the
        /// resource template once for the current culture and once for the invariant culture.
        /// </summary>
        [ExceptionDisplay("Client-Page-B1195BAC", "B1195BAC", "Client", "Page", "InvalidFileName", "PageUserException")]
        public static PageUserException InvalidFileName(object arg0) 
        {
            // `string.Format` replaces {0} with `arg0`, and a null `arg0` becomes an empty string.
            // A template that referred to {1} or higher would throw `FormatException` here, before
            // any exception object exists.
            var ex = new PageUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.InvalidFileName, arg0)) { ExceptionCode = "Client-Page-B1195BAC", ResourceKey = "InvalidFileName", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant template is formatted with the same `arg0`. If the key were
                // missing, `GetString` would return null and `string.Format` would throw
                // `ArgumentNullException` instead of producing a message.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("InvalidFileName", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the general "could not be opened" case, separate from the designer-specific
        /// `ItemCouldntBeOpenedInDesigner` that follows. The two have distinct codes, so callers
        /// choose by context.
        /// </summary>
        [ExceptionDisplay("Client-Page-43DED7FC", "43DED7FC", "Client", "Page", "ItemCouldntBeOpened", "PageUserException")]
        public static PageUserException ItemCouldntBeOpened() 
        {
            // There are no arguments and no inner exception, so the resulting text is fixed for a
            // given culture.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ItemCouldntBeOpened) { ExceptionCode = "Client-Page-43DED7FC", ResourceKey = "ItemCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ItemCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory pairs with `ItemCouldntBeOpened` above. Only the key and the code
        /// "Client-Page-F9FA226E" set them apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9FA226E", "F9FA226E", "Client", "Page", "ItemCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException ItemCouldntBeOpenedInDesigner() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ItemCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-F9FA226E", ResourceKey = "ItemCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string is the same one passed to the attribute as its fifth argument, so
                // the displayed key and the looked-up resource stay aligned only while both are
                // edited together.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ItemCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory takes two formatting arguments, which fill {0} and {1} of the template in
        /// the order given.
        /// </summary>
        [ExceptionDisplay("Client-Page-C348182C", "C348182C", "Client", "Page", "ItemsOutOfCouldNotBeRemoved", "PageUserException")]
        public static PageUserException ItemsOutOfCouldNotBeRemoved(object arg0, object arg1) 
        {
            // Traced: `ItemsOutOfCouldNotBeRemoved(3, 10)` puts "3" where the template has {0} and
            // "10" where it has {1}. Swapping the arguments swaps them in the text. Non-string
            // arguments are formatted with the current culture, so 1234.5 under de-DE becomes
            // "1234,5".
            var ex = new PageUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ItemsOutOfCouldNotBeRemoved, arg0, arg1)) { ExceptionCode = "Client-Page-C348182C", ResourceKey = "ItemsOutOfCouldNotBeRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Because this `string.Format` overload takes no format provider, the invariant
                // message also formats `arg0` and `arg1` with the current culture. Only the
                // surrounding template is invariant.
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ItemsOutOfCouldNotBeRemoved", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is a sibling of `ItemsOutOfCouldNotBeRemoved` with the same two-argument shape but
        /// its own key and code. The two are not interchangeable, since their templates differ.
        /// </summary>
        [ExceptionDisplay("Client-Page-7A6B5FBF", "7A6B5FBF", "Client", "Page", "ItemsOutOfWereNotRemoved", "PageUserException")]
        public static PageUserException ItemsOutOfWereNotRemoved(object arg0, object arg1) 
        {
            // Both arguments are boxed as `object`. Any value type passed in, such as an `int`
            // count, is formatted through its `ToString` with the current culture.
            var ex = new PageUserException(string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ItemsOutOfWereNotRemoved, arg0, arg1)) { ExceptionCode = "Client-Page-7A6B5FBF", ResourceKey = "ItemsOutOfWereNotRemoved", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = string.Format(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ItemsOutOfWereNotRemoved", System.Globalization.CultureInfo.InvariantCulture), arg0, arg1);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory is parameterless and has code "Client-Page-49645E4D". It shares the
        /// attribute pattern described for the first factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-49645E4D", "49645E4D", "Client", "Page", "LandingPageCouldntBeOpened", "PageUserException")]
        public static PageUserException LandingPageCouldntBeOpened() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.LandingPageCouldntBeOpened) { ExceptionCode = "Client-Page-49645E4D", ResourceKey = "LandingPageCouldntBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The fallback path for a missing invariant key is the same as elsewhere:
                // `GetString` returns null and `InvariantMessage` stays null.
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("LandingPageCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is one of the four "opened in designer" factories. Its code "Client-Page-215C32F3"
        /// is what tells it apart from the item, file and offer variants.
        /// </summary>
        [ExceptionDisplay("Client-Page-215C32F3", "215C32F3", "Client", "Page", "MetricCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException MetricCouldntBeOpenedInDesigner() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.MetricCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-215C32F3", ResourceKey = "MetricCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("MetricCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// The unusual capitalisation in `ModelProjectCouldnTBeOpened` is part of the resource key.
        /// It must be kept exactly in the literals below, or the lookups stop matching the resource
        /// entry.
        /// </summary>
        [ExceptionDisplay("Client-Page-50EB3EA7", "50EB3EA7", "Client", "Page", "ModelProjectCouldnTBeOpened", "PageUserException")]
        public static PageUserException ModelProjectCouldnTBeOpened() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ModelProjectCouldnTBeOpened) { ExceptionCode = "Client-Page-50EB3EA7", ResourceKey = "ModelProjectCouldnTBeOpened", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("ModelProjectCouldnTBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the first of four "new audience cannot be created" factories. Each has its own
        /// key and code and no arguments, so the caller chooses the variant that matches the
        /// missing configuration.
        /// </summary>
        [ExceptionDisplay("Client-Page-F40E96F1", "F40E96F1", "Client", "Page", "NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured", "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured) { ExceptionCode = "Client-Page-F40E96F1", ResourceKey = "NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NewAudienceCannotBeCreatedAsNoAudienceDefinitionsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This variant has its own code "Client-Page-DAB81C51" and differs from its siblings only
        /// in key and code.
        /// </summary>
        [ExceptionDisplay("Client-Page-DAB81C51", "DAB81C51", "Client", "Page", "NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured", "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured) { ExceptionCode = "Client-Page-DAB81C51", ResourceKey = "NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NewAudienceCannotBeCreatedAsNoDocumentDatabaseOfferHistoryDefinitionsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// In this variant, the long key is repeated verbatim in the attribute, the initializer and
        /// the `GetString` call. All three must change together.
        /// </summary>
        [ExceptionDisplay("Client-Page-ADB2517E", "ADB2517E", "Client", "Page", "NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured", "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured) { ExceptionCode = "Client-Page-ADB2517E", ResourceKey = "NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NewAudienceCannotBeCreatedAsNoNoSQLCollectionDefinitionsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the last of the four audience-creation factories, with code
        /// "Client-Page-4928802C".
        /// </summary>
        [ExceptionDisplay("Client-Page-4928802C", "4928802C", "Client", "Page", "NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured", "PageUserException")]
        public static PageUserException NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured) { ExceptionCode = "Client-Page-4928802C", ResourceKey = "NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NewAudienceCannotBeCreatedAsNoNoSQLOfferHistoryDefinitionsHaveBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory takes no arguments, so the message cannot name the snapshot involved.
        /// </summary>
        [ExceptionDisplay("Client-Page-78E3F3F7", "78E3F3F7", "Client", "Page", "NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot", "PageUserException")]
        public static PageUserException NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot) { ExceptionCode = "Client-Page-78E3F3F7", ResourceKey = "NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoAudienceInstancesHaveBeenGeneratedForThisAudienceSnapshot", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// Unlike its neighbours, this factory takes an inner exception, so a cause can be chained
        /// to the dashboard cell message.
        /// </summary>
        [ExceptionDisplay("Client-Page-C22AF678", "C22AF678", "Client", "Page", "NoDashboardPartHasBeenAssignedToThisCellToConfigure", "PageUserException")]
        public static PageUserException NoDashboardPartHasBeenAssignedToThisCellToConfigure(System.Exception exception) 
        {
            // The exception is forwarded to the constructor in the same position as in the
            // `FailedToView` factories, ahead of the initializer values.
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoDashboardPartHasBeenAssignedToThisCellToConfigure, exception) { ExceptionCode = "Client-Page-C22AF678", ResourceKey = "NoDashboardPartHasBeenAssignedToThisCellToConfigure", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoDashboardPartHasBeenAssignedToThisCellToConfigure", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory is parameterless, unlike the preceding dashboard factory, so no cause is
        /// chained here.
        /// </summary>
        [ExceptionDisplay("Client-Page-9ECE1E79", "9ECE1E79", "Client", "Page", "NoDashboardWasProvidedToView", "PageUserException")]
        public static PageUserException NoDashboardWasProvidedToView() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoDashboardWasProvidedToView) { ExceptionCode = "Client-Page-9ECE1E79", ResourceKey = "NoDashboardWasProvidedToView", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoDashboardWasProvidedToView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory also wraps a caught exception, so the failure that revealed the missing
        /// default page is kept on the result.
        /// </summary>
        [ExceptionDisplay("Client-Page-95CAC78F", "95CAC78F", "Client", "Page", "NoDefaultPageHasBeenConfigured", "PageUserException")]
        public static PageUserException NoDefaultPageHasBeenConfigured(System.Exception exception) 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoDefaultPageHasBeenConfigured, exception) { ExceptionCode = "Client-Page-95CAC78F", ResourceKey = "NoDefaultPageHasBeenConfigured", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoDefaultPageHasBeenConfigured", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory is parameterless, with code "Client-Page-793E5691".
        /// </summary>
        [ExceptionDisplay("Client-Page-793E5691", "793E5691", "Client", "Page", "NoOrganizationDefinitionHasBeenCreated", "PageUserException")]
        public static PageUserException NoOrganizationDefinitionHasBeenCreated() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoOrganizationDefinitionHasBeenCreated) { ExceptionCode = "Client-Page-793E5691", ResourceKey = "NoOrganizationDefinitionHasBeenCreated", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoOrganizationDefinitionHasBeenCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This factory and `NoUrlreportHasBeenSpecifiedForThisReport` below are separate resource
        /// entries with separate codes. Which one a caller picks decides the text and the code
        /// shown.
        /// </summary>
        [ExceptionDisplay("Client-Page-F46BC491", "F46BC491", "Client", "Page", "NoURLHasBeenSpecifiedForThisReport", "PageUserException")]
        public static PageUserException NoURLHasBeenSpecifiedForThisReport() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoURLHasBeenSpecifiedForThisReport) { ExceptionCode = "Client-Page-F46BC491", ResourceKey = "NoURLHasBeenSpecifiedForThisReport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoURLHasBeenSpecifiedForThisReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This code string is copied as is into both the attribute and `ExceptionCode`. Nothing
        /// derives one from the other.
        /// </summary>
        [ExceptionDisplay("Client-Page-3F6ED97", "3F6ED97", "Client", "Page", "NoUrlreportHasBeenSpecifiedForThisReport", "PageUserException")]
        public static PageUserException NoUrlreportHasBeenSpecifiedForThisReport() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.NoUrlreportHasBeenSpecifiedForThisReport) { ExceptionCode = "Client-Page-3F6ED97", ResourceKey = "NoUrlreportHasBeenSpecifiedForThisReport", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("NoUrlreportHasBeenSpecifiedForThisReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ex.AddMetadata<PageUserException>();
        }
        
        /// <summary>
        /// This is the final factory. It follows the parameterless pattern, with code
        /// "Client-Page-F8662FC7".
        /// </summary>
        [ExceptionDisplay("Client-Page-F8662FC7", "F8662FC7", "Client", "Page", "OfferCouldntBeOpenedInDesigner", "PageUserException")]
        public static PageUserException OfferCouldntBeOpenedInDesigner() 
        {
            var ex = new PageUserException(PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.OfferCouldntBeOpenedInDesigner) { ExceptionCode = "Client-Page-F8662FC7", ResourceKey = "OfferCouldntBeOpenedInDesigner", ResourceFileName = "Page", ResourceGroupName = "Client" };
            if (!PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                ex.InvariantMessage = PelneRex.Client.Exceptions.Globalization.UserExceptions.Page.ResourceManager.GetString("OfferCouldntBeOpenedInDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, the instance returned is the result of `AddMetadata`. It is not
            // thrown here, so the throw site stays in the calling code.
            return ex.AddMetadata<PageUserException>();
        }
    }
}
