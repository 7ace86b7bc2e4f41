/*
 * Text note element with an edit mode. Entering edit mode copies Text into EditText, the working
 * copy. Leaving edit mode writes EditText back into Text. A change to Text or TextAlignment raises
 * PropertyChanged and, when the note has a parent element, the routed AfterElementChangedEvent
 * carrying that parent. Exceptions thrown in the property callbacks and the command handler are
 * caught and passed to HandleUIException with "UI Policy". The font-style interface is implemented
 * explicitly by forwarding to the inherited Control font properties.
 */
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    public class DesignerNote : DesignerContentControl, IDesignerContentSupportsFontStyles
    {
        /// <summary>
        /// Bound for the whole class in the static constructor. A string parameter of "accept"
        /// commits EditText before edit mode ends.
        /// </summary>
        public static RoutedCommand ExitEditMode = new RoutedCommand("ExitEditMode", typeof(DesignerNote));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(DesignerContentControl),
            new PropertyMetadata(null, OnTextChanged));

        /// <summary>
        /// Defaults to false. Every change copies text between Text and EditText in the direction
        /// shown in OnIsInEditModeChanged.
        /// </summary>
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(DesignerNote),
            new PropertyMetadata(false, OnIsInEditModeChanged));

        public static readonly DependencyProperty EditTextProperty =
           DependencyProperty.Register("EditText", typeof(string), typeof(DesignerNote),
           new PropertyMetadata(null));

        public static readonly DependencyProperty TextAlignmentProperty =
            DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(DesignerContentControl),
            new PropertyMetadata(TextAlignment.Left, OnTextAlignmentChanged));

        public static readonly DependencyProperty IsUnderlinedProperty =
            DependencyProperty.Register("IsUnderlined", typeof(bool), typeof(DesignerNote),
            new PropertyMetadata(false));

        static DesignerNote()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DesignerNote),
                new FrameworkPropertyMetadata(typeof(DesignerNote)));

            // The class-level binding lets every DesignerNote handle ExitEditMode without a
            // binding on each instance.
            CommandManager.RegisterClassCommandBinding(typeof(DesignerNote), new CommandBinding(ExitEditMode, OnExitEditModeExecuted));
        }

        public string? EditText
        {
            get { return (string?)GetValue(EditTextProperty); }
            set { SetValue(EditTextProperty, value); }
        }

        public string? Text
        {
            get { return (string?)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Notifies listeners of the new Text. The routed event is raised only when a parent
        /// element exists, because the event carries that parent. Without a parent, only
        /// PropertyChanged is raised.
        /// </summary>
        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DesignerNote)
                {
                    (sender as DesignerNote)!.RaisePropertyChanged(nameof(Text));
                    if ((sender as DesignerNote)!.ParentElement != null)
                    {
                        (sender as DesignerNote)!.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(
                            ResonanceEvents.AfterElementChangedEvent,
                            (sender as DesignerNote)!.ParentElement!,
                            null));
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        /// <summary>
        /// SetCurrentValue changes the effective value without replacing an existing binding on the
        /// target property.
        /// </summary>
        private static void OnIsInEditModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DesignerNote && e.NewValue is bool)
                {
                    // Example: Text is "Hello". Entering edit mode sets EditText to "Hello". If
                    // the user changes it to "Hello!", leaving edit mode sets Text to "Hello!",
                    // which then runs OnTextChanged.
                    if (((bool)e.NewValue) == true)
                    {
                        (sender as DesignerNote)!.SetCurrentValue(EditTextProperty,
                            (sender as DesignerNote)!.Text);
                    }
                    else
                    {
                        (sender as DesignerNote)!.SetCurrentValue(TextProperty,
                            (sender as DesignerNote)!.EditText);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        /// <summary>
        /// Uses the same notification pattern as OnTextChanged: PropertyChanged, then
        /// AfterElementChangedEvent only when the note has a parent element.
        /// </summary>
        private static void OnTextAlignmentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is DesignerNote noteInstance)
                {
                    noteInstance.RaisePropertyChanged(nameof(TextAlignment));
                    if (noteInstance.ParentElement != null)
                    {
                        noteInstance.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(
                            ResonanceEvents.AfterElementChangedEvent,
                            noteInstance.ParentElement!,
                            null));
                    }
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        public bool IsUnderlined
        {
            get { return (bool)GetValue(IsUnderlinedProperty); }
            set { SetValue(IsUnderlinedProperty, value); }
        }

        public override bool SupportsConnectors => false;

        /// <summary>
        /// A double click on the drag thumb area switches the note into edit mode.
        /// </summary>
        public override void OnMouseDoubleClickDragThumbArea()
        {
            this.IsInEditMode = true;
        }

        /// <summary>
        /// Deselecting a note that is being edited commits EditText into Text and leaves edit mode.
        /// Setting IsInEditMode to false also runs OnIsInEditModeChanged, which copies EditText
        /// into Text once more.
        /// </summary>
        protected override void OnIsSelectedChanged()
        {
            if (this.IsSelected == false &&
                this.IsInEditMode == true)
            {
                this.SetCurrentValue(TextProperty, this.EditText);
                this.IsInEditMode = false;
            }
        }

        /// <summary>
        /// With a string parameter of "accept", Text receives EditText first. With any other
        /// parameter, or none, the handler goes straight to IsInEditMode = false, whose change
        /// callback copies EditText into Text.
        /// </summary>
        private static void OnExitEditModeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (sender is DesignerNote)
                {
                    if (e.Parameter is string && (string)e.Parameter == "accept")
                    {
                        (sender as DesignerNote)!.SetCurrentValue(TextProperty,
                            (sender as DesignerNote)!.EditText);
                    }
                    (sender as DesignerNote)!.IsInEditMode = false;
                }
            }
            catch (Exception ex)
            {
                ex.HandleUIException("UI Policy");
            }
        }

        #region IDesignerContentSupportsFontStyles implementation

        /// <summary>
        /// The explicit members forward to the inherited Control font properties, so the interface
        /// and code such as the clipboard item read and write the same values.
        /// </summary>
        System.Windows.Media.FontFamily IDesignerContentSupportsFontStyles.FontFamily
        {
            get => base.FontFamily;
            set => base.FontFamily = value;
        }

        FontWeight IDesignerContentSupportsFontStyles.FontWeight
        {
            get => base.FontWeight;
            set => base.FontWeight = value;
        }

        FontStyle IDesignerContentSupportsFontStyles.FontStyle
        {
            get => base.FontStyle;
            set => base.FontStyle = value;
        }

        double IDesignerContentSupportsFontStyles.FontSize
        {
            get => base.FontSize;
            set => base.FontSize = value;            
        }

        #endregion
    }
}
