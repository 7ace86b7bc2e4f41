/*
 * Edits a Facebook Like button content insert, letting the user share either the whole content or
 * one chosen content cell. On load, the designer defaults to sharing everything, fills
 * SharedCells, and restores a saved single-cell choice. On unload, it writes the radio button and
 * combo box state back to the FacebookLikeButtonInsert. The chooser, editing and file-info
 * permissions are fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Resonance.ClientFramework.DigitalContent;
using PelneRex.Resonance.ClientFramework.OfferDesigner;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Plugins.Globalization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [ResonancePlugin("19782be3-fe16-4147-8ba8-08cd20d8688B",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookLikeButtonDesigner",
        IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        XAMLFileName = "/PelneRex.Client;component/FacebookLikeButtonDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png")]
    public partial class FacebookLikeButtonDesigner : ContentInsertDesignerBase
    {
        /// <summary>
        /// Maps the picture modes to their display text
        /// </summary>
        public static Dictionary<PictureSource, string> PictureModes = new Dictionary<PictureSource, string>
        {
            {PictureSource.NoPicture, Plugins.Globalization.Shared.DonotDisplayAPicture },
            {PictureSource.URL, Plugins.Globalization.Shared.DisplayPictureFromURL }
        };

        #region Fields
        /// <summary>
        /// Cast from ContentInsert in the Loaded handler and written to in the Unloaded handler,
        /// which relies on Loaded having set it first.
        /// </summary>
        private FacebookLikeButtonInsert _content;

        /// <summary>
        /// Represents the collection of ContentCell's that can be shared
        /// </summary>
        private List<ContentCell> _sharedCells;
        #endregion

        #region Constructor
        public FacebookLikeButtonDesigner()
        {
            InitializeComponent();
        }
        #endregion

        public override ISerializor CreateNewObjectInstance()
        {
            return new FacebookLikeButtonInsert();
        }

        #region Properties
        public override Type ObjectType
        {
            get { return typeof(FacebookLikeButtonInsert); }
        }
        public override string DisplayName
        {
            get { return Plugins.Globalization.Shared.FacebookLike; }
        }

        public override string Title
        {
            get { return Plugins.Globalization.Shared.FacebookLikeButton; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; }
        }

        /// <summary>
        /// Gets/sets the collection of ContentCell that can be shared
        /// </summary>
        public List<ContentCell> SharedCells
        {
            get
            {
                return this._sharedCells;
            }
            set
            {
                // Assigning the same list instance again raises no PropertyChanged.
                if (this._sharedCells == value)
                {
                    return;
                }

                this._sharedCells = value;
                this.RaisePropertyChanged("SharedCells");
            }
        }

        /// <summary>
        /// The chooser and file info are always disabled for this insert, while editing is always
        /// allowed.
        /// </summary>
        public override bool IsChooserAllowed
        {
            get { return false; }
        }

        public override bool IsEditAllowed
        {
            get { return true; }
        }

        public override bool IsViewFileInfoAllowed
        {
            get { return false; }
        }
        #endregion

        private void ContentInsertDesignerBase_Loaded(object sender, RoutedEventArgs e)
        {
            // Sharing the whole content is the default every time the designer loads; a saved
            // choice of a single cell is restored below when cells are available.
            ShareEntireContentRadioButton.IsChecked = true;
            this._content = (FacebookLikeButtonInsert)this.ContentInsert;
            
            this.SharedCells = GetSharedContentCells();
            // With no cells, only the whole-content option remains; the sharing grid is hidden
            // completely when there is also no TopLevelTextContent.
            if (this.SharedCells == null || !this.SharedCells.Any())
            {
                ShareCellRadioButton.IsEnabled = false;
                if (TopLevelTextContent == null)
                {
                    ShareContentGrid.Visibility = Visibility.Collapsed;
                }
            }
            else if (this.SharedCells.Count > 0)
            {
                // The first cell is preselected so the combo box never starts empty when the cell
                // option is enabled.
                ShareCellComboBox.SelectedIndex = 0;
                ShareCellRadioButton.IsEnabled = true;
                // A saved single-cell choice overrides the defaults. IndexOf returns -1 when the
                // saved cell is not in the list, which leaves the combo box with no selection even
                // though the cell option is checked.
                if (this._content != null && !this._content.IsEntireContentShared && this._content.Cell != null)
                {
                    ShareCellComboBox.SelectedIndex = this.SharedCells.IndexOf(this._content.Cell);
                    ShareCellRadioButton.IsChecked = true;
                }
            }
        }

        private void ContentInsertDesignerBase_Unloaded(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, hence the comparison with true. Choosing the whole
            // content leaves any previously saved Cell in place.
            if (ShareEntireContentRadioButton.IsChecked == true)
            {
                this._content.IsEntireContentShared = true;
            }
            else if (ShareCellComboBox.SelectedItem != null)
            {
                // If the cell option is checked but nothing is selected, neither branch runs and
                // the insert keeps its previous values.
                this._content.IsEntireContentShared = false;
                this._content.Cell = (ContentCell)ShareCellComboBox.SelectedItem;
            }
        }
    }
}
