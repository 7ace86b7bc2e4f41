/*
 * Shows pulse messages one at a time in a small window placed at the bottom right of the primary
 * screen. ShowMessages queues a batch, newest first, and displays the head of the queue. Each
 * shown message fades in and starts a 5-second timer unless the mouse is over the border. The
 * timer tick fades the window out, and fadeOutStoryboard_Completed then dequeues the next message
 * or closes the window. Hovering stops the timer and fades back in, and leaving restarts the
 * timer. Sender images come from the shared ProfileImages, whose ProfileImageLoaded event
 * refreshes the current image. Commands and button actions are forwarded to ParentWindow.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Shared;
using PelneRex.Shared.Audit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using System.Windows.Interop; 

namespace PelneRex.Resonance.ClientFramework.Pulses
{
    /// <summary>
    /// Interaction logic for PulseNotificationWindow.xaml
    /// </summary>
    public partial class PulseNotificationWindow : Window
    {
        /// <summary>
        /// Registered as a dependency property so the XAML can bind to the displayed message. The
        /// default is null until the first message is shown.
        /// </summary>
        public static readonly DependencyProperty CurrentMessageProperty = DependencyProperty.Register("CurrentMessage", typeof(PulseMessageViewModel), typeof(PulseNotificationWindow), new UIPropertyMetadata(null));
        /// <summary>
        /// Restarted by each show and by mouse leave. It is stopped in its own tick, so it fires
        /// only once per start.
        /// </summary>
        private readonly DispatcherTimer _fadeOutTimer;
        /// <summary>
        /// Set by FadeWindowIn and cleared by FadeWindowOut. A fade-out that completes after a
        /// newer fade-in therefore does not close the window.
        /// </summary>
        private bool _disallowClose;
        /// <summary>
        /// Holds messages waiting to be displayed. It is drained by ShowMessages and by the
        /// fade-out completion handler.
        /// </summary>
        private readonly Queue<PulseMessage> _displayQueue;
        private ProfileImages _ProfileImages;

        public PulseNotificationWindow(ProfileImages profileImages)
        {
            InitializeComponent();
            // Starts fully transparent, so nothing appears until the fade-in storyboard runs on
            // Loaded.
            this.mainGrid.Opacity = 0.0;

            this.ProfileImages = profileImages;

            _fadeOutTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromSeconds(5)
            };
            _fadeOutTimer.Tick += FadeOutTimer_Tick;
            _displayQueue = new Queue<PulseMessage>();
            this.Loaded += PulseNotificationWindow_Loaded;
        }

        /// <summary>
        /// Moves the ProfileImageLoaded subscription from the old instance to the new one, so only
        /// one subscription exists at a time. Window_Closed also removes it.
        /// </summary>
        public ProfileImages ProfileImages
        {
            get { return _ProfileImages; }
            set
            {
                if (ReferenceEquals(_ProfileImages, value))
                {
                    return;
                }
                if (_ProfileImages != null)
                {
                    _ProfileImages.ProfileImageLoaded -= ProfileImages_ProfileImageLoaded;
                }
                _ProfileImages = value;
                if (_ProfileImages != null)
                {
                    _ProfileImages.ProfileImageLoaded += ProfileImages_ProfileImageLoaded;
                }
            }
        }

        /// <summary>
        /// Must be set before the attachments or view-thread buttons are used, because those
        /// handlers dereference it without a null check.
        /// </summary>
        public Window ParentWindow
        {
            get;
            set;
        }

        public PulseMessageViewModel CurrentMessage
        {
            get { return (PulseMessageViewModel)GetValue(CurrentMessageProperty); }
            set { SetValue(CurrentMessageProperty, value); }
        }

        public void ShowMessages(List<PulseMessage> messages)
        {
            try
            {
                // Sorts newest first by LocalTimestamp. For example, messages stamped t=1 and t=5
                // are queued as t=5 then t=1, so t=5 is shown first. A null list throws inside the
                // try and is handled as a UI exception.
                var orderedMessages = messages.OrderByDescending(msg => msg.LocalTimestamp);

                foreach (var msg in orderedMessages)
                {
                    _displayQueue.Enqueue(msg);
                }

                // Messages left in the queue from an earlier call are dequeued before this batch.
                // Because this call shows a message immediately, it replaces any message currently
                // on screen.
                if (_displayQueue.Any())
                {
                    ShowMessage(_displayQueue.Dequeue());
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Builds the view model, picks its image and makes the window visible. Any failure is
        /// wrapped in a PulsePelneRexException for the caller. ShowMessages reports that exception,
        /// and the fade-out handler swallows it.
        /// </summary>
        private void ShowMessage(PulseMessage message)
        {
            try
            {
                CurrentMessage = new PulseMessageViewModel(message);

                // Cluster messages keep the server icon that the view model constructor already
                // set.
                if (!message.IsClusterMessage)
                {
                    var profileImage = ProfileImages.GetProfileImage(CurrentMessage.SenderUserName);
                    if (profileImage != null)
                    {
                        CurrentMessage.ProfileImageSource = profileImage;
                    }
                    else
                    {
                        // Load up the default image.
                        CurrentMessage.ProfileImageSource = ProfileImages.DefaultProfileImage;
                    }
                }

                // The first Show raises Loaded, and the Loaded handler positions the window, fades
                // it in and starts the timer. Later shows while the window is visible do that work
                // here.
                if (!IsVisible)
                {
                    Show();
                }
                else
                {
                    if (IsLoaded)
                    {
                        FadeWindowIn();

                        // Stopping before starting restarts the 5-second countdown from zero.
                        // While the mouse is over the border the timer stays stopped, so the
                        // message remains shown.
                        _fadeOutTimer.Stop();

                        if (!mainBorder.IsMouseOver)
                        {
                            _fadeOutTimer.Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw PulsePelneRexException.FailedToShowThePulseMessageProvided(ex);
            }
        }

        private void FadeWindowOut()
        {
            try
            {
                _disallowClose = false;
                Storyboard sb = (Storyboard)Resources["fadeOutWindow"];
                sb.Begin(this.mainGrid);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void FadeWindowIn()
        {
            try
            {
                _disallowClose = true;
                Storyboard sb = (Storyboard)Resources["fadeInWindow"];
                sb.Begin(this.mainGrid);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Stops the timer first so it does not tick again while the fade-out runs. The fade-out
        /// handler restarts it only by way of a new show.
        /// </summary>
        private void FadeOutTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                _fadeOutTimer.Stop();
                FadeWindowOut();
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(PulseNotificationWindow).FullName + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Updates the image only when the loaded image belongs to the sender of the message now on
        /// screen. This replaces the default image set in ShowMessage.
        /// </summary>
        private void ProfileImages_ProfileImageLoaded(object sender, ProfileEventArgs e)
        {
            try
            {
                if (CurrentMessage != null && e.Username.Equals(CurrentMessage.SenderUserName))
                {
                    CurrentMessage.ProfileImageSource = ProfileImages.GetProfileImage(CurrentMessage.SenderUserName);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// When the mouse is over the border, nothing happens here, because the mouse-enter handler
        /// has already faded the window back in. All exceptions are swallowed, including those from
        /// ShowMessage.
        /// </summary>
        private void fadeOutStoryboard_Completed(object sender, EventArgs e)
        {
            try
            {
                if (!mainBorder.IsMouseOver)
                {
                    if (_displayQueue.Any())
                    {
                        ShowMessage(_displayQueue.Dequeue());
                    }
                    else
                    {
                        // The window closes only when no fade-in happened since this fade-out
                        // began; otherwise the flag is cleared and the window stays.
                        if (!_disallowClose)
                        {
                            Close();
                        }
                        else
                        {
                            _disallowClose = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hovering cancels a pending fade-out and fades back in. This also sets _disallowClose, so
        /// a fade-out already running will not close the window.
        /// </summary>
        private void mainBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                _fadeOutTimer.Stop();
                FadeWindowIn();
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(typeof(PulseNotificationWindow).FullName + '.' + nameof(mainBorder_MouseEnter) + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Leaving the border gives the message another full 5 seconds before it fades out.
        /// </summary>
        private void mainBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                _fadeOutTimer.Start();
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(typeof(PulseNotificationWindow).FullName + '.' + nameof(mainBorder_MouseLeave) + Environment.NewLine + ex);
            }
        }

        /// <summary>
        /// Requests each attachment through RequestStorageItemEvent, which expects a handler higher
        /// up the tree to fill StorageItem. A null result raises a user exception that is handled
        /// inside the loop, so one failed attachment does not stop the rest. The wait cursor is
        /// reset only in the outer finally block, after all attachments are processed.
        /// </summary>
        private void attachmentsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentMessage?.PulseAttachments?.Any() == true)
                {
                    foreach (var attachment in CurrentMessage.PulseAttachments)
                    {
                        try
                        {
                            Mouse.OverrideCursor = Cursors.Wait;
                            var routeArgs = new StorageItemRoutedEventArgs(ResonanceEvents.RequestStorageItemEvent)
                            {
                                StorageItemID = attachment.ObjectID,
                                IsFolderStorageItem = false,
                            };
                            RaiseEvent(routeArgs);

                            if (routeArgs.StorageItem != null)
                            {
                                // Restores a minimized parent before running the open command with
                                // that parent as its target.
                                if (ParentWindow.WindowState == WindowState.Minimized)
                                {
                                    ParentWindow.WindowState = WindowState.Normal;
                                }

                                ResonanceCommands.OpenStorageItem.Execute(routeArgs.StorageItem, ParentWindow);
                            }
                            else
                            {
                                throw PulseUserException.AttachmentCouldNotBeLoaded();
                            }
                        }
                        catch (Exception ex)
                        {
                            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Opens the thread of the current message by passing MessageThreadID to
        /// OpenPulseMessageBrowser on the parent. A minimized parent is restored first.
        /// </summary>
        private void viewThreadButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (CurrentMessage != null)
                {
                    if (ParentWindow.WindowState == WindowState.Minimized)
                    {
                        ParentWindow.WindowState = WindowState.Normal;
                    }

                    ResonanceCommands.OpenPulseMessageBrowser.Execute(CurrentMessage.MessageThreadID, ParentWindow);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Unsubscribing stops ProfileImages from holding a handler on this closed window. Focus is
        /// then returned to the parent, and the reference to it is dropped.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (_ProfileImages != null)
            {
                _ProfileImages.ProfileImageLoaded -= ProfileImages_ProfileImageLoaded;
            }
            ParentWindow?.Focus();
            ParentWindow = null;
        }

        /// <summary>
        /// Forwards command queries raised in this window to the parent, so the parent's command
        /// bindings decide them.
        /// </summary>
        private void Window_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                ParentWindow?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Forwards command execution to the parent in the same way as Window_CanExecute.
        /// </summary>
        private void Window_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ParentWindow?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void PulseNotificationWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The Loaded handler converts the working area from device pixels to
            // device-independent units with M11. For example, at 150% scaling M11 is 1/1.5, so a
            // 1920-pixel width becomes 1280, and a window 300 wide gets Left = 980.
            PresentationSource source = PresentationSource.FromVisual(this);

            if (source != null)
            {
                // Place the window in the bottom right corner of the primary screen's working area, converted from device pixels
                this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width * source.CompositionTarget.TransformFromDevice.M11 - base.Width;
                this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height * source.CompositionTarget.TransformFromDevice.M11 - base.Height;
            }

            // First display of the window. Fading in sets _disallowClose, and the timer starts
            // only when the mouse is not already over the border.
            FadeWindowIn();
            if (!mainBorder.IsMouseOver)
            {
                _fadeOutTimer.Start();
            }
        }
    }
}
