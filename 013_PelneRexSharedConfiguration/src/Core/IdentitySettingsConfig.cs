/*
 * Configures identity key naming and merging: a master key name with aliases, alternative keys,
 * and two merge switches, each on by default, each with its own exclusion list.
 */
using System.Collections.Generic;

namespace PelneRex.Shared.Configuration.Core
{
    public class IdentitySettingsConfig
    {
        public string? MasterKeyName { get; set; }
        public List<string> MasterKeyAliases { get; set; } = new();
        public List<string> AlternativeKeys { get; set; } = new();

        public bool MergeParameters { get; set; } = true;
        public bool MergeCALAttributes { get; set; } = true;

        public List<string> ParameterMergeExclusions { get; set; } = new();
        public List<string> CALMergeExclusions { get; set; } = new();
    }
}
