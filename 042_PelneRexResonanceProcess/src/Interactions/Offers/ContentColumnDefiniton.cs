using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// One column of a ContentLayout. A null or non-positive Width means the column shares the
    /// spare layout width.
    /// </summary>
    public class ContentColumnDefiniton :
        PersistanceObjectBase,
        PelneRex.Shared.Order.IOrderedObject
    {
        #region Width

        private int? _width;
        [SerializorProperty("w")]
        public int? Width
        {
            get
            {
                return _width;
            }
            set
            {
                if (_width != value)
                {
                    _width = value;
                    RaisePropertyChanged("Width");
                }
            }
        }
        #endregion
        #region HTMLWidth

        /// <summary>
        /// Get's the width of this column definition, in pixels.
        /// If the Width property is set to a value greater than 0, then it simply returns that value.
        /// If the Width property is empty or 0, then it will divide the spare width evenly among each column definition 
        /// that has an undefined width property.
        /// </summary>
        public int? HTMLWidth
        {
            get
            {
                if (_width.HasValue && _width > 0)
                    return _width;

                if (Layout == null)
                    return _width;
                // A layout with no positive width leaves undefined columns without a pixel width,
                // so null is returned.
                if (Layout.Width == null || (int)Layout.Width.Value <= 0)
                    return null;
                int layoutWidth = (int)Layout.Width;
                // Only columns with a positive width count as fixed; the remaining columns split
                // the leftover width.
                int fixedWidth = Convert.ToInt32(Layout.ColumnDefinitions.Where(
                    c => c.Width.HasValue && c.Width.Value > 0).Select(
                        c => c.Width).Sum());

                double spareWidth = Convert.ToDouble(layoutWidth - fixedWidth);
                // Fixed columns that already fill the layout width leave 0 for each undefined
                // column, never a negative width.
                if (spareWidth <= 0)
                    return 0;

                // evenly divide spare width among columns with no width defined.
                int countNotDefined = Layout.ColumnDefinitions.Where(
                    c => c.Width == null || c.Width <= 0).Count();
                if (countNotDefined == 0)
                    return 0;

                // Example: layout width 600, fixed columns of 200 and 100, three undefined columns
                // gives 300 / 3 = 100 each. Rounding can leave the total off by a pixel.
                return (int)Math.Round(spareWidth / countNotDefined);
            }
        }
        #endregion

        #region Parent Layout

        /// <summary>
        /// A reference to the layout this column belongs to.
        /// </summary>
        public ContentLayout Layout { get; set; }

        #endregion

        #region IOrderedObject Members

        /// <summary>
        /// Gets the zero-based index of the container.
        /// </summary>
        public int Index
        {
            get
            {
                return _Order - 1;
            }
        }

        /// <summary>
        /// Order is always free to change here, and writes to IsFixedOrder are ignored.
        /// </summary>
        public bool IsFixedOrder
        {
            get
            {
                return false;
            }
            set
            {
                // does nothing
            }
        }

        private int _Order;
        [SerializorProperty("o")]
        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order != value)
                {
                    _Order = value;
                    RaisePropertyChanged("Order");
                    // Index is derived from Order, so its change is raised too.
                    RaisePropertyChanged("Index");
                }
            }
        }

        #endregion
    }
}
