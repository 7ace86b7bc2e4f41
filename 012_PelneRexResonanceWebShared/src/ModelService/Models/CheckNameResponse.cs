/*
 * Wraps one boolean, carried in a lowercase property named response.
 */
namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class CheckNameResponse
    {
        public bool response { get; set; }
    }
}
