/*
 * Extension method that converts an AspNetUsers record into a User, which the parameterless
 * constructor marks as Added.
 */
using PelneRex.Shared.DataModels.Cluster;

namespace PelneRex.Shared.Security
{
    public static class UserHelper
    {
        public static User ToUser(this AspNetUsers apiUser)
        {
            // LockoutEnd is converted through UtcDateTime, and null stays null. PrimaryRole,
            // IsExternal, Groups, Permissions and LinkedNodes are not filled, so those collections
            // stay null.
            return new User()
            {
                ID = apiUser.UserID,
                IsApproved = apiUser.IsApproved,
                Username = apiUser.UserName,
                DisplayName = apiUser.DisplayName,
                Email = apiUser.Email,
                EmailConfirmed = apiUser.EmailConfirmed,
                PhoneNumber = apiUser.PhoneNumber,
                PhoneNumberConfirmed = apiUser.PhoneNumberConfirmed,
                LastActivityDateUtc = apiUser.LastActivityDate,
                LastLoginDateUtc = apiUser.LastLoginDate,
                LockoutEnabled = apiUser.LockoutEnabled,
                LockoutEndDateUtc = apiUser.LockoutEnd?.UtcDateTime,
                AccessFailedCount = apiUser.AccessFailedCount,
                CreationDate = apiUser.CreateDate,
                NotificationEmail = apiUser.NotificationEmail,
                IsClusterAdmin = apiUser.IsClusterAdmin
            };
        }
    }
}
