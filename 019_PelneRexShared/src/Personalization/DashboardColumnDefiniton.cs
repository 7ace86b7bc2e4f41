/*
 * Holds one dashboard column's width settings and its place in an ordered collection. Width is
 * clamped to the MinWidth–MaxWidth range only while IsFixedWidth is set. Those bounds are
 * themselves clamped to the shared AbsoluteMinWidth and AbsoluteMaxWidth. Index, derived from the
 * 1-based Order, is what Dashboard uses to shift cells when columns are added, removed or moved.
 */
using System;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Order;

namespace PelneRex.Shared.Personalization
{
    public class DashboardColumnDefiniton : PersistanceObjectBase, IOrderedObject
    {
        private double _Width;

        private bool _IsFixedWidth;

        private bool _IsResizable;

        private double _MinWidth;

        private double _MaxWidth;

        private int _Order;

        public Dashboard ParentDashboard { get; set; }

        public DashboardColumnDefiniton()
        {
            // Width starts as NaN and the bounds start at the absolute limits. IsFixedWidth is
            // still false here, so nothing is clamped.
            Width = double.NaN;
            MinWidth = AbsoluteMinWidth;
            MaxWidth = AbsoluteMaxWidth;
        }

        [SerializorProperty("w")]
        public double Width
        {
            get
            {
                return _Width;
            }
            set
            {
                // NaN never equals itself, so assigning NaN again still passes this check and
                // raises Width.
                if (_Width != value)
                {
                    if (IsFixedWidth)
                    {
                        double v = Math.Max(value, MinWidth);
                        _Width = Math.Min(v, MaxWidth);
                    }
                    else
                    {
                        _Width = value;
                    }
                    RaisePropertyChanged("Width");
                }
            }
        }

        [SerializorProperty("ifw")]
        public bool IsFixedWidth
        {
            get
            {
                return _IsFixedWidth;
            }
            set
            {
                if (_IsFixedWidth != value)
                {
                    _IsFixedWidth = value;
                    // Turning fixed width on pulls the current width into range. A NaN width stays
                    // NaN, because Math.Max and Math.Min return NaN when either argument is NaN.
                    if (IsFixedWidth)
                    {
                        double v = Math.Max(Width, MinWidth);
                        Width = Math.Min(v, MaxWidth);
                    }
                    RaisePropertyChanged("IsFixedWidth");
                }
            }
        }

        [SerializorProperty("iR")]
        public bool IsResizable
        {
            get
            {
                return _IsResizable;
            }
            set
            {
                if (_IsResizable != value)
                {
                    _IsResizable = value;
                    RaisePropertyChanged("IsResizable");
                }
            }
        }

        [SerializorProperty("minW")]
        public double MinWidth
        {
            get
            {
                return _MinWidth;
            }
            set
            {
                if (_MinWidth != value)
                {
                    _MinWidth = value;
                    // The lower bound never drops below AbsoluteMinWidth, so setting 50 stores
                    // 100. Under fixed width, the width is raised to meet it.
                    _MinWidth = Math.Max(AbsoluteMinWidth, _MinWidth);
                    if (IsFixedWidth)
                    {
                        Width = Math.Max(_MinWidth, Width);
                    }
                    RaisePropertyChanged("MinWidth");
                }
            }
        }

        [SerializorProperty("maxW")]
        public double MaxWidth
        {
            get
            {
                return _MaxWidth;
            }
            set
            {
                if (_MaxWidth != value)
                {
                    _MaxWidth = value;
                    // Capped at AbsoluteMaxWidth, so setting 8000 stores 5000. Under fixed width,
                    // the width is lowered to fit.
                    _MaxWidth = Math.Min(AbsoluteMaxWidth, _MaxWidth);
                    if (IsFixedWidth)
                    {
                        Width = Math.Min(_MaxWidth, Width);
                    }
                    RaisePropertyChanged("MaxWidth");
                }
            }
        }

        /// <summary>
        /// Shared by every instance. The constructor and the bound setters read these values.
        /// </summary>
        public static double AbsoluteMinWidth = 100;

        public static double AbsoluteMaxWidth = 5000;
        /// <summary>
        /// Order is 1-based and Index is 0-based: Order 1 gives Index 0, and the default Order 0
        /// gives -1. Order's setter raises Index too because Index is derived from it.
        /// </summary>
        public int Index { get {return _Order - 1;} }
        /// <summary>
        /// Always reports false, and assignments are ignored.
        /// </summary>
        public bool IsFixedOrder { get {return false;} set{} }
        public int Order { get {return _Order;} set { if (_Order!=value){ _Order=value; RaisePropertyChanged("Order");RaisePropertyChanged("Index");}}}
    }
}
