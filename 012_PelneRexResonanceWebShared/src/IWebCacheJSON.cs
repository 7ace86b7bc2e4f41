/*
 * Extends the string cache with entries written from an IWebSerializor, with an option to
 * compress, and read back as an untyped object.
 */
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Configuration.Core;
using PelneRex.Shared.Configuration.Security;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Web.Shared
{
    public interface IWebCacheJSON : IWebCache
    {
        Task PutJSONAsync(string key, IWebSerializor value, int duration, bool compress);
        Task<object> GetJSONAsync(string key);
        Task DeleteJSONAsync(string key);
    }
}
