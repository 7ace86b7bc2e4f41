using System.IO;
using System.Net;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.BulkDataLoad
{
    /// <summary>
    /// The answer of a request that failed with an HTTP error status, so that a <see cref="WebException"/> carries its
    /// body to <see cref="ExceptionHelper.GetServerFault{T}"/>.
    /// </summary>
    internal sealed class ServerFaultResponse : WebResponse
    {
        private readonly byte[] _content;

        public ServerFaultResponse(Stream content)
        {
            using var copy = new MemoryStream();
            content?.CopyTo(copy);
            _content = copy.ToArray();
        }

        public override long ContentLength => _content.Length;

        public override Stream GetResponseStream() => new MemoryStream(_content, false);
    }
}
