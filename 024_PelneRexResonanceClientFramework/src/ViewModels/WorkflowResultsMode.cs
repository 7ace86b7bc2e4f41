/*
 * Enumerates modes for workflow results. No values are assigned, so each member equals its
 * position from zero, with Interaction as 0; inserting or reordering members shifts the numbers of
 * later ones.
 */
namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public enum WorkflowResultsMode
    {
        Interaction,
        ActivityInInteraction,
        Association,
        AssociationInInteraction,
        ActivityInAssociation,
        AudienceInstance,
        Audience,
        EngagementGroup,
        DataConnector,
        InteractionInstanceResults,
        InteractionInstanceResultsForViewing,
        InteractionGridContainerInstanceResults,
        DataConnectorResults,
        WorkflowInstanceResults,
        OutlookExtendTrackingSummary,
        OutlookExtendTracking,
        OutlookArchiveMessage,
        JustTriggers,
    }
}
