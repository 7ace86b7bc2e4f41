namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    /// <summary>
    /// One column definition, sent inside DatasetConfigRequest.inputFields.
    /// </summary>
    public class InputField
    {
        public string name { get; set; }
        public string type { get; set; } /* can be NVARCHAR2, NUMBER, TIMESTAMP, BLOB */
        public int size { get; set; }
    }
}
