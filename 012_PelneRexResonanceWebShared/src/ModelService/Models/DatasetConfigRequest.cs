/*
 * Wraps a list of InputField entries under a single inputFields property.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models
{
    public class DatasetConfigRequest
    {
        public List<InputField> inputFields { get; set; }
    }
}
