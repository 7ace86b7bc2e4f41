/*
 * Pairs an id string with a location string.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class ProjectRunResponse
    {
        public string id { get; set; }

        public string location { get; set; }
    }
}
