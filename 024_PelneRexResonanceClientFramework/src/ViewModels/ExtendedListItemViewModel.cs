using System.ComponentModel;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// One entry of the client's option and check lists: a name (or a title shown in its place),
    /// a description, an icon, a category to group by, a value and a tag holding the object the
    /// entry stands for, with the checked and selected states that the lists bind to.
    /// </summary>
    public class ExtendedListItemViewModel : INotifyPropertyChanged
    {
        private string _name;
        private string _title;
        private string _description;
        private string _icon;
        private string _category;
        private string _value;
        private object _tag;
        private bool _isChecked;
        private bool _isSelected;

        public ExtendedListItemViewModel()
        {
        }

        public ExtendedListItemViewModel(string name)
        {
            _name = name;
        }

        public ExtendedListItemViewModel(string name, string description)
        {
            _name = name;
            _description = description;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get => _name;
            set => Set(ref _name, value, nameof(Name));
        }

        /// <summary>
        /// The text shown for the entry: the title when one is set, otherwise the name.
        /// </summary>
        public string Title
        {
            get => _title ?? _name;
            set => Set(ref _title, value, nameof(Title));
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value, nameof(Description));
        }

        public string Icon
        {
            get => _icon;
            set => Set(ref _icon, value, nameof(Icon));
        }

        public string Category
        {
            get => _category;
            set => Set(ref _category, value, nameof(Category));
        }

        public string Value
        {
            get => _value;
            set => Set(ref _value, value, nameof(Value));
        }

        public object Tag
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

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    RaisePropertyChanged(nameof(IsChecked));
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged(nameof(IsSelected));
                }
            }
        }

        private void Set(ref string field, string value, string propertyName)
        {
            if (field != value)
            {
                field = value;
                RaisePropertyChanged(propertyName);
                if (propertyName == nameof(Name))
                {
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Title ?? base.ToString();
        }
    }
}
