/*
 * Adds type-to-filter behaviour to a combo box by putting a predicate on the default collection
 * view of ItemsSource. Key handlers work as a pair: preview key down records the text, and key up
 * compares against it to find keystrokes that edited the text. When the text changed, key up turns
 * filtering on, refreshes the view and opens the drop-down. Filtering is switched off again once
 * an item is selected or the text is empty. The drop-down closing is also exposed as a bubbling
 * routed event.
 */
using PelneRex.Resonance.Shared.Lists;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public class FilterableComboBox : PopupPanelComboBox
    {
        private string _oldFilter = string.Empty;
        private string _currentFilter = string.Empty;
        private bool _filterOptions;

        public static readonly RoutedEvent DropDownClosedEvent = EventManager.RegisterRoutedEvent(
            name: nameof(DropDownClosed),
            routingStrategy: RoutingStrategy.Bubble,
            handlerType: typeof(RoutedEventHandler),
            ownerType: typeof(FilterableComboBox));

        public event RoutedEventHandler DropDownClosed
        {
            add
            {
                AddHandler(DropDownClosedEvent, value);
            }
            remove
            {
                RemoveHandler(DropDownClosedEvent, value);
            }
        }

        protected void RaiseDropDownClosedEvent()
        {
            RaiseEvent(new RoutedEventArgs(DropDownClosedEvent));
        }

        /// <summary>
        /// Null when the applied template has no part with this name.
        /// </summary>
        private TextBox EditableTextBox => GetTemplateChild("PART_EditableTextBox") as TextBox;

        /// <summary>
        /// The refresh comes first so the list that opens reflects the current text and filtering
        /// state.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            RefreshFilter();
            base.OnDropDownOpened(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            RaiseDropDownClosedEvent();
            base.OnDropDownClosed(e);
        }

        /// <summary>
        /// GetDefaultView returns the same view for a given collection, so this predicate also
        /// filters other controls bound to that collection.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (newValue != null)
            {
                var view = CollectionViewSource.GetDefaultView(newValue);
                view.Filter += FilterItem;
            }

            // The predicate is detached from the previous source so that collection's view no
            // longer filters through this control.
            if (oldValue != null)
            {
                var view = CollectionViewSource.GetDefaultView(oldValue);
                if (view != null)
                {
                    view.Filter -= FilterItem;
                }
            }

            base.OnItemsSourceChanged(oldValue, newValue);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // Clearing the flag makes FilterItem accept every item, so the next refresh shows the
            // full list.
            if (SelectedIndex != -1 || string.IsNullOrEmpty(Text))
            {
                _filterOptions = false;
            }

            base.OnSelectionChanged(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Tab:
                case Key.Enter:
                    IsDropDownOpen = false;
                    break;

                case Key.Escape:
                    IsDropDownOpen = false;
                    SelectedIndex = -1;
                    // Escape drops the selection and puts back the text recorded at the last key
                    // up.
                    Text = _currentFilter;
                    break;
                
                case Key.Down:
                    IsDropDownOpen = true;
                    base.OnPreviewKeyDown(e);
                    break;

                default:
                    base.OnPreviewKeyDown(e);
                    break;
            }

            // The text is recorded before the key's input reaches the text box, so OnKeyUp can
            // tell whether this keystroke edited it.
            _oldFilter = base.Text;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            var key = e.Key;

            switch (key)
            {
                case Key.Tab:
                case Key.Enter:
                    ClearFilter();
                    break;

                case Key.Down:
                // Arrow keys only move through the list, so they do not refilter.
                case Key.Up:
                    break;

                default:
                    if (Text != _oldFilter)
                    {
                        _filterOptions = true;
                        // The typed text is saved before the refresh and written back after it, so
                        // the value the user typed is what stays in the box.
                        var text = Text;
                        RefreshFilter();
                        Text = text;

                        // Handle Situation when a value was selected
                        // and the user is removing characters
                        if (SelectedIndex != -1 && Text != Items[SelectedIndex].ToString())
                        {
                            // For example, with "Apple" selected, a backspace leaves "Appl", which
                            // no longer matches the item, so the selection is dropped and the
                            // typed text kept.
                            SelectedIndex = -1;
                            Text = text;
                        }

                        IsDropDownOpen = true;

                        // The value is past any text length, which puts the caret at the end.
                        EditableTextBox.SelectionStart = int.MaxValue;
                    }

                    // Handle situation when user selects a item from dropdown paste it
                    for (int i = 0; i < Items.Count; i++)
                    {
                        if (Text == Items[i].ToString())
                        {
                            SelectedIndex = i;
                        }
                    }

                    base.OnKeyUp(e);
                    _currentFilter = Text;
                    break;
            }
        }

        private void RefreshFilter()
        {
            if (ItemsSource == null)
            {
                return;
            }

            var view = CollectionViewSource.GetDefaultView(ItemsSource);
            view.Refresh();
        }

        private void ClearFilter()
        {
            _currentFilter = string.Empty;
            RefreshFilter();
        }

        /// <summary>
        /// Null values are hidden. ListItems with a null Value always stay visible. When the text
        /// is empty or filtering is off, everything shows. Otherwise the match is a
        /// case-insensitive substring: "ap" keeps "Grape".
        /// </summary>
        private bool FilterItem(object? value)
        {
            if (value == null)
            {
                return false;
            }

            if (value is ListItem && ((ListItem)value).Value == null)
            {
                return true;
            }

            if (Text.Length == 0 || !_filterOptions)
            {
                return true;
            }

            if (value is ListItem)
                return ((ListItem)value).Label.ToLower().Contains(Text.ToLower());

            return (value.ToString() ?? "").ToLower().Contains(Text.ToLower());
        }
    }
}
