// Stand-in for Telerik's WPF controls: the ribbon, as a tab control of tabs that hold groups of buttons.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace Telerik.Windows.Controls.RibbonView
{
    public enum ButtonSize
    {
        Small,
        Medium,
        Large
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.RibbonView;

    public enum CollapseThreshold
    {
        Never,
        WhenGroupIsMedium,
        WhenGroupIsSmall
    }

    /// <summary>A ribbon: each RadRibbonTab it holds shows on a tab of its own, headed by the tab's Header.</summary>
    public class RadRibbonView : TabControl
    {
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is TabItem tab && item is RadRibbonTab ribbonTab)
            {
                tab.SetBinding(HeaderedContentControl.HeaderProperty, new Binding(nameof(RadRibbonTab.Header)) { Source = ribbonTab });
                tab.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(RadRibbonTab.Visibility)) { Source = ribbonTab });
            }
        }
    }

    public class RadRichTextBoxRibbonUI : RadRibbonView
    {
        public ObservableCollection<RadRibbonContextualGroup> ContextualGroups { get; } = new ObservableCollection<RadRibbonContextualGroup>();
    }

    public class RadRibbonContextualGroup : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(RadRibbonContextualGroup), new PropertyMetadata(null));

        public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
            nameof(IsActive), typeof(bool), typeof(RadRibbonContextualGroup), new PropertyMetadata(false));

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>
        /// IsActive is only stored in this stub and shows or hides nothing, whereas Telerik's
        /// ribbon shows a contextual group's tabs only while the group is active.
        /// </summary>
        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
        /// <summary>Whether the ribbon shows this tab; setting it selects the tab in its ribbon.</summary>
        public bool IsSelected
        {
            get => LogicalTreeHelper.GetParent(this) is Selector ribbon && ribbon.SelectedItem == this;
            set
            {
                if (value && LogicalTreeHelper.GetParent(this) is Selector ribbon)
                {
                    ribbon.SelectedItem = this;
                }
            }
        }

        public RadRibbonTab()
        {
            this.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)) { });
            this.ItemsPanel.VisualTree.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        }
    }

    public enum RibbonGroupVariant
    {
        Large,
        Medium,
        Small,
        Collapsed
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
        /// <summary>How much of the group shows; the stand-in ribbon always shows groups whole.</summary>
        public RibbonGroupVariant Variant { get; set; } = RibbonGroupVariant.Large;

        public RadRibbonGroup()
        {
            this.ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(WrapPanel)));
        }
    }

    /// <summary>What a ribbon button shares: its text, images and size; the text shows as the content unless content is set.</summary>
    internal static class RibbonButtonParts
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached(
            "Text", typeof(string), typeof(RibbonButtonParts), new PropertyMetadata(null, OnTextChanged));

        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ContentControl c && (c.Content == null || c.Content is string))
            {
                c.Content = e.NewValue;
            }
        }
    }

    public class RadRibbonButton : RadButton
    {
        public static readonly DependencyProperty TextProperty = RibbonButtonParts.TextProperty.AddOwner(typeof(RadRibbonButton));

        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register(
            nameof(Size), typeof(ButtonSize), typeof(RadRibbonButton), new PropertyMetadata(ButtonSize.Small));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ButtonSize Size
        {
            get => (ButtonSize)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        /// <summary>
        /// Both thresholds are only stored; this stub never collapses a button, whereas Telerik's
        /// ribbon uses them to shrink the button to medium or small as its group shrinks.
        /// </summary>
        public CollapseThreshold CollapseToMedium { get; set; }

        public CollapseThreshold CollapseToSmall { get; set; }

        /// <summary>
        /// SmallImage and LargeImage are plain properties that this stub never draws, whereas
        /// Telerik's ribbon button shows one of them according to its Size.
        /// </summary>
        public ImageSource SmallImage { get; set; }

        public ImageSource LargeImage { get; set; }
    }

    public class RadToggleButton : ToggleButton
    {
    }

    public class RadRibbonToggleButton : RadToggleButton
    {
        public static readonly DependencyProperty TextProperty = RibbonButtonParts.TextProperty.AddOwner(typeof(RadRibbonToggleButton));

        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register(
            nameof(Size), typeof(ButtonSize), typeof(RadRibbonToggleButton), new PropertyMetadata(ButtonSize.Small));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ButtonSize Size
        {
            get => (ButtonSize)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public ImageSource SmallImage { get; set; }

        public ImageSource LargeImage { get; set; }
    }

    /// <summary>A button that opens its DropDownContent in a popup below it.</summary>
    [ContentProperty(nameof(DropDownContent))]
    public class RadRibbonDropDownButton : RadRibbonButton
    {
        private readonly Popup _popup = new Popup { StaysOpen = false, Placement = PlacementMode.Bottom };

        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent), typeof(object), typeof(RadRibbonDropDownButton), new PropertyMetadata(null));

        public RadRibbonDropDownButton()
        {
            _popup.PlacementTarget = this;
            _popup.Child = new ContentPresenter();
            ((ContentPresenter)_popup.Child).SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(DropDownContent)) { Source = this });
        }

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public bool IsOpen
        {
            get => _popup.IsOpen;
            set => _popup.IsOpen = value;
        }

        protected override void OnClick()
        {
            base.OnClick();
            _popup.IsOpen = !_popup.IsOpen;
        }
    }

    /// <summary>The title and description that a ribbon control shows as its tooltip.</summary>
    public static class ScreenTip
    {
        public static readonly DependencyProperty TitleProperty = DependencyProperty.RegisterAttached(
            "Title", typeof(string), typeof(ScreenTip), new PropertyMetadata(null, OnChanged));

        public static readonly DependencyProperty DescriptionProperty = DependencyProperty.RegisterAttached(
            "Description", typeof(string), typeof(ScreenTip), new PropertyMetadata(null, OnChanged));

        public static string GetTitle(DependencyObject element) => (string)element.GetValue(TitleProperty);

        public static void SetTitle(DependencyObject element, string value) => element.SetValue(TitleProperty, value);

        public static string GetDescription(DependencyObject element) => (string)element.GetValue(DescriptionProperty);

        public static void SetDescription(DependencyObject element, string value) => element.SetValue(DescriptionProperty, value);

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement element)
            {
                var title = GetTitle(d);
                var description = GetDescription(d);
                element.ToolTip = string.IsNullOrEmpty(title) ? description : string.IsNullOrEmpty(description) ? title : title + Environment.NewLine + description;
            }
        }
    }
}
