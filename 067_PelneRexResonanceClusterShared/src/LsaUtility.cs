/*
 * Grants a user right by resolving the account name to a SID, opening the local LSA policy, adding
 * that single right, and turning any NTSTATUS failure into a Windows error code. Once the policy
 * is open, the policy handle and the unmanaged copy of the right name are always released.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace PelneRex.Resonance.ClusterShared
{
    /// <summary>
    /// Grants an account a user right (such as SeServiceLogonRight, "log on as a service") through
    /// the local security authority. Windows only.
    /// </summary>
    [Localizable(false)]
    public static class LsaUtility
    {
        /// <summary>
        /// Both access rights are requested together: LsaAddAccountRights creates the LSA account
        /// for a SID that has none, and that needs create-account access.
        /// </summary>
        private const int POLICY_CREATE_ACCOUNT = 0x00000010;
        private const int POLICY_LOOKUP_NAMES = 0x00000800;

        /// <summary>
        /// Matches the native layout; Length and MaximumLength count bytes, not characters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_UNICODE_STRING
        {
            public ushort Length;
            public ushort MaximumLength;
            public IntPtr Buffer;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct LSA_OBJECT_ATTRIBUTES
        {
            public int Length;
            public IntPtr RootDirectory;
            public IntPtr ObjectName;
            public int Attributes;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
        }

        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        private static extern uint LsaOpenPolicy(IntPtr systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, int desiredAccess, out IntPtr policyHandle);

        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        private static extern uint LsaAddAccountRights(IntPtr policyHandle, byte[] accountSid, LSA_UNICODE_STRING[] userRights, int countOfRights);

        [DllImport("advapi32.dll")]
        private static extern int LsaNtStatusToWinError(uint status);

        [DllImport("advapi32.dll")]
        private static extern uint LsaClose(IntPtr policyHandle);

        /// <summary>
        /// Grants the right to the account (domain\user or user) on this machine. Returns 0 when
        /// the right is granted, else the Windows system error code.
        /// </summary>
        public static long SetRight(string accountName, string privilegeName)
        {
            // A name that cannot be resolved surfaces as an exception from Translate, such as
            // IdentityNotMappedException for an unknown account, not as a returned code.
            var sid = (SecurityIdentifier)new NTAccount(accountName).Translate(typeof(SecurityIdentifier));
            var sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);

            // Only Length is set; the other fields stay zero, as LsaOpenPolicy expects.
            // IntPtr.Zero as the system name means the local machine.
            var attributes = new LSA_OBJECT_ATTRIBUTES { Length = Marshal.SizeOf<LSA_OBJECT_ATTRIBUTES>() };
            var status = LsaOpenPolicy(IntPtr.Zero, ref attributes, POLICY_CREATE_ACCOUNT | POLICY_LOOKUP_NAMES, out var policyHandle);
            if (status != 0)
            {
                // Returns before the try block because no handle was opened and nothing has been
                // allocated yet.
                return LsaNtStatusToWinError(status);
            }

            var privilege = Marshal.StringToHGlobalUni(privilegeName);
            try
            {
                var rights = new[]
                {
                    new LSA_UNICODE_STRING
                    {
                        // The lengths are in bytes without the terminator: "SeServiceLogonRight"
                        // has 19 characters, so Length is 38 and MaximumLength is 40.
                        Buffer = privilege,
                        Length = (ushort)(privilegeName.Length * sizeof(char)),
                        MaximumLength = (ushort)((privilegeName.Length + 1) * sizeof(char))
                    }
                };

                status = LsaAddAccountRights(policyHandle, sidBytes, rights, rights.Length);
                // 0 stays 0; any other NTSTATUS value becomes a Windows error code.
                return status == 0 ? 0 : LsaNtStatusToWinError(status);
            }
            finally
            {
                Marshal.FreeHGlobal(privilege);
                LsaClose(policyHandle);
            }
        }
    }
}
