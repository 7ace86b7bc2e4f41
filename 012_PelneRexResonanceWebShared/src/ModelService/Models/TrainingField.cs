/*
 * Names one field and holds its fieldUsage, enumProcess and missingData settings as strings.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class TrainingField
    {
        public string name { get; set; }

        public string fieldUsage { get; set; }

        public string enumProcess { get; set; }

        public string missingData { get; set; }
    }
}
