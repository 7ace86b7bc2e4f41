using PelneRex.Resonance.Web.Shared.RealtimeServiceModels;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared.Plugins
{
    /// <summary>
    /// Plugins that execute custom logic after NORTALIA forms are processed.
    /// </summary>
    public interface IFormProcessingPlugin : IRealtimePlugin
    {
        /// <summary>
        /// Receives the form data and returns no result.
        /// </summary>
        Task ExecuteAsync(NORTALIAFormData formData);
    }
}
