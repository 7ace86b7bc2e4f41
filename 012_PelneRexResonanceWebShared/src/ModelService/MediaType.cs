/*
 * Content media kinds, with None as 0 so an unset value reads as None.
 */
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
    public enum MediaType
    {
        None = 0,
        Text = 1,
        JSON = 2,
        XML = 3,
        Form = 4
    }
}
