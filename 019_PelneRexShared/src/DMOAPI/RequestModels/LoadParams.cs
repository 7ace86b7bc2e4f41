/*
 * Holds a session ID, a project path and a string-to-string variables map under the attribute
 * keys; the map is kept by reference, so edits made to it after construction still reach the JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LoadParams
    {
        #region Constructors

        public LoadParams()
        {
        }

        public LoadParams(string sessionId, string projectPath, Dictionary<string, string> variables)
        {
            SessionId = sessionId;
            ProjectPath = projectPath;
            Variables = variables;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectPath")]
        public string ProjectPath { get; set; }

        [JsonProperty(PropertyName = "variables")]
        public Dictionary<string, string> Variables { get; set; }

        #endregion
    }
}
