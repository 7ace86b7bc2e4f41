/*
 * Serializable description of a file in an external content system, exposed to the rest of the
 * program as digital content. Its state is a set of SerializorProperty values plus a StorageItem
 * link. ContentManagementFileItem.GetExternalFileObject fills it with StorageItem already set,
 * while LoadXML builds a ContentManagementFileItem through GetFileItem when the loaded data
 * carries none. Content-type answers are derived from ExternalFileSubType. The region-language
 * methods work only through the FileReferences list, either gathering codes from referenced
 * IDigitalContent objects or swapping those references for their variants.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Shared.ContentManagement
{
    public class ExternalFileObject : SerializorBase, IDigitalContent, IPersistanceObject, IFileMetaAssociation
    {
        #region constructor
        /// <summary>
        /// File URLs are navigable by default, and both lists start empty rather than null.
        /// LocalizedAssets is not created here and stays null.
        /// </summary>
        public ExternalFileObject()
        {
            _isFileURLNavigable = true;
            Parameters = new List<string>();
            FileReferences = new List<ISerializor>();
        }
        #endregion constructor

        Guid _connectorID;

        [SerializorProperty("cID")]
        public Guid ConnectorID
        {
            get
            {
                return _connectorID;
            }

            set
            {
                if (_connectorID != value)
                {
                    _connectorID = value;
                    RaisePropertyChanged("ConnectorID");
                }
            }
        }

        string _fileURL;

        [SerializorProperty("fURL")]
        public string FileURL
        {
            get
            {
                return _fileURL;
            }

            set
            {
                if (_fileURL != value)
                {
                    _fileURL = value;
                    RaisePropertyChanged("FileURL");
                }
            }
        }

        bool _isFileURLNavigable;

        [SerializorProperty("isFUN")]
        public bool IsFileURLNavigable
        {
            get
            {
                return _isFileURLNavigable;
            }

            set
            {
                if (_isFileURLNavigable != value)
                {
                    _isFileURLNavigable = value;
                    RaisePropertyChanged("IsFileURLNavigable");
                }
            }
        }

        string _filePath;

        [SerializorProperty("fPth")]
        public string FilePath
        {
            get
            {
                return _filePath;
            }

            set
            {
                if (_filePath != value)
                {
                    _filePath = value;
                    RaisePropertyChanged("FilePath");
                }
            }
        }

        bool _isPubliclyAvailable;

        [SerializorProperty("iPA")]
        public bool IsPubliclyAccessible
        {
            get
            {
                return _isPubliclyAvailable;
            }

            set
            {
                if (_isPubliclyAvailable != value)
                {
                    _isPubliclyAvailable = value;
                    RaisePropertyChanged("IsPubliclyAccessible");
                }
            }
        }

        /// <summary>
        /// Has no SerializorProperty attribute, unlike the stored members around it.
        /// </summary>
        public string CachedContent { get; set; }

        /// <summary>
        /// Both type names are read from ExternalFileType and ExternalFileSubType, so setting those
        /// two is the only way to change them.
        /// </summary>
        public override string TypeName
        {
            get { return ExternalFileType; }
        }

        public override string SubTypeName
        {
            get { return ExternalFileSubType; }
        }

        /// <summary>
        /// Follows IsImageContent, so only image files report outbound realtime as enabled.
        /// </summary>
        public bool IsOutboundRealtimeEnabled => IsImageContent;

        public bool IsRealtimeSmartAssetEnabled => true;

        [SerializorProperty("exFT")]
        public string ExternalFileType { get; set; }

        /// <summary>
        /// Uses an exact, case-sensitive comparison, so a sub type of "image" is not treated as an
        /// image.
        /// </summary>
        public bool IsImageContent
        {
            get { return this.ExternalFileSubType == "Image"; }
        }

        [SerializorProperty("exSFT")]
        public string ExternalFileSubType { get; set; }

        [SerializorProperty("exID")]
        public string ExternalID { get; set; }

        [SerializorProperty("domN")]
        public string DomainName { get; set; }

        List<string> _parameters;

        [SerializorProperty("pm")]
        public List<string> Parameters
        {
            get
            {
                return _parameters;
            }

            set
            {
                if (_parameters != value)
                {
                    _parameters = value;
                    RaisePropertyChanged("Parameters");
                }
            }
        }

        List<ISerializor> _FileReferences;

        /// <summary>
        /// The list may hold any ISerializor. Only entries that are IDigitalContent take part in
        /// the region-language methods.
        /// </summary>
        [SerializorProperty("fRef", IsDynamic = true)]
        public List<ISerializor> FileReferences
        {
            get
            {
                return _FileReferences;
            }
            set
            {
                if (_FileReferences != value)
                {
                    _FileReferences = value;
                    RaisePropertyChanged("FileReferences");
                }
            }
        }

        public string EmbeddedTag
        {
            get
            {
                return "External";
            }
        }

        public bool IsMessageContent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads SubTypeName, which returns ExternalFileSubType, and compares it case-sensitively
        /// with "Text".
        /// </summary>
        public bool IsTextContent
        {
            get
            {
                return this.SubTypeName == "Text";
            }
        }

        public override bool IsExternalFile
        {
            get
            {
                return true;
            }
        }

        string _htmlText;

        [SerializorProperty("hT")]
        public string HTMLText
        {
            get
            {
                return _htmlText;
            }
            set
            {
                if (_htmlText != value)
                {
                    _htmlText = value;
                    RaisePropertyChanged("HTMLText");
                }
            }
        }

        DateTime _dateCreated;

        [SerializorProperty("dc")]
        public DateTime DateCreated
        {
            get
            {
                return _dateCreated;
            }
            set
            {
                if (_dateCreated != value)
                {
                    _dateCreated = value;
                    RaisePropertyChanged("DateCreated");
                }
            }
        }

        DateTime _dateModified;

        [SerializorProperty("dM")]
        public DateTime DateModified
        {
            get
            {
                return _dateModified;
            }
            set
            {
                if (_dateModified != value)
                {
                    _dateModified = value;
                    RaisePropertyChanged("DateModified");
                }
            }
        }

        public bool IsLinkAddress => false;

        /// <summary>
        /// Reverses ContentManagementFileItem.GetExternalFileObject for the fields the two types
        /// share. HTMLText is not carried back, and the Parameters list object is shared with the
        /// new item. Fields this class does not hold, such as KeyWords, ThumbnailURL and check-in
        /// data, keep the file item's constructor defaults. IsPubliclyAccessible arrives as true or
        /// false, never null.
        /// </summary>
        public ContentManagementFileItem GetFileItem()
        {
            return new ContentManagementFileItem()
            {
                ID = ID,
                Name = Name,
                FileURL = FileURL,
                IsFileURLNavigable = this._isFileURLNavigable,
                FullPath = FilePath,
                ConnectorID = ConnectorID,
                TypeName = ExternalFileType,
                SubTypeName = ExternalFileSubType,
                DomainName = DomainName,
                Parameters = this.Parameters,
                IsPubliclyAccessible = this.IsPubliclyAccessible,
                DateCreated = this.DateCreated,
                DateModified = this.DateModified,
                ExternalID = this.ExternalID
            };
        }

        /// <summary>
        /// Only the image sub type gets format options: the alt text is the file name, with the
        /// default image size and no alignment. Every other sub type returns null, so callers must
        /// handle a missing format.
        /// </summary>
        public IContentFormat GetContentFormatOptions()
        {
            if (this.SubTypeName == "Image")
            {
                ImageContentFormat options = new ImageContentFormat();
                options.AltText = this.Name;
                options.ImageSizeMode = ImageSizeOptions.UseImageDefault;
                options.Alignment = HTMLAlign.None;
                return options;
            }

            return null;
        }

        /// <summary>
        /// After the base class restores the serialized properties, StorageItem is built from them
        /// if the data carried none, so a loaded object ends with a storage item.
        /// </summary>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, Serialization.SharedSerializedObjectList sharedObjects)
        {
            base.LoadXML(elemRoot, param, sharedObjects);
            if (this.StorageItem == null)
            {
                this.StorageItem = GetFileItem();
            }
        }

        /// <summary>
        /// This type offers no localized variants: IsLocalizableAsset and HasLocalizedVariants are
        /// false, and AddNewLocalizedAsset returns null.
        /// </summary>
        public bool IsLocalizableAsset => false;

        public bool IsLocalizedAsset { get; set; }

        public ObservableCollection<LocalizedAsset> LocalizedAssets { get; set; }

        public bool HasLocalizedVariants => false;

        public IDigitalContent AddNewLocalizedAsset(string regionLanguageCode)
        {
            return null;
        }

        /// <summary>
        /// Collects codes from every referenced IDigitalContent, not from this object itself, and
        /// keeps the first spelling of each code under a case-insensitive comparison. Example:
        /// references giving ["en-US", "fr-FR"] and ["EN-us", "de-DE"] produce ["en-US", "fr-FR",
        /// "de-DE"]. A null or empty reference list yields an empty list.
        /// </summary>
        public List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes = true)
        {
            try
            {
                List<string> regionCodes = new List<string>();

                if (_FileReferences != null)
                {
                    foreach (var fileReference in _FileReferences)
                    {
                        var digitalContent = fileReference as IDigitalContent;
                        if (digitalContent != null)
                        {
                            var embRegionCodes = digitalContent.GetRegionLanguageCodes(true);
                            foreach (var embVar in embRegionCodes)
                            {
                                // The null-conditional test lets a null entry already in the list
                                // count as no match instead of throwing.
                                if (!regionCodes.Any(r => r?.Equals(embVar, StringComparison.InvariantCultureIgnoreCase) ?? false))
                                {
                                    regionCodes.Add(embVar);
                                }
                            }
                        }
                    }
                }

                return regionCodes;
            }
            catch (Exception exception)
            {
                // The exception is logged and then rethrown with throw;, so the caller still sees
                // the original exception and stack trace.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        public IDigitalContent GetRegionLanguageVariant(string regionLanguageCode)
        {
            // Not required here due to no properties being set for external files  -no need for variants.
            return null;
        }

        /// <summary>
        /// Replaces each IDigitalContent reference with whatever its GetRegionLanguageVariant
        /// returns for the code, including null. Other references are kept as they are, and the
        /// order is unchanged. The new list is written to the backing field, so no FileReferences
        /// change notification is raised. A null list is left alone.
        /// </summary>
        public void SetRegionLanguageVariant(string regionLanguageCode)
        {
            try
            {
                if (this._FileReferences != null)
                {
                    List<ISerializor> variants = new List<ISerializor>();
                    foreach (var fileReference in _FileReferences)
                    {
                        var digitalContent = fileReference as IDigitalContent;
                        if (digitalContent != null)
                        {
                            variants.Add(digitalContent.GetRegionLanguageVariant(regionLanguageCode));
                        }
                        else
                        {
                            variants.Add(fileReference);
                        }
                    }

                    this._FileReferences = variants;
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same case-insensitive gathering as GetRegionLanguageCodes, but when references exist it
        /// also replaces the reference list with a new list holding the same references.
        /// </summary>
        public List<string> GetNestedRegionLanguageCodes()
        {
            try
            {
                List<string> nestedRegionLanguageCodes = new List<string>();

                if (_FileReferences != null)
                {
                    List<ISerializor> nestedEmbeddedAssetVariants = new List<ISerializor>();
                    foreach (var fileReference in _FileReferences)
                    {
                        // Every reference is added before the type test, so the replacement list
                        // holds the same entries in the same order.
                        nestedEmbeddedAssetVariants.Add(fileReference);
                        var digitalContent = fileReference as IDigitalContent;
                        if (digitalContent != null)
                        {
                            var embRegionCodes = digitalContent.GetRegionLanguageCodes(true);
                            foreach (var embVar in embRegionCodes)
                            {
                                if (!nestedRegionLanguageCodes.Any(r => r?.Equals(embVar, StringComparison.InvariantCultureIgnoreCase) ?? false))
                                {
                                    nestedRegionLanguageCodes.Add(embVar);
                                }
                            }
                        }
                    }

                    // Assigned through the field, so FileReferences raises no change notification
                    // here either.
                    this._FileReferences = nestedEmbeddedAssetVariants;
                }
                return nestedRegionLanguageCodes;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// Plain pair of prompt text and connector type, with no logic of its own.
    /// </summary>
    public class ExternalToolCommandParameter
    {
        public string PromptText { get; set; }
            
        public ContentCreationConnectorType ToolType { get; set; }
    }
}
