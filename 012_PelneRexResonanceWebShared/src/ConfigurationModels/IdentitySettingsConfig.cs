/*
 * Options for the master identity key: its name, its aliases and alternative keys, and whether
 * parameters and CAL attributes are merged, each with its own exclusion list.
 */
using System.Collections.Generic;


namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    /// <summary>
    /// Configuration items for NORTALIAWeb which act on the master identity key
    /// </summary>
    public class IdentitySettingsConfig
    {
        #region __ Constructor __

        public IdentitySettingsConfig()
        {
            // Both merges start on, and all four lists start empty rather than null, so a new
            // instance can be iterated without null checks.
            this.MergeParameters = true;
            this.MergeCALAttributes = true;
            this.MasterKeyAliases = new List<string>();            
            this.AlternativeKeys = new List<string>();
            this.ParameterMergeExclusions = new List<string>();
            this.CALMergeExclusions = new List<string>();
        }

        #endregion

        #region __ Properties __

        public string MasterKeyName { get; set; }

        public List<string> MasterKeyAliases { get; set; }

        public List<string> AlternativeKeys { get; set; }
        
        public bool MergeParameters { get; set; }

        public bool MergeCALAttributes { get; set; }

        public List<string> ParameterMergeExclusions { get; set; }

        public List<string> CALMergeExclusions { get; set; }

        #endregion


    }
}
