/*
 * Represents one labelled display row, usually built from a RowInfo, with a formatted value,
 * selection, image and link flags, an optional tag and nested child rows. Each settable property
 * stores its value and raises PropertyChanged only when the new value differs from the stored one.
 * CommonTag resolves to the parent category's Tag when a ParentViewModel is set and otherwise to
 * this item's own Tag. CategoryViewModel.ConvertToCategories builds these items and nests
 * breakdown rows in Items.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// ViewModel for a category item (i.e. a "child" item that exists within a "parent"
    /// category)
    /// </summary>
    public class CategoryItemViewModel : INotifyPropertyChanged, ICategoryItemViewModel
    {
        #region FIELDS

        private bool _isSelected;
        private string _imageSource;
        private CategoryViewModel _parentViewModel;
        private string _label;
        private object _value;
        private bool _isClickableLink;
        private object _tag;
        private ObservableCollection<ICategoryItemViewModel> _items;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Items starts as an empty collection so ConvertToCategories can add breakdown children
        /// without a null check.
        /// </summary>
        public CategoryItemViewModel()
        {
            Items = new ObservableCollection<ICategoryItemViewModel>();
        }

        public CategoryItemViewModel(RowInfo rowInfo)
            : this()
        {
            Label = rowInfo.Key;
            IsClickableLink = rowInfo.IsClickableLink;

            // Numeric rows are formatted for display using the current culture: a Double gets
            // digit grouping and up to four decimals, so 1234567.891234 becomes "1,234,567.8912"
            // and 2.5 becomes "2.5".
            if (rowInfo.ValueType == RowInfoValueType.Double)
            {
                if (rowInfo.DoubleValue != null)
                {
                    Value = string.Format("{0:#,##0.####}", rowInfo.DoubleValue.Value);
                    // Returns early so the raw Value assignment at the end does not overwrite the
                    // formatted text.
                    return;
                }
            }
            // A Long gets grouping with no decimals, so 1234567 becomes "1,234,567"; a Double or
            // Long row whose typed value is null falls through to the raw Value.
            if (rowInfo.ValueType == RowInfoValueType.Long)
            {
                if (rowInfo.LongValue != null)
                {
                    Value = string.Format("{0:#,##0}", rowInfo.LongValue.Value);
                    return;
                }
            }
            Value = rowInfo.Value;
        }

        #endregion

        #region PROPERTIES

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string ImageSource
        {
            get
            {
                return _imageSource;
            }

            set
            {
                if (_imageSource == value)
                {
                    return;
                }

                _imageSource = value;
                RaisePropertyChanged(nameof(ImageSource));
            }
        }

        public CategoryViewModel ParentViewModel
        {
            get
            {
                return _parentViewModel;
            }

            set
            {
                if (_parentViewModel == value)
                {
                    return;
                }

                _parentViewModel = value;
                RaisePropertyChanged(nameof(ParentViewModel));
                // CommonTag reads through the parent, so its binding must re-read when the parent
                // changes.
                RaisePropertyChanged(nameof(CommonTag));
            }
        }

        public string Label
        {
            get
            {
                return _label;
            }

            set
            {
                if (_label == value)
                {
                    return;
                }

                _label = value;
                RaisePropertyChanged(nameof(Label));
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Comparing as object checks references, so a newly boxed or newly formatted value
                // counts as a change even when it looks equal.
                if (_value == value)
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }

        public bool IsClickableLink
        {
            get
            {
                return _isClickableLink;
            }

            set
            {
                if (_isClickableLink == value)
                {
                    return;
                }

                _isClickableLink = value;
                RaisePropertyChanged(nameof(IsClickableLink));
            }
        }

        /// <summary>
        /// Computed on every get: whenever a parent is assigned its Tag wins, even if that Tag is
        /// null, and this item's own Tag is used only without a parent.
        /// </summary>
        public object CommonTag
        {
            get
            {
                if (ParentViewModel != null)
                {
                    return ParentViewModel.Tag;
                }
                return Tag;
            }
        }

        /// <summary>
        /// An optional Tag that can be assigned to this view model by the dynamic form
        /// generator, so that you can invoke operations when the user clicks on a category
        /// item child view model.
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                if (_tag == value)
                {
                    return;
                }

                _tag = value;
                RaisePropertyChanged(nameof(Tag));
                // CommonTag is raised too, though it reflects this Tag only while ParentViewModel
                // is null.
                RaisePropertyChanged(nameof(CommonTag));
            }
        }

        /// <summary>
        /// Holds nested child rows; ConvertToCategories fills it with one item per breakdown row.
        /// </summary>
        public ObservableCollection<ICategoryItemViewModel> Items
        {
            get
            {
                return _items;
            }

            set
            {
                if (_items == value)
                {
                    return;
                }

                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
