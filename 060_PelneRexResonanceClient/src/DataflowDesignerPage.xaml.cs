/*
 * Drives a WPF page that either edits an audience dataflow or shows a read-only view of a running
 * audience instance, depending on CurrentMode. The instance constructor wires three
 * BackgroundWorker objects and the wait overlay's Cancel event to handlers. The static constructor
 * registers the page's dependency properties and a class-wide handler for instance log requests
 * raised on LogViewerWindow. Changing CurrentMode toggles editability, visibility, tooltips and
 * metadata editor settings across many named XAML controls. The instance status summary, activity
 * and mode each raise a change for CurrentInstanceViewerParams, which builds a new params object
 * from them, but only in AudienceInstance mode. Helper windows (log viewer, metadata editor, block
 * builder) are created lazily and replaced once the previous instance is found closed.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Client.DataflowDesigner;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.DocumentAudiences;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Shared.DataManagement;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Common;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using Client = PelneRex.Client;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Shared;
using ProcessInstance = PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.Client
{
    /// <summary>
    /// Interaction logic for DataflowDesignerPage.xaml
    /// </summary>
    [PelneRex.Shared.Plugins.ResonancePlugin("3fcdbb34-d4b6-4e9f-ad6d-0c7ee323263f", IsAdministrationRequired = false, Type = "ClientPage", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/Pages/DataflowDesignerPage.xaml")]
    public partial class DataflowDesignerPage : ClientPage
    {
        private bool _pageInitialised = false;
        private bool _forceStatusUpdate = false;
        private readonly BackgroundWorker _statusUpdateWorker;
        private readonly BackgroundWorker _initialiseWorker;
        private bool _cancelBackgroundWorker = false;
        private readonly AnimationHelper _animHelper;
        private List<InstanceSummary> _lastInstanceSummaries;
        private List<ProcessInstance.BlockInstanceResults> _lastBlockInstanceResults;
        private readonly BackgroundWorker _testLoaderWorker;
        private bool _selectNameOnStartup;
        private DataflowTemplateDefinitions _outputDefinitions;
        private DatabaseKeys _databaseKeys;
        private DataManagementProjects _dataManagementProjects;
        private DocumentOfferHistoryDefinitions _documentOfferHistoryDefinitions;
        private ObservableCollection<FolderStorageItem> _rootFolders;
        /// <summary>
        /// Created once in the constructor and never reassigned, so every entry added lives on this
        /// single dictionary for the page's lifetime; each key element maps to exactly one other
        /// designer element, and adding a key a second time with Add would throw.
        /// </summary>
        private readonly Dictionary<IDesignerElement, IDesignerElement> _autoConnections;
        private DataflowSampleParameters _samplingParameters;
        public DataflowDesignerPage()
        {
            // InitializeComponent must run first because it assigns the named XAML elements;
            // without it, waitOverlay below would be null and subscribing to its Cancel event
            // would throw a NullReferenceException.
            this.InitializeComponent();
            // With KeepAlive off, WPF navigation does not hold this page instance in the journal,
            // so navigating back builds a fresh page and reruns this constructor.
            this.KeepAlive = false;

            // Overrides the registered default of false, so the helper panel starts visible;
            // switching to AudienceInstance mode sets it back to false.
            this.IsHelperPanelVisible = true;
            // Starts as an empty list rather than null, while _lastInstanceSummaries is left null.
            this._lastBlockInstanceResults = new List<ProcessInstance.BlockInstanceResults>();

            _animHelper = new AnimationHelper(this);
            _autoConnections = new Dictionary<IDesignerElement, IDesignerElement>();

            _initialiseWorker = new BackgroundWorker();
            _initialiseWorker.DoWork += InitialiseWorker_DoWork;
            _initialiseWorker.RunWorkerCompleted += InitialiseWorker_RunWorkerCompleted;
            waitOverlay.Cancel += WaitOverlay_Cancel;

            // Only this worker allows cancellation; calling CancelAsync on the initialise or test
            // loader workers would throw InvalidOperationException, because
            // WorkerSupportsCancellation stays false for them.
            _statusUpdateWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };
            _statusUpdateWorker.DoWork += StatusUpdateWorker_DoWork;
            _statusUpdateWorker.RunWorkerCompleted += StatusUpdateWorker_RunWorkerCompleted;

            _testLoaderWorker = new BackgroundWorker();
            _testLoaderWorker.DoWork += TestLoaderWorker_DoWork;
            _testLoaderWorker.RunWorkerCompleted += TestLoaderWorker_RunWorkerCompleted;
        }

        static DataflowDesignerPage()
        {
            // Registered in the static constructor so the properties exist before any instance is
            // built; the name and owner pair must be unique, so registering the same name again
            // for this type would throw.
            ArePropertiesVisibleProperty = DependencyProperty.Register("ArePropertiesVisible", typeof(bool), typeof(DataflowDesignerPage), new PropertyMetadata(false));

            // Defaults: properties hidden, status panel visible, helper panel hidden (the instance
            // constructor then turns it on), fake popup hidden.
            IsStatusPanelVisibleProperty = DependencyProperty.Register("IsStatusPanelVisible", typeof(bool), typeof(DataflowDesignerPage), new PropertyMetadata(true));
            IsHelperPanelVisibleProperty = DependencyProperty.Register("IsHelperPanelVisible", typeof(bool), typeof(DataflowDesignerPage), new PropertyMetadata(false));
            IsFakePopupVisibleProperty = DependencyProperty.Register("IsFakePopupVisible", typeof(bool), typeof(DataflowDesignerPage), new PropertyMetadata(false));

            // A class handler fires for every LogViewerWindow instance that the
            // RequestInstanceLogEvent routes through, not only one opened by this page, and it
            // runs the static OnRequestInstanceLog before instance handlers on that window.
            EventManager.RegisterClassHandler(typeof(LogViewerWindow),
                ResonanceEvents.RequestInstanceLogEvent,
                new ResonanceEvents.InstanceRoutedEventHandler(OnRequestInstanceLog));
        }

        #region Dependency Properties
        /// <summary>
        /// These static readonly fields are assigned only in the static constructor, which is why
        /// they carry no initialisers here.
        /// </summary>
        public static readonly DependencyProperty ArePropertiesVisibleProperty;
        public static readonly DependencyProperty IsStatusPanelVisibleProperty;

        public static readonly DependencyProperty IsHelperPanelVisibleProperty;
        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue, so bindings, styles and the
        /// CurrentMode setter all read and write the same dependency property value.
        /// </summary>
        public bool IsHelperPanelVisible
        {
            get { return (bool)GetValue(IsHelperPanelVisibleProperty); }
            set { SetValue(IsHelperPanelVisibleProperty, value); }
        }
        public static readonly DependencyProperty IsFakePopupVisibleProperty;
        public bool IsFakePopupVisible
        {
            get { return (bool)GetValue(IsFakePopupVisibleProperty); }
            set { SetValue(IsFakePopupVisibleProperty, value); }
        }
        #endregion

        #region Audience Designer

        public bool IsDocumentAudience
        {
            // True only when the current audience is a DocumentAudience or a subtype of it; a null
            // audience gives false.
            get { return this.CurrentAudience is DocumentAudience; }
        }

        private string _processWatermarkTitle;
        public string ProcessWatermarkTitle
        {
            get { return _processWatermarkTitle; }
            set
            {
                // The != check means assigning the value already held raises no PropertyChanged,
                // so bindings are not refreshed needlessly; the two setters below follow the same
                // pattern.
                if (_processWatermarkTitle != value)
                {
                    _processWatermarkTitle = value;
                    RaisePropertyChanged("ProcessWatermarkTitle");
                }
            }
        }

        private ResolutionLevels _availableResolutionLevels;
        public ResolutionLevels AvailableResolutionLevels
        {
            get { return _availableResolutionLevels; }
            set
            {
                if (_availableResolutionLevels != value)
                {
                    _availableResolutionLevels = value;
                    RaisePropertyChanged("AvailableResolutionLevels");
                }
            }
        }

        private DocumentDatabaseDefinitions _availableNoSQLDocDefinitions;
        public DocumentDatabaseDefinitions AvailableNoSQLDocDefinitions
        {
            get { return _availableNoSQLDocDefinitions; }
            set
            {
                if (_availableNoSQLDocDefinitions != value)
                {
                    _availableNoSQLDocDefinitions = value;
                    RaisePropertyChanged("AvailableNoSQLDocDefinitions");
                }
            }
        }

        LogViewerWindow _logViewerWindow;
        private LogViewerWindow LogViewerWindow
        {
            get
            {
                if (_logViewerWindow != null)
                {
                    // If the user closes this window instead of hiding it, we have to abandon it
                    // because we can't reshow it.
                    if (_logViewerWindow.Owner == null)
                    {
                        _logViewerWindow = null;
                    }
                }
                // A window whose Owner was cleared is dropped above, so a new one is built here;
                // CurrentSession is passed only at creation, and a reused window keeps the session
                // it was made with.
                if (_logViewerWindow == null)
                {
                    _logViewerWindow = new LogViewerWindow(CurrentSession) { Owner = Application.Current.MainWindow };
                }
                return _logViewerWindow;
            }
        }

        MetaDataEditorWindow _metaDataEditorWindow;
        private MetaDataEditorWindow MetaDataEditorWindow
        {
            get
            {
                if (_metaDataEditorWindow != null)
                {
                    // HasClosed marks a window that can no longer be used; Close is still called
                    // on it before the reference is dropped and a new editor is built.
                    if (_metaDataEditorWindow.HasClosed)
                    {
                        _metaDataEditorWindow.Close();
                        _metaDataEditorWindow = null;
                    }
                }
                if (_metaDataEditorWindow == null)
                {
                    _metaDataEditorWindow = new MetaDataEditorWindow() { Owner = Application.Current.MainWindow };

                    // The title and read-only flag are fixed from the mode when the window is
                    // created; the CurrentMode setter sets them again, so an already existing
                    // window follows later mode changes.
                    if (CurrentMode == DataflowDesignerMode.AudienceInstance)
                    {
                        _metaDataEditorWindow.TitleText = PelneRex.Client.Globalization.Shared.AudienceInstanceMetadata;
                        _metaDataEditorWindow.IsReadOnly = true;
                    }
                    else
                    {
                        _metaDataEditorWindow.TitleText = PelneRex.Client.Globalization.Shared.AudienceMetadata;
                        _metaDataEditorWindow.IsReadOnly = false;
                    }
                }
                return _metaDataEditorWindow;
            }
        }

        ProcessBlockBuilderWindow _processBlockBuilder;
        private ProcessBlockBuilderWindow ProcessBlockBuilder
        {
            get
            {
                if (_processBlockBuilder != null && _processBlockBuilder.HasClosed)
                {
                    _processBlockBuilder.Close();
                    _processBlockBuilder = null;
                }
                if (_processBlockBuilder == null)
                {
                    // The database keys and data management projects are copied into the window
                    // only when it is created, so a builder that is reused keeps whatever values
                    // those fields held at that moment, including null.
                    _processBlockBuilder = new ProcessBlockBuilderWindow()
                    {
                        Owner = Application.Current.MainWindow,
                        DatabaseLevels = _databaseKeys,
                        AvailableDataManagementProjects = _dataManagementProjects,
                    };
                }
                return _processBlockBuilder;
            }
        }


        private DataflowDesignerMode _currentMode;

        private DataflowStatusSummary _currentInstanceStatusSummary;

        private IDataFlowActivity _currentInstanceActivity;

        private int MaxBlocksDisplayed { get; set; }

        private int AudienceTestTimeout { get; set; }

        /// <summary>
        /// Compares the designer's element count with MaxBlocksDisplayed; for example, with a
        /// maximum of 50, a canvas holding 50 elements gives true and one holding 49 gives false.
        /// If the maximum is still its default of 0, even an empty canvas counts as full. With no
        /// canvas the result is false.
        /// </summary>
        private bool HaveHitMaximumBlocks
        {
            get
            {
                if (this.designerCanvas != null)
                {
                    int count = this.designerCanvas.DesignerElements.Count;
                    return count >= this.MaxBlocksDisplayed;
                }
                return false;
            }
        }

        private bool IsProcessDirty
        {
            get
            {
                // Only Audience mode can report unsaved changes, and only when an audience is
                // loaded whose PersistanceState is non-zero; AudienceInstance mode and every other
                // mode always give false.
                switch (this.CurrentMode)
                {
                    case DataflowDesignerMode.Audience:
                        if (this.CurrentAudience != null && this.CurrentAudience.PersistanceState != 0)
                        {
                            return true;
                        }
                        return false;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// The current mode of this page.
        /// </summary>
        public DataflowDesignerMode CurrentMode
        {
            get
            {
                return _currentMode;
            }
            set
            {
                // Assigning the mode already held does nothing, so the control setup below runs
                // only on an actual change of mode.
                if (_currentMode != value)
                {
                    _currentMode = value;

                    Visibility dfdesignerVisible;
                    // The first switch decides editability and computes dfdesignerVisible:
                    // Audience mode makes the canvas editable and collapses the instance controls,
                    // AudienceInstance mode makes it read-only and shows the refresh, log,
                    // template and status controls. Any other mode throws the page exception, and
                    // by then the new value is already stored in _currentMode.
                    switch (_currentMode)
                    {
                        case DataflowDesignerMode.Audience:
                            designerCanvas.IsReadOnly = false;
                            dfdesignerVisible = Visibility.Visible;

                            mainLayoutGrid.IsToolboxHidden = false;
                            refreshInstanceStatusButton.Visibility = Visibility.Collapsed;
                            showInstanceLogButton.Visibility = Visibility.Collapsed;
                            dataflowInstanceControlGrid.Visibility = Visibility.Collapsed;
                            openDataflowTemplateButton.Visibility = Visibility.Collapsed;
                            statusPanelToggleButton.Visibility = Visibility.Collapsed;
                            fileApprovalPanel.Visibility = Visibility.Collapsed;

                            // The insights button receives the audience held at the moment of the
                            // mode switch, in both branches.
                            viewInsightsButton.CommandParameter = this.CurrentAudience;

                            break;

                        case DataflowDesignerMode.AudienceInstance:
                            designerCanvas.IsReadOnly = true;
                            dfdesignerVisible = Visibility.Collapsed;

                            mainLayoutGrid.IsToolboxHidden = true;
                            refreshInstanceStatusButton.Visibility = Visibility.Visible;
                            showInstanceLogButton.Visibility = Visibility.Visible;
                            dataflowInstanceControlGrid.Visibility = Visibility.Visible;
                            openDataflowTemplateButton.Visibility = Visibility.Visible;
                            statusPanelToggleButton.Visibility = Visibility.Visible;

                            IsHelperPanelVisible = false;
                            fileApprovalPanel.Visibility = Visibility.Collapsed;

                            viewInsightsButton.CommandParameter = this.CurrentAudience;

                            break;

                        default:
                            throw PelneRex.Client.Exceptions.PagePelneRexException.ModeIsNotSupportedByAudienceDesignerPage(_currentMode);
                    }

                    // Every property field and combo box is editable only in Audience mode; in
                    // AudienceInstance mode they show the instance's settings without allowing
                    // changes.
                    this.nameTextBox.IsReadOnly = _currentMode != DataflowDesignerMode.Audience;
                    this.dedupeKeyOverrideComboBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.processDedupeRuleComboBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.processOutputConfigComboBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.offerHistoryDefinitionComboBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.dedupePriorityField.IsReadOnly = _currentMode != DataflowDesignerMode.Audience;
                    this.waterfallOverrideCheckBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.waterfallOverrideTestCheckBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.waterfallOverrideProdCheckBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.embeddedAudienceToggleButton.IsEnabled = _currentMode == DataflowDesignerMode.Audience;
                    this.embeddedResolutionLevelComboBox.IsEnabled = _currentMode == DataflowDesignerMode.Audience;

                    // Toolbox, splitters and the create, load, save, remove and test buttons all
                    // share dfdesignerVisible, so they are visible only in Audience mode.
                    this.searchToolbox.Visibility = dfdesignerVisible;
                    this.designerToolboxSplitter.Visibility = dfdesignerVisible;
                    this.designerToolbox.Visibility = dfdesignerVisible;
                    this.mainGridSplitter.Visibility = dfdesignerVisible;
                    this.createNewProcessButton.Visibility = dfdesignerVisible;
                    this.loadProcessButton.Visibility = dfdesignerVisible;
                    this.saveProcessButton.Visibility = dfdesignerVisible;
                    this.saveAsProcessButton.Visibility = dfdesignerVisible;
                    this.saveAsSep.Visibility = dfdesignerVisible;
                    this.removeBlockButton.Visibility = dfdesignerVisible;
                    this.removeBlockSep.Visibility = dfdesignerVisible;
                    this.testProcessButton.Visibility = dfdesignerVisible;


                    UpdatePageTitle();

                    // Reading MetaDataEditorWindow here creates that window if none exists yet, so
                    // every real mode change ensures an editor is built, with its title and
                    // read-only flag matching the new mode.
                    switch (_currentMode)
                    {
                        case DataflowDesignerMode.Audience:
                            this.showMetaDataButton.ToolTip = PelneRex.Client.Globalization.Shared.ShowAudienceLevelMetadata;
                            this.cellSummaryButton.ToolTip = PelneRex.Client.Globalization.Shared.ShowAudienceLevelMetadata;
                            this.propertiesButtonTextBlock.Text = PelneRex.Client.Globalization.Shared.Properties;
                            this.MetaDataEditorWindow.TitleText = PelneRex.Client.Globalization.Shared.AudienceMetadata;
                            this.MetaDataEditorWindow.IsReadOnly = false;
                            break;
                        case DataflowDesignerMode.AudienceInstance:
                            this.showMetaDataButton.ToolTip = PelneRex.Client.Globalization.Shared.ShowAudienceLevelMetadataForThisInstance;
                            this.cellSummaryButton.ToolTip = PelneRex.Client.Globalization.Shared.ShowSegmentSummaryResultsForThisAudienceInstance;
                            this.propertiesButtonTextBlock.Text = PelneRex.Client.Globalization.Shared.AudienceProperties;
                            this.MetaDataEditorWindow.TitleText = PelneRex.Client.Globalization.Shared.AudienceInstanceMetadata;
                            this.MetaDataEditorWindow.IsReadOnly = true;
                            break;
                    }

                    RaisePropertyChanged("CurrentMode");
                    // CurrentInstanceViewerParams depends on CurrentMode, so it is announced as
                    // changed too; otherwise bindings would keep a params object from the previous
                    // mode.
                    this.RaisePropertyChanged("CurrentInstanceViewerParams");
                }
            }
        }

        /// <summary>
        /// The current status of the instance (if we are in that mode).
        /// </summary>
        public DataflowStatusSummary CurrentInstanceStatusSummary
        {
            get
            {
                return _currentInstanceStatusSummary;
            }
            set
            {
                // Assigning any different summary, null included, re-enables the refresh button
                // before the change notifications are raised.
                if (_currentInstanceStatusSummary != value)
                {
                    _currentInstanceStatusSummary = value;
                    this.refreshInstanceStatusButton.IsEnabled = true;
                    RaisePropertyChanged("CurrentInstanceStatusSummary");
                    this.RaisePropertyChanged("CurrentInstanceViewerParams");
                }
            }
        }

        /// <summary>
        /// The activity retrieved with status.
        /// </summary>
        private IDataFlowActivity CurrentInstanceActivity
        {
            get
            {
                return _currentInstanceActivity;
            }
            set
            {
                // Like the status summary, a changed activity also announces
                // CurrentInstanceViewerParams, because that getter reads both.
                if (_currentInstanceActivity != value)
                {
                    _currentInstanceActivity = value;
                    RaisePropertyChanged("CurrentInstanceActivity");
                    this.RaisePropertyChanged("CurrentInstanceViewerParams");
                }
            }
        }

        /// <summary>
        /// The params for the current instance viewer.
        /// </summary>
        public ClientFramework.ViewModels.DataflowInstanceViewerParams CurrentInstanceViewerParams
        {
            get
            {
                // A new params object is built on every read from the current status and activity;
                // outside AudienceInstance mode the getter gives null, so an instance viewer bound
                // to it has nothing to show while editing.
                if (this.CurrentMode == DataflowDesignerMode.AudienceInstance)
                {
                    return new ClientFramework.ViewModels.DataflowInstanceViewerParams
                    {
                        Status = this.CurrentInstanceStatusSummary,
                        Activity = this.CurrentInstanceActivity,
                    };
                }
                return null;
            }
        }

        /// <summary>
        /// Holds the current process that we are using for the test.
        /// </summary>
        private PelneRex.Resonance.Process.Dataflow.IAudience TestAudience { get; set; }

        /// <summary>
        /// Holds the current workflow information that we are using for the test.
        /// </summary>
        private WorkflowInfo TestWorkflowInfo { get; set; }

        /// <summary>
        /// Marked volatile so that a flag written on one thread, such as the UI thread, is read
        /// fresh on another, such as a BackgroundWorker thread, rather than from a cached value.
        /// </summary>
        private volatile bool _isTestActivating;
        private volatile bool _cancelTestRequested;
        private int _abandonedTestStopRequested; // non-zero when an abandoned test's stop request has been dispatched.
        /// <summary>
        /// Backing field for CurrentAudience, which IsDocumentAudience, IsProcessDirty and the
        /// CurrentMode setter all read.
        /// </summary>
        private PelneRex.Resonance.Process.Dataflow.IAudience _currentAudience;
        private DateTime? _lastRefreshed;

        private DataflowSnapshot _currentSnapshot;
        private string _snapshotValidationIssues;

        #endregion

    }
}
