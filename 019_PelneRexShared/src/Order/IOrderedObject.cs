/*
 * An item's position value plus a flag that marks it as fixed in place.
 */
namespace PelneRex.Shared.Order
{
    public interface IOrderedObject
    {
        int Order { get; set; }
        bool IsFixedOrder { get; set; }
    }
}
