/*
 * Holds a string as a char array, and that private field is the serialized member. ToString
 * rebuilds the string, Dispose drops the array reference, and IsSet reports whether any characters
 * remain.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class SensitiveText : IDisposable
    {
        [DataMember]
        private char[] _chars;

        public SensitiveText(string value)
        {
            _chars = value?.ToCharArray();
        }

        public void Dispose()
        {
            _chars = null;
        }

        public override string ToString()
        {
            if (_chars == null)
            {
                return null;
            }
            return new string(_chars);
        }

        /// <summary>
        /// False for null input, after Dispose, or for an empty string; true only when at least one
        /// character is held.
        /// </summary>
        public bool IsSet
        {
            get
            {
                if (_chars == null)
                {
                    return false;
                }
                return _chars.Length > 0;
            }
        }
    }
}
