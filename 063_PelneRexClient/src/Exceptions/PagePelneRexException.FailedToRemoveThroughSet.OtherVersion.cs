/*
 * Builds the client's page-level PagePelneRexException instances, with one static factory per
 * failure. Each factory returns the exception instead of throwing it. A factory reads its message
 * from the PelneRexExceptions.Page property that has the same name as its key, then sets the code,
 * resource key, file name and group on the new instance. When
 * ExceptionExtensions.IsInvariantUICulture rejects PelneRexExceptions.Page.Culture, the factory
 * also reads the same key in the invariant culture into InvariantMessage. The finished instance
 * goes through ExceptionExtensions.AddMetadata, and that call's return value is what the caller
 * receives. Every factory except two takes a caught exception; those two use the message-only
 * constructor.
 */
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The attribute's first argument repeats the ExceptionCode set below, and its second is
        /// the part after Client-Page-. Its fifth argument repeats ResourceKey. The attribute and
        /// the instance hold these values separately, so each literal must change together with its
        /// twin.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-69BC799A", "69BC799A", "Client", "Page", "FailedToRemovePlanProvidedFromChart", "PagePelneRexException")]
        public static PagePelneRexException FailedToRemovePlanProvidedFromChart(Exception exception)
        {
            // The designer property is read in the culture held by
            // PelneRexExceptions.Page.Culture. That text becomes the exception's Message.
            var msg = PelneRexExceptions.Page.FailedToRemovePlanProvidedFromChart;
            // The object initializer runs after the constructor returns, so the code, key, file
            // name and group are not yet set while the base constructor runs. ResourceGroupName
            // and ResourceFileName equal the attribute's third and fourth arguments, Client and
            // Page.
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-69BC799A",
                ResourceKey = "FailedToRemovePlanProvidedFromChart",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Example: if PelneRexExceptions.Page.Culture is a French culture, msg holds the
            // French text and this branch also stores the invariant text. If the culture is
            // invariant, msg already holds that text, so the second lookup is skipped and
            // InvariantMessage stays as the constructor left it.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // GetString with CultureInfo.InvariantCulture reads the neutral resources. The key
                // is a string literal, so if it stops matching the property read into msg, the
                // compiler cannot catch it and GetString returns null.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRemovePlanProvidedFromChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            // InvariantMessage is set before this call, so AddMetadata receives the fully built
            // instance. The factory hands back whatever AddMetadata returns and does not throw it,
            // so the caller must throw it.
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Built exactly like the factory above, with its own literals. Within one factory the key
        /// appears three times as a literal plus once as the property name, and the code appears
        /// twice in full plus once as its suffix.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-9D4ED402", "9D4ED402", "Client", "Page", "FailedToRemoveSelectedAttributes", "PagePelneRexException")]
        public static PagePelneRexException FailedToRemoveSelectedAttributes(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRemoveSelectedAttributes;
            // The caught exception is passed to the constructor next to the message. The factory
            // neither inspects it nor checks it for null.
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-9D4ED402",
                ResourceKey = "FailedToRemoveSelectedAttributes",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // This literal matches ResourceKey and the property name read into msg, so both
                // messages come from one resource entry in two cultures.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRemoveSelectedAttributes", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This factory takes no argument, so nothing is chained beneath the instance, and the
        /// message text is the only account of the failure it carries.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-F65FA527", "F65FA527", "Client", "Page", "FailedToRetrieveAnyActiveSubscriptionGroups", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAnyActiveSubscriptionGroups()
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveAnyActiveSubscriptionGroups;
            // The one-argument constructor is used because no caught exception is passed in. The
            // remaining steps match the factories that wrap an exception.
            var result = new PagePelneRexException(msg)
            {
                ExceptionCode = "Client-Page-F65FA527",
                ResourceKey = "FailedToRetrieveAnyActiveSubscriptionGroups",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyActiveSubscriptionGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Also takes no argument, like the factory above. These two are the only factories in the
        /// class that use the message-only constructor.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-7357DAC5", "7357DAC5", "Client", "Page", "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned()
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned;
            var result = new PagePelneRexException(msg)
            {
                ExceptionCode = "Client-Page-7357DAC5",
                ResourceKey = "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            // The result still goes through AddMetadata even without an inner exception, so it
            // comes back in the same form as the wrapping factories.
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-16A7EB05", "16A7EB05", "Client", "Page", "FailedToRetrieveAuditLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAuditLogResults(Exception exception)
        {
            // The designer property is read at this line, so Message is fixed here. Changing
            // PelneRexExceptions.Page.Culture afterwards affects only instances built later.
            var msg = PelneRexExceptions.Page.FailedToRetrieveAuditLogResults;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-16A7EB05",
                ResourceKey = "FailedToRetrieveAuditLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // GetString runs on PelneRexExceptions.Page.ResourceManager with the culture fixed
                // to invariant, instead of the Page.Culture used for msg.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAuditLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-DCCF0653", "DCCF0653", "Client", "Page", "FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-DCCF0653",
                ResourceKey = "FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The test reads the same Culture property that produced msg. So the invariant copy is
            // fetched only when msg came from a culture that the check does not treat as
            // invariant.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This code's suffix has seven characters where most here have eight. ExceptionCode and
        /// the attribute both hold the full Client-Page- string exactly as written.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-4F7B4AD", "4F7B4AD", "Client", "Page", "FailedToRetrieveHousekeepingLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveHousekeepingLog(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveHousekeepingLog;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-4F7B4AD",
                ResourceKey = "FailedToRetrieveHousekeepingLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The branch only adds InvariantMessage. Message, the code and the three resource
            // fields are already final before it runs.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveHousekeepingLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-9980AF03", "9980AF03", "Client", "Page", "FailedToRetrieveInstanceLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveInstanceLog(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveInstanceLog;
            // ResourceKey, ResourceFileName and ResourceGroupName record the key and the Page and
            // Client names, which are the same values used by the property read above and the
            // GetString call below.
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-9980AF03",
                ResourceKey = "FailedToRetrieveInstanceLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveInstanceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is the last step in each factory, so the inner exception and both
            // messages are already in place when it runs.
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-A1D131CC", "A1D131CC", "Client", "Page", "FailedToRetrieveLatestAudienceSnapshots", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLatestAudienceSnapshots(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveLatestAudienceSnapshots;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-A1D131CC",
                ResourceKey = "FailedToRetrieveLatestAudienceSnapshots",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Example: with Culture set to a Spanish culture, Message is the Spanish text read at
            // the msg line and InvariantMessage is the neutral text for
            // FailedToRetrieveLatestAudienceSnapshots. That makes two resource reads for one
            // exception.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// One factory covers both steps named in its key. The caught exception is the only input
        /// passed in, so nothing here records which step failed.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-4BECE122", "4BECE122", "Client", "Page", "FailedToRetrieveLatestStatusAndUpdateInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLatestStatusAndUpdateInstance(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveLatestStatusAndUpdateInstance;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-4BECE122",
                ResourceKey = "FailedToRetrieveLatestStatusAndUpdateInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestStatusAndUpdateInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Renaming the method changes no lookup, but the ResourceKey and GetString literals must
        /// keep matching the resource entry character for character.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-D84F84A7", "D84F84A7", "Client", "Page", "FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-D84F84A7",
                ResourceKey = "FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Same pattern as the log factories above. FailedToRetrieveLogResults is a key separate
        /// from the audit, SQL trace, housekeeping and instance-log keys, so each has its own text
        /// and code.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-FE1A2B86", "FE1A2B86", "Client", "Page", "FailedToRetrieveLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLogResults(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveLogResults;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-FE1A2B86",
                ResourceKey = "FailedToRetrieveLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-A5E2DA2D", "A5E2DA2D", "Client", "Page", "FailedToRetrievePanelForSpecifiedMetric", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrievePanelForSpecifiedMetric(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrievePanelForSpecifiedMetric;
            // The metric in question is not a parameter, so nothing about it reaches this
            // exception beyond the fixed text and whatever the caught exception holds.
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-A5E2DA2D",
                ResourceKey = "FailedToRetrievePanelForSpecifiedMetric",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrievePanelForSpecifiedMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Differs from the metric factory above only in its literals. Calling the wrong one would
        /// attach the right inner exception under the wrong code and message.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-A63C9B58", "A63C9B58", "Client", "Page", "FailedToRetrievePanelForSpecifiedObject", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrievePanelForSpecifiedObject(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrievePanelForSpecifiedObject;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-A63C9B58",
                ResourceKey = "FailedToRetrievePanelForSpecifiedObject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrievePanelForSpecifiedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// As on every factory, the attribute's last argument is PagePelneRexException, which
        /// matches the type this method builds and returns.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-770DFC97", "770DFC97", "Client", "Page", "FailedToRetrieveSqlTraceLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveSqlTraceLogResults(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveSqlTraceLogResults;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-770DFC97",
                ResourceKey = "FailedToRetrieveSqlTraceLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveSqlTraceLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This long key is written in four places: the attribute, the property read, ResourceKey
        /// and GetString. Renaming the resource entry means updating all of them.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-7B3FEF89", "7B3FEF89", "Client", "Page", "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-7B3FEF89",
                ResourceKey = "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Built the same way as the engagement-group factory above. The two differ only in key and
        /// code, not in the inputs they take.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-15C30903", "15C30903", "Client", "Page", "FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-15C30903",
                ResourceKey = "FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The message is taken from PelneRexExceptions.Page in its current culture. The
        /// default-language copy is added only when that culture is not invariant.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-E78E3907", "E78E3907", "Client", "Page", "FailedToRetrieveStatusUpdatesFromServerForThisInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesFromServerForThisInstance(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesFromServerForThisInstance;
            // The inner exception is handed to the constructor unchanged. The factory neither
            // wraps it again nor reads its message.
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-E78E3907",
                ResourceKey = "FailedToRetrieveStatusUpdatesFromServerForThisInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // ExceptionCode and ResourceKey set just above must keep matching the attribute on
            // this method, whose code ends in E78E3907.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // When this branch is skipped, the only message this factory sets is msg, which in
                // that case already came from an invariant culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesFromServerForThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        [ExceptionDisplayAttribute("Client-Page-FBC00FB5", "FBC00FB5", "Client", "Page", "FailedToRetrieveWorkflowInstancesResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveWorkflowInstancesResults(Exception exception)
        {
            // Nothing beyond the literals distinguishes this factory. The retrieval it reports is
            // not inspected here.
            var msg = PelneRexExceptions.Page.FailedToRetrieveWorkflowInstancesResults;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-FBC00FB5",
                ResourceKey = "FailedToRetrieveWorkflowInstancesResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveWorkflowInstancesResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key names many parts, but the factory takes a single exception, so a caller holding
        /// several failures must choose which one to pass.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-6D387E19", "6D387E19", "Client", "Page", "FailedToSaveAllTheDashboardParts", "PagePelneRexException")]
        public static PagePelneRexException FailedToSaveAllTheDashboardParts(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSaveAllTheDashboardParts;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-6D387E19",
                ResourceKey = "FailedToSaveAllTheDashboardParts",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Only the GetString literal ties this branch to the right resource entry. A slip in
            // it is found at run time, not at compile time.
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSaveAllTheDashboardParts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// This is among the longest keys in the class. ResourceKey and the GetString literal must
        /// still match the resource entry exactly, because only the property read is checked by the
        /// compiler.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-1CA4BE9C", "1CA4BE9C", "Client", "Page", "FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-1CA4BE9C",
                ResourceKey = "FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The mouse location and the chosen element are not parameters, so only the caught
        /// exception and the fixed text describe the failure.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-16C37BFA", "16C37BFA", "Client", "Page", "FailedToSelectNearestElementToCurrentMouseLocation", "PagePelneRexException")]
        public static PagePelneRexException FailedToSelectNearestElementToCurrentMouseLocation(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSelectNearestElementToCurrentMouseLocation;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-16C37BFA",
                ResourceKey = "FailedToSelectNearestElementToCurrentMouseLocation",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSelectNearestElementToCurrentMouseLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// Builds a new instance on every call, and nothing is cached in this method. Repeated
        /// calls therefore create separate instances with the same code.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-3E0CB1FF", "3E0CB1FF", "Client", "Page", "FailedToSetCurrentDashboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetCurrentDashboard(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSetCurrentDashboard;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-3E0CB1FF",
                ResourceKey = "FailedToSetCurrentDashboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Returned to the caller, who throws or records it. This method has no side effect
            // beyond building the instance and calling AddMetadata.
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The suffix C6F9B9B has seven characters. ExceptionCode stores the full Client-Page- form
        /// exactly as written here, not a padded one.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-C6F9B9B", "C6F9B9B", "Client", "Page", "FailedToSetCurrentprocessWithinAudienceDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetCurrentprocessWithinAudienceDesignerPage(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSetCurrentprocessWithinAudienceDesignerPage;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-C6F9B9B",
                ResourceKey = "FailedToSetCurrentprocessWithinAudienceDesignerPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetCurrentprocessWithinAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// The key literal appears in the attribute too, so a search for the full key finds all
        /// three literal uses plus the property read.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-354E8659", "354E8659", "Client", "Page", "FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-354E8659",
                ResourceKey = "FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }

        /// <summary>
        /// At six characters this suffix is the shortest code here, so nothing reading these codes
        /// can rely on a fixed length.
        /// </summary>
        [ExceptionDisplayAttribute("Client-Page-23F0AD", "23F0AD", "Client", "Page", "FailedToSetMinitoolbarOnDesignerElementProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetMinitoolbarOnDesignerElementProvided(Exception exception)
        {
            var msg = PelneRexExceptions.Page.FailedToSetMinitoolbarOnDesignerElementProvided;
            var result = new PagePelneRexException(msg, exception)
            {
                ExceptionCode = "Client-Page-23F0AD",
                ResourceKey = "FailedToSetMinitoolbarOnDesignerElementProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!ExceptionExtensions.IsInvariantUICulture(PelneRexExceptions.Page.Culture))
            {
                // The invariant text is read by key through ResourceManager rather than through
                // the designer property, which reads in Page.Culture.
                result.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetMinitoolbarOnDesignerElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return ExceptionExtensions.AddMetadata(result);
        }
    }
}
