/*
 * Provides designer canvases with a WPF content control for plain contents, plus the default
 * connection and removal behaviour that richer contents override. Its state is split in two.
 * Selection, collapse, hover, pen, background and image values are dependency properties that
 * templates can bind and style. AttachedObject and ExpandedHeight are plain fields reported
 * through INotifyPropertyChanged. The control finds its holding element by walking up the tree,
 * and the hooks call one another, so a subclass usually overrides only SupportsConnectors,
 * IsConnectionValid, CanRemoveConnection or CanRemove and the matching "OnBefore" method follows.
 */
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// Base of the plain designer contents (notes, shapes, images): content with pen and background colours and
    /// no attached object, that accepts any connection its element allows.
    /// </summary>
    public class DesignerContentControl : ContentControl, IDesignerContentSupportsStyles, INotifyPropertyChanged
    {
        /// <summary>
        /// Changing IsSelected calls the virtual OnIsSelectedChanged, the hook subclasses use to
        /// react to selection; the default does nothing.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(DesignerContentControl),
            new PropertyMetadata(false, (d, e) => ((DesignerContentControl)d).OnIsSelectedChanged()));

        public static readonly DependencyProperty IsCollapsedProperty =
            DependencyProperty.Register("IsCollapsed", typeof(bool), typeof(DesignerContentControl), new PropertyMetadata(false));

        public static readonly DependencyProperty IsMouseOverContentProperty =
            DependencyProperty.Register("IsMouseOverContent", typeof(bool), typeof(DesignerContentControl), new PropertyMetadata(false));

        public static readonly DependencyProperty PenColorProperty =
            DependencyProperty.Register("PenColor", typeof(Color), typeof(DesignerContentControl), new PropertyMetadata(Colors.Black));

        public static readonly DependencyProperty BackgroundColorProperty =
            DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(DesignerContentControl), new PropertyMetadata(Colors.Transparent));

        public static readonly DependencyProperty PenThicknessProperty =
            DependencyProperty.Register("PenThickness", typeof(double), typeof(DesignerContentControl), new PropertyMetadata(1d));

        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(object), typeof(DesignerContentControl), new PropertyMetadata(null));

        /// <summary>
        /// Starts null; the setter raises PropertyChanged on every assignment, even when the value
        /// is the same.
        /// </summary>
        private ISerializor? _attachedObject;
        /// <summary>
        /// Starts at 64; like AttachedObject, its setter notifies on every assignment without
        /// comparing old and new values.
        /// </summary>
        private double _expandedHeight = 64d;

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool IsCollapsed
        {
            get { return (bool)GetValue(IsCollapsedProperty); }
            set { SetValue(IsCollapsedProperty, value); }
        }

        public bool IsMouseOverContent
        {
            get { return (bool)GetValue(IsMouseOverContentProperty); }
            set { SetValue(IsMouseOverContentProperty, value); }
        }

        public Color PenColor
        {
            get { return (Color)GetValue(PenColorProperty); }
            set { SetValue(PenColorProperty, value); }
        }

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public double PenThickness
        {
            get { return (double)GetValue(PenThicknessProperty); }
            set { SetValue(PenThicknessProperty, value); }
        }

        public object? ImageSource
        {
            get { return GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public ISerializor? AttachedObject
        {
            get
            {
                return _attachedObject;
            }
            set
            {
                _attachedObject = value;
                RaisePropertyChanged(nameof(AttachedObject));
            }
        }

        public double ExpandedHeight
        {
            get
            {
                return _expandedHeight;
            }
            set
            {
                _expandedHeight = value;
                RaisePropertyChanged(nameof(ExpandedHeight));
            }
        }

        /// <summary>
        /// The designer element that holds this content: the nearest IDesignerElement up the visual tree, null
        /// while the content is not on a canvas.
        /// </summary>
        public IDesignerElement? ParentElement
        {
            get
            {
                DependencyObject? current = this;
                while (current != null && current is not IDesignerElement)
                {
                    // Visual parent first; when there is none, the logical Parent of a
                    // FrameworkElement keeps the walk going. The loop ends at the first
                    // IDesignerElement or at a null parent.
                    current = VisualTreeHelper.GetParent(current) ?? (current as FrameworkElement)?.Parent;
                }
                return current as IDesignerElement;
            }
        }

        public virtual bool SupportsConnectors => true;

        protected virtual void OnIsSelectedChanged()
        {
        }

        public virtual void OnMouseDoubleClickDragThumbArea()
        {
        }

        public virtual void OnElementToolTipOpening()
        {
        }

        public virtual bool IsConnectionValid(IDesignerElement sink)
        {
            // A sink whose DesignerContent is null counts as accepting, since the null-conditional
            // gives null and null != false is true; only sink content reporting SupportsConnectors
            // false is refused. Example: this content supports connectors and the sink has no
            // content, so the connection is valid.
            return this.SupportsConnectors && sink != null && sink.DesignerContent?.SupportsConnectors != false;
        }

        public virtual bool IsConnected(IDesignerElement sink)
        {
            var parent = this.ParentElement;
            // Looks only at the holding element's outgoing list; content that is not inside an
            // element is never connected.
            return parent != null && parent.ElementsConnectedTo.Contains(sink);
        }

        public virtual bool OnBeforeAddConnection(IDesignerElement sink)
        {
            // Defaults to the validity check, so overriding IsConnectionValid also decides whether
            // a connection is added.
            return IsConnectionValid(sink);
        }

        public virtual bool CanRemoveConnection(IDesignerElement sink)
        {
            return true;
        }

        public virtual bool OnBeforeRemoveConnection(IDesignerElement sink)
        {
            // Likewise, overriding CanRemoveConnection decides this step as well.
            return CanRemoveConnection(sink);
        }

        public virtual IUndoRedoAction? GetRemoveConnectionUndoRedoAction(IDesignerElement sink)
        {
            // Null means removing a connection records no undo action of its own.
            return null;
        }

        public virtual void OnAfterConnectionAdded(DesignerConnection connection)
        {
        }

        public virtual bool CanRemove()
        {
            return true;
        }

        public virtual void RunCreationAnimation()
        {
        }

        /// <summary>
        /// Plain contents have nothing to tidy up: the element is told straight away that removal is complete.
        /// </summary>
        public virtual bool StartRemoval()
        {
            // A refusal from CanRemove stops here, and the element is told nothing.
            if (!CanRemove())
            {
                return false;
            }
            // Outside an element the call is skipped, yet removal still reports success.
            this.ParentElement?.OnRemovalComplete();
            return true;
        }

        /// <summary>
        /// These explicit IDesignerContent size members map straight onto this control's
        /// FrameworkElement sizes, so setting them through the interface resizes the control
        /// itself.
        /// </summary>
        double IDesignerContent.Width { get => Width; set => Width = value; }

        double IDesignerContent.Height { get => Height; set => Height = value; }

        double IDesignerContent.MinWidth { get => MinWidth; set => MinWidth = value; }

        double IDesignerContent.MinHeight { get => MinHeight; set => MinHeight = value; }

        double IDesignerContent.MaxWidth { get => MaxWidth; set => MaxWidth = value; }

        double IDesignerContent.MaxHeight { get => MaxHeight; set => MaxHeight = value; }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
