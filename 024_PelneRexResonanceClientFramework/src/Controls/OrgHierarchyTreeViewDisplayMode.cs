namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// How an OrgHierarchyTreeView lays out the hierarchy: top down (an org chart) or as a standard tree.
    /// </summary>
    public enum OrgHierarchyTreeViewDisplayMode
    {
        TopDown,
        StandardTree,
    }
}
