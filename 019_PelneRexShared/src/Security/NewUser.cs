/*
 * Extends User with a Password data member, so a new account carries a password alongside the
 * inherited serialized user fields.
 */
using System.Runtime.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class NewUser : User
    {
        #region Public properties

        [DataMember]
        public string Password { get; set; }

        #endregion
    }
}
