/*
 * Builds PageUserException objects for a run of page-level user errors, with one static factory
 * per resource key, listed in alphabetical order of key. Each factory reads the localized text
 * from the Page resource class and creates the exception. It then sets a fixed code and the
 * resource group, file and key, adds an invariant-culture copy of the text when the resource
 * culture calls for it, and finishes with AddMetadata. The factories return the exception and
 * never throw it, so the caller decides where to throw or log it. Only two factories take
 * arguments: one wraps a cause and one formats a value.
 */
using PelneRex.Client.Exceptions.Globalization;
using UserExceptions = PelneRex.Client.Exceptions.Globalization.UserExceptions;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Text;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The first attribute argument must equal the ExceptionCode set below, and the second must
        /// equal its suffix after "Client-Page-". Group, file and key must match ResourceGroupName,
        /// ResourceFileName and ResourceKey. Keep these pairs in step when copying a factory.
        /// </summary>
        [ExceptionDisplay("Client-Page-BC3C6CC6", "BC3C6CC6", "Client", "Page", "SubscriptionGroupDesignerPluginCouldNotBeLoaded", "PageUserException")]
        public static PageUserException SubscriptionGroupDesignerPluginCouldNotBeLoaded()
        {
            // The localized text is read when the factory is called, so it follows the UI culture
            // in effect at that moment, not the culture when the class was loaded.
            var message = UserExceptions.Page.SubscriptionGroupDesignerPluginCouldNotBeLoaded;
            // The object initializer runs after the constructor returns, so the constructor sees
            // only the message. The code, key, file and group are assigned afterwards, so anything
            // the constructor does with the message cannot use them.
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-BC3C6CC6",
                ResourceKey = "SubscriptionGroupDesignerPluginCouldNotBeLoaded",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant copy is looked up only when the resource class's culture is not the
            // invariant UI culture. When it is invariant, the displayed message already serves
            // support staff and InvariantMessage is left as the constructor set it. Every factory
            // in this class repeats this check, so keep them consistent when adding new ones.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key passed to GetString must match ResourceKey and the property read above.
                // A mismatched or missing key gives no invariant copy for this code.
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("SubscriptionGroupDesignerPluginCouldNotBeLoaded", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so it sees the code, resource key, file and group names, and
            // any invariant message already assigned. Moving assignments after this call would
            // leave the metadata without them.
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The second attribute argument is the ExceptionCode with the "Client-Page-" prefix
        /// removed, so "Client-Page-1213037B" gives "1213037B". Each suffix appears once in this
        /// file. Reusing one in a new factory would give two different messages the same code.
        /// </summary>
        [ExceptionDisplay("Client-Page-1213037B", "1213037B", "Client", "Page", "ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", "PageUserException")]
        public static PageUserException ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {
            var message = UserExceptions.Page.ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser;
            // Like the other parameterless factories, this one attaches no inner exception. A
            // caller that reaches this case after catching something must log that cause itself,
            // because it is not carried on the returned exception.
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-1213037B",
                ResourceKey = "ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // For a non-invariant culture, the text is looked up twice: once through the property
            // for display, and once through GetString for the invariant copy. For an invariant
            // culture, only the first lookup runs.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The property read above and this string both spell the key with an upper-case
                // "URL". ResourceManager lookups are case-sensitive by default, so a key typed as
                // "Url" here would not find the entry the property reads.
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThePublishedURLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The type argument names this class, which matches the attribute's last argument and
            // the declared return type. Keep all three the same when copying a factory into
            // another exception class.
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The attribute and the initializer repeat the same five values: code
        /// "Client-Page-9A483D62", suffix "9A483D62", group "Client", file "Page" and key
        /// "ThereAreNoErrorDetailsToCopyToClipboard". Editing one place and not the other leaves
        /// the attribute describing a different exception from the one the factory builds.
        /// </summary>
        [ExceptionDisplay("Client-Page-9A483D62", "9A483D62", "Client", "Page", "ThereAreNoErrorDetailsToCopyToClipboard", "PageUserException")]
        public static PageUserException ThereAreNoErrorDetailsToCopyToClipboard()
        {
            // The resource text is used as stored, with no string.Format step. Braces in this text
            // are therefore shown literally rather than treated as placeholders, unlike in
            // UnableToAuthenticateTheUser.
            var message = UserExceptions.Page.ThereAreNoErrorDetailsToCopyToClipboard;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9A483D62",
                ResourceKey = "ThereAreNoErrorDetailsToCopyToClipboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant lookup uses the same literal key as ResourceKey. Both are separate
                // string copies, so renaming the resource entry means changing the property read,
                // this argument, ResourceKey and the attribute together.
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThereAreNoErrorDetailsToCopyToClipboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Unlike its neighbours, this factory takes a parameter, so call sites must supply an
        /// exception or an explicit null. The attribute carries no sign of that parameter.
        /// </summary>
        [ExceptionDisplay("Client-Page-11CA29DF", "11CA29DF", "Client", "Page", "ThereIsNoPageToBeSaved", "PageUserException")]
        public static PageUserException ThereIsNoPageToBeSaved(Exception exception)
        {
            // The inner exception plays no part in the text. Both the displayed and the invariant
            // messages come from the resource alone, so details of the cause are available only
            // through the inner exception.
            var message = UserExceptions.Page.ThereIsNoPageToBeSaved;
            // The caller's exception becomes the inner exception, so its details and stack stay
            // attached. This is the only factory here that takes a cause. Passing null gives an
            // exception with no inner exception.
            var exc = new PageUserException(message, exception)
            {
                ExceptionCode = "Client-Page-11CA29DF",
                ResourceKey = "ThereIsNoPageToBeSaved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThereIsNoPageToBeSaved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // As in every factory, AddMetadata runs on the fully built exception. Here that
            // exception already holds the inner exception passed to the constructor.
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Several keys in this file differ only slightly, such as ThisActivityBlock and ThisBlock.
        /// Copy the key from the resource entry rather than retyping it, because the property read
        /// and the GetString argument must both match it exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-99AE591C", "99AE591C", "Client", "Page", "ThisActivityBlockDoesNotHaveAnyConfiguration", "PageUserException")]
        public static PageUserException ThisActivityBlockDoesNotHaveAnyConfiguration()
        {
            var message = UserExceptions.Page.ThisActivityBlockDoesNotHaveAnyConfiguration;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-99AE591C",
                ResourceKey = "ThisActivityBlockDoesNotHaveAnyConfiguration",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisActivityBlockDoesNotHaveAnyConfiguration", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This factory and ThisBlockTypeIsSupportedButFailedToBeCreated further down have
        /// near-identical keys but separate codes, 3865DE03 and D044133B. Choosing the wrong one
        /// changes the code that is recorded, not just the wording.
        /// </summary>
        [ExceptionDisplay("Client-Page-3865DE03", "3865DE03", "Client", "Page", "ThisActivityIsSupportedButFailedToBeCreated", "PageUserException")]
        public static PageUserException ThisActivityIsSupportedButFailedToBeCreated()
        {
            var message = UserExceptions.Page.ThisActivityIsSupportedButFailedToBeCreated;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-3865DE03",
                ResourceKey = "ThisActivityIsSupportedButFailedToBeCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // ResourceManager.GetString returns null for a name it cannot find, and whatever it
            // returns is assigned to InvariantMessage as it is. The displayed message is
            // unaffected either way.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisActivityIsSupportedButFailedToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// ThisBlockDoesNotSupportResults and ThisPanelDoesNotSupportRefreshingResults are separate
        /// factories with separate codes. Pick the one whose key matches the object the user acted
        /// on.
        /// </summary>
        [ExceptionDisplay("Client-Page-B18653C0", "B18653C0", "Client", "Page", "ThisBlockDoesNotSupportResults", "PageUserException")]
        public static PageUserException ThisBlockDoesNotSupportResults()
        {
            var message = UserExceptions.Page.ThisBlockDoesNotSupportResults;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-B18653C0",
                ResourceKey = "ThisBlockDoesNotSupportResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockDoesNotSupportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This "not currently supported" block factory is distinct from the
        /// TypeOf...IsNotSupported factories near the end. Each has its own code and resource key,
        /// and they are not interchangeable.
        /// </summary>
        [ExceptionDisplay("Client-Page-EB586F90", "EB586F90", "Client", "Page", "ThisBlockTypeIsNotCurrentlySupported", "PageUserException")]
        public static PageUserException ThisBlockTypeIsNotCurrentlySupported()
        {
            var message = UserExceptions.Page.ThisBlockTypeIsNotCurrentlySupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-EB586F90",
                ResourceKey = "ThisBlockTypeIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This is the block counterpart of ThisActivityIsSupportedButFailedToBeCreated. Neither
        /// factory accepts the failure that caused it, so only the fixed text and code reach the
        /// user.
        /// </summary>
        [ExceptionDisplay("Client-Page-D044133B", "D044133B", "Client", "Page", "ThisBlockTypeIsSupportedButFailedToBeCreated", "PageUserException")]
        public static PageUserException ThisBlockTypeIsSupportedButFailedToBeCreated()
        {
            var message = UserExceptions.Page.ThisBlockTypeIsSupportedButFailedToBeCreated;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-D044133B",
                ResourceKey = "ThisBlockTypeIsSupportedButFailedToBeCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockTypeIsSupportedButFailedToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// A plain factory: no arguments, no formatting and no inner exception. It is the simplest
        /// template to copy when adding a new parameterless message.
        /// </summary>
        [ExceptionDisplay("Client-Page-9FEE1AB8", "9FEE1AB8", "Client", "Page", "ThisConnectionCannotBeRemoved", "PageUserException")]
        public static PageUserException ThisConnectionCannotBeRemoved()
        {
            var message = UserExceptions.Page.ThisConnectionCannotBeRemoved;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9FEE1AB8",
                ResourceKey = "ThisConnectionCannotBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisConnectionCannotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This key appears five times: in the method name, the attribute, ResourceKey, the
        /// resource property and the GetString argument. A typo in the GetString copy still
        /// compiles, but it finds no invariant entry, because that copy is just a string.
        /// </summary>
        [ExceptionDisplay("Client-Page-FE52840E", "FE52840E", "Client", "Page", "ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid", "PageUserException")]
        public static PageUserException ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid()
        {
            var message = UserExceptions.Page.ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-FE52840E",
                ResourceKey = "ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This factory and ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated share the "currently
        /// invalid and cannot be activated" wording. They keep separate codes, E4D116D9 and
        /// A76CF908, so the two cases stay distinguishable.
        /// </summary>
        [ExceptionDisplay("Client-Page-E4D116D9", "E4D116D9", "Client", "Page", "ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated", "PageUserException")]
        public static PageUserException ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated()
        {
            var message = UserExceptions.Page.ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-E4D116D9",
                ResourceKey = "ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This suffix has seven characters, not eight, so codes are not fixed-width. Copy it
        /// exactly in both the attribute and ExceptionCode, and do not pad it.
        /// </summary>
        [ExceptionDisplay("Client-Page-CF660B2", "CF660B2", "Client", "Page", "ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", "PageUserException")]
        public static PageUserException ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess()
        {
            var message = UserExceptions.Page.ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-CF660B2",
                ResourceKey = "ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Uses the same organization-access wording as
            // ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess. The codes CF660B2 and
            // 14B4C721 tell the interaction case from the plan case even when the displayed text
            // is localized.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Each factory builds a new instance on every call. Two calls return distinct exception
        /// objects with equal codes, and nothing is cached between them.
        /// </summary>
        [ExceptionDisplay("Client-Page-9C2F8C6E", "9C2F8C6E", "Client", "Page", "ThisIsTemplateInteractionAndCannotBeUsedInProduction", "PageUserException")]
        public static PageUserException ThisIsTemplateInteractionAndCannotBeUsedInProduction()
        {
            var message = UserExceptions.Page.ThisIsTemplateInteractionAndCannotBeUsedInProduction;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-9C2F8C6E",
                ResourceKey = "ThisIsTemplateInteractionAndCannotBeUsedInProduction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisIsTemplateInteractionAndCannotBeUsedInProduction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The first of several "type is not supported" factories (metric, object, realtime
        /// decision, analysis panel, digital asset, item). Each has its own code, so callers must
        /// pick the one matching the kind of type they rejected.
        /// </summary>
        [ExceptionDisplay("Client-Page-C89F1EDB", "C89F1EDB", "Client", "Page", "ThisMetricTypeIsNotSupported", "PageUserException")]
        public static PageUserException ThisMetricTypeIsNotSupported()
        {
            var message = UserExceptions.Page.ThisMetricTypeIsNotSupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-C89F1EDB",
                ResourceKey = "ThisMetricTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisMetricTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The message property is read before any field is set. If that read throws, for example
        /// because no resources can be loaded for the current culture, no exception object is
        /// created.
        /// </summary>
        [ExceptionDisplay("Client-Page-F782BDF0", "F782BDF0", "Client", "Page", "ThisObjectTypeIsNotSupported", "PageUserException")]
        public static PageUserException ThisObjectTypeIsNotSupported()
        {
            var message = UserExceptions.Page.ThisObjectTypeIsNotSupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-F782BDF0",
                ResourceKey = "ThisObjectTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisObjectTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The invariant branch below is skipped when the resource culture is invariant. In that
        /// case the exception keeps whatever InvariantMessage the constructor gave it.
        /// </summary>
        [ExceptionDisplay("Client-Page-B7F89DCA", "B7F89DCA", "Client", "Page", "ThisPanelDoesNotSupportRefreshingResults", "PageUserException")]
        public static PageUserException ThisPanelDoesNotSupportRefreshingResults()
        {
            var message = UserExceptions.Page.ThisPanelDoesNotSupportRefreshingResults;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-B7F89DCA",
                ResourceKey = "ThisPanelDoesNotSupportRefreshingResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisPanelDoesNotSupportRefreshingResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Shares its wording with the interaction access factory above. It is kept as a separate
        /// key and code so that plan and interaction access failures can be told apart.
        /// </summary>
        [ExceptionDisplay("Client-Page-14B4C721", "14B4C721", "Client", "Page", "ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", "PageUserException")]
        public static PageUserException ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess()
        {
            var message = UserExceptions.Page.ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-14B4C721",
                ResourceKey = "ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Same shape as the other "not supported" factories: a fixed text, no cause and no
        /// argument.
        /// </summary>
        [ExceptionDisplay("Client-Page-4CEBA108", "4CEBA108", "Client", "Page", "ThisRealtimeDecisionTypeIsNotSupported", "PageUserException")]
        public static PageUserException ThisRealtimeDecisionTypeIsNotSupported()
        {
            var message = UserExceptions.Page.ThisRealtimeDecisionTypeIsNotSupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-4CEBA108",
                ResourceKey = "ThisRealtimeDecisionTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisRealtimeDecisionTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This is the workflow counterpart of the engagement activity "currently invalid" factory.
        /// Keep the key in ResourceKey and in GetString identical to the property read above.
        /// </summary>
        [ExceptionDisplay("Client-Page-A76CF908", "A76CF908", "Client", "Page", "ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated", "PageUserException")]
        public static PageUserException ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated()
        {
            var message = UserExceptions.Page.ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-A76CF908",
                ResourceKey = "ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The first of three "too many log entries" factories (audit, server and SQL trace). Each
        /// one has its own code, even though all three ask the user to narrow the date range.
        /// </summary>
        [ExceptionDisplay("Client-Page-C2074BBA", "C2074BBA", "Client", "Page", "TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", "PageUserException")]
        public static PageUserException TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain()
        {
            var message = UserExceptions.Page.TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-C2074BBA",
                ResourceKey = "TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// The key differs from the audit one only in "Server" versus "Audit". A copy-paste that
        /// misses one of the four key copies would pair one code with the other's text.
        /// </summary>
        [ExceptionDisplay("Client-Page-B59B99F8", "B59B99F8", "Client", "Page", "TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", "PageUserException")]
        public static PageUserException TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain()
        {
            var message = UserExceptions.Page.TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-B59B99F8",
                ResourceKey = "TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This key has no "MatchDateRange" phrase, unlike the audit and server keys. Leave it as
        /// written, because the property, the GetString argument and ResourceKey must all match the
        /// resource entry as it is.
        /// </summary>
        [ExceptionDisplay("Client-Page-E9CF7060", "E9CF7060", "Client", "Page", "TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain", "PageUserException")]
        public static PageUserException TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain()
        {
            var message = UserExceptions.Page.TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-E9CF7060",
                ResourceKey = "TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Analysis panel types get their own code here, separate from
        /// ThisPanelDoesNotSupportRefreshingResults, which concerns an operation rather than a
        /// type.
        /// </summary>
        [ExceptionDisplay("Client-Page-A5F8EA04", "A5F8EA04", "Client", "Page", "TypeOfAnalysisPanelIsNotSupported", "PageUserException")]
        public static PageUserException TypeOfAnalysisPanelIsNotSupported()
        {
            var message = UserExceptions.Page.TypeOfAnalysisPanelIsNotSupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-A5F8EA04",
                ResourceKey = "TypeOfAnalysisPanelIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfAnalysisPanelIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// Another "type is not supported" factory, this one for digital assets. It follows the
        /// same steps and order as the others.
        /// </summary>
        [ExceptionDisplay("Client-Page-2E8EA99A", "2E8EA99A", "Client", "Page", "TypeOfDigitalAssetIsNotSupported", "PageUserException")]
        public static PageUserException TypeOfDigitalAssetIsNotSupported()
        {
            var message = UserExceptions.Page.TypeOfDigitalAssetIsNotSupported;
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-2E8EA99A",
                ResourceKey = "TypeOfDigitalAssetIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfDigitalAssetIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// This suffix has only six characters. Match it character for character between the
        /// attribute and ExceptionCode. Do not normalize its length.
        /// </summary>
        [ExceptionDisplay("Client-Page-64DC61", "64DC61", "Client", "Page", "TypeOfItemIsNotSupported", "PageUserException")]
        public static PageUserException TypeOfItemIsNotSupported()
        {
            var message = UserExceptions.Page.TypeOfItemIsNotSupported;
            // With the six-character suffix, ExceptionCode is 18 characters long: 12 for
            // "Client-Page-" plus 6. An eight-character suffix gives 20, so code length cannot be
            // used to validate these codes.
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-64DC61",
                ResourceKey = "TypeOfItemIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                exc.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfItemIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return exc.AddMetadata<PageUserException>();
        }

        /// <summary>
        /// arg0 is typed object, so any value compiles. The text shown is whatever string.Format
        /// produces for that value, and nothing here checks its type or content.
        /// </summary>
        [ExceptionDisplay("Client-Page-3A92B203", "3A92B203", "Client", "Page", "UnableToAuthenticateTheUser", "PageUserException")]
        public static PageUserException UnableToAuthenticateTheUser(object arg0)
        {
            // A null arg0 is formatted as an empty string, not "null". The localized resource must
            // use only the {0} placeholder, or string.Format throws here before any exception
            // object exists.
            var message = string.Format(UserExceptions.Page.UnableToAuthenticateTheUser, arg0);
            // The message passed in is already formatted, while ResourceKey records only the raw
            // key. Metadata can therefore identify the resource, but not the value of arg0.
            var exc = new PageUserException(message)
            {
                ExceptionCode = "Client-Page-3A92B203",
                ResourceKey = "UnableToAuthenticateTheUser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is formatted with the same arg0 as the displayed text, so
                // support sees the same value. string.Format without a provider formats arg0 with
                // the current culture, so numbers or dates in arg0 look the same in both copies.
                // If the invariant resource has more placeholders than {0}, this call throws
                // FormatException instead of returning an exception.
                exc.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // arg0 is not stored on the exception by any assignment here. After this return it
            // survives only inside the formatted displayed and invariant texts.
            return exc.AddMetadata<PageUserException>();
        }
    }
}
