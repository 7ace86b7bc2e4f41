/*
 * Extends ComboBox with a drop-down that splits its source into items enabled and not enabled for
 * the current user, a browse button that can supply a selection from outside the list, and a clear
 * command. Setting ItemsSource fills AvailableItems and NonAvailableItems, each ordered by Name.
 * Opening the drop-down marks which of the two lists holds SelectedItem, and scrolls that entry
 * into view once the template's list boxes have generated containers. SelectedItem changes are
 * copied into ActualSelectedItem, which raises ActualSelectedItemChanged, while a browse result
 * writes ActualSelectedItem directly without touching SelectedItem. Template parts are picked up
 * in OnApplyTemplate, and the split-list behaviour runs only when IsLimitingAvailableItems is
 * true.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Exceptions in its property callbacks, command handlers and event handlers are caught and
    /// passed to AppMessageExceptionHandler.HandleUIException instead of escaping into WPF's event
    /// dispatch.
    /// </summary>
    public class PopupPanelComboBox : ComboBox
    {
        /// <summary>
        /// Two-way by default, so a binding here receives values both from the SelectedItem mirror
        /// and from browse results; its change callback raises ActualSelectedItemChanged.
        /// </summary>
        public static readonly DependencyProperty ActualSelectedItemProperty =
            DependencyProperty.Register("ActualSelectedItem",
                                        typeof(object),
                                        typeof(PopupPanelComboBox),
                                        new FrameworkPropertyMetadata(
                                            null,
                                            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                            OnActualSelectedItemChanged));

        public static readonly DependencyProperty IsBrowseVisibleProperty =
            DependencyProperty.Register(
                "IsBrowseVisible",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsDropDownArrowVisibleProperty =
            DependencyProperty.Register(
                "IsDropDownArrowVisible",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsDropDownArrowAdjacentProperty =
            DependencyProperty.Register(
                "IsDropDownArrowAdjacent",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsGridColumnLayoutUsingAutoProperty =
            DependencyProperty.Register(
                "IsGridColumnLayoutUsingAuto",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty DropDownWidthProperty =
            DependencyProperty.Register(
                "DropDownWidth",
                typeof(double),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(0d));

        public static readonly DependencyProperty SelectedItemTemplateProperty =
            DependencyProperty.Register(
                "SelectedItemTemplate",
                typeof(DataTemplate),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        public static readonly DependencyProperty DropdownHeaderContentProperty =
            DependencyProperty.Register(
                "DropdownHeaderContent",
                typeof(object),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        /// <summary>
        /// Gates the split-list behaviour: when false, opening the drop-down and clicking inside it
        /// get only the plain ComboBox handling.
        /// </summary>
        public static readonly DependencyProperty IsLimitingAvailableItemsProperty =
            DependencyProperty.Register(
                "IsLimitingAvailableItems",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Filled in OnItemsSourceChanged with a deferred LINQ query over the source, so each
        /// enumeration re-runs the filter and the sort against the source's current contents.
        /// </summary>
        public static readonly DependencyProperty AvailableItemsProperty =
            DependencyProperty.Register(
                "AvailableItems",
                typeof(IEnumerable),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        /// <summary>
        /// Counterpart of AvailableItems, holding the items whose IsEnabledForCurrentUser is false.
        /// </summary>
        public static readonly DependencyProperty NonAvailableItemsProperty =
            DependencyProperty.Register(
                "NonAvailableItems",
                typeof(IEnumerable),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        /// <summary>
        /// Set when the drop-down opens to the entry matching SelectedItem, or to null when
        /// SelectedItem is in the other list or in neither.
        /// </summary>
        public static readonly DependencyProperty AvailableSelectedItemProperty =
            DependencyProperty.Register(
                "AvailableSelectedItem",
                typeof(object),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        public static readonly DependencyProperty NonAvailableSelectedItemProperty =
            DependencyProperty.Register(
                "NonAvailableSelectedItem",
                typeof(object),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        /// <summary>
        /// Becomes true only when the drop-down opens with SelectedItem among the non-available
        /// items; every other opening with limiting on sets it false.
        /// </summary>
        public static readonly DependencyProperty AreNonAvailableItemsVisibleProperty =
            DependencyProperty.Register(
                "AreNonAvailableItemsVisible",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(false));

        /// <summary>
        /// The default comes from the localized shared resources and is read once, when the
        /// property is registered.
        /// </summary>
        public static readonly DependencyProperty BrowseButtonTextProperty =
            DependencyProperty.Register(
                "BrowseButtonText",
                typeof(string),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(PelneRex.Client.Globalization.Shared.Browse));

        public static readonly DependencyProperty BrowseButtonImageProperty =
            DependencyProperty.Register(
                "BrowseButtonImage",
                typeof(string),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        public static readonly DependencyProperty NullTextProperty =
            DependencyProperty.Register(
                "NullText",
                typeof(string),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(null));

        public static readonly DependencyProperty NullTextForegroundProperty =
            DependencyProperty.Register(
                "NullTextForeground",
                typeof(Brush),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty NullTextMarginProperty =
            DependencyProperty.Register(
                "NullTextMargin",
                typeof(Thickness),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(new Thickness(0, 0, 0, 0)));

        /// <summary>
        /// Defaults to 10000; nothing in this class enforces it.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register(
                "MaxLength",
                typeof(int),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(10000));

        /// <summary>
        /// Off by default; ClearItem can execute only while this is true and SelectedItem is not
        /// null.
        /// </summary>
        public static readonly DependencyProperty AllowClearProperty =
            DependencyProperty.Register(
                "AllowClear",
                typeof(bool),
                typeof(PopupPanelComboBox),
                new PropertyMetadata(false));

        /// <summary>
        /// Bubbles outward from the control with BrowseRoutedEventArgs so an ancestor can answer
        /// the browse request; BrowseButton_Click reads the args back afterwards.
        /// </summary>
        public static readonly RoutedEvent BrowseButtonClickedEvent = EventManager.RegisterRoutedEvent(
            "BrowseButtonClicked", RoutingStrategy.Bubble, typeof(BrowseRoutedEventHandler), typeof(PopupPanelComboBox));

        /// <summary>
        /// Raised on every ActualSelectedItem change, with exactly one removed entry and one added
        /// entry.
        /// </summary>
        public static readonly RoutedEvent ActualSelectedItemChangedEvent = EventManager.RegisterRoutedEvent(
            "ActualSelectedItemChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(PopupPanelComboBox));

        /// <summary>
        /// Taken from the template in OnApplyTemplate and used only to find item containers, so the
        /// selected entry can be brought into view.
        /// </summary>
        private ListBox AvailableItemsListBox = null;
        private ListBox NonAvailableItemsListBox = null;

        /// <summary>
        /// Runs once for the type before first use, so the style key, the SelectedItem callback and
        /// the clear command binding apply to every instance.
        /// </summary>
        static PopupPanelComboBox()
        {
            // Points default style lookup at this type instead of ComboBox, so the control gets
            // its own template with the PART_ elements.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupPanelComboBox), new FrameworkPropertyMetadata(typeof(PopupPanelComboBox)));
            // Hooks SelectedItem changes so they are mirrored into ActualSelectedItem; WPF merges
            // this callback with the Selector's own, so normal selection handling still runs.
            SelectedItemProperty.OverrideMetadata(
                typeof(PopupPanelComboBox),
                new FrameworkPropertyMetadata(null,
                                              FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                              OnSelectedItemChanged));

            // A class binding covers every instance without per-control registration, so a
            // ClearItem command routed to or through this control is answered here.
            CommandManager.RegisterClassCommandBinding(typeof(PopupPanelComboBox),
                                                       new CommandBinding(ResonanceCommands.ClearItem, OnClearExecuted, OnCanClearExecute));
        }

        #region Public Properties

        public IEnumerable AvailableItems
        {
            get { return (IEnumerable)GetValue(AvailableItemsProperty); }
            set { SetValue(AvailableItemsProperty, value); }
        }

        public IEnumerable NonAvailableItems
        {
            get { return (IEnumerable)GetValue(NonAvailableItemsProperty); }
            set { SetValue(NonAvailableItemsProperty, value); }
        }

        public object AvailableSelectedItem
        {
            get { return (object)GetValue(AvailableSelectedItemProperty); }
            set { SetValue(AvailableSelectedItemProperty, value); }
        }

        public object NonAvailableSelectedItem
        {
            get { return (object)GetValue(NonAvailableSelectedItemProperty); }
            set { SetValue(NonAvailableSelectedItemProperty, value); }
        }

        public bool AreNonAvailableItemsVisible
        {
            get { return (bool)GetValue(AreNonAvailableItemsVisibleProperty); }
            set { SetValue(AreNonAvailableItemsVisibleProperty, value); }
        }

        public string BrowseButtonText
        {
            get { return (string)GetValue(BrowseButtonTextProperty); }
            set { SetValue(BrowseButtonTextProperty, value); }
        }

        public string BrowseButtonImage
        {
            get { return (string)GetValue(BrowseButtonImageProperty); }
            set { SetValue(BrowseButtonImageProperty, value); }
        }

        public object ActualSelectedItem
        {
            get { return (object)GetValue(ActualSelectedItemProperty); }
            set { SetValue(ActualSelectedItemProperty, value); }
        }

        /// <summary>
        /// Wraps the single old value and the single new value in one-element lists. Clearing from
        /// X gives RemovedItems [X] and AddedItems [null]: a null entry, not an empty list.
        /// </summary>
        private static void OnActualSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var dropdown = sender as PopupPanelComboBox;
                if (dropdown != null)
                {
                    dropdown.RaiseEvent(new SelectionChangedEventArgs(
                        ActualSelectedItemChangedEvent,
                        new List<object>
                        {
                            e.OldValue,
                        },
                        new List<object>
                        {
                            e.NewValue,
                        }));
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }
        public bool IsBrowseVisible
        {
            get { return (bool)GetValue(IsBrowseVisibleProperty); }
            set { SetValue(IsBrowseVisibleProperty, value); }
        }

        public bool IsDropDownArrowVisible
        {
            get { return (bool)GetValue(IsDropDownArrowVisibleProperty); }
            set { SetValue(IsDropDownArrowVisibleProperty, value); }
        }

        public bool IsDropDownArrowAdjacent
        {
            get { return (bool)GetValue(IsDropDownArrowAdjacentProperty); }
            set { SetValue(IsDropDownArrowAdjacentProperty, value); }
        }

        public bool IsGridColumnLayoutUsingAuto
        {
            get { return (bool)GetValue(IsGridColumnLayoutUsingAutoProperty); }
            set { SetValue(IsGridColumnLayoutUsingAutoProperty, value); }
        }

        public double DropDownWidth
        {
            get { return (double)GetValue(DropDownWidthProperty); }
            set { SetValue(DropDownWidthProperty, value); }
        }

        [Bindable(true)]
        public DataTemplate SelectedItemTemplate
        {
            get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); }
            set { SetValue(SelectedItemTemplateProperty, value); }
        }

        public object DropdownHeaderContent
        {
            get { return (object)GetValue(DropdownHeaderContentProperty); }
            set { SetValue(DropdownHeaderContentProperty, value); }
        }

        public bool IsLimitingAvailableItems
        {
            get { return (bool)GetValue(IsLimitingAvailableItemsProperty); }
            set { SetValue(IsLimitingAvailableItemsProperty, value); }
        }

        public string NullText
        {
            get { return (string)GetValue(NullTextProperty); }
            set { SetValue(NullTextProperty, value); }
        }

        public Brush NullTextForeground
        {
            get { return (Brush)GetValue(NullTextForegroundProperty); }
            set { SetValue(NullTextForegroundProperty, value); }
        }

        public Thickness NullTextMargin
        {
            get { return (Thickness)GetValue(NullTextMarginProperty); }
            set { SetValue(NullTextMarginProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public bool AllowClear
        {
            get { return (bool)GetValue(AllowClearProperty); }
            set { SetValue(AllowClearProperty, value); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Typed so that handlers receive BrowseRoutedEventArgs and can write its Cancel and
        /// Result.
        /// </summary>
        public delegate void BrowseRoutedEventHandler(object sender, BrowseRoutedEventArgs e);

        public event BrowseRoutedEventHandler BrowseButtonClicked
        {
            add { AddHandler(BrowseButtonClickedEvent, value); }
            remove { RemoveHandler(BrowseButtonClickedEvent, value); }
        }

        public event SelectionChangedEventHandler ActualSelectedItemChanged
        {
            add { AddHandler(ActualSelectedItemChangedEvent, value); }
            remove { RemoveHandler(ActualSelectedItemChangedEvent, value); }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Every part is optional: a template without PART_BrowseButton gets no browse wiring, and
        /// a missing list box leaves its field as it was.
        /// </summary>
        public override void OnApplyTemplate()
        {
            var browseButton = GetTemplateChild("PART_BrowseButton");
            Button btn = browseButton as Button;
            if (btn != null)
            {
                btn.Click += BrowseButton_Click;
            }
            var availableBox = GetTemplateChild("PART_AvailableItemsListBox");
            ListBox availItemsBox = availableBox as ListBox;
            if (availItemsBox != null)
            {
                AvailableItemsListBox = availItemsBox;
            }
            var nonAvailableBox = GetTemplateChild("PART_NonAvailableItemsListBox");
            ListBox nonAvailItemsBox = nonAvailableBox as ListBox;
            if (nonAvailItemsBox != null)
            {
                NonAvailableItemsListBox = nonAvailItemsBox;
            }

            base.OnApplyTemplate();
        }

        /// <summary>
        /// Keeps the base ComboBox behaviour, then splits the new source; items that do not
        /// implement IConfigurationCollectionItem land in neither list.
        /// </summary>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            try
            {
                base.OnItemsSourceChanged(oldValue, newValue);

                // A null source leaves AvailableItems and NonAvailableItems holding the queries
                // built for the previous source.
                if (newValue != null)
                {
                    // Example: the source [C enabled, A disabled, B enabled] gives AvailableItems
                    // [B, C] and NonAvailableItems [A], because OrderBy sorts each list by Name.
                    var availableItems = newValue.Cast<object>().Where(
                            item =>
                            {
                                var collectionItem = item as IConfigurationCollectionItem;
                                return collectionItem != null && collectionItem.IsEnabledForCurrentUser;
                            }).OrderBy(
                            item => (item as IConfigurationCollectionItem).Name);

                    // SetCurrentValue changes the effective value without replacing a binding or a
                    // local value on the property, so outside bindings stay in place.
                    SetCurrentValue(AvailableItemsProperty, availableItems);

                    var nonAvailableItems = newValue.Cast<object>().Where(
                            item =>
                            {
                                var collectionItem = item as IConfigurationCollectionItem;
                                return collectionItem != null && !collectionItem.IsEnabledForCurrentUser;
                            }).OrderBy(
                            item => (item as IConfigurationCollectionItem).Name);

                    SetCurrentValue(NonAvailableItemsProperty, nonAvailableItems);
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        /// <summary>
        /// Acts only when limiting is on and AvailableItems exists; it decides which list shows the
        /// current selection and whether the non-available list is revealed.
        /// </summary>
        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);

            if (AvailableItems != null && IsLimitingAvailableItems)
            {
                // Matches by reference, since == on object compares references, so an equal but
                // distinct instance of SelectedItem is not found.
                var availableItem = AvailableItems.Cast<object>().Where(item => item == SelectedItem).FirstOrDefault();
                var nonAvailableItem = NonAvailableItems.Cast<object>().Where(item => item == SelectedItem).FirstOrDefault();

                // The available branch is tried first; a match there clears the other list's
                // selection and keeps the non-available list hidden.
                if (availableItem != null)
                {
                    SetCurrentValue(AvailableSelectedItemProperty, availableItem);
                    SetCurrentValue(NonAvailableSelectedItemProperty, null);
                    SetCurrentValue(AreNonAvailableItemsVisibleProperty, false);
                    // Containers exist only after the list box has generated them; until then the
                    // scroll is handed to AvailableItemsGenerator_StatusChanged.
                    if (AvailableItemsListBox.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        var selectedItem = AvailableItemsListBox.ItemContainerGenerator.ContainerFromItem(SelectedItem);
                        if (selectedItem is FrameworkElement)
                        {
                            // Background priority queues BringIntoView behind layout and render
                            // work, so the popup is laid out before it scrolls.
                            this.Dispatcher.InvokeAsync(
                                () =>
                                {
                                    (selectedItem as FrameworkElement).BringIntoView();
                                },
                                System.Windows.Threading.DispatcherPriority.Background);
                        }
                    }
                    else
                    {
                        AvailableItemsListBox.ItemContainerGenerator.StatusChanged += AvailableItemsGenerator_StatusChanged;
                    }
                }
                else if (nonAvailableItem != null)
                {
                    // Mirrors the available branch, and is the only path that sets
                    // AreNonAvailableItemsVisible to true.
                    SetCurrentValue(NonAvailableSelectedItemProperty, nonAvailableItem);
                    SetCurrentValue(AvailableSelectedItemProperty, null);
                    SetCurrentValue(AreNonAvailableItemsVisibleProperty, true);
                    if (NonAvailableItemsListBox.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        var selectedItem = NonAvailableItemsListBox.ItemContainerGenerator.ContainerFromItem(SelectedItem);
                        if (selectedItem is FrameworkElement)
                        {
                            this.Dispatcher.InvokeAsync(
                                () =>
                                {
                                    (selectedItem as FrameworkElement).BringIntoView();
                                },
                                System.Windows.Threading.DispatcherPriority.Background);
                        }
                    }
                    else
                    {
                        NonAvailableItemsListBox.ItemContainerGenerator.StatusChanged += NonAvailableItemsGenerator_StatusChanged;
                    }
                }
                else
                {
                    // SelectedItem is in neither list, for example null or an object outside both
                    // lists, so both list selections are cleared and the non-available list stays
                    // hidden.
                    SetCurrentValue(NonAvailableSelectedItemProperty, null);
                    SetCurrentValue(AvailableSelectedItemProperty, null);
                    SetCurrentValue(AreNonAvailableItemsVisibleProperty, false);
                }
            }
        }

        /// <summary>
        /// Ignores status changes until containers are generated, then unsubscribes so it acts once
        /// per wait, and scrolls the container for SelectedItem into view.
        /// </summary>
        private void AvailableItemsGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (AvailableItemsListBox.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    AvailableItemsListBox.ItemContainerGenerator.StatusChanged -= AvailableItemsGenerator_StatusChanged;
                    // ContainerFromItem returns null when the list box has no container for
                    // SelectedItem, and the type check then skips the scroll.
                    var selectedItem = AvailableItemsListBox.ItemContainerGenerator.ContainerFromItem(SelectedItem);
                    if (selectedItem is FrameworkElement)
                    {
                        this.Dispatcher.InvokeAsync(
                                () =>
                                {
                                    (selectedItem as FrameworkElement).BringIntoView();
                                },
                            System.Windows.Threading.DispatcherPriority.Background);
                    }
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        /// <summary>
        /// The same one-shot wait as AvailableItemsGenerator_StatusChanged, applied to the
        /// non-available list box.
        /// </summary>
        private void NonAvailableItemsGenerator_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (NonAvailableItemsListBox.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                {
                    NonAvailableItemsListBox.ItemContainerGenerator.StatusChanged -= NonAvailableItemsGenerator_StatusChanged;
                    var selectedItem = NonAvailableItemsListBox.ItemContainerGenerator.ContainerFromItem(SelectedItem);
                    if (selectedItem is FrameworkElement)
                    {
                        this.Dispatcher.InvokeAsync(
                                () =>
                                {
                                    (selectedItem as FrameworkElement).BringIntoView();
                                },
                            System.Windows.Threading.DispatcherPriority.Background);
                    }
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        /// <summary>
        /// While the drop-down is open with limiting on, a click on any element whose DataContext
        /// is an IConfigurationCollectionItem selects that data object and closes the drop-down.
        /// The event is not marked handled, so inner controls still receive the click.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            if (IsDropDownOpen)
            {
                if (IsLimitingAvailableItems)
                {
                    if (e.OriginalSource is FrameworkElement)
                    {
                        if ((e.OriginalSource as FrameworkElement).DataContext is IConfigurationCollectionItem)
                        {
                            // Takes the clicked element's DataContext rather than the element
                            // itself, so a click on any nested part of a row selects that row's
                            // item.
                            SetCurrentValue(SelectedItemProperty, (e.OriginalSource as FrameworkElement).DataContext);
                            SetCurrentValue(IsDropDownOpenProperty, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When read-only, Up and Down are swallowed before the ComboBox can use them to change the
        /// selection; every other key goes on to the base handler.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (this.IsReadOnly)
            {
                if (e.Key == Key.Down || e.Key == Key.Up)
                {
                    // top receiver of key here.
                    e.Handled = true;
                    return;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        private static void OnCanClearExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                var dropdown = sender as PopupPanelComboBox;
                if (dropdown != null)
                {
                    e.CanExecute = dropdown.AllowClear && dropdown.SelectedItem != null;
                    // Marked handled even when CanExecute is false, so the query stops at this
                    // control instead of bubbling to outer bindings.
                    e.Handled = true;
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        /// <summary>
        /// Re-checks the CanExecute condition, so an execution while clearing is off or nothing is
        /// selected does nothing. Clearing sets SelectedItem to null, which then reaches
        /// ActualSelectedItem through OnSelectedItemChanged.
        /// </summary>
        private static void OnClearExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var dropdown = sender as PopupPanelComboBox;
                if (dropdown != null && dropdown.AllowClear && dropdown.SelectedItem != null)
                {
                    dropdown.SetCurrentValue(SelectedItemProperty, null);
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        /// <summary>
        /// One-way mirror: SelectedItem changes overwrite ActualSelectedItem, but
        /// ActualSelectedItem changes never write back, so after a browse the two can differ until
        /// the next selection change.
        /// </summary>
        private static void OnSelectedItemChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var dropdown = sender as PopupPanelComboBox;
                if (dropdown != null)
                {
                    dropdown.SetCurrentValue(ActualSelectedItemProperty, e.NewValue);
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// RaiseEvent calls handlers synchronously, so Cancel and Result are final when they are
        /// read below. Example: a handler that opens a picker and sets Result to the chosen object
        /// makes it the ActualSelectedItem while SelectedItem stays unchanged. A null Result, or
        /// Cancel set to true, leaves both unchanged.
        /// </summary>
        private void BrowseButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var args = new BrowseRoutedEventArgs(BrowseButtonClickedEvent);
                this.RaiseEvent(args);
                if (args.Cancel == false && args.Result != null)
                {
                    SetCurrentValue(ActualSelectedItemProperty, args.Result);
                }
            }
            catch (Exception e2)
            {
                AppMessageExceptionHandler.HandleUIException(e2, "UI Policy");
            }
        }


        #endregion
    }
}
