using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace PelneRex.Resonance.SelectionRules.Execution
{
    /// <summary>
    /// The results of a count widget's server run (CountWidgetRuleVisualizationJob): one
    /// SelectionResults a series, kept with the execution key they were counted under.
    /// </summary>
    public class CountResultsPersistedCollection : SerializorBase, IClientJobResults
    {
        private static readonly DataContractSerializer ResultsSerializer = new DataContractSerializer(typeof(List<SelectionResults>));

        [SerializorProperty("eKey")]
        public string ExecutionKey { get; set; }

        /// <summary>
        /// The series' results in their data-contract form.
        /// </summary>
        [SerializorProperty("res")]
        public string ResultsData { get; set; }

        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber) => this;

        public List<SelectionResults> GetResults()
        {
            if (string.IsNullOrEmpty(ResultsData))
            {
                return new List<SelectionResults>();
            }
            using var reader = XmlReader.Create(new StringReader(ResultsData));
            return (List<SelectionResults>)ResultsSerializer.ReadObject(reader);
        }

        public void SetResults(List<SelectionResults> results)
        {
            using var writer = new StringWriter();
            using (var xml = XmlWriter.Create(writer))
            {
                ResultsSerializer.WriteObject(xml, results);
            }
            ResultsData = writer.ToString();
        }
    }
}
