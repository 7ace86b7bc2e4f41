/*
 * Pairs a placeholder name with the text ConfigParameter substitutes for ({name}) in its string
 * value.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Configuration
{
    public class ConfigurationToken
    {

        #region Properties
        [SerializorProperty("pN")]
        public string ParameterName { get; set; }

        [SerializorProperty("pV")]
        public String ParameterValue { get; set; }
        #endregion

    }
}
