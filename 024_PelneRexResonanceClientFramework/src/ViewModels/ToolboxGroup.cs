namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A heading of a tool box with its items as children; it shows as its name.
    /// </summary>
    public class ToolboxGroup : TreeViewItemViewModel
    {
        public ToolboxGroup(string name)
            : base(null, false)
        {
            Name = name;
            IsExpanded = true;
        }

        public override string InnerTypeName => "ToolboxGroup";
    }
}
