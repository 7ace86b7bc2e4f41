namespace PelneRex.Resonance.ClientPlugins.SurveyGizmo.DataContracts
{
    /// <summary>
    /// a key-value pair
    /// </summary>
    public record AlchemerUrlAttributes
    {
        /// <summary>
        /// Unlike the other records here, this one is not a data contract.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
