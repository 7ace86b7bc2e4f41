using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Serialization;
using System.Xml.Linq;
using SkiaSharp;


namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// A versioned file record holding the serialized object in Details, along with approval state,
    /// check-out flags, metadata and thumbnail.
    /// </summary>
    [DataContract]
    public class FileStorageItem : StorageItemBase, IWikiPageAssociation
    {
        private bool _HasLoaded = false;

        private bool? _IsFollowing = null;

        private int _VersionMajor;
        private int _VersionMinor;
        private byte[] _ThumbnailStream;
        private Guid? _WikiPageID = null;
        private ApprovalState _ApprovalState;
        /// <summary>
        /// Serialized straight from the field under this name, as well as through the
        /// ApprovalDetails property.
        /// </summary>
        [DataMember(Name = "_ApprovalDetails")]
        private XElement _ApprovalDetails = null;
        private string _Comment;
        private string _ExternalURL;

        public FileStorageItem()
        {
            // A new record always starts as not approved and with PNG thumbnails.
            this.ApprovalState = ApprovalState.NotApproved;
            ThumbnailFormat = StreamImageFormat.png;
            IsPartiallyLoadedDependency = false;
        }
        /// <summary>
        /// A constructor which uses a serializable object to create the storage item
        /// </summary>
        /// <param name="fileObject"></param>
        public FileStorageItem(ISerializor fileObject)
        {
            initialise(fileObject, new Dictionary<string, object>());
        }
        /// <summary>
        /// A constructor which uses a serializable object and serialization params to create the storage item
        /// </summary>
        /// <param name="fileObject"></param>
        public FileStorageItem(ISerializor fileObject, Dictionary<string, object> serializationParam)
        {
            initialise(fileObject, serializationParam);
        }
        /// <summary>
        /// Copies identity and content from the file object and links both ways: the object
        /// receives this item and its version-control ID.
        /// </summary>
        private void initialise(ISerializor fileObject, Dictionary<string, object> serializationParam)
        {
            this.ID = fileObject.ID;
            this.Name = fileObject.Name;
            this.Description = fileObject.Description;
            this.TypeName = fileObject.TypeName;
            this.SubTypeName = fileObject.SubTypeName;
            this.ApprovalState = ApprovalState.NotApproved;
            this.IsEditRow = false;
            this.IsDeleted = false;
            this.Comment = fileObject.NextComment;
            // Keeps the object's existing version-control ID; only an object without one gets a
            // new Guid.
            if (fileObject.VersionControlID != null) {
                this.VersionControlID = fileObject.VersionControlID.Value;
            }
            else {
                this.VersionControlID = Guid.NewGuid();
            }
            // Sets SetDynamicObjects to true unless the caller already gave a value, so an
            // explicit false is kept. The caller's dictionary is changed in place.
            if (!serializationParam.ContainsKey("SetDynamicObjects"))
            {
                serializationParam.Add("SetDynamicObjects", true);
            }
            this.Details = fileObject.GetXML(serializationParam);
            this.FileMeta = fileObject.FileMeta;
            // Writes the ID back so that a Guid created above is also held by the file object.
            fileObject.VersionControlID = this.VersionControlID;
            fileObject.StorageItem = this;
            this.EmbeddedVersionControlIDs = fileObject.EmbeddedVersionControlIDs;
            this.IsFileTemplate = fileObject.IsFileTemplate;
            // Every newly built record starts at version 0.1.
            SetVersion(0, 1.0M);
        }

        /// <summary>
        /// Resets the Storage Item with items from passed in file object
        /// </summary>
        /// <param name="fileObject"></param>
        public void Reset(ISerializor fileObject) {
            this.ID = fileObject.ID;
            this.Name = fileObject.Name;
            this.Description = fileObject.Description;
            this.TypeName = fileObject.TypeName;
            this.SubTypeName = fileObject.SubTypeName;
            // Always serializes with SetDynamicObjects set to true, unlike initialise, which lets
            // the caller choose.
            Dictionary<string, object> serializationParam = new Dictionary<string, object> { { "SetDynamicObjects", true } };
            this.Details = fileObject.GetXML(serializationParam);
            this.FileMeta = fileObject.FileMeta;
            this.EmbeddedVersionControlIDs = fileObject.EmbeddedVersionControlIDs;
            // A null or empty NextComment is stored as an empty string, never as null.
            this.Comment = !string.IsNullOrEmpty(fileObject.NextComment) ? fileObject.NextComment : String.Empty;
            this.IsFileTemplate = fileObject.IsFileTemplate;
        }

        /// <summary>
        /// Event that is triggered when an object is loaded 
        /// </summary>
        public event StorageItemEventHandler ObjectLoaded;

        /// <summary>
        /// Static method to get the objects referenced by the current object. Can be used to load dependant objects.
        /// </summary>
        /// <param name="file">The file currently being observed</param>
        /// <returns>List of dependant Files</returns>
        public static List<DynamicObject> GetDependantObjectsIDs(FileStorageItem file)
        {
            return Deserializor.GetDynamicObjectIDs(file.Details);
        }

        /// <summary>
        /// Method to get the objects referenced by the current object. Can be used to load dependant objects.
        /// </summary>
        /// <returns>List of dependant Files</returns>
        public List<DynamicObject> GetDependantObjectsIDs()
        {
            return Deserializor.GetDynamicObjectIDs(this.Details);
        }
        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="file">The file currently being observed</param>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <returns></returns>
        public static ISerializor GetFileObject(FileStorageItem file, List<DependentObject> DynamicObjects)
        {
            List<string> loadErrors;
            return GetFileObject(file, DynamicObjects, false, out loadErrors, false);
        }

        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="file">The file currently being observed</param>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <param name="isPartialLoad">Indicate that the returned object does not contain the full detail of the object.</param>
        /// <param name="isServerLoad"></param>
        /// <returns></returns>
        public static ISerializor GetFileObject(FileStorageItem file, List<DependentObject> DynamicObjects, bool isPartialLoad, bool isServerLoad = false)
        {
            List<string> loadErrors;
            return GetFileObject(file, DynamicObjects, isPartialLoad, out loadErrors, isServerLoad);
        }

        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="file">The file currently being observed</param>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <param name="loadErrors">A list of any errors encountered during loading</param>
        /// <returns></returns>
        public static ISerializor GetFileObject(FileStorageItem file, List<DependentObject> DynamicObjects, out List<string> loadErrors)
        {
            return GetFileObject(file, DynamicObjects, false, out loadErrors, false);
        }

        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="file">The file currently being observed</param>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <param name="isPartialLoad">Indicate that the returned object does not contain the full detail of the object.</param>
        /// <param name="loadErrors">A list of any errors encountered during loading</param>
        /// <param name="isServerLoad"></param>
        /// <returns></returns>
        public static ISerializor GetFileObject(FileStorageItem file, List<DependentObject> DynamicObjects, bool isPartialLoad, out List<string> loadErrors, bool isServerLoad = false)
        {
            // IsPartialLoad is added only when it is true; leaving the key out is how a full load
            // is requested.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            if (isPartialLoad)
            {
                parameters.Add("IsPartialLoad", true);
            }
            ISerializor obj = Deserializor.Deserialize(file.Details, parameters, null, DynamicObjects, out loadErrors);
            // The stored Name always wins over the name inside the XML.
            obj.Name = file.Name;
            // The record's Description replaces the object's when the object's is blank or 900
            // characters or fewer. A longer description from the XML is kept as it is.
            if (String.IsNullOrWhiteSpace(obj.Description) || obj.Description.Length <= 900) {
                obj.Description = file.Description;
            }
            obj.IsDynamic = true;
            // A server load attaches the storage item through SilentSetStorageItem; otherwise the
            // StorageItem setter is used.
            if (isServerLoad) {
                obj.SilentSetStorageItem(file);
            } else {
                obj.StorageItem = file;
            }
            // Called after the storage item is attached and before the version-control ID is
            // copied, so it runs against the newly linked item.
            obj.PropogateSaveStatus();
            obj.VersionControlID = file.VersionControlID;
            obj.IsPartiallyLoaded = isPartialLoad;
            return obj;
        }

        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <returns></returns>
        public ISerializor GetFileObject(List<DependentObject> DynamicObjects)
        {
            return GetFileObject(DynamicObjects, false, false);
        }

        /// <summary>
        /// Returns the original serializable object stored in this file item
        /// </summary>
        /// <param name="DynamicObjects">The stored dependant objects required to resolve references.</param>
        /// <param name="isPartialLoad">Indicate that the returned object does not contain the full detail of the object.</param>
        /// <param name="isServerLoad"></param>
        /// <returns></returns>
        public ISerializor GetFileObject(List<DependentObject> DynamicObjects, bool isPartialLoad, bool isServerLoad = false)
        {
            // Instance form of the static overload. It differs only in not collecting load errors.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            if (isPartialLoad) {
                parameters.Add("IsPartialLoad", true);
            }
            ISerializor obj = Deserializor.Deserialize(this.Details, parameters, null, DynamicObjects);
            obj.Name = this.Name;
            if (String.IsNullOrWhiteSpace(obj.Description) || obj.Description.Length <= 900) {
                obj.Description = this.Description;
            }
            obj.IsDynamic = true;
            if (isServerLoad) {
                obj.SilentSetStorageItem(this);
            } else {
                obj.StorageItem = this;
            }
            obj.PropogateSaveStatus();
            obj.VersionControlID = this.VersionControlID;
            obj.IsPartiallyLoaded = isPartialLoad;
            return obj;
        }
        public bool HasLoaded
        {
            get { return _HasLoaded; }
            set
            {
                // Raises PropertyChanged only when the value actually changes.
                if (_HasLoaded != value)
                {
                    _HasLoaded = value;
                    this.OnPropertyChanged("HasLoaded");
                }
            }
        }

        public bool HasCustomMetaOverrides
        {
            get
            {
                // True whenever any FileMeta element is present, even one with no attributes.
                return this.FileMeta != null;
            }
        }
        /// <summary>
        /// Method that is invoked when the object is loaded and the ObjectLoaded invokes all delegates that have been subscribed.
        /// </summary>
        /// <param name="obj"></param>
        public void ObjectLoadedInFull(ISerializor obj)
        {
            // Does nothing when no handler is subscribed.
            if (ObjectLoaded != null)
            {
                ObjectLoaded(this, new StorageItemEventArgs(obj));
            }
        }

        [DataMember]
        public override string TypeName { get; set; }
        [DataMember]
        public string SubTypeName { get; set; }
        [DataMember]
        public XElement Details { get; set; }
        [DataMember]
        public List<Guid> EmbeddedVersionControlIDs { get; set; }
        [DataMember]
        public bool IsPartiallyLoadedDependency { get; set; }

        /// <summary>
        /// Used by the follow service
        /// </summary>
        public bool? IsFollowing
        {
            get { return _IsFollowing; }
            set
            {
                if (_IsFollowing != value)
                {
                    _IsFollowing = value;
                    this.OnPropertyChanged("IsFollowing");
                }
            }
        }

        /// <summary>
        /// Formatted as "major.minor", for example 2 and 5 give "2.5". The setter discards every
        /// value, so change VersionMajor or VersionMinor instead.
        /// </summary>
        public virtual string Version
        {
            get
            {
                return string.Format("{0}.{1}", _VersionMajor.ToString(), Convert.ToInt32(_VersionMinor).ToString());
            }
            set
            {
            }
        }

        [DataMember]
        public int VersionMajor
        {
            get { return _VersionMajor; }
            set
            {
                if (_VersionMajor != value)
                {
                    _VersionMajor = value;
                    // Version is derived from both parts, so it is raised together with the part
                    // that changed.
                    this.OnPropertyChanged("Version");
                    this.OnPropertyChanged("VersionMajor");
                }
            }
        }
        [DataMember]
        public int VersionMinor
        {
            get { return _VersionMinor; }
            set
            {
                if (_VersionMinor != value)
                {
                    _VersionMinor = value;
                    this.OnPropertyChanged("VersionMinor");
                    this.OnPropertyChanged("Version");
                }
            }
        }
        [DataMember]
        public byte[] ThumbnailStream
        {
            get { return _ThumbnailStream; }
            set {
                // Clears the cached image on every assignment, including when the same array is
                // set again.
                _ThumbnailStream = value;
                // force that the image is reloaded from storage next time it is accessed.
                ThumbnailImage = null;
                this.RaisePropertyChanged("ThumbnailImage");
            }
        }

        [DataMember]
        public StreamImageFormat ThumbnailFormat { get; set; }

        public object ThumbnailImage { get; set; }

        /// <summary>
        /// Sets both parts of the version number, use where necessary to avoid problems from several PropertyChanged events
        /// </summary>
        /// <param name="versionMajor"></param>
        /// <param name="versionMinor"></param>
        public void SetVersion(int versionMajor, decimal versionMinor)
        {
            this.VersionMajor = versionMajor;
            // The decimal is rounded to an integer, so 1.0M gives 1 and 2.6M gives 3. It is not
            // treated as a fraction.
            this.VersionMinor = Convert.ToInt32(versionMinor);
        }

        public void SetApprovalState(int? stateID)
        {
            this.ApprovalState = GetApprovalState(stateID);
        }

        public static ApprovalState GetApprovalState(int? stateID)
        {
            if (stateID == null) {
                return ApprovalState.NotApproved;
            }
            // Casts with no range check, so an ID outside the enum gives an undefined
            // ApprovalState value.
            return (ApprovalState)stateID.Value;
        }

        /// <summary>
        /// Indicates that this version is checked-out
        /// </summary>
        [DataMember]
        public bool IsCheckedOut { get; set; }
        /// <summary>
        /// Indicates that this version is being edited within the 'data grid'
        /// </summary>
        [DataMember]
        public bool IsEditRow { get; set; }
        [DataMember]
        public Guid? WikiPageID
        {
            get
            {
                return _WikiPageID;
            }
            set
            {
                if (_WikiPageID != value)
                {
                    _WikiPageID = value;
                    OnPropertyChanged("WikiPageID");
                }
            }
        }

        [DataMember]
        public Guid VersionControlID { get; set; }

        [DataMember]
        public Guid? OriginalVersionControlID { get; set; }
        [DataMember]
        public string CurrentModifier { get; set; }

        [DataMember]
        public XElement FileMeta { get; set; }
        [DataMember]
        public bool IsFileTemplate { get; set; }

        /// <summary>
        /// Read from the FileMeta attribute "dbID". Null when FileMeta or the attribute is missing
        /// or the value is not a Guid.
        /// </summary>
        public Guid? DatabaseID 
        { 
            get 
            {
                Guid fileID;
                if (this.FileMeta != null && this.FileMeta.Attribute("dbID") != null && Guid.TryParse(this.FileMeta.Attribute("dbID").Value, out fileID))
                {
                    return fileID;
                }

                return null;
            } 
        }
        [DataMember]
        public bool IsLatest { get; set; } = false;
        [DataMember]
        public bool IsHiddenFile { get; set; } = false;
        [DataMember]
        public bool IsConfigurationObject { get; set; } = false;
        /// <summary>
        /// FileMeta attributes prepared for display. Guid-valued attributes, "Attr State" and
        /// "IsFileTemplate" are left out.
        /// </summary>
        public List<FileMetadata> DisplayFileMetadataList
        {
            get
            {
                List<FileMetadata> metadataAttributes = new List<FileMetadata>();
                if (this.FileMeta != null)
                {
                    foreach (XAttribute attrib in this.FileMeta.Attributes())
                    {
                        // The bare xmlns declaration is skipped so it is not listed as metadata.
                        if (attrib.Name != null && attrib.Name != XName.Get("xmlns"))
                        {
                            string attributeValue = attrib.Value;
                            Guid attribGuid;
                            string attributeName = attrib.Name.LocalName;
                            if (!Guid.TryParse(attributeValue, out attribGuid) && !string.IsNullOrWhiteSpace(attributeName) && attributeName!="Attr State"&&attributeName!="IsFileTemplate")
                            {
                                // For Attribute/Parameter items "dAP" gets a fixed label, and the
                                // value is left without pixel formatting or the "<rpb>"
                                // replacement.
                                if (this.TypeName == "Attribute" && this.SubTypeName == "Parameter" && attributeName == "dAP") {
                                    attributeName = "Document path";
                                } else {
                                    // Splits camel case and changes the case, for example
                                    // "imageWidth" becomes "Image width".
                                    attributeName = Regex.Replace(attributeName, "(?<=[a-z])([A-Z])", " $1", RegexOptions.Compiled).Trim();
                                    attributeName = Char.ToUpper(attributeName[0]) + attributeName.Substring(1).ToLower();
                                    if (attributeName.Equals("area", StringComparison.InvariantCultureIgnoreCase) || attributeName.Equals("height", StringComparison.InvariantCultureIgnoreCase) || attributeName.Equals("width", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        Int32 intAttribute;
                                        if (Int32.TryParse(attributeValue, out intAttribute))
                                        {
                                            // Adds thousands separators and a px suffix, for
                                            // example 1920 becomes "1,920px". Values that do not
                                            // parse as integers are left unchanged.
                                            attributeValue = intAttribute.ToString("#,#0px");
                                        }
                                    }
                                    // The literal "<rpb>" value is shown as empty.
                                    if (attributeValue == "<rpb>") {
                                        attributeValue = String.Empty;
                                    }
                                }
                                metadataAttributes.Add(new FileMetadata() { Name = attributeName, Value = attributeValue });
                            }
                        }
                    }
                }
                return metadataAttributes;
            }
        }

        /// <summary>
        /// Like DisplayFileMetadataList, but keeps "Attr State", skips the "dAP" special case and
        /// the "&lt;rpb&gt;" replacement, and keeps the original case after the first letter.
        /// </summary>
        public List<FileMetadata> FileMetadataList
        {
            get
            {
                List<FileMetadata> metadataAttributes = new List<FileMetadata>();
                if (this.FileMeta != null)
                {
                    foreach (XAttribute attrib in this.FileMeta.Attributes())
                    {
                        if (attrib.Name != null && attrib.Name != XName.Get("xmlns"))
                        {
                            string attributeValue = attrib.Value;
                            Guid attribGuid;
                            string attributeName = attrib.Name.LocalName;
                            if (!Guid.TryParse(attributeValue, out attribGuid) && !string.IsNullOrWhiteSpace(attributeName) && attributeName != "IsFileTemplate")
                            {

                                attributeName = Regex.Replace(attributeName, "(?<=[a-z])([A-Z])", " $1", RegexOptions.Compiled).Trim();
                                // Only the first character is upper-cased, so "imageWidth" becomes
                                // "Image Width".
                                attributeName = Char.ToUpper(attributeName[0]) + attributeName.Substring(1);
                                if (attributeName.Equals("area", StringComparison.InvariantCultureIgnoreCase) || attributeName.Equals("height", StringComparison.InvariantCultureIgnoreCase) || attributeName.Equals("width", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    Int32 intAttribute;
                                    if (Int32.TryParse(attributeValue, out intAttribute))
                                    {
                                        attributeValue = intAttribute.ToString("#,#0px");
                                    }
                                }
                                metadataAttributes.Add(new FileMetadata() { Name = attributeName, Value = attributeValue });
                            }
                        }
                    }
                }
                return metadataAttributes;
            }
        }

        /// <summary>
        /// Indicates whether an item has be approved
        /// </summary>
        [DataMember]
        public ApprovalState ApprovalState {
            get { return _ApprovalState; }
            set
            {
                if (_ApprovalState != value)
                {
                    _ApprovalState = value;
                    this.OnPropertyChanged("ApprovalState");
                }
            }
        }

        [DataMember]
        public XElement ApprovalDetails {
            get { return _ApprovalDetails; }
            set
            {
                if (_ApprovalDetails != value)
                {
                    _ApprovalDetails = value;
                    this.OnPropertyChanged("ApprovalDetails");
                }
            }
        }

        /// <summary>
        /// The comment entered by the next person to check it out after the last person checked it in
        /// </summary>
        [DataMember]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (_Comment != value)
                {
                    _Comment = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// Used for any item which has an external URL associated with it, its assumed this url is the authoritive location for external access.
        /// </summary>
        [DataMember]
        public string ExternalURL
        {
            get { return _ExternalURL; }
            set
            {
                if (_ExternalURL != value)
                {
                    _ExternalURL = value;
                    this.RaisePropertyChanged("ExternalURL");
                }
            }
        }

        [DataMember]
        public AttachmentLoadState AttachmentState { get; set; }

        public string ContentTag
        {
            get
            {
                string tagText;
                // Builds an inline reference tag from the version-control ID and the name. Types
                // other than those listed get an empty string.
                switch (this.TypeName)
                {
                    case "Attribute":
                        tagText = "({Attribute;" + this.VersionControlID.ToString() + ":" + this.Name + "})";
                        break;
                    case "Asset":
                    case "Smart Asset":
                        tagText = "({Content;" + this.VersionControlID.ToString() + ":" + this.Name + "})";
                        break;
                    default:
                        tagText = String.Empty;
                        break;
                }

                return tagText;
            }
        }

        /// <summary>
        /// Updates Current Item from another storage item
        /// </summary>
        /// <param name="updateItem">Item to Update From</param>
        public override void UpdateItem(IStorageItem updateItem)
        {
            // Only another FileStorageItem is copied; any other IStorageItem leaves this item
            // unchanged.
            FileStorageItem item = updateItem as FileStorageItem;
            if (item != null)
            {
                base.UpdateItem(updateItem);

                // Each property is assigned through its setter, so change notifications fire for
                // the values that differ.
                this.ID = item.ID;
                this.VersionMajor = item.VersionMajor;
                this.VersionMinor = item.VersionMinor;
                this.CurrentModifier = item.CurrentModifier;
                this.IsDeleted = item.IsDeleted;
                this.IsEditRow = item.IsEditRow;
                this.VersionControlID = item.VersionControlID;
                this.IsCheckedOut = item.IsCheckedOut;
                this.IsReadAllowed = item.IsReadAllowed;
                this.IsWriteAllowed = item.IsWriteAllowed;
                this.SubTypeName = item.SubTypeName;
                this.ApprovalState = item.ApprovalState;
                this.ApprovalDetails = item.ApprovalDetails;
                this.FileMeta = item.FileMeta;
                this.Comment = item.Comment;
                this.IsLatest = item.IsLatest;
                this.IsHiddenFile = item.IsHiddenFile;
                this.IsConfigurationObject = item.IsConfigurationObject;
                this.WikiPageID = item.WikiPageID;
                this.ExternalURL = item.ExternalURL;
                this.IsFileTemplate = item.IsFileTemplate;
            }
        }

        /// <summary>
        /// Makes a copy of the current file storage item
        /// </summary>
        /// <returns>new file storage item</returns>
        public FileStorageItem Copy()
        {
            FileStorageItem ret = new FileStorageItem();
            this.CopyBase(ret);
            ret.Details = this.Details;
            ret.IsCheckedOut = this.IsCheckedOut;
            ret.IsEditRow = this.IsEditRow;
            ret.SubTypeName = this.SubTypeName;
            ret.VersionMajor = this.VersionMajor;
            ret.VersionMinor = this.VersionMinor;
            ret.VersionControlID = this.VersionControlID;
            ret.WikiPageID = this.WikiPageID;
            ret.ExternalURL = this.ExternalURL;
            ret.FileMeta = this.FileMeta;
            ret.ApprovalState = this.ApprovalState;
            ret.ApprovalDetails = this.ApprovalDetails;
            ret.IsLatest = this.IsLatest;
            ret.IsConfigurationObject = this.IsConfigurationObject;
            ret.IsHiddenFile = this.IsHiddenFile;
            ret.IsFileTemplate = this.IsFileTemplate;
            return ret;
        }

        /// <summary>
        /// Checks whether this version is the approved one by reading the ApprovalDetails XML. Any
        /// exception while reading gives false.
        /// </summary>
        [Localizable(false)]
        public bool IsLastApprovedVersion
        {
            get
            {
                bool result;
                try
                {
                    if (this.ApprovalDetails == null || this.ApprovalDetails.Element("approved") == null || this.ApprovalDetails.Element("approved").Attribute("id") == null)
                    {
                        result = false;
                    }
                    else
                    {
                        Guid approvedID;
                        // The "approved" id must parse as a Guid and equal this item's ID;
                        // otherwise the result is false.
                        if (Guid.TryParse(this.ApprovalDetails.Element("approved").Attribute("id").Value, out approvedID))
                        {
                            if (approvedID != this.ID)
                            {
                                result = false;
                            }
                            else
                            {
                                // this file is either the same version as the one marked as approved, or it is the next version which 
                                // contains all the same dependencies (and hence trick-filters to the top).
                                if (this.ApprovalDetails.Element("latest") != null)
                                {
                                    // the "latest" version number is indicated and its the same - yes
                                    result = true;
                                }
                                else
                                {
                                    // In a waiting or approved state, every complete "dep" entry
                                    // (one with i, n and t) must have a matching i in "ldep". A
                                    // single missing entry returns false straight away.
                                    if (_ApprovalState == ApprovalState.WaitingForApproval || _ApprovalState == ApprovalState.WaitingForApproval_PreviousVersionApproved || _ApprovalState == ApprovalState.Approved)
                                    {
                                        // can't check this when this file isn't marked for approval.
                                        // check if the dependencies match, if they do then its the same version once marked for approval
                                        if (this.ApprovalDetails.Element("dep") != null && this.ApprovalDetails.Element("ldep") != null)
                                        {
                                            foreach (XElement depFile in this.ApprovalDetails.Element("dep").Elements("d"))
                                            {
                                                // Entries missing i, n or t are skipped and do not
                                                // count against the match.
                                                if (depFile.Attribute("i") != null && depFile.Attribute("n") != null && depFile.Attribute("t") != null)
                                                {
                                                    // An "ldep" entry with no i attribute throws here,
                                                    // and the catch turns that into false.
                                                    if (!(from elem in this.ApprovalDetails.Element("ldep").Elements("d") where elem.Attribute("i").Value == depFile.Attribute("i").Value select elem).Any()) {

                                                        return false;
                                                    }
                                                }
                                            }
                                            return true;
                                        }
                                    }
                                    // Reached when the state is not one of the waiting or approved
                                    // states, or when "dep" or "ldep" is missing; both cases count
                                    // as the last approved version.
                                    result = true;
                                }
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                catch(Exception)
                {
                    result = false;
                }
                return result;
            }
        }

    }

    public class StorageItemEventArgs
    {
        public StorageItemEventArgs(ISerializor obj)
        {
            this.SerializorObject = obj;
        }
        public ISerializor SerializorObject
        {
            get;
            set;
        }
    }
    public class FileMetadata
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Pairs a stored file record with the ID it was originally known by, and marks whether it is a
    /// new file.
    /// </summary>
    [DataContract]
    public class FileStorageItemMap
    {
        [DataMember]
        public Guid OriginalID { get; set; }
        [DataMember]
        public FileStorageItem FileItem { get; set; }
        [DataMember]
        public bool IsNewFile { get; set; }
    }
}
