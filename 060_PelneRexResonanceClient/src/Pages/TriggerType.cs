namespace PelneRex.Resonance.Client.Pages
{
    /// <summary>
    /// One trigger type in the trigger tracker's type filter: its name and whether it is chosen
    /// (TriggerTypesConverter sums up the chosen ones).
    /// </summary>
    public class TriggerType
    {
        public string Name { get; set; }

        public bool IsSelected { get; set; }
    }
}
