namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// The name under which FulfillmentStateChooser's markup finds the converter of
    /// PelneRex.Resonance.ClientFramework.Controls.
    /// </summary>
    public class SelectedFulfillmentMetricsConverter : Controls.SelectedFulfillmentMetricsConverter
    {
    }
}
