/*
 * Hosts a pulse message page part in its own window, opened on the latest messages, one
 * conversation, or messages tied to a file. ThreadID and RelatedFile are dependency properties
 * whose change callbacks push the value into the page part's model and adjust the title or the
 * related-file panel. A model PropertyChanged handler copies RelatedFile back the other way. The
 * page part's configuration is read from a user setting at construction and saved on close.
 * Command routing events are re-raised on the owner window.
 */
namespace PelneRex.Resonance.ClientFramework.Pulses
{
    using Client = global::PelneRex.Client;
    using PelneRex.Shared;
    using PelneRex.Shared.Personalization;
    using PelneRex.Shared.Storage;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PulseMessageBrowserWindow.xaml
    /// </summary>
    public partial class PulseMessageBrowserWindow : Window
    {
        /// <summary>
        /// Key under which the page part configuration is read in the constructor and saved when
        /// the window closes.
        /// </summary>
        private const string ConfigurationUserSettingName = "System_PulseBrowserWindowConfig";

        public PulseMessageBrowserWindow(IClientPageHost pageHost)
        {
            this.InitializeComponent();

            this.CurrentSession = pageHost.CurrentSession;
            this.pulseMessagePagePart.PageHost = pageHost;

            // Lets a RelatedFile set by the page part itself be copied back into this window's
            // dependency property.
            this.pulseMessagePagePart.Model.PropertyChanged += this.model_PropertyChanged;

            var configurationUserSetting = this.CurrentSession.GetUserSettingValue<PagePartConfiguration>(PulseMessageBrowserWindow.ConfigurationUserSettingName);
            if (configurationUserSetting != null)
            {
                // The saved configuration is applied first and the model's thread and file filters
                // are cleared afterwards, so the window opens without either filter.
                this.pulseMessagePagePart.Configuration = configurationUserSetting;
                (this.pulseMessagePagePart.Model as PulseMessagePagePartModel).ThreadID = null;
                (this.pulseMessagePagePart.Model as PulseMessagePagePartModel).RelatedFile = null;
            }
        }

        /// <summary>
        /// Setting this shows the related-file panel and passes the file to the model. Null, or any
        /// value that is not a file, hides the panel and clears the model's file.
        /// </summary>
        public FileStorageItem RelatedFile
        {
            get
            {
                return (FileStorageItem)this.GetValue(RelatedFileProperty);
            }

            set
            {
                this.SetValue(RelatedFileProperty, value);
            }
        }

        /// <summary>
        /// Setting a number switches the model to that conversation and retitles the page part;
        /// null restores the general pulses title.
        /// </summary>
        public int? ThreadID
        {
            get
            {
                return (int?)this.GetValue(ThreadIDProperty);
            }

            set
            {
                this.SetValue(ThreadIDProperty, value);
            }
        }

        /// <summary>
        /// Copies the model's RelatedFile into the dependency property. A dependency property runs
        /// its change callback only when the value really changes, so this copy cannot bounce back
        /// and forth without end.
        /// </summary>
        private void model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (this.pulseMessagePagePart != null && this.pulseMessagePagePart.Model is PulseMessagePagePartModel)
                {
                    if (e.PropertyName == "RelatedFile")
                    {
                        this.RelatedFile = (this.pulseMessagePagePart.Model as PulseMessagePagePartModel).RelatedFile;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        public static readonly DependencyProperty RelatedFileProperty = DependencyProperty.Register(
            nameof(RelatedFile),
            typeof(FileStorageItem),
            typeof(PulseMessageBrowserWindow),
            new UIPropertyMetadata(null, OnRelatedFileChanged));
        public static readonly DependencyProperty ThreadIDProperty = DependencyProperty.Register(
            nameof(ThreadID),
            typeof(int?),
            typeof(PulseMessageBrowserWindow),
            new UIPropertyMetadata(null, OnThreadIDChanged));

        /// <summary>
        /// If the page part model is not a PulseMessagePagePartModel, the panel is collapsed and
        /// nothing is passed on.
        /// </summary>
        private static void OnRelatedFileChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var window = (sender as PulseMessageBrowserWindow)!;
                if (window.pulseMessagePagePart.Model is PulseMessagePagePartModel)
                {
                    var model = window.pulseMessagePagePart.Model as PulseMessagePagePartModel;
                    if (e.NewValue is FileStorageItem)
                    {
                        window.relatedFileGrid.Visibility = Visibility.Visible;
                        model.RelatedFile = e.NewValue as FileStorageItem;
                    }
                    else
                    {
                        window.relatedFileGrid.Visibility = Visibility.Collapsed;
                        model.RelatedFile = null;
                    }
                }
                else
                {
                    window.relatedFileGrid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private static void OnThreadIDChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var window = (sender as PulseMessageBrowserWindow)!;
                if (window.pulseMessagePagePart.Model is PulseMessagePagePartModel model)
                {
                    // A boxed null fails this type test, so only a real number selects a
                    // conversation.
                    if (e.NewValue is int?)
                    {
                        model.ThreadID = e.NewValue as int?;

                        window.pulseMessagePagePart.Title = Client.Globalization.Shared.PulsesViewingConversation;
                    }
                    else
                    {
                        model.ThreadID = null;

                        window.pulseMessagePagePart.Title = Client.Globalization.Shared.Pulses;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        private ClientSession CurrentSession { get; set; }

        /// <summary>
        /// The model's ThreadID is cleared directly because setting this.ThreadID to null raises no
        /// change callback when it is already null. The filters are set before GetLatestMessages so
        /// the load sees them, and Show comes last.
        /// </summary>
        public void ViewMessages()
        {
            try
            {
                this.ThreadID = null;
                this.RelatedFile = null;
                (this.pulseMessagePagePart.Model as PulseMessagePagePartModel).ThreadID = null;

                this.pulseMessagePagePart.GetLatestMessages();

                this.Show();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.PulseUserException.FailedToShowPulseBrowserWithLatestMessages(ex);
            }
        }

        /// <summary>
        /// Passing null works the same as opening without a file. Any conversation filter is
        /// dropped.
        /// </summary>
        public void ViewMessages(FileStorageItem? relatedFile)
        {
            try
            {
                this.ThreadID = null;
                this.RelatedFile = relatedFile;

                this.pulseMessagePagePart.GetLatestMessages();

                this.Show();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.PulseUserException.FailedToShowPulseBrowserWithLatestMessagesRelatedToFileProvided(ex);
            }
        }

        /// <summary>
        /// For example, ViewMessages(42) selects thread 42, clears the file filter, then loads and
        /// shows the window.
        /// </summary>
        public void ViewMessages(int threadID)
        {
            try
            {
                this.ThreadID = threadID;
                this.RelatedFile = null;

                this.pulseMessagePagePart.GetLatestMessages();

                this.Show();
            }
            catch (Exception ex)
            {
                throw Client.Exceptions.PulseUserException.FailedToShowPulseBrowserUsingConversationProvided(ex);
            }
        }

        /// <summary>
        /// A failure while saving the configuration is only traced, so the owner is still refocused
        /// and detached.
        /// </summary>
        private void Window_Closed(object? sender, EventArgs e)
        {
            try
            {
                if (this.pulseMessagePagePart?.Configuration != null)
                {
                    this.CurrentSession.SetLocalUserSetting(ConfigurationUserSettingName, this.pulseMessagePagePart.Configuration);
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(typeof(PulseMessageBrowserWindow).FullName + Environment.NewLine + ex);
            }

            this.Owner?.Focus();

            this.Owner = null;
        }

        /// <summary>
        /// Forwards the CanExecute query to the owner window, so command bindings there decide for
        /// commands issued inside this window.
        /// </summary>
        private void Window_CanExecute(object? sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Forwards execution to the owner window, where the command bindings handle it.
        /// </summary>
        private void Window_Executed(object? sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                this.Owner?.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Opens the button's context menu directly below it on a normal click, not only on
        /// right-click.
        /// </summary>
        private void wikiButton_Click(object? sender, RoutedEventArgs e)
        {
            try
            {
                var menu = this.wikiButton.ContextMenu;
                if (menu != null)
                {
                    menu.PlacementTarget = this.wikiButton;
                    menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    menu.IsOpen = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }

        /// <summary>
        /// Each time a context menu becomes visible, keyboard focus moves to the element it is
        /// placed against.
        /// </summary>
        private void ContextMenu_IsVisibleChanged(object? sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    (sender as ContextMenu)!.PlacementTarget.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex);
            }
        }
    }
}
