// Stand-in for Telerik's WPF controls: the everyday controls, each the nearest plain WPF control.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public class RadButton : Button
    {
    }

    public class RadListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadListBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadListBoxItem;
    }

    public class RadListBoxItem : ListBoxItem
    {
    }

    public class RadTabControl : TabControl
    {
        public static new readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectionChanged", RoutingStrategy.Bubble, typeof(RadSelectionChangedEventHandler), typeof(RadTabControl));

        /// <summary>Raised after the selected tab changes, with Telerik's event arguments.</summary>
        public new event RadSelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (e.OriginalSource == this)
            {
                this.RaiseEvent(new RadSelectionChangedEventArgs(SelectionChangedEvent, e.RemovedItems, e.AddedItems));
            }
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadTabItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTabItem;
    }

    public class RadTabItem : TabItem
    {
    }

    public delegate void RadSelectionChangedEventHandler(object sender, RadSelectionChangedEventArgs e);

    public class RadSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent id, IList removedItems, IList addedItems) : base(id, removedItems, addedItems)
        {
        }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            if (genericHandler is RadSelectionChangedEventHandler handler)
            {
                handler(genericTarget, this);
            }
            else
            {
                base.InvokeEventHandler(genericHandler, genericTarget);
            }
        }
    }

    public class RadMenuItem : MenuItem
    {
        /// <summary>Raised when the item is clicked, with Telerik's event arguments.</summary>
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            this.Click?.Invoke(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }

    /// <summary>A separator line among menu items.</summary>
    public class RadMenuSeparatorItem : RadMenuItem
    {
        public RadMenuSeparatorItem()
        {
            this.IsEnabled = false;
            this.Header = new Separator();
        }
    }

    public class RadTreeView : System.Windows.Controls.TreeView
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadTreeViewItem();

        /// <summary>The content shown while items are dragged; null (the default) shows no custom visual.</summary>
        protected virtual object CreateDragVisualContent(System.Collections.Generic.IList<object> draggedItems) => null;

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTreeViewItem;

        /// <summary>The selected item; setting it selects the item's (realised) container, null clears the selection.</summary>
        public new object SelectedItem
        {
            get => base.SelectedItem;
            set
            {
                var container = FindContainer(this, value ?? base.SelectedItem);
                if (container != null)
                {
                    container.IsSelected = value != null;
                }
            }
        }

        private static TreeViewItem FindContainer(ItemsControl parent, object item)
        {
            if (item == null)
            {
                return null;
            }
            if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem direct)
            {
                return direct;
            }
            foreach (var child in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(child) is TreeViewItem childContainer && FindContainer(childContainer, item) is TreeViewItem found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        public RadTreeViewItem ParentItem => ItemsControl.ItemsControlFromItemContainer(this) as RadTreeViewItem;

        public RadTreeView ParentTreeView => this.ParentOfType<RadTreeView>();

        /// <summary>The data item that the item shows.</summary>
        public object Item => ItemsControl.ItemsControlFromItemContainer(this)?.ItemContainerGenerator.ItemFromContainer(this) is object item && item != DependencyProperty.UnsetValue ? item : this.DataContext;

        protected override DependencyObject GetContainerForItemOverride() => new RadTreeViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTreeViewItem;
    }

    /// <summary>Shows its content, and a busy message over it while IsBusy is set.</summary>
    public class RadBusyIndicator : ContentControl
    {
        /// <summary>
        /// Unlike Telerik's RadBusyIndicator, which lays a busy animation over its content, this
        /// stub shows nothing extra: setting IsBusy only disables the indicator, and with it its
        /// content, until IsBusy is cleared.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false, (d, e) => ((UIElement)d).IsEnabled = !(bool)e.NewValue));

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }
    }

    /// <summary>A colour editor: holds the chosen colour.</summary>
    public class RadColorEditor : Control
    {
        /// <summary>
        /// The stub has no template, so it draws nothing and SelectedColor changes only from code
        /// or bindings, whereas Telerik's editor offers an interface for picking a colour.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            nameof(SelectedColor), typeof(Color), typeof(RadColorEditor), new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty InitialColorProperty = DependencyProperty.Register(
            nameof(InitialColor), typeof(Color), typeof(RadColorEditor), new PropertyMetadata(Colors.Black));

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public Color InitialColor
        {
            get => (Color)GetValue(InitialColorProperty);
            set => SetValue(InitialColorProperty, value);
        }
    }

    public enum InputMode
    {
        DatePicker,
        TimePicker,
        DateTimePicker
    }

    /// <summary>A date (and time) picker on WPF's DatePicker; SelectedValue carries the date and its time.</summary>
    public class RadDateTimePicker : DatePicker
    {
        public static readonly DependencyProperty SelectedValueProperty = DependencyProperty.Register(
            nameof(SelectedValue), typeof(DateTime?), typeof(RadDateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

        /// <summary>
        /// InputMode is stored but read nowhere, so the stub always shows WPF's date picker with no
        /// time entry, whereas Telerik's picker switches between date, time and both. Picking a
        /// date keeps the time part of the previous SelectedValue.
        /// </summary>
        public static readonly DependencyProperty InputModeProperty = DependencyProperty.Register(
            nameof(InputMode), typeof(InputMode), typeof(RadDateTimePicker), new PropertyMetadata(InputMode.DateTimePicker));

        private bool _syncing;

        public RadDateTimePicker()
        {
            this.SelectedDateChanged += (s, e) =>
            {
                if (_syncing)
                {
                    return;
                }
                var time = this.SelectedValue?.TimeOfDay ?? TimeSpan.Zero;
                this.SelectedValue = this.SelectedDate?.Date + time;
            };
        }

        public DateTime? SelectedValue
        {
            get => (DateTime?)GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public InputMode InputMode
        {
            get => (InputMode)GetValue(InputModeProperty);
            set => SetValue(InputModeProperty, value);
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (RadDateTimePicker)d;
            picker._syncing = true;
            picker.SelectedDate = (DateTime?)e.NewValue;
            picker._syncing = false;
            var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
            var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
            picker.SelectionChanged?.Invoke(picker, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
        }
    }

    /// <summary>Applies a named theme; the stand-in draws every control in plain WPF style.</summary>
    public static class StyleManager
    {
        /// <summary>
        /// The theme set here, or through the attached property, is only stored and changes no
        /// control's look, unlike Telerik's StyleManager, which restyles controls with the chosen
        /// theme.
        /// </summary>
        public static Theme ApplicationTheme { get; set; }

        public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached(
            "Theme", typeof(Theme), typeof(StyleManager), new PropertyMetadata(null));

        public static Theme GetTheme(DependencyObject element) => (Theme)element.GetValue(ThemeProperty);

        public static void SetTheme(DependencyObject element, Theme value) => element.SetValue(ThemeProperty, value);
    }

    public class Theme
    {
    }

    public class FluentTheme : Theme
    {
    }
}
