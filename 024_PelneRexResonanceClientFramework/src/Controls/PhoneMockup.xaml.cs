/*
 * Holds a Text dependency property and turns each change of it into a bubbling TextChanged routed
 * event that carries the old and new strings, so ancestor elements can react to edits. Errors
 * raised while sending the event go to AppMessageExceptionHandler.
 */
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// Interaction logic for PhoneMockup.xaml
    /// </summary>
    public partial class PhoneMockup : UserControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(PhoneMockup),
            new UIPropertyMetadata(string.Empty, OnTextChanged));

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

        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent("TextChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<string>), typeof(PhoneMockup));
        public event RoutedPropertyChangedEventHandler<string> TextChanged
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

        public PhoneMockup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only when the effective value changes, as with any dependency property callback.
        /// The direct cast expects the owner to be a PhoneMockup, and a failed cast is handled like
        /// any other error here.
        /// </summary>
        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var phoneMockup = (PhoneMockup)sender;
                phoneMockup.RaiseEvent(new RoutedPropertyChangedEventArgs<string>((string)e.OldValue, (string)e.NewValue, PhoneMockup.TextChangedEvent));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
