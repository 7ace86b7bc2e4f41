/*
 * A dialog window that lets the user pick a localisation asset from the assets held by
 * CurrentLocalisationAsset, filtered by search text, and assigns the chosen asset to that content.
 * The caller sets CurrentLocalisationAsset before showing the window. FilteredLocalisationKeys is
 * rebuilt only when the search box text changes. The accept button stores the selection and closes
 * the window through DialogResult, while a double-click only stores the selection.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls;

public partial class LocalisationAssetContentChooser : Window, INotifyPropertyChanged
{
    public LocalisationAssetContentChooser()
    {
        this.InitializeComponent();

        // The arrow cursor is forced for the whole application while the dialog is open; only the
        // accept button's finally block clears it again.
        Mouse.OverrideCursor = Cursors.Arrow;
    }

    /// <summary>
    /// Each setter compares with != before storing, so assigning an equal value raises no
    /// PropertyChanged.
    /// </summary>
    private LocalisationContent _CurrentLocalisationAsset;
    public LocalisationContent CurrentLocalisationAsset
    {
        get
        {
            return this._CurrentLocalisationAsset;
        }
        set
        {
            if (this._CurrentLocalisationAsset != value)
            {
                this._CurrentLocalisationAsset = value;
                this.RaisePropertyChanged("CurrentLocalisationAsset");
            }
        }
    }

    private OrderedCollection<LocalisationAsset> _FilteredLocalisationKeys;
    public OrderedCollection<LocalisationAsset> FilteredLocalisationKeys
    {
        get
        {
            return this._FilteredLocalisationKeys;
        }
        set
        {
            if (this._FilteredLocalisationKeys != value)
            {
                this._FilteredLocalisationKeys = value;
                this.RaisePropertyChanged("FilteredLocalisationKeys");
            }
        }
    }

    /// <summary>
    /// RefreshLocalisationKeysList filters on this property, not on the text box, so the filter
    /// uses whatever value the property holds when the text changes.
    /// </summary>
    private string _LocalisationKeysSearchText;
    public string LocalisationKeysSearchText
    {
        get
        {
            return this._LocalisationKeysSearchText;
        }
        set
        {
            if (this._LocalisationKeysSearchText != value)
            {
                this._LocalisationKeysSearchText = value;
                this.RaisePropertyChanged("LocalisationKeysSearchText");
            }
        }
    }

    #region Private Event Handlers

    private void searchLocalisationKeysTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        try
        {
            RefreshLocalisationKeysList();
            // Marking the event handled stops it from bubbling to ancestors; a failure in the
            // refresh is reported by the UI exception handler instead of escaping.
            e.Handled = true;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    #endregion

    private void RefreshLocalisationKeysList()
    {
        // If the content or its asset collection is null, the method returns and the previous
        // filtered list stays as it was.
        if (this.CurrentLocalisationAsset != null)
        {
            if (this.CurrentLocalisationAsset.LocalisationContentAsset != null && this.CurrentLocalisationAsset.LocalisationContentAsset.Assets != null)
            {
                OrderedCollection<LocalisationAsset> _LocalisationKeys = this.CurrentLocalisationAsset.LocalisationContentAsset.Assets;

                if (!string.IsNullOrEmpty(this.LocalisationKeysSearchText))
                {
                    // Case-insensitive substring match: the search "btn" keeps a key such as
                    // "Main.BTN_OK". Matching assets are copied into a new collection.
                    this.FilteredLocalisationKeys = new OrderedCollection<LocalisationAsset>(_LocalisationKeys.Where(k => k.Key.IndexOf(this.LocalisationKeysSearchText.ToLower(), StringComparison.InvariantCultureIgnoreCase) >= 0));
                }
                else
                {
                    // With no search text, the source collection itself is shown, not a copy.
                    this.FilteredLocalisationKeys = _LocalisationKeys;
                }
            }
        }
    }

    private void localisationAssetListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        try
        {
            // Acts only when the double-clicked element's DataContext is a LocalisationAsset, so
            // double-clicks on the scrollbar or on empty space are ignored.
            if (e.LeftButton == MouseButtonState.Pressed && e.OriginalSource is FrameworkElement && (e.OriginalSource as FrameworkElement).DataContext is LocalisationAsset)
            {
                Control_AcceptLocalisationAsset();
            }
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
    }

    private void acceptLocalisationAssetButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            Control_AcceptLocalisationAsset();

            // Setting DialogResult closes a window shown with ShowDialog; the failure path also
            // closes it, but with false.
            this.DialogResult = true;
        }
        catch (Exception ex)
        {
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");

            this.DialogResult = false;
        }
        finally
        {
            Mouse.OverrideCursor = null;
        }
    }

    /// <summary>
    /// When accepting, assign the selected asset to the current localisation content
    /// </summary>
    private void Control_AcceptLocalisationAsset()
    {
        // With no current content or no selected item, Asset is left unchanged; any failure is
        // wrapped in ControlPelneRexException for the calling handler to report.
        try
        {
            if (this.CurrentLocalisationAsset != null)
            {
                var _LocalisationAsset = this.localisationAssetListBox.SelectedItem as LocalisationAsset;
                if (_LocalisationAsset != null)
                {
                    this.CurrentLocalisationAsset.Asset = _LocalisationAsset;
                }
            }
        }
        catch (Exception ex)
        {
            throw new ControlPelneRexException("Failed to accept the localization asset dialog", ex);
        }
    }

    /// <summary>
    /// Lets bindings follow the three CLR properties above, each of which raises it only when its
    /// value actually changes.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
