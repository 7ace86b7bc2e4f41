/*
 * Maps a page part's stored settings onto this panel's controls and back again. OnConfigOpened
 * reads each keyed value into the checkboxes, the day combo box and the storage item chooser.
 * OnConfigApplied builds a new configuration from those controls under the same keys. The thread
 * filter has no control: it is held in a property between the two calls and written back
 * unchanged. The related-file checkbox and chooser handlers keep IsConfigValid false while the box
 * is checked with nothing chosen. The two config methods rethrow errors wrapped, and the event
 * handlers pass theirs to the UI exception handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Shared;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.ClientFramework.PageParts;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Personalization;
using PelneRex.Resonance.ClientFramework.Storage;

namespace PelneRex.Resonance.ClientFramework.Pulses
{
    /// <summary>
    /// Interaction logic for PulseMessagePagePartConfig.xaml
    /// </summary>
    public partial class PulseMessagePagePartConfig : PagePartConfigurationPanel
    {
        public PulseMessagePagePartConfig()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Holds the thread filter read on open so that apply can save it again. Nothing on the
        /// panel changes it, and if apply runs without a prior open it saves null.
        /// </summary>
        private int? ThreadIDFilter { get; set; }

        public override void OnConfigOpened(PagePartConfiguration currentConfiguration)
        {
            try
            {
                this.mentionedCheckBox.IsChecked = currentConfiguration.GetSimpleValueOrDefault<bool>("showMentionsFilter");

                this.withinCheckBox.IsChecked = currentConfiguration.GetSimpleValueOrDefault<bool>("withinDurationFilter");

                this.ThreadIDFilter = currentConfiguration.GetSimpleValueOrDefault<int?>("threadIDFilter");

                var within = currentConfiguration.GetSimpleValueOrDefault<int>("withinDurationDays");
                // A stored day count maps to index days minus one, so 3 days selects index 2. Any
                // value outside 1 to 7 selects index 0, which apply saves as 1 day. That includes
                // the default 0 when the key is absent.
                if (within >= 1 && within <= 7)
                {
                    this.withinComboBox.SelectedIndex = (within - 1);
                }
                else
                {
                    this.withinComboBox.SelectedIndex = 0;
                }

                var file = currentConfiguration.GetSimpleValueOrDefault<Guid?>("relatedFileIDFilter");
                if (file != null)
                {
                    // The wait cursor covers the storage lookup. The finally block resets it on
                    // every path, including when no file was stored or the lookup throws.
                    Mouse.OverrideCursor = Cursors.Wait;
                    var storageItem = StorageItemHelper.GetFileStorageItem(
                        this.PageHost.CurrentSession,
                        file.Value);
                    this.relatedStorageItemChooser.ChosenStorageItem = storageItem;
                    this.relatedCheckBox.IsChecked = true;
                }
                else
                {
                    this.relatedStorageItemChooser.ChosenStorageItem = null;
                    this.relatedCheckBox.IsChecked = false;
                }

                // The stored key means "show" while the checkbox means "hide", so the value is
                // inverted here and inverted again on apply.
                this.hideSystemCheckBox.IsChecked = !currentConfiguration.GetSimpleValueOrDefault<bool>("showSystemMessages");

                this.backgroundRefreshCheckBox.IsChecked = currentConfiguration.GetSimpleValueOrDefault<bool>("backgroundRefresh");
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.AnErrorOccurredWhileOpeningThePulseMessagePagepartConfiguration(ex);
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        public override PagePartConfiguration OnConfigApplied()
        {
            try
            {
                var conf = new PagePartConfiguration();
                conf.SetSimpleValue("showMentionsFilter", this.mentionedCheckBox.IsChecked.GetValueOrDefault());
                conf.SetSimpleValue("withinDurationFilter", this.withinCheckBox.IsChecked.GetValueOrDefault());
                // The day count is saved only while the duration filter is on. When the key is
                // left out, the next open reads the default and falls back to index 0.
                if (this.withinCheckBox.IsChecked.GetValueOrDefault())
                {
                    conf.SetSimpleValue("withinDurationDays", this.withinComboBox.SelectedIndex + 1);
                }
                Guid? relatedFileIdResult = null;
                // The file ID is kept only when the box is checked and the chooser holds a
                // FileStorageItem. Any other item type, or an empty chooser, saves null, and the
                // related checkbox then opens unchecked next time.
                if (this.relatedCheckBox.IsChecked.GetValueOrDefault() &&
                    this.relatedStorageItemChooser.ChosenStorageItem is FileStorageItem)
                {
                    relatedFileIdResult = (this.relatedStorageItemChooser.ChosenStorageItem as FileStorageItem).VersionControlID;
                }
                conf.SetSimpleValue("relatedFileIDFilter", relatedFileIdResult);
                conf.SetSimpleValue("showSystemMessages", !this.hideSystemCheckBox.IsChecked.GetValueOrDefault());
                conf.SetSimpleValue("backgroundRefresh", this.backgroundRefreshCheckBox.IsChecked.GetValueOrDefault());
                conf.SetSimpleValue("threadIDFilter", this.ThreadIDFilter);

                return conf;
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.AnErrorOccurredWhileApplyingThePulseMessagePagepartConfiguration(ex);
            }
        }

        private void relatedCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unchecking drops the chosen item. With the filter off, an empty chooser is
                // acceptable, so the panel becomes valid.
                this.relatedStorageItemChooser.ChosenStorageItem = null;
                this.IsConfigValid = true;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void relatedStorageItemChooser_ChosenStorageItemChanged(object sender, RoutedPropertyChangedEventArgs<IStorageItem> e)
        {
            try
            {
                // The panel is invalid only when the filter is checked and the new item is null.
                // Clearing the chooser while the box is unchecked leaves the panel valid.
                if (this.relatedCheckBox.IsChecked.GetValueOrDefault() &&
                    e.NewValue == null)
                {
                    this.IsConfigValid = false;
                }
                else
                {
                    this.IsConfigValid = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void relatedCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Checking the box with no item chosen blocks applying until one is picked.
                if (this.relatedStorageItemChooser.ChosenStorageItem == null)
                {
                    this.IsConfigValid = false;
                }
                else
                {
                    this.IsConfigValid = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void mentionedCheckBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                (sender as UIElement)?.Focus();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
