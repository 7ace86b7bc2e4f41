/*
 * Shows the ChannelControl channels available to a ControlActivity in the interaction designer.
 * When the DataContext becomes a panel holding a ControlActivity, the session's Channels
 * collection is assigned to AllChannels. The AllChannels setter subscribes to that collection's
 * CollectionChanged event, and each later change rebuilds CurrentChannels. The _eventsRegistered
 * flag is shared by the setter and the Loaded and Unloaded handlers, so the handler is attached
 * once per collection and detached while the control is out of the tree. ApplyChanges writes
 * nothing back and reports success.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for ControlConfigPanel.xaml
    /// </summary>
    public partial class ControlConfigPanel : ConfigPanelBase
    {
        /// <summary>
        /// True while allChannels_CollectionChanged is attached to _allChannels. Every subscribe
        /// and unsubscribe site checks and updates it, so the handler is not attached twice or
        /// removed when it is absent.
        /// </summary>
        private bool _eventsRegistered;

        public ControlConfigPanel()
        {
            InitializeComponent();
            this.InformationText = PelneRex.Client.Globalization.Shared.RecordsAllTargetedRecordsInOfferHistoryTables;
        }

        public override bool SupportsInputTab
        {
            get
            {
                return true;
            }
        }

        #region Public Interface Methods

        /// <summary>
        /// Returns true because nothing on this panel is written to the activity here. A failure
        /// would be rethrown wrapped in the designer's control-activity exception.
        /// </summary>
        public override bool ApplyChanges()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToApplyChangesToControlActivityConfigurationWindow(ex);
            }
        }

        #endregion Public Interface Methods

        #region Private methods

        /// <summary>
        /// The attached activity as a ControlActivity. It is null when the DataContext is not an
        /// InteractionActivityPanel or when its activity is of another type.
        /// </summary>
        private ControlActivity CurrentActivity
        {
            get
            {
                if (DataContext is InteractionActivityPanel &&
                   (DataContext as InteractionActivityPanel).AttachedActivity is ControlActivity)
                {
                    return (DataContext as InteractionActivityPanel).AttachedActivity as ControlActivity;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion Private methods

        private Channels _allChannels;
        public Channels AllChannels
        {
            get
            {
                return _allChannels;
            }
            set
            {
                // Assigning the same collection again does nothing: it raises no notification and
                // leaves the subscription untouched.
                if (_allChannels == value)
                {
                    return;
                }
                // Detach from the old collection first, so its changes stop refreshing this panel
                // once it has been replaced.
                if (_allChannels != null && _eventsRegistered)
                {
                    _allChannels.CollectionChanged -= allChannels_CollectionChanged;
                    _eventsRegistered = false;
                }
                _allChannels = value;
                if (_allChannels != null && !_eventsRegistered)
                {
                    _allChannels.CollectionChanged += allChannels_CollectionChanged;
                    _eventsRegistered = true;
                }
                this.RaisePropertyChanged("AllChannels");
            }
        }

        /// <summary>
        /// Rebuilds CurrentChannels from the whole collection on any change. If the collection has
        /// been set to null, an empty list is used instead.
        /// </summary>
        private void allChannels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (_allChannels != null)
                {
                    CurrentChannels = _allChannels.GetChannels<ChannelControl>(false);
                }
                else
                {
                    CurrentChannels = new List<ChannelControl>();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private List<ChannelControl> _currentChannels;
        public List<ChannelControl> CurrentChannels
        {
            get
            {
                return _currentChannels;
            }
            private set
            {
                // Compares references only, so a new list holding the same channels still raises
                // the notification.
                if (_currentChannels == value)
                {
                    return;
                }
                _currentChannels = value;
                this.RaisePropertyChanged("CurrentChannels");
            }
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is InteractionActivityPanel &&
                   (e.NewValue as InteractionActivityPanel).AttachedActivity is ControlActivity)
                {
                    var activity = (e.NewValue as InteractionActivityPanel).AttachedActivity as ControlActivity;

                    // The wait cursor covers the session lookup. The finally block clears it even
                    // when the lookup throws or the activity is not a ControlActivity.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // Assigning through the AllChannels setter subscribes to the collection's
                    // changes before the first channel list is built.
                    this.AllChannels = (Channels)PanelHost.CurrentSession.GetObjectCollection(typeof(Channels), false);
                    this.CurrentChannels = _allChannels.GetChannels<ChannelControl>(true);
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
        /// Re-attaches the handler when the control is loaded again after Unloaded. It also
        /// refreshes the list, because changes made while the handler was detached were not seen.
        /// </summary>
        private void thisWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_allChannels != null && !_eventsRegistered)
                {
                    _allChannels.CollectionChanged += allChannels_CollectionChanged;
                    _eventsRegistered = true;
                    CurrentChannels = _allChannels.GetChannels<ChannelControl>(false);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Detaches from the collection so that it no longer calls into this control while the
        /// control is out of the tree. Loaded attaches it again.
        /// </summary>
        private void thisWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_allChannels != null && _eventsRegistered)
                {
                    _allChannels.CollectionChanged -= allChannels_CollectionChanged;
                    _eventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
