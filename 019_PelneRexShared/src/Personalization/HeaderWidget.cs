/*
 * A Widget with a fixed, localized header title that always reports FitToWidth as its size and is
 * always server compatible, plus two edit-mode flags that raise PropertyChanged only when their
 * value changes.
 */
namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// This is a special widget that must always be the first "dummy" widget in a dashboar.
    /// </summary>
    public class HeaderWidget : Widget
    {
        public HeaderWidget()
        {
            this.UseDefaultTitle = false;
            this.Title = PelneRex.Client.Globalization.Shared.Header;
        }

        public override WidgetSize WidgetSize
        {
            get
            {
                return WidgetSize.FitToWidth;
            }
            // The setter ignores every value, so a size that is assigned or read from stored data
            // never takes effect.
            set
            {

            }
        }

        #region Member Variables
        private Boolean _IsInEditMode;
        #endregion Member Variables
        #region IsInEditMode
        public Boolean IsInEditMode
        {
            get
            {
                return _IsInEditMode;
            }
            set
            {
                // Equal values return early, so bindings are not told of a change that didn't
                // happen.
                if (_IsInEditMode == value)
                {
                    return;
                }
                _IsInEditMode = value;
                RaisePropertyChanged("IsInEditMode");
            }
        }
        #endregion IsInEditMode
        #region Member Variables
        private Boolean _OpenInEditMode;
        #endregion Member Variables
        #region OpenInEditMode
        public Boolean OpenInEditMode
        {
            get
            {
                return _OpenInEditMode;
            }
            set
            {
                if (_OpenInEditMode == value)
                {
                    return;
                }
                _OpenInEditMode = value;
                RaisePropertyChanged("OpenInEditMode");
            }
        }
        #endregion OpenInEditMode

        /// <summary>
        /// Returning true lets a container whose Widgets item holds only header widgets count as
        /// server-side only in PagePartContainer.IsServerSideWidgetContainerOnly.
        /// </summary>
        public override bool IsServerCompatible
        {
            get
            {
                return true;
            }
        }
    }
}
