using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// The named result sets an instance reports when it has run (counts per offer, output, ...).
    /// Stored as data contract XML and read back with Deserialize.
    /// </summary>
    [DataContract]
    public class InstanceResults
    {
        [DataMember]
        public List<ResultSet> Results { get; set; } = new List<ResultSet>();

        /// <summary>
        /// Adds a new, empty result set; an existing set of the same name is left as it is.
        /// </summary>
        public ResultSet AddResultSet(string name, string labelTitle, string valueTitle)
        {
            var resultSet = new ResultSet() { Name = name, LabelTitle = labelTitle, ValueTitle = valueTitle };
            Results.Add(resultSet);
            return resultSet;
        }

        /// <summary>
        /// The first result set of that name (exact match), or null.
        /// </summary>
        public ResultSet GetResultSet(string name)
        {
            return Results.FirstOrDefault(rs => rs.Name == name);
        }

        /// <summary>
        /// Drops all result sets.
        /// </summary>
        public void Clear()
        {
            Results.Clear();
        }

        /// <summary>
        /// Reads results back from their data contract XML.
        /// </summary>
        public static InstanceResults Deserialize(XElement element)
        {
            var serializer = new DataContractSerializer(typeof(InstanceResults));
            using (var reader = element.CreateReader())
            {
                return (InstanceResults)serializer.ReadObject(reader);
            }
        }
    }
}
