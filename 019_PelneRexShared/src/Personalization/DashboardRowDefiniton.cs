#region using

using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

#endregion using

namespace PelneRex.Shared.Personalization
{
    /// <summary>
    /// A dashboard row's height rules. Height is clamped to MinHeight..MaxHeight only while
    /// IsFixedHeight is true; otherwise Height is a free value.
    /// </summary>
    public class DashboardRowDefiniton : PersistanceObjectBase, IOrderedObject
    {

        #region Member Variables
        private double _Height;
        private bool _IsFixedHeight;
        private bool _IsResizable;

        /// <summary>
        /// User specified height override to define the minimum height the row can be. Its possible this will be override though.
        /// </summary>
        private double _MinHeight;

        /// <summary>
        /// User specified height override to define the maximum height the row can be. Its possible this will be override though.
        /// </summary>
        private double _MaxHeight;
        private int _Order;


        #endregion Member Variables

        #region Constants

        /// <summary>
        /// Lowest height a row can be to ensure proper row drag/drop functionality.
        /// </summary>
        public static double AbsoluteMinHeight = 100;

        /// <summary>
        /// Largest height a row can be to ensure proper row drag/drop functionality.
        /// </summary>
        public static double AbsoluteMaxHeight = 5000;


        #endregion Constants
        #region Construction

        /// <summary>
        /// NaN height means no explicit size has been set yet.
        /// </summary>
        public DashboardRowDefiniton()
        {
            Height = Double.NaN;
            // The limits start at the absolute bounds, 100..5000.
            this.MinHeight = DashboardRowDefiniton.AbsoluteMinHeight;
            this.MaxHeight = DashboardRowDefiniton.AbsoluteMaxHeight;
        }

        #endregion Construction

        #region IOrderedObj Members

        /// <summary>
        /// Zero-based position derived from the one-based Order, so Order 1 gives Index 0.
        /// </summary>
        public int Index
        {
            get
            {
                return _Order - 1;
            }
        }

        /// <summary>
        /// Rows are never fixed in order, and assigning this property has no effect.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        #endregion IOrderedObj Members
        #region IOrderedObj Members


        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order == value)
                {
                    return;
                }
                _Order = value;

                RaisePropertyChanged("Order");
                // Index is derived from Order, so it is also reported as changed.
                RaisePropertyChanged("Index");
            }
        }

        #endregion IOrderedObj Members

        #region Properties
        /// <summary>
        /// Parent Dashboard that this row is a part of.
        /// </summary>
        public Dashboard ParentDashboard { get; set; }

        /// <summary>
        /// Height of the row in pixels.
        /// </summary>
        [SerializorProperty("h")]
        public double Height
        {
            get
            {
                return _Height;
            }
            set
            {

                if (_Height == value)
                {
                    return;
                }

                // Clamping example: with limits 100..5000, setting 50 stores 100 and setting 6000
                // stores 5000.
                if (IsFixedHeight)
                {
                    double height = Math.Max(value, this.MinHeight);
                    _Height = Math.Min(height, this.MaxHeight);
                }
                else
                {
                    _Height = value;
                }
                RaisePropertyChanged("Height");
            }
        }


        /// <summary>
        /// A toggle that causes the height of the columns be explicity defined in pixels. false will allow the height to be a flexible star. (e.g. 1*)
        /// </summary>
        [SerializorProperty("isf")]
        public bool IsFixedHeight
        {
            get
            {
                return _IsFixedHeight;
            }
            set
            {

                if (_IsFixedHeight == value)
                {
                    return;
                }
                _IsFixedHeight = value;
                // Switching to fixed height clamps the current value. A NaN height stays NaN,
                // because Math.Max and Math.Min return NaN when either argument is NaN.
                if (IsFixedHeight)
                {
                    double height = Math.Max(this.Height, this.MinHeight);
                    this.Height = Math.Min(height, this.MaxHeight);
                }

                RaisePropertyChanged("IsFixedHeight");
            }
        }

        /// <summary>
        /// A toggle that causes the user to be able to resize the height of this row.
        /// </summary>
        [SerializorProperty("isR")]
        public bool IsResizable
        {
            get
            {
                return _IsResizable;
            }
            set
            {

                if (_IsResizable == value)
                {
                    return;
                }
                _IsResizable = value;
                RaisePropertyChanged("IsResizable");
            }
        }

        /// <summary>
        /// Minimum height the row can be. This can be override if it is less than <see cref="AbsoluteMinHeight"/> to ensure proper row drag/drop functionality.
        /// </summary>
        [SerializorProperty("minH")]
        public double MinHeight
        {
            get
            {
                return _MinHeight;
            }
            set
            {

                if (_MinHeight == value)
                {
                    return;
                }
                _MinHeight = value;

                // A requested minimum below AbsoluteMinHeight is raised to it, so setting 40
                // stores 100.
                _MinHeight = Math.Max(DashboardRowDefiniton.AbsoluteMinHeight, _MinHeight);
                if (IsFixedHeight)
                {
                    this.Height = Math.Max(_MinHeight, this.Height);
                }
                RaisePropertyChanged("MinHeight");
            }
        }

        /// <summary>
        /// Maximum height the row can be. This can be override if it is greated than <see cref="AbsoluteMaxHeight"/> to ensure proper row drag/drop functionality.
        /// </summary>
        [SerializorProperty("maxH")]
        public double MaxHeight
        {
            get
            {
                return _MaxHeight;
            }
            set
            {
                if (_MaxHeight == value)
                {
                    return;
                }
                _MaxHeight = value;

                // A requested maximum above AbsoluteMaxHeight is lowered to it, so setting 9000
                // stores 5000.
                _MaxHeight = Math.Min(DashboardRowDefiniton.AbsoluteMaxHeight, _MaxHeight);
                if (IsFixedHeight)
                {
                    this.Height = Math.Min(_MaxHeight, this.Height);
                }
                RaisePropertyChanged("MaxHeight");
            }
        }



        #endregion Properties
    }
}
