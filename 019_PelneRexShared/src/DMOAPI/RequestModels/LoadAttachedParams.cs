/*
 * Carries a session ID, a project file and name, and a string-to-string variables map as one JSON
 * object; the dictionary serializes as a nested object whose keys are the dictionary keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace PelneRex.Shared.DMOAPI.RequestModels
{
    public class LoadAttachedParams
    {
        #region Constructors

        public LoadAttachedParams()
        {
        }

        /// <summary>
        /// The dictionary is stored by reference, not copied, so changes the caller makes to it
        /// later still show up when this object is serialized.
        /// </summary>
        public LoadAttachedParams(string sessionId, string projectFile, string projectName, Dictionary<string, string> variables)
        {
            SessionId = sessionId;
            ProjectFile = projectFile;
            ProjectName = projectName;
            Variables = variables;
        }

        #endregion

        #region Properties

        [JsonProperty(PropertyName = "sessionId")]
        public string SessionId { get; set; }

        [JsonProperty(PropertyName = "projectFile")]
        public string ProjectFile { get; set; }

        [JsonProperty(PropertyName = "projectName")]
        public string ProjectName { get; set; }

        [JsonProperty(PropertyName = "variables")]
        public Dictionary<string, string> Variables { get; set; }

        #endregion
    }
}
