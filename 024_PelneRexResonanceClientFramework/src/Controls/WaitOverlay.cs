/*
 * A templated WPF overlay control with a waiting state, a failure state and an optional cancel
 * button, all held in dependency properties that its style's template can bind to. Starting to
 * wait hides any failure message, and ShowFailureMessage ends the wait and shows a message.
 * IsActive feeds IsWaiting, and ItemDescription builds Text. A click on the template part named
 * "cancelButton" becomes a bubbling Cancel routed event.
 */
using PelneRex.Shared;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A semitransparent overlay that indicates to users that an action can't proceed, until it eventually does
    /// proceed.
    /// </summary>
    public class WaitOverlay : Control
    {
        /// <summary>
        /// Changes run OnIsWaitingChanged, which hides any failure message each time waiting
        /// becomes true.
        /// </summary>
        public static readonly DependencyProperty IsWaitingProperty =
            DependencyProperty.Register("IsWaiting",
            typeof(Boolean), typeof(WaitOverlay),
                new UIPropertyMetadata(false, OnIsWaitingChanged));
        /// <summary>
        /// Defaults to an empty string. ItemDescription writes it with SetCurrentValue, so a
        /// binding on Text stays in place while its current value changes.
        /// </summary>
        public static readonly DependencyProperty TextProperty = 
            DependencyProperty.Register("Text",
            typeof(String), typeof(WaitOverlay),
                new UIPropertyMetadata(String.Empty));
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius",
            typeof(CornerRadius), typeof(WaitOverlay),
                new UIPropertyMetadata());
        /// <summary>
        /// ShowFailureMessage sets this true, and a change of IsWaiting to true resets it to false.
        /// </summary>
        public static readonly DependencyProperty IsFailureMessageVisibleProperty =
            DependencyProperty.Register("IsFailureMessageVisible",
            typeof(Boolean), typeof(WaitOverlay),
                new UIPropertyMetadata(false));
        public static readonly DependencyProperty FailureMessageProperty =
            DependencyProperty.Register("FailureMessage",
            typeof(String), typeof(WaitOverlay),
                new UIPropertyMetadata(null));
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation),
            typeof(WaitOverlay), new PropertyMetadata(Orientation.Vertical));
        public static readonly DependencyProperty IsCancelVisibleProperty =
            DependencyProperty.Register("IsCancelVisible",
                typeof(Boolean), typeof(WaitOverlay),
                new UIPropertyMetadata(false));

        /// <summary>
        /// Bubble routing lets handlers on any ancestor of the overlay receive Cancel, with the
        /// overlay as the source.
        /// </summary>
        public static readonly RoutedEvent CancelEvent =
            EventManager.RegisterRoutedEvent("Cancel", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(WaitOverlay));
        /// <summary>
        /// Handlers are kept in the element's routed-event store through AddHandler and
        /// RemoveHandler rather than in a delegate field.
        /// </summary>
        public event RoutedEventHandler Cancel
        {
            add { AddHandler(CancelEvent, value); }
            remove { RemoveHandler(CancelEvent, value); }
        }

        /// <summary>
        /// The current template's cancel button, held so that OnApplyTemplate can unhook its Click
        /// handler when a new template is applied. It is null when the template has no Button named
        /// "cancelButton".
        /// </summary>
        private Button? _cancelButton;

        /// <summary>
        /// Keys the default style to WaitOverlay, so WPF looks up the theme style for this type
        /// instead of the one for Control.
        /// </summary>
        static WaitOverlay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WaitOverlay),
                new FrameworkPropertyMetadata(typeof(WaitOverlay)));
        }
        public WaitOverlay()
        {
            this.CornerRadius = new CornerRadius(0);
        }

        public bool IsCancelVisible
        {
            get { return (Boolean)GetValue(IsCancelVisibleProperty); }
            set { SetValue(IsCancelVisibleProperty, value); }
        }

        /// <summary>
        /// Can run more than once per instance. Unhooking the previous button first keeps a button
        /// from a discarded template from raising Cancel, and avoids subscribing twice when the
        /// same button comes back.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (_cancelButton != null)
            {
                _cancelButton.Click -= CancelButton_Click;
            }

            // The "as" cast gives null when the part is missing or is not a Button, so a template
            // without a cancel button still works.
            _cancelButton = this.GetTemplateChild("cancelButton") as Button;

            if (_cancelButton != null)
            {
                _cancelButton.Click += CancelButton_Click;
            }
        }

        /// <summary>
        /// Any exception thrown by a Cancel handler is caught here and passed to the application's
        /// UI exception handler, so it doesn't propagate out of the Click event.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(CancelEvent, this));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool IsWaiting
        {
            get { return (Boolean)GetValue(IsWaitingProperty); }
            set { SetValue(IsWaitingProperty, value); }
        }

        /// <summary>
        /// Another name for IsWaiting (the table sample window binds it): setting it sets IsWaiting.
        /// </summary>
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(Boolean), typeof(WaitOverlay),
                new UIPropertyMetadata(false, (sender, e) => ((WaitOverlay)sender).SetCurrentValue(IsWaitingProperty, e.NewValue)));

        /// <summary>
        /// What the overlay waits for (for example "Folders"): setting it sets the overlay's Text to
        /// "Retrieving Folders...".
        /// </summary>
        public static readonly DependencyProperty ItemDescriptionProperty =
            DependencyProperty.Register("ItemDescription", typeof(String), typeof(WaitOverlay),
                new UIPropertyMetadata(null, (sender, e) => ((WaitOverlay)sender).SetCurrentValue(TextProperty, e.NewValue == null ? String.Empty : $"Retrieving {e.NewValue}...")));

        /// <summary>
        /// A null value sets Text to an empty string rather than to a "Retrieving" phrase.
        /// </summary>
        public String ItemDescription
        {
            get { return (String)GetValue(ItemDescriptionProperty); }
            set { SetValue(ItemDescriptionProperty, value); }
        }

        /// <summary>
        /// Changes flow one way, into IsWaiting. For example, if IsActive is true and IsWaiting is
        /// later set false elsewhere, setting IsActive to true again fires no callback and leaves
        /// the overlay not waiting.
        /// </summary>
        public bool IsActive
        {
            get { return (Boolean)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
        public Boolean IsFailureMessageVisible
        {
            get { return (Boolean)GetValue(IsFailureMessageVisibleProperty); }
            set { SetValue(IsFailureMessageVisibleProperty, value); }
        }
        public String Text
        {
            get { return (String)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public String FailureMessage
        {
            get { return (String)GetValue(FailureMessageProperty); }
            set { SetValue(FailureMessageProperty, value); }
        }
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        private static void OnIsWaitingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Only a change to true acts here. A change to false leaves the failure message as
                // it is, which is what lets ShowFailureMessage end the wait and still show its
                // message.
                if (sender is WaitOverlay && e.NewValue is Boolean isWaiting && isWaiting)
                {
                    (sender as WaitOverlay)!.SetCurrentValue(IsFailureMessageVisibleProperty, false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Moves from waiting to failure with SetCurrentValue, which keeps any bindings on these
        /// properties. A null message is stored as given.
        /// </summary>
        public void ShowFailureMessage(string message)
        {
            try
            {
                this.SetCurrentValue(IsWaitingProperty, false);
                this.SetCurrentValue(FailureMessageProperty, message);
                this.SetCurrentValue(IsFailureMessageVisibleProperty, true);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
