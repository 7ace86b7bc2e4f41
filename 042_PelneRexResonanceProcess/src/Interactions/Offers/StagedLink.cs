namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A name and URL pair read from the staged review metadata of an offer.
    /// </summary>
    public class StagedLink
    {
        /// <summary>
        /// The name of the staged item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The URL of the staged item.
        /// </summary>
        public string URL { get; set; }
    }
}
