/*
 * Settings object for a file type widget, holding the file type name, the item list display mode
 * and several visibility and navigation flags, each serialized under a short key. Every setter
 * ignores an unchanged value and otherwise raises a property change; changing the file type name
 * or display mode also refreshes the default title, which GetCurrentDefaultTitle builds from those
 * two values. ApplyConfiguration copies settings from another instance of the same type.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Personalization;
using System;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// A widget that shows information about a file type.
    /// </summary>
    public class FileTypeWidget : Widget
    {
        /// <summary>
        /// Backing fields for the serialized properties below; write them only through the setters
        /// so change notifications and default-title updates are not skipped.
        /// </summary>
        private string _fileTypeName;
        private bool _areShortcutButtonsVisible;
        private bool _showDisplayModeChanger;
        private bool _isWikiTabVisible;
        private FileTypeWidgetDisplayMode _itemListDisplayMode;
        private bool _showLargePrimaryOption;
        private bool _useLocalNavigation;

        /// <summary>
        /// Defaults go through the property setters, so each value that differs from its field's
        /// initial value raises a property change during construction.
        /// </summary>
        public FileTypeWidget()
            : base()
        {
            this.UseLocalNavigation = false;
            this.AreShortcutButtonsVisible = true;
            this.ItemListDisplayMode = FileTypeWidgetDisplayMode.RecentlyAccessedItems;
            this.DefaultTitle = Client.Globalization.Shared.FileTypeWidget;
            this.ShowDisplayModeChanger = false;
            this.IsWikiTabVisible = true;
            this.IsEditModeSupported = true;
            this.IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "File Type";
            }
        }

        /// <summary>
        /// Feeds GetCurrentDefaultTitle, so a change here recomputes the default title.
        /// </summary>
        [SerializorProperty("fTN")]
        public string FileTypeName
        {
            get
            {
                return _fileTypeName;
            }
            set
            {
                // Equal values return early, so neither the title update nor the change
                // notification happens.
                if (_fileTypeName == value)
                {
                    return;
                }
                _fileTypeName = value;
                // The title is recomputed before the change notification is raised.
                this.UpdateDefaultTitle();
                this.RaisePropertyChanged("FileTypeName");
            }
        }

        [SerializorProperty("aSBV")]
        public bool AreShortcutButtonsVisible
        {
            get
            {
                return _areShortcutButtonsVisible;
            }
            set
            {
                if (_areShortcutButtonsVisible == value)
                {
                    return;
                }
                _areShortcutButtonsVisible = value;
                this.RaisePropertyChanged("AreShortcutButtonsVisible");
            }
        }

        [SerializorProperty("sDMC")]
        public bool ShowDisplayModeChanger
        {
            get
            {
                return _showDisplayModeChanger;
            }
            set
            {
                if (_showDisplayModeChanger == value)
                {
                    return;
                }
                _showDisplayModeChanger = value;
                this.RaisePropertyChanged("ShowDisplayModeChanger");
            }
        }

        [SerializorProperty("iWTV")]
        public bool IsWikiTabVisible
        {
            get
            {
                return _isWikiTabVisible;
            }
            set
            {
                if (_isWikiTabVisible == value)
                {
                    return;
                }
                _isWikiTabVisible = value;
                this.RaisePropertyChanged("IsWikiTabVisible");
            }
        }

        /// <summary>
        /// Chooses the suffix GetCurrentDefaultTitle appends; this setter raises its change before
        /// recomputing the title.
        /// </summary>
        [SerializorProperty("iLDM")]
        public FileTypeWidgetDisplayMode ItemListDisplayMode
        {
            get
            {
                return _itemListDisplayMode;
            }
            set
            {
                if (_itemListDisplayMode == value)
                {
                    return;
                }
                _itemListDisplayMode = value;
                this.RaisePropertyChanged("ItemListDisplayMode");
                this.UpdateDefaultTitle();
            }
        }

        [SerializorProperty("sLPO")]
        public bool ShowLargePrimaryOption
        {
            get
            {
                return _showLargePrimaryOption;
            }
            set
            {
                if (_showLargePrimaryOption == value)
                {
                    return;
                }
                _showLargePrimaryOption = value;
                this.RaisePropertyChanged("ShowLargePrimaryOption");
            }
        }

        [SerializorProperty("uLN")]
        public bool UseLocalNavigation
        {
            get
            {
                return _useLocalNavigation;
            }
            set
            {
                if (_useLocalNavigation == value)
                {
                    return;
                }
                _useLocalNavigation = value;
                this.RaisePropertyChanged("UseLocalNavigation");
            }
        }

        /// <summary>
        /// Appends a localized suffix for the three known display modes; e.g. FileTypeName
        /// "Invoice" with RecentlyModifiedItems gives "Invoice - " followed by the localized
        /// recently saved text. Any other mode returns the name alone, and a null name leaves the
        /// result starting with " - ".
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            var title = FileTypeName;
            switch (this.ItemListDisplayMode)
            {
                case FileTypeWidgetDisplayMode.RecentlyAccessedItems:
                    title += " - " + Client.Globalization.Shared.RecentlyAccessed;
                    break;
                case FileTypeWidgetDisplayMode.WikiPages:
                    title += " - " + Client.Globalization.Shared.WikiPages;
                    break;
                case FileTypeWidgetDisplayMode.RecentlyModifiedItems:
                    title += " - " + Client.Globalization.Shared.RecentlySaved;
                    break;
            }
            return title;
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            // Other widget types are ignored. Title, size and visibility settings are copied
            // first, then the file type settings.
            if (widget is FileTypeWidget)
            {
                var target = (FileTypeWidget)widget;
                Title = target.Title;
                UseDefaultTitle = target.UseDefaultTitle;
                WidgetSize = target.WidgetSize;
                IsTitleVisible = target.IsTitleVisible;
                // These assignments use the setters, so FileTypeName and ItemListDisplayMode
                // changes also refresh the default title here.
                FileTypeName = target.FileTypeName;
                AreShortcutButtonsVisible = target.AreShortcutButtonsVisible;
                ShowDisplayModeChanger = target.ShowDisplayModeChanger;
                ItemListDisplayMode = target.ItemListDisplayMode;
                ShowLargePrimaryOption = target.ShowLargePrimaryOption;
            }
        }
    }
}
