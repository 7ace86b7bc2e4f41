/*
 * Holds the saved settings of a file-browsing widget: a search ID and a list of allowed file
 * types. Both are serialized under short keys, and both raise change notifications so bound views
 * can react. FolderSearchWidgetControl reads these two values when the widget is assigned and
 * passes them to its search toolbox.
 */
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class FolderSearchWidget : Widget
    {
        private string _uniqueDefaultSearchID;
        private ObservableCollection<string> _allowedFileTypes;

        public FolderSearchWidget()
        {
            this.DefaultTitle = "Files";
            this.UniqueDefaultSearchID = "pack://application:,,,/PelneRex.Client;component/Widgets/FolderSearchWidgetControl.xaml";
            this.IsTitleVisible = false;
            // Starts with an empty list, which the control treats the same as null, so every
            // registered file type is offered.
            this.AllowedFileTypes = new ObservableCollection<string>();
        }

        public override string SubTypeName
        {
            get
            {
                return "Files";
            }
        }

        [SerializorProperty("uDSID")]
        public string UniqueDefaultSearchID
        {
            get
            {
                return this._uniqueDefaultSearchID;
            }
            set
            {
                if (this._uniqueDefaultSearchID == value)
                {
                    return;
                }
                this._uniqueDefaultSearchID = value;
                this.RaisePropertyChanged("UniqueDefaultSearchID");
            }
        }
        /// <summary>
        /// The file types the user can select from in the search
        /// </summary>
        [SerializorProperty("aFT")]
        public ObservableCollection<string> AllowedFileTypes
        {
            get
            {
                return this._allowedFileTypes;
            }
            set
            {
                // The comparison is by reference. Assigning a different collection with the same
                // items still raises both notifications, while adding or removing items in the
                // existing collection raises neither.
                if (this._allowedFileTypes == value)
                {
                    return;
                }
                this._allowedFileTypes = value;
                this.RaisePropertyChanged("AllowedFileTypes");
                this.ValidationStateChanged();
            }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return "Files";
        }

        /// <summary>
        /// Copies only the title and layout settings from another FolderSearchWidget. The search ID
        /// and file types stay as they are, and a widget of any other type is ignored.
        /// </summary>
        public override void ApplyConfiguration(IWidget widget)
        {
            FolderSearchWidget folderSearchWidget = widget as FolderSearchWidget;
            if (folderSearchWidget != null)
            {
                this.Title = folderSearchWidget.Title;
                this.UseDefaultTitle = folderSearchWidget.UseDefaultTitle;
                this.WidgetSize = folderSearchWidget.WidgetSize;
                this.IsTitleVisible = folderSearchWidget.IsTitleVisible;
            }
        }
    }
}
