/*
 * Holds one column of a dynamic table: the attribute it shows, a text column length, an HTML style
 * and a sort position. Each setter ignores unchanged values, otherwise stores the value and raises
 * a property-changed notification. Changing the attribute also re-runs validation and asks the
 * parent table, when set, to refresh its realtime-dynamic enabled state.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers;

public class DynamicTableColumn : SerializorBase, IOrderedObject
{
    /// <summary>
    /// May be null, so the Attribute setter reaches it through a null-conditional call.
    /// </summary>
    [ParentSerializorObject]
    public DynamicTableContent ParentTable { get; set; }

    private IAttribute _Attribute;
    [SerializorProperty("attr", IsDynamic = true)]
    public IAttribute Attribute
    {
        get => _Attribute;
        set
        {
            if (_Attribute != value)
            {
                this._Attribute = value;
                this.RaisePropertyChanged(nameof(Attribute));

                this.ValidationStateChanged();

                this.ParentTable?.RaiseRealtimeDynamicEnabledChange();
            }
        }
    }

    private int _TextColumnLength;
    [SerializorProperty("tCL")]
    public int TextColumnLength
    {
        get => _TextColumnLength;
        set
        {
            if (_TextColumnLength != value)
            {
                this._TextColumnLength = value;
                this.RaisePropertyChanged(nameof(TextColumnLength));
            }
        }
    }
    
    private string _HTML_ColumnStyle;
    [SerializorProperty("htCS")]
    public string HTML_ColumnStyle
    {
        get => _HTML_ColumnStyle;
        set
        {
            if (_HTML_ColumnStyle != value)
            {
                _HTML_ColumnStyle = value;
                this.RaisePropertyChanged(nameof(HTML_ColumnStyle));
            }
        }
    }

    /// <summary>
    /// Columns always report a movable position, and assignments to this property are discarded.
    /// </summary>
    public bool IsFixedOrder { get => false; set { } }

    private int _Order;
    public int Order
    {
        get => _Order;
        set
        {
            if (_Order == value)
            {
                return;
            }

            _Order = value;
            // Unlike the other setters, Order notifies through the base three-argument overload
            // and has no serialization attribute.
            base.RaisePropertyChanged(this, nameof(Order), false);
        }
    }
}
