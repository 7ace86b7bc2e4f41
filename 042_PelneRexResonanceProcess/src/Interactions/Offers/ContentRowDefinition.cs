using PelneRex.Shared.Serialization;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class ContentRowDefinition :
        PersistanceObjectBase,
        PelneRex.Shared.Order.IOrderedObject
    {
        #region Height

        private int? _height;
        [SerializorProperty("h")]
        public int? Height
        {
            get
            {
                return _height;
            }
            set
            {
                if (_height != value)
                {
                    _height = value;
                    RaisePropertyChanged("Height");
                }
            }
        }

        #endregion
        #region HTMLHeight

        /// <summary>
        /// Get's the height the Row Definition, in pixels.
        /// If the Height property is set to a value greater than 0, then it simply returns that value.
        /// If the Height property is empty or 0, then it will divide the spare height equally among each row that has at an undefined height.
        /// </summary>
        public int? HTMLHeight
        {
            get
            {
                if (
                    _height.HasValue && _height > 0)
                    return _height;

                if (Layout == null)
                    return _height;
                // A layout with no positive height leaves undefined rows without a pixel height,
                // so null is returned rather than a guess.
                if (Layout.Height == null || (int)Layout.Height.Value <= 0)
                    return null;
                int layoutHeight = (int)Layout.Height;
                // Only rows with a positive height count as fixed; rows with null, zero or
                // negative heights share what remains.
                int fixedHeight = Convert.ToInt32(Layout.RowDefinitions.Where(
                    r => r._height.HasValue && r.Height > 0).Select(
                        r => r.Height).Sum());

                double spareHeight = Convert.ToDouble(layoutHeight - fixedHeight);
                // When fixed rows already fill or exceed the layout height, undefined rows get 0
                // rather than a negative height.
                if (spareHeight <= 0)
                    return 0;

                // evenly divide spare height among rows with no height defined.
                int countNotDefined = Layout.RowDefinitions.Where(
                    r => r.Height == null || r.Height <= 0).Count();
                if (countNotDefined == 0)
                    return 0;

                // Example: layout height 300, one fixed row of 100, two undefined rows gives 200 /
                // 2 = 100 each. Rounding can make the rows total a pixel more or less than the
                // layout.
                return (int)Math.Round(spareHeight / countNotDefined);
            }
        }
        #endregion

        #region Parent Layout

        public ContentLayout Layout { get; set; }

        #endregion

        #region PelneRex.Shared.Order.IOrderedObject Members

        /// <summary>
        /// Gets the zero-based index of the container.
        /// </summary>
        public int Index
        {
            get
            {
                // Order is treated as one-based, so Order 1 maps to Index 0 and an unset Order of
                // 0 gives -1.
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
                    // Index is derived from Order, so its change is raised as well for anything
                    // bound to it.
                    RaisePropertyChanged("Index");
                }
            }
        }

        #endregion
    }
}
