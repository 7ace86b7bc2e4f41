/*
 * Kind of list: an outbound data transfer or a subscription group.
 */
namespace PelneRex.Resonance.Process.Interactions.Lists
{
    public enum ListType
    {
        DataTransferOut = 0,
        SubscriptionGroup = 1
    }
}
