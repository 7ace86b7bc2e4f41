/*
 * Models a named view with lists of parameter names and database field names.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class VisitorViewConfig
    {
        /// <summary>
        /// Both lists start empty rather than null, until a setter replaces them.
        /// </summary>
        public VisitorViewConfig()
        {
            ParameterNames = new List<string>();
            DatabaseFieldNames = new List<string>();
        }

        public string Name { get; set; }
        public List<string> ParameterNames { get; set; }
        public List<string> DatabaseFieldNames { get; set; }
    }
}
