using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// A task tile of the home page and quick access: a file type (or a management area) with its
    /// options; the primary option, when set, is the tile's own click.
    /// </summary>
    public class TaskControlItem : INotifyPropertyChanged
    {
        private bool _areOptionsOpen;
        private bool _isMouseOverOption;
        private string? _mouseOverTitle;
        private string _categoryName = string.Empty;

        public event PropertyChangedEventHandler? PropertyChanged;

        public Guid ID { get; set; }

        /// <summary>
        /// The file type name (or "Administration" / "Operations") the tile is found by.
        /// </summary>
        public string KeyTypeName { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;

        public string IconSource { get; set; } = string.Empty;

        public string AltIconSource { get; set; } = string.Empty;

        public string CategoryName
        {
            get { return _categoryName; }
            set
            {
                if (_categoryName == value) return;
                _categoryName = value;
                RaisePropertyChanged(nameof(CategoryName));
            }
        }

        /// <summary>
        /// The tile opens a file (FileStorageItemID) rather than a page.
        /// </summary>
        public bool IsFileStorageItem { get; set; }

        public Guid? FileStorageItemID { get; set; }

        /// <summary>
        /// The pointer is over one of the tile's options (whose title is MouseOverTitle).
        /// </summary>
        public bool IsMouseOverOption
        {
            get { return _isMouseOverOption; }
            set
            {
                if (_isMouseOverOption == value) return;
                _isMouseOverOption = value;
                RaisePropertyChanged(nameof(IsMouseOverOption));
            }
        }

        public string? MouseOverTitle
        {
            get { return _mouseOverTitle; }
            set
            {
                if (_mouseOverTitle == value) return;
                _mouseOverTitle = value;
                RaisePropertyChanged(nameof(MouseOverTitle));
            }
        }

        public ObservableCollection<TaskControlOption> Options { get; } = new ObservableCollection<TaskControlOption>();

        public TaskControlOption? PrimaryOption { get; private set; }

        public bool HasPrimaryOption => this.PrimaryOption != null;

        public bool HasOptions => this.Options.Count > 0;

        /// <summary>
        /// Whether the tile's options list is shown (one tile at a time in quick access).
        /// </summary>
        public bool AreOptionsOpen
        {
            get { return _areOptionsOpen; }
            set
            {
                if (_areOptionsOpen == value) return;
                _areOptionsOpen = value;
                RaisePropertyChanged(nameof(AreOptionsOpen));
            }
        }

        public TaskControlOption AddOption(FileTypeNavigationOption navigationOption)
        {
            var option = new TaskControlOption(this, navigationOption);
            this.Options.Add(option);
            RaisePropertyChanged(nameof(HasOptions));
            return option;
        }

        public TaskControlOption AddOption(string key, string description, string iconSource)
        {
            var option = new TaskControlOption(this, key, description, iconSource);
            this.Options.Add(option);
            RaisePropertyChanged(nameof(HasOptions));
            return option;
        }

        public void SetPrimaryOption(FileTypeNavigationOption navigationOption)
        {
            this.PrimaryOption = new TaskControlOption(this, navigationOption);
            RaisePropertyChanged(nameof(PrimaryOption));
            RaisePropertyChanged(nameof(HasPrimaryOption));
        }

        public void SetPrimaryOption(string key, string description, string iconSource)
        {
            this.PrimaryOption = new TaskControlOption(this, key, description, iconSource);
            RaisePropertyChanged(nameof(PrimaryOption));
            RaisePropertyChanged(nameof(HasPrimaryOption));
        }

        public override string ToString()
        {
            return this.Name;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
