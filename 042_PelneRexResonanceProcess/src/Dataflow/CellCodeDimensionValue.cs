/*
 * Pairs a cell code dimension with one selected attribute constant as a persisted, orderable
 * object, raising a property-change notification whenever the dimension, value or position
 * changes. Dimension and Value serialize under short keys, while IsAnyValueSelected is computed
 * from both.
 */
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Process.Dataflow
{
    public class CellCodeDimensionValue : PersistanceObjectBase, IOrderedObject
    {
        private ICellCodeDimension? _Dimension;
        [SerializorProperty("dim")]
        public ICellCodeDimension? Dimension
        {
            get { return _Dimension; }
            set
            {
                // Equal assignments return early, so no change event fires for a no-op.
                if (_Dimension == value)
                {
                    return;
                }
                _Dimension = value;
                RaisePropertyChanged(nameof(Dimension));
            }
        }
        private AttributeConstant? _Value;
        [SerializorProperty("av")]
        public AttributeConstant? Value
        {
            get { return _Value; }
            set
            {
                // Compared by reference, so a distinct but equal constant still counts as a
                // change.
                if (ReferenceEquals(_Value, value))
                {
                    return;
                }
                _Value = value;
                RaisePropertyChanged(nameof(Value));
                // IsAnyValueSelected depends on Value, so its listeners are notified too.
                RaisePropertyChanged(nameof(IsAnyValueSelected));
            }
        }
        public bool IsAnyValueSelected
        {
            get
            {
                // True only for the very instance the dimension holds as its default; Dimension
                // must be set beforehand.
                return ReferenceEquals(_Value, _Dimension!.DefaultSelectedValue);
            }
        }

        /// <summary>
        /// Always reports false and discards assigned values.
        /// </summary>
        public bool IsFixedOrder { get { return false; } set { } }

        private int _Order;
        public int Order
        {
            get { return _Order; }
            set
            {
                if (_Order == value)
                {
                    return;
                }
                _Order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }
    }
}
