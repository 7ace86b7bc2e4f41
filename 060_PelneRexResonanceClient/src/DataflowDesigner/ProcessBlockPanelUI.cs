/*
 * Shows one process block as a WPF panel on the dataflow designer canvas and acts as that block's
 * designer content. It listens for PropertyChanged on the attached block and, for audience blocks,
 * on the block's input. This keeps the label and tooltip on the incoming connection (sample name
 * plus deduplication key) current. Selection and mouse-over together drive IsClear, while three
 * class-level routed commands, a double-click and the template's edit text box switch
 * IsInEditMode. Designer connection callbacks are mapped onto AddChild/RemoveChild and Parent on
 * the underlying blocks. Each event subscription is paired with a boolean flag so Loaded, Unloaded
 * and block replacement don't attach a handler twice.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PelneRex.Resonance.Client.DataflowDesigner
{
    public class ProcessBlockPanelUI : ContentControl, INotifyPropertyChanged, IProcessBlockPanel
    {
        /// <summary>
        /// The block this panel displays; every change runs OnAttachedBlockChanged, which moves the
        /// event subscriptions from the old block and its input to the new ones and then rebuilds
        /// the sink label.
        /// </summary>
        public static readonly DependencyProperty AttachedBlockProperty =
            DependencyProperty.Register("AttachedBlock", typeof(IBlock), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(null, OnAttachedBlockChanged));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Selection feeds IsClear and, when it turns false, also forces edit mode off, so a
        /// deselected panel is never left editing.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(false, OnIsSelectedChanged));

        /// <summary>
        /// Hover state that works with IsSelected: while either is true the panel is not clear.
        /// </summary>
        public static readonly DependencyProperty IsMouseOverContentProperty =
            DependencyProperty.Register("IsMouseOverContent", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(false, OnIsMouseOverContentChanged));

        /// <summary>
        /// Set by the EnterEditMode command or a double-click on the drag thumb area, both refused
        /// while HasInstanceDetails is true; cleared by accept, cancel, deselection or the edit box
        /// losing focus.
        /// </summary>
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(false));

        /// <summary>
        /// Derived rather than set directly in this class: it becomes true whenever
        /// AttachedBlockInstanceSummary holds an InstanceSummary and false when it is null.
        /// </summary>
        public static readonly DependencyProperty HasInstanceDetailsProperty =
            DependencyProperty.Register("HasInstanceDetails", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(false, OnHasInstanceDetailsChanged));

        /// <summary>
        /// Defaults to true and is only set back to true when the panel is neither selected nor
        /// under the mouse; for example, hovering a selected panel and leaving keeps it false.
        /// </summary>
        public static readonly DependencyProperty IsClearProperty =
            DependencyProperty.Register("IsClear", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(true));

        /// <summary>
        /// Setting a summary flips HasInstanceDetails, which in turn blocks entering edit mode.
        /// </summary>
        public static readonly DependencyProperty AttachedBlockInstanceSummaryProperty =
            DependencyProperty.Register("AttachedBlockInstanceSummary", typeof(PelneRex.Resonance.Process.WorkflowInteraction.InstanceSummary), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(null, OnAttachedBlockInstanceSummaryChanged));

        /// <summary>
        /// IsOrderVisible and StatusForeground have no change callback; they are only stored for
        /// template bindings.
        /// </summary>
        public static readonly DependencyProperty IsOrderVisibleProperty =
            DependencyProperty.Register("IsOrderVisible", typeof(bool), typeof(ProcessBlockPanelUI),
                new UIPropertyMetadata(false));

        public static readonly DependencyProperty StatusForegroundProperty =
            DependencyProperty.Register(
                                        "StatusForeground",
                                        typeof(Brush),
                                        typeof(ProcessBlockPanelUI),
                                        new PropertyMetadata(default(Brush))
                                       );

        /// <summary>
        /// These commands are bound once per class in the static constructor, so every instance
        /// handles them without per-instance CommandBindings.
        /// </summary>
        public static RoutedCommand EnterEditMode = new RoutedCommand("EnterEditMode", typeof(ProcessBlockPanelUI)); 
        public static RoutedCommand AcceptEditMode = new RoutedCommand("AcceptEditMode", typeof(ProcessBlockPanelUI));
        public static RoutedCommand CancelEditMode = new RoutedCommand("CancelEditMode", typeof(ProcessBlockPanelUI));

        static ProcessBlockPanelUI()
        {
            // Keys the default style to this type so the theme template, which may supply
            // PART_EditTextBox, is applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProcessBlockPanelUI), new FrameworkPropertyMetadata(typeof(ProcessBlockPanelUI)));
            CommandManager.RegisterClassCommandBinding(typeof(ProcessBlockPanelUI), new CommandBinding(EnterEditMode, OnEnterEditMode));
            CommandManager.RegisterClassCommandBinding(typeof(ProcessBlockPanelUI), new CommandBinding(AcceptEditMode, OnAcceptEditMode));
            CommandManager.RegisterClassCommandBinding(typeof(ProcessBlockPanelUI), new CommandBinding(CancelEditMode, OnCancelEditMode));
        }

        public ProcessBlockPanelUI()
            : base()
        {
            // Loaded/Unloaded pair the subscriptions with the panel's time in the visual tree: an
            // unloaded panel detaches its handlers and clears the flags, so loading it again
            // attaches them afresh.
            this.Loaded += this.ProcessBlockPanelUI_Loaded;
            this.Unloaded += this.ProcessBlockPanelUI_Unloaded;
        }
        /// <summary>
        /// Each flag records whether the matching handler is attached right now; every += in this
        /// class requires the flag to be false and every -= requires it to be true.
        /// </summary>
        private bool AttachedBlockEventsRegistered = false;
        private bool LastBlockInputEventsRegistered = false;

        // Register events for the INotifyPropertyChanged handlers we wouldn't
        // otherwise have.
        private void ProcessBlockPanelUI_Loaded(object sender, RoutedEventArgs e)
        {
            // Failures are reported through the UI exception handler instead of propagating out of
            // the Loaded event.
            try
            {
                if (this.AttachedBlock != null && !this.AttachedBlockEventsRegistered)
                {
                    this.AttachedBlock.PropertyChanged += this.AttachedBlock_PropertyChanged;
                    this.AttachedBlockEventsRegistered = true;
                }

                if (this.LastBlockInput != null && !this.LastBlockInputEventsRegistered)
                {
                    this.LastBlockInput.PropertyChanged += this.LastBlockInput_PropertyChanged;
                    this.LastBlockInputEventsRegistered = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        // Unregister events when the UI is torn up.
        private void ProcessBlockPanelUI_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.AttachedBlock != null && this.AttachedBlockEventsRegistered)
                {
                    this.AttachedBlock.PropertyChanged -= this.AttachedBlock_PropertyChanged;
                    this.AttachedBlockEventsRegistered = false;
                }

                if (this.LastBlockInput != null && this.LastBlockInputEventsRegistered)
                {
                    this.LastBlockInput.PropertyChanged -= this.LastBlockInput_PropertyChanged;
                    this.LastBlockInputEventsRegistered = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public IBlock AttachedBlock
        {
            get { return (IBlock)GetValue(AttachedBlockProperty); }
            set { SetValue(AttachedBlockProperty, value); }
        }

        /// <summary>
        /// Order matters: the old block and old input are detached first, so their flags are false
        /// before the new block and its input are attached. Only then does the virtual hook rebuild
        /// the label.
        /// </summary>
        private static void OnAttachedBlockChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ui = sender as ProcessBlockPanelUI;
                if (ui != null)
                {
                    // If we already have an attached block, unregister for property change events.
                    var oldBlock = e.OldValue as IBlock;
                    // If the panel was unloaded while this block was attached, the flag is already
                    // false and the handler was removed then, so nothing is done here.
                    if (oldBlock != null && ui.AttachedBlockEventsRegistered)
                    {
                        oldBlock.PropertyChanged -= ui.AttachedBlock_PropertyChanged;
                        ui.AttachedBlockEventsRegistered = false;
                    }
                    // The previous input is detached whatever kind the new block is, because
                    // LastBlockInput is about to be overwritten and would otherwise be unreachable
                    // for unsubscription.
                    if (ui.LastBlockInput != null && ui.LastBlockInputEventsRegistered)
                    {
                        ui.LastBlockInput.PropertyChanged -= ui.LastBlockInput_PropertyChanged;
                        ui.LastBlockInputEventsRegistered = false;
                    }

                    // Start listening for PropertyChanged events for the block (if it supports them), so we can update
                    // as those properties change.
                    var newBlock = e.NewValue as IBlock;
                    if (newBlock != null)
                    {
                        if (!ui.AttachedBlockEventsRegistered)
                        {
                            newBlock.PropertyChanged += ui.AttachedBlock_PropertyChanged;
                            ui.AttachedBlockEventsRegistered = true;
                        }

                        // A block that is not an IAudienceBlock yields null here through the
                        // conditional access, so no input is tracked for it.
                        ui.LastBlockInput = (newBlock as IAudienceBlock)?.BlockInput;
                    }
                    else
                    {
                        ui.LastBlockInput = null;
                    }

                    // If we have a block input, track it.
                    if (ui.LastBlockInput != null && !ui.LastBlockInputEventsRegistered)
                    {
                        ui.LastBlockInput.PropertyChanged += ui.LastBlockInput_PropertyChanged;
                        ui.LastBlockInputEventsRegistered = true;
                    }

                    // Handle the case where this property is being changed.
                    ui.OnAttachedBlockChanged(e.OldValue, e.NewValue);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Reacts only when the attached block is an audience block: a BlockInput swap moves the
        /// input subscription and relabels, and an InputResolutionKey change just relabels.
        /// </summary>
        private void AttachedBlock_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Events raised off the UI thread fail CheckAccess and are dropped, not marshalled
                // to the dispatcher.
                if (this.Dispatcher.CheckAccess())
                {
                    if (this.AttachedBlock is IAudienceBlock)
                    {
                        // For example, when BlockInput changes from input A to input B, the
                        // handler is removed from A (still held in LastBlockInput), LastBlockInput
                        // becomes B, the handler is added to B, and the label shows B's
                        // SampleName.
                        if (e.PropertyName == nameof(IAudienceBlock.BlockInput))
                        {
                            if (this.LastBlockInput != null && this.LastBlockInputEventsRegistered)
                            {
                                this.LastBlockInput.PropertyChanged -= this.LastBlockInput_PropertyChanged;
                                this.LastBlockInputEventsRegistered = false;
                            }

                            this.LastBlockInput = (this.AttachedBlock as IAudienceBlock).BlockInput;

                            if (this.LastBlockInput != null && !this.LastBlockInputEventsRegistered)
                            {
                                this.LastBlockInput.PropertyChanged += this.LastBlockInput_PropertyChanged;
                                this.LastBlockInputEventsRegistered = true;
                            }

                            this.UpdateSinkLabel();
                        }
                        else if (e.PropertyName == nameof(IBlockDataflow.InputResolutionKey))
                        {
                            this.UpdateSinkLabel();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Holds the input object the handler was attached to, separately from the block's current
        /// BlockInput, so the old object can still be unsubscribed after the block has already
        /// switched inputs.
        /// </summary>
        private IBlockOutput? LastBlockInput { get; set; }

        /// <summary>
        /// Only a SampleName change affects the label, so other input properties are ignored; like
        /// the block handler, it acts only on the dispatcher thread.
        /// </summary>
        private void LastBlockInput_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (this.Dispatcher.CheckAccess())
                {
                    if (e.PropertyName == nameof(IBlockOutput.SampleName))
                    {
                        this.UpdateSinkLabel();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        protected virtual void OnAttachedBlockChanged(object? oldValue, object? newValue)
        {
            this.UpdateSinkLabel();
        }

        public ImageSource? Icon
        {
            get { return (ImageSource?)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// True makes the panel not clear. False ends edit mode and restores IsClear only if the
        /// mouse isn't over the content; then the virtual hook runs.
        /// </summary>
        private static void OnIsSelectedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ui = sender as ProcessBlockPanelUI;
                if (ui != null)
                {
                    // Example: selected and hovered, then deselected: IsInEditMode becomes false
                    // but IsClear stays false until the mouse leaves.
                    if ((bool)e.NewValue == true)
                    {
                        ui.IsClear = false;
                    }
                    else
                    {
                        ui.IsInEditMode = false;
                        if (ui.IsMouseOverContent == false)
                        {
                            ui.IsClear = true;
                        }
                    }

                    ui.OnIsSelectedChanged();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool IsMouseOverContent
        {
            get { return (bool)GetValue(IsMouseOverContentProperty); }
            set { SetValue(IsMouseOverContentProperty, value); }
        }

        /// <summary>
        /// Mirror of the selection callback: leaving the content restores IsClear only when the
        /// panel is not selected. Unlike deselection, it does not touch edit mode.
        /// </summary>
        private static void OnIsMouseOverContentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ui = sender as ProcessBlockPanelUI;
                if (ui != null)
                {
                    if ((bool)e.NewValue == true)
                    {
                        ui.IsClear = false;
                    }
                    else
                    {
                        if (ui.IsSelected == false)
                        {
                            ui.IsClear = true;
                        }
                    }

                    ui.OnIsMouseOverContentChanged();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        public bool HasInstanceDetails
        {
            get { return (bool)GetValue(HasInstanceDetailsProperty); }
            set { SetValue(HasInstanceDetailsProperty, value); }
        }

        /// <summary>
        /// Forwards to the virtual hook, which is empty in this class.
        /// </summary>
        private static void OnHasInstanceDetailsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is ProcessBlockPanelUI)
                {
                    (sender as ProcessBlockPanelUI)!.OnHasInstanceDetailsChanged();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Any InstanceSummary value sets HasInstanceDetails to true; null, or a value of another
        /// type, sets it to false.
        /// </summary>
        private static void OnAttachedBlockInstanceSummaryChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is ProcessBlockPanelUI)
                {
                    (sender as ProcessBlockPanelUI)!.HasInstanceDetails = (e.NewValue is PelneRex.Resonance.Process.WorkflowInteraction.InstanceSummary);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool IsClear
        {
            get { return (bool)GetValue(IsClearProperty); }
            set { SetValue(IsClearProperty, value); }
        }

        public bool IsOrderVisible
        {
            get { return (bool)this.GetValue(IsOrderVisibleProperty); }
            set { this.SetValue(IsOrderVisibleProperty, value); }
        }

        public Brush? StatusForeground
        {
            get { return (Brush?)this.GetValue(StatusForegroundProperty); }
            set { this.SetValue(StatusForegroundProperty, value); }
        }

        /// <summary>
        /// When the template contains a TextBox named PART_EditTextBox, it gets focus and has its
        /// text selected when shown, and losing focus ends edit mode; other templates get no such
        /// behaviour.
        /// </summary>
        public override void OnApplyTemplate()
        {
            var editTextBox = this.GetTemplateChild("PART_EditTextBox");
            if (editTextBox is TextBox)
            {
                (editTextBox as TextBox)!.IsVisibleChanged += this.editTextBox_IsVisibleChanged;
                (editTextBox as TextBox)!.LostFocus += this.editTextBox_LostFocus;
            }
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Editing is refused while instance details are present, matching
        /// OnMouseDoubleClickDragThumbArea.
        /// </summary>
        private static void OnEnterEditMode(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is ProcessBlockPanelUI)
            {
                var ui = (sender as ProcessBlockPanelUI)!;
                if (!ui.HasInstanceDetails)
                {
                    ui.IsInEditMode = true;
                }
            }
        }

        /// <summary>
        /// Accept and cancel both only clear IsInEditMode in this class; neither commits nor
        /// reverts anything here.
        /// </summary>
        private static void OnAcceptEditMode(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is ProcessBlockPanelUI)
            {
                (sender as ProcessBlockPanelUI)!.IsInEditMode = false;
            }
        }

        private static void OnCancelEditMode(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is ProcessBlockPanelUI)
            {
                (sender as ProcessBlockPanelUI)!.IsInEditMode = false;
            }
        }

        /// <summary>
        /// Clicking away from the edit box ends edit mode, the same outcome as accept or cancel.
        /// </summary>
        void editTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this.IsInEditMode = false;
        }

        /// <summary>
        /// Runs when the template shows the edit box; focusing and selecting all lets the user type
        /// over the current text straight away.
        /// </summary>
        void editTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                (sender as TextBox)!.Focus();
                (sender as TextBox)!.SelectAll();
            }
        }

        public PelneRex.Resonance.Process.WorkflowInteraction.InstanceSummary? AttachedBlockInstanceSummary
        {
            get { return (PelneRex.Resonance.Process.WorkflowInteraction.InstanceSummary?)GetValue(AttachedBlockInstanceSummaryProperty); }
            set { SetValue(AttachedBlockInstanceSummaryProperty, value); }
        }

        protected virtual void OnHasInstanceDetailsChanged()
        {
        }

        /// <summary>
        /// Defaults reject all drops: CanDrop returns false and OnDrop does nothing unless a
        /// subclass overrides them.
        /// </summary>
        public virtual void OnDrop(List<ISerializor> serializorObjects)
        {
        }

        public virtual bool CanDrop(string typeName, bool multipleItems)
        {
            return false;
        }

        /// <summary>
        /// Same guard as the EnterEditMode command: no editing while instance details are attached.
        /// </summary>
        public void OnMouseDoubleClickDragThumbArea()
        {
            if (!this.HasInstanceDetails)
            {
                this.IsInEditMode = true;
            }
        }

        /// <summary>
        /// Walks up the visual tree starting with this panel itself and returns the first
        /// IDesignerElement. It returns null when none is found, for example before the panel is
        /// placed on a canvas. It is recomputed on every read.
        /// </summary>
        public IDesignerElement? ParentElement
        {
            get
            {
                DependencyObject? potentialElement = this;
                while (potentialElement != null && (potentialElement is IDesignerElement) == false)
                {
                    potentialElement = VisualTreeHelper.GetParent(potentialElement);
                }
                if (potentialElement is IDesignerElement designerElement)
                {
                    return designerElement;
                }
                return null;
            }
        }

        /// <summary>
        /// Exposes the block through the designer interface; the setter ignores values that are not
        /// IBlock, including null, so it cannot clear AttachedBlock.
        /// </summary>
        public ISerializor? AttachedObject
        {
            get
            {
                return this.AttachedBlock;
            }
            set
            {
                if (value is IBlock block)
                {
                    this.AttachedBlock = block;
                }
            }
        }

        public object? ImageSource { get; set; }

        public bool SupportsConnectors => true;

        /// <summary>
        /// Plain field rather than a dependency property; the virtual hook fires only when the
        /// value actually changes.
        /// </summary>
        private bool _IsCollapsed = false;
        public bool IsCollapsed
        {
            get
            {
                return _IsCollapsed;
            }
            set
            {
                if (_IsCollapsed != value)
                {
                    _IsCollapsed = value;
                    this.OnIsCollapsedChanged();
                }
            }
        }

        /// <summary>
        /// Stored only; setting it raises no notification and has no other effect in this class.
        /// </summary>
        private double _ExpandedHeight = 0;
        public double ExpandedHeight
        {
            get
            {
                return _ExpandedHeight;
            }
            set
            {
                if (_ExpandedHeight == value)
                {
                    return;
                }
                _ExpandedHeight = value;
            }
        }

        /// <summary>
        /// Every sink is accepted by default; subclasses can narrow this.
        /// </summary>
        public virtual bool IsConnectionValid(IDesignerElement sink)
        {
            return true;
        }

        /// <summary>
        /// Always reports not connected, whatever the sink.
        /// </summary>
        public bool IsConnected(IDesignerElement sink)
        {
            return false;
        }

        protected virtual void OnIsSelectedChanged()
        {
        }

        protected virtual void OnIsCollapsedChanged()
        {
        }

        protected virtual void OnIsMouseOverContentChanged()
        {
        }

        public virtual void OnElementToolTipOpening()
        {
        }

        /// <summary>
        /// Drawing a connection to a sink makes the sink's block a child of this block. It returns
        /// false when this panel has no block or the sink's content is not an IProcessBlockPanel
        /// with a block.
        /// </summary>
        public bool OnBeforeAddConnection(IDesignerElement sink)
        {
            try
            {
                if (this.AttachedBlock != null &&
                    sink.DesignerContent is IProcessBlockPanel &&
                    (sink.DesignerContent as IProcessBlockPanel)!.AttachedBlock != null)
                {
                    var sinkBlock = (sink.DesignerContent as IProcessBlockPanel)!.AttachedBlock;
                    // A block can have only one parent, so a sink that already has one raises a
                    // UserException, which the first catch rethrows unchanged while any other
                    // failure is wrapped.
                    if (sinkBlock!.Parent == null)
                    {
                        this.AttachedBlock.AddChild((sink.DesignerContent as IProcessBlockPanel)!.AttachedBlock!);
                        return true;
                    }
                    else
                    {
                        throw DataflowDesignerUserException.AudienceBlockYouAreTryingToConnectToAlreadyHasParent();
                    }
                }

                return false;
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToAddConnectionFromThisProcessBlockToSinkBlock(ex);
            }
        }

        /// <summary>
        /// Only checks that both panels have blocks; it does not check that the sink's block is
        /// actually a child of this one.
        /// </summary>
        public bool CanRemoveConnection(IDesignerElement sink)
        {
            if (this.AttachedBlock != null)
            {
                if ((sink.DesignerContent as IProcessBlockPanel)?.AttachedBlock != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the sink's Parent before removing it from this block's children, then reports
        /// success; any failure is wrapped, unlike OnBeforeAddConnection, which passes
        /// UserException through.
        /// </summary>
        public bool OnBeforeRemoveConnection(IDesignerElement sink)
        {
            try
            {
                if (this.AttachedBlock != null &&
                    sink.DesignerContent is IProcessBlockPanel &&
                    (sink.DesignerContent as IProcessBlockPanel)!.AttachedBlock != null)
                {
                    var sinkBlock = (sink.DesignerContent as IProcessBlockPanel)!.AttachedBlock;
                    sinkBlock!.Parent = null;
                    this.AttachedBlock.RemoveChild(sinkBlock!);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToRemoveConnectionFromThisProcessBlockToSinkBlock(ex);
            }
        }

        /// <summary>
        /// No undo/redo action is supplied for removing a connection.
        /// </summary>
        public IUndoRedoAction? GetRemoveConnectionUndoRedoAction(IDesignerElement sink)
        {
            return null;
        }

        /// <summary>
        /// Once the designer has added the connection object, the label can be written onto it,
        /// which was not possible in OnBeforeAddConnection.
        /// </summary>
        public virtual void OnAfterConnectionAdded(DesignerConnection connection)
        {
            try
            {
                this.UpdateSinkLabel();
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToUpdateSinkLabelAfterConnectionHasBeenAddedToThisDesignerElement(ex);
            }
        }

        public bool CanRemove()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToRemoveProcessBlock(ex);
            }
        }

        /// <summary>
        /// FindResource throws when "CreationAnimation" is missing, so that case is wrapped by the
        /// catch rather than reaching the null check.
        /// </summary>
        public void RunCreationAnimation()
        {
            try
            {
                var storyboard = (Storyboard)this.FindResource("CreationAnimation");
                if (storyboard != null)
                {
                    storyboard.Begin(this);
                }
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToRunCreationAnimationOnProcessBlockPanel(ex);
            }
        }

        /// <summary>
        /// Plays "RemovalAnimation" and calls the designer element's OnRemovalComplete when it
        /// finishes. It returns false when the panel has no ParentElement, the storyboard is
        /// missing, or anything throws, since the bare catch swallows every failure.
        /// </summary>
        public bool StartRemoval()
        {
            try
            {
                if (this.ParentElement != null)
                {
                    var storyboard = (Storyboard)this.FindResource("RemovalAnimation");
                    if (storyboard != null)
                    {
                        // A frozen storyboard cannot take a Completed handler, so a modifiable
                        // clone is used instead.
                        if (storyboard.IsFrozen)
                        {
                            storyboard = storyboard.Clone();
                        }
                        var element = DesignerCanvas.GetElementFromObject(this);
                        storyboard.Completed += (object? a, EventArgs b) =>
                        {
                            element!.OnRemovalComplete();
                        };
                        storyboard.Begin(this);
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the label and tooltip onto the connection whose Sink is the parent element, which
        /// is this panel's incoming connection. Callers may pass the element when ParentElement
        /// cannot be found from the visual tree.
        /// </summary>
        public void UpdateSinkLabel(IDesignerElement? parentElement = null)
        {
            try
            {
                if (parentElement == null)
                {
                    parentElement = this.ParentElement;
                }

                if (parentElement != null && this.AttachedBlock != null)
                {
                    var connection = parentElement.Connections.Where(connection => connection.Sink == parentElement).FirstOrDefault();
                    if (connection != null)
                    {
                        var label = new StringBuilder(128);
                        var toolTip = new StringBuilder(128);

                        // Text is produced only when the block's parent is an audience block and
                        // the block itself is an audience block with an input. Example: SampleName
                        // "Orders" and key "Id" give the label "Orders", a line break, "(Id)" and
                        // a two-section tooltip.
                        if (this.AttachedBlock.Parent is IAudienceBlock &&
                            this.AttachedBlock is IAudienceBlock &&
                            (this.AttachedBlock as IAudienceBlock)!.BlockInput != null)
                        {
                            label.Append((this.AttachedBlock as IAudienceBlock)!.BlockInput!.SampleName);

                            toolTip.AppendLine("Input:");
                            toolTip.AppendLine($"  {(this.AttachedBlock as IAudienceBlock)!.BlockInput!.SampleName}");

                            if (this.AttachedBlock is IBlockDataflow && !string.IsNullOrEmpty((this.AttachedBlock as IBlockDataflow)!.InputResolutionKey))
                            {
                                toolTip.AppendLine("Deduplication key:");
                                toolTip.Append($"  {(this.AttachedBlock as IBlockDataflow)!.InputResolutionKey}");

                                label.AppendLine();
                                label.Append($"({(this.AttachedBlock as IBlockDataflow)!.InputResolutionKey})");
                            }
                        }

                        // An empty label means the conditions above failed, so any previous label
                        // and tooltip are cleared rather than left stale.
                        if (label.Length > 0)
                        {
                            connection.SinkLabel = label.ToString();
                            // Without a key, the tooltip ends with the newline from AppendLine;
                            // trimming removes it.
                            connection.SinkToolTip = toolTip.ToString().TrimEnd('\r', '\n');
                        }
                        else
                        {
                            connection.SinkLabel = null;
                            connection.SinkToolTip = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw DataflowDesignerPelneRexException.FailedToUpdateSinkLabelForThisProcessBlockPanel(ex);
            }
        }

        /// <summary>
        /// Dependency property changes here do not raise this event; it fires only through
        /// RaisePropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The designer's size properties are explicit interface members that forward to the
        /// FrameworkElement layout properties, so both views share the same values.
        /// </summary>
        double IDesignerContent.Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        double IDesignerContent.Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        double IDesignerContent.MaxHeight
        {
            get { return base.MaxHeight; }
            set { base.MaxHeight = value; }
        }

        double IDesignerContent.MaxWidth
        {
            get { return base.MaxWidth; }
            set { base.MaxWidth = value; }
        }

        double IDesignerContent.MinHeight
        {
            get { return base.MinHeight; }
            set { base.MinHeight = value; }
        }

        double IDesignerContent.MinWidth
        {
            get { return base.MinWidth; }
            set { base.MinWidth = value; }
        }
    }
}
