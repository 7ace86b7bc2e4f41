using System.ComponentModel;
using System.Windows.Input;

namespace PelneRex.Client.ViewModels
{
    /// <summary>
    /// A view model object that represents the contents of a <see cref="System.Windows.Controls.TabItem"/>. Such a view model knows about the title of
    /// a tab as well as its contents.
    /// </summary>
    public class TabItemViewModel : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Title and Content stay null until they are assigned.
        /// </summary>
        private string _title;
        private object _content;
        private bool _isSelected = false;

        #endregion

        #region Constructors

        public TabItemViewModel()
        {

        }

        #endregion

        #region Commands

        /// <summary>
        /// Static, so every tab and its handler share this one RoutedCommand instance.
        /// </summary>
        public static System.Windows.Input.RoutedCommand CloseTabItem = new RoutedCommand();

        #endregion

        #region Public Properties

        public string Title
        {
            get { return _title; }
            set
            {
                // PropertyChanged is raised only on a real change, so assigning the current value
                // causes no binding refresh.
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        public object Content
        {
            get { return _content; }
            set
            {
                // This is reference comparison on object, so two boxed values that are equal, such
                // as 5 and 5, still count as a change.
                if (_content != value)
                {
                    _content = value;
                    RaisePropertyChanged("Content");
                }
            }
        }

        /// <summary>
        /// This property indicates whether this tab item has been selected - it can be assigned true values internally to 
        /// specify that a particular view must be selected
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaisePropertyChanged("IsSelected");
                }
            }
        }

        #endregion

        #region Property Change Support

        /// <summary>
        /// The name must match the property exactly, or bindings to that property will not update.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
