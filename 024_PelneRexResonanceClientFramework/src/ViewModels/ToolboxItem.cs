namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// An entry of a tool box (for instance a block type to drag onto a designer): its name, icon
    /// and description, the object it stands for (Tag) and whether the user may edit or remove it.
    /// </summary>
    public class ToolboxItem : TreeViewItemViewModel
    {
        private string _icon;
        private object _tag;

        public ToolboxItem(ToolboxGroup group, string name)
            : base(group, false)
        {
            Name = name;
        }

        public string Icon
        {
            get => _icon;
            set
            {
                if (_icon != value)
                {
                    _icon = value;
                    RaisePropertyChanged(nameof(Icon));
                }
            }
        }

        public new object Tag
        {
            get => _tag;
            set
            {
                if (!Equals(_tag, value))
                {
                    _tag = value;
                    RaisePropertyChanged(nameof(Tag));
                }
            }
        }

        public bool IsEditAllowed { get; set; }

        public bool IsRemoveAllowed { get; set; }

        public override string InnerTypeName => "ToolboxItem";
    }
}
