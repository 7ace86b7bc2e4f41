using System.Collections.Generic;
using PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI.Models;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce.API.RestAPI
{
    /// <summary>
    /// The records a SOQL query answered, each read as the model class its type names.
    /// </summary>
    public class QueryResult
    {
        public int TotalSize { get; set; }

        public List<SObject> Records { get; set; } = new List<SObject>();
    }
}
