/*
 * Creates PagePelneRexException instances through static factories, one per failure message, all
 * under the resource group "Client" and the resource file "Page". Each factory builds the
 * exception from a message read from the Page resource class and sets ExceptionCode, ResourceKey,
 * ResourceFileName and ResourceGroupName. When the resource culture is not invariant, it also
 * looks up the same entry in the invariant culture and stores it as InvariantMessage. It then
 * returns whatever AddMetadata gives back for that instance. The first two factories take no
 * argument; the rest take an exception and pass it to the constructor with the message.
 */
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// The attribute's arguments repeat what the body sets. The first joins the group, the file
        /// and the code suffix with hyphens: "Client", "Page" and "F65FA527" give
        /// "Client-Page-F65FA527", the same string assigned to ExceptionCode below. The fifth is
        /// the resource key and the last is the class name, so a change to any of them has to be
        /// made in both places.
        /// </summary>
        [ExceptionDisplay("Client-Page-F65FA527", "F65FA527", "Client", "Page", "FailedToRetrieveAnyActiveSubscriptionGroups", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAnyActiveSubscriptionGroups()
        {
            // With no cause to carry, the constructor receives only the message. The resource
            // property is read at the moment the factory runs, so the text follows whatever
            // culture the Page resource class holds at that time.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveAnyActiveSubscriptionGroups)
            {
                ExceptionCode = "Client-Page-F65FA527",
                ResourceKey = "FailedToRetrieveAnyActiveSubscriptionGroups",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // The second lookup runs only when the culture check reports a non-invariant culture.
            // In the invariant case the message just passed to the constructor is already the
            // invariant text, so InvariantMessage is not assigned in this method.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources, so the exception keeps a culture-independent copy beside the
                // localized one. If the literal key did not match a resource name exactly,
                // GetString would return null here.
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyActiveSubscriptionGroups", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata is called only after the code, the three resource properties and the
            // invariant message are set, so anything it derives from them sees their final values.
            // The caller gets its return value and should throw that.
            return result.AddMetadata();
        }
        /// <summary>
        /// The key "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned" appears four times: in
        /// the attribute, the resource property, ResourceKey and the GetString call. All four must
        /// change together if the resource entry is renamed.
        /// </summary>
        [ExceptionDisplay("Client-Page-7357DAC5", "7357DAC5", "Client", "Page", "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned()
        {
            // Like the factory above, this one takes no argument, so only the message is handed to
            // the constructor and nothing wraps a caught exception.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned)
            {
                ExceptionCode = "Client-Page-7357DAC5",
                ResourceKey = "FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            // Both argument-less factories read Culture from the same Page resource class, so they
            // make the same choice for a given culture setting.
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAnyCompanyDetailsButNoErrorWasReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// From here on, each factory takes the exception that caused the failure.
        /// </summary>
        [ExceptionDisplay("Client-Page-16A7EB05", "16A7EB05", "Client", "Page", "FailedToRetrieveAuditLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveAuditLogResults(System.Exception exception)
        {
            // The argument goes to the constructor as given, after the message. This method does
            // not check it for null, so a null argument reaches the constructor unchanged.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveAuditLogResults,
                exception)
            {
                ExceptionCode = "Client-Page-16A7EB05",
                ResourceKey = "FailedToRetrieveAuditLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveAuditLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-DCCF0653", "DCCF0653", "Client", "Page", "FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience(System.Exception exception)
        {
            // The object initializer assigns ExceptionCode and the resource properties only after
            // the constructor body has finished. During construction, these properties do not yet
            // hold the values written here.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience,
                exception)
            {
                ExceptionCode = "Client-Page-DCCF0653",
                ResourceKey = "FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveFlattenedBlockCollectionFromCurrentAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// The code suffix "4F7B4AD" is copied verbatim into both the attribute and ExceptionCode.
        /// Nothing here pads, parses or validates it, so the two copies match only as plain text.
        /// </summary>
        [ExceptionDisplay("Client-Page-4F7B4AD", "4F7B4AD", "Client", "Page", "FailedToRetrieveHousekeepingLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveHousekeepingLog(System.Exception exception)
        {
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveHousekeepingLog,
                exception)
            {
                ExceptionCode = "Client-Page-4F7B4AD",
                ResourceKey = "FailedToRetrieveHousekeepingLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveHousekeepingLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-9980AF03", "9980AF03", "Client", "Page", "FailedToRetrieveInstanceLog", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveInstanceLog(System.Exception exception)
        {
            // ResourceFileName "Page" names the same resource set as the
            // Globalization.PelneRexExceptions.Page class used for the message and the invariant
            // lookup. Keeping the string and the class in step ties the stored metadata to the
            // text the exception actually carries.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveInstanceLog,
                exception)
            {
                ExceptionCode = "Client-Page-9980AF03",
                ResourceKey = "FailedToRetrieveInstanceLog",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveInstanceLog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// ResourceGroupName is "Client" in every factory here, matching the first segment of each
        /// code, for example "Client-Page-A1D131CC".
        /// </summary>
        [ExceptionDisplay("Client-Page-A1D131CC", "A1D131CC", "Client", "Page", "FailedToRetrieveLatestAudienceSnapshots", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLatestAudienceSnapshots(System.Exception exception)
        {
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveLatestAudienceSnapshots,
                exception)
            {
                ExceptionCode = "Client-Page-A1D131CC",
                ResourceKey = "FailedToRetrieveLatestAudienceSnapshots",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestAudienceSnapshots", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-4BECE122", "4BECE122", "Client", "Page", "FailedToRetrieveLatestStatusAndUpdateInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLatestStatusAndUpdateInstance(System.Exception exception)
        {
            // ResourceKey stores the lookup name, not the resolved text, so it stays the same
            // whichever culture produced the message.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveLatestStatusAndUpdateInstance,
                exception)
            {
                ExceptionCode = "Client-Page-4BECE122",
                ResourceKey = "FailedToRetrieveLatestStatusAndUpdateInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLatestStatusAndUpdateInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        /// <summary>
        /// The spelling in this key has to match the resource entry character for character.
        /// Changing it in the key strings alone would make GetString return null. Changing the
        /// property reference alone would not compile.
        /// </summary>
        [ExceptionDisplay("Client-Page-D84F84A7", "D84F84A7", "Client", "Page", "FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard(System.Exception exception)
        {
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard,
                exception)
            {
                ExceptionCode = "Client-Page-D84F84A7",
                ResourceKey = "FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // The key is a string literal, not a nameof expression, so the compiler does not
                // check that it matches the resource property used a few lines above.
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveListOfAttchedObjectsFromCurrentEngagementWhiteboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-FE1A2B86", "FE1A2B86", "Client", "Page", "FailedToRetrieveLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveLogResults(System.Exception exception)
        {
            // With a non-invariant resource culture, the message holds the localized text for
            // "FailedToRetrieveLogResults" and InvariantMessage the neutral text. With the
            // invariant culture, only the message is supplied by this method.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveLogResults,
                exception)
            {
                ExceptionCode = "Client-Page-FE1A2B86",
                ResourceKey = "FailedToRetrieveLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-A5E2DA2D", "A5E2DA2D", "Client", "Page", "FailedToRetrievePanelForSpecifiedMetric", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrievePanelForSpecifiedMetric(System.Exception exception)
        {
            // This factory and the next differ only in their key and code. Each needs its own
            // resource entry, because the key is used unmodified for both lookups.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrievePanelForSpecifiedMetric,
                exception)
            {
                ExceptionCode = "Client-Page-A5E2DA2D",
                ResourceKey = "FailedToRetrievePanelForSpecifiedMetric",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrievePanelForSpecifiedMetric", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-A63C9B58", "A63C9B58", "Client", "Page", "FailedToRetrievePanelForSpecifiedObject", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrievePanelForSpecifiedObject(System.Exception exception)
        {
            // The caught exception is the only per-call input. The message keys, the code and the
            // resource names are fixed literals.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrievePanelForSpecifiedObject,
                exception)
            {
                ExceptionCode = "Client-Page-A63C9B58",
                ResourceKey = "FailedToRetrievePanelForSpecifiedObject",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrievePanelForSpecifiedObject", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-770DFC97", "770DFC97", "Client", "Page", "FailedToRetrieveSqlTraceLogResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveSqlTraceLogResults(System.Exception exception)
        {
            // All 26 codes in this class are distinct, and nothing here enforces that. A new
            // factory needs a suffix not already used, so that each code points at one message.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveSqlTraceLogResults,
                exception)
            {
                ExceptionCode = "Client-Page-770DFC97",
                ResourceKey = "FailedToRetrieveSqlTraceLogResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveSqlTraceLogResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-7B3FEF89", "7B3FEF89", "Client", "Page", "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup(System.Exception exception)
        {
            // This is the first of three status-update factories. They share the pattern and
            // differ only in key and code, so a caller must pick the one whose message fits the
            // failing operation.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup,
                exception)
            {
                ExceptionCode = "Client-Page-7B3FEF89",
                ResourceKey = "FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesForAllEngagementActivitiesInEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-15C30903", "15C30903", "Client", "Page", "FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction(System.Exception exception)
        {
            // The resource property and the GetString call name the same entry. The message and
            // InvariantMessage therefore show the same entry in two cultures, not two different
            // entries.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction,
                exception)
            {
                ExceptionCode = "Client-Page-15C30903",
                ResourceKey = "FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesForAllWorkflowsInInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-E78E3907", "E78E3907", "Client", "Page", "FailedToRetrieveStatusUpdatesFromServerForThisInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveStatusUpdatesFromServerForThisInstance(System.Exception exception)
        {
            // Only the culture of the Page resource class is tested here, not the thread's UI
            // culture directly, so the invariant copy depends on how that class is configured.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveStatusUpdatesFromServerForThisInstance,
                exception)
            {
                ExceptionCode = "Client-Page-E78E3907",
                ResourceKey = "FailedToRetrieveStatusUpdatesFromServerForThisInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveStatusUpdatesFromServerForThisInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-FBC00FB5", "FBC00FB5", "Client", "Page", "FailedToRetrieveWorkflowInstancesResults", "PagePelneRexException")]
        public static PagePelneRexException FailedToRetrieveWorkflowInstancesResults(System.Exception exception)
        {
            // Each call constructs a fresh instance and no instance is cached, so two calls give
            // two separate exception objects even for the same inner exception.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToRetrieveWorkflowInstancesResults,
                exception)
            {
                ExceptionCode = "Client-Page-FBC00FB5",
                ResourceKey = "FailedToRetrieveWorkflowInstancesResults",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToRetrieveWorkflowInstancesResults", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-6D387E19", "6D387E19", "Client", "Page", "FailedToSaveAllTheDashboardParts", "PagePelneRexException")]
        public static PagePelneRexException FailedToSaveAllTheDashboardParts(System.Exception exception)
        {
            // The exception is returned, not thrown. The caller throws it, for example by throwing
            // FailedToSaveAllTheDashboardParts(ex) inside a catch block.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSaveAllTheDashboardParts,
                exception)
            {
                ExceptionCode = "Client-Page-6D387E19",
                ResourceKey = "FailedToSaveAllTheDashboardParts",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSaveAllTheDashboardParts", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-1CA4BE9C", "1CA4BE9C", "Client", "Page", "FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed(System.Exception exception)
        {
            // The long key is passed unchanged in all four places. With ResourceManager's default
            // IgnoreCase of false, the lookup is case-sensitive, so letter case matters as much as
            // spelling.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed,
                exception)
            {
                ExceptionCode = "Client-Page-1CA4BE9C",
                ResourceKey = "FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSaveTheDynamicValidationSettingBeforeTheWikiDesignerPageClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-16C37BFA", "16C37BFA", "Client", "Page", "FailedToSelectNearestElementToCurrentMouseLocation", "PagePelneRexException")]
        public static PagePelneRexException FailedToSelectNearestElementToCurrentMouseLocation(System.Exception exception)
        {
            // InvariantMessage is assigned after the object initializer, not inside it, because it
            // depends on the culture check. Moving it into the initializer would fetch the
            // invariant text even when the culture is already invariant.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSelectNearestElementToCurrentMouseLocation,
                exception)
            {
                ExceptionCode = "Client-Page-16C37BFA",
                ResourceKey = "FailedToSelectNearestElementToCurrentMouseLocation",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSelectNearestElementToCurrentMouseLocation", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-3E0CB1FF", "3E0CB1FF", "Client", "Page", "FailedToSetCurrentDashboard", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetCurrentDashboard(System.Exception exception)
        {
            // The message argument is evaluated before the initializer runs, so the localized text
            // is fixed before any of the code properties are assigned.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSetCurrentDashboard,
                exception)
            {
                ExceptionCode = "Client-Page-3E0CB1FF",
                ResourceKey = "FailedToSetCurrentDashboard",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetCurrentDashboard", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-C6F9B9B", "C6F9B9B", "Client", "Page", "FailedToSetCurrentprocessWithinAudienceDesignerPage", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetCurrentprocessWithinAudienceDesignerPage(System.Exception exception)
        {
            // The casing "Currentprocess" in this key is matched as written against the resource
            // entry, by the property name and by the GetString literal alike.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSetCurrentprocessWithinAudienceDesignerPage,
                exception)
            {
                ExceptionCode = "Client-Page-C6F9B9B",
                ResourceKey = "FailedToSetCurrentprocessWithinAudienceDesignerPage",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetCurrentprocessWithinAudienceDesignerPage", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-354E8659", "354E8659", "Client", "Page", "FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed(System.Exception exception)
        {
            // This key is separate from the similar wiki designer key above. Each has its own
            // resource entry and code, "Client-Page-354E8659" here.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed,
                exception)
            {
                ExceptionCode = "Client-Page-354E8659",
                ResourceKey = "FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetDashboardDesignerPageIsDynamicValidationOnSettingBeforePageIsClosed", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-23F0AD", "23F0AD", "Client", "Page", "FailedToSetMinitoolbarOnDesignerElementProvided", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetMinitoolbarOnDesignerElementProvided(System.Exception exception)
        {
            // The suffix "23F0AD" goes into the attribute and into ExceptionCode unchanged. Both
            // must be edited together to keep them matching.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSetMinitoolbarOnDesignerElementProvided,
                exception)
            {
                ExceptionCode = "Client-Page-23F0AD",
                ResourceKey = "FailedToSetMinitoolbarOnDesignerElementProvided",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetMinitoolbarOnDesignerElementProvided", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-DB5679E", "DB5679E", "Client", "Page", "FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo", "PagePelneRexException")]
        public static PagePelneRexException FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo(System.Exception exception)
        {
            // The same five steps apply as everywhere here: create the exception with the message
            // and the cause, set the four properties, test the culture, store the invariant text,
            // and return AddMetadata's result.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo,
                exception)
            {
                ExceptionCode = "Client-Page-DB5679E",
                ResourceKey = "FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToSetUpSearchOptionsAfterPageHasBeenNavigatedTo", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
        [ExceptionDisplay("Client-Page-55D70891", "55D70891", "Client", "Page", "FailedToShowAddremoveTemplatesPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToShowAddremoveTemplatesPanel(System.Exception exception)
        {
            // A new factory added to this partial class follows the same pattern: a new resource
            // entry, a distinct code suffix, and the key repeated in the attribute, the
            // initializer and the GetString call.
            var result = new PagePelneRexException(
                Globalization.PelneRexExceptions.Page.FailedToShowAddremoveTemplatesPanel,
                exception)
            {
                ExceptionCode = "Client-Page-55D70891",
                ResourceKey = "FailedToShowAddremoveTemplatesPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client",
            };
            if (!Globalization.PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = Globalization.PelneRexExceptions.Page.ResourceManager.GetString("FailedToShowAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }
    }
}
