/*
 * A WPF content control that sits on a DesignerCanvas and wraps an IDesignerContent, passing
 * selection, collapse and mouse-over state on to that content. Static metadata overrides send
 * every Canvas.Left, Canvas.Top, Width and Height assignment through one coercion routine, which
 * clamps the value to the canvas and rounds it to the grid. Selection is driven from
 * OnPreviewMouseDown against the parent canvas's SelectedElements, and each selection change also
 * moves the element's ZIndex. The element keeps its own list of DesignerConnection objects,
 * derives its upstream and downstream neighbours from it, and lets the content veto new or removed
 * connections. On each layout pass it stores its centre in canvas coordinates as Position, and it
 * raises routed moved, resized and state-change events for listeners higher in the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// Of these template parts, OnApplyTemplate looks up only PART_DragThumb; the other four are
    /// declared for use by control templates.
    /// </summary>
    [TemplatePart(Name = "PART_DragThumb", Type = typeof(DesignerDragThumb))]
    [TemplatePart(Name = "PART_ConnectorDecorator", Type = typeof(Control))]
    [TemplatePart(Name = "PART_ContentPresenter", Type = typeof(ContentPresenter))]
    [TemplatePart(Name = "PART_MiniToolbar", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_MiniToolbarContents", Type = typeof(ContentPresenter))]
    public class DesignerElement : ContentControl, IDesignerElement, IDesignerSelectable, INotifyPropertyChanged
    {
        /// <summary>
        /// Metadata default for InfoBubbleBackground. The instance constructor replaces it at once
        /// with the InactiveModeBrush resource, so this brush shows only where that assignment is
        /// overridden.
        /// </summary>
        private static readonly Brush DefaultInfoBubbleBackgroundBrush;
        /// <summary>
        /// Grid step used by CoerceTopLeftValue when the parent canvas is missing, not loaded, 10
        /// units or smaller in either dimension, or has a SnapToGridSize that is not positive.
        /// </summary>
        private const Double DefaultSnapToGridSize = 15d;

        public static readonly DependencyProperty IsSelectedProperty;
        public static readonly DependencyProperty IsCollapsedProperty;
        public static readonly DependencyProperty IsDragConnectionOverProperty;
        public static readonly DependencyProperty HasConnectorsProperty;
        public static readonly DependencyProperty IsReadOnlyProperty;
        public static readonly DependencyProperty CanResizeProperty;
        public static readonly DependencyProperty CanRotateProperty;
        public static readonly DependencyProperty CanMoveProperty;
        public static readonly DependencyProperty HasMiniToolbarProperty;
        public static readonly DependencyProperty MiniToolbarContentProperty;
        public static readonly DependencyProperty MiniToolbarMarginProperty;
        public static readonly DependencyProperty ShowInfoBubbleProperty;
        public static readonly DependencyProperty InfoBubbleTextProperty;
        public static readonly DependencyProperty InfoBubbleBackgroundProperty;
        public static readonly DependencyProperty AngleProperty;
        public static readonly DependencyProperty PositionProperty;
        public static readonly DependencyProperty ElementToolTipProperty;
        public static readonly DependencyProperty IsInfoBubbleOffsetProperty;
        public static readonly DependencyProperty ChangeZIndexOnSelectProperty;

        /// <summary>
        /// Created lazily by the Connections getter. Go through that getter, not this field,
        /// because the field stays null until the first access.
        /// </summary>
        private List<DesignerConnection> _connections = null;

        static DesignerElement()
        {
            DefaultInfoBubbleBackgroundBrush = new SolidColorBrush(Color.FromRgb(170, 0, 0));

            // Changes to IsSelected run OnIsSelectedChanged, which mirrors the flag into the
            // content, adjusts ZIndex and raises IsSelectedChangedEvent.
            IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(Boolean), typeof(DesignerElement),
                new PropertyMetadata(false, new PropertyChangedCallback(OnIsSelectedChanged)));
            IsCollapsedProperty = DependencyProperty.Register("IsCollapsed", typeof(Boolean), typeof(DesignerElement), new PropertyMetadata(false, new PropertyChangedCallback(OnIsCollapsedChanged)));
            IsDragConnectionOverProperty = DependencyProperty.Register("IsDragConnectionOver", typeof(Boolean), typeof(DesignerElement), new FrameworkPropertyMetadata(false));
            HasConnectorsProperty = DependencyProperty.Register("HasConnectors", typeof(Boolean), typeof(DesignerElement), new FrameworkPropertyMetadata(true));
            IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(Boolean), typeof(DesignerElement), new FrameworkPropertyMetadata(false));
            CanResizeProperty = DependencyProperty.Register("CanResize", typeof(Boolean), typeof(DesignerElement), new FrameworkPropertyMetadata(true));
            CanRotateProperty = DependencyProperty.Register("CanRotate", typeof(Boolean), typeof(DesignerElement), new PropertyMetadata(false));
            CanMoveProperty = DependencyProperty.Register("CanMove", typeof(Boolean), typeof(DesignerElement), new PropertyMetadata(true));
            HasMiniToolbarProperty = DependencyProperty.Register("HasMiniToolbar", typeof(Boolean), typeof(DesignerElement), new FrameworkPropertyMetadata(false));
            MiniToolbarContentProperty = DependencyProperty.Register("MiniToolbarContent", typeof(Object), typeof(DesignerElement), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
            // Negative left, top and right margins pull the mini toolbar 20 units outside the
            // element's edges by default.
            MiniToolbarMarginProperty = DependencyProperty.Register("MiniToolbarMargin",
                typeof(Thickness), typeof(DesignerElement), new FrameworkPropertyMetadata(new Thickness(-20d, -20d, -20d, 20d)));
            ShowInfoBubbleProperty = DependencyProperty.Register("ShowInfoBubble", typeof(Boolean), typeof(DesignerElement),
                new FrameworkPropertyMetadata(false));
            InfoBubbleTextProperty = DependencyProperty.Register("InfoBubbleText", typeof(String), typeof(DesignerElement), new FrameworkPropertyMetadata(String.Empty));
            InfoBubbleBackgroundProperty = DependencyProperty.Register("InfoBubbleBackground", typeof(Brush), typeof(DesignerElement), new FrameworkPropertyMetadata(DefaultInfoBubbleBackgroundBrush));
            AngleProperty = DependencyProperty.Register("Angle", typeof(Double), typeof(DesignerElement), new PropertyMetadata((Double)0d));
            // No default value is given, so Position starts at (0,0). OnPositionChanged uses that
            // origin to skip the moved event for the first real placement.
            PositionProperty = DependencyProperty.Register("Position", typeof(Point), typeof(DesignerElement), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnPositionChanged)));
            ElementToolTipProperty = DependencyProperty.Register("ElementToolTip", typeof(Object), typeof(DesignerElement), new FrameworkPropertyMetadata((PropertyChangedCallback)null));
            IsInfoBubbleOffsetProperty = DependencyProperty.Register("IsInfoBubbleOffset", typeof(Boolean), typeof(DesignerElement), new PropertyMetadata(false));
            ChangeZIndexOnSelectProperty = DependencyProperty.Register("ChangeZIndexOnSelect", typeof(Boolean), typeof(DesignerElement), new PropertyMetadata(true));

            // OverrideMetadata applies these coercions only to DesignerElement instances.
            // Canvas.Top and Canvas.Left on other children of the same canvas are left untouched.
            Canvas.TopProperty.OverrideMetadata(typeof(DesignerElement), new FrameworkPropertyMetadata() { CoerceValueCallback = CoerceCanvasTopValue });
            Canvas.LeftProperty.OverrideMetadata(typeof(DesignerElement), new FrameworkPropertyMetadata() { CoerceValueCallback = CoerceCanvasLeftValue });
            // Width is coerced with isTop false and ignoreSnap true, which skips the min/max clamp
            // but keeps the grid rounding. Each change also raises the moved and resized events
            // through OnSizeChanged.
            WidthProperty.OverrideMetadata(typeof(DesignerElement), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSizeChanged)) { CoerceValueCallback = CoerceCanvasWidthValue });
            // Height is coerced with isTop true and ignoreSnap false, so with ClipToCanvasWidth on
            // it gets a lower bound of 0 and no upper bound before grid rounding.
            HeightProperty.OverrideMetadata(typeof(DesignerElement), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSizeChanged)) { CoerceValueCallback = CoerceCanvasHeightValue });
        }


        public DesignerElement()
        {
            // These handlers keep ZIndex and the content's IsMouseOverContent in step with the
            // pointer. LayoutUpdated keeps Position current.
            this.MouseEnter += new MouseEventHandler(DesignerElement_MouseEnter);
            this.MouseLeave += new MouseEventHandler(DesignerElement_MouseLeave);
            this.LayoutUpdated += new EventHandler(DesignerElement_LayoutUpdated);

            // FindResource throws if InactiveModeBrush is not found along the element's resource
            // lookup path. SetCurrentValue changes the value without replacing its source, so a
            // binding or style setter on InfoBubbleBackground is not discarded.
            this.SetCurrentValue(InfoBubbleBackgroundProperty, (Brush)this.FindResource("InactiveModeBrush"));
        }

        /// <summary>
        /// The getter has side effects: it returns the first ScaleTransform in a TransformGroup,
        /// appending an identity one when none exists.
        /// </summary>
        public ScaleTransform ScaleTransform
        {
            get
            {
                if (RenderTransform is TransformGroup)
                {
                    // Only the first ScaleTransform in the group is returned. Extra ones are left
                    // in place and still take part in the combined render transform.
                    var scaleTransform = (RenderTransform as TransformGroup).Children.Where(child => child is ScaleTransform).Select(child => (ScaleTransform)child).FirstOrDefault();
                    if (scaleTransform != null)
                        return scaleTransform;

                    scaleTransform = new ScaleTransform(1, 1);

                    (RenderTransform as TransformGroup).Children.Add(scaleTransform);

                    return scaleTransform;
                }
                else
                {
                    var scaleTransform = new ScaleTransform(1, 1);

                    // Replacing RenderTransform here discards whatever non-group transform was set
                    // before, such as a single RotateTransform assigned directly.
                    RenderTransform = new TransformGroup();
                    (RenderTransform as TransformGroup).Children.Add(scaleTransform);

                    return scaleTransform;
                }
            }
        }

        /// <summary>
        /// Works the same way as ScaleTransform, but for RotateTransform. Every new transform is
        /// appended at the end of the group, so which of the two getters runs first decides the
        /// order in which scale and rotation are applied.
        /// </summary>
        public RotateTransform RotateTransform
        {
            get
            {
                if (RenderTransform is TransformGroup)
                {
                    var rotateTransform =
                        (RenderTransform as TransformGroup).Children.Where(child => child is RotateTransform)
                            .Select(child => (RotateTransform)child).FirstOrDefault();

                    if (rotateTransform != null)
                        return rotateTransform;

                    rotateTransform = new RotateTransform();
                    (RenderTransform as TransformGroup).Children.Add(rotateTransform);

                    return rotateTransform;
                }
                else
                {
                    var rotateTransform = new RotateTransform();

                    // Any earlier RenderTransform that was not a TransformGroup, including a
                    // ScaleTransform assigned directly, is dropped here.
                    RenderTransform = new TransformGroup();
                    (RenderTransform as TransformGroup).Children.Add(rotateTransform);

                    return rotateTransform;
                }
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Set after the base call so this value wins over anything the base set. Handled is
            // left untouched, so the event still bubbles and an ancestor can change Effects again.
            e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Every template application subscribes to the thumb it finds. Any exception is passed to
        /// HandleUIException with the "UI Policy" category rather than being thrown.
        /// </summary>
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();

                DesignerDragThumb dragThumb = this.GetTemplateChild("PART_DragThumb") as DesignerDragThumb;
                if (dragThumb != null)
                {
                    // When the thumb's tooltip is about to open, the content is told first, so it
                    // can refresh ElementToolTip or related data before display.
                    dragThumb.ToolTipOpening += DesignerDragThumb_ToolTipOpening;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Does nothing when Content does not implement IDesignerContent. Exceptions from the
        /// content are reported, not rethrown, so the tooltip still opens.
        /// </summary>
        void DesignerDragThumb_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            try
            {
                IDesignerContent content = this.Content as IDesignerContent;
                if (content != null && sender is DesignerDragThumb)
                {
                    content.OnElementToolTipOpening();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The four coercion callbacks below share one pattern: if the sender is not a
        /// DesignerElement or the value is not a Double, the value passes through unchanged. Any
        /// exception also returns the uncoerced value.
        /// </summary>
        private static object CoerceCanvasTopValue(DependencyObject sender, object value)
        {
            try
            {
                DesignerElement designerElement = sender as DesignerElement;
                if (designerElement != null && value is Double)
                {
                    Double topValue = (Double)value;
                    // isTop true means no upper clamp is applied to Top, only the lower bound of 0
                    // when clipping is on.
                    return designerElement.CoerceTopLeftValue(topValue, true, false);
                }

                return value;
            }
            catch
            {
                return value;
            }
        }

        private static object CoerceCanvasLeftValue(DependencyObject sender, object value)
        {
            try
            {
                DesignerElement designerElement = sender as DesignerElement;
                if (designerElement != null && value is Double)
                {
                    Double leftValue = (Double)value;
                    // For Left, isTop false adds the upper clamp of canvas width minus 10 when
                    // ClipToCanvasWidth is set.
                    return designerElement.CoerceTopLeftValue(leftValue, false, false);
                }

                return value;
            }
            catch
            {
                return value;
            }
        }

        private static object CoerceCanvasWidthValue(DependencyObject sender, object value)
        {
            try
            {
                DesignerElement designerElement = sender as DesignerElement;
                if (designerElement != null && value is Double)
                {
                    Double leftValue = (Double)value;
                    // ignoreSnap true means Width is never clamped to the canvas, though it is
                    // still rounded to the grid step.
                    return designerElement.CoerceTopLeftValue(leftValue, false, true);
                }

                return value;
            }
            catch
            {
                return value;
            }
        }

        private static object CoerceCanvasHeightValue(DependencyObject sender, object value)
        {
            try
            {
                DesignerElement designerElement = sender as DesignerElement;
                if (designerElement != null && value is Double)
                {
                    Double leftValue = (Double)value;
                    // Height is routed exactly like Top, so with clipping on it is only held at 0
                    // or above.
                    return designerElement.CoerceTopLeftValue(leftValue, true, false);
                }

                return value;
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Clamps and then rounds one coordinate or size. The canvas settings are used only when it
        /// is loaded and larger than 10 units on both axes; otherwise only rounding to 15 happens.
        /// A NaN input, such as an unset Left or an Auto width, stays NaN because Math.Max,
        /// Math.Min and % all yield NaN for it.
        /// </summary>
        private Double CoerceTopLeftValue(Double value, Boolean isTop, Boolean ignoreSnap)
        {
            try
            {
                Double? maxSize = null;
                Double? minSize = null;

                // Doubles as the minimum canvas size for reading its settings and as the margin
                // kept from the right edge when clamping Left.
                Double cListThreshold = 10;
                Double cSnapSize = DesignerElement.DefaultSnapToGridSize;

                if (ParentDesignerCanvas != null && ParentDesignerCanvas.IsLoaded)
                {
                    if (ParentDesignerCanvas.ActualHeight > cListThreshold && ParentDesignerCanvas.ActualWidth > cListThreshold)
                    {
                        if (ParentDesignerCanvas.SnapToGridSize > 0)
                        {
                            cSnapSize = ParentDesignerCanvas.SnapToGridSize;
                        }

                        if (ParentDesignerCanvas.ClipToCanvasWidth && !ignoreSnap)
                        {
                            minSize = 0d;
                            if (!isTop)
                            {
                                // ActualWidth is above 10 at this point, so maxSize is always
                                // positive. For a canvas 400 wide, Left is held at 390 or less.
                                maxSize = ParentDesignerCanvas.ActualWidth - cListThreshold;
                            }
                        }
                    }
                }

                if (minSize.HasValue)
                {
                    // The lower bound is applied before the upper one. Since maxSize is positive,
                    // the two never conflict.
                    value = Math.Max(value, minSize.Value);
                }
                if (maxSize.HasValue)
                {
                    value = Math.Min(value, maxSize.Value);
                }

                // Rounds to the nearest multiple of cSnapSize, with halves going up. With a step
                // of 15: 37 gives excess 7, which is below 7.5, so 30; 38 gives excess 8, so 38 +
                // 7 = 45. For negatives, % keeps the sign, so the excess is never above 7.5 and
                // the value moves toward zero: -29 gives excess -14, so -15.
                Double excess = value % cSnapSize;
                if (excess < cSnapSize / 2)
                    value -= excess;
                else
                    value += cSnapSize - excess;

                return value;
            }
            catch
            {
                // Any exception returns the value as it stood at that moment, which may already be
                // clamped but not yet rounded.
                return value;
            }
        }

        /// <summary>
        /// Registered for both Width and Height. The moved event is raised before the resized
        /// event, with null as the third argument, and exceptions are silently dropped.
        /// </summary>
        private static void OnSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                DesignerElement elem = sender as DesignerElement;
                if (elem != null)
                {
                    elem.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.DesignerElementMovedEvent, elem, null));
                    elem.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.DesignerElementResizedEvent, elem, null));
                }
            }
            catch
            {
                return;
            }
        }

        public Boolean IsInfoBubbleOffset
        {
            get { return (Boolean)GetValue(IsInfoBubbleOffsetProperty); }
            set { SetValue(IsInfoBubbleOffsetProperty, value); }
        }

        public Boolean IsSelected
        {
            get { return (Boolean)GetValue(IsSelectedProperty); }
            // Assigning IsSelected here bypasses the parent canvas's SelectedElements list.
            // OnPreviewMouseDown is where both are kept in step.
            set { SetValue(IsSelectedProperty, value); }
        }

        public Boolean IsCollapsed
        {
            get { return (Boolean)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        public Boolean IsDragConnectionOver
        {
            get { return (Boolean)GetValue(IsDragConnectionOverProperty); }
            set { SetValue(IsDragConnectionOverProperty, value); }
        }

        public Boolean HasConnectors
        {
            get { return (Boolean)GetValue(HasConnectorsProperty); }
            set { SetValue(HasConnectorsProperty, value); }
        }

        public Boolean IsReadOnly
        {
            get { return (Boolean)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public Boolean CanResize
        {
            get { return (Boolean)GetValue(CanResizeProperty); }
            set { SetValue(CanResizeProperty, value); }
        }

        public Boolean CanRotate
        {
            get { return (Boolean)GetValue(CanRotateProperty); }
            set { SetValue(CanRotateProperty, value); }
        }

        public Boolean CanMove
        {
            get { return (Boolean)GetValue(CanMoveProperty); }
            set { SetValue(CanMoveProperty, value); }
        }

        public Object MiniToolbarContent
        {
            get { return GetValue(MiniToolbarContentProperty); }
            set { SetValue(MiniToolbarContentProperty, value); }
        }

        public Boolean HasMiniToolbar
        {
            get { return (Boolean)GetValue(HasMiniToolbarProperty); }
            set { SetValue(HasMiniToolbarProperty, value); }
        }

        public Thickness MiniToolbarMargin
        {
            get { return (Thickness)GetValue(MiniToolbarMarginProperty); }
            set { SetValue(MiniToolbarMarginProperty, (Thickness)value); }
        }

        public Boolean ShowInfoBubble
        {
            get { return (Boolean)GetValue(ShowInfoBubbleProperty); }
            set { SetValue(ShowInfoBubbleProperty, value); }
        }

        public String InfoBubbleText
        {
            get { return (String)GetValue(InfoBubbleTextProperty); }
            set { SetValue(InfoBubbleTextProperty, value); }
        }

        public Brush InfoBubbleBackground
        {
            get { return (Brush)GetValue(InfoBubbleBackgroundProperty); }
            set { SetValue(InfoBubbleBackgroundProperty, (Brush)value); }
        }

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            // While the element's visual parent is a DesignerCanvas, each layout pass overwrites
            // Position with the computed centre, so an externally set value lasts only until the
            // next layout update.
            set { SetValue(PositionProperty, (Point)value); }
        }

        public Double Angle
        {
            get { return (Double)GetValue(AngleProperty); }
            // Angle has no change callback, so setting it raises no event and runs no logic in
            // this class.
            set { SetValue(AngleProperty, (Double)value); }
        }

        public Object ElementToolTip
        {
            get { return GetValue(ElementToolTipProperty); }
            set { SetValue(ElementToolTipProperty, value); }
        }

        public Boolean ChangeZIndexOnSelect
        {
            get { return (Boolean)GetValue(ChangeZIndexOnSelectProperty); }
            set { SetValue(ChangeZIndexOnSelectProperty, value); }
        }

        /// <summary>
        /// Returns false without asking anything when Content is not IDesignerContent. Otherwise
        /// the content's own StartRemoval decides.
        /// </summary>
        public Boolean StartRemoval()
        {
            return (this.Content is IDesignerContent && (this.Content as IDesignerContent).StartRemoval());
        }

        /// <summary>
        /// Raises RemovalCompleteEvent with this element as source. Handlers attached through the
        /// RemovalComplete event below receive it, as do ancestors listening for the routed event.
        /// </summary>
        public void OnRemovalComplete()
        {
            RaiseEvent(new RoutedEventArgs(ResonanceEvents.RemovalCompleteEvent));
        }

        public event RoutedEventHandler RemovalComplete
        {
            add { AddHandler(ResonanceEvents.RemovalCompleteEvent, value); }
            remove { RemoveHandler(ResonanceEvents.RemovalCompleteEvent, value); }
        }

        /// <summary>
        /// Returns Guid.Empty both when there is no IDesignerContent and when that content has no
        /// attached object, so callers can't tell the two cases apart.
        /// </summary>
        public Guid AttachedObjectID
        {
            get
            {
                var content = this.Content as IDesignerContent;
                if (content != null)
                {
                    var attachedObject = content.AttachedObject;
                    if (attachedObject != null)
                    {
                        return attachedObject.ID;
                    }
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Virtual, so derived elements may store the object elsewhere. The base getter returns
        /// null unless the content holds one.
        /// </summary>
        public virtual Object AttachedObject
        {
            get
            {
                var content = this.Content as IDesignerContent;
                if (content != null && content.AttachedObject != null)
                    return content.AttachedObject;
                return null;
            }
            set
            {
                var content = this.Content as IDesignerContent;
                if (content != null)
                {
                    // A null value fails the `is` test, so assigning null throws the same
                    // exception as a non-ISerializor value.
                    if (value is ISerializor)
                    {
                        content.AttachedObject = (ISerializor)value;
                    }
                    else
                    {
                        throw PelneRex.Client.Exceptions.DesignerPelneRexException.OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject();
                    }
                }
                else
                {
                    // Content that is missing or is not IDesignerContent makes every assignment
                    // throw, whatever the value.
                    throw PelneRex.Client.Exceptions.DesignerPelneRexException.OnlyDesignerElementsWithContentThatSupportsIDesignerConentCanHaveAnAttachedObject();
                }
            }
        }

        /// <summary>
        /// LayoutUpdated fires on every layout pass in the dispatcher, not just this element's, so
        /// this runs often. The DP callback runs only when the computed point actually differs.
        /// </summary>
        void DesignerElement_LayoutUpdated(object sender, EventArgs e)
        {
            var parent = this.ParentDesignerCanvas;
            if (parent != null)
            {
                // TransformToAncestor includes the Canvas offsets and the RenderTransform, so
                // rotation and scale shift the stored centre. The centre is taken from the set
                // Width and Height, not ActualWidth and ActualHeight.
                this.Position = this.TransformToAncestor(parent).Transform(new Point(this.Width / 2.0, this.Height / 2.0));
            }
        }

        public DesignerElement ThisElement
        {
            get
            {
                return this;
            }
        }

        public IDesignerContent DesignerContent
        {
            get
            {
                // Returns null when Content is null or is not IDesignerContent. Callers below
                // check for null, so content of another type takes their default branch.
                return this.Content as IDesignerContent;
            }
        }

        /// <summary>
        /// Builds a new list on every call from connections whose Source is this element. A sink
        /// reached by two connections appears twice, and editing the returned list does not change
        /// Connections.
        /// </summary>
        public List<IDesignerElement> ElementsConnectedTo
        {
            get
            {
                List<IDesignerElement> sinks = new List<IDesignerElement>();
                foreach (var conn in this.Connections)
                {
                    if (conn.Source == this && conn.Sink != null)
                    {
                        sinks.Add(conn.Sink);
                    }
                }
                return sinks;
            }
        }

        /// <summary>
        /// The mirror of ElementsConnectedTo: the sources of connections whose Sink is this
        /// element, built fresh on each call, with duplicates kept.
        /// </summary>
        public List<IDesignerElement> ElementsConnectedFrom
        {
            get
            {
                List<IDesignerElement> sources = new List<IDesignerElement>();
                foreach (var conn in this.Connections)
                {
                    if (conn.Sink == this && conn.Source != null)
                    {
                        sources.Add(conn.Source);
                    }
                }
                return sources;
            }
        }

        public List<DesignerConnection> Connections
        {
            get
            {
                // Never null. Every call returns the same list instance, so callers add and remove
                // connections on it directly.
                return (_connections ?? (_connections = new List<DesignerConnection>()));
            }
        }

        public DesignerCanvas ParentDesignerCanvas
        {
            get
            {
                // Null whenever the immediate visual parent is not a DesignerCanvas, for example
                // before the element is added to the tree. The callers above then skip their
                // canvas-dependent work.
                return (VisualTreeHelper.GetParent(this) as DesignerCanvas);
            }
        }

        protected static void OnIsSelectedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // If obj is not a DesignerElement, element is null and the next member access
                // throws. That exception lands in the catch and is reported.
                DesignerElement element = obj as DesignerElement;
                Boolean isSelected = (Boolean)args.NewValue;
                if (element.Content is IDesignerContent)
                {
                    (element.Content as IDesignerContent).IsSelected = isSelected;
                }

                if (element.ChangeZIndexOnSelect)
                {
                    // Deselecting while the pointer is over the element keeps its raised ZIndex.
                    // MouseLeave later drops it to 0.
                    if (!isSelected && !element.IsMouseOver)
                    {
                        Panel.SetZIndex(element, 0);
                    }
                    else if (isSelected)
                    {
                        // Selected elements and hovered elements share ZIndex 101. Among equals,
                        // the panel's child order decides which is drawn on top.
                        Panel.SetZIndex(element, 101);
                    }
                }

                // The routed event is raised after the content and ZIndex have been updated, so
                // handlers see the new state.
                RoutedPropertyChangedEventArgs<Boolean> e = new RoutedPropertyChangedEventArgs<Boolean>(
                    (Boolean)args.OldValue,
                    (Boolean)args.NewValue,
                    ResonanceEvents.IsSelectedChangedEvent);

                element.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private static void OnPositionChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var element = (DesignerElement)obj;
                // This is the class's only PropertyChanged notification, and it fires on every
                // change of Position, including the first one from (0,0).
                element.RaisePropertyChanged("Position");

                if (args.OldValue is Point)
                {
                    var oldValue = (Point)args.OldValue;
                    // A move from the default origin is taken as initial placement and raises no
                    // moved event. Any later change, including one back to (0,0) and away again,
                    // does raise it.
                    if (oldValue.X != 0d || oldValue.Y != 0d)
                    {
                        element.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.DesignerElementMovedEvent, element, null)
                        {
                            IsPositionChange = true,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The metadata in the static constructor wires this callback to IsCollapsedProperty, so
        /// setting IsCollapsed calls it.
        /// </summary>
        private static void OnIsCollapsedChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                // Like OnIsSelectedChanged, a null element here causes an exception that the catch
                // reports.
                DesignerElement element = obj as DesignerElement;
                Boolean collapsed = (Boolean)args.NewValue;
                if (element.Content is IDesignerContent)
                {
                    (element.Content as IDesignerContent).IsCollapsed = collapsed;
                }
                RoutedPropertyChangedEventArgs<Boolean> e = new RoutedPropertyChangedEventArgs<Boolean>(
                    (Boolean)args.OldValue,
                    (Boolean)args.NewValue,
                    ResonanceEvents.IsCollapsedChangedEvent);

                // The routed event goes through the virtual instance method, so a subclass can act
                // on it or suppress it. The moved event below is raised either way, because
                // collapsing changes the element's footprint.
                element.OnIsCollapsedChanged(e);

                element.RaiseEvent(new ResonanceEvents.DesignerElementRoutedEventArgs(ResonanceEvents.DesignerElementMovedEvent, element, null));
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Overrides that skip the base call stop IsCollapsedChangedEvent from being raised.
        /// </summary>
        protected virtual void OnIsCollapsedChanged(RoutedPropertyChangedEventArgs<Boolean> args)
        {
            base.RaiseEvent(args);
        }

        /// <summary>
        /// An existing connection in either direction rules out a new one. If A→B exists,
        /// A.IsConnectionValid(B) and B.IsConnectionValid(A) both return false. Otherwise the
        /// content decides, or true when there is no IDesignerContent.
        /// </summary>
        public Boolean IsConnectionValid(IDesignerElement sink)
        {
            try
            {
                List<IDesignerElement> allConnectedFrom = this.ElementsConnectedFrom;
                if (allConnectedFrom.Contains(sink))
                {
                    return false;
                }

                List<IDesignerElement> allConnectedTo = this.ElementsConnectedTo;
                if (allConnectedTo.Contains(sink))
                {
                    return false;
                }

                if (this.DesignerContent != null)
                {
                    return this.DesignerContent.IsConnectionValid(sink);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Every failure, including one from the content's own check, is wrapped in a
                // DesignerPelneRexException with the original as inner cause.
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToDetermineWhetherTheConnectionIsValid(ex);
            }
        }

        /// <summary>
        /// Unlike IsConnectionValid, this never reads the Connections list. The answer comes only
        /// from the content, and is false when there is no IDesignerContent.
        /// </summary>
        public Boolean IsConnected(IDesignerElement sink)
        {
            try
            {
                if (this.DesignerContent != null)
                {
                    return this.DesignerContent.IsConnected(sink);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToDetermineWhetherThisElementIsConnectedToTheSinkElementProvided(ex);
            }
        }

        /// <summary>
        /// Lets the content veto a new connection by returning false. Without IDesignerContent the
        /// connection is always allowed.
        /// </summary>
        public Boolean OnBeforeConnectionAdded(IDesignerElement sink)
        {
            try
            {
                if (this.DesignerContent != null)
                {
                    return this.DesignerContent.OnBeforeAddConnection(sink);
                }
                else
                {
                    return true;
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                // UserException is rethrown unchanged so its type and message survive. Every other
                // exception is wrapped.
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToHandleOnBeforeConnectionAddedForTheSinkProvided(ex);
            }
        }

        public void OnAfterConnectionAdded(DesignerConnection connection)
        {
            try
            {
                // Without IDesignerContent this is a no-op.
                this.DesignerContent?.OnAfterConnectionAdded(connection);
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToHandleOnAfterConnectionAddedForTheSinkProvided(ex);
            }
        }

        /// <summary>
        /// Lets the content veto a connection's removal by returning false. Without
        /// IDesignerContent removal is always allowed, and exceptions are handled as in
        /// OnBeforeConnectionAdded.
        /// </summary>
        public Boolean OnBeforeConnectionRemoved(IDesignerElement sink)
        {
            try
            {
                if (this.DesignerContent != null)
                {
                    return this.DesignerContent.OnBeforeRemoveConnection(sink);
                }
                else
                {
                    return true;
                }
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToHandleOnBeforeConnectionAddedForTheSinkProvided(ex);
            }
        }

        void DesignerElement_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            {
                if (ChangeZIndexOnSelect)
                {
                    // Restores the ZIndex that OnIsSelectedChanged would have set: 101 while
                    // selected, 0 otherwise.
                    Panel.SetZIndex(this, IsSelected ? 101 : 0);
                }
                IDesignerContent content = this.Content as IDesignerContent;
                if (content != null)
                {
                    content.IsMouseOverContent = false;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        void DesignerElement_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                if (ChangeZIndexOnSelect)
                {
                    // Raising a hovered element to 101 puts it level with the selected elements,
                    // so it is drawn above unselected ones.
                    Panel.SetZIndex(this, 101);
                }
                IDesignerContent content = this.Content as IDesignerContent;
                if (content != null)
                {
                    content.IsMouseOverContent = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs in the tunnelling phase, before children such as the drag thumb see the press. Ctrl
        /// with multi-select allowed toggles this element in the selection. A plain press on an
        /// unselected element makes it the only selection. A plain press on an already selected
        /// element changes nothing, so a group selection survives the start of a drag.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            try
            {
                base.OnPreviewMouseDown(e);

                if (this.ParentDesignerCanvas != null)
                {
                    if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && this.ParentDesignerCanvas.IsMultiSelectAllowed)
                    {
                        if (IsSelected)
                        {
                            // IsSelected is changed before the list, so the IsSelectedChanged
                            // handlers run while SelectedElements still holds the old contents.
                            // OnSelectedElementsChanged is called only after both are updated.
                            this.IsSelected = false;
                            this.ParentDesignerCanvas.SelectedElements.Remove(this);
                        }
                        else
                        {
                            this.IsSelected = true;
                            this.ParentDesignerCanvas.SelectedElements.Add(this);
                            // Focus goes to the canvas only when adding to the selection. Removing
                            // an element with Ctrl+click leaves focus where it was.
                            this.ParentDesignerCanvas.Focus();
                        }

                        this.ParentDesignerCanvas.OnSelectedElementsChanged();
                    }
                    else
                    {
                        if (!this.IsSelected)
                        {
                            // Every currently selected item is deselected one by one, so each
                            // raises its own change event before the list is cleared.
                            foreach (IDesignerSelectable selectable in this.ParentDesignerCanvas.SelectedElements)
                            {
                                selectable.IsSelected = false;
                            }

                            this.ParentDesignerCanvas.SelectedElements.Clear();

                            this.IsSelected = true;
                            this.ParentDesignerCanvas.SelectedElements.Add(this);
                            this.ParentDesignerCanvas.OnSelectedElementsChanged();
                            
                            this.ParentDesignerCanvas?.Focus();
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
                // Always set to false, even after an exception, so the press keeps routing to the
                // thumb and any other handlers.
                e.Handled = false;
            }
        }

        /// <summary>
        /// Left and Top come from the attached properties and are NaN when never set. Size uses the
        /// rendered ActualWidth and ActualHeight rather than the set Width and Height.
        /// </summary>
        public DesignerElementInfo GetInfo()
        {
            try
            {
                DesignerElementInfo info = new DesignerElementInfo()
                {
                    Left = Canvas.GetLeft(this),
                    Top = Canvas.GetTop(this),
                    Size = new Size(ActualWidth, ActualHeight),
                    Position = Position,
                };
                return info;
            }
            catch (Exception ex)
            {
                throw PelneRex.Client.Exceptions.DesignerPelneRexException.FailedToGetExtendedInformationAboutThisConnector(ex);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(String name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// These explicit interface members forward to the FrameworkElement properties, so an
        /// assignment through IDesignerElement still passes through the Width and Height coercion
        /// and OnSizeChanged.
        /// </summary>
        double IDesignerElement.Width
        {
            get
            {
                return Width;
            }
            set
            {
                Width = value;
            }
        }

        double IDesignerElement.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        double IDesignerElement.ActualWidth => ActualWidth;

        double IDesignerElement.ActualHeight => ActualHeight;

        /// <summary>
        /// The min/max pairs forward without checks. Normal WPF layout rules decide how they
        /// combine with Width and Height.
        /// </summary>
        double IDesignerElement.MinWidth
        {
            get
            {
                return MinWidth;
            }
            set
            {
                MinWidth = value;
            }
        }

        double IDesignerElement.MinHeight
        {
            get
            {
                return MinHeight;
            }
            set
            {
                MinHeight = value;
            }
        }

        double IDesignerElement.MaxWidth
        {
            get
            {
                return MaxWidth;
            }
            set
            {
                MaxWidth = value;
            }
        }

        double IDesignerElement.MaxHeight
        {
            get
            {
                return MaxHeight;
            }
            set
            {
                MaxHeight = value;
            }
        }
    }
}
