/*
 * Shows a status message that fades in and, five seconds later, fades out again. Setting Text to a
 * non-empty string, either through a binding or through ShowStatus, calls ShowStatusBar.
 * ShowStatusBar queues the FadeInStatusBarAnimation storyboard on the dispatcher and starts a
 * timer whose tick stops itself and begins FadeOutStatusBarAnimation. Both storyboards are looked
 * up by key in the control's resources and are skipped if missing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using PelneRex.Shared;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    public partial class StatusBarOverlay : UserControl
    {
        /// <summary>
        /// Only a non-empty new value triggers showing, so clearing the text leaves the bar as it
        /// is.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(StatusBarOverlay),
            new PropertyMetadata(null, new PropertyChangedCallback(OnTextChanged)));

        /// <summary>
        /// Enabled while a message is on screen. ShowStatusBar treats an enabled timer as meaning
        /// the bar is already visible.
        /// </summary>
        readonly DispatcherTimer StatusBarTimer;

        public StatusBarOverlay()
        {
            this.InitializeComponent();

            // The interval is how long a message stays before fading out. The timer is stopped on
            // each tick, so it fires once per showing.
            this.StatusBarTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(5) };
            this.StatusBarTimer.Tick += StatusBarTimer_Tick;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var newText = e.NewValue as string;

                if (newText != null &&
                    !string.IsNullOrEmpty(newText))
                {
                    ((StatusBarOverlay)sender)!.ShowStatusBar();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void StatusBarTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so the fade-out runs once and a later ShowStatusBar finds the
                // timer idle.
                this.StatusBarTimer.Stop();

                var fadeOutAnimation = this.Resources["FadeOutStatusBarAnimation"] as Storyboard;
                if (fadeOutAnimation != null)
                {
                    fadeOutAnimation.Begin();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public void ShowStatus(string statusText)
        {
            try
            {
                // SetCurrentValue changes the value without replacing any binding on Text, so
                // bound updates keep working afterwards.
                this.SetCurrentValue(TextProperty, statusText);
                // Called directly because setting the same text again raises no change callback.
                // For example, repeating a message after it has faded still shows it again.
                this.ShowStatusBar();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void ShowStatusBar()
        {
            try
            {
                // While the timer runs, new text replaces the shown text but does not extend its
                // time. Text set at 0 s and again at 2 s still fades out at 5 s.
                if (!string.IsNullOrEmpty(this.Text) &&
                    !this.StatusBarTimer.IsEnabled)
                {
                    // The work is queued rather than run at once, so the timer becomes enabled
                    // only when this action executes.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            var animation = this.Resources["FadeInStatusBarAnimation"] as Storyboard;
                            if (animation != null)
                            {
                                animation.Begin();
                            }

                            if (this.StatusBarTimer != null)
                            {
                                // Stopping before starting resets the countdown to a full
                                // interval.
                                this.StatusBarTimer.Stop();
                                this.StatusBarTimer.Start();
                            }
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }), DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
