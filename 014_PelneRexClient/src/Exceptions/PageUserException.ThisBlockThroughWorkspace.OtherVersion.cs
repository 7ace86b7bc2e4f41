/*
 * Builds the user-facing exceptions raised by page code: each static factory creates one
 * PageUserException, tags it with a fixed code and resource identifiers, and returns it for the
 * caller to throw. The text passed to the constructor comes from a UserExceptions.Page property.
 * Every method reads UserExceptions.Page.Culture when it is called, and only when
 * IsInvariantUICulture returns false does it also fill InvariantMessage from ResourceManager using
 * CultureInfo.InvariantCulture. The full code is the group, the file and the short code joined by
 * hyphens, so "Client" + "Page" + "B18653C0" gives "Client-Page-B18653C0". Each instance then
 * passes through AddMetadata<PageUserException>(), and that call's result is what the factory
 * returns.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PageUserException : UserException
    {
        /// <summary>
        /// The attribute repeats the exception code, its short form, the group, the file and the
        /// resource key. Every value here must stay identical to the strings set in the initializer
        /// below, or the displayed metadata and the thrown exception disagree.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-B18653C0",
            "B18653C0",
            "Client",
            "Page",
            "ThisBlockDoesNotSupportResults",
            "PageUserException")]
        public static PageUserException ThisBlockDoesNotSupportResults()
        {

            // The message is read through the generated resource property, and ResourceKey is the
            // same name as a string. Renaming one without the other breaks the GetString lookup
            // below, which then returns null.
            var result = new PageUserException(UserExceptions.Page.ThisBlockDoesNotSupportResults)
            {
                ExceptionCode = "Client-Page-B18653C0",
                ResourceKey = "ThisBlockDoesNotSupportResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // InvariantMessage is set only when the resource culture is not the invariant UI
            // culture. Otherwise it stays at whatever UserException defaults it to, so consumers
            // should fall back to Message.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This is looked up by the literal key through ResourceManager, not through the
                // property. A misspelt key yields null here without any error.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockDoesNotSupportResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so it sees ExceptionCode, the resource names and
            // InvariantMessage already assigned. Moving it above the culture check would record
            // the object before InvariantMessage is filled.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code EB586F90. The attribute's first argument joins its third, fourth and second
        /// arguments with hyphens: "Client", "Page" and "EB586F90" give "Client-Page-EB586F90". The
        /// final argument, "PageUserException", names the declaring class, and it is the same in
        /// every attribute in this class. Moving a factory to another exception class means
        /// changing that argument too.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-EB586F90",
            "EB586F90",
            "Client",
            "Page",
            "ThisBlockTypeIsNotCurrentlySupported",
            "PageUserException")]
        public static PageUserException ThisBlockTypeIsNotCurrentlySupported()
        {

            // This follows the same pattern as above: the code, the key and the attribute must
            // agree, and the culture check gates InvariantMessage.
            var result = new PageUserException(UserExceptions.Page.ThisBlockTypeIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Page-EB586F90",
                ResourceKey = "ThisBlockTypeIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Culture is read afresh on each call, so two calls made under different culture
            // settings can return one instance with InvariantMessage assigned and one without.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture returns the
                // neutral-resource text for the key, or null if the key is absent. No exception is
                // raised either way.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockTypeIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The caller gets whatever AddMetadata<PageUserException>() returns, which need not be
            // the local result object, so callers should throw the returned value.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// The attribute and the initializer list the same facts in different orders. The attribute
        /// gives full code, short code, group, file, key and class. The initializer sets code, key,
        /// file and group. When editing, match the fields by meaning, not by position, or the group
        /// and the file can end up swapped.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-D044133B",
            "D044133B",
            "Client",
            "Page",
            "ThisBlockTypeIsSupportedButFailedToBeCreated",
            "PageUserException")]
        public static PageUserException ThisBlockTypeIsSupportedButFailedToBeCreated()
        {

            // Supported-but-failed and not-supported use separate codes (D044133B and EB586F90),
            // so the two cases stay distinguishable in reports.
            var result = new PageUserException(UserExceptions.Page.ThisBlockTypeIsSupportedButFailedToBeCreated)
            {
                ExceptionCode = "Client-Page-D044133B",
                ResourceKey = "ThisBlockTypeIsSupportedButFailedToBeCreated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // This branch is skipped entirely when IsInvariantUICulture returns true, and the
            // instance then goes to AddMetadata with only the four initializer properties set by
            // this method.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key string here must equal the ResourceKey assigned above. Both are
                // "ThisBlockTypeIsSupportedButFailedToBeCreated", and nothing checks that they
                // agree.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisBlockTypeIsSupportedButFailedToBeCreated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code 9FEE1AB8. Callers get a fresh instance on each call, so two throws of this
        /// error never share one exception object or its stack trace.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-9FEE1AB8",
            "9FEE1AB8",
            "Client",
            "Page",
            "ThisConnectionCannotBeRemoved",
            "PageUserException")]
        public static PageUserException ThisConnectionCannotBeRemoved()
        {

            // The text handed to the constructor is read from the UserExceptions.Page property at
            // the moment of the call. A culture change made afterwards does not alter the string
            // passed here.
            var result = new PageUserException(UserExceptions.Page.ThisConnectionCannotBeRemoved)
            {
                ExceptionCode = "Client-Page-9FEE1AB8",
                ResourceKey = "ThisConnectionCannotBeRemoved",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Because this literal key and the property in the constructor name the same
                // resource, the invariant text and the localized text are two renderings of one
                // entry.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisConnectionCannotBeRemoved", System.Globalization.CultureInfo.InvariantCulture);
            }
            // No argument is taken, so every instance from this factory carries identical code,
            // key and text, apart from the InvariantMessage that the culture check decides.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// The method name, resource key and property name are all this long identifier. A change
        /// to any one of them must be repeated in all six places in this method.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-FE52840E",
            "FE52840E",
            "Client",
            "Page",
            "ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid",
            "PageUserException")]
        public static PageUserException ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid()
        {

            // The compiler verifies only the UserExceptions.Page property reference. The three
            // string literals, ResourceKey, the GetString key and the attribute key, are
            // unchecked. A rename that updates just the property compiles cleanly and leaves the
            // lookups pointing at a name that no longer exists.
            var result = new PageUserException(UserExceptions.Page.ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid)
            {
                ExceptionCode = "Client-Page-FE52840E",
                ResourceKey = "ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // If the key literal here drifts from the property name above, Message still shows
                // localized text while InvariantMessage becomes null, with no error at the point
                // of creation.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisEngagementActivityCannotBeActivatedDueToItsParentEngagementGroupBeingInvalid", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code E4D116D9. It sits beside FE52840E, one for an activity that is itself invalid
        /// and one for an activity whose parent group is invalid. Callers choose between them by
        /// which object failed, and reports can tell them apart by code alone.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-E4D116D9",
            "E4D116D9",
            "Client",
            "Page",
            "ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated",
            "PageUserException")]
        public static PageUserException ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated()
        {

            // Only the constructor text and the four properties differ from the neighbouring
            // factories. The flow of construct, culture check, AddMetadata and return is
            // unchanged.
            var result = new PageUserException(UserExceptions.Page.ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated)
            {
                ExceptionCode = "Client-Page-E4D116D9",
                ResourceKey = "ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisEngagementActivityIsCurrentlyInvalidAndCannotBeActivated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// This code has seven hex digits after the prefix, not eight. Code that parses or pads
        /// these codes must not assume a fixed width.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-CF660B2",
            "CF660B2",
            "Client",
            "Page",
            "ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
            "PageUserException")]
        public static PageUserException ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess()
        {

            // ExceptionCode repeats the seven-digit form exactly. Padding it to eight digits here
            // but not in the attribute, or the reverse, would make the two disagree.
            var result = new PageUserException(UserExceptions.Page.ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess)
            {
                ExceptionCode = "Client-Page-CF660B2",
                ResourceKey = "ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The check reads the same Culture property as every other factory here, so all of
            // them switch their invariant behaviour together.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisInteractionIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code 9C2F8C6E, built the same way: "Client" + "-" + "Page" + "-" + "9C2F8C6E". The
        /// factory takes no input naming the interaction, so the message cannot say which
        /// interaction is the template.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-9C2F8C6E",
            "9C2F8C6E",
            "Client",
            "Page",
            "ThisIsTemplateInteractionAndCannotBeUsedInProduction",
            "PageUserException")]
        public static PageUserException ThisIsTemplateInteractionAndCannotBeUsedInProduction()
        {

            // The property name and ResourceKey are the same identifier. A search for either finds
            // the other, which is the quickest way to locate every place a rename must reach.
            var result = new PageUserException(UserExceptions.Page.ThisIsTemplateInteractionAndCannotBeUsedInProduction)
            {
                ExceptionCode = "Client-Page-9C2F8C6E",
                ResourceKey = "ThisIsTemplateInteractionAndCannotBeUsedInProduction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisIsTemplateInteractionAndCannotBeUsedInProduction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code C89F1EDB. Metric, object, realtime decision, analysis panel, digital asset
        /// and item each have their own "not supported" factory and code. Throwing the matching one
        /// keeps reports specific.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-C89F1EDB",
            "C89F1EDB",
            "Client",
            "Page",
            "ThisMetricTypeIsNotSupported",
            "PageUserException")]
        public static PageUserException ThisMetricTypeIsNotSupported()
        {

            // Like the other parameterless factories, the constructor gets the resource text
            // unchanged; no string.Format is applied, so literal braces in this resource are shown
            // as written.
            var result = new PageUserException(UserExceptions.Page.ThisMetricTypeIsNotSupported)
            {
                ExceptionCode = "Client-Page-C89F1EDB",
                ResourceKey = "ThisMetricTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisMetricTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code F782BDF0. This is the general object-type case. The more specific metric,
        /// decision, panel, asset and item factories carry codes of their own.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-F782BDF0",
            "F782BDF0",
            "Client",
            "Page",
            "ThisObjectTypeIsNotSupported",
            "PageUserException")]
        public static PageUserException ThisObjectTypeIsNotSupported()
        {

            var result = new PageUserException(UserExceptions.Page.ThisObjectTypeIsNotSupported)
            {
                ExceptionCode = "Client-Page-F782BDF0",
                ResourceKey = "ThisObjectTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When this is false, InvariantMessage keeps whatever value the base type gives it,
            // because this method does not assign it on that path.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisObjectTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code B7F89DCA. It covers a panel that cannot refresh results, separate from
        /// B18653C0 for a block that does not support results at all.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-B7F89DCA",
            "B7F89DCA",
            "Client",
            "Page",
            "ThisPanelDoesNotSupportRefreshingResults",
            "PageUserException")]
        public static PageUserException ThisPanelDoesNotSupportRefreshingResults()
        {

            // The four initializer properties are assigned right after construction and before the
            // culture check, so the check and AddMetadata both see them set.
            var result = new PageUserException(UserExceptions.Page.ThisPanelDoesNotSupportRefreshingResults)
            {
                ExceptionCode = "Client-Page-B7F89DCA",
                ResourceKey = "ThisPanelDoesNotSupportRefreshingResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisPanelDoesNotSupportRefreshingResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Plan and interaction access errors share wording but not codes. Keep the two codes
        /// distinct when editing either one.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-14B4C721",
            "14B4C721",
            "Client",
            "Page",
            "ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
            "PageUserException")]
        public static PageUserException ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess()
        {

            // Apart from the resource names, this body matches the interaction factory except for
            // the code, 14B4C721 here and CF660B2 there. Copying one into the other must carry the
            // code over as well.
            var result = new PageUserException(UserExceptions.Page.ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess)
            {
                ExceptionCode = "Client-Page-14B4C721",
                ResourceKey = "ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key is the full plan identifier. The interaction factory's key differs only
                // in its first noun, so a one-word copy slip would still yield a valid but wrong
                // lookup.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisPlanIsLinkedToPartOfOrganizationToWhichYouDoNotHaveAccess", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code 4CEBA108. It is parameterless, so the unsupported decision type is not
        /// carried in the message and must be logged by the caller if needed.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-4CEBA108",
            "4CEBA108",
            "Client",
            "Page",
            "ThisRealtimeDecisionTypeIsNotSupported",
            "PageUserException")]
        public static PageUserException ThisRealtimeDecisionTypeIsNotSupported()
        {

            var result = new PageUserException(UserExceptions.Page.ThisRealtimeDecisionTypeIsNotSupported)
            {
                ExceptionCode = "Client-Page-4CEBA108",
                ResourceKey = "ThisRealtimeDecisionTypeIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisRealtimeDecisionTypeIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code A76CF908. It parallels E4D116D9 for engagement activities. Both describe
        /// something invalid that cannot be activated, but workflows and activities report under
        /// separate codes.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A76CF908",
            "A76CF908",
            "Client",
            "Page",
            "ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated",
            "PageUserException")]
        public static PageUserException ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated()
        {

            // The constructor text comes from the property, and ResourceKey records the same name
            // as a string so the message can be looked up again by key later.
            var result = new PageUserException(UserExceptions.Page.ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated)
            {
                ExceptionCode = "Client-Page-A76CF908",
                ResourceKey = "ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ThisWorkflowIsCurrentlyInvalidAndCannotBeActivated", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Audit-log, server-log and SQL-trace overflows each have their own code, so callers must
        /// pick the matching factory rather than reuse one.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-C2074BBA",
            "C2074BBA",
            "Client",
            "Page",
            "TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
            "PageUserException")]
        public static PageUserException TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain()
        {

            // Short code C2074BBA. Its key contains "MatchDateRange", as does the server-log key
            // below, while the SQL-trace key does not.
            var result = new PageUserException(UserExceptions.Page.TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain)
            {
                ExceptionCode = "Client-Page-C2074BBA",
                ResourceKey = "TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key here is the full audit-log identifier. The server-log key below differs
                // only in "Audit" versus "Server", so a copy slip would still find a real but
                // wrong entry.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManyAuditLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code B59B99F8, the server-log counterpart of the audit-log factory. The body is
        /// identical apart from the resource names and the code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-B59B99F8",
            "B59B99F8",
            "Client",
            "Page",
            "TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
            "PageUserException")]
        public static PageUserException TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain()
        {

            var result = new PageUserException(UserExceptions.Page.TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain)
            {
                ExceptionCode = "Client-Page-B59B99F8",
                ResourceKey = "TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Every factory here uses the same IsInvariantUICulture test, so culture handling for
            // log-overflow errors matches the rest.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManyServerLogEntriesMatchDateRangePleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Unlike the two log factories above, this key has no "MatchDateRange" segment. Copying a
        /// key from a neighbouring method would fail the lookup.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-E9CF7060",
            "E9CF7060",
            "Client",
            "Page",
            "TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain",
            "PageUserException")]
        public static PageUserException TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain()
        {

            // Short code E9CF7060. The user is still told to limit the date range even though the
            // key lacks the "MatchDateRange" segment, so the key cannot be rebuilt from the
            // log-type name alone.
            var result = new PageUserException(UserExceptions.Page.TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain)
            {
                ExceptionCode = "Client-Page-E9CF7060",
                ResourceKey = "TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The literal key must keep the exact shorter form declared in the attribute and
                // ResourceKey above, or GetString returns null.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TooManySqlTraceLogEntriesPleaseLimitDateRangeAndTryAgain", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code A5F8EA04. It is separate from B7F89DCA, which concerns a panel that cannot
        /// refresh. This one concerns a panel type that is not supported at all.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A5F8EA04",
            "A5F8EA04",
            "Client",
            "Page",
            "TypeOfAnalysisPanelIsNotSupported",
            "PageUserException")]
        public static PageUserException TypeOfAnalysisPanelIsNotSupported()
        {

            var result = new PageUserException(UserExceptions.Page.TypeOfAnalysisPanelIsNotSupported)
            {
                ExceptionCode = "Client-Page-A5F8EA04",
                ResourceKey = "TypeOfAnalysisPanelIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfAnalysisPanelIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code 2E8EA99A. It follows the same path as the other parameterless factories and
        /// carries no detail about which asset type was rejected.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-2E8EA99A",
            "2E8EA99A",
            "Client",
            "Page",
            "TypeOfDigitalAssetIsNotSupported",
            "PageUserException")]
        public static PageUserException TypeOfDigitalAssetIsNotSupported()
        {

            var result = new PageUserException(UserExceptions.Page.TypeOfDigitalAssetIsNotSupported)
            {
                ExceptionCode = "Client-Page-2E8EA99A",
                ResourceKey = "TypeOfDigitalAssetIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Skipping this branch leaves InvariantMessage unassigned by this factory. Consumers
            // reading it for the asset error should allow for that.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfDigitalAssetIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// This code has only six hex digits. Keep it exactly as written, because the attribute and
        /// ExceptionCode must match character for character.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-64DC61",
            "64DC61",
            "Client",
            "Page",
            "TypeOfItemIsNotSupported",
            "PageUserException")]
        public static PageUserException TypeOfItemIsNotSupported()
        {

            // Because this code is short, any code that pads or parses codes would also have to
            // handle "64DC61" as written, not assume eight characters.
            var result = new PageUserException(UserExceptions.Page.TypeOfItemIsNotSupported)
            {
                ExceptionCode = "Client-Page-64DC61",
                ResourceKey = "TypeOfItemIsNotSupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("TypeOfItemIsNotSupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The six-character code reaches AddMetadata unchanged, exactly as the attribute and
            // ExceptionCode declare it.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// This is the only factory here that takes a format argument. Its resource text is
        /// expected to hold one placeholder in every language.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-3A92B203",
            "3A92B203",
            "Client",
            "Page",
            "UnableToAuthenticateTheUser",
            "PageUserException")]
        public static PageUserException UnableToAuthenticateTheUser(
            object arg0)
        {

            // The format string comes from the resource, so arg0 must fill exactly the
            // placeholders it declares. A null arg0 formats as an empty string. A placeholder
            // index above {0} in either language's text throws FormatException at this call.
            var result = new PageUserException(string.Format(UserExceptions.Page.UnableToAuthenticateTheUser, arg0))
            {
                ExceptionCode = "Client-Page-3A92B203",
                ResourceKey = "UnableToAuthenticateTheUser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The constructor has already formatted the localized text before this check runs, so
            // a FormatException from the localized resource surfaces first and this branch is
            // never reached.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // This applies the same arg0 to the text fetched by key, so both messages carry
                // the same value. If the key lookup returns null, string.Format throws
                // ArgumentNullException instead of leaving InvariantMessage unset.
                result.InvariantMessage = string.Format(UserExceptions.Page.ResourceManager.GetString("UnableToAuthenticateTheUser", System.Globalization.CultureInfo.InvariantCulture), arg0);
            }
            // For example, if the localized text were "Cannot sign in {0}" and arg0 were "x",
            // Message would be "Cannot sign in x", and AddMetadata receives the instance with that
            // substitution already made.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// The message is fixed text; the rejected URL is not included, so callers wanting it shown
        /// must log it separately.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-18CCFF00",
            "18CCFF00",
            "Client",
            "Page",
            "URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
            "PageUserException")]
        public static PageUserException URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser()
        {

            // Short code 18CCFF00. The parameterless signature leaves the URL check to the caller;
            // this factory only builds the error once the caller has decided the URL is not
            // allowed.
            var result = new PageUserException(UserExceptions.Page.URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser)
            {
                ExceptionCode = "Client-Page-18CCFF00",
                ResourceKey = "URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The invariant text is fetched without formatting, so it too cannot name the
                // rejected URL.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("URLDoesNotStartWithHttpOrHttpsSoCannotBeOpenedInAWebBrowser", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code A9B1545F. It is separate from the block, panel and type errors above, so this
        /// one case is reported under its own code.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A9B1545F",
            "A9B1545F",
            "Client",
            "Page",
            "ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported",
            "PageUserException")]
        public static PageUserException ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported()
        {

            var result = new PageUserException(UserExceptions.Page.ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported)
            {
                ExceptionCode = "Client-Page-A9B1545F",
                ResourceKey = "ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // As in the other factories, the branch runs only when IsInvariantUICulture returns
            // false for UserExceptions.Page.Culture.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("ViewingAudienceSnapshotInstanceResultsIsNotCurrentlySupported", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// "Couldn't be opened" and "no longer exists" are distinct codes, so callers should use
        /// the second only when the page is known to be gone.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A8AA4F1C",
            "A8AA4F1C",
            "Client",
            "Page",
            "WikiPageCouldntBeOpened",
            "PageUserException")]
        public static PageUserException WikiPageCouldntBeOpened()
        {

            // The factory takes no reason argument, so it cannot say why the page could not be
            // opened. The caller chooses between this and WikiPageNoLongerExists.
            var result = new PageUserException(UserExceptions.Page.WikiPageCouldntBeOpened)
            {
                ExceptionCode = "Client-Page-A8AA4F1C",
                ResourceKey = "WikiPageCouldntBeOpened",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("WikiPageCouldntBeOpened", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code 8F80B27B, the "no longer exists" side of the wiki pair. It is parameterless,
        /// so the missing page's name is not included in the message.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-8F80B27B",
            "8F80B27B",
            "Client",
            "Page",
            "WikiPageNoLongerExists",
            "PageUserException")]
        public static PageUserException WikiPageNoLongerExists()
        {

            var result = new PageUserException(UserExceptions.Page.WikiPageNoLongerExists)
            {
                ExceptionCode = "Client-Page-8F80B27B",
                ResourceKey = "WikiPageNoLongerExists",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key must stay distinct from WikiPageCouldntBeOpened above, since the two
                // resources are different entries with different codes.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("WikiPageNoLongerExists", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// This is the only factory here that wraps another exception. Pass the original failure so
        /// it is not lost when this is thrown.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-E6916BFB",
            "E6916BFB",
            "Client",
            "Page",
            "WikiSearchCompletedButNoErrorInformationWasProvided",
            "PageUserException")]
        public static PageUserException WikiSearchCompletedButNoErrorInformationWasProvided(
            Exception exception)
        {

            // The caught exception becomes the inner exception, so its stack and message travel
            // with this one. Only the outer text goes into InvariantMessage; the inner exception
            // is not copied there.
            var result = new PageUserException(UserExceptions.Page.WikiSearchCompletedButNoErrorInformationWasProvided, exception)
            {
                ExceptionCode = "Client-Page-E6916BFB",
                ResourceKey = "WikiSearchCompletedButNoErrorInformationWasProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The exception parameter plays no part in this branch, so the decision to fill
            // InvariantMessage depends only on the culture check.
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The inner exception's details are not appended here, so readers of
                // InvariantMessage see only the fixed resource text.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("WikiSearchCompletedButNoErrorInformationWasProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            // This method does not check the exception argument for null before passing it to the
            // constructor. Whatever the constructor does with null is what the caller gets.
            return result.AddMetadata<PageUserException>();

        }

        /// <summary>
        /// Short code A9CE8D01. Like the other parameterless factories it does not name the
        /// workspace, so the caller must log which workspace was chosen if that is needed.
        /// </summary>
        [ExceptionDisplay(
            "Client-Page-A9CE8D01",
            "A9CE8D01",
            "Client",
            "Page",
            "WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels",
            "PageUserException")]
        public static PageUserException WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels()
        {

            // The constructor, properties, culture check and AddMetadata call run in the same
            // order as every factory above, and that shared order is what makes the instances
            // comparable.
            var result = new PageUserException(UserExceptions.Page.WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels)
            {
                ExceptionCode = "Client-Page-A9CE8D01",
                ResourceKey = "WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!UserExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key literal repeats the apostrophe-free spelling "Doesnt" used by the
                // property and ResourceKey. Adding an apostrophe in only one place would break the
                // lookup.
                result.InvariantMessage = UserExceptions.Page.ResourceManager.GetString("WorkspaceChosenDoesntContainSelectionRulesOrAnalysisPanels", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The last factory ends like the rest: it returns AddMetadata's result and does not
            // throw it, leaving the throw to the caller.
            return result.AddMetadata<PageUserException>();

        }
    }
}
