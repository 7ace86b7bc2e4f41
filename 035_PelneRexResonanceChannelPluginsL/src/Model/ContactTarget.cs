/*
 * Recipient with a name, an email address and an RpContactId, plus a readable ToString.
 */
using System;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.Model
{
    public class ContactTarget
    {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string RpContactId { get; set; }

        /// <summary>
        /// A null address prints NULL, a blank or whitespace address prints Empty, and RPContactID
        /// is added only when set, so " " with id 42 gives "   Email: Empty RPContactID: 42".
        /// </summary>
        public override string ToString()
        {
            var currentAddressValue = this.EmailAddress;

            if (currentAddressValue == null)
            {
                currentAddressValue = "NULL";
            }
            else if (currentAddressValue.Trim() == String.Empty)
            {
                currentAddressValue = "Empty";
            }
            var result = "   Email: " + currentAddressValue;

            if (this.RpContactId != null)
            {
                result += " RPContactID: " + RpContactId;
            }
            return result;
        }
    }
}
