namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Numbers are explicit; zero, the default, is Direct.
    /// </summary>
    public enum DeliveryTypes
    {
        Direct = 0,
        Broadcast = 1,
        DirectNonFulfillment = 2
    }
}
