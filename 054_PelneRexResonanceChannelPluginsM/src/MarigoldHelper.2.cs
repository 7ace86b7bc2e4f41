using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api;
using PelneRex.Resonance.ChannelPlugins.Marigold.Api.DataContracts;
using PelneRex.Resonance.ChannelPlugins.Marigold.Model;
using PelneRex.Shared;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.ChannelPlugins.Marigold
{
    public static partial class MarigoldHelper
    {
        #region Helpers

        public static bool ContainsReserveFieldName(this DatabaseEntityFieldInfo dataField, string[] reserveFieldNames)
        {
            // A null reserve array gives a null Length, which is not equal to 0, so the check goes
            // on to Contains with a null source. Only an empty array returns false here.
            if (dataField?.CurrentAttribute == null || reserveFieldNames?.Length == 0)
            {
                return false;
            }

            // The formatted attribute name is compared without case against the reserved names.
            return reserveFieldNames.Contains(ReformatAttributeName(dataField.CurrentAttribute), StringComparer.InvariantCultureIgnoreCase);
        }

        public static void DeleteFiles(string directory, string fileName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    return;
                }

                var dirInfo = new DirectoryInfo(directory);
                // A name starting with "*" is used as a search pattern, and every match is
                // deleted. Any other name lists the whole folder and deletes only an exact,
                // case-sensitive name match.
                var fileInfos = fileName.StartsWith("*") ? dirInfo.EnumerateFiles(fileName) : dirInfo.EnumerateFiles();

                foreach (var fileInfo in fileInfos)
                {
                    if (fileName.StartsWith("*"))
                    {
                        fileInfo.Delete();
                    }
                    else if (fileName == fileInfo.Name)
                    {
                        fileInfo.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing directory or a locked file, stops the loop and is
                // only traced. Files not yet reached are left in place.
                Trace.TraceError(typeof(MarigoldHelper).FullName + Environment.NewLine + ex);
            }
        }

        public static void DeleteFiles(string[] fileNames)
        {
            if (fileNames?.Any() != true)
            {
                return;
            }

            foreach (var fileName in fileNames)
            {
                // Each file has its own try block, so one failed delete does not stop the rest.
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(typeof(MarigoldHelper).FullName + Environment.NewLine + ex);
                }
            }
        }

        public static string[] GetExcludedDataFields()
        {
            // Empty segments are removed, so ",a,,b" gives ["a", "b"]. Entries are not trimmed, so
            // "a, b" keeps the leading space on " b".
            return AppSettingsConfig.Plugins.Marigold.ExcludedDataFields.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void ValidateContactKeyMapping(this IChannelMarigold channel, IAttribute sendableAttribute, List<string> issues)
        {
            // A null attribute or no data fields skips the check and adds no issue.
            if (sendableAttribute == null || channel.DataFields?.Any() != true)
            {
                return;
            }

            var hasColumnForAttribute = false;
            foreach (var dataField in channel.DataFields)
            {
                if (dataField.CurrentAttribute != null && dataField.CurrentAttribute.ID == sendableAttribute.ID)
                {
                    hasColumnForAttribute = true;
                    break;
                }
            }

            if (!hasColumnForAttribute)
            {
                // The sendable attribute must be mapped to at least one data field; matching is by
                // attribute ID.
                issues.Add((string)PluginValidationIssue.AttributeColumnRequiresMappingEquivalentForDatabaseEntityField(ReformatAttributeName(sendableAttribute)));
            }
        }

        public static void ValidateDuplicateDataFieldMapping(this IChannelMarigold channel, List<string> issues)
        {
            if (channel.DataFields?.Any() != true)
            {
                return;
            }

            // Fields are grouped by attribute ID, and the group's first attribute supplies the
            // display name. The groups are ordered by count, largest first, so the worst
            // duplicates are reported first.
            var attributes = channel.DataFields
                .Where(a => a.CurrentAttribute != null)
                .GroupBy(g => g.CurrentAttribute.ID)
                .Select(g => new { g, count = g.Count() })
                .OrderByDescending(a => a.count)
                .Select(a => new { Name = ReformatAttributeName(a.g.First().CurrentAttribute), Count = a.count });

            // Adds one issue per attribute ID mapped more than once; a field with no attribute is
            // ignored.
            issues.AddRange(
            attributes.Where(attr => attr.Count > 1)
                      .Select(attr => PluginValidationIssue.AttributeCannotBeUsedMoreThanOnce(attr.Name))
                      .Select(x => (string)x));
        }

        /// <summary>
        /// An attribute counts as mapped if its static ID matches a field's attribute. For column
        /// attributes, the same column name, ignoring case, also counts as mapped.
        /// </summary>
        public static bool IsAttributeMapped(this IChannelMarigold channel, IAttribute attribute)
        {
            if (channel.DataFields?.Any() != true)
            {
                return false;
            }

            foreach (var dataField in channel.DataFields)
            {
                if (dataField.CurrentAttribute != null)
                {
                    // Detect if the sendable attribute is already mapped to a DE field
                    if (dataField.CurrentAttribute.AttributeStaticID == attribute.AttributeStaticID)
                    {
                        return true;
                    }

                    // Detect if the sendable column is already mapped to a DE field
                    if (dataField.CurrentAttribute is AttributeColumn attributeColumn &&
                        attribute is AttributeColumn column &&
                        string.Equals(attributeColumn.Column.ColumnName, column.Column.ColumnName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Like IsAttributeMapped, but it checks one field against the exported attributes, and
        /// columns match by column ID instead of name.
        /// </summary>
        public static bool IsAttributeUsed(this IChannelMarigold channel, DatabaseEntityFieldInfo dataField, List<IAttribute> exportedAttributes)
        {
            // A channel with no data fields reports every field as unused, whatever the field
            // holds.
            if (channel.DataFields?.Any() != true)
            {
                return false;
            }

            if (dataField.CurrentAttribute == null)
            {
                return false;
            }

            foreach (var attribute in exportedAttributes)
            {
                // Detect if the sendable attribute is already mapped to a DE field
                if (dataField.CurrentAttribute.AttributeStaticID == attribute.AttributeStaticID)
                {
                    return true;
                }

                // Detect if the sendable column is already mapped to a DE field
                if (dataField.CurrentAttribute is AttributeColumn attributeColumn &&
                    attribute is AttributeColumn column &&
                    attributeColumn.Column.ID == column.Column.ID)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IsCredentialsProvided(this IChannelMarigold channel)
        {
            // Whitespace-only values count as provided, because only null or empty values fail
            // this check.
            return !string.IsNullOrEmpty(channel.ServiceUrl) && !string.IsNullOrEmpty(channel.Username) && !string.IsNullOrEmpty(channel.Password);
        }

        #endregion

        #region Marigold Api Helpers

        public static List<DatabaseEntityInfo> GetDatabaseEntities(this MarigoldApiProvider provider)
        {
            var databaseEntities = new List<DatabaseEntityInfo>();
            var databaseEntityNames = provider.GetDatabaseEntityNames();

            if (databaseEntityNames == null)
            {
                return databaseEntities;
            }

            databaseEntities.AddRange(databaseEntityNames.Select(databaseEntityName => new DatabaseEntityInfo
            {
                EntityId = databaseEntityName.EntityId,
                ViewId = databaseEntityName.ViewId,
                ViewName = databaseEntityName.ViewName,
                Name = databaseEntityName.ViewName,
                TableName = databaseEntityName.TableName
            }));

            return databaseEntities;
        }

        public static List<DatabaseEntityInfo> GetDatabaseLookupTables(this MarigoldApiProvider provider, string entityTableName, out string[] errorMessages)
        {
            // Stays null when no entity names come back; otherwise set to an array that may be
            // empty.
            errorMessages = null;
            var lookupTables = new List<DatabaseEntityInfo>();
            var databaseEntityNames = provider.GetDatabaseEntityNames();

            if (databaseEntityNames == null)
            {
                return lookupTables;
            }

            var errorMessageList = new List<string>();
            foreach (var databaseEntityName in databaseEntityNames)
            {
                try
                {
                    // The third argument, 50, is passed to GetDatabaseEntitySchema as it stands.
                    var databaseEntitySchema = provider.GetDatabaseEntitySchema(databaseEntityName.TableName, entityTableName, 50);
                    // A null schema or null property collection makes this test false, so that
                    // table is still listed. Only a schema that comes back with an empty property
                    // collection is skipped.
                    if (databaseEntitySchema?.PropertyInfoCollection?.Any() == false)
                    {
                        continue;
                    }

                    lookupTables.Add(new DatabaseEntityInfo
                    {
                        EntityId = databaseEntityName.EntityId,
                        ViewId = databaseEntityName.ViewId,
                        ViewName = databaseEntityName.ViewName,
                        Name = databaseEntityName.ViewName,
                        TableName = databaseEntityName.TableName
                    });
                }
                catch (Exception ex)
                {
                    // Keeps only distinct messages and stops adding once the list holds more than
                    // five. The check runs before the add, so at most six messages are kept. One
                    // failing table is skipped and does not abort the listing.
                    if (!errorMessageList.Contains(ex.Message) && errorMessageList.Count <= 5)
                    {
                        errorMessageList.Add(ex.Message);
                    }
                }
            }

            errorMessages = errorMessageList.ToArray();
            return lookupTables;
        }

        public static List<PropertyMapInfo> GetPropertyMaps(this MarigoldApiProvider provider)
        {
            var propertyMaps = new List<PropertyMapInfo>();
            var apiPropertyMapNames = provider.GetPropertyMapNames();

            if (apiPropertyMapNames == null)
            {
                return propertyMaps;
            }

            propertyMaps.AddRange(apiPropertyMapNames.Select(propertyMapName => new PropertyMapInfo
            {
                PropertyMapId = propertyMapName.Id,
                ViewName = propertyMapName.DisplayName,
                Name = propertyMapName.DisplayName
            }));

            return propertyMaps;
        }

        public static DataMapInfo GetDataMap(this MarigoldApiProvider provider, string args)
        {
            if (!long.TryParse(args, out var propertyMapId))
            {
                // A missing or non-numeric property map ID is a user error, not a null result.
                throw MarigoldUserException.PropertyMapIsNotProvided();
            }

            var dataMap = provider.GetDataMap(propertyMapId);

            return dataMap == null
                ? null
                : new DataMapInfo
                {
                    CustomerId = dataMap.CustomerId,
                    EntityId = dataMap.EntityId,
                    SeparatorChar = dataMap.Settings?.Separator ?? "\\t"
                };
        }

        public static List<SenderProfile> GetSenderProfiles(this MarigoldApiProvider provider)
        {
            var senderProfiles = new List<SenderProfile>();
            var fromAddresses = provider.GetFromAddresses();

            if (fromAddresses == null)
            {
                return senderProfiles;
            }

            // The display name takes the form "(profile name) address", and any missing part is
            // shown as NULL.
            senderProfiles.AddRange(fromAddresses.Select(fromAddress => new SenderProfile
            {
                ProfileId = fromAddress.Id,
                ProfileName = fromAddress.SenderProfileName,
                Name = "(" + (fromAddress?.SenderProfileName ?? "NULL")
                        + ") " + (fromAddress?.Address ?? "NULL"),
                ProfileAddress = fromAddress.Address
            }));

            return senderProfiles;
        }

        public static long? ResolveSenderProfileId(IReadOnlyList<SenderProfile> senderProfiles, string offerSenderAddress, SenderProfile channelDefault)
        {
            // Explicit SenderFrom on the offer wins over the channel default and must match
            // a sender profile.  Fall back to the channel default only when the offer has no
            // SenderFrom at all.
            if (!string.IsNullOrWhiteSpace(offerSenderAddress))
            {
                // Both sides are trimmed and compared ordinally without case; null profiles or
                // null addresses in the list never match.
                var matchSenderProfile = senderProfiles?.FirstOrDefault(profile =>
                    string.Equals(profile?.ProfileAddress?.Trim(), offerSenderAddress.Trim(), StringComparison.OrdinalIgnoreCase));
                // A SenderFrom that matches no profile throws instead of falling back to the
                // channel default, so a mistyped sender address is never sent under the default
                // profile.
                if (matchSenderProfile == null)
                {
                    throw MarigoldPelneRexException.SenderEmailDoesNotMatchAnySenderProfile(offerSenderAddress);
                }
                return matchSenderProfile.ProfileId;
            }

            // Returns null when the offer has no sender and no channel default is set.
            return channelDefault?.ProfileId;
        }

        public static void ApplySenderProfile(Newtonsoft.Json.Linq.JObject fromHeader, IReadOnlyList<SenderProfile> senderProfiles, string offerSenderAddress, SenderProfile channelDefault)
        {
            var resolvedProfileId = ResolveSenderProfileId(senderProfiles, offerSenderAddress, channelDefault);
            // With no resolved profile the header is left untouched, so any fromAddressId already
            // on it stays.
            if (resolvedProfileId != null)
            {
                fromHeader["fromAddressId"] = resolvedProfileId.Value;
            }
        }

        public static string ResolveDynamicSenderAddress(IReadOnlyCollection<string> exportedSenderAddresses)
        {
            var distinctSenderAddresses = (exportedSenderAddresses ?? Array.Empty<string>())
                .Where(senderAddress => !string.IsNullOrWhiteSpace(senderAddress))
                .Select(senderAddress => senderAddress.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Only one from-address can be used per send, so any disagreement among recipients is
            // an error rather than a silent pick.
            if (distinctSenderAddresses.Count > 1)
            {
                throw MarigoldPelneRexException.DynamicSenderEmailResolvesToMoreThanOneAddress(string.Join(", ", distinctSenderAddresses.OrderBy(senderAddress => senderAddress)));
            }

            return distinctSenderAddresses.FirstOrDefault();
        }

        public static List<AutoReplyHandlerInfo> GetAutoReplyHandlerInfos(this MarigoldApiProvider provider)
        {
            var autoReplyHandlersInfo = new List<AutoReplyHandlerInfo>();
            var autoReplyHandlers = provider.GetAutoReplyHandlers();

            if (autoReplyHandlers == null)
            {
                return autoReplyHandlersInfo;
            }

            autoReplyHandlersInfo.AddRange(autoReplyHandlers.Select(autoReplyHandler => new AutoReplyHandlerInfo
            {
                ObjectId = autoReplyHandler.ObjectId,
                ParentObjectId = autoReplyHandler.ParentObjectId,
                Name = autoReplyHandler.DisplayName,
                DisplayName = autoReplyHandler.DisplayName,
                ReferenceId = autoReplyHandler.RefId,
                EligibilityStatusId = autoReplyHandler.EligibilityStatusId
            }));

            return autoReplyHandlersInfo;
        }

        public static List<ForwardHandlerInfo> GetForwardHandlerInfos(this MarigoldApiProvider provider)
        {
            var forwardHandlersInfo = new List<ForwardHandlerInfo>();
            var forwardingHandlers = provider.GetForwardingHandlers();

            if (forwardingHandlers == null)
            {
                return forwardHandlersInfo;
            }

            forwardHandlersInfo.AddRange(forwardingHandlers.Select(forwardHandler => new ForwardHandlerInfo
            {
                ObjectId = forwardHandler.ObjectId,
                ParentObjectId = forwardHandler.ParentObjectId,
                Name = forwardHandler.DisplayName,
                DisplayName = forwardHandler.DisplayName,
                ReferenceId = forwardHandler.RefId,
                EligibilityStatusId = forwardHandler.EligibilityStatusId
            }));

            return forwardHandlersInfo;
        }

        public static List<BatchImportFolderInfo> GetImportBatchFolders(this MarigoldApiProvider provider)
        {
            var importBatchFoldersInfo = new List<BatchImportFolderInfo>();
            var folders = provider.GetBatchImportFolders();

            if (folders == null)
            {
                return importBatchFoldersInfo;
            }

            importBatchFoldersInfo.AddRange(folders.Select(ToBatchImportFolderInfo));

            return importBatchFoldersInfo;
        }

        internal static BatchImportFolderInfo ToBatchImportFolderInfo(BatchImportFolder folder)
        {
            return new BatchImportFolderInfo
            {
                FolderId = folder.FolderId,
                ParentObjectId = folder.ParentObjectId,
                DisplayName = folder.DisplayName,
                Name = folder.DisplayName
            };
        }

        #endregion
    }
}
