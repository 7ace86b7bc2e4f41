/*
 * One setting entry: a key with either a single Value or a Values list, and ConfigurationHelper
 * prefers the list when it is non-empty.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class KeyValueConfig
    {
        #region -- Public Properties --

        public string Key { get; set; }

        public string Value { get; set; }

        public List<string> Values { get; set; }

        #endregion
    }
}
