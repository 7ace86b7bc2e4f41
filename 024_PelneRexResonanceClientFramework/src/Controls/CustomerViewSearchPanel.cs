namespace PelneRex.Resonance.ClientFramework.Controls
{
    using TextBlock = System.Windows.Controls.TextBlock;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// The search panel of the single customer view page: the user types a customer key and
    /// confirms it (Search button or Enter). The confirmed, trimmed key is exposed as
    /// <see cref="CurrentCustomerKey"/> and <see cref="CustomerKeyChosen"/> is raised; the page then
    /// copies the key and refreshes its view. An empty key raises nothing.
    /// </summary>
    public class CustomerViewSearchPanel : UserControl
    {
        /// <summary>Raised (bubbling) when the user confirms a non-empty customer key.</summary>
        public static readonly RoutedEvent CustomerKeyChosenEvent = EventManager.RegisterRoutedEvent(
            nameof(CustomerKeyChosen),
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(CustomerViewSearchPanel));

        /// <summary>The key last confirmed by the user.</summary>
        public static readonly DependencyProperty CurrentCustomerKeyProperty = DependencyProperty.Register(
            nameof(CurrentCustomerKey),
            typeof(string),
            typeof(CustomerViewSearchPanel),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private readonly TextBox _keyTextBox;
        private readonly Button _searchButton;

        public CustomerViewSearchPanel()
        {
            _keyTextBox = new TextBox { MinWidth = 200, Margin = new Thickness(0, 0, 4, 0), VerticalContentAlignment = VerticalAlignment.Center };
            _keyTextBox.KeyDown += this.KeyTextBox_KeyDown;
            _searchButton = new Button { Content = "Search", MinWidth = 60 };
            _searchButton.Click += (sender, e) => this.ChooseKey();

            var label = new TextBlock { Text = "Customer key", Margin = new Thickness(0, 0, 0, 2) };
            var row = new DockPanel();
            DockPanel.SetDock(_searchButton, Dock.Right);
            row.Children.Add(_searchButton);
            row.Children.Add(_keyTextBox);

            var panel = new StackPanel { Margin = new Thickness(2) };
            panel.Children.Add(label);
            panel.Children.Add(row);
            this.Content = panel;

            // The popup that holds the panel opens it ready for typing.
            this.IsVisibleChanged += (sender, e) =>
            {
                if (this.IsVisible)
                {
                    this.Dispatcher.BeginInvoke(new System.Action(() => _keyTextBox.Focus()));
                }
            };
        }

        /// <summary>Raised when the user confirms a non-empty customer key.</summary>
        public event RoutedEventHandler CustomerKeyChosen
        {
            add { this.AddHandler(CustomerKeyChosenEvent, value); }
            remove { this.RemoveHandler(CustomerKeyChosenEvent, value); }
        }

        /// <summary>The customer key last confirmed (trimmed); null before the first search.</summary>
        public string? CurrentCustomerKey
        {
            get => (string?)this.GetValue(CurrentCustomerKeyProperty);
            set => this.SetValue(CurrentCustomerKeyProperty, value);
        }

        /// <summary>The text typed in the key box (not yet confirmed).</summary>
        public string SearchText
        {
            get => _keyTextBox.Text;
            set => _keyTextBox.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Confirms the typed key: a non-empty trimmed key becomes <see cref="CurrentCustomerKey"/>
        /// and raises <see cref="CustomerKeyChosen"/>. Returns whether a key was chosen.
        /// </summary>
        public bool ChooseKey()
        {
            var key = _keyTextBox.Text?.Trim();
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            this.CurrentCustomerKey = key;
            this.RaiseEvent(new RoutedEventArgs(CustomerKeyChosenEvent, this));
            return true;
        }

        private void KeyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = this.ChooseKey();
            }
        }
    }
}
