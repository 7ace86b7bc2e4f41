namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Numbers are explicit; zero, the default, is Direct.
    /// </summary>
    public enum DeliveryTypes
    {
        Direct = 0,
        Broadcast = 1,
        DirectNonFulfillment = 2,
        // The templates' own words for how they deliver; each is sent as the one of the above that it stands for.
        Advertising = Broadcast,
        SocialMedia = Broadcast,
        Api = Direct,
        Cloud = Direct,
        CSVOrFilesystem = Direct,
        Data = Direct,
        Generic = Direct,
        PushNotification = Direct,
        Unknown = Direct
    }
}
