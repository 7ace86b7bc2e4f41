/*
 * Holds the connection, search and model settings a concrete provider reads, and requires each
 * subclass to turn text into an embedding vector.
 */
using System.Threading.Tasks;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing
{

    public abstract class NlpProviderBase
    {
        public virtual string Name { get; } = "Base";
        public virtual string ApiType { get; } = "base";

        public string ApiKey { get; set; }
        public string ApiBase { get; set; }
        public string ApiVersion { get; set; }
        public string ChatGptEngine { get; set; }
        public string ChatGptTemp { get; set; }
        public string EmbeddingsModel { get; set; }

        /// <summary>
        /// Both timeouts are TimeSpan.Zero unless set.
        /// </summary>
        public System.TimeSpan UpdateModelTimeOut { get; set; }
        public System.TimeSpan BuildCriteriaTimeOut { get; set; }

        // Azure Search
        public string SearchEndpoint { get; set; }
        public string SearchKey { get; set; }

        public bool EnableTrace { get; set; }

        /// <summary>
        /// Returns the vector as ReadOnlyMemory&lt;float&gt;, the same type the vectorised
        /// attribute classes store.
        /// </summary>
        public abstract Task<System.ReadOnlyMemory<float>> GenerateEmbeddings(string text);
    }
}
