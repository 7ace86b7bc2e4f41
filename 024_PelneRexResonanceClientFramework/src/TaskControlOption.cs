using System;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// One option of a task tile (e.g. "open the designer", "create new"): either a file type's
    /// navigation option, or a plain key (the management tiles' "Configuration" and "Operations").
    /// </summary>
    public class TaskControlOption
    {
        public TaskControlOption(TaskControlItem parentItem, FileTypeNavigationOption navigationOption)
        {
            this.ParentItem = parentItem;
            this.NavigationOption = navigationOption;
            this.Key = navigationOption.Name;
            this.Title = navigationOption.Title;
            this.Description = navigationOption.Title;
            this.IconSource = navigationOption.IconImage;
        }

        public TaskControlOption(TaskControlItem parentItem, string key, string description, string iconSource)
        {
            this.ParentItem = parentItem;
            this.Key = key;
            this.Title = description;
            this.Description = description;
            this.IconSource = iconSource;
        }

        public TaskControlItem ParentItem { get; }

        /// <summary>
        /// The file type's navigation option; null for a plain keyed option.
        /// </summary>
        public FileTypeNavigationOption? NavigationOption { get; }

        public string Key { get; }

        /// <summary>
        /// The option's text on its button.
        /// </summary>
        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The option opens a file (FileStorageItemID) rather than a page.
        /// </summary>
        public bool IsFileStorageItem { get; set; }

        public Guid? FileStorageItemID { get; set; }

        public string IconSource { get; set; }

        public override string ToString()
        {
            return this.Title ?? this.Key;
        }
    }
}
