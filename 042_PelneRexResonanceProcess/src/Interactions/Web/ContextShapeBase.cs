/*
 * Abstract base that stores a shape's location, size, path and visibility as serializable
 * properties with change notification. Each setter returns early when the value is unchanged and
 * otherwise raises PropertyChanged for that property. Only a visibility change goes further: it
 * also calls the abstract aggregated-change method and then the overridable RaiseHasVisibleShapes
 * hook, in that order.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public abstract class ContextShapeBase : SerializorBase, IContextShape
    {
        private double _shapeLocationX;
        private double _shapeLocationY;
        /// <summary>
        /// Height and width start at 200 while the location starts at 0,0, so a new shape already
        /// has a nonzero size before any value is loaded.
        /// </summary>
        private double _shapeHeight = 200;
        private double _shapeWidth = 200;
        private string _shapePath;
        private bool _isShapeVisible;

        /// <summary>
        /// Derived types implement this to raise their combined change notifications; the
        /// visibility setter calls it with the default false.
        /// </summary>
        public abstract void RaiseAggregatedPropertyChangeEvents(bool hasStructureChanged = false);

        /// <summary>
        /// Tags the property with the key "sLX" for SerializorBase; the other shape properties
        /// carry their own short keys in the same way.
        /// </summary>
        [SerializorProperty("sLX")]
        public double ShapeLocationX
        {
            get { return _shapeLocationX; }
            set
            {
                // Exact double comparison: assigning the same value again returns here, so a
                // repeated set raises only one PropertyChanged.
                if (_shapeLocationX == value)
                {
                    return;
                }

                _shapeLocationX = value;
                RaisePropertyChanged(nameof(ShapeLocationX));
            }
        }

        [SerializorProperty("sLY")]
        public double ShapeLocationY
        {
            get { return _shapeLocationY; }
            set
            {
                if (_shapeLocationY == value)
                {
                    return;
                }

                _shapeLocationY = value;
                RaisePropertyChanged(nameof(ShapeLocationY));
            }
        }

        [SerializorProperty("sH")]
        public double ShapeHeight
        {
            get { return _shapeHeight; }
            set
            {
                if (_shapeHeight == value)
                {
                    return;
                }

                _shapeHeight = value;
                RaisePropertyChanged(nameof(ShapeHeight));
            }
        }

        [SerializorProperty("sW")]
        public double ShapeWidth
        {
            get { return _shapeWidth; }
            set
            {
                if (_shapeWidth == value)
                {
                    return;
                }

                _shapeWidth = value;
                RaisePropertyChanged(nameof(ShapeWidth));
            }
        }

        [SerializorProperty("sPth")]
        public string ShapePath
        {
            get { return _shapePath; }
            set
            {
                // String == compares by value in C#, so reassigning equal text, or null over null,
                // returns without a notification.
                if (_shapePath == value)
                {
                    return;
                }

                _shapePath = value;
                RaisePropertyChanged(nameof(ShapePath));
            }
        }

        [SerializorProperty("iSV")]
        public bool IsShapeVisible
        {
            get { return _isShapeVisible; }
            set
            {
                if (_isShapeVisible == value)
                {
                    return;
                }

                _isShapeVisible = value;
                RaisePropertyChanged(nameof(IsShapeVisible));
                // Raised after this property's own notification, and only for visibility;
                // location, size and path changes never reach these two calls.
                RaiseAggregatedPropertyChangeEvents();
                RaiseHasVisibleShapes();
            }
        }

        /// <summary>
        /// Empty by default, so nothing happens after a visibility change unless a derived type
        /// overrides it.
        /// </summary>
        public virtual void RaiseHasVisibleShapes()
        {
        }
    }
}
