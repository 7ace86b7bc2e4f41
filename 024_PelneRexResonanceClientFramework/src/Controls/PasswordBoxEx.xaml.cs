/*
 * Wraps a password box and a caps-lock warning popup. Whenever the box gains focus, changes its
 * password or receives a key, the popup's IsOpen is set to the current Console.CapsLock state, and
 * the popup is closed when focus leaves. Password and Clear pass straight through to the inner
 * box, and FocusOnVisible asks for a single focus grab when the box loads. Exceptions in the event
 * handlers go to AppMessageExceptionHandler instead of escaping the handler.
 */
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for PasswordBoxEx.xaml
    /// </summary>
    public partial class PasswordBoxEx : UserControl
    {
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
            "MaxLength",
            typeof(int),
            typeof(PasswordBoxEx),
            new UIPropertyMetadata(0));

        /// <summary>
        /// The default is an empty Thickness; the constructor assigns the padding
        /// actually used.
        /// </summary>
        public static readonly DependencyProperty InnerPaddingProperty =
            DependencyProperty.Register(
                "InnerPadding",
                typeof(Thickness),
                typeof(PasswordBoxEx),
                new PropertyMetadata(default(Thickness)));
        public Thickness InnerPadding
        {
            get
            {
                return (Thickness)GetValue(InnerPaddingProperty);
            }
            set
            {
                SetValue(InnerPaddingProperty, value);
            }
        }

        /// <summary>
        /// The padding is a local value set after InitializeComponent, so an InnerPadding that the
        /// consuming markup sets, which is applied after construction, still replaces it.
        /// </summary>
        public PasswordBoxEx()
        {
            this.InitializeComponent();

            this.InnerPadding = new Thickness(4, 0, 4, 0);
        }

        /// <summary>
        /// One-shot request: innerPasswordBox_Loaded clears it after focusing, so later Loaded
        /// events, such as after the control is moved in the tree, leave focus alone.
        /// </summary>
        public bool FocusOnVisible { get; set; }

        public int MaxLength
        {
            get
            {
                return (int)this.GetValue(MaxLengthProperty);
            }
            set
            {
                this.SetValue(MaxLengthProperty, value);
            }
        }

        /// <summary>
        /// With no inner box, the getter yields null and the setter does nothing.
        /// </summary>
        public string Password
        {
            get
            {
                return this.innerPasswordBox?.Password;
            }
            set
            {
                if (this.innerPasswordBox != null)
                {
                    this.innerPasswordBox.Password = value;
                }
            }
        }

        public void Clear()
        {
            this.innerPasswordBox?.Clear();
        }

        private void innerPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rechecked on each password change, so the warning follows the key state while
                // the user types.
                this.capsLockPopup.IsOpen = Console.CapsLock;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void innerPasswordBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                // Selecting all on focus makes the next keystroke replace the existing password
                // instead of appending to it.
                this.innerPasswordBox.SelectAll();
                this.capsLockPopup.IsOpen = Console.CapsLock;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void innerPasswordBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                // Hidden on focus loss whatever the key state is, so the warning only shows while
                // the box is focused.
                this.capsLockPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void innerPasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                this.capsLockPopup.IsOpen = Console.CapsLock;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void innerPasswordBox_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.FocusOnVisible)
                {
                    this.FocusOnVisible = false;
                    this.innerPasswordBox.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
