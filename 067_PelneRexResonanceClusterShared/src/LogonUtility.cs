/*
 * Logs on a user with a name and password through the Win32 LogonUser call, turns the resulting
 * primary token into an impersonation token with DuplicateToken, and starts impersonating it
 * through WindowsIdentity. The returned WindowsImpersonationContext is what the caller uses to end
 * the impersonation, by calling Undo or disposing it. Both native token handles are closed in the
 * finally block once the identity has been built from them.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace PelneRex.Resonance.ClusterShared
{
    // http://stackoverflow.com/questions/6471930/impersonate-an-user-and-upload-file
    [System.ComponentModel.Localizable(false)]
    public static class LogonUtility
    {
        /// <summary>
        /// Holds both logon types and the provider value; ImpersonateUser uses only
        /// LOGON32_LOGON_INTERACTIVE and LOGON32_PROVIDER_DEFAULT.
        /// </summary>
        private enum LogonTypes
        {
            LOGON32_PROVIDER_DEFAULT = 0,
            LOGON32_LOGON_INTERACTIVE = 2,
            LOGON32_LOGON_NETWORK = 3,
            LOGON32_LOGON_BATCH = 4,
            LOGON32_LOGON_SERVICE = 5,
            LOGON32_LOGON_UNLOCK = 7,
            LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
            LOGON32_LOGON_NEW_CREDENTIALS = 9,
        }

        /// <summary>
        /// Only SecurityImpersonation is passed, which DuplicateToken needs to produce a token that
        /// can be impersonated.
        /// </summary>
        private enum SecurityImpersonationLevel
        {
            SecurityAnonymous = 0,
            SecurityIdentification = 1,
            SecurityImpersonation = 2,
            SecurityDelegation = 3,
        }

        // Obtains user token
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
        int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        // Creates duplicate token handle
        [DllImport("advapi32.dll", CharSet = CharSet.Auto)]
        private extern static bool DuplicateToken(IntPtr ExistingTokenHandle,
        int ImpersonationLevel, ref IntPtr DuplicateTokenHandle);

        // Closes open handles returned by LogonUser
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private extern static bool CloseHandle(IntPtr hObject);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool ImpersonateLoggedOnUser(IntPtr hToken);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern int GetLastError();

        public static WindowsImpersonationContext ImpersonateUser(string username, string password)
        {
            IntPtr primaryTokenHandle = IntPtr.Zero;
            IntPtr dupTokenHandle = IntPtr.Zero;

            // Parse the domain out
            string domain;
            // Example: "CORP\jdoe" is split into domain "CORP" and username "jdoe". A name without
            // a backslash, or one that starts with a backslash (index 0), is used whole with an
            // empty domain.
            if (username.IndexOf("\\", StringComparison.Ordinal) > 0)
            {
                string[] nameParts = username.Split('\\');
                domain = nameParts[0];
                username = nameParts[1];
            }
            else
            {
                domain = string.Empty;
            }

            try
            {
                var retVal = LogonUser(username, domain, password,
                    (int)LogonTypes.LOGON32_LOGON_INTERACTIVE,
                    (int)LogonTypes.LOGON32_PROVIDER_DEFAULT, ref primaryTokenHandle);

                if (!retVal)
                {
                    // Both the marshalled last error and a fresh GetLastError value are passed to
                    // the exception.
                    int errorCode = Marshal.GetLastWin32Error();
                    int actualErrorCode = GetLastError();

                    throw ClusterSharedException.LogonUserFailed(errorCode, actualErrorCode);
                }

                //// Logonuser creates a primary token. To impersonate we need to convert to 
                //// an impersonation token
                retVal = DuplicateToken(primaryTokenHandle, (int)SecurityImpersonationLevel.SecurityImpersonation, ref dupTokenHandle);

                if (!retVal)
                {
                    int errorCode = Marshal.GetLastWin32Error();
                    int actualErrorCode = GetLastError();
                    CloseHandle(primaryTokenHandle);

                    throw ClusterSharedException.DuplicateTokenFailed(errorCode, actualErrorCode);
                }

                // The identity and the impersonation are created before the finally block closes
                // the handles.
                WindowsIdentity newId = new WindowsIdentity(dupTokenHandle);
                var impersonatedUser = newId.Impersonate();

                return impersonatedUser;
            }
            finally
            {
                // A handle is closed only if the matching native call filled it in, so an early
                // failure skips the handle that was never set.
                if (primaryTokenHandle != IntPtr.Zero)
                {
                    CloseHandle(primaryTokenHandle);
                }

                if (dupTokenHandle != IntPtr.Zero)
                {
                    CloseHandle(dupTokenHandle);
                }
            }
        }
    }
}
