/*
 * Mutable records hold string, flag and timeout settings, with value-based equality;
 * NLPModelSettings sits under Model, which stays null unless set.
 */
namespace PelneRex.Shared.Configuration.Core
{
    public record class NLPSettings
    {
        public string? ApiKey { get; set; }

        public string? ApiBase { get; set; }

        public string? ApiVersion { get; set; }

        /// <summary>
        /// Kept as a string rather than a number, so any parsing is left to the code that reads it.
        /// </summary>
        public string? ChatGptTemp { get; set; }

        public string? ChatGptEngine { get; set; }

        public string? SearchEndpoint { get; set; }

        public string? SearchKey { get; set; }

        public string? EmbeddingsModel { get; set; }

        public bool EnableTrace { get; set; }

        public NLPModelSettings? Model { get; set; }

        /// <summary>
        /// Falls back to 30 minutes when left unset; BuildCriteriaTimeOut below falls back to 2
        /// minutes.
        /// </summary>
        public TimeSpan UpdateModelTimeOut { get; set; } = TimeSpan.FromMinutes(30);

        public TimeSpan BuildCriteriaTimeOut { get; set; } = TimeSpan.FromMinutes(2);
    }

    public record class NLPModelSettings
    {
        public string? ConnectionString { get; set; }

        public string? ContainerName { get; set; }

        public string? BlobFolder { get; set; }

        /// <summary>
        /// Stays zero unless set.
        /// </summary>
        public int ModelDimensions { get; set; }
    }
}
