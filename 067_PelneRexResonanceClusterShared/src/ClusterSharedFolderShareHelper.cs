/*
 * Manages Windows file shares through WMI: it looks up a disk share by name, creates one with
 * Win32_Share.Create, deletes one by name, and adds an account to a share's permissions.
 * AddPermissions chains the private helpers: GetSharedFolderObject fetches the share's security
 * setting, GetUserAccountObject finds the account, CreateTrustee and CreateAccessControlEntry
 * build the new entry, and the extended DACL is written back. Share and account names placed
 * inside WQL text pass through EscapeWql first, while GetFolderShare filters in code instead.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Management;

namespace PelneRex.Resonance.ClusterShared
{
    // https://stackoverflow.com/questions/29473531/create-share-manually-by-using-powershell-or-c-sharp
    [System.ComponentModel.Localizable(false)]
    public static class ClusterSharedFolderShareHelper
    {
        [System.ComponentModel.Localizable(false)]
        public static FolderShare GetFolderShare(string shareName)
        {
            // Reads every share and matches the name in code, comparing with the current culture
            // and ignoring case.
            var ms = new ManagementObjectSearcher("select * from win32_share");
            var moc = ms.Get();
            foreach (ManagementBaseObject o in moc)
            {
                if (o["Type"] != null)
                {
                    // Only Type "0" (the disk drive type also used by CreateShare) is considered;
                    // entries without a Name or Path are skipped as well.
                    if (o["Type"].ToString() == "0")
                    {
                        if ((o["Name"]?.ToString().Equals(shareName, StringComparison.CurrentCultureIgnoreCase) ?? false)
                            && o["Path"] != null)
                        {
                            var toReturn = new FolderShare { Name = o["Name"].ToString(), Path = o["Path"].ToString() };
                            // Description is optional and stays unset when WMI reports none.
                            if (o["Description"] != null)
                                toReturn.Description = o["Description"].ToString();

                            return toReturn;
                        }
                    }
                }
            }

            // Null means no disk share with that name and a path exists.
            return null;
        }

        [System.ComponentModel.Localizable(false)]
        public static void CreateShare(string folder, string shareName, string shareDescription)
        {
            try
            {
                var managementClass = new ManagementClass("Win32_Share");
                var folderProperties = managementClass.GetMethodParameters("Create");
                folderProperties["Description"] = shareDescription;
                folderProperties["Name"] = shareName;
                folderProperties["Path"] = folder;
                folderProperties["Type"] = 0x0; // disk drive

                // When ReturnValue is absent or is not a uint, returnValue stays 0 and the call
                // counts as success.
                var shareFolderCreation = managementClass.InvokeMethod("Create", folderProperties, null);
                uint returnValue = 0;
                if ((shareFolderCreation?.Properties["ReturnValue"]?.Value) is uint)
                {
                    returnValue = (uint)shareFolderCreation.Properties["ReturnValue"].Value;
                }

                if (returnValue != 0)
                {
                    // This exception is raised inside the try, so the catch below wraps it too.
                    throw FileSystemException.FailedToCreateShareForFolderReturnCode(shareName, folder, returnValue);
                }
            }
            catch (Exception ex)
            {
                // Every failure, whether from WMI or the return-code check above, reaches callers
                // as this wrapping exception built with the original as ex.
                throw FileSystemException.AnErrorOccurredWhileCreatingCreatingShareForFolder(ex, shareName, folder);
            }
        }

        public static void DeleteShare(string shareName)
        {
            // Example: a share named O'Brien is queried as O\'Brien.
            var ms = new ManagementObjectSearcher(string.Format("select * from win32_share where name = '{0}'", EscapeWql(shareName)));

            var moc = ms.Get();
            // When no share has the name, the method returns without doing anything.
            if (moc.Count > 0)
            {
                // Binds directly to the instance keyed by name in root\cimv2 and disposes it after
                // the call.
                using (var share = new ManagementObject("root\\cimv2", "Win32_Share.Name='" + EscapeWql(shareName) + "'", null))
                {
                    var outPut = share.InvokeMethod("delete", null, null);
                    var returnValue = (uint?)outPut?.Properties["ReturnValue"].Value;
                }
            }
        }

        [System.ComponentModel.Localizable(false)]
        public static void AddPermissions(string sharedFolderName, string domain, string username)
        {
            // The share must already exist; otherwise nothing is read or written.
            var sharedFolderObject = GetSharedFolderObject(sharedFolderName);
            if (sharedFolderObject == null)
            {
                throw FileSystemException.SharedFolderWithGivenNameDoesNotExist();
            }

            var getSecurityDescriptorOutputParameters = sharedFolderObject.InvokeMethod("GetSecurityDescriptor", null, null);

            if (getSecurityDescriptorOutputParameters == null)
            {
                throw FileSystemException.ErrorExtractingSecurityDescriptorOfSharedPath(sharedFolderName);
            }

            // A nonzero ReturnValue from GetSecurityDescriptor stops the method before the DACL is
            // touched.
            var getSecurityDescriptorReturnValue = Convert.ToInt32(getSecurityDescriptorOutputParameters.Properties["ReturnValue"].Value);
            if (getSecurityDescriptorReturnValue != 0)
            {
                throw FileSystemException.ErrorExtractingSecurityDescriptorOfSharedPathErrorCode(sharedFolderName, getSecurityDescriptorReturnValue);
            }

            var securityDescriptor = getSecurityDescriptorOutputParameters.Properties["Descriptor"].Value as ManagementBaseObject;
            Contract.Assert(securityDescriptor != null, "FolderShareHelper.AddPermissions ==> securityDescriptor != null");

            // currentDaclLength is the index where the new entry goes. Example: a DACL of 3
            // entries is resized to 4 and the new ACE lands at index 3; a null DACL becomes a
            // one-slot array filled at index 0.
            var currentDaclLength = 0;
            var currentDacl = securityDescriptor.Properties["DACL"].Value as ManagementBaseObject[];
            if (currentDacl == null)
            {
                currentDacl = new ManagementBaseObject[1];
            }
            else
            {
                currentDaclLength = currentDacl.Length;
                Array.Resize(ref currentDacl, currentDacl.Length + 1);
            }

            // The account lookup comes after the DACL is prepared but before anything is written,
            // so a missing account throws and leaves the share unchanged.
            var account = GetUserAccountObject(domain, username);
            if (account == null)
            {
                throw FileSystemException.CouldNotFindDomainAccount(domain, username);
            }

            // Get loads the Win32_SID instance so its BinaryRepresentation and SidLength can be
            // copied into the trustee.
            var securityIdentifierOfUser = new ManagementObject("Win32_SID.SID='" + (string)account.Properties["SID"].Value + "'");
            securityIdentifierOfUser.Get();

            var trustee = CreateTrustee(domain, username, securityIdentifierOfUser);
            var newAccessControl = CreateAccessControlEntry(trustee, false);
            currentDacl[currentDaclLength] = newAccessControl;

            // The whole descriptor, with the extended DACL, is sent back in one
            // SetSecurityDescriptor call, so existing entries are written back along with the new
            // one.
            securityDescriptor.Properties["DACL"].Value = currentDacl;

            var invokeParameters = sharedFolderObject.GetMethodParameters("SetSecurityDescriptor");
            invokeParameters["Descriptor"] = securityDescriptor;

            sharedFolderObject.InvokeMethod("SetSecurityDescriptor", invokeParameters, null);
        }

        [System.ComponentModel.Localizable(false)]
        private static ManagementObject GetSharedFolderObject(string sharedFolderName)
        {
            // Returns the first matching ManagementObject, or null when the query finds none.
            var query = new ManagementObjectSearcher("Select * from Win32_LogicalShareSecuritySetting where Name = '" + EscapeWql(sharedFolderName) + "'");
            var retrievedInstances = query.Get();
            if (retrievedInstances.Count > 0)
            {
                foreach (var result in retrievedInstances)
                {
                    if (result is ManagementObject retrievedobject)
                    {
                        return retrievedobject;
                    }
                }
            }

            return null;
        }

        private static ManagementObject GetUserAccountObject(string domain, string alias)
        {
            // Both Name and Domain must match; the first matching ManagementObject is returned,
            // otherwise null.
            var accountinformation = new ManagementObjectSearcher(("select * from Win32_Account" +
                        " where Name = '" + EscapeWql(alias) +
                        "' and Domain='" + EscapeWql(domain) + "'"));

            var retrievedInstances = accountinformation.Get();
            if (retrievedInstances.Count > 0)
            {
                foreach (var result in retrievedInstances)
                {
                    if (result is ManagementObject retrievedobject)
                    {
                        return retrievedobject;
                    }
                }
            }

            return null;
        }

        private static ManagementObject CreateTrustee(string domain, string userName, ManagementObject securityIdentifierOfUser)
        {
            // The trustee carries the SID in three forms taken from Win32_SID: binary bytes,
            // length and string.
            var trusteeObject = new ManagementClass("Win32_Trustee").CreateInstance();
            Contract.Assert(trusteeObject != null, "FolderShareHelper.CreateTrustee ==> trusteeObject != null");

            trusteeObject.Properties["Domain"].Value = domain;
            trusteeObject.Properties["Name"].Value = userName;
            trusteeObject.Properties["SID"].Value = securityIdentifierOfUser.Properties["BinaryRepresentation"].Value;
            trusteeObject.Properties["SidLength"].Value = securityIdentifierOfUser.Properties["SidLength"].Value;
            trusteeObject.Properties["SIDString"].Value = securityIdentifierOfUser.Properties["SID"].Value;

            return trusteeObject;
        }

        private static ManagementObject CreateAccessControlEntry(ManagementObject trustee, bool deny)
        {
            var aceObject = new ManagementClass("Win32_ACE").CreateInstance();
            Contract.Assert(aceObject != null, "FolderShareHelper.CreateAccessControlEntry ==> aceObject != null");

            // AceType is 1 when deny is set and 0 otherwise; AddPermissions always passes false.
            // AceFlags is 0.
            aceObject.Properties["AccessMask"].Value = 2032127u;
            aceObject.Properties["AceFlags"].Value = 0u;
            aceObject.Properties["AceType"].Value = deny ? 1u : 0u;
            aceObject.Properties["Trustee"].Value = trustee;

            return aceObject;
        }

        private static string EscapeWql(string value)
        {
            // Backslashes are doubled before quotes are escaped so the backslashes added for
            // quotes are not doubled again. Example: a\b'c becomes a\\b\'c. Null is returned as
            // null.
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
