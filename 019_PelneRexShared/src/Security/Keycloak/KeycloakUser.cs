/*
 * Holds a user record from the external user service and maps it onto the shared User type, marked
 * as external.
 */
using System;

namespace PelneRex.Shared.Security.Keycloak
{
    class KeycloakUser
    {
        public string id { get; set; }
        public long createdTimestamp { get; set; }
        public string username { get; set; }
        public bool enabled { get; set; }
        public bool totp { get; set; }
        public bool emailVerified { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }

        public User ToUser()
        {
            // An id that is not a valid GUID leaves userID as Guid.Empty.
            Guid userID;
            Guid.TryParse(id, out userID);

            // createdTimestamp is read as milliseconds after the Unix epoch in UTC, so 1500 gives
            // 1.5 seconds past it. Missing first and last names make DisplayName a single space.
            return new User()
            {
                IsExternal = true,
                IsApproved = enabled,
                CreationDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(createdTimestamp),
                PhoneNumberConfirmed = false,
                Email = email,
                EmailConfirmed = emailVerified,
                DisplayName = firstName + " " + lastName,
                ID = userID,
                Username = username
            };
        }
    }
}
