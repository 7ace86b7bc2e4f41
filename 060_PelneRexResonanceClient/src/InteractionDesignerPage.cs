/*
 * Hosts the interaction designer page and prepares it in two stages. A background initialisation
 * handler fetches session object collections, folders, channels, seed groups, projects, config
 * limits and a user setting, pushing a progress label to the wait overlay before each step. The
 * completion handler then reads those fields to build the toolbox, search area and activity
 * factory. It also chooses how to open the page from the keys in Parameters. A second worker loads
 * a stored interaction by storage ID and hands it back as its result, so work that touches no
 * controls stays off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Client.InteractionDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.DatabaseObjects.TableJoin;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Planning;
using PelneRex.Resonance.Planning.Metrics;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using Telerik.Windows.Controls;
using static PelneRex.Resonance.Shared.ValidationMessageFactory;

namespace PelneRex.Resonance.Client;

[ResonancePlugin("660822ac-04a1-453e-8b9d-23fda3dfae28", IsAdministrationRequired = false, Type = "ClientPage", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/InteractionDesignerPage.xaml")]
public partial class InteractionDesignerPage : ClientPage, INotifyPropertyChanged, InteractionDesigner.IConfigPanelHost
{
    /// <summary>
    /// Registered with a default of false; bindings find it by the name string passed here, so that
    /// string must match the property name used elsewhere.
    /// </summary>
    public static readonly DependencyProperty ArePropertiesVisibleProperty =
        DependencyProperty.Register("ArePropertiesVisible", typeof(bool), typeof(InteractionDesignerPage), new PropertyMetadata(false));

    /// <summary>
    /// The registered default is false, but the constructor sets it to true, so a new page starts
    /// with the helper panel shown.
    /// </summary>
    public static readonly DependencyProperty IsHelperPanelVisibleProperty =
        DependencyProperty.Register("IsHelperPanelVisible", typeof(bool), typeof(InteractionDesignerPage), new PropertyMetadata(false));

    /// <summary>
    /// Built once by CreateFrozenInputSourceBrush when the type is first used and shared by every
    /// page instance.
    /// </summary>
    private static readonly Brush InputSourceConnectionBrush = CreateFrozenInputSourceBrush();

    /// <summary>
    /// Created with cancellation support in the constructor, unlike the load worker below.
    /// </summary>
    private readonly BackgroundWorker _statusUpdateWorker;
    private readonly BackgroundWorker _loadWorker;
    private readonly Dictionary<Guid, WorkflowInfo> _lastAppliedStatusUpdates;
    private bool _saveInteractionOnLoaded;
    private Dictionary<string, object> _saveInteractionOnLoadedParams;
    private bool _activateAllPostLoad;
    private InteractionActivityPanel _activateTriggerPostRefresh;
    private bool _retainPersistanceStatusAfterDiagramLoad;
    private bool _forceStatusUpdate;
    private Guid? _loadingInteractionID;
    private bool _createFromTemplateAfterLoad;
    private InteractionActivityFactory _activityFactory;
    private ObservableCollection<global::PelneRex.Shared.Storage.FolderStorageItem> _rootFolders;
    /// <summary>
    /// Filled by the initialisation DoWork handler from the "MaxTriggersPerInteraction" config
    /// value, so it holds the call's default until that handler has run.
    /// </summary>
    private int _maxTriggersPerInteraction;
    private int _maxActivitiesPerInteraction;
    /// <summary>
    /// Set by the initialisation DoWork handler and read by its completion handler to build the
    /// activity factory, so the factory can't be created before that work finishes.
    /// </summary>
    private global::PelneRex.Resonance.Process.Interactions.Channels.Channels _channels;
    private global::PelneRex.Resonance.Shared.Seeds.SeedGroups _seedGroups;
    private OrganisationDefinition _organisationDefinition;
    private global::PelneRex.Resonance.Shared.DataManagement.DataManagementProjects _dataManagementProjects;
    private bool _cancelWorker;
    /// <summary>
    /// Created empty in the constructor, so it is never null for the page's lifetime.
    /// </summary>
    private readonly Dictionary<IDesignerElement, IDesignerElement> _elementsToLink;
    private const double AutomaticLinkDistance = 150;

    private PelneRex.Shared.Storage.FileStorageItem _droppedFileStorageItem;
    private Point? _droppedLocation;
    private IDesignerElement _droppedParentElement;

    /// <summary>
    /// Set false in the constructor and set true again in the finally block of the initialisation
    /// completion handler, even when initialisation failed.
    /// </summary>
    private bool _initialised;

    private bool _isInCleanMode;

    private bool _isInteractionWorkflowAIAllowed;

    private string _defaultPromptText;

    private Interaction _currentInteraction;

    private InteractionDesignerMode _currentMode;

    private bool _isInSandBoxMode;

    private DateTime? _lastRefreshed;
    private List<MetricList> _sortedMetricLists;
    private bool _showGenerateWorkflowPopup;

    private bool _hasWorkflowUsingAIFailed;
    private List<string> _promptErrorMessages;
    private bool _hasFailedToBuildAllWorkflow;
    private string _workflowAIErrorMessage;

    private bool SuppressDiagramUpdateChanges;

    private const double LoneInputSourceLineOffset = 14;
    private const double ConvergingInputSourceLineOffset = 34;
    private const double ConvergingInputSourceApproachOutset = 60;

    private readonly List<DesignerConnection> _inputSourceConnections = new List<DesignerConnection>();

    /// <summary>
    /// Registers the handler once per type for every InteractionActivityPanel, not per page, so the
    /// static OnIsInConfigModeChanged receives the event from panels in any page instance.
    /// </summary>
    static InteractionDesignerPage()
    {
        EventManager.RegisterClassHandler(typeof(InteractionActivityPanel), ResonanceEvents.IsInConfigModeChangedEvent, new RoutedPropertyChangedEventHandler<bool>(OnIsInConfigModeChanged));
    }

    public InteractionDesignerPage()
    {
        // Must run first: the lines below use named controls such as activationModeComboBox, which
        // exist only after the XAML is loaded.
        InitializeComponent();
        _createFromTemplateAfterLoad = false;

        _elementsToLink = new Dictionary<IDesignerElement, IDesignerElement>();

        // Clearing first leaves exactly two entries, Test at index 0 and Production at index 1,
        // whatever the XAML declared.
        activationModeComboBox.Items.Clear();
        activationModeComboBox.Items.Add(global::PelneRex.Client.Globalization.Shared.Test);
        activationModeComboBox.Items.Add(global::PelneRex.Client.Globalization.Shared.Production);

        this._statusUpdateWorker = new BackgroundWorker
        {
            WorkerSupportsCancellation = true
        };
        this._statusUpdateWorker.DoWork += StatusUpdateWorker_DoWork;
        this._statusUpdateWorker.RunWorkerCompleted += StatusUpdateWorker_RunWorkerCompleted;

        // No cancellation support is set here; its DoWork only loads objects and touches no
        // controls.
        this._loadWorker = new BackgroundWorker();
        this._loadWorker.DoWork += LoadWorker_DoWork;
        this._loadWorker.RunWorkerCompleted += LoadWorker_RunWorkerCompleted;

        // -1 stands for no instance; only the workflow-instance viewing path in the initialisation
        // completion handler replaces it with a real ID.
        this.CurrentWorkflowAssociationInstanceID = -1;
        this._lastAppliedStatusUpdates = new Dictionary<Guid, WorkflowInfo>();

        // Sandbox is the default; only the workflow-instance viewing path overrides it, taking the
        // value from the instance info.
        this.IsInSandBoxMode = true;
        this.IsHelperPanelVisible = true;
        // Read from the current session's config through a static helper, because the page's own
        // session handling may not be ready this early.
        this.DefaultPromptText = PelneRex.Resonance.ClientFramework.Helpers.ClientSessionHelper.CurrentSession.GetConfigRawValueOrDefault<string>("InteractionWorkflowDefaultPrompt");
        this.IsInteractionWorkflowAIAllowed = false;
        this.Initialised = false;
    }

    // background process to initialise the toolbox
    private void InitialisationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        try
        {
            // A UserException is rethrown as is, and any other error is wrapped as a
            // failed-initialisation page exception; both fall into the catch below and reach
            // HandleUIException, and the finally block still clears the cursor and sets
            // Initialised.
            if (e.Error != null)
            {
                if (e.Error is UserException)
                {
                    throw e.Error;
                }
                throw global::PelneRex.Client.Exceptions.PageUserException.FailedToInitializeInteractionDesigner(e.Error);
            }

            // General setup
            Mouse.OverrideCursor = Cursors.Wait;
            // Runs only after the background step, because the toolbox and the lines below depend
            // on the folders, channels and settings it loaded.
            this.InitialiseToolbox();
            this.designerHelperPanel.Update();
            this.waitOverlay.IsWaiting = false;
            this.mainToolbar.IsEnabled = true;

            // setup the search area for file nodes
            List<string> profileMemberPropertyNames;

            // Both modes search Audience, Offer, Export Template, Subscription Group and Selection
            // Rule; only the other mode adds Message List, and the order differs between the two
            // lists.
            if (PelneRex.Resonance.ClientFramework.ClientSession.IsInNoSQLDatabaseMode)
            {
                profileMemberPropertyNames = new List<string>
                    {
                        "Audience",
                        "Offer",
                        "Export Template",
                        "Subscription Group",
                        "Selection Rule",
                    };
            }
            else
            {
                profileMemberPropertyNames = new List<string>
                    {
                        "Audience",
                        "Offer",
                        "Selection Rule",
                        "Export Template",
                        "Subscription Group",
                        "Message List",
                    };
            }
            // _rootFolders was filled by the initialisation DoWork handler; the search starts
            // right away once the search area is set up.
            searchToolbox.Initialise(this.CurrentSession, this.XamlFilename, this._rootFolders, profileMemberPropertyNames);
            searchToolbox.StartSearch();

            // This setting was preloaded in the DoWork handler; when the user has never stored it,
            // dynamic validation is on.
            if (CurrentSession.DoesUserSettingHaveValue("InteractionDesignerPage_IsDynamicValidationOn"))
            {
                this.valIssuesButton.IsUpdatedDynamically = CurrentSession.GetUserSettingValue<bool>("InteractionDesignerPage_IsDynamicValidationOn");
            }
            else
            {
                this.valIssuesButton.IsUpdatedDynamically = true; // by default updated dynamically
            }
            // setup the factory
            this._activityFactory = new InteractionActivityFactory(this.CurrentSession, this._channels);
            // dynamic refreshing of file approval
            this.fileApprovalPanel.InitialiseAutoRefresh(this.CurrentSession);

            // any params?
            if (this.Parameters.ContainsKey("createInteraction"))
            {
                // brand new
                this.Initialised = true;
                // Initialised is set to true before the call, so the create path sees a fully
                // initialised page.
                this.Control_CreateNewInteraction();
            }
            else if (this.Parameters.ContainsKey("loadInteraction"))
            {
                // The wait cursor is cleared before the load so it doesn't stay over whatever that
                // load shows.
                IsHelperPanelVisible = true;
                // force load
                Mouse.OverrideCursor = null;
                this.Initialised = true;
                this.Control_LoadInteraction();
            }
            else if (this.Parameters.ContainsKey("openStorageItem") && this.Parameters["openStorageItem"] is FileStorageItem)
            {
                var fileStorageItem = this.Parameters["openStorageItem"] as FileStorageItem;
                if (this.Parameters.ContainsKey("activateAllOnLoad"))
                {
                    // Recorded now and used after the background load completes, since the
                    // interaction isn't available yet.
                    this._activateAllPostLoad = true;
                }
                // The presence of the createFromTemplate key alone, whatever its value, decides
                // whether a template is used.
                this.Control_StartBackgroundLoad(fileStorageItem, this.Parameters.ContainsKey("createFromTemplate"));
            }
            else if ((this.Parameters.ContainsKey("viewWorkflowInstance")
                    && this.Parameters["viewWorkflowInstance"] is WorkflowInstanceViewerParams)
                    || (this.Parameters.ContainsKey("viewItem")
                        && this.Parameters["viewItem"] is WorkflowInstanceViewerParams))
            {
                // When both keys hold viewer params, viewWorkflowInstance wins over viewItem.
                var viewerParams = this.Parameters.ContainsKey("viewWorkflowInstance") && this.Parameters["viewWorkflowInstance"] is WorkflowInstanceViewerParams
                        ? this.Parameters["viewWorkflowInstance"] as WorkflowInstanceViewerParams
                        : this.Parameters["viewItem"] as WorkflowInstanceViewerParams;

                // The container's interaction is cast back and brought up to date with the
                // session's current objects before it is trimmed.
                var interaction = (Interaction)viewerParams.ParentWorkflowContainer.CopySerializorObject(false, true, false);
                interaction.UpdateFromSessionObjects(this.CurrentSession.SessionObjects);

                // remove all the irrelevant workflow associations from the interaction
                var otherWorkflowAssociations = interaction.WorkflowAssociations.Where(association => association.ID != viewerParams.WorkflowAssociationID).ToList();
                foreach (var removedAssociation in otherWorkflowAssociations)
                {
                    interaction.WorkflowAssociations.Remove(removedAssociation);
                }

                // Keeps the page only when the requested association ID was found; if none is
                // left, the user sees a failed-to-load error.
                if (interaction.WorkflowAssociations.Any())
                {
                    this.CurrentMode = InteractionDesignerMode.WorkflowInstance;
                    this.CurrentWorkflowAssociationInstanceID = viewerParams.WorkflowInstanceInfo.workflowAssociationInstanceID;
                    this.IsInSandBoxMode = viewerParams.WorkflowInstanceInfo.IsSandBox;
                    // The name gets a suffix with the localized instance label and the ID; for
                    // example, with instance 42 the name becomes "Name (" + label + " 42)".
                    interaction.Name += $" ({(global::PelneRex.Client.Globalization.Shared.InstanceId)} {this.CurrentWorkflowAssociationInstanceID})";
                    // Save status is propagated so the renamed, trimmed view is treated as saved
                    // rather than as an edit.
                    interaction.PropogateSaveStatus();
                    this.CurrentInteraction = interaction;

                    // layout the diagram
                    InteractionDesignerHelper.RepositionDesignerElements(this.designerCanvas, 100, 75);

                    // A status refresh is forced at once so the instance view shows its state
                    // without waiting for a change.
                    this.Control_ForceBackgroundStatusUpdate(true);
                }
                else
                {
                    throw global::PelneRex.Client.Exceptions.PageUserException.FailedToLoadWorkflowToViewThisWorkflowInstance();
                }
            }
            else if (this.Parameters.ContainsKey("viewItem")
                && this.Parameters["viewItem"] is Interaction)
            {
                // loading a particular Interaction
                var loadInteraction = (Interaction)this.Parameters["viewItem"];
                if (null != loadInteraction)
                {
                    // An interaction with unsaved changes is opened as a copy with a localized
                    // "copy" suffix and marked Unchanged; one that is already Unchanged is edited
                    // in place, with the name box focused and selected for renaming.
                    if (loadInteraction.PersistanceState != ePersistanceState.Unchanged)
                    {
                        // copy
                        loadInteraction = (Interaction)loadInteraction.CopySerializorObject();
                        loadInteraction.Name = loadInteraction.Name + @" (" + global::PelneRex.Client.Globalization.Shared.CopyLowerCase + ")";
                        loadInteraction.PersistanceState = ePersistanceState.Unchanged;
                        this.CurrentInteraction = loadInteraction;
                    }
                    else
                    {
                        // modify existing
                        this.CurrentInteraction = loadInteraction;
                        this.CurrentInteraction.PersistanceState = ePersistanceState.Unchanged;
                        FocusManager.SetFocusedElement(this, this.nameTextBox);
                        this.nameTextBox.SelectAll();
                    }
                }
                else
                {
                    throw global::PelneRex.Client.Exceptions.PageUserException.AudienceCouldntBeOpenedInDesigner();
                }
            }
            else
            {
                // No recognised parameter: an empty designer with the helper panel showing.
                IsHelperPanelVisible = true;
            }
        }
        catch (Exception ex)
        {
            // Every failure in this handler, including the rethrown background errors above, is
            // reported through the "UI Policy" handler instead of propagating.
            AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
        }
        finally
        {
            // Runs on success and failure alike, so the cursor is never left as a wait cursor and
            // Initialised ends up true.
            Mouse.OverrideCursor = null;
            this.Initialised = true;
        }
    }

    // background process to initialise the toolbox
    private void InitialisationWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // This handler runs on a worker thread, so each overlay label is set through the overlay's
        // dispatcher with Invoke at Send priority; the worker waits until the text is set before
        // it starts the fetch that follows.
        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingDatabaseTablescolumns;
        }));
        // For the collections whose return value isn't stored, only the effect of the fetch on the
        // session is used here.
        this.CurrentSession.GetObjectCollection(typeof(DatabaseTableCollection), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingDatabaseKeys;
        }));
        this.CurrentSession.GetObjectCollection(typeof(DatabaseKeys), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingResolutionLevels;
        }));
        this.CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingTableJoins;
        }));
        this.CurrentSession.GetObjectCollection(typeof(TableJoinList), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingFolders;
        }));
        // Read later by the completion handler when it sets up the search area.
        this._rootFolders = StorageItemHelper.GetRootFolders(this.CurrentSession);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingChannels;
        }));
        this._channels = (global::PelneRex.Resonance.Process.Interactions.Channels.Channels)this.CurrentSession.GetObjectCollection(typeof(global::PelneRex.Resonance.Process.Interactions.Channels.Channels), false);
        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingFtpLocations;
        }));
        this.CurrentSession.GetObjectCollection(typeof(PelneRex.Resonance.Shared.FTPLocations), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingSeedGroups;
        }));
        this._seedGroups = (global::PelneRex.Resonance.Shared.Seeds.SeedGroups)this.CurrentSession.GetObjectCollection(typeof(global::PelneRex.Resonance.Shared.Seeds.SeedGroups), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingAudienceDefinitions;
        }));
        // These three fetches share the same overlay label, so the user sees no change across
        // them.
        this.CurrentSession.GetObjectCollection(typeof(DataflowTemplateDefinitions), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingAudienceDefinitions;
        }));
        this.CurrentSession.GetObjectCollection(typeof(DocumentDatabaseDefinitions), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingAudienceDefinitions;
        }));
        this.CurrentSession.GetObjectCollection(typeof(DocumentOfferHistoryDefinitions), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingDataProcessProjects;
        }));
        this._dataManagementProjects = (global::PelneRex.Resonance.Shared.DataManagement.DataManagementProjects)this.CurrentSession.GetObjectCollection(typeof(global::PelneRex.Resonance.Shared.DataManagement.DataManagementProjects), false);

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingConfigurationValues;
        }));
        // Both limits go into fields for later use; the image-size value below is fetched but not
        // stored.
        this._maxTriggersPerInteraction = CurrentSession.GetConfigValueOrDefault<int>("MaxTriggersPerInteraction");
        this._maxActivitiesPerInteraction = CurrentSession.GetConfigValueOrDefault<int>("MaxActivitiesPerInteraction");
        CurrentSession.GetConfigValue("MaxEmailImageSize");

        // Preloads the one user setting the completion handler reads to choose the validation
        // mode.
        CurrentSession.PreloadUserSettings(new string[]
                {
                "InteractionDesignerPage_IsDynamicValidationOn"
                });

        this.waitOverlay.Dispatcher.Invoke(DispatcherPriority.Send, new Action(delegate
        {
            this.waitOverlay.Text = global::PelneRex.Client.Globalization.Shared.InitializingOrganizationDefinition;
        }));
        var organizationDefinitions = (OrganisationDefinitions)this.CurrentSession.GetObjectCollection(typeof(OrganisationDefinitions), false);
        // Only the first definition is kept; a null or empty collection throws, which ends the
        // background work and reaches the completion handler as e.Error.
        if (organizationDefinitions != null && organizationDefinitions.Any())
        {
            this._organisationDefinition = organizationDefinitions.FirstOrDefault();
        }
        else
        {
            throw global::PelneRex.Client.Exceptions.PageUserException.NoOrganizationDefinitionHasBeenCreated();
        }
    }

    // background load a specific interaction
    private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Any argument that isn't a FileStorageItem leaves e.Result null.
        if (e.Argument is FileStorageItem)
        {
            // get the interaction to open
            var loadedObject = this.CurrentSession.LoadObject((e.Argument as FileStorageItem).ID);
            // If the stored object is not an Interaction, the result also stays null, so whatever
            // handles completion must allow for a null result.
            var interaction = loadedObject as Interaction;
            if (interaction != null)
            {
                // mark all as having been saved
                interaction.PropogateSaveStatus();
                e.Result = interaction;
            }
        }
    }
}
