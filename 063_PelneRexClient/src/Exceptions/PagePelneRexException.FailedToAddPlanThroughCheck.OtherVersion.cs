/*
 * Builds PagePelneRexException instances for client page failures, with one static factory per
 * failure; each returns the exception to its caller and does not throw it. Every factory reads its
 * localized message from the PelneRexExceptions.Page resource class and stamps the instance with a
 * code, resource key, resource file name "Page" and group name "Client". When that resource class
 * is not set to the invariant UI culture, the factory also fetches the invariant-culture text of
 * the same key into InvariantMessage. The ExceptionDisplay attribute on each factory repeats the
 * same code and key. Each factory ends by passing the exception through AddMetadata and returning
 * that call's result.
 */
using System;
using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Client.Exceptions
{
    public partial class PagePelneRexException : PelneRexException
    {
        /// <summary>
        /// Handles a failure while adding a plan view to the list of working items. The caught
        /// exception goes to the two-argument constructor, so the usual call is throw
        /// PagePelneRexException.FailedToAddPlanViewToListOfWorkingItems(ex) inside a catch block.
        /// The attribute arguments mirror the initializer below: the full code, its hex suffix, the
        /// group, the file, the key and the class name. Change them together, or the attribute and
        /// the instance will carry different identifiers.
        /// </summary>
        [ExceptionDisplay("Client-Page-6251FA02", "6251FA02", "Client", "Page", "FailedToAddPlanViewToListOfWorkingItems", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddPlanViewToListOfWorkingItems(Exception exception)
        {
            // The resource property gives the text in whatever culture the resource class is set
            // to. With a French UI culture this would be the French wording of the entry.
            var message = PelneRexExceptions.Page.FailedToAddPlanViewToListOfWorkingItems;
            // An object initializer runs after the constructor, so these four assignments override
            // anything the constructor may have put in the same properties.
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-6251FA02",
                ResourceKey = "FailedToAddPlanViewToListOfWorkingItems",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // When the resource class already uses the invariant UI culture, the lookup is skipped
            // because the message read above is already the neutral text. InvariantMessage then
            // keeps whatever default the type gives it.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // ResourceManager.GetString with CultureInfo.InvariantCulture reads the neutral
                // resources and returns null when the key is absent. This string literal must
                // therefore match the property name read for the message.
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddPlanViewToListOfWorkingItems", System.Globalization.CultureInfo.InvariantCulture);
            }
            // AddMetadata runs last so it sees every property set above. The caller receives its
            // return value, not the local e.
            return e.AddMetadata();
        }

        /// <summary>
        /// Built the same way as the plan-view factory, for a failure while adding the realtime
        /// decision panel to the designer. Only the code, the key and the resource property differ.
        /// </summary>
        [ExceptionDisplay("Client-Page-2A2541BC", "2A2541BC", "Client", "Page", "FailedToAddRealtimeDecisionPanelToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddRealtimeDecisionPanelToDesigner(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToAddRealtimeDecisionPanelToDesigner;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-2A2541BC",
                ResourceKey = "FailedToAddRealtimeDecisionPanelToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // Same culture check as the other factories; the comparison uses the resource class's
            // Culture, not the thread's current UI culture directly.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddRealtimeDecisionPanelToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Covers adding a realtime decision itself to the designer, as distinct from the panel
        /// case above. The two keys differ only by the word Panel, so check both the property and
        /// the literal when editing either one.
        /// </summary>
        [ExceptionDisplay("Client-Page-1CA49B82", "1CA49B82", "Client", "Page", "FailedToAddRealtimeDecisionToDesigner", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddRealtimeDecisionToDesigner(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToAddRealtimeDecisionToDesigner;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-1CA49B82",
                ResourceKey = "FailedToAddRealtimeDecisionToDesigner",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddRealtimeDecisionToDesigner", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Unlike its neighbours, this factory takes no argument and uses the message-only
        /// constructor, so the result has no wrapped cause. It suits a condition the caller detects
        /// itself, such as the null child named in the key.
        /// </summary>
        [ExceptionDisplay("Client-Page-51ED0C08", "51ED0C08", "Client", "Page", "FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull()
        {
            var message = PelneRexExceptions.Page.FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull;
            // With the single-argument constructor nothing is chained, so the exception carries no
            // earlier failure for logs to unwind.
            var e = new PagePelneRexException(message)
            {
                ExceptionCode = "Client-Page-51ED0C08",
                ResourceKey = "FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                // Same invariant lookup as elsewhere. The key literal here is the longest in the
                // file and must match the resource property character for character, including the
                // lower-case "add" in Childtoadd.
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddSelectedPlanToChosenParentPlanAsChildtoaddIsNull", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while adding a selection-rule export job to the job queue. It follows
        /// the same code, key and invariant-message steps, and the inner exception is passed
        /// through unchanged.
        /// </summary>
        [ExceptionDisplay("Client-Page-4C201AF1", "4C201AF1", "Client", "Page", "FailedToAddSelectionRuleExportJobToJobQueue", "PagePelneRexException")]
        public static PagePelneRexException FailedToAddSelectionRuleExportJobToJobQueue(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToAddSelectionRuleExportJobToJobQueue;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-4C201AF1",
                ResourceKey = "FailedToAddSelectionRuleExportJobToJobQueue",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToAddSelectionRuleExportJobToJobQueue", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// First of three diagram factories, here for an audience. The engagement-group and
        /// interaction factories below follow the same pattern, each with its own code, so a caller
        /// picks the factory that matches the diagram being edited.
        /// </summary>
        [ExceptionDisplay("Client-Page-27B01951", "27B01951", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisAudience", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisAudience(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisAudience;
            // Code Client-Page-27B01951 is built from the group, the file and the hex suffix given
            // as the attribute's second argument. All three pieces appear in the attribute and
            // must agree with this initializer.
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-27B01951",
                ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisAudience",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisAudience", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Engagement-group counterpart of the audience diagram factory; everything but the code,
        /// the key and the resource property is the same.
        /// </summary>
        [ExceptionDisplay("Client-Page-DF3228E7", "DF3228E7", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-DF3228E7",
                ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisEngagementGroup", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Interaction counterpart of the two diagram factories above, with code
        /// Client-Page-E7B17ED3.
        /// </summary>
        [ExceptionDisplay("Client-Page-E7B17ED3", "E7B17ED3", "Client", "Page", "FailedToApplyAnyChangesMadeToDiagramForThisInteraction", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyAnyChangesMadeToDiagramForThisInteraction(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyAnyChangesMadeToDiagramForThisInteraction;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-E7B17ED3",
                ResourceKey = "FailedToApplyAnyChangesMadeToDiagramForThisInteraction",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyAnyChangesMadeToDiagramForThisInteraction", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying changes made in the add/remove templates panel. The
        /// cancel path for the same panel has its own factory further down with a separate code.
        /// </summary>
        [ExceptionDisplay("Client-Page-A8D16831", "A8D16831", "Client", "Page", "FailedToApplyChangesMadeInAddremoveTemplatesPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyChangesMadeInAddremoveTemplatesPanel(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyChangesMadeInAddremoveTemplatesPanel;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-A8D16831",
                ResourceKey = "FailedToApplyChangesMadeInAddremoveTemplatesPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyChangesMadeInAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying changes to a report.
        /// </summary>
        [ExceptionDisplay("Client-Page-D659D94C", "D659D94C", "Client", "Page", "FailedToApplyChangesToReport", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyChangesToReport(Exception exception)
        {
            // Worked example: with the resource class set to French, this line yields the French
            // text of FailedToApplyChangesToReport, and the branch below stores the neutral text.
            // The exception then carries both wordings of the same entry.
            var message = PelneRexExceptions.Page.FailedToApplyChangesToReport;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-D659D94C",
                ResourceKey = "FailedToApplyChangesToReport",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyChangesToReport", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying engagement activity information to a panel. The steps are
        /// identical to the other factories, so a change to the shared pattern has to be repeated
        /// here.
        /// </summary>
        [ExceptionDisplay("Client-Page-DEBAA419", "DEBAA419", "Client", "Page", "FailedToApplyEngagementActivityInformationToPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyEngagementActivityInformationToPanel(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyEngagementActivityInformationToPanel;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-DEBAA419",
                ResourceKey = "FailedToApplyEngagementActivityInformationToPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyEngagementActivityInformationToPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Covers applying the latest status to the execution tab of the user interface. The
        /// definition-tab factory below is its sibling with a different code.
        /// </summary>
        [ExceptionDisplay("Client-Page-E3F03942", "E3F03942", "Client", "Page", "FailedToApplyLatestStatusToExecutionTabWithinUserInterface", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyLatestStatusToExecutionTabWithinUserInterface(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyLatestStatusToExecutionTabWithinUserInterface;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-E3F03942",
                ResourceKey = "FailedToApplyLatestStatusToExecutionTabWithinUserInterface",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyLatestStatusToExecutionTabWithinUserInterface", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Sibling of the execution-tab factory, for applying status to the definition tab.
        /// </summary>
        [ExceptionDisplay("Client-Page-2E5AEA4D", "2E5AEA4D", "Client", "Page", "FailedToApplyStatusToDefinitionTab", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyStatusToDefinitionTab(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyStatusToDefinitionTab;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-2E5AEA4D",
                ResourceKey = "FailedToApplyStatusToDefinitionTab",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            // The invariant lookup uses the key FailedToApplyStatusToDefinitionTab. A mismatch
            // with the property name would leave InvariantMessage null rather than raising an
            // error here.
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusToDefinitionTab", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// First of a canvas pair, for status updates to engagement activities. The workflow
        /// variant follows it with its own code.
        /// </summary>
        [ExceptionDisplay("Client-Page-94F82564", "94F82564", "Client", "Page", "FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-94F82564",
                ResourceKey = "FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusUpdatesToEngagementActivitiesOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Workflow counterpart of the canvas factory above.
        /// </summary>
        [ExceptionDisplay("Client-Page-977B1C66", "977B1C66", "Client", "Page", "FailedToApplyStatusUpdatesToWorkflowsOnCanvas", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyStatusUpdatesToWorkflowsOnCanvas(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyStatusUpdatesToWorkflowsOnCanvas;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-977B1C66",
                ResourceKey = "FailedToApplyStatusUpdatesToWorkflowsOnCanvas",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyStatusUpdatesToWorkflowsOnCanvas", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying summaries to the current instance.
        /// </summary>
        [ExceptionDisplay("Client-Page-72B438AD", "72B438AD", "Client", "Page", "FailedToApplySummariesToCurrentInstance", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplySummariesToCurrentInstance(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplySummariesToCurrentInstance;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-72B438AD",
                ResourceKey = "FailedToApplySummariesToCurrentInstance",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplySummariesToCurrentInstance", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying the configuration from a pagepart to its container. The
        /// key spells Pagepart as one word, matching the resource property exactly.
        /// </summary>
        [ExceptionDisplay("Client-Page-5E6F9B4F", "5E6F9B4F", "Client", "Page", "FailedToApplyTheConfigurationFromThePagepartToTheContainer", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyTheConfigurationFromThePagepartToTheContainer(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyTheConfigurationFromThePagepartToTheContainer;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-5E6F9B4F",
                ResourceKey = "FailedToApplyTheConfigurationFromThePagepartToTheContainer",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyTheConfigurationFromThePagepartToTheContainer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while applying workflow information to the interaction panel.
        /// </summary>
        [ExceptionDisplay("Client-Page-FEDAF8D4", "FEDAF8D4", "Client", "Page", "FailedToApplyWorkflowInformationToInteractionPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToApplyWorkflowInformationToInteractionPanel(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToApplyWorkflowInformationToInteractionPanel;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-FEDAF8D4",
                ResourceKey = "FailedToApplyWorkflowInformationToInteractionPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToApplyWorkflowInformationToInteractionPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while building the block collection; the resource key is the short name
        /// FailedToBuildBlockCollection.
        /// </summary>
        [ExceptionDisplay("Client-Page-C69ACC91", "C69ACC91", "Client", "Page", "FailedToBuildBlockCollection", "PagePelneRexException")]
        public static PagePelneRexException FailedToBuildBlockCollection(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToBuildBlockCollection;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-C69ACC91",
                ResourceKey = "FailedToBuildBlockCollection",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildBlockCollection", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while building the list of series for the overview chart.
        /// </summary>
        [ExceptionDisplay("Client-Page-48181C72", "48181C72", "Client", "Page", "FailedToBuildListOfSeriesForOverviewChart", "PagePelneRexException")]
        public static PagePelneRexException FailedToBuildListOfSeriesForOverviewChart(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToBuildListOfSeriesForOverviewChart;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-48181C72",
                ResourceKey = "FailedToBuildListOfSeriesForOverviewChart",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildListOfSeriesForOverviewChart", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while building parent plans from the current chart plans.
        /// </summary>
        [ExceptionDisplay("Client-Page-75D5F565", "75D5F565", "Client", "Page", "FailedToBuildParentPlansFromCurrentChartPlans", "PagePelneRexException")]
        public static PagePelneRexException FailedToBuildParentPlansFromCurrentChartPlans(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToBuildParentPlansFromCurrentChartPlans;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-75D5F565",
                ResourceKey = "FailedToBuildParentPlansFromCurrentChartPlans",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildParentPlansFromCurrentChartPlans", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while building up the list of all linked rules within a selection rule.
        /// Its key uses BuildUp, unlike the other Build factories, and the literal must keep that
        /// spelling.
        /// </summary>
        [ExceptionDisplay("Client-Page-F9F8604C", "F9F8604C", "Client", "Page", "FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule", "PagePelneRexException")]
        public static PagePelneRexException FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-F9F8604C",
                ResourceKey = "FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToBuildUpListOfAllLinkedRulesWithinSelectionRule", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Cancel path of the add/remove templates panel. It has its own code, separate from the
        /// apply factory above, so the two outcomes stay distinguishable.
        /// </summary>
        [ExceptionDisplay("Client-Page-D86331E8", "D86331E8", "Client", "Page", "FailedToCancelAddremoveTemplatesPanel", "PagePelneRexException")]
        public static PagePelneRexException FailedToCancelAddremoveTemplatesPanel(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToCancelAddremoveTemplatesPanel;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-D86331E8",
                ResourceKey = "FailedToCancelAddremoveTemplatesPanel",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCancelAddremoveTemplatesPanel", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while cancelling a delayed search. The hex part of this code has seven
        /// characters, and both the attribute and the initializer use that exact string, so any
        /// lookup by code must match it as written.
        /// </summary>
        [ExceptionDisplay("Client-Page-1790469", "1790469", "Client", "Page", "FailedToCancelCurrentDelayedSearch", "PagePelneRexException")]
        public static PagePelneRexException FailedToCancelCurrentDelayedSearch(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToCancelCurrentDelayedSearch;
            // Same initializer shape as the others. ExceptionCode here is Client-Page-1790469,
            // identical to the attribute's first argument.
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-1790469",
                ResourceKey = "FailedToCancelCurrentDelayedSearch",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCancelCurrentDelayedSearch", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while cancelling a delayed refresh. The key reads
        /// FailedToCanceledDelayedRefresh, and the resource property and literal both use that
        /// form.
        /// </summary>
        [ExceptionDisplay("Client-Page-C5CA8F5C", "C5CA8F5C", "Client", "Page", "FailedToCanceledDelayedRefresh", "PagePelneRexException")]
        public static PagePelneRexException FailedToCanceledDelayedRefresh(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToCanceledDelayedRefresh;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-C5CA8F5C",
                ResourceKey = "FailedToCanceledDelayedRefresh",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCanceledDelayedRefresh", System.Globalization.CultureInfo.InvariantCulture);
            }
            return e.AddMetadata();
        }

        /// <summary>
        /// Wraps a failure while checking whether audience snapshots are currently valid.
        /// </summary>
        [ExceptionDisplay("Client-Page-1CABFEE6", "1CABFEE6", "Client", "Page", "FailedToCheckIfAudienceSnapshotsAreCurrentlyValid", "PagePelneRexException")]
        public static PagePelneRexException FailedToCheckIfAudienceSnapshotsAreCurrentlyValid(Exception exception)
        {
            var message = PelneRexExceptions.Page.FailedToCheckIfAudienceSnapshotsAreCurrentlyValid;
            var e = new PagePelneRexException(message, exception)
            {
                ExceptionCode = "Client-Page-1CABFEE6",
                ResourceKey = "FailedToCheckIfAudienceSnapshotsAreCurrentlyValid",
                ResourceFileName = "Page",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Page.Culture.IsInvariantUICulture())
            {
                e.InvariantMessage = PelneRexExceptions.Page.ResourceManager.GetString("FailedToCheckIfAudienceSnapshotsAreCurrentlyValid", System.Globalization.CultureInfo.InvariantCulture);
            }
            // Like every factory here, this returns the exception and leaves throwing it to the
            // caller.
            return e.AddMetadata();
        }
    }
}
