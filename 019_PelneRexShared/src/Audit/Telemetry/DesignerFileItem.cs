namespace PelneRex.Shared.Audit.Telemetry
{
    /// <summary>
    /// Which designer makes files of a type (and subtype).
    /// </summary>
    public class DesignerFileItem
    {
        public string Designer { get; set; }

        public string Type { get; set; }

        public string SubType { get; set; }
    }
}
