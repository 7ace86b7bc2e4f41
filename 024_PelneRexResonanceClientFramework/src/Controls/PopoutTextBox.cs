/*
 * Shows text inline and, when the left mouse button is released over it, opens a TextBoxWindow
 * editor near the pointer. Control_EditText first looks through the main window's owned windows
 * for an editor already tied to this control and refocuses it, so repeated clicks reuse one
 * editor. Otherwise it copies the editing properties into a new topmost window and clamps the
 * pointer position so that a 550-unit square, scaled by the DPI factor, fits the monitor's working
 * area. It then converts that position to device-independent units and shows the window without
 * blocking. Changes to Text, which binds two-way by default, are raised again as the standard
 * TextBoxBase TextChanged routed event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Automation;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Follow steps 1a or 1b and then 2 to use this custom control in a XAML file.
    ///
    /// Step 1a) Using this custom control in a XAML file that exists in the current project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is 
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:PelneRex.Resonance.ClientFramework.Controls"
    ///
    ///
    /// Step 1b) Using this custom control in a XAML file that exists in a different project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is 
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:PelneRex.Resonance.ClientFramework.Controls"
    ///
    /// You will also need to add a project reference from the project where the XAML file lives
    /// to this project and Rebuild to avoid compilation errors:
    ///
    ///     Right click on the target project in the Solution Explorer and
    ///     "Add Reference"->"Projects"->[Browse to and select this project]
    ///
    ///
    /// Step 2)
    /// Go ahead and use your control in the XAML file.
    ///
    ///     <MyNamespace:PopoutTextBox/>
    ///
    /// </summary>
    public class PopoutTextBox : Control
    {
        /// <summary>
        /// AddOwner shares the TextBoxBase event identity, so handlers registered for
        /// TextBoxBase.TextChanged higher in the tree also receive this control's bubbling
        /// notifications.
        /// </summary>
        public static readonly RoutedEvent TextChangedEvent =
            TextBoxBase.TextChangedEvent.AddOwner(typeof(PopoutTextBox));

        /// <summary>
        /// Defaults to null and binds two-way by default, so a binding on Text is written back
        /// whenever Text is set on this control.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(PopoutTextBox),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnTextChanged));
        public event TextChangedEventHandler TextChanged
        {
            add
            {
                this.AddHandler(TextChangedEvent, value);
            }
            remove
            {
                this.RemoveHandler(TextChangedEvent, value);
            }
        }
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title",
            typeof(string),
            typeof(PopoutTextBox),
            new PropertyMetadata(null));
        /// <summary>
        /// Defaults to 1000 and is handed to the editor window as its MaxLength.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
            "MaxLength",
            typeof(int),
            typeof(PopoutTextBox),
            new PropertyMetadata(1000));
        public static readonly DependencyProperty IsDefinedLabelVisibleProperty = DependencyProperty.Register(
            "IsDefinedLabelVisible",
            typeof(bool),
            typeof(PopoutTextBox),
            new PropertyMetadata(false));
        public static readonly DependencyProperty IsTextVisibleProperty = DependencyProperty.Register(
            "IsTextVisible",
            typeof(bool),
            typeof(PopoutTextBox),
            new PropertyMetadata(true));
        public static readonly DependencyProperty IsMultiLineProperty = DependencyProperty.Register(
            "IsMultiLine",
            typeof(bool),
            typeof(PopoutTextBox),
            new PropertyMetadata(false));
        /// <summary>
        /// This property, together with the font family and font size below, is copied into the
        /// editor window when the window is created.
        /// </summary>
        public static readonly DependencyProperty TextBoxHeightProperty = DependencyProperty.Register(
            "TextBoxHeight",
            typeof(double),
            typeof(PopoutTextBox),
            new PropertyMetadata(40.0));
        public static readonly DependencyProperty TextBoxFontFamilyProperty = DependencyProperty.Register(
            "TextBoxFontFamily",
            typeof(FontFamily),
            typeof(PopoutTextBox),
            new PropertyMetadata(null));
        public static readonly DependencyProperty TextBoxFontSizeProperty = DependencyProperty.Register(
            "TextBoxFontSize",
            typeof(double),
            typeof(PopoutTextBox),
            new PropertyMetadata(12.0));
        public static readonly DependencyProperty TextBoxInfoProperty = DependencyProperty.Register(
            "TextBoxInfo",
            typeof(string),
            typeof(PopoutTextBox),
            new PropertyMetadata(null));
        public static readonly DependencyProperty AllowEnterAndTabKeysProperty = DependencyProperty.Register(
            "AllowEnterAndTabKeys",
            typeof(bool),
            typeof(PopoutTextBox),
            new PropertyMetadata(true));
        public static readonly DependencyProperty SupportsEmbeddedObjectsProperty = DependencyProperty.Register(
            "SupportsEmbeddedObjects",
            typeof(bool),
            typeof(PopoutTextBox),
            new PropertyMetadata(true));

        /// <summary>
        /// Links the control to a theme style keyed by its own type, which supplies its template.
        /// </summary>
        static PopoutTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PopoutTextBox), new FrameworkPropertyMetadata(typeof(PopoutTextBox)));
        }

        /// <summary>
        /// Raises TextChanged with UndoAction.None and no change list, so handlers learn only that
        /// Text changed, not which characters did; the type check guarantees the cast that follows
        /// succeeds.
        /// </summary>
        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is PopoutTextBox)
                {
                    TextChangedEventArgs eventArgs = new TextChangedEventArgs(TextChangedEvent, System.Windows.Controls.UndoAction.None);
                    (sender as PopoutTextBox).RaiseEvent(eventArgs);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public int MaxLength
        {
            get
            {
                return (int)GetValue(MaxLengthProperty);
            }
            set
            {
                SetValue(MaxLengthProperty, value);
            }
        }

        public bool IsDefinedLabelVisible
        {
            get
            {
                return (bool)GetValue(IsDefinedLabelVisibleProperty);
            }
            set
            {
                SetValue(IsDefinedLabelVisibleProperty, value);
            }
        }

        public bool IsTextVisible
        {
            get
            {
                return (bool)GetValue(IsTextVisibleProperty);
            }
            set
            {
                SetValue(IsTextVisibleProperty, value);
            }
        }

        public bool IsMultiLine
        {
            get
            {
                return (bool)GetValue(IsMultiLineProperty);
            }
            set
            {
                SetValue(IsMultiLineProperty, value);
            }
        }

        public double TextBoxHeight
        {
            get
            {
                return (double)GetValue(TextBoxHeightProperty);
            }
            set
            {
                SetValue(TextBoxHeightProperty, value);
            }
        }

        public double TextBoxFontSize
        {
            get
            {
                return (double)GetValue(TextBoxFontSizeProperty);
            }
            set
            {
                SetValue(TextBoxFontSizeProperty, value);
            }
        }

        public FontFamily TextBoxFontFamily
        {
            get
            {
                return (FontFamily)GetValue(TextBoxFontFamilyProperty);
            }
            set
            {
                SetValue(TextBoxFontFamilyProperty, value);
            }
        }

        public string TextBoxInfo
        {
            get
            {
                return (string)GetValue(TextBoxInfoProperty);
            }
            set
            {
                SetValue(TextBoxInfoProperty, value);
            }
        }

        public bool AllowEnterAndTabKeys
        {
            get
            {
                return (bool)GetValue(AllowEnterAndTabKeysProperty);
            }
            set
            {
                SetValue(AllowEnterAndTabKeysProperty, value);
            }
        }

        public bool SupportsEmbeddedObjects
        {
            get
            {
                return (bool)GetValue(SupportsEmbeddedObjectsProperty);
            }
            set
            {
                SetValue(SupportsEmbeddedObjectsProperty, value);
            }
        }

        /// <summary>
        /// Opens or refocuses the editor on each left-button release over the control; failures,
        /// already wrapped in UserException by Control_EditText, go to the UI exception handler.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            try
            {
                this.Control_EditText();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void Control_EditText()
        {
            try
            {
                // Only windows owned by the main window are searched, and the new editor is given
                // that same owner, so this lookup finds editors created here.
                var ownedWindows = Application.Current.MainWindow.OwnedWindows;

                foreach (var window in ownedWindows)
                {
                    // ParentPopoutTextBox is compared by reference, which identifies the editor
                    // this instance opened.
                    if (window is TextBoxWindow textBoxWindow
                        && textBoxWindow.ParentPopoutTextBox == this)
                    {
                        ((FrameworkElement)textBoxWindow).BringIntoView();
                        ((UIElement)textBoxWindow).Focus();
                        // Returning here skips creating and positioning a second editor, and the
                        // existing one keeps its position.
                        return;
                    }
                }

                // Title and Text go to the constructor and the other settings are copied once.
                // Manual startup location makes the Left and Top set below take effect, Topmost
                // keeps the editor above other windows, and owning it by the main window ties its
                // lifetime and z-order to that window.
                var textBoxWnd = new TextBoxWindow(this.Title, this.Text, this)
                {
                    MaxLength = this.MaxLength,
                    TextBoxFontFamily = this.TextBoxFontFamily,
                    TextBoxFontSize = this.TextBoxFontSize,
                    TextBoxHeight = this.TextBoxHeight,
                    IsMultiLine = this.IsMultiLine,
                    Owner = Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.Manual,
                    AllowEnterAndTabKeys = this.AllowEnterAndTabKeys,
                    SupportsEmbeddedObjects = this.SupportsEmbeddedObjects,
                    Topmost = true,
                };

                // The factor from AeroGlassHelper.GetDPIFactor scales the 550 reserve below, which
                // is then compared with pixel coordinates.
                var dpiFactor = AeroGlassHelper.GetDPIFactor();
                // Working area, excluding the taskbar, of the monitor that holds the main window,
                // in device pixels; the clamp uses this monitor even if the pointer is on a
                // different one.
                var monitorWorkingArea = GetScreen(Application.Current.MainWindow).WorkingArea;

                // Calculate the desired position.
                var transformToDevice = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;
                // Pointer position in screen device pixels, read through Windows Forms rather than
                // WPF input.
                Point mousePositionDevice = this.GetMousePosition();

                double posX = mousePositionDevice.X;
                double posY = mousePositionDevice.Y;

                // Example: a factor of 1.5 gives 825, so a pointer at (1800, 900) in a working
                // area with Right 1920 and Bottom 1040 moves to (1095, 215).
                double maxHeightAndWidthScaled = 550 * dpiFactor;
                // The right and bottom edges of the working area are compared, so the clamp
                // respects the monitor's position on the desktop.
                if ((posX + maxHeightAndWidthScaled) > monitorWorkingArea.Right)
                {
                    posX = monitorWorkingArea.Right - maxHeightAndWidthScaled;
                }
                if (posY + maxHeightAndWidthScaled > monitorWorkingArea.Bottom)
                {
                    posY = monitorWorkingArea.Bottom - maxHeightAndWidthScaled;
                }

                // TransformFromDevice converts the pixel position to device-independent units,
                // which is the unit of Window.Left and Top; at a 1.5 device scale, (1095, 215)
                // becomes (730, about 143.3).
                Point positionIndependent = transformToDevice.Transform(new Point(posX, posY));
                textBoxWnd.Left = positionIndependent.X;
                textBoxWnd.Top = positionIndependent.Y;

                // Show returns at once, so the editor stays open while the main window remains
                // usable.
                textBoxWnd.Show();
            }
            catch (Exception e)
            {

                // Any failure above, including a null PresentationSource when the control is not
                // in a displayed tree, surfaces as a UserException with the original exception as
                // its inner exception.
                throw new UserException("Failed to call up the editor to edit text", e);
            }
        }

        private static System.Windows.Forms.Screen GetScreen(Window window)
        {
            // Screen.FromHandle picks the monitor that contains the largest part of the window.
            return System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle);
        }

        /// <summary>
        /// Converts the Windows Forms point to a WPF Point without scaling, so the result stays in
        /// device pixels.
        /// </summary>
        private Point GetMousePosition()
        {
            var mousePos = System.Windows.Forms.Control.MousePosition;
            return new Point(mousePos.X, mousePos.Y);
        }
    }
}
