/*
 * Keeps a registry of the objects, type names and assembly names gathered while serializing, so
 * that an object matched by its identity rule is stored once and can be referred to by an integer
 * Index. AddObject, DoesObjectExists and GetIndex each choose one of three matching rules from the
 * object itself. Catalog items with a name-shared reference match on database ID, type and
 * case-insensitive name. Other name-shared objects match on type and name. All others match on ID
 * and type. The Types and Assemblies lists are separate tables that map strings to indexes and
 * back, and dynamic objects are kept apart and found by their original or current ID.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Storage;

namespace PelneRex.Shared.Serialization
{

    /// <summary>
    /// Pairs a reflected property with its SerializorProperty value and an Order number.
    /// </summary>
    public class SerializorPropertyInfo
    {
        public PropertyInfo PropInfo { get; set; }
        public SerializorProperty SerializorInfo { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Carries the identity fields of a FileStorageItem along with the item itself, and records a
    /// property description and an owner object.
    /// </summary>
    public class LoadOnDemandSurrogate : SerializorBase
    {
        /// <summary>
        /// The parameterless form copies nothing and leaves AddToSession false, so the identity
        /// fields keep their base defaults.
        /// </summary>
        public LoadOnDemandSurrogate() : base()
        {
        }

        /// <summary>
        /// Copies ID, VersionControlID, Name and Description from the storage item and marks the
        /// surrogate dynamic and to be added to the session; fsi is dereferenced, so it must not be
        /// null.
        /// </summary>
        public LoadOnDemandSurrogate(FileStorageItem fsi)
        {
            ID = fsi.ID;
            VersionControlID = fsi.VersionControlID;
            Name = fsi.Name;
            Description = fsi.Description;
            StorageItem = fsi;
            IsDynamic = true;
            AddToSession = true;
        }

        public SerializorPropertyInfo PropertyInformation
        {
            get;
            set;
        }

        public ISerializor OwnerObject
        {
            get;
            set;
        }

        public bool AddToSession
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a ParentSerializorObject attribute with a property.
    /// </summary>
    internal class ParentSerializorLookup
    {
        internal ParentSerializorObject Attribute
        {
            get;
            set;
        }
        internal PropertyInfo PropInfo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// TypeName is fixed by the constructor argument and cannot change afterwards, since the
    /// override is get-only.
    /// </summary>
    public class SerializorObject : SerializorBase
    {
        public SerializorObject(string type)
        {
            TypeName = type;
        }

        public override string TypeName
        {
            get;
        }
    }

    /// <summary>
    /// One registry entry: the object, the identity fields used for matching, and the parameters it
    /// was added with.
    /// </summary>
    public class SharedSerializedObject
    { 
        private string _Name;

        /// <summary>
        /// Set from the list count when the entry is created; an entry inserted before its parent
        /// keeps that number, so Index is not the list position.
        /// </summary>
        public int Index {get;set;}
        public string Type {get;set;}
        public Guid ID {get;set;}
        public ISerializor Object {get;set;}
        public Dictionary<string, object> SerializationParameters { get; set; }
        public bool IgnoreIfPartial { get; set; }

        /// <summary>
        /// Kept in step by the Name setter, so name matching compares against it without lowering
        /// the stored name on each lookup.
        /// </summary>
        public string LowerName { get; set; }

        public string Name
        {
            get
            {
                return _Name;
            }
            // A null or empty name stores a null LowerName; rules that need obj.Name non-null and
            // compare LowerName therefore do not match an empty name against another empty name.
            set
            {
                _Name = value;
                if (string.IsNullOrEmpty(_Name))
                {
                    LowerName = null;
                }
                else
                {
                    LowerName = _Name.ToLower();
                }
            }
        }
    }

    public class SharedSerializedObjectList : IEnumerable<SharedSerializedObject>
    {
        public List<SharedSerializedObject> SharedObjectList { get; } = new List<SharedSerializedObject>();
        public List<AssemblyType> Types { get; } = new List<AssemblyType>();
        public List<AssemblyType> Assemblies { get; } = new List<AssemblyType>();

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        public Dictionary<int, List<int>> IndexLookup
        {
            get;
            set;
        }

        /// <summary>
        /// Tracked apart from SharedObjectList and searched here by the GetDynamicObject overloads.
        /// </summary>
        public List<DependentObject> DynamicObjects { get; set; } = new List<DependentObject>();

        /// <summary>
        /// Appends the entry exactly as given, with no match check and no Index assignment.
        /// </summary>
        public void AddObject(SharedSerializedObject Obj)
        {
            this.SharedObjectList.Add(Obj);
        }

        /// <summary>
        /// Uses empty parameters and no parent, so a new entry is appended at the end.
        /// </summary>
        public void AddObject(ISerializor Object)
        {
            this.AddObject(Object, new Dictionary<string, object>(), -1);
        }

        public void AddObject(ISerializor Object, Dictionary<string, object> serializationParameters, bool isIgnoreIfPartial = false)
        {
            this.AddObject(Object, serializationParameters, -1, isIgnoreIfPartial);
        }

        /// <summary>
        /// Adds the object unless an existing entry matches it; with a parentIndex, the entry is
        /// placed ahead of the entry whose Index equals parentIndex.
        /// </summary>
        public void AddObject(ISerializor objectToAdd, Dictionary<string, object> serializationParameters, int parentIndex, bool isIgnoreIfPartial = false)
        {
            try
            {
                // The query is deferred and runs when Any and First are called below, both before
                // the list is changed.
                IEnumerable<SharedSerializedObject> ObjLookup = null;
                var objName = objectToAdd.Name;
                // Catalog items are matched within one database: same SystemTypeName, same
                // DatabaseID, and names equal ignoring case or both null.
                if (objectToAdd.HasNameSharedReference && objectToAdd is IDatabaseCatalogItem objectAsCatalogItem)
                {
                    ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                                where obj.Type == objectToAdd.SystemTypeName
                                && obj.Object is IDatabaseCatalogItem && (obj.Object as IDatabaseCatalogItem).DatabaseID == (objectToAdd as IDatabaseCatalogItem).DatabaseID
                                && (
                                    (obj.Name != null && objName != null && obj.LowerName == objName.ToLower())
                                    ||
                                    (obj.Name == null && objName == null)
                                )
                                select obj;
                }
                else if (objectToAdd.HasNameSharedReference)
                {
                    // Without a database ID, name-shared objects match on SystemTypeName and name
                    // only, so two such objects with different IDs but the same name share one
                    // entry.
                    ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                                where obj.Type == objectToAdd.SystemTypeName
                                && (
                                    (obj.Name != null && objName != null && obj.LowerName == objName.ToLower())
                                    ||
                                    (obj.Name == null && objName == null)
                                )
                                select obj;
                }
                else
                {
                    // All other objects match by ID and by the runtime type's full name.
                    ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                                where obj.ID == objectToAdd.ID
                                && obj.Type == objectToAdd.GetType().ToString()
                                select obj;
                }

                if (!ObjLookup.Any())
                {
                    // Without a parent, the entry goes at the end, and its Index equals its
                    // position as long as nothing was inserted earlier.
                    if (parentIndex < 0)
                    {
                        this.SharedObjectList.Add(new SharedSerializedObject()
                        {
                            Index = this.SharedObjectList.Count,
                            ID = objectToAdd.ID,
                            Name = objName,
                            Type = objectToAdd.SystemTypeName,
                            Object = objectToAdd,
                            SerializationParameters = serializationParameters,
                            IgnoreIfPartial = isIgnoreIfPartial
                        });
                    }
                    else
                    {
                        // First throws if no entry has Index parentIndex; the catch below logs and
                        // rethrows the exception.
                        SharedSerializedObject parentObject = (from obj in this.SharedObjectList.Cast<SharedSerializedObject>() where obj.Index == parentIndex select obj).First();
                        // The new entry takes the parent's position, which pushes the parent back
                        // by one, while its Index is the count before insertion. Example: with
                        // three entries and the parent at position 0, the new entry gets Index 3
                        // and ends at position 0.
                        this.SharedObjectList.Insert(this.SharedObjectList.IndexOf(parentObject), new SharedSerializedObject()
                        {
                            Index = this.SharedObjectList.Count,
                            ID = objectToAdd.ID,
                            Name = objName,
                            Type = objectToAdd.SystemTypeName,
                            Object = objectToAdd,
                            SerializationParameters = serializationParameters,
                            IgnoreIfPartial = isIgnoreIfPartial
                        });
                    }
                }
                else
                {
                    // A match was found, so the stored entry is reused and the stored object
                    // merges the new parameters into the stored ones.
                    SharedSerializedObject include = ObjLookup.First();
                    include.Object.CombineSerializationParameters(include.SerializationParameters, serializationParameters);

                    if (parentIndex >= 0)
                    {
                        SharedSerializedObject parentObject = (from pobj in this.SharedObjectList.Cast<SharedSerializedObject>() where pobj.Index == parentIndex select pobj).First();
                        // An existing entry that sits after its parent is moved to just before it.
                        // Example: include at position 4 and parent at 2; removing include leaves
                        // the parent at 2, so include is inserted at 2 and the parent moves to 3.
                        // An entry already before its parent stays where it is.
                        if (this.SharedObjectList.IndexOf(include) > this.SharedObjectList.IndexOf(parentObject))
                        {
                            this.SharedObjectList.Remove(include);
                            this.SharedObjectList.Insert(this.SharedObjectList.IndexOf(parentObject), include);
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Any failure, such as a missing parent index, is logged and then rethrown with
                // its stack intact.
                LoggerHelper.HandleException(excp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Appends without looking for a match and returns the new Index, which is the count before
        /// the add; IgnoreIfPartial stays false.
        /// </summary>
        public int AddObjectWithoutCheck(ISerializor objectToAdd, Dictionary<string, object> serializationParameters)
        {
            try
            {
                int index = this.SharedObjectList.Count;

                this.SharedObjectList.Add(new SharedSerializedObject()
                {
                    Index = index,
                    ID = objectToAdd.ID,
                    Name = objectToAdd.Name,
                    Type = objectToAdd.SystemTypeName,
                    Object = objectToAdd,
                    SerializationParameters = serializationParameters
                });

                return index;
            }
            catch (Exception excp)
            {
                LoggerHelper.HandleException(excp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reports whether AddObject would find a match, using the same three rules; the first
        /// branch returns, so the second if acts as an else.
        /// </summary>
        public bool DoesObjectExists(ISerializor objectToAdd)
        {
            try
            {
                
                if (objectToAdd.HasNameSharedReference && objectToAdd is IDatabaseCatalogItem objectAsCatalogItem)
                {
                    var objName = objectToAdd.Name;
                    return (from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                            where obj.Type == objectToAdd.SystemTypeName
                            && obj.Object is IDatabaseCatalogItem && (obj.Object as IDatabaseCatalogItem).DatabaseID == (objectToAdd as IDatabaseCatalogItem).DatabaseID
                            && (
                                (obj.Name != null && objName != null && obj.LowerName == objName.ToLower())
                                ||
                                (obj.Name == null && objName == null)
                            )
                            select obj).Any();
                }
                if (objectToAdd.HasNameSharedReference)
                {
                    var objName = objectToAdd.Name;
                    return (from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                            where obj.Type == objectToAdd.SystemTypeName
                            && (
                                (obj.Name != null && objName != null && obj.LowerName == objName.ToLower())
                                ||
                                (obj.Name == null && objName == null)
                            )
                            select obj).Any();
                }
                else
                {
                    return (from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                        where obj.ID == objectToAdd.ID
                        && obj.Type == objectToAdd.GetType().ToString()
                        select obj).Any();
                }
            }
            catch (Exception excp)
            {
                LoggerHelper.HandleException(excp, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Looks up by the Index field, not by list position, and returns the first match's object
        /// or null.
        /// </summary>
        public ISerializor GetObject(int index)
        {
            return
                (from obj in this.SharedObjectList.Cast<SharedSerializedObject>() where obj.Index == index select obj).Select(obj => obj.Object).
                    FirstOrDefault();
        }

        /// <summary>
        /// Matches on the stored object's current ID rather than the entry's ID field, and returns
        /// null when none matches.
        /// </summary>
        public SharedSerializedObject GetSharedObject(Guid id)
        {
            return
                (from obj in this.SharedObjectList.Cast<SharedSerializedObject>() where obj.Object.ID == id select obj).FirstOrDefault();
        }

        /// <summary>
        /// Returns the Index of the first entry matched by name or ID rules like those in
        /// AddObject, or -1 when none matches.
        /// </summary>
        public int GetIndex(ISerializor objectToAdd)
        {
            var objName = objectToAdd.Name;
            IEnumerable<SharedSerializedObject> ObjLookup = null;
            if (objectToAdd.HasNameSharedReference && objectToAdd is IDatabaseCatalogItem objectAsCatalogItem)
            {
                ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                            where obj.Type == objectToAdd.SystemTypeName
                            && obj.Object is IDatabaseCatalogItem && (obj.Object as IDatabaseCatalogItem).DatabaseID == (objectToAdd as IDatabaseCatalogItem).DatabaseID
                            && (
                                (obj.Name != null && objName != null && obj.LowerName == objName.ToLower())
                                ||
                                (obj.Name == null && objName == null)
                            )
                            select obj;
            }
            else if (objectToAdd.HasNameSharedReference)
            {
                ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                            where obj.Type == objectToAdd.SystemTypeName
                            && (
                                (obj.Name != null && objName != null && obj.Name.ToLower() == objName.ToLower())
                                ||
                                (obj.Name == null && objName == null)
                            )
                            select obj;
            }
            else
            {
                // The ID rule here compares Type with SystemTypeName, which is the value AddObject
                // stores in Type.
                ObjLookup = from obj in this.SharedObjectList.Cast<SharedSerializedObject>()
                            where obj.ID == objectToAdd.ID
                            && obj.Type == objectToAdd.SystemTypeName
                            select obj;
            }

            SharedSerializedObject foundObject = ObjLookup.FirstOrDefault();
            if (foundObject == null)
            {
                return -1;
            }
            else
            {
                return foundObject.Index;
            }
        }

        /// <summary>
        /// Adds a type name only if it is absent, giving it the current count as its index; the
        /// comparison is exact and case-sensitive.
        /// </summary>
        public void AddType(string Type)
        {
            var objLookup = from obj in this.Types.Cast<AssemblyType>() where obj.AsmblyType == Type select obj;

            if (!objLookup.Any())
            {
                this.Types.Add(new AssemblyType() { AsmblyType = Type, Index = this.Types.Count });
            }
        }

        /// <summary>
        /// Records a type under a caller-supplied index with no check for duplicate names or
        /// indexes.
        /// </summary>
        public void AddType(int index, string type)
        {
            this.Types.Add(new AssemblyType() { AsmblyType = type, Index = index });
        }

        /// <summary>
        /// Assembly names use their own table, with the same add-if-absent rule and count-based
        /// index as types.
        /// </summary>
        public void AddAssembly(string assembly)
        {
            var objLookup = from obj in this.Assemblies.Cast<AssemblyType>() where obj.AsmblyType == assembly select obj;

            if (!objLookup.Any())
            {
                this.Assemblies.Add(new AssemblyType() { AsmblyType = assembly, Index = this.Assemblies.Count });
            }
        }

        public void AddAssembly(int index, string assembly)
        {
            this.Assemblies.Add(new AssemblyType() { AsmblyType = assembly, Index = index });
        }

        /// <summary>
        /// Returns an empty string when no type has this index, and the first match if several do.
        /// </summary>
        public string GetType(int index)
        {
            var objLookup = from obj in this.Types.Cast<AssemblyType>() where obj.Index == index select obj;

            if (!objLookup.Any())
            {
                return "";
            }
            else
            {
                return objLookup.First().AsmblyType;
            }
        }

        public string GetAssembly(int index)
        {
            var objLookup = from obj in this.Assemblies.Cast<AssemblyType>() where obj.Index == index select obj;

            if (!objLookup.Any())
            {
                return "";
            }
            else
            {
                return objLookup.First().AsmblyType;
            }
        }

        /// <summary>
        /// Reverse lookup that returns the index of the first type with exactly this name, or -1.
        /// </summary>
        public int GetTypeIndex(string type)
        {
            var objLookup = from obj in this.Types.Cast<AssemblyType>() where obj.AsmblyType == type select obj;

            if (!objLookup.Any())
            {
                return -1;
            }
            else
            {
                return objLookup.First().Index;
            }
        }

        public int GetAssemblyIndex(string assembly)
        {
            var objLookup = from obj in this.Assemblies.Cast<AssemblyType>() where obj.AsmblyType == assembly select obj;

            if (!objLookup.Any())
            {
                return -1;
            }
            else
            {
                return objLookup.First().Index;
            }
        }

        /// <summary>
        /// Finds a dynamic object by its original ID or its current ID, skipping entries with no
        /// object; returns null when none match.
        /// </summary>
        public ISerializor GetDynamicObject(Guid id)
        {
            return this.DynamicObjects.Where((dynObj) => dynObj.DynamicObject != null && (dynObj.OriginalID == id || dynObj.DynamicObject.ID == id)).Select(dynObj => dynObj.DynamicObject).FirstOrDefault();
        }

        /// <summary>
        /// Like the single-ID form, but also matches an object whose storage item has the given
        /// VersionControlID.
        /// </summary>
        public ISerializor GetDynamicObject(Guid id, Guid versionControlID)
        {
            return this.DynamicObjects.Where((dynObj) => dynObj.DynamicObject != null && (dynObj.OriginalID == id || dynObj.DynamicObject.ID == id || (dynObj.DynamicObject.StorageItem != null && dynObj.DynamicObject.StorageItem.VersionControlID == versionControlID))).Select(dynObj => dynObj.DynamicObject).FirstOrDefault();
        }
        #region IEnumerable<SharedSerializedObject> Members

        /// <summary>
        /// Yields entries in list position order, which differs from Index order once an entry has
        /// been inserted before its parent.
        /// </summary>
        public IEnumerator<SharedSerializedObject> GetEnumerator()
        {
            foreach (SharedSerializedObject shareObj in this.SharedObjectList)
            {
                yield return shareObj;
            }
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Non-generic form with the same order.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            foreach (SharedSerializedObject shareObj in this.SharedObjectList)
            {
                yield return shareObj;
            }
        }

        #endregion
    }
}
