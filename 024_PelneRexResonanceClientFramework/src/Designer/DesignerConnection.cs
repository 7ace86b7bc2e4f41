using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework.Designer
{
    /// <summary>
    /// A link drawn on a DesignerCanvas from a source element to a sink element. Its PathGeometry runs from the
    /// source's centre to the sink's and follows both as they move.
    /// </summary>
    public class DesignerConnection : Control, IDesignerSelectable, INotifyPropertyChanged
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(DesignerConnection), new PropertyMetadata(false));

        public static readonly DependencyProperty PathGeometryProperty =
            DependencyProperty.Register("PathGeometry", typeof(PathGeometry), typeof(DesignerConnection), new PropertyMetadata(null));

        private IDesignerElement? _source;
        private IDesignerElement? _sink;
        private string? _sinkLabel;
        private string? _sinkToolTip;
        private bool _isDataInputSource;

        public DesignerConnection()
        {
        }

        public DesignerConnection(IDesignerElement source, IDesignerElement sink)
        {
            this.Source = source;
            this.Sink = sink;
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public PathGeometry? PathGeometry
        {
            get { return (PathGeometry?)GetValue(PathGeometryProperty); }
            set { SetValue(PathGeometryProperty, value); }
        }

        public IDesignerElement? Source
        {
            get
            {
                return _source;
            }
            set
            {
                if (_source == value)
                {
                    return;
                }
                Detach(_source);
                _source = value;
                Attach(_source);
                RaisePropertyChanged(nameof(Source));
                UpdatePathGeometry();
            }
        }

        public IDesignerElement? Sink
        {
            get
            {
                return _sink;
            }
            set
            {
                if (_sink == value)
                {
                    return;
                }
                Detach(_sink);
                _sink = value;
                Attach(_sink);
                RaisePropertyChanged(nameof(Sink));
                UpdatePathGeometry();
            }
        }

        /// <summary>
        /// The ID of the source's attached object (Guid.Empty when it has none).
        /// </summary>
        public Guid SourceID => _source?.AttachedObjectID ?? Guid.Empty;

        /// <summary>
        /// The ID of the sink's attached object (Guid.Empty when it has none).
        /// </summary>
        public Guid SinkID => _sink?.AttachedObjectID ?? Guid.Empty;

        public string? SinkLabel
        {
            get
            {
                return _sinkLabel;
            }
            set
            {
                _sinkLabel = value;
                RaisePropertyChanged(nameof(SinkLabel));
            }
        }

        public string? SinkToolTip
        {
            get
            {
                return _sinkToolTip;
            }
            set
            {
                _sinkToolTip = value;
                RaisePropertyChanged(nameof(SinkToolTip));
            }
        }

        /// <summary>
        /// A connection that only shows where a block's data comes from; it is not saved with the diagram.
        /// </summary>
        public bool IsDataInputSource
        {
            get
            {
                return _isDataInputSource;
            }
            set
            {
                _isDataInputSource = value;
                RaisePropertyChanged(nameof(IsDataInputSource));
            }
        }

        private void Attach(IDesignerElement? element)
        {
            if (element is INotifyPropertyChanged notify)
            {
                notify.PropertyChanged += Element_PropertyChanged;
            }
        }

        private void Detach(IDesignerElement? element)
        {
            if (element is INotifyPropertyChanged notify)
            {
                notify.PropertyChanged -= Element_PropertyChanged;
            }
        }

        private void Element_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDesignerElement.Position))
            {
                UpdatePathGeometry();
            }
        }

        /// <summary>
        /// A straight line from the centre of the source to the centre of the sink; none while either end is
        /// missing.
        /// </summary>
        public void UpdatePathGeometry()
        {
            if (_source == null || _sink == null)
            {
                this.PathGeometry = null;
                return;
            }

            var figure = new PathFigure { StartPoint = _source.Position, IsClosed = false, IsFilled = false };
            figure.Segments.Add(new LineSegment(_sink.Position, true));
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            this.PathGeometry = geometry;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
