/*
 * Holds one attribute entry of a customer view, together with its sorting settings. Each property
 * setter stores the new value and calls RaisePropertyChanged only when the value differs from the
 * current one. Order and IsFixedOrder carry no SerializorProperty key, unlike the attribute, type
 * and ordering flags.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.SingleView
{
    using PelneRex.Resonance.Attribute;

    public class CustomerViewAttribute : SerializorBase, IOrderedObject
    {
        private IAttribute _attribute;

        private bool _isOrderByAttribute;

        private OrderByDirection _orderByDirection;

        private int _order;

        /// <summary>
        /// Back-reference to the containing group; it has no backing field or change check, so
        /// setting it never raises a notification.
        /// </summary>
        [ParentSerializorObject]
        public CustomerViewAttributeGroup ParentGroup { get; set; }

        [SerializorProperty("attr", IsDynamic = true)]
        public IAttribute Attribute
        {
            get => _attribute;
            set
            {
                // Compares by reference rather than Equals, so assigning a different instance that
                // would compare equal still replaces the field and raises the notification.
                if (ReferenceEquals(_attribute, value))
                {
                    return;
                }
                _attribute = value;
                RaisePropertyChanged(nameof(Attribute));
            }
        }

        /// <summary>
        /// Initialised to Other, so a new instance reports Other before any assignment.
        /// </summary>
        private AttributeType _attributeType = AttributeType.Other;

        [SerializorProperty("aT")]
        public AttributeType AttributeType
        {
            get => _attributeType;
            set
            {
                if (_attributeType == value)
                {
                    return;
                }
                _attributeType = value;
                RaisePropertyChanged(nameof(AttributeType));
            }
        }

        [SerializorProperty("iOBA")]
        public bool IsOrderByAttribute
        {
            get => _isOrderByAttribute;
            set
            {
                if (_isOrderByAttribute == value)
                {
                    return;
                }
                _isOrderByAttribute = value;
                RaisePropertyChanged(nameof(IsOrderByAttribute));
            }
        }

        [SerializorProperty("oBD")]
        public OrderByDirection OrderByDirection
        {
            get => _orderByDirection;
            set
            {
                if (_orderByDirection == value)
                {
                    return;
                }
                _orderByDirection = value;
                RaisePropertyChanged(nameof(OrderByDirection));
            }
        }

        /// <summary>
        /// Always reports false and discards assignments, so this object is never fixed through
        /// this property.
        /// </summary>
        public bool IsFixedOrder { get => false; set { } }

        public int Order
        {
            get => _order;
            set
            {
                if (_order == value)
                {
                    return;
                }
                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }
    }
}
