using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Text.Json;
using System.Xml.Linq;

namespace PelneRex.Shared.Security;

/// <summary>
/// Provides extension methods for the MembershipUser domain model.
/// </summary>
public static class MembershipUserHelper
{
    /// <summary>
    /// Builds the membership comment XML for the specified user. The XML contains additional user
    /// properties used for controlling UI behaviour.
    /// </summary>
    /// <returns>
    /// Returns an XML string representing the properties of the user.
    /// </returns>
    [Localizable(false)]
    public static string GetMembershipCommentXML(this User user)
    {
        // A null user, or a null DisplayName that XAttribute rejects, surfaces as the wrapped
        // retrieval exception, not as a raw null-reference or argument exception.
        try
        {
            // Create custom user element
            var userElement = new XElement("UserDetails",
                new XAttribute("displayName", user.DisplayName));

            return userElement.ToString();
        }
        catch (Exception exc)
        {
            throw Exceptions.PelneRexMiscellaneousException
                .FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser(exc);
        }
    }

    /// <summary>
    /// Updates a membership comment with a new value for one of the detail attributes.
    /// </summary>
    public static string UpdateCommentXMLAttribute(string commentXML, string attributeName, string newValue)
    {
        try
        {
            // Create custom user element
            XElement? userDetailsElement = null;
            // Null, empty or malformed comment text is treated as having no details. A fresh
            // UserDetails element is started, so the call still returns well-formed XML but drops
            // whatever the old text held.
            try
            {
                userDetailsElement = XElement.Parse(commentXML);
            }
            catch
            {
                userDetailsElement = null;
            }

            if (userDetailsElement == null)
            {
                userDetailsElement = new XElement("UserDetails");
            }

            // The value is overwritten in place when the attribute exists and added otherwise, so
            // an attribute name never appears twice. A null newValue throws here and is reported
            // through the outer wrapper.
            var existingAttribute = userDetailsElement.Attribute(attributeName);
            if (existingAttribute != null) existingAttribute.Value = newValue;
            else userDetailsElement.Add(new XAttribute(attributeName, newValue));

            return userDetailsElement.ToString();
        }
        catch (Exception exc)
        {
            throw Exceptions.PelneRexMiscellaneousException
                .FailedToRetrieveTheMembershipCommentXMLFromTheCurrentUser(exc);
        }
    }

    /// <summary>
    /// Creates a new User instance from the specified membership user record.
    /// </summary>
    public static User GetUserFromMembership(
        this DataModels.Cluster.AspNetUsers membershipUser)
    {
        try
        {
            // Fields are copied one to one. Only the lockout end is converted, from an offset
            // value to a UTC DateTime, and a null lockout stays null.
            User webUser = new(
                membershipUser.UserID,
                membershipUser.UserName,
                membershipUser.DisplayName)
            {
                IsApproved = membershipUser.IsApproved,
                Email = membershipUser.Email,
                EmailConfirmed = membershipUser.EmailConfirmed,
                PhoneNumber = membershipUser.PhoneNumber,
                PhoneNumberConfirmed = membershipUser.PhoneNumberConfirmed,
                LastActivityDateUtc = membershipUser.LastActivityDate,
                LastLoginDateUtc = membershipUser.LastLoginDate,
                LockoutEnabled = membershipUser.LockoutEnabled,
                LockoutEndDateUtc = membershipUser.LockoutEnd?.UtcDateTime,
                AccessFailedCount = membershipUser.AccessFailedCount,
                CreationDate = membershipUser.CreateDate,
                IsClusterAdmin = membershipUser.IsClusterAdmin,
                NotificationEmail = membershipUser.NotificationEmail
            };
            webUser.PropogateSaveStatus();

            return webUser;
        }
        catch (Exception exc)
        {
            throw Exceptions.PelneRexMiscellaneousException
                .FailedToCreateAndReturnUserFromTheMembershipUserProvided(exc);
        }
    }
}
