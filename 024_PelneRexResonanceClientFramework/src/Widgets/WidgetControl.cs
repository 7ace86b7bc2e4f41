using System.ComponentModel;
using System.Windows;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System.Windows.Input;
using System.Diagnostics;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using PelneRex.Shared.Storage;
using System.Collections.Generic;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Diagram;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.PageParts;
using System.Windows.Controls;
using PelneRex.Resonance.ClientJobs;
using System;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Widget control base class
    /// </summary>
    public class WidgetControl : ContentControl, IWidgetControl, IUserInterfacePlugin, INotifyPropertyChanged
    {
        #region Instance Variables

        /// <summary>
        /// Flag to indicate whether the property change events were registered
        /// </summary>
        private bool _eventsRegistered;

        /// <summary>
        /// Indicates whether the previous Widget.PropertyChanged was IsInEditMode
        /// </summary>
        private bool previousPropertyChangeIsInEditMode;

        /// <summary>
        /// This is set in the Loaded handler from the parent page. When true, width-based toggling
        /// of the configuration panel is off.
        /// </summary>
        private bool _isInCompactMode;

        /// <summary>
        /// This is the cached session backing CurrentSession.
        /// </summary>
        private ClientSession _currentSession;

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty WidgetProperty = DependencyProperty.Register (
            "Widget", typeof ( IWidget ), typeof ( WidgetControl ),
            new PropertyMetadata ( null, new PropertyChangedCallback ( OnWidgetChanged ) ) );

        public static readonly DependencyProperty AttachedObjectProperty = DependencyProperty.Register (
            "AttachedObject", typeof ( ISerializor ), typeof ( WidgetControl ),
            new PropertyMetadata ( null, new PropertyChangedCallback ( OnAttachedObjectChanged ) ) );

        public static readonly DependencyProperty EditModeNameSubTitleTextProperty = DependencyProperty.Register (
            "EditModeNameSubTitleText", typeof ( string ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        /// <summary>
        /// 800 is the edit-mode height used when the widget stores no designer panel height.
        /// </summary>
        public static readonly DependencyProperty DefaultEditModeHeightProperty = DependencyProperty.Register (
            "DefaultEditModeHeight", typeof ( double ), typeof ( WidgetControl ),
            new PropertyMetadata ( 800d ) );

        public static readonly DependencyProperty IsEditModeHeightResizableProperty = DependencyProperty.Register (
            "IsEditModeHeightResizable", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( true ) );

        public static readonly DependencyProperty IsConfigurationSupportedProperty = DependencyProperty.Register (
            "IsConfigurationSupported", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( true ) );

        public static readonly DependencyProperty HasConfigControlProperty = DependencyProperty.Register (
            "HasConfigControl", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( true ) );

        public static readonly DependencyProperty HasConfigurationPanelProperty = DependencyProperty.Register (
            "HasConfigurationPanel", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty HasConfigurationFooterPanelProperty = DependencyProperty.Register (
            "HasConfigurationFooterPanel", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsConfigurationPanelFixedProperty = DependencyProperty.Register (
            "IsConfigurationPanelFixed", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsConfigurationPanelVisibleProperty = DependencyProperty.Register (
            "IsConfigurationPanelVisible", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsConfigurationPanelScrollViewerVisibleProperty = DependencyProperty.Register (
            "IsConfigurationPanelScrollViewerVisible", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsRemovalButtonVisibleProperty = DependencyProperty.Register (
            "IsRemovalButtonVisible", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( true ) );

        public static readonly DependencyProperty IsEnterEditModeButtonVisibleProperty = DependencyProperty.Register (
            "IsEnterEditModeButtonVisible", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( true ) );

        public static readonly DependencyProperty IsPopoutAllowedProperty = DependencyProperty.Register (
            "IsPopoutAllowed", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register (
            "Icon", typeof ( string ), typeof ( WidgetControl ),
            new PropertyMetadata ( "pack://application:,,,/PelneRex.Client;component/images/info_64.png" ) );

        public static readonly DependencyProperty IsRefreshSupportedProperty = DependencyProperty.Register (
            "IsRefreshSupported", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsRefreshAsyncProperty = DependencyProperty.Register (
            "IsRefreshAsync", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsRefreshButtonVisibleProperty = DependencyProperty.Register (
            "IsRefreshButtonVisible", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsRefreshingProperty = DependencyProperty.Register (
            "IsRefreshing", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsUsingStandardRefreshIndicatorProperty = DependencyProperty.Register (
            "IsUsingStandardRefreshIndicator", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty IsAutoRefreshEnabledProperty = DependencyProperty.Register (
            "IsAutoRefreshEnabled", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty AutoRefreshIntervalProperty = DependencyProperty.Register (
            "AutoRefreshInterval", typeof ( TimeSpan ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        /// <summary>
        /// DateTime.MinValue means no auto refresh has happened yet.
        /// </summary>
        public static readonly DependencyProperty LastAutoRefreshTimeProperty = DependencyProperty.Register (
            "LastAutoRefreshTime", typeof ( DateTime ), typeof ( WidgetControl ),
            new PropertyMetadata ( DateTime.MinValue ) );

        public static readonly DependencyProperty HasLastRefreshFailedProperty = DependencyProperty.Register (
            "HasLastRefreshFailed", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty HasFailedToBuildAllCriteriaProperty = DependencyProperty.Register (
            "HasFailedToBuildAllCriteria", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        /// <summary>
        /// The empty-string default lets bindings show nothing until a failure sets a message.
        /// </summary>
        public static readonly DependencyProperty LastErrorMessageProperty = DependencyProperty.Register (
            "LastErrorMessage", typeof ( string ), typeof ( WidgetControl ),
            new PropertyMetadata ( string.Empty ) );

        public static readonly DependencyProperty LastErrorJobLogProperty = DependencyProperty.Register (
            "LastErrorJobLog", typeof ( string ), typeof ( WidgetControl ),
            new PropertyMetadata ( string.Empty ) );

        public static readonly DependencyProperty LastCompletedRefreshDateProperty = DependencyProperty.Register (
            "LastCompletedRefreshDate", typeof ( DateTime? ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty BuildCriteriaErrorMessageProperty = DependencyProperty.Register (
            "BuildCriteriaErrorMessage", typeof ( string ), typeof ( WidgetControl ),
            new PropertyMetadata ( string.Empty ) );

        public static readonly DependencyProperty IsAddNewWidgetProperty = DependencyProperty.Register (
            "IsAddNewWidget", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty DragOverPositionProperty = DependencyProperty.Register (
            "DragOverPosition", typeof ( ItemDropPosition ), typeof ( WidgetControl ),
            new PropertyMetadata ( default ( ItemDropPosition ) ) );

        public static readonly DependencyProperty IsShareSupportedProperty = DependencyProperty.Register (
            "IsShareSupported", typeof ( bool ), typeof ( WidgetControl ),
            new PropertyMetadata ( false ) );

        public static readonly DependencyProperty ConfigurationPanelProperty = DependencyProperty.Register (
            "ConfigurationPanel", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty ConfigurationPanelTemplateProperty = DependencyProperty.Register (
            "ConfigurationPanelTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty ConfigurationPanelTemplateSelectorProperty = DependencyProperty.Register (
            "ConfigurationPanelTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty ConfigurationFooterPanelProperty = DependencyProperty.Register (
            "ConfigurationFooterPanel", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty ConfigurationFooterPanelTemplateProperty = DependencyProperty.Register (
            "ConfigurationFooterPanelTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty ConfigurationFooterPanelTemplateSelectorProperty = DependencyProperty.Register (
            "ConfigurationFooterPanelTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty EditModeToolbarProperty = DependencyProperty.Register (
            "EditModeToolbar", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty EditModeToolbarTemplateProperty = DependencyProperty.Register (
            "EditModeToolbarTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty EditModeToolbarTemplateSelectorProperty = DependencyProperty.Register (
            "EditModeToolbarTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register (
            "Header", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register (
            "HeaderTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty HeaderTemplateSelectorProperty = DependencyProperty.Register (
            "HeaderTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FooterProperty = DependencyProperty.Register (
            "Footer", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FooterTemplateProperty = DependencyProperty.Register (
            "FooterTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FooterTemplateSelectorProperty = DependencyProperty.Register (
            "FooterTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FileOptionsContentProperty = DependencyProperty.Register (
            "FileOptionsContent", typeof ( object ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FileOptionsContentTemplateProperty = DependencyProperty.Register (
            "FileOptionsContentTemplate", typeof ( DataTemplate ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        public static readonly DependencyProperty FileOptionsContentTemplateSelectorProperty = DependencyProperty.Register (
            "FileOptionsContentTemplateSelector", typeof ( DataTemplateSelector ), typeof ( WidgetControl ),
            new PropertyMetadata () );

        #endregion

        #region Constructors

        /// <summary>
        /// Static constructor
        /// </summary>
        static WidgetControl()
        {
            // This points the default style key at this type, so the theme style for WidgetControl
            // supplies the template, including PART_EditModeResizeThumb.
            DefaultStyleKeyProperty.OverrideMetadata ( 
                typeof ( WidgetControl ), 
                new FrameworkPropertyMetadata ( typeof ( WidgetControl ) ) );

            // Class-level bindings make enter and accept edit mode work for every instance, with
            // no per-instance command bindings.
            CommandManager.RegisterClassCommandBinding ( 
                typeof ( WidgetControl ), 
                new CommandBinding ( 
                    ResonanceCommands.EnterEditMode, 
                    OnExecute, 
                    OnCanExecute ) );

            CommandManager.RegisterClassCommandBinding ( 
                typeof ( WidgetControl ), 
                new CommandBinding ( 
                    ResonanceCommands.AcceptEditMode, 
                    OnExecute, 
                    OnCanExecute ) );
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public WidgetControl ()
        {
            // In the designer, no Loaded or Unloaded handlers are attached, so no session, page or
            // event wiring happens at design time.
            if ( System.ComponentModel.DesignerProperties.GetIsInDesignMode ( this ) == false )
            {
                this.Loaded += this.WidgetControl_Loaded;
                this.Unloaded += this.WidgetControl_Unloaded;
            }

            // SetCurrentValue gives a one-minute interval without overriding a value set by style
            // or binding.
            this.SetCurrentValue ( AutoRefreshIntervalProperty, TimeSpan.FromMinutes ( 1 ) );
        }

        protected ClientSession CurrentSession
        {
            get
            {
                // The getter caches the first non-null session from ClientSessionHelper. While it
                // is null, every read asks the helper again.
                return _currentSession ??= ClientSessionHelper.CurrentSession;
            }
            set
            {
                // Assigning any value stores the helper's current session; the assigned value
                // itself is not used.
                _currentSession = ClientSessionHelper.CurrentSession;
            }
        }

        #endregion

        #region Properties

        public virtual bool CanCopyDataToClipboard
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This field stores the current location of an item that is being dragged
        /// when an item is dragged over this control.
        /// </summary>
        public ItemDropPosition DragOverPosition
        {
            get { return ( ItemDropPosition ) this.GetValue ( DragOverPositionProperty ); }
            set { this.SetValue ( DragOverPositionProperty, value ); }
        }

        /// <summary>
        /// This field stores whether auto-refresh is enabled.
        /// </summary>
        public bool IsAutoRefreshEnabled
        {
            get { return ( bool ) this.GetValue ( IsAutoRefreshEnabledProperty ); }
            set { this.SetValue ( IsAutoRefreshEnabledProperty, value ); }
        }

        public TimeSpan AutoRefreshInterval
        {
            get { return ( TimeSpan ) this.GetValue ( AutoRefreshIntervalProperty ); }
            set { this.SetValue ( AutoRefreshIntervalProperty, value ); }
        }

        /// <summary>
        /// This field stores the time the last auto-refresh was.
        /// </summary>
        public DateTime LastAutoRefreshTime
        {
            get { return ( DateTime ) this.GetValue ( LastAutoRefreshTimeProperty ); }
            set { this.SetValue ( LastAutoRefreshTimeProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the last refresh failed. This is automatically
        /// calculated by the framework.
        /// </summary>
        public bool HasLastRefreshFailed
        {
            get { return ( bool ) this.GetValue ( HasLastRefreshFailedProperty ); }
            set { this.SetValue ( HasLastRefreshFailedProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the framework was unable to build any of the criteria.
        /// </summary>
        public bool HasFailedToBuildAllCriteria
        {
            get { return ( bool ) this.GetValue ( HasFailedToBuildAllCriteriaProperty ); }
            set { this.SetValue ( HasFailedToBuildAllCriteriaProperty, value ); }
        }

        /// <summary>
        /// This field stores the last error message. This is automatically
        /// calculated by the framework.
        /// </summary>
        public string LastErrorMessage
        {
            get { return ( string ) this.GetValue ( LastErrorMessageProperty ); }
            set { this.SetValue ( LastErrorMessageProperty, value ); }
        }

        /// <summary>
        /// This field stores the last criteria build error message. This is automatically
        /// calculated by the framework.
        /// </summary>
        public string BuildCriteriaErrorMessage
        {
            get { return ( string ) this.GetValue ( BuildCriteriaErrorMessageProperty ); }
            set { this.SetValue ( BuildCriteriaErrorMessageProperty, value ); }
        }

        /// <summary>
        /// This field stores the last job log. This is automatically
        /// calculated by the framework.
        /// </summary>
        public string LastErrorJobLog
        {
            get { return ( string ) this.GetValue ( LastErrorJobLogProperty ); }
            set { this.SetValue ( LastErrorJobLogProperty, value ); }
        }

        /// <summary>
        /// This field stores the date of the last completed refresh.
        /// </summary>
        public DateTime? LastCompletedRefreshDate
        {
            get { return ( DateTime? ) this.GetValue ( LastCompletedRefreshDateProperty ); }
            set { this.SetValue ( LastCompletedRefreshDateProperty, value ); }
        }

        /// <summary>
        /// This field stores whether share is supported.
        /// </summary>
        public bool IsShareSupported
        {
            get { return ( bool ) this.GetValue ( IsShareSupportedProperty ); }
            set { this.SetValue ( IsShareSupportedProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the configuration panel.
        /// </summary>
        public object ConfigurationPanel
        {
            get { return this.GetValue ( ConfigurationPanelProperty ); }
            set { this.SetValue ( ConfigurationPanelProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the configuration panel.
        /// </summary>
        public DataTemplate ConfigurationPanelTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( ConfigurationPanelTemplateProperty ); }
            set { this.SetValue ( ConfigurationPanelTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the configuration panel.
        /// </summary>
        public DataTemplateSelector ConfigurationPanelTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( ConfigurationPanelTemplateSelectorProperty ); }
            set { this.SetValue ( ConfigurationPanelTemplateSelectorProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the configuration footer panel.
        /// </summary>
        public object ConfigurationFooterPanel
        {
            get { return this.GetValue ( ConfigurationFooterPanelProperty ); }
            set { this.SetValue ( ConfigurationFooterPanelProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the footer configuration panel.
        /// </summary>
        public DataTemplate ConfigurationFooterPanelTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( ConfigurationFooterPanelTemplateProperty ); }
            set { this.SetValue ( ConfigurationFooterPanelTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the footer configuration panel.
        /// </summary>
        public DataTemplateSelector ConfigurationFooterPanelTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( ConfigurationFooterPanelTemplateSelectorProperty ); }
            set { this.SetValue ( ConfigurationFooterPanelTemplateSelectorProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the edit mode toolbar panel.
        /// </summary>
        public object EditModeToolbar
        {
            get { return this.GetValue ( EditModeToolbarProperty ); }
            set { this.SetValue ( EditModeToolbarProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the edit mode toolbar panel.
        /// </summary>
        public DataTemplate EditModeToolbarTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( EditModeToolbarTemplateProperty ); }
            set { this.SetValue ( EditModeToolbarTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the edit mode toolbar panel.
        /// </summary>
        public DataTemplateSelector EditModeToolbarTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( EditModeToolbarTemplateSelectorProperty ); }
            set { this.SetValue ( EditModeToolbarTemplateSelectorProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the header panel.
        /// </summary>
        public object Header
        {
            get { return this.GetValue ( HeaderProperty ); }
            set { this.SetValue ( HeaderProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the header panel.
        /// </summary>
        public DataTemplate HeaderTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( HeaderTemplateProperty ); }
            set { this.SetValue ( HeaderTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the header panel.
        /// </summary>
        public DataTemplateSelector HeaderTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( HeaderTemplateSelectorProperty ); }
            set { this.SetValue ( HeaderTemplateSelectorProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the footer panel.
        /// </summary>
        public object Footer
        {
            get { return this.GetValue ( FooterProperty ); }
            set { this.SetValue ( FooterProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the footer panel.
        /// </summary>
        public DataTemplate FooterTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( FooterTemplateProperty ); }
            set { this.SetValue ( FooterTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the footer panel.
        /// </summary>
        public DataTemplateSelector FooterTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( FooterTemplateSelectorProperty ); }
            set { this.SetValue ( FooterTemplateSelectorProperty, value ); }
        }



        /// <summary>
        /// This field stores the contents for the file options panel.
        /// </summary>
        public object FileOptionsContent
        {
            get { return this.GetValue ( FileOptionsContentProperty ); }
            set { this.SetValue ( FileOptionsContentProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template for the file options panel.
        /// </summary>
        public DataTemplate FileOptionsContentTemplate
        {
            get { return ( DataTemplate ) this.GetValue ( FileOptionsContentTemplateProperty ); }
            set { this.SetValue ( FileOptionsContentTemplateProperty, value ); }
        }

        /// <summary>
        /// This field stores the data template selector for the file options panel.
        /// </summary>
        public DataTemplateSelector FileOptionsContentTemplateSelector
        {
            get { return ( DataTemplateSelector ) this.GetValue ( FileOptionsContentTemplateSelectorProperty ); }
            set { this.SetValue ( FileOptionsContentTemplateSelectorProperty, value ); }
        }


        /// <summary>
        /// This field stores the widget that this UI control is presenting.
        /// </summary>
        public IWidget Widget
        {
            get { return ( IWidget ) this.GetValue ( WidgetProperty ); }
            set { this.SetValue ( WidgetProperty, value ); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        protected void RaisePropertyChanged ( string propertyName )
        {
            this.PropertyChanged?.Invoke ( this, new PropertyChangedEventArgs ( propertyName ) );
        }

        /// <summary>
        /// Called when the Widget dependency property is changed.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnWidgetChanged (
            DependencyObject sender,
            DependencyPropertyChangedEventArgs e )
        {
            try
            {
                WidgetControl control = sender as WidgetControl;
                if ( control != null )
                {
                    // Only the concrete Widget type is subscribed and unsubscribed; an IWidget of
                    // another type gets no PropertyChanged handler here. The _eventsRegistered
                    // flag is shared with Loaded and Unloaded, so there is at most one
                    // subscription.
                    if ( e.OldValue is Widget &&
                        control._eventsRegistered )
                    {
                        ( ( Widget ) e.OldValue ).PropertyChanged -= control.OnWidgetPropertyChanged;
                        // The flag is cleared so the new widget below can be subscribed.
                        control._eventsRegistered = false;
                    }

                    if ( e.NewValue is Widget &&
                        control._eventsRegistered == false )
                    {
                        ( ( Widget ) e.NewValue ).PropertyChanged += control.OnWidgetPropertyChanged;
                        control._eventsRegistered = true;
                    }

                    // An async-refresh widget looks for existing jobs as soon as it is assigned.
                    // If the control is not yet under a WidgetsPagePart, the lookup finds no page
                    // and does nothing.
                    if ( e.NewValue is IWidget widget &&
                      control.IsRefreshAsync )
                    {
                        // Check for existing client jobs.
                        control.CheckForRecentClientJobs ();
                    }

                    // The virtual hook runs after event wiring, so overrides see the new widget
                    // already subscribed.
                    control.OnWidgetChanged ();
                }
            }
            catch ( Exception ex )
            {
                // The callback never lets an exception escape the property system; failures go to
                // the UI exception handler.
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }
        
        /// <summary>
        /// This field stores whether configuration is supported for this widget.
        /// </summary>
        public bool IsConfigurationSupported
        {
            get { return ( bool ) this.GetValue ( IsConfigurationSupportedProperty ); }
            set { this.SetValue ( IsConfigurationSupportedProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the config control should be show to edit the widget properties.
        /// </summary>
        public bool HasConfigControl
        {
            get { return ( bool ) this.GetValue ( HasConfigControlProperty ); }
            set { this.SetValue ( HasConfigControlProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the configuration panel is present.
        /// </summary>
        public bool HasConfigurationPanel
        {
            get { return ( bool ) this.GetValue ( HasConfigurationPanelProperty ); }
            set { this.SetValue ( HasConfigurationPanelProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the configuration footer panel is present.
        /// </summary>
        public bool HasConfigurationFooterPanel
        {
            get { return ( bool ) this.GetValue ( HasConfigurationFooterPanelProperty ); }
            set { this.SetValue ( HasConfigurationFooterPanelProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the configuration panel is fixed to a pane or floating in the
        /// widget.
        /// </summary>
        public bool IsConfigurationPanelFixed
        {
            get { return ( bool ) this.GetValue ( IsConfigurationPanelFixedProperty ); }
            set { this.SetValue ( IsConfigurationPanelFixedProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the configuration panel is currently visible.
        /// </summary>
        public bool IsConfigurationPanelVisible
        {
            get { return ( bool ) this.GetValue ( IsConfigurationPanelVisibleProperty ); }
            set { this.SetValue ( IsConfigurationPanelVisibleProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the configuration panel is contained inside a scroll viewer
        /// automatically by the system.
        /// </summary>
        public bool IsConfigurationPanelScrollViewerVisible
        {
            get { return ( bool ) this.GetValue ( IsConfigurationPanelScrollViewerVisibleProperty ); }
            set { this.SetValue ( IsConfigurationPanelScrollViewerVisibleProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the removal button should be visible.
        /// </summary>
        public bool IsRemovalButtonVisible
        {
            get { return ( bool ) this.GetValue ( IsRemovalButtonVisibleProperty ); }
            set { this.SetValue ( IsRemovalButtonVisibleProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the enter edit mode button should be visible.
        /// </summary>
        public bool IsEnterEditModeButtonVisible
        {
            get { return ( bool ) this.GetValue ( IsEnterEditModeButtonVisibleProperty ); }
            set { this.SetValue ( IsEnterEditModeButtonVisibleProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the popout button is allowed for this
        /// widget.
        /// </summary>
        public bool IsPopoutAllowed
        {
            get { return ( bool ) this.GetValue ( IsPopoutAllowedProperty ); }
            set { this.SetValue ( IsPopoutAllowedProperty, value ); }
        }

        /// <summary>
        /// Object instance to store values in based on what is stored on the owner.
        /// </summary>
        public ISerializor AttachedObject
        {
            get
            {
                return ( ISerializor ) this.GetValue ( AttachedObjectProperty );
            }

            set
            {
                this.SetValue ( AttachedObjectProperty, value );
            }
        }
        
        /// <summary>
        /// Called when the AttachedObject dependency property is changed.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnAttachedObjectChanged (
            DependencyObject sender, 
            DependencyPropertyChangedEventArgs e )
        {
            try
            {
                WidgetControl control = sender as WidgetControl;
                if ( control != null )
                {
                    control.OnAttachedObjectChanged ();
                }
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        /// <summary>
        /// This field stores the sub-title text to show under the display name
        /// for the record. This appears when <see cref="WidgetControl.DisplayName"/> is set.
        /// </summary>
        public string EditModeNameSubTitleText
        {
            get { return ( string ) this.GetValue ( EditModeNameSubTitleTextProperty ); }
            set { this.SetValue ( EditModeNameSubTitleTextProperty, value ); }
        }

        /// <summary>
        /// This field stores the default height in edit mode to use if the
        /// control type does not have one set.
        /// </summary>
        public double DefaultEditModeHeight
        {
            get { return ( double ) this.GetValue ( DefaultEditModeHeightProperty ); }
            set { this.SetValue ( DefaultEditModeHeightProperty, value ); }
        }

        /// <summary>
        /// This field stores whether this control supports being resized while
        /// set in edit mode. By default this is TRUE.
        /// </summary>
        public bool IsEditModeHeightResizable
        {
            get { return ( bool ) this.GetValue ( IsEditModeHeightResizableProperty ); }
            set { this.SetValue ( IsEditModeHeightResizableProperty, value ); }
        }

        /// <summary>
        /// This field stores the icon to use when showing this widget in the header for widgets
        /// that support using the header (via <see cref="IsPopoutAllowed"/>).
        /// </summary>
        public string Icon
        {
            get { return ( string ) this.GetValue ( IconProperty ); }
            set { this.SetValue ( IconProperty, value ); }
        }

        /// <summary>
        /// This field stores whether refresh is supported.
        /// </summary>
        public bool IsRefreshSupported
        {
            get { return ( bool ) this.GetValue ( IsRefreshSupportedProperty ); }
            set { this.SetValue ( IsRefreshSupportedProperty, value ); }
        }

        /// <summary>
        /// This field stores whether refresh is visible.
        /// </summary>
        public bool IsRefreshButtonVisible
        {
            get { return ( bool ) this.GetValue ( IsRefreshButtonVisibleProperty ); }
            set { this.SetValue ( IsRefreshButtonVisibleProperty, value ); }
        }

        /// <summary>
        /// This field stores whether refresh is in progress.
        /// </summary>
        public bool IsRefreshing
        {
            get { return ( bool ) this.GetValue ( IsRefreshingProperty ); }
            set { this.SetValue ( IsRefreshingProperty, value ); }
        }

        /// <summary>
        /// This field stores whether a standard refresh indicator should be used.
        /// </summary>
        public bool IsUsingStandardRefreshIndicator
        {
            get { return ( bool ) this.GetValue ( IsUsingStandardRefreshIndicatorProperty ); }
            set { this.SetValue ( IsUsingStandardRefreshIndicatorProperty, value ); }
        }

        /// <summary>
        /// This field stores whether refresh is asynchronous.
        /// </summary>
        public bool IsRefreshAsync
        {
            get { return ( bool ) this.GetValue ( IsRefreshAsyncProperty ); }
            set { this.SetValue ( IsRefreshAsyncProperty, value ); }
        }

        /// <summary>
        /// This field stores whether the widget is for the "Add New" button instead of a normal widget. 
        /// The value is set to TRUE by the framework when this widget is for "Add New".
        /// </summary>
        public bool IsAddNewWidget
        {
            get { return ( bool ) this.GetValue ( IsAddNewWidgetProperty ); }
            set { this.SetValue ( IsAddNewWidgetProperty, value ); }
        }

        /// <summary>
        /// This field returns the display name for the widget control type.
        /// </summary>
        public virtual string DisplayName
        {
            get
            {
                return Client.Globalization.Shared.WidgetControl;
            }
        }

        /// <summary>
        /// Called when the control needs a new object to store it's values on.
        /// </summary>
        public virtual ISerializor CreateNewObjectInstance ()
        {
            return null;
        }

        /// <summary>
        /// Returns the type of serialized object that this control uses.
        /// </summary>
        public virtual Type ObjectType
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The callback made to determine whether a particular command
        /// is allowed to execute.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnCanExecute ( 
            object sender, 
            CanExecuteRoutedEventArgs e )
        {
            try
            {
                WidgetControl control = sender as WidgetControl;
                if ( control != null )
                {
                    // CanExecute stays false unless the widget supports edit mode, the control
                    // sits inside a WidgetsPagePart, and that page has no SingleWidget. Enter and
                    // accept use identical rules.
                    if ( e.Command == ResonanceCommands.EnterEditMode &&
                        control.Widget != null )
                    {
                        if ( control.Widget.IsEditModeSupported )
                        {
                            DependencyObject parent = UIHelper.GetParentByType (
                                control,
                                typeof ( WidgetsPagePart ) );
                            var widgetPage = parent as WidgetsPagePart;
                            if ( widgetPage != null )
                            {
                                if ( widgetPage.SingleWidget == null )
                                {
                                    // Every other path leaves CanExecute at its default of false.
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }
                    else if ( e.Command == ResonanceCommands.AcceptEditMode &&
                        control.Widget != null )
                    {
                        if ( control.Widget.IsEditModeSupported )
                        {
                            DependencyObject parent = UIHelper.GetParentByType (
                                control,
                                typeof ( WidgetsPagePart ) );
                            var widgetPage = parent as WidgetsPagePart;
                            if ( widgetPage != null )
                            {
                                if ( widgetPage.SingleWidget == null )
                                {
                                    e.CanExecute = true;
                                }
                            }
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        /// <summary>
        /// The callback made to execute a command.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnExecute ( object sender, ExecutedRoutedEventArgs e )
        {
            try
            {
                WidgetControl control = sender as WidgetControl;
                if ( control != null )
                {
                    if ( e.Command == ResonanceCommands.EnterEditMode )
                    {
                        // An exception thrown by EnterEditMode or ExitEditMode is caught below and
                        // reported, so it never reaches the command source.
                        control.EnterEditMode ();
                    }
                    else if ( e.Command == ResonanceCommands.AcceptEditMode )
                    {
                        control.ExitEditMode ();
                    }
                }
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        /// <summary>
        /// Enters edit mode on the widget.
        /// </summary>
        private void EnterEditMode ()
        {
            try
            {
                if ( this.Widget != null )
                {
                    if ( this.Widget.IsEditModeSupported )
                    {
                        // Setting IsInEditMode raises the widget's PropertyChanged, which drives
                        // UpdateWidgetHeight through OnWidgetPropertyChanged.
                        this.Widget.IsInEditMode = true;
                    }
                }
            }
            catch ( Exception ex )
            {
                // The exception is wrapped with the original as inner exception; the command
                // handler reports it.
                throw new WidgetPelneRexException (
                    "Failed to enter edit mode on the widget",
                    ex );
            }
        }

        /// <summary>
        /// Exits edit mode on the widget.
        /// </summary>
        private void ExitEditMode ()
        {
            try
            {
                if ( this.Widget != null )
                {
                    if ( this.Widget.IsEditModeSupported )
                    {
                        this.Widget.IsInEditMode = false;
                    }
                }
            }
            catch ( Exception ex )
            {
                throw new WidgetPelneRexException (
                    "Failed to exit edit mode on the widget",
                    ex );
            }
        }

        /// <summary>
        /// Returns the resource dictionary for styles to use in the widget designer.
        /// </summary>
        public virtual string? DesignerResourceDictionarySource
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Create a new instance of the corresponding widget, using information provided by this control, which
        /// internally represents a widget (i.e. manages the serialized data for that widget),
        /// so that the Widget can then be saved.
        /// </summary>
        /// <returns>A New Widget created by the control.</returns>
        public virtual IWidget CreateNewWidgetInstance ()
        {
            // Derived controls must override this; the base has no widget type to create.
            throw new NotImplementedException ( "CreateNewWidgetInstance" );
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate ()
        {
            base.OnApplyTemplate ();

            // The resize thumb is optional. A template without PART_EditModeResizeThumb just gives
            // no drag resizing.
            if ( this.GetTemplateChild ( "PART_EditModeResizeThumb" ) is Thumb resizeThumb )
            {
                // The handler is attached each time a template is applied.
                resizeThumb.DragDelta += this.ResizeThumb_DragDelta;
            }
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="E:System.Windows.FrameworkElement.SizeChanged" /> event reaches this class in its route.
        /// </summary>
        protected override void OnRenderSizeChanged ( SizeChangedInfo sizeInfo )
        {
            try
            {
                base.OnRenderSizeChanged ( sizeInfo );

                if ( sizeInfo.WidthChanged )
                {
                    // In compact mode the panel is never toggled by width. The compact flag is
                    // only read when the control loads.
                    if ( this.HasConfigurationPanel &&
                        _isInCompactMode == false )
                    {
                        // Showing and hiding use different thresholds, so the panel does not
                        // flicker near one width. It shows on growth to 1000 or more and hides on
                        // shrinking below 900. Between 900 and 999 it keeps its state: growing
                        // 950→980 changes nothing, and shrinking 1050→950 leaves it visible.
                        if ( sizeInfo.NewSize.Width > sizeInfo.PreviousSize.Width )
                        {
                            // Grew.
                            if ( sizeInfo.NewSize.Width >= 1000 )
                            {
                                // SetCurrentValue changes the value without replacing a binding or
                                // style on IsConfigurationPanelVisible.
                                this.SetCurrentValue ( IsConfigurationPanelVisibleProperty, true );
                            }
                        }
                        else if ( sizeInfo.NewSize.Width < sizeInfo.PreviousSize.Width )
                        {
                            // Shrunk.
                            if ( sizeInfo.NewSize.Width < 900 )
                            {
                                this.SetCurrentValue ( IsConfigurationPanelVisibleProperty, false );
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        protected void FireWidgetUpdatedEvent ()
        {
            this.RaiseEvent ( new RoutedEventArgs ( ResonanceEvents.WidgetUpdatedEvent ) );
        }

        private void ResizeThumb_DragDelta ( object sender, DragDeltaEventArgs e )
        {
            try
            {
                var height = this.ActualHeight + e.VerticalChange;
                // The new height is the current rendered height plus the drag offset, clamped to
                // 300–1400. For example, 500 + (−250) = 250 becomes 300, and 900 + 700 = 1600
                // becomes 1400.
                this.SetCurrentValue ( HeightProperty, Math.Min ( Math.Max ( 300, height ), 1400 ) );

                // ActualHeight is read here, so it holds the height from the last layout pass
                // rather than the value just set above.
                UpdateDesignerPanelHeight ();
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        private void UpdateDesignerPanelHeight ()
        {
            try
            {
                if ( this.Widget != null )
                {
                    // The attached object is checked first when the widget uses one. Otherwise the
                    // widget itself is used if it stores a panel height.
                    if ( this.Widget.IsUsingAttachedObject &&
                        this.Widget.AttachedObject is ISupportsDesignerPanel attachedPanel )
                    {
                        attachedPanel.PanelHeight = this.ActualHeight;
                    }
                    else if ( this.Widget is ISupportsDesignerPanel panel )
                    {
                        panel.PanelHeight = this.ActualHeight;
                    }
                }
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }

        /// <summary>
        /// Called when attempting to share this widget via email/etc, gets attachments to provide.
        /// </summary>
        public virtual List<FileStorageItem> GetDefaultShareAttachments ()
        {
            // The base returns an empty list rather than null, so callers can enumerate it without
            // a check.
            return new List<FileStorageItem> ();
        }

        /// <summary>
        /// Called when the control needs to copy its data to the clipboard.
        /// </summary>
        public virtual bool CopyDataToClipboard ()
        {
            return false;
        }

        /// <summary>
        /// Called when the control needs a new configuration control instance.
        /// </summary>
        public virtual WidgetConfig CreateNewConfigControl ()
        {
            return new WidgetConfig ();
        }

        /// <summary>
        /// Called when property values are changed on the widget object.
        /// </summary>
        /// <param name="sender">The Widget object that changed.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void OnWidgetPropertyChanged ( object sender, PropertyChangedEventArgs e )
        {
            // The height is recalculated on every edit-mode toggle, in both directions.
            if ( e.PropertyName == nameof ( Widget.IsInEditMode ) )
            {
                this.UpdateWidgetHeight ();

                // Only fire the "Update" event if the widget is out of edit mode
                // and we can't see the widget, which means it was just validated.
                if ( this.Widget.IsInEditMode == false &&
                    this.Widget.IsNameHeaderVisible == false)
                {
                    // We exited edit mode, tell the control that it might have
                    // been updated.
                    this.FireWidgetUpdatedEvent ();
                }
            }
        }

        protected void HandleWidgetPropertyChanged ( PropertyChangedEventArgs e )
        {
            // This is a two-step sequence. A DerivedWidgetSize change that comes right after an
            // IsInEditMode change forces a parent panel update. Any other property in between
            // resets the sequence.
            if ( e.PropertyName == nameof ( Widget.DerivedWidgetSize ) &&
                 this.previousPropertyChangeIsInEditMode == true )
            {
                this.previousPropertyChangeIsInEditMode = false;

                this.ForceParentPanelUpdate ();
            }
            else if ( e.PropertyName == nameof ( Widget.IsInEditMode ) )
            {
                // IsInEditMode only arms the flag; the update waits for the size change that
                // follows.
                this.previousPropertyChangeIsInEditMode = true;
            }
            else
            {
                this.previousPropertyChangeIsInEditMode = false;
            }
        }

        private void UpdateWidgetHeight ()
        {
            if ( this.Widget != null )
            {
                if ( this.Widget.IsEditModeSupported )
                {
                    DependencyObject parent = UIHelper.GetParentByType (
                        this,
                        typeof ( WidgetsPagePart ) );
                    var widgetPage = parent as WidgetsPagePart;
                    if ( widgetPage != null )
                    {
                        // Heights are only managed on a dashboard page, where SingleWidget is
                        // null. A single-widget page keeps its own sizing.
                        if ( widgetPage.SingleWidget == null )
                        {
                            // This is a dashboard page.
                            if ( this.Widget.IsInEditMode )
                            {
                                // The height work is queued on the dispatcher, not run inline. The
                                // lambda reads this.Widget when it runs, not when it is queued.
                                this.Dispatcher.BeginInvoke (
                                    System.Windows.Threading.DispatcherPriority.Normal,
                                    new Action ( () =>
                                    {
                                        // The attached object takes precedence over the widget
                                        // itself, matching the lookup order in
                                        // UpdateDesignerPanelHeight.
                                        ISupportsDesignerPanel panel = null;
                                        if ( this.Widget.IsUsingAttachedObject &&
                                            this.Widget.AttachedObject is ISupportsDesignerPanel attachedWidgetPanel )
                                        {
                                            panel = attachedWidgetPanel;
                                        }
                                        else if ( this.Widget is ISupportsDesignerPanel widgetPanel )
                                        {
                                            panel = widgetPanel;
                                        }

                                        if ( panel != null )
                                        {
                                            if ( panel.PanelHeight.HasValue )
                                            {
                                                // A stored panel height goes through the same
                                                // 300–1400 clamp as the resize thumb. A saved 2000
                                                // becomes 1400 and a saved 120 becomes 300.
                                                this.SetCurrentValue ( HeightProperty, Math.Min ( Math.Max ( 300, panel.PanelHeight.Value ), 1400 ) );
                                                // Returning here skips the default-height fallback
                                                // below.
                                                return;
                                            }
                                        }

                                        // Configure a default height instead.
                                        this.SetCurrentValue ( HeightProperty, this.DefaultEditModeHeight );
                                    } ) );
                            }
                            else
                            {
                                // ClearValue removes the local height, so the height falls back to
                                // style or layout once edit mode ends.
                                this.ClearValue ( HeightProperty );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the widget is replaced.
        /// </summary>
        protected virtual void OnWidgetChanged ()
        {
            this.UpdateWidgetHeight ();
        }

        /// <summary>
        /// Called when the widget is saved in the personalization editor.
        /// </summary>
        public virtual void OnWidgetSaved ()
        {
        }

        /// <summary>
        /// Called when the attached object has been changed.
        /// </summary>
        protected virtual void OnAttachedObjectChanged ()
        {
        }

        /// <summary>
        /// Called when the UI wants to know if the widget can be refreshed.
        /// </summary>
        /// <returns>True if refresh is supported.</returns>
        public virtual bool CanRefresh ( string parameter = null )
        {
            // Refresh is refused while one is already running, so refreshes do not overlap. It is
            // also refused when IsRefreshSupported is false.
            if ( this.IsRefreshSupported &&
                this.IsRefreshing == false )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method is called by the framework when a refresh should be performed.
        /// </summary>
        public virtual void Refresh ()
        {
        }

        /// <summary>
        /// This method is called to get whether the widget is refreshing, in the case that this widget has nested widgets
        /// containing their own IsRefreshing flags.
        /// </summary>
        /// <returns>Whether the refresh operation is in progress</returns>
        public virtual bool GetIsRefreshing ( string parameter = null )
        {
            return this.IsRefreshing;
        }

        /// <summary>
        /// This method is called to get whether the widget is complete, in the case that this is a widget container,
        /// and some of the constituent widgets are asynchronous, so may not have completed when the container widget's
        /// refresh process is complete.
        /// </summary>
        /// <param name="value">Whether the refresh operation is in progress</param>
        public virtual void SetIsRefreshing ( bool value, string parameter = null )
        {
            // SetCurrentValue keeps any binding on IsRefreshing in place.
            this.SetCurrentValue ( IsRefreshingProperty, value );
        }

        /// <summary>
        /// Process tasks that need to happen before the job is started.
        /// </summary>
        /// <param name="jobDefinition">The job definition.</param>
        public virtual void OnBeforeAsyncRefreshStarted (
            IClientJobDefinition jobDefinition,
            string parameter = null )
        {
        }

        /// <summary>
        /// Called to get the job definition for the broker operation to run for an asynchronous
        /// refresh.
        /// </summary>
        public virtual IClientJobDefinition GetAysncRefreshJobDefinition (
            string parameter = null )
        {
            // An async widget must override this. Non-async widgets get NotSupportedException, to
            // tell them apart from a missing override.
            if ( this.IsRefreshAsync )
            {
                throw new NotImplementedException ();
            }
            else
            {
                throw new NotSupportedException ();
            }
        }

        /// <summary>
        /// This method is called to get the object to pass to <see cref="GetAysncRefreshJobDefinition"/>
        /// for the data of what to fetch.
        /// </summary>
        public virtual ISerializor GetAsyncRefreshObject ()
        {
            if ( this.IsRefreshAsync )
            {
                // By default the async job fetches based on the attached object, which may be
                // null.
                return this.AttachedObject;
            }
            else
            {
                throw new NotSupportedException ();
            }
        }

        /// <summary>
        /// Called when the asynchronous job has finished and you need to apply the results
        /// that the job returned.
        /// </summary>
        public virtual bool ApplyAsyncResults (
            ClientJobSummary jobSummary,
            IClientJobResults results,
            string parameter = null )
        {
            // Every path here returns true when refresh is async. Only a COMPLETED status clears
            // the failure flag and records the job's last event time as the completion date. Other
            // statuses and a null summary leave the failure state, message and date unchanged.
            if ( this.IsRefreshAsync )
            {
                if ( jobSummary != null )
                {
                    if ( jobSummary.Status == ClientJobStatus.Completed )
                    {
                        this.SetCurrentValue ( HasLastRefreshFailedProperty, false );
                        this.SetCurrentValue ( LastCompletedRefreshDateProperty, jobSummary.LastEvent );
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Calling this on a non-async widget is a usage error.
                throw new NotSupportedException ();
            }
        }

        /// <summary>
        /// Called when the asynchronous fetch operation fails, returning the error information so the control can
        /// display it.
        /// </summary>
        public virtual void AsyncRefreshFailed (
            ClientJobSummary jobSummary,
            string lastErrorJobLog,
            string parameter = null )
        {
            // The failure flag is set first and always, even when the summary is null.
            this.SetCurrentValue ( HasLastRefreshFailedProperty, true );

            if ( jobSummary != null )
            {
                // The summary's error message is used as is, even when it is null or empty.
                this.SetCurrentValue ( LastErrorMessageProperty, jobSummary.ErrorMessage );
            }
            else
            {
                this.SetCurrentValue ( LastErrorMessageProperty, "No error message provided" );
            }

            // A null or empty log gets placeholder text, so LastErrorJobLog is never left blank
            // after a failure.
            if ( string.IsNullOrEmpty ( lastErrorJobLog ) == false )
            {
                this.LastErrorJobLog = lastErrorJobLog;
            }
            else
            {
                this.SetCurrentValue ( LastErrorJobLogProperty, "No error job log provided" );
            }
        }

        /// <summary>
        /// Called when all of the results for the widget should be cleared.
        /// </summary>
        public virtual void ClearResults ( string parameter = null )
        {
        }

        /// <summary>
        /// Generates fake data to put into a refresh result.
        /// </summary>
        public virtual void ApplyTestResults ()
        {
        }

        /// <summary>
        /// Called when parameters are broadcast from another widget.
        /// </summary>
        public virtual void OnBroadcastParameters ( Dictionary<string, object> parameters )
        {
        }

        /// <summary>
        /// Called when the dashboard context changes.
        /// </summary>
        public virtual void OnDashboardContextChanged ( DashboardContext context )
        {
        }

        /// <summary>
        /// Checks for recent client jobs for this widget control.
        /// </summary>
        private void CheckForRecentClientJobs ()
        {
            try
            {
                DependencyObject parent = UIHelper.GetParentByType (
                    this,
                    typeof ( WidgetsPagePart ) );
                var widgetPage = parent as WidgetsPagePart;
                if ( widgetPage != null )
                {
                    // The page performs the actual job lookup for this control. Without a page
                    // ancestor, nothing is checked.
                    widgetPage.CheckForRecentClientJobs ( this );
                }
            }
            catch ( Exception ex )
            {
                // This method's failures are wrapped and thrown, unlike the event handlers that
                // report and swallow them.
                throw new PagePartPelneRexException (
                    "Failed to check for recent client jobs for this widget control",
                    ex );
            }
        }

        public void ForceParentPanelUpdate(bool bringWidgetIntoView = true)
        {
            // Loaded priority runs after pending layout work, so the wrap panel measures with the
            // new widget size.
            Dispatcher.BeginInvoke(
                        System.Windows.Threading.DispatcherPriority.Loaded,
                        new Action(() => {
                            var sizeToFitWrapPanel = UIHelper.GetParentByType<SizeToFitWrapPanel>(this);

                            // Invalidating measure makes the SizeToFitWrapPanel recompute its item
                            // arrangement after the size change.
                            sizeToFitWrapPanel?.InvalidateMeasure();

                            // Brings the widget (or dropped widget) into view

                            if (bringWidgetIntoView)
                            {
                                var itemsControl = UIHelper.GetParentByType<ItemsControl>(this);

                                if (itemsControl != null)
                                {
                                    var widget = this.Widget;

                                    // The scroll target is the widget item, not this control.
                                    itemsControl?.ScrollToTopLeft(widget);
                                }
                            }
                        }));
        }
        #endregion

        internal void WidgetControl_Loaded ( object sender, RoutedEventArgs e )
        {
            try
            {
                // This resolves the session once the control is in the tree, if it was not
                // available at construction.
                if ( this.CurrentSession == null )
                {
                    this.CurrentSession = ClientSessionHelper.CurrentSession;
                }

                if ( this.Widget != null )
                {
                    // The flag prevents a second subscription when OnWidgetChanged already
                    // subscribed, or when Loaded fires again after re-entering the tree.
                    if ( this._eventsRegistered == false )
                    {
                        // OnWidgetPropertyChanged is subscribed here through IWidget, for widgets
                        // assigned before loading.
                        this.Widget.PropertyChanged += this.OnWidgetPropertyChanged;
                        this._eventsRegistered = true;
                    }
                }

                DependencyObject parent = UIHelper.GetParentByType (
                    this,
                    typeof ( WidgetsPagePart ) );
                var widgetPage = parent as WidgetsPagePart;
                if ( widgetPage != null )
                {
                    // Compact mode is captured at load time only. A later change on the page is
                    // not seen until the control loads again.
                    this._isInCompactMode = widgetPage.IsInCompactMode;
                }
                else
                {
                    // Outside a WidgetsPagePart the control is never compact, so width-based panel
                    // toggling applies.
                    this._isInCompactMode = false;
                }
            }
            catch ( Exception ex )
            {
                AppMessageExceptionHandler.HandleUIException ( ex, "UI Policy" );
            }
        }
        
        internal void WidgetControl_Unloaded ( object sender, RoutedEventArgs e )
        {
            if ( this.Widget != null )
            {
                if ( this._eventsRegistered == true )
                {
                    // Unsubscribing on unload stops the widget's event from calling this control
                    // while it is out of the tree. Reloading subscribes again.
                    this.Widget.PropertyChanged -= this.OnWidgetPropertyChanged;
                    this._eventsRegistered = false;
                }
            }
        }
    }
}
