using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A tab of the main window's page tabs that the user can close (CloseTabItem with the tab as
    /// parameter). Closing is raised first and may be cancelled (a page with unsaved work); Closed
    /// follows, and its handler takes the tab away.
    /// </summary>
    public class CloseableRadTabItem : RadTabItem
    {
        public static RoutedCommand CloseTabItem = new RoutedCommand();

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            nameof(Title), typeof(string), typeof(CloseableRadTabItem), new PropertyMetadata(null));

        public static readonly DependencyProperty AllowClosingProperty = DependencyProperty.Register(
            nameof(AllowClosing), typeof(bool), typeof(CloseableRadTabItem), new PropertyMetadata(false));

        /// <summary>
        /// The brush the tab shows while it is the selected tab (the page's SelectedTabBrush).
        /// </summary>
        public static readonly DependencyProperty SelectedItemBrushProperty = DependencyProperty.Register(
            nameof(SelectedItemBrush), typeof(Brush), typeof(CloseableRadTabItem), new PropertyMetadata(null));

        public event CancelEventHandler Closing;

        public event EventHandler Closed;

        /// <summary>
        /// The full title of the page (the header may show a shortened form).
        /// </summary>
        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Brush SelectedItemBrush
        {
            get => (Brush)GetValue(SelectedItemBrushProperty);
            set => SetValue(SelectedItemBrushProperty, value);
        }

        /// <summary>
        /// The page's icon (a pack URI of its image).
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// Whether the tab shows its close button.
        /// </summary>
        public bool AllowClosing
        {
            get => (bool)GetValue(AllowClosingProperty);
            set => SetValue(AllowClosingProperty, value);
        }

        /// <summary>
        /// Asks the listeners whether the tab may close; unless one cancels, raises Closed.
        /// </summary>
        public void CloseTab()
        {
            var args = new CancelEventArgs();
            Closing?.Invoke(this, args);
            if (!args.Cancel)
            {
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
