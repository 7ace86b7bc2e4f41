namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Zero, the default, is None, meaning no special decimal formatting.
    /// </summary>
    public enum DecimalStyle
    {
        None = 0,
        Currency = 1,
        Percentage = 2,
        /// <summary>
        /// Rounded to NumberOfDecimalPlaces in the current culture; the SendGrid channel writes
        /// it as Custom_FormatCurrency2(field,culture,places).
        /// </summary>
        Round = 3
    }
}
