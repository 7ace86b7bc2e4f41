/*
 * Holds one name string; with no access modifier it stays internal to its assembly.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    class ProjectName
    {
        public string name { get; set; }
    }
}
