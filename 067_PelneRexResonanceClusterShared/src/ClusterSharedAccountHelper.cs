/*
 * Gives the account name of the NETWORK SERVICE well-known SID, translated to an NTAccount so it
 * matches the system's language, or the fixed English name if translation throws; the short form
 * keeps only the text after the last backslash, e.g. "NETWORK SERVICE".
 */
using System;
using System.Linq;
using System.Security.Principal;

namespace PelneRex.Resonance.ClusterShared
{
    [System.ComponentModel.Localizable(false)]
    public class ClusterSharedAccountHelper
    {
        public static string NetworkServiceAccountName
        {
            get
            {
                try
                {
                    return new System.Security.Principal.SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null).Translate(typeof(NTAccount)).Value;
                }
                catch (Exception)
                {
                    return @"NT AUTHORITY\NETWORK SERVICE";
                }
            }
        }

        public static string NetworkServiceAccountNameShort
        {
            get
            {
                return NetworkServiceAccountName.Split('\\').Last();
            }
        }
    }
}
