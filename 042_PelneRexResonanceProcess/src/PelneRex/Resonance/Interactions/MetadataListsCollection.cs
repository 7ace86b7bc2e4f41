/*
 * Holds the stored collection of MetaItems folders, the attribute lists. It reports which managed
 * lists across all folders still need loading, which folders need resynchronizing, and that it
 * depends on ManagedLists. Validation flags every non-deleted list that has no attributes. A
 * static routine writes each attribute of a list as an AttributeParameter file in a storage
 * folder. It skips names that already exist there and returns how many were skipped.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Attribute;

namespace PelneRex.Resonance.Interactions
{
    public class MetadataListsCollection : BaseSerializationCollection<MetaItems>
    {
        public override bool CanCacheClientSide
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a list of managed list objects that require refreshing.
        /// </summary>
        public override List<ICustomList> GetManagedListsForRefresh()
        {
            // Scans every folder and collects each managed list that is non-null and NotLoaded; a
            // list shared by several attributes or folders is added once.
            List<ICustomList> lists = new List<ICustomList>();
            foreach (var folder in this)
            {
                foreach (var parameter in folder)
                {
                    if (parameter is MetaItemManagedList)
                    {
                        var list = (parameter as MetaItemManagedList).List;
                        if (list != null && !lists.Contains(list) && list.LoadStatus == ListState.NotLoaded)
                        {
                            lists.Add(list);
                        }
                    }
                }
            }
            return lists;
        }

        /// <summary>
        /// Returns, in collection order, the IDs of the folders flagged
        /// IsAttributeFolderResynchRequired, or an empty list when none are flagged.
        /// </summary>
        public List<Guid> GetDefinitionIDsToSynch()
        {
            List<Guid> folders = new List<Guid>();
            foreach (MetaItems parameterList in this)
            {
                if (parameterList.IsAttributeFolderResynchRequired)
                {
                    folders.Add(parameterList.ID);
                }
            }
            return folders;
        }

        public override List<Type> Dependencies
        {
            get
            {
                // A new list is returned on each read, naming ManagedLists as this collection's
                // only dependency.
                return new List<Type>{typeof(PelneRex.Resonance.Shared.Lists.ManagedLists)};
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                List<string> issues = base.ValidationIssues;
                foreach (MetaItems list in this)
                {
                    // Only check lists not marked for deletion
                    if (list.PersistanceState != ePersistanceState.Deleted)
                    {
                        // An empty list is a validation issue; an empty list marked for deletion
                        // is allowed.
                        if (list.Count == 0)
                        {
                            issues.Add(ValidationIssue.ListDoesNotContainAnyAttributes(list.Name));
                        }
                    }
                }
                return issues;
            }
        }

        /// <summary>
        /// Use the attribute list to create attribute constant parameters in the database.
        /// </summary>
        public static int CreateParameterAttributeFiles(string opsConnectionString, MetaItems metaitems, Guid folderID, string userName)
        {
            try
            {
                StorageDataContext context = new StorageDataContext(opsConnectionString);
                int numberExists = 0;
                foreach (IMetaItem parameter in metaitems)
                {
                    var constant = new AttributeParameter
                    {
                        Name = parameter.DBFieldName,
                        Value = parameter.DefaultValue,
                        ConstantDataType = parameter.DataType,
                        Description = parameter.Description
                    };
                    // Length is kept only for strings; other types get no field length.
                    if (parameter.DataType == ColumnDataType.String)
                    {
                        constant.FieldLength = parameter.Length;
                    }

                    // PreviewValue is taken before blanking, so an empty string keeps the preview
                    // "" and stores " ". A null value leaves PreviewValue unset and also stores "
                    // ".
                    if (constant.Value != null)
                    {
                        constant.PreviewValue = constant.Value.ToString();
                        if (constant.Value is string && (string)constant.Value == string.Empty)
                        {
                            constant.Value = " ";
                        }
                    }
                    else
                    {
                        constant.Value = " ";
                    }

                    var file = new FileStorageItem(constant);
                    file.WikiPageID = parameter.WikiPageID;
                    Guid id;
                    // Existence is checked by folder, name and type name; the returned id is not
                    // used.
                    if (!context.FileExists(folderID, file.Name, file.TypeName, out id))
                    {
                        context.SaveNewFile(file, userName, folderID);
                    }
                    else
                    {
                        numberExists = numberExists + 1;
                    }
                }
                // Changes are submitted once, after every attribute has been processed.
                context.SubmitChanges();
                return numberExists;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
