/*
 * A WPF user control that edits a secret either as a password or as a database connection string,
 * depending on Mode. Password stays in sync in both directions with the inner PasswordBox:
 * OnPasswordChanged pushes values into the box, and credPasswordBox_PasswordChanged copies typed
 * values back. The Loaded handler reads IsDesignerItem, Mode and MultiLineMode once to pick
 * styles, which input is shown and its size, so changing them after load does not restyle the
 * control. Inner control changes are forwarded as plain events, while the encrypt and manage
 * clicks become bubbling routed events that any ancestor can handle.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls;

/// <summary>
/// Interaction logic for KeyVaultSecretEditor.xaml
/// </summary>
public partial class KeyVaultSecretEditor : UserControl, INotifyPropertyChanged
{
    #region Events

    /// <summary>
    /// These are ordinary CLR events that do not route; they pass on the inner control's event
    /// args, so handlers must subscribe on this control directly.
    /// </summary>
    public event RoutedEventHandler PasswordChanged;
    public event RoutedEventHandler SecretTextChanged;
    public event RoutedEventHandler UseSecretChanged;

    /// <summary>
    /// Registered with Bubble so that a containing element can handle the click through AddHandler
    /// without holding a reference to this editor.
    /// </summary>
    public static readonly RoutedEvent EncryptButtonClickedEvent = EventManager.RegisterRoutedEvent(
            "EncryptButtonClicked", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(KeyVaultSecretEditor));

    /// <summary>
    /// The accessors go through AddHandler and RemoveHandler, so handlers added with += take part
    /// in routing like any other routed event handler.
    /// </summary>
    public event RoutedEventHandler EncryptButtonClicked
    {
        add { AddHandler(EncryptButtonClickedEvent, value); }
        remove { RemoveHandler(EncryptButtonClickedEvent, value); }
    }

    /// <summary>
    /// Built the same way as EncryptButtonClickedEvent: a bubbling event raised by
    /// manageButton_Click.
    /// </summary>
    public static readonly RoutedEvent ManageButtonClickedEvent = EventManager.RegisterRoutedEvent(
            "ManageButtonClicked", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(KeyVaultSecretEditor));

    public event RoutedEventHandler ManageButtonClicked
    {
        add { AddHandler(ManageButtonClickedEvent, value); }
        remove { RemoveHandler(ManageButtonClickedEvent, value); }
    }

    #endregion

    #region Dependency Properties

    public static readonly DependencyProperty SecretTextProperty = DependencyProperty.Register(
        "SecretText", typeof(string), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(string.Empty));

    public string SecretText
    {
        get { return (string)GetValue(SecretTextProperty); }
        set { SetValue(SecretTextProperty, value); }
    }

    public static readonly DependencyProperty UseSecretProperty = DependencyProperty.Register(
        "UseSecret", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));



    public bool UseSecret
    {
        get { return (bool)GetValue(UseSecretProperty); }
        set { SetValue(UseSecretProperty, value); }
    }

    /// <summary>
    /// Password needs a change callback because PasswordBox.Password is not a dependency property
    /// and cannot be bound, so OnPasswordChanged copies each new value into the box.
    /// </summary>
    public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(
    "Password", typeof(string), typeof(KeyVaultSecretEditor),
    new PropertyMetadata(string.Empty, OnPasswordChanged));

    public string Password
    {
        get { return (string)GetValue(PasswordProperty); }
        set { SetValue(PasswordProperty, value); }
    }

    public static readonly DependencyProperty PasswordMaxLengthProperty = DependencyProperty.Register(
        "PasswordMaxLength", typeof(int), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(100));

    public int PasswordMaxLength
    {
        get { return (int)GetValue(PasswordMaxLengthProperty); }
        set { SetValue(PasswordMaxLengthProperty, value); }
    }

    /// <summary>
    /// Read only in the Loaded handler, where it chooses between the designer styles and the normal
    /// styles for the two inputs.
    /// </summary>
    public static readonly DependencyProperty IsDesignerItemProperty = DependencyProperty.Register(
        "IsDesignerItem", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));

    public bool IsDesignerItem
    {
        get { return (bool)GetValue(IsDesignerItemProperty); }
        set { SetValue(IsDesignerItemProperty, value); }
    }

    /// <summary>
    /// The default is Password; Loaded and the toggle handler treat every other value as the
    /// connection-string layout.
    /// </summary>
    public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
        "Mode", typeof(KeyVaultEditorMode), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(KeyVaultEditorMode.Password));

    public KeyVaultEditorMode Mode
    {
        get { return (KeyVaultEditorMode)GetValue(ModeProperty); }
        set { SetValue(ModeProperty, value); }
    }
    /// <summary>
    /// Runs for every change of Password, whether it comes from a binding or from the box's own
    /// handler, and does nothing while credPasswordBox has not been created yet.
    /// </summary>
    private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is KeyVaultSecretEditor control && control.credPasswordBox != null)
        {
            // A null new value is treated as empty so that it compares correctly with the box's
            // current string.
            string newPassword = e.NewValue as string ?? string.Empty;

            // Only update if password actually changed to prevent circular updates
            if (control.credPasswordBox.Password != newPassword)
            {
                control.credPasswordBox.Password = newPassword;
            }
        }
    }

    public static readonly DependencyProperty DatabaseConnectionStringProperty = DependencyProperty.Register(
        "DatabaseConnectionString", typeof(string), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(string.Empty));

    public string DatabaseConnectionString
    {
        get { return (string)GetValue(DatabaseConnectionStringProperty); }
        set { SetValue(DatabaseConnectionStringProperty, value); }
    }

    public static readonly DependencyProperty ShowEncryptButtonProperty = DependencyProperty.Register(
        "ShowEncryptButton", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));

    public bool ShowEncryptButton
    {
        get { return (bool)GetValue(ShowEncryptButtonProperty); }
        set { SetValue(ShowEncryptButtonProperty, value); }
    }

    public static readonly DependencyProperty ShowManageButtonProperty = DependencyProperty.Register(
        "ShowManageButton", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));

    public bool ShowManageButton
    {
        get { return (bool)GetValue(ShowManageButtonProperty); }
        set { SetValue(ShowManageButtonProperty, value); }
    }

    public static readonly DependencyProperty ShowTestButtonProperty = DependencyProperty.Register(
        "ShowTestButton", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));
    public bool ShowTestButton
    {
        get { return (bool)GetValue(ShowTestButtonProperty); }
        set { SetValue(ShowTestButtonProperty, value); }
    }

    public static readonly DependencyProperty MultiLineModeProperty = DependencyProperty.Register(
        "MultiLineMode", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));

    public bool MultiLineMode
    {
        get { return (bool)GetValue(MultiLineModeProperty); }
        set { SetValue(MultiLineModeProperty, value); }
    }

    public static readonly DependencyProperty HideToggleButtonProperty = DependencyProperty.Register(
        "HideToggleButton", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(false));

    public bool HideToggleButton
    {
        get { return (bool)GetValue(HideToggleButtonProperty); }
        set { SetValue(HideToggleButtonProperty, value); }
    }

    /// <summary>
    /// The default is null; this class never executes the command itself.
    /// </summary>
    public static readonly DependencyProperty TestConnectionButtonCommandProperty = DependencyProperty.Register(
            "TestConnectionButtonCommand", typeof(ICommand), typeof(KeyVaultSecretEditor),
            new PropertyMetadata(null));

    public ICommand TestConnectionButtonCommand
    {
        get { return (ICommand)GetValue(TestConnectionButtonCommandProperty); }
        set { SetValue(TestConnectionButtonCommandProperty, value); }
    }

    public static readonly DependencyProperty TestConnectionButtonTooltipProperty = DependencyProperty.Register(
            "TestConnectionButtonTooltip", typeof(string), typeof(KeyVaultSecretEditor),
            new PropertyMetadata(string.Empty));

    public string TestConnectionButtonTooltip
    {
        get { return (string)GetValue(TestConnectionButtonTooltipProperty); }
        set { SetValue(TestConnectionButtonTooltipProperty, value); }
    }

    /// <summary>
    /// The label shown before the input; none when empty.
    /// </summary>
    public static readonly DependencyProperty PasswordLabelProperty = DependencyProperty.Register(
        "PasswordLabel", typeof(string), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(string.Empty));

    public string PasswordLabel
    {
        get { return (string)GetValue(PasswordLabelProperty); }
        set { SetValue(PasswordLabelProperty, value); }
    }

    /// <summary>
    /// The width of the label, the same on the editors of one screen so that their inputs line up;
    /// the label's own width when not set.
    /// </summary>
    public static readonly DependencyProperty StandardWidthProperty = DependencyProperty.Register(
        "StandardWidth", typeof(double), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(double.NaN));

    public double StandardWidth
    {
        get { return (double)GetValue(StandardWidthProperty); }
        set { SetValue(StandardWidthProperty, value); }
    }

    /// <summary>
    /// Whether the host validates the editor's values through its bindings; screens that copy the
    /// secret into the channel from the change events set it to false.
    /// </summary>
    public static readonly DependencyProperty BindingWillValidateProperty = DependencyProperty.Register(
        "BindingWillValidate", typeof(bool), typeof(KeyVaultSecretEditor),
        new PropertyMetadata(true));

    public bool BindingWillValidate
    {
        get { return (bool)GetValue(BindingWillValidateProperty); }
        set { SetValue(BindingWillValidateProperty, value); }
    }

    #endregion

    public KeyVaultSecretEditor()
    {
        // Creates the named parts (credPasswordBox, secretNameTextBox, brdDatabaseConnection and
        // the rest); until this runs they are null, which is why OnPasswordChanged checks for
        // null.
        this.InitializeComponent();
    }

    /// <summary>
    /// Copies the typed value into Password before raising PasswordChanged, so handlers already
    /// read the new value; the callback this triggers then finds the box unchanged.
    /// </summary>
    private void credPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        if (this.credPasswordBox != null)
        {
            this.Password = this.credPasswordBox.Password;
            this.PasswordChanged?.Invoke(this, e);
        }
    }

    #region Private Event Handlers

    /// <summary>
    /// This event is raised only through RaisePropertyChanged; the dependency properties above
    /// notify their bindings through the dependency property system instead.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Forwards the text box's own TextChangedEventArgs, which handlers receive typed as
    /// RoutedEventArgs.
    /// </summary>
    private void secretTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        this.SecretTextChanged?.Invoke(this, e);
    }

    private void useSecretToggleButton_CheckChanged(object sender, RoutedEventArgs e)
    {
        // UseSecretChanged is raised before the visibility changes, so handlers still see the
        // previous layout.
        this.UseSecretChanged?.Invoke(this, e);

        // The comparison with true treats an indeterminate (null) toggle the same as unchecked,
        // which shows the input again.
        if (this.useSecretToggleButton.IsChecked == true)
        {
            if (Mode == KeyVaultEditorMode.Password)
            {
                // Hidden rather than Collapsed keeps the input's space in the layout, so the
                // editor does not change size when the toggle flips.
                this.credPasswordBox.Visibility = Visibility.Hidden;
            }
            else
            {
                this.brdDatabaseConnection.Visibility = Visibility.Hidden;
            }
        }
        else
        {
            if (Mode == KeyVaultEditorMode.Password)
            {
                this.credPasswordBox.Visibility = Visibility.Visible;
            }
            else
            {
                this.brdDatabaseConnection.Visibility = Visibility.Visible;
            }
        }
    }

    private void encryptButton_Click(object sender, RoutedEventArgs e)
    {
        // RaiseEvent sets the source to this control, and the button's original click args are not
        // passed on.
        this.RaiseEvent(new RoutedEventArgs(EncryptButtonClickedEvent));
    }

    private void manageButton_Click(object sender, RoutedEventArgs e)
    {
        this.RaiseEvent(new RoutedEventArgs(ManageButtonClickedEvent));
    }

    #endregion


    #region Private Methods

    /// <summary>
    /// Loaded can fire again when the control is added back to a visual tree, and each time it
    /// reapplies the styles and visibility. FindResource throws if a style key cannot be found.
    /// </summary>
    private void thisControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (this.IsDesignerItem == true)
        {
            this.credPasswordBox.Style = (Style)this.FindResource("DesignerItemPasswordBox");
            this.secretNameTextBox.Style = (Style)this.FindResource("DesignerItemTextBox");
        }
        else
        {
            this.credPasswordBox.Style = (Style)this.FindResource("PasswordBoxStyle");
            this.secretNameTextBox.Style = (Style)this.FindResource("TextBoxBaseStyle");
        }

        // Visibility here follows Mode only; the toggle's state is applied the next time the
        // toggle changes.
        if (Mode == KeyVaultEditorMode.Password)
        {
            this.credPasswordBox.Visibility = Visibility.Visible;
            this.brdDatabaseConnection.Visibility = Visibility.Hidden;
        }
        else
        {
            this.brdDatabaseConnection.Visibility = Visibility.Visible;
            this.credPasswordBox.Visibility = Visibility.Hidden;

            // MultiLineMode applies only to the connection-string layout and fixes the name box
            // and the connection border at a height of 100 with wrapping and automatic scrollbars.
            if (MultiLineMode)
            {
                this.databaseConnectionTextBox.TextWrapping = TextWrapping.Wrap;
                this.databaseConnectionTextBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                this.secretNameTextBox.TextWrapping = TextWrapping.Wrap;
                this.secretNameTextBox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                this.secretNameTextBox.Height = 100;
                this.brdDatabaseConnection.Height = 100;
            }
        }
    }
    #endregion
}

/// <summary>
/// Selects which input the editor shows: the PasswordBox for Password, or the database connection
/// border for DatabaseConnection.
/// </summary>
public enum KeyVaultEditorMode
{
    Password,
    DatabaseConnection
}
