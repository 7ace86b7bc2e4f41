/*
 * Holds the eight role names and builds per-user role permission maps from them. A caller takes a
 * fresh map from DefaultRoleMembership and passes it to one of the two SetDefaultPerms methods,
 * which change its entries in place. Assigning through the indexer adds a key that is missing, so
 * these methods also work on a map without those keys.
 */
namespace PelneRex.Resonance.Web.Shared.Account
{
    using Newtonsoft.Json;
    using PelneRex.Resonance.Web.Shared.ConfigurationModels;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Localizable(false)]
    public class AccountHelper
    {
        /// <summary>
        /// Builds a new list on each read, so callers may change it without affecting later reads.
        /// </summary>
        public static List<string> CurrentRoles
        {
            get
            {
                return new List<string>()
                {
                    "Forms",
                    "Interaction",
                    "ListenerQueue",
                    "Recommendations",
                    "Administrator",
                    "Standard",
                    "Views", 
                    "System"
                };
            }
        }

        /// <summary>
        /// Covers the same eight roles as CurrentRoles, with only Standard and Forms granted; a new
        /// dictionary is built on each read.
        /// </summary>
        public static Dictionary<string, bool> DefaultRoleMembership
        {
            get 
            {
                return new Dictionary<string, bool>()
                {
                    { "Interaction", false },
                    { "Standard", true },
                    { "Administrator", false },
                    { "Recommendations", false },
                    { "ListenerQueue", false },
                    { "Forms", true }, 
                    { "System", false },
                    { "Views", false },
                };
            }
        }

        /// <summary>
        /// Grants five roles and leaves the other three untouched; applied to
        /// DefaultRoleMembership, every role ends up true except Administrator.
        /// </summary>
        public static void SetDefaultPermsOnValidToken(
            Dictionary<String, Boolean> perms)
        {
            perms["Interaction"] = true;
            perms["Recommendations"] = true;
            perms["ListenerQueue"] = true;
            perms["Views"] = true;
            perms["System"] = true;
        }

        /// <summary>
        /// A flag set true revokes Forms or Standard, and Recommendations, ListenerQueue or Views
        /// set false grants that role; a null section satisfies no condition, so perms stays
        /// unchanged.
        /// </summary>
        public static void SetDefaultPermsOnMissingToken(
            Dictionary<String, Boolean> perms)
        {
            var forcedRoles = WebConfigurationHelper.Configuration.BasicAuthenticationRequireToken;
            if (forcedRoles?.Forms ?? false)
            {
                perms["Forms"] = false;
            }
            if (forcedRoles?.Standard ?? false)
            {
                perms["Standard"] = false;
            }
            if (forcedRoles?.Recommendations == false)
            {
                perms["Recommendations"] = true;
            }
            if (forcedRoles?.ListenerQueue == false)
            {
                perms["ListenerQueue"] = true;
            }
            if (forcedRoles?.Views == false)
            {
                perms["Views"] = true;
            }
        }
    }
}
