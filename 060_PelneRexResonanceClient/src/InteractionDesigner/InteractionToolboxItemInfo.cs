/*
 * Describes one interaction designer toolbox entry: an activity instance or a block type,
 * optionally tied to a stored file or data management project; each constructor sets only its own
 * fields.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Client.InteractionDesigner;
public class InteractionToolboxItemInfo
{
    /// <summary>
    /// True only from the activity constructor; then BlockType keeps its default value, so read
    /// IsActivity first.
    /// </summary>
    public readonly bool IsActivity;
    public readonly IInteractionActivity Activity;
    public readonly InteractionActivityType BlockType;
    public readonly FileStorageItem RelatedFile;
    public readonly DataManagementProject DataManagementProject;

    /// <summary>
    /// IsActivity stays false here and Activity stays null.
    /// </summary>
    public InteractionToolboxItemInfo(InteractionActivityType blockType)
    {
        this.BlockType = blockType;
    }

    public InteractionToolboxItemInfo(IInteractionActivity activity)
    {
        this.Activity = activity;
        this.IsActivity = true;
    }

    /// <summary>
    /// RelatedFile stays null under every other constructor.
    /// </summary>
    public InteractionToolboxItemInfo(InteractionActivityType blockType, FileStorageItem relatedFile)
    {
        this.BlockType = blockType;
        this.RelatedFile = relatedFile;
    }

    /// <summary>
    /// The block type is always DataManagementProject, so callers pass only the project.
    /// </summary>
    public InteractionToolboxItemInfo(DataManagementProject dataManagementProject)
    {
        this.BlockType = InteractionActivityType.DataManagementProject;
        this.DataManagementProject = dataManagementProject;
    }
}
