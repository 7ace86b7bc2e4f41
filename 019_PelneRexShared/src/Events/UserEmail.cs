/*
 * Plain holder pairing a user's identifier and name with an email address.
 */
using System;

namespace PelneRex.Shared.Events
{
    public class UserEmail
    {
        public Guid UserID { get; set; }
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
    }
}
