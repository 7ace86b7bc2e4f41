/*
 * Builds PagePartUserException instances for page-part errors, each carrying a message, an
 * exception code and the resource file, group and key the message belongs to. The constructors
 * stamp a generic identity, with key DynamicMessage and the code ending in 0000000. Each factory
 * other than WithMessage reads its localized text from the PagePart resource class and replaces
 * that key and code in an object initializer. When that class's Culture is not the invariant UI
 * culture, the factory also stores the invariant-culture text of the same key in InvariantMessage.
 * Every factory passes the instance through AddMetadata and returns it rather than throwing, so
 * callers write throw with the result.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
// ReSharper disable UnusedMember.Global

namespace PelneRex.Client.Exceptions
{
    #pragma warning disable 1591

    /// <summary>
    /// The three constructors match the usual exception constructor set, and each stamps the same
    /// generic identity. The keyed factories below then overwrite that identity per message, so a
    /// constructor used directly always yields the DynamicMessage key and the all-zero code.
    /// </summary>
    public class PagePartUserException : UserException
    {
        /// <summary>
        /// The message is left to the base class default, but the four properties are still
        /// assigned, so even this form carries a code and a resource location.
        /// </summary>
        public PagePartUserException()
        {
            // ResourceFileName and ResourceGroupName take the same two values in every constructor
            // and factory of this type; only ResourceKey and ExceptionCode vary from message to
            // message.
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            // DynamicMessage is the key for caller-supplied text that is not looked up; the keyed
            // factories replace it, which works because an object initializer runs after the
            // constructor body.
            this.ResourceKey = "DynamicMessage";
            // The code is the group, the file and a suffix joined by hyphens; this generic one is
            // the code declared by the ExceptionDisplay attribute on WithMessage(string).
            this.ExceptionCode = "Client-PagePart-0000000";
        }
        /// <summary>
        /// The message goes to the base constructor unchanged; WithMessage(string) and all seven
        /// factories that take no cause build their instance through this overload.
        /// </summary>
        public PagePartUserException(string message) : base(message)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }
        /// <summary>
        /// Every factory that takes a System.Exception routes it here, so the cause is handed to
        /// the base constructor together with the message.
        /// </summary>
        public PagePartUserException(string message, System.Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "PagePart";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-PagePart-0000000";
        }
        /// <summary>
        /// The caller's text is wrapped as it is: there is no resource lookup and no
        /// InvariantMessage, so the text stays in whatever language the caller wrote it.
        /// ResourceKey stays DynamicMessage and the code stays generic.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-0000000", "0000000", "Client", "PagePart", "WithMessage", "PagePartUserException")]
        public static PagePartUserException WithMessage(string message)
        {
            // A null or empty message is not checked here and reaches the base constructor as
            // given.
            return new PagePartUserException(message).AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This overload behaves like the one-argument form but also attaches a cause. It has no
        /// ExceptionDisplay attribute, so the attribute on the other overload is the only place
        /// that declares the generic code.
        /// </summary>
        public static PagePartUserException WithMessage(string message, System.Exception exception)
        {
            return new PagePartUserException(message, exception).AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The attribute's six arguments are, in order: the full code, its suffix, the group, the
        /// file, the factory name (equal to the resource key here) and the type name. This factory
        /// takes no cause, so the local can be named exception without clashing with a parameter.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-4B07A27F", "4B07A27F", "Client", "PagePart", "ChosenFileCannotBeUsed", "PagePartUserException")]
        public static PagePartUserException ChosenFileCannotBeUsed()
        {
            // The message comes from the typed property, but the invariant copy below is fetched
            // by a key string, so the property name and that key literal must stay identical or
            // the two texts come from different entries.
            var message = UserExceptions.PagePart.ChosenFileCannotBeUsed;
            // These values override the DynamicMessage key and the generic code that the
            // constructor has just set, because the initializer runs after the constructor body.
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-4B07A27F",
                ResourceKey = "ChosenFileCannotBeUsed",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            // If the resource class already uses the invariant UI culture, the message just read
            // is the invariant text, so the second lookup is skipped and InvariantMessage is not
            // assigned here.
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with InvariantCulture reads the neutral resources for
                // the key. It returns null when the key is absent there, which would leave
                // InvariantMessage null.
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("ChosenFileCannotBeUsed", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs only after every property, InvariantMessage included, has been
            // assigned, so anything it records from the instance sees the final values.
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory takes no cause, and apart from its key and code it follows
        /// ChosenFileCannotBeUsed step for step. A change to the shared pattern therefore has to be
        /// repeated in each factory.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-1BAA054B", "1BAA054B", "Client", "PagePart", "ChosenReportDoesNotHaveValidUrlToView", "PagePartUserException")]
        public static PagePartUserException ChosenReportDoesNotHaveValidUrlToView()
        {
            var message = UserExceptions.PagePart.ChosenReportDoesNotHaveValidUrlToView;
            // ResourceFileName and ResourceGroupName are set again to the values the constructor
            // already gave, so each factory keeps PagePart and Client even if the constructor
            // defaults change.
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-1BAA054B",
                ResourceKey = "ChosenReportDoesNotHaveValidUrlToView",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("ChosenReportDoesNotHaveValidUrlToView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This is the first factory that wraps a caught exception. Because the parameter is named
        /// exception, the new instance is held in e, and the cause goes to the two-argument
        /// constructor.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-E453F63C", "E453F63C", "Client", "PagePart", "FailedToApplyConfiguration", "PagePartUserException")]
        public static PagePartUserException FailedToApplyConfiguration(System.Exception exception)
        {
            // No arguments are substituted into this text; among the factories here, only
            // FailedToHandleDashboardContextChangeForItem runs its message through string.Format.
            var message = UserExceptions.PagePart.FailedToApplyConfiguration;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-E453F63C",
                ResourceKey = "FailedToApplyConfiguration",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            // Culture is read anew on every call. For example, with a non-invariant culture both
            // Message and InvariantMessage are filled; after switching to the invariant culture,
            // only Message is.
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToApplyConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The key spells Pagepart with a lower-case p, and the property, key literal, attribute
        /// and method name all share that spelling. ResourceManager lookups are case-sensitive
        /// unless IgnoreCase is set, so the spelling has to match exactly.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3772A07C", "3772A07C", "Client", "PagePart", "FailedToApplyReportPagepartConfiguration", "PagePartUserException")]
        public static PagePartUserException FailedToApplyReportPagepartConfiguration(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToApplyReportPagepartConfiguration;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-3772A07C",
                ResourceKey = "FailedToApplyReportPagepartConfiguration",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToApplyReportPagepartConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Like the other wrapping factories, this one does not check exception for null; whatever
        /// is passed, null included, goes to the base constructor unchanged.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-12B88592", "12B88592", "Client", "PagePart", "FailedToCallUpAddFileAttachmentsDialog", "PagePartUserException")]
        public static PagePartUserException FailedToCallUpAddFileAttachmentsDialog(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToCallUpAddFileAttachmentsDialog;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-12B88592",
                ResourceKey = "FailedToCallUpAddFileAttachmentsDialog",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToCallUpAddFileAttachmentsDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Worked example of the code layout: group Client, file PagePart and suffix DD02B856 give
        /// Client-PagePart-DD02B856, the same value set in the initializer below and declared first
        /// in the attribute.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-DD02B856", "DD02B856", "Client", "PagePart", "FailedToClearRecipientForThisPulse", "PagePartUserException")]
        public static PagePartUserException FailedToClearRecipientForThisPulse(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToClearRecipientForThisPulse;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-DD02B856",
                ResourceKey = "FailedToClearRecipientForThisPulse",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToClearRecipientForThisPulse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The widget factories (clone, refresh, remove, save and share) each take a cause and have
        /// their own code, so a logged code identifies which widget operation it came from.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-359DAF77", "359DAF77", "Client", "PagePart", "FailedToCloneTheSelectedWidget", "PagePartUserException")]
        public static PagePartUserException FailedToCloneTheSelectedWidget(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToCloneTheSelectedWidget;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-359DAF77",
                ResourceKey = "FailedToCloneTheSelectedWidget",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToCloneTheSelectedWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The cause is not inspected: the same code and key are produced whatever type the inner
        /// exception has, so callers that need to tell failures apart must look at the inner
        /// exception.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3A401E4A", "3A401E4A", "Client", "PagePart", "FailedToDeleteSelectedPulseFromServer", "PagePartUserException")]
        public static PagePartUserException FailedToDeleteSelectedPulseFromServer(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToDeleteSelectedPulseFromServer;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-3A401E4A",
                ResourceKey = "FailedToDeleteSelectedPulseFromServer",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToDeleteSelectedPulseFromServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory and FailedToSetCurrentFeedUrlTextboxValue form a get and set pair with
        /// separate keys and codes; neither receives the textbox value, so the message cannot
        /// include it.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7E667ACD", "7E667ACD", "Client", "PagePart", "FailedToGetCurrentFeedUrlTextboxValue", "PagePartUserException")]
        public static PagePartUserException FailedToGetCurrentFeedUrlTextboxValue(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToGetCurrentFeedUrlTextboxValue;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-7E667ACD",
                ResourceKey = "FailedToGetCurrentFeedUrlTextboxValue",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToGetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This is the only factory with an extra argument. arg0 is typed object so that any value
        /// can be substituted, and the same value feeds both the localized text and the invariant
        /// text.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-27489521", "27489521", "Client", "PagePart", "FailedToHandleDashboardContextChangeForItem", "PagePartUserException")]
        public static PagePartUserException FailedToHandleDashboardContextChangeForItem(System.Exception exception, object arg0)
        {
            // string.Format replaces {0} in the resource text with arg0. For a template containing
            // {0} and arg0 = 42, the message has 42 in that place; a null arg0 becomes an empty
            // string, and a template using {1} or higher throws FormatException, because only one
            // argument is supplied. No format provider is passed, so arg0 is rendered under the
            // current culture.
            var message = string.Format(UserExceptions.PagePart.FailedToHandleDashboardContextChangeForItem, arg0);
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-27489521",
                ResourceKey = "FailedToHandleDashboardContextChangeForItem",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                // This formats with the same arg0 as the localized message. If the looked-up
                // resource text is null, string.Format throws ArgumentNullException, so this text
                // must be present in the invariant resources.
                e.InvariantMessage = string.Format(UserExceptions.PagePart.ResourceManager.GetString("FailedToHandleDashboardContextChangeForItem", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // AddMetadata runs after the formatting, so it receives the instance with arg0 already
            // substituted into its texts.
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Unlike the ForItem variant just above, this factory takes no value to substitute, so its
        /// texts are used exactly as stored.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-A2DBB95B", "A2DBB95B", "Client", "PagePart", "FailedToHandleDashboardContextChangeForNewContext", "PagePartUserException")]
        public static PagePartUserException FailedToHandleDashboardContextChangeForNewContext(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToHandleDashboardContextChangeForNewContext;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-A2DBB95B",
                ResourceKey = "FailedToHandleDashboardContextChangeForNewContext",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToHandleDashboardContextChangeForNewContext", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The key is looked up by exact name, so it must not be confused with
        /// FailedToInitializeConfigurationPanel, whose key begins with this one.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7778CE48", "7778CE48", "Client", "PagePart", "FailedToInitialize", "PagePartUserException")]
        public static PagePartUserException FailedToInitialize(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToInitialize;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-7778CE48",
                ResourceKey = "FailedToInitialize",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToInitialize", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory has its own code, separate from FailedToInitialize, so logs and the display
        /// attribute can tell the two apart even though their keys share a prefix.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-87D29D9C", "87D29D9C", "Client", "PagePart", "FailedToInitializeConfigurationPanel", "PagePartUserException")]
        public static PagePartUserException FailedToInitializeConfigurationPanel(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToInitializeConfigurationPanel;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-87D29D9C",
                ResourceKey = "FailedToInitializeConfigurationPanel",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToInitializeConfigurationPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The key appears word for word in the attribute, the initializer and the invariant
        /// lookup. A typo only in the lookup would show up only as a null InvariantMessage under
        /// non-invariant cultures.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-840A4807", "840A4807", "Client", "PagePart", "FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded", "PagePartUserException")]
        public static PagePartUserException FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-840A4807",
                ResourceKey = "FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToInitializeFileApprovalPagePartAfterPageHostHasLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// A single code covers the whole operation named by the key; which step failed is recorded
        /// only in the inner exception, if anywhere.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-99DFE39E", "99DFE39E", "Client", "PagePart", "FailedToLoadTheChosenWidgetAndAddItToTheDashboard", "PagePartUserException")]
        public static PagePartUserException FailedToLoadTheChosenWidgetAndAddItToTheDashboard(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToLoadTheChosenWidgetAndAddItToTheDashboard;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-99DFE39E",
                ResourceKey = "FailedToLoadTheChosenWidgetAndAddItToTheDashboard",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToLoadTheChosenWidgetAndAddItToTheDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory is related to FailedToClearRecipientForThisPulse only by topic; the two
        /// keep separate keys and codes and share no state.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-5EC57D25", "5EC57D25", "Client", "PagePart", "FailedToLoadUpListOfPossibleRecipients", "PagePartUserException")]
        public static PagePartUserException FailedToLoadUpListOfPossibleRecipients(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToLoadUpListOfPossibleRecipients;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-5EC57D25",
                ResourceKey = "FailedToLoadUpListOfPossibleRecipients",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToLoadUpListOfPossibleRecipients", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// It is built the same way as the other open factories (configuration, latest file version
        /// and selected interaction): each passes its cause and differs only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-894D279", "894D279", "Client", "PagePart", "FailedToOpenAttachment", "PagePartUserException")]
        public static PagePartUserException FailedToOpenAttachment(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToOpenAttachment;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-894D279",
                ResourceKey = "FailedToOpenAttachment",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenAttachment", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory, FailedToApplyConfiguration and FailedToInitializeConfigurationPanel all
        /// wrap a cause and keep separate codes, so each configuration step reports under its own
        /// identity.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-5BD3ED68", "5BD3ED68", "Client", "PagePart", "FailedToOpenConfiguration", "PagePartUserException")]
        public static PagePartUserException FailedToOpenConfiguration(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToOpenConfiguration;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-5BD3ED68",
                ResourceKey = "FailedToOpenConfiguration",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// A new instance is constructed on each call before AddMetadata. The key and code are
        /// fixed literals, so every call yields the same identity.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-30052B8B", "30052B8B", "Client", "PagePart", "FailedToOpenLatestVersionOfSelectedFile", "PagePartUserException")]
        public static PagePartUserException FailedToOpenLatestVersionOfSelectedFile(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToOpenLatestVersionOfSelectedFile;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-30052B8B",
                ResourceKey = "FailedToOpenLatestVersionOfSelectedFile",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenLatestVersionOfSelectedFile", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The cause parameter is required by the signature; a caller with no exception in hand has
        /// to use WithMessage or one of the cause-free factories instead.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-84022E0F", "84022E0F", "Client", "PagePart", "FailedToOpenSelectedInteraction", "PagePartUserException")]
        public static PagePartUserException FailedToOpenSelectedInteraction(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToOpenSelectedInteraction;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-84022E0F",
                ResourceKey = "FailedToOpenSelectedInteraction",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToOpenSelectedInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The pulse factories (post, reply, delete, retrieve, stop refreshing and view) all wrap a
        /// cause and differ only in key and code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-E0546069", "E0546069", "Client", "PagePart", "FailedToPostNewPulseToServer", "PagePartUserException")]
        public static PagePartUserException FailedToPostNewPulseToServer(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToPostNewPulseToServer;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-E0546069",
                ResourceKey = "FailedToPostNewPulseToServer",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToPostNewPulseToServer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The suffix differs from those of FailedToRefreshWidget and the other refresh factories,
        /// so the attribute alone tells which refresh a logged code came from.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3291D479", "3291D479", "Client", "PagePart", "FailedToRefreshChartAfterConfigurationHasChanged", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshChartAfterConfigurationHasChanged(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshChartAfterConfigurationHasChanged;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-3291D479",
                ResourceKey = "FailedToRefreshChartAfterConfigurationHasChanged",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshChartAfterConfigurationHasChanged", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Neither this factory nor the task-pane variant takes the item it refers to, so the
        /// message carries no identifier of the category item.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-ACA5CEE9", "ACA5CEE9", "Client", "PagePart", "FailedToRefreshFeedForCategoryItem", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshFeedForCategoryItem(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshFeedForCategoryItem;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-ACA5CEE9",
                ResourceKey = "FailedToRefreshFeedForCategoryItem",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshFeedForCategoryItem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory is shaped like the category-item variant above; only the key and code
        /// differ, and the key literal is repeated in three places that must agree.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-E63AFCB", "E63AFCB", "Client", "PagePart", "FailedToRefreshFeedForTaskPane", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshFeedForTaskPane(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshFeedForTaskPane;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-E63AFCB",
                ResourceKey = "FailedToRefreshFeedForTaskPane",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshFeedForTaskPane", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Although the key names a dashboard part, ResourceFileName stays PagePart like every
        /// other factory here, and the text is read from the same PagePart resource class.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-4FEA86D6", "4FEA86D6", "Client", "PagePart", "FailedToRefreshListOfFilesInFileApprovalDashboardPart", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshListOfFilesInFileApprovalDashboardPart(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshListOfFilesInFileApprovalDashboardPart;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-4FEA86D6",
                ResourceKey = "FailedToRefreshListOfFilesInFileApprovalDashboardPart",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshListOfFilesInFileApprovalDashboardPart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The messages factories (refresh here, retrieve more further down) are independent;
        /// neither calls the other, and each sets its own code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-9DD12711", "9DD12711", "Client", "PagePart", "FailedToRefreshMessages", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshMessages(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshMessages;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-9DD12711",
                ResourceKey = "FailedToRefreshMessages",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The text is taken as stored, with nothing substituted, and the cause is attached through
        /// the two-argument constructor.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-B5E88F4F", "B5E88F4F", "Client", "PagePart", "FailedToRefreshSummaryDetails", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshSummaryDetails(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshSummaryDetails;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-B5E88F4F",
                ResourceKey = "FailedToRefreshSummaryDetails",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshSummaryDetails", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The key is specific to widget refresh; the generic cause-free RefreshFailed further down
        /// is a separate entry with its own code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-9FF7A36D", "9FF7A36D", "Client", "PagePart", "FailedToRefreshWidget", "PagePartUserException")]
        public static PagePartUserException FailedToRefreshWidget(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRefreshWidget;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-9FF7A36D",
                ResourceKey = "FailedToRefreshWidget",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRefreshWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The variable holding the instance is e because the parameter already uses the name
        /// exception; the same naming holds in every factory that takes a cause.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-F5A0CFD2", "F5A0CFD2", "Client", "PagePart", "FailedToRemoveWidget", "PagePartUserException")]
        public static PagePartUserException FailedToRemoveWidget(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRemoveWidget;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-F5A0CFD2",
                ResourceKey = "FailedToRemoveWidget",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRemoveWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory follows the shared wrapping pattern; to add a similar message, copy this
        /// shape and give it a new key, a new code and a matching attribute.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-66C990CF", "66C990CF", "Client", "PagePart", "FailedToReplyToSelectedPulse", "PagePartUserException")]
        public static PagePartUserException FailedToReplyToSelectedPulse(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToReplyToSelectedPulse;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-66C990CF",
                ResourceKey = "FailedToReplyToSelectedPulse",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToReplyToSelectedPulse", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory and FailedToRetrieveMoreMessages look similar but belong to different
        /// topics and have unrelated codes.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-9A5BA825", "9A5BA825", "Client", "PagePart", "FailedToRetrieveLatestPulses", "PagePartUserException")]
        public static PagePartUserException FailedToRetrieveLatestPulses(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRetrieveLatestPulses;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-9A5BA825",
                ResourceKey = "FailedToRetrieveLatestPulses",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRetrieveLatestPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The code and key are paired one to one with this factory, so retiring the message means
        /// removing the attribute, the initializer values and the lookup together.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-DA388B93", "DA388B93", "Client", "PagePart", "FailedToRetrieveMoreMessages", "PagePartUserException")]
        public static PagePartUserException FailedToRetrieveMoreMessages(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToRetrieveMoreMessages;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-DA388B93",
                ResourceKey = "FailedToRetrieveMoreMessages",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToRetrieveMoreMessages", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The save failure is wrapped with its cause; whatever message the inner exception has
        /// does not become part of this exception's text.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-E8A98D72", "E8A98D72", "Client", "PagePart", "FailedToSaveTheWidget", "PagePartUserException")]
        public static PagePartUserException FailedToSaveTheWidget(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToSaveTheWidget;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-E8A98D72",
                ResourceKey = "FailedToSaveTheWidget",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToSaveTheWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The text is read under the resource class's current Culture; the invariant lookup below
        /// runs only when that culture differs from the invariant one.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7A4946E5", "7A4946E5", "Client", "PagePart", "FailedToSearchForRecentlyCreatedItems", "PagePartUserException")]
        public static PagePartUserException FailedToSearchForRecentlyCreatedItems(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToSearchForRecentlyCreatedItems;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-7A4946E5",
                ResourceKey = "FailedToSearchForRecentlyCreatedItems",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToSearchForRecentlyCreatedItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This is the set half of the feed URL textbox pair; its key and code differ from the get
        /// half, so each direction can be identified on its own.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D29029C1", "D29029C1", "Client", "PagePart", "FailedToSetCurrentFeedUrlTextboxValue", "PagePartUserException")]
        public static PagePartUserException FailedToSetCurrentFeedUrlTextboxValue(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToSetCurrentFeedUrlTextboxValue;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-D29029C1",
                ResourceKey = "FailedToSetCurrentFeedUrlTextboxValue",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToSetCurrentFeedUrlTextboxValue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory wraps the sharing failure like the other widget factories, with its own
        /// code.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-3A615F35", "3A615F35", "Client", "PagePart", "FailedToShareTheSelectedWidget", "PagePartUserException")]
        public static PagePartUserException FailedToShareTheSelectedWidget(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToShareTheSelectedWidget;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-3A615F35",
                ResourceKey = "FailedToShareTheSelectedWidget",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToShareTheSelectedWidget", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory is built like the other pulse factories; the cause is kept, and its key is
        /// fixed, with no substituted values.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C4BC57E1", "C4BC57E1", "Client", "PagePart", "FailedToStopRefreshingPulses", "PagePartUserException")]
        public static PagePartUserException FailedToStopRefreshingPulses(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToStopRefreshingPulses;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-C4BC57E1",
                ResourceKey = "FailedToStopRefreshingPulses",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToStopRefreshingPulses", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This is the last of the pulse factories. Its attribute lists the factory name as the
        /// fifth argument, which matches the resource key exactly.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-7D03FE1E", "7D03FE1E", "Client", "PagePart", "FailedToViewPulsesProvided", "PagePartUserException")]
        public static PagePartUserException FailedToViewPulsesProvided(System.Exception exception)
        {
            var message = UserExceptions.PagePart.FailedToViewPulsesProvided;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-7D03FE1E",
                ResourceKey = "FailedToViewPulsesProvided",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("FailedToViewPulsesProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// The 10 is part of the resource key and of the stored text, not a parameter, so changing
        /// the limit means editing the resource text. The key and method name then no longer
        /// describe it unless they are renamed.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-67E093A5", "67E093A5", "Client", "PagePart", "MaximumOf10ItemsCanBeViewedAtOneTime", "PagePartUserException")]
        public static PagePartUserException MaximumOf10ItemsCanBeViewedAtOneTime()
        {
            var message = UserExceptions.PagePart.MaximumOf10ItemsCanBeViewedAtOneTime;
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-67E093A5",
                ResourceKey = "MaximumOf10ItemsCanBeViewedAtOneTime",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("MaximumOf10ItemsCanBeViewedAtOneTime", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// As with the ten-item factory, the limit of 5 is not passed in and nothing here checks a
        /// count; the caller decides when the limit is exceeded and then calls this.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-A5D94B66", "A5D94B66", "Client", "PagePart", "MaximumOf5TasksCanBeViewedAsKeyTasks", "PagePartUserException")]
        public static PagePartUserException MaximumOf5TasksCanBeViewedAsKeyTasks()
        {
            var message = UserExceptions.PagePart.MaximumOf5TasksCanBeViewedAsKeyTasks;
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-A5D94B66",
                ResourceKey = "MaximumOf5TasksCanBeViewedAsKeyTasks",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("MaximumOf5TasksCanBeViewedAsKeyTasks", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// This factory takes no cause and is built with the one-argument constructor, so no inner
        /// exception is attached and only the resource text describes the condition.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-1B722CA8", "1B722CA8", "Client", "PagePart", "NoOrganizationDefinitionWasFound", "PagePartUserException")]
        public static PagePartUserException NoOrganizationDefinitionWasFound()
        {
            var message = UserExceptions.PagePart.NoOrganizationDefinitionWasFound;
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-1B722CA8",
                ResourceKey = "NoOrganizationDefinitionWasFound",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("NoOrganizationDefinitionWasFound", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Unlike the FailedToRefresh factories, this one takes no cause and has a short generic
        /// key, so a caller holding a caught exception attaches nothing by using it.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-D0EAA58C", "D0EAA58C", "Client", "PagePart", "RefreshFailed", "PagePartUserException")]
        public static PagePartUserException RefreshFailed()
        {
            var message = UserExceptions.PagePart.RefreshFailed;
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-D0EAA58C",
                ResourceKey = "RefreshFailed",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("RefreshFailed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Seven factories take no arguments at all: ChosenFileCannotBeUsed,
        /// ChosenReportDoesNotHaveValidUrlToView, the two Maximum factories,
        /// NoOrganizationDefinitionWasFound, RefreshFailed and this one.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-1D554F4F", "1D554F4F", "Client", "PagePart", "SelectedArticleDoesntHaveLinkToNavigateTo", "PagePartUserException")]
        public static PagePartUserException SelectedArticleDoesntHaveLinkToNavigateTo()
        {
            var message = UserExceptions.PagePart.SelectedArticleDoesntHaveLinkToNavigateTo;
            var exception = new PagePartUserException(message) {
                ExceptionCode = "Client-PagePart-1D554F4F",
                ResourceKey = "SelectedArticleDoesntHaveLinkToNavigateTo",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                exception.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("SelectedArticleDoesntHaveLinkToNavigateTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exception.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Unlike the cause-free checks before it, this factory requires an exception argument, so
        /// a caller must supply one to use it.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-F6C0C90E", "F6C0C90E", "Client", "PagePart", "SelectedViewModelHasEmptyFilestorageitem", "PagePartUserException")]
        public static PagePartUserException SelectedViewModelHasEmptyFilestorageitem(System.Exception exception)
        {
            var message = UserExceptions.PagePart.SelectedViewModelHasEmptyFilestorageitem;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-F6C0C90E",
                ResourceKey = "SelectedViewModelHasEmptyFilestorageitem",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("SelectedViewModelHasEmptyFilestorageitem", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata<PagePartUserException>( );
        }
        /// <summary>
        /// Like every factory here that takes a System.Exception, this one builds through the
        /// two-argument constructor, sets its own key and code and returns the AddMetadata result.
        /// </summary>
        [ExceptionDisplay("Client-PagePart-C27D60FA", "C27D60FA", "Client", "PagePart", "UrlSpecifiedIsNotValid", "PagePartUserException")]
        public static PagePartUserException UrlSpecifiedIsNotValid(System.Exception exception)
        {
            var message = UserExceptions.PagePart.UrlSpecifiedIsNotValid;
            var e = new PagePartUserException(message, exception) {
                ExceptionCode = "Client-PagePart-C27D60FA",
                ResourceKey = "UrlSpecifiedIsNotValid",
                ResourceFileName = "PagePart",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.PagePart.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = UserExceptions.PagePart.ResourceManager.GetString("UrlSpecifiedIsNotValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The AddMetadata result is returned instead of e itself, so whatever instance
            // AddMetadata hands back is the one the caller throws.
            return e.AddMetadata<PagePartUserException>( );
        }
    }

    #pragma warning restore 1591
}
