using System.Windows;
using System.Windows.Input;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Process.WorkflowInteraction;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// A block on the interaction designer's canvas: a workflow's trigger panel (attached object: the
    /// WorkflowAssociation) or an activity panel (attached object: the IInteractionActivity), with the
    /// run status shown on it and the configuration mode that opens its config panel.
    /// </summary>
    public class InteractionActivityPanel : DesignerContentControl
    {
        public static RoutedCommand EnterConfigMode = new RoutedCommand();

        public static readonly DependencyProperty IsInConfigModeProperty =
            DependencyProperty.Register(nameof(IsInConfigMode), typeof(bool), typeof(InteractionActivityPanel), new PropertyMetadata(false, OnIsInConfigModeChanged));

        private InteractionActivityPanelMode _mode;
        private WorkflowInfo _currentWorkflowStatus;
        private ActivityInfo _currentActivityStatus;

        public InteractionActivityPanelMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                RaisePropertyChanged(nameof(Mode));
            }
        }

        public IInteractionActivity AttachedActivity => AttachedObject as IInteractionActivity;

        public WorkflowAssociation AttachedAssociation => AttachedObject as WorkflowAssociation;

        /// <summary>
        /// Latest instance status of the workflow (trigger panels); null while it has not run.
        /// </summary>
        public WorkflowInfo CurrentWorkflowStatus
        {
            get { return _currentWorkflowStatus; }
            set
            {
                _currentWorkflowStatus = value;
                RaisePropertyChanged(nameof(CurrentWorkflowStatus));
            }
        }

        /// <summary>
        /// Latest status of this activity in the workflow instance (activity panels); null while it has not run.
        /// </summary>
        public ActivityInfo CurrentActivityStatus
        {
            get { return _currentActivityStatus; }
            set
            {
                _currentActivityStatus = value;
                RaisePropertyChanged(nameof(CurrentActivityStatus));
            }
        }

        public bool IsInConfigMode
        {
            get { return (bool)GetValue(IsInConfigModeProperty); }
            set { SetValue(IsInConfigModeProperty, value); }
        }

        /// <summary>
        /// Sets the panel's image from what is attached: a data management project's own icon where it has
        /// one, else the icon of the activity (or trigger) kind.
        /// </summary>
        public void UpdatePanelImageSource()
        {
            if (AttachedActivity is DataManagementActivity dataManagement && dataManagement.DMProject?.GetIcon() is System.Windows.Media.Imaging.BitmapSource projectIcon)
                ImageSource = projectIcon;
            else
                ImageSource = new ActivityIconConverter().Convert((object)AttachedActivity ?? AttachedAssociation?.Trigger, typeof(System.Windows.Media.ImageSource), null, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Tells the designer page (a class handler of ResonanceEvents.IsInConfigModeChangedEvent) to open or close the config panel.
        /// </summary>
        private static void OnIsInConfigModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (InteractionActivityPanel)d;
            panel.RaiseEvent(new RoutedPropertyChangedEventArgs<bool>((bool)e.OldValue, (bool)e.NewValue, ResonanceEvents.IsInConfigModeChangedEvent));
            panel.RaisePropertyChanged(nameof(IsInConfigMode));
        }
    }
}
