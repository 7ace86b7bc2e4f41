/*
 * Provides the designer view for a Web Events adaptor, registered through its plugin attribute and
 * backed by the XAML file named there. When loading completes, it fills a bindable list of
 * metadata lists from the current session. Routed commands flow through CanExecute, which checks
 * the command and the parameter's type, and then through Executed, which adds or removes metrics
 * and fulfillment states. State edits change the adaptor's model; for top-level states they also
 * change the view-model collection behind StateFlowTreeView, so the two must stay in step. Button
 * handlers copy developer resources to the clipboard and clear the adaptor's event metadata.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.AdaptorDesigner;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.WebAnalytics;
using PelneRex.Resonance.WebAnalytics.WebEvents;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Utilities;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.Client.WebAdapterAdmin
{
    /// <summary>
    /// Client view for administration of an WebEvents adaptor. Registered as an Admin Tool - and called from Adaptors view.
    /// </summary>
    [ResonancePlugin(
        "2af97020-5b95-43f8-b089-9c19c6e4a247",
        Title = "Web Events adaptor admin",
        IsAdministrationRequired = false,
        Type = "WebAdaptorDesigner",
        XAMLFileName = "/PelneRex.Client;component/WebAdapterAdmin/WebEventsAdaptorClientAdmin.xaml")]
    public partial class WebEventsAdaptorClientAdmin : WebAdaptorDesignerBase
    {
        #region [==== Markup =================================================================================]

        #region [-------- inject markup ---------------------------]
        /// <summary>
        /// Registered with a null default, so anything bound to it sees null until OnLoadComplete
        /// assigns the filtered list.
        /// </summary>
        public static readonly DependencyProperty AvailableMetadataListsProperty = DependencyProperty.Register("AvailableMetadataLists", typeof(List<MetaItems>), typeof(WebEventsAdaptorClientAdmin), new PropertyMetadata(null));

        /// <summary>
        /// Name of the adapter type to display in the Create new adaptor list.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "Web Events";
            }
        }

        /// <summary>
        /// Image to show in Create new adaptor modal
        /// </summary>
        public override string Icon
        {
            get
            {
                return "/PelneRex.Client;component/images/webstats_64.png";
            }
        }
        #endregion
        #endregion

        #region [============ member vars ===========================================================]

        public List<MetaItems> AvailableMetadataLists
        {
            // CLR wrapper over the dependency property; the value is set only from OnLoadComplete.
            get { return (List<MetaItems>)GetValue(AvailableMetadataListsProperty); }
            set { SetValue(AvailableMetadataListsProperty, value); }
        }

        #endregion

        #region [============= Local methods =========================================================]

        #endregion

        #region [==================== Events ===========================================================]
        /// <summary>
        /// Create a new web events adaptor admin view
        /// </summary>
        public WebEventsAdaptorClientAdmin()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialize all view data
        /// </summary>
        protected override void OnLoadComplete()
        {
            try
            {
                // The cast assumes the session returns a MetadataListsCollection; a wrong type or
                // a null result throws here and is wrapped below.
                var lists = (MetadataListsCollection)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(MetadataListsCollection), false);
                // Rule parameter lists are dropped and the rest sorted by name: lists "Regions",
                // "Age" (a rule parameter list) and "Brands" become "Brands", "Regions".
                this.AvailableMetadataLists = lists.Where(list => !list.IsRuleParameterList).OrderBy(list => list.Name).ToList();
            }
            catch (Exception exception)
            {
                // The original failure is kept as the inner exception.
                throw new WebTrackingUserException("Failed to initialize the web events adapter", exception);
            }
        }

        #region [****************** plugin Overrides ***********************]

        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                // Returns a new adaptor with default contents; ObjectType below must name the same
                // class.
                return new WebEventsAdaptor();
            }
            catch (Exception exception)
            {
                throw WebTrackingUserException.FailedToCreateANewWebEventsAdapterObject(exception);
            }
        }

        public override Type ObjectType
        {
            get
            {
                return typeof(WebEventsAdaptor);
            }
        }
        #endregion

        #region [****************** Command binding ************************]

        /// <summary>
        /// Checks run in order and the first matching branch wins. AddNewItem accepts any string
        /// parameter, although Executed only acts on "metric". Both item commands also require the
        /// current adaptor to be a WebEventsAdaptor; the state commands check only the parameter's
        /// type.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            try
            {
                // Add new item
                if (this.CurrentAdaptor is WebEventsAdaptor && e.Command == ResonanceCommands.AddNewItem && e.Parameter is string)
                {
                    string newChildString = e.Parameter as string;
                    if (newChildString != null)
                    {
                        e.CanExecute = true;
                    }
                }

                // Remove item
                else if (this.CurrentAdaptor is WebEventsAdaptor && e.Command == ResonanceCommands.RemoveItem && e.Parameter as WebAnayticsFulfillmentMetric != null)
                {
                    e.CanExecute = true;
                }

                else if (e.Command == ResonanceCommands.AddNewFulfillmentState && 
                         e.Parameter is (FulfillmentStateViewModel or FulfillmentStateFlow))
                {
                    e.CanExecute = true;
                }

                else if (e.Command == ResonanceCommands.RemoveFulfillmentState && e.Parameter as FulfillmentStateViewModel != null)
                {
                    e.CanExecute = true;
                }

                else
                {
                    // Commands that match no branch leave CanExecute false and the event
                    // unhandled.
                    e.Handled = false;
                }

            }
            catch (Exception exception)
            {
                // Errors are reported to the user rather than thrown out of the command system.
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Executed does not check the adaptor type again; it relies on CanExecute. A wrong adaptor
        /// makes the casts below throw, and the catch at the end reports that error.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Add new item
                if (e.Command == ResonanceCommands.AddNewItem && e.Parameter is string)
                {
                    string newChildString = e.Parameter as string;
                    if (newChildString != null)
                    {
                        var webEvents = (WebEventsAdaptor)this.CurrentAdaptor;
                        // Only "metric" is acted on; any other string parameter is accepted and
                        // then ignored.
                        switch (newChildString)
                        {
                            case "metric":
                                // The name is built from the localized NewMetric text and checked
                                // against the existing metrics, so adding twice does not give two
                                // metrics the same name.
                                string uniqueName = CollectionHelper.GetUniqueName(PelneRex.Plugins.Globalization.Shared.NewMetric, webEvents.Metrics, true, false);
                                webEvents.Metrics.Add(new WebAnayticsFulfillmentMetric() { Name = uniqueName });
                                break;
                        }
                    }
                }

                // Remove item
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    var webEvents = (WebEventsAdaptor)this.CurrentAdaptor;
                    var metric = e.Parameter as WebAnayticsFulfillmentMetric;
                    if (metric != null)
                    {
                        // If Metrics is null, the null-conditional comparison is false and nothing
                        // is removed.
                        if (webEvents.Metrics?.Contains(metric) == true)
                        {
                            webEvents.Metrics.Remove(metric);
                        }
                    }
                }

                // Add state
                else if (e.Command == ResonanceCommands.AddNewFulfillmentState)
                {
                    // A view-model parameter is tried first, giving a child state; failing that, a
                    // state-flow parameter gives an initial state; any other parameter type does
                    // nothing.
                    var parentState = e.Parameter as FulfillmentStateViewModel;
                    if (parentState != null)
                    {
                        this.Control_AddNewFulfillmentState(parentState);
                    }
                    else
                    {
                        var parentStateFlow = e.Parameter as FulfillmentStateFlow;
                        if (parentStateFlow != null)
                        {
                            this.Control_AddNewFulfillmentState(parentStateFlow);
                        }
                    }
                }

                // Remove state
                else if (e.Command == ResonanceCommands.RemoveFulfillmentState)
                {
                    // A direct cast: a parameter of another type throws here. A null parameter
                    // fails inside the helper instead. Either error is reported by the catch
                    // below.
                    this.Control_RemoveFulfillmentState((FulfillmentStateViewModel)e.Parameter);
                }


                else
                {
                    e.Handled = false;
                }

            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        /// <summary>
        /// Initial states live both in the model's InitialStates and, wrapped as view models, in
        /// the tree's root ItemsSource, so both are updated. If ItemsSource is not an
        /// ObservableCollection of FulfillmentStateViewModel, the view-model add is skipped, and
        /// the model and the tree then differ.
        /// </summary>
        private void Control_AddNewFulfillmentState(FulfillmentStateFlow parentStateFlow)
        {
            try
            {
                if (parentStateFlow != null)
                {
                    string uniqueName = CollectionHelper.GetUniqueName(PelneRex.Plugins.Globalization.Shared.NewInitialState, parentStateFlow.InitialStates, true, false);
                    var newState = new ChannelFulfillmentState { Name = uniqueName };
                    parentStateFlow.InitialStates.Add(newState); // (will show automatically in list)
                    var stateViewModels = this.StateFlowTreeView.ItemsSource as ObservableCollection<FulfillmentStateViewModel>;
                    stateViewModels?.Add(new FulfillmentStateViewModel(newState));
                }

            }
            catch (Exception exception)
            {
                throw WebEventsClientUserException.FailedToAddNewStateToWebEventsAdapter(exception);
            }
        }

        /// <summary>
        /// Only the model's FollowingStates is changed; the parent node is then expanded so the new
        /// child is visible. A null parentState throws inside the try and is wrapped.
        /// </summary>
        private void Control_AddNewFulfillmentState(FulfillmentStateViewModel parentState)
        {
            try
            {
                string uniqueName = CollectionHelper.GetUniqueName(PelneRex.Plugins.Globalization.Shared.NewChildState, parentState.InnerState.FollowingStates, true, false);
                var newState = new ChannelFulfillmentState { Name = uniqueName };
                parentState.InnerState.FollowingStates.Add(newState); // (will show automatically in list)

                UIHelper.ExpandTreeViewItem(this.StateFlowTreeView, parentState);
            }
            catch (Exception exception)
            {
                throw WebEventsClientUserException.FailedToAddNewChildStateToWebEventsAdapter(exception);
            }

        }

        /// <summary>
        /// A state with a PreviousState is a child and is removed from its parent's
        /// FollowingStates. Otherwise it is treated as an initial state and removed from both the
        /// model and the tree's root collection. If the adaptor is not a WebEventsAdaptor, or its
        /// WebStateFlow is null, nothing is removed.
        /// </summary>
        private void Control_RemoveFulfillmentState(FulfillmentStateViewModel stateView)
        {
            try
            {
                if (stateView.InnerState.PreviousState != null)
                {
                    stateView.InnerState.PreviousState.FollowingStates.Remove(stateView.InnerState); // (will show automatically in list)
                }
                else if (this.CurrentAdaptor is WebEventsAdaptor { WebStateFlow: not null } webEventsAdapter)
                {
                    var stateFlow = webEventsAdapter.WebStateFlow;
                    if (stateFlow.InitialStates.Contains(stateView.InnerState))
                    {
                        stateFlow.InitialStates.Remove(stateView.InnerState); // (will show automatically in list)
                    }

                    // A direct cast: an ItemsSource of another type throws here, which is wrapped
                    // as a removal failure.
                    var stateViewModels = (ObservableCollection<FulfillmentStateViewModel>)StateFlowTreeView.ItemsSource;
                    if (stateViewModels.Contains(stateView))
                    {
                        stateViewModels.Remove(stateView); // (will show automatically in list)
                    }
                }
            }
            catch (Exception exception)
            {
                throw WebEventsClientUserException.FailedToRemoveSelectedStateFromWebEventsAdapter(exception);
            }
        }

        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // OriginalSource is the element that actually took focus, which may be nested
                // inside the control that raised the event.
                var selectedControl = e.OriginalSource as FrameworkElement;
                if (selectedControl != null)
                {
                    UIHelper.SelectListRow(selectedControl);
                }

            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }

        private void GetDevResourcesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.CurrentAdaptor is WebEventsAdaptor)
                {
                    // Set before the network call and reset in finally, so the wait cursor is
                    // cleared after a success, a failure, or an early exit.
                    Mouse.OverrideCursor = Cursors.Wait;
                    // The endpoint comes from session configuration and falls back to the type's
                    // default when it is missing.
                    string realtimeApiUrl = this.PageHost.CurrentSession.GetConfigValueOrDefault<string>("RealtimeAPIAddress");

                    string responseString = (this.CurrentAdaptor as WebEventsAdaptor)?.GetWebEventsDeveloperResources(realtimeApiUrl);
                    // A null response copies nothing and leaves the status bar unchanged.
                    if (responseString != null)
                    {
                        // 128 is only the builder's starting capacity; longer responses grow it
                        // automatically.
                        var newDocument = new StringBuilder(128);

                        // The response is padded with one blank line before it and two after, so
                        // pasted text stands apart from the surrounding content.
                        newDocument.AppendLine();
                        newDocument.AppendLine(responseString);
                        newDocument.AppendLine();
                        newDocument.AppendLine();

                        Clipboard.SetText(newDocument.ToString());

                        UIHelper.SetStatusBarText(PelneRex.Plugins.Globalization.Shared.WebEventAdapterScriptsCopiedToClipboard);
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
            finally
            {
                // Null restores the normal cursor; this also runs when the adaptor check failed
                // and the cursor was never changed.
                Mouse.OverrideCursor = null;
            }
        }

        private void clearEventMetadataButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var selectedControl = e.OriginalSource as FrameworkElement;
                if (selectedControl != null)
                {
                    // Uses the clicked element's DataContext rather than CurrentAdaptor, so
                    // metadata is cleared only when the button is bound to a WebEventsAdaptor.
                    var webAdapter = selectedControl.DataContext as PelneRex.Resonance.WebAnalytics.WebEvents.WebEventsAdaptor;
                    if (webAdapter != null)
                    {
                        webAdapter.EventMetadata = null;
                    }
                }
            }
            catch (Exception exception)
            {
                AppMessageExceptionHandler.HandleUIException(exception, "UI Policy");
            }
        }
        #endregion 
        #endregion
    }
}
