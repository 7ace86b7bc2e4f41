/*
 * Holds localised text. A LocalisationContent owns an ordered collection of LocalisationAsset
 * entries, each identified by a Key. Each asset owns LocalisationVariant entries whose Name is a
 * region or language code and whose Content is a TextContent. Attachment flattens this tree to
 * JSON, deflates it and caches the bytes; its setter reverses the process and rebuilds Assets.
 * Edits anywhere in the tree reach the content through ParentAsset and ParentContent links: they
 * clear the cached bytes and bubble OnContentChange upwards, and the shared args' AddAssetID
 * result decides whether each level re-raises. A content can also follow another
 * LocalisationContent, copying that content's assets and storage item when the link is set and
 * each time the source raises OnSave.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class LocalisationContent : DigitalContentBase, IChangeableContent
    {
        private LocalisationContent _localisationContentAsset;

        /// <summary>
        /// The setter moves the OnSave subscription from the old source to the new one, so only the
        /// current source can trigger a refresh, and then copies from it. Setting null still calls
        /// SetLocalisationContentAsset, which does nothing when there is no source, so the assets
        /// already held are kept. No PropertyChanged is raised for this property.
        /// </summary>
        [SerializorProperty("lC", Order = 10, IsDynamic = true)]
        public LocalisationContent LocalisationContentAsset
        {
            get { return this._localisationContentAsset; }
            set
            {
                if (this._localisationContentAsset == value)
                {
                    return;
                }

                if (this._localisationContentAsset != null)
                {
                    this._localisationContentAsset.OnSave -= this._localisationContentAsset_OnSave;
                }

                this._localisationContentAsset = value;

                if (this._localisationContentAsset != null)
                {
                    this._localisationContentAsset.OnSave += this._localisationContentAsset_OnSave;
                }

                this.SetLocalisationContentAsset();
            }
        }

        /// <summary>
        /// When the followed source is saved, its assets and storage item are copied again. A fresh
        /// AssetContentChangeArgs is then raised so that listeners see the change.
        /// </summary>
        void _localisationContentAsset_OnSave(object sender, EventArgs e)
        {
            if (this._localisationContentAsset != null)
            {
                this.SetLocalisationContentAsset();
            }

            RaiseOnContentChange(this, new AssetContentChangeArgs());
        }

        public override string SubTypeName
        {
            get
            {
                return "Localization";
            }
        }

        public LocalisationContent()
        {
            this._DisplayFormat = TextFormat.Text;
            // Assigned through the Assets setter rather than the field, so
            // _Assets_CollectionChanged is attached from the start and parents every asset added
            // later.
            this.Assets = new OrderedCollection<LocalisationAsset>();
        }

        TextFormat _DisplayFormat;

        [SerializorProperty("tMd")]
        public TextFormat DisplayFormat
        {
            get
            {
                return this._DisplayFormat;
            }
            set
            {
                if (this._DisplayFormat == value)
                {
                    return;
                }
                this._DisplayFormat = value;
                this.RaisePropertyChanged("DisplayFormat");
            }
        }

        LocalisationAsset _asset;

        [SerializorProperty("asset", Order = 9)]
        public LocalisationAsset Asset
        {
            get
            {
                return this._asset;
            }
            set
            {
                if (this._asset == value)
                {
                    return;
                }
                // Unlike the other setters, this one raises OnContentChange as well as
                // PropertyChanged, because the selected asset decides which text
                // GetRegionLanguageVariant and HasLocalizedVariants use.
                this._asset = value;
                this.RaisePropertyChanged("Asset");
                RaiseOnContentChange(this, new AssetContentChangeArgs());
            }
        }

        OrderedCollection<LocalisationAsset> _assets;

        public OrderedCollection<LocalisationAsset> Assets
        {
            get
            {
                return this._assets;
            }
            // The setter moves the CollectionChanged handler from the old collection to the new
            // one. The handler keeps ParentContent links and the cached attachment in step with
            // the collection.
            set
            {
                if (this._assets == value)
                {
                    return;
                }

                if (this._assets != null)
                {
                    this._assets.CollectionChanged -= this._Assets_CollectionChanged;
                }

                this._assets = value;

                if (this._assets != null)
                {
                    this._assets.CollectionChanged += this._Assets_CollectionChanged;
                }

                this.RaisePropertyChanged("Assets");
            }
        }

        /// <summary>
        /// Picks the selected Asset, or the first in Assets when none is selected. It then looks
        /// for a variant named regionLanguageCode and falls back to the "Default" variant. For
        /// example, with variants "en-GB" holding "" and "Default" holding "Hi", a request for
        /// "en-gb" matches case-insensitively, finds empty text and returns a copy of the "Hi"
        /// TextContent. When neither variant has content, or there is no asset, a copy of this
        /// whole content is returned.
        /// </summary>
        public override IDigitalContent GetRegionLanguageVariant(string regionLanguageCode)
        {
            try
            {
                IDigitalContent tempContent = this;

                var thisAsset = this._asset ?? this._assets.FirstOrDefault();
                if (thisAsset != null)
                {
                    // Variants with a null Name never match, because the null-conditional call
                    // yields null and the ?? turns it into false.
                    var foundRegionVariant = thisAsset.Variants.FirstOrDefault(v => v.Name?.Equals(regionLanguageCode, StringComparison.InvariantCultureIgnoreCase) ?? false);
                    var content = foundRegionVariant?.Content;
                    // An empty string triggers the fallback just as a missing variant does. The
                    // Default content is then used whenever it is non-null, even if its own text
                    // is empty.
                    if (content == null || string.IsNullOrEmpty(content.Content))
                    {
                        content = thisAsset.Variants.FirstOrDefault(v => v.Name?.Equals("Default", StringComparison.InvariantCultureIgnoreCase) ?? false)?.Content;
                    }

                    if (content != null)
                    {
                        tempContent = content;
                    }
                }

                // we need to always be a copy
                tempContent = (IDigitalContent)tempContent.CopySerializorObject(false, true);

                // persistance state often flows from parent to child -- if a child's persistance becomes edited, but the parent is currently in a new state
                // the original design doesnt fire the edit state
                if (this.PersistanceState == ePersistanceState.Added && tempContent.PersistanceState != ePersistanceState.Added)
                {

                    tempContent.PropogateSaveStatus();
                }


                return tempContent;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the base save status first, then cascades it to every asset, which propagate it
        /// further through their own serialised members.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            if (this._assets != null)
            {
                foreach (var asset in _assets)
                {
                    asset.PropogateSaveStatus();
                }
            }
        }

        public event EventHandler<AssetContentChangeArgs> OnContentChange;
        /// <summary>
        /// The &amp;&amp; short-circuits: when nothing is subscribed, AddAssetID is not called, so
        /// this content's ID is not recorded on the args. The event fires only when AddAssetID
        /// returns true.
        /// </summary>
        public void RaiseOnContentChange(object sender, AssetContentChangeArgs args)
        {
            if (OnContentChange != null && args.AddAssetID(this.ID))
            {
                OnContentChange(sender, args);
            }

        }

        /// <summary>
        /// ValidationIssues is computed on each read, so raising its name makes bound views read
        /// the list again after asset edits.
        /// </summary>
        public void UpdateValidationIssues()
        {
            this.RaisePropertyChanged("ValidationIssues");
        }

        private string _lastUsedFilePath;

        [SerializorProperty("lUsFlPt")]
        public string LastUsedFilePath
        {
            get { return _lastUsedFilePath; }
            set
            {
                if (value == this._lastUsedFilePath)
                {
                    return;
                }
                this._lastUsedFilePath = value;
                base.RaisePropertyChanged(this, nameof(LastUsedFilePath), false);
            }
        }

        public override bool HasLocalizedVariants
        {
            get
            {
                // Only the selected Asset is examined, not the whole Assets collection. A variant
                // counts even when its Content is null.
                return this.Asset?.Variants?.Any() ?? false;
            }
        }

        /// <summary>
        /// Returns the names of the selected Asset's variants that have non-null Content, in
        /// collection order and with any repeats kept. The result is an empty list when there is no
        /// Asset or no Variants collection.
        /// </summary>
        public override List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes = true)
        {
            var codes = new List<string>();

            if (this.Asset != null)
            {
                if (this.Asset.Variants != null)
                {
                    codes = this.Asset.Variants.Where(v => v.Content != null)
                                          .Select(v => v.Name).ToList();
                }
            }

            return codes;
        }

        public override bool IsLocalisationContent
        {
            get
            {
                return true;
            }
        }

        public override bool IsTextContent
        {
            get
            {
                return true;
            }
        }

        public override bool IsOutboundRealtimeEnabled
        {
            get
            {
                // Follows the IsLinkAddress value from the base class.
                return this.IsLinkAddress;
            }
        }

        /// <summary>
        /// This get-only auto-property has no initializer or constructor assignment here, so it
        /// reads as false.
        /// </summary>
        public override bool IsRealtimeSmartAssetEnabled { get; }

        public override string EmbeddedTag
        {
            get
            {
                return "Localization";
            }
        }

        /// <summary>
        /// The cache is cleared first because the serialised bytes depend on the collection. Added
        /// assets are given this content as ParentContent, so their later edits clear this cache.
        /// Removed assets lose the link. Other actions, such as Replace or Reset, leave the links
        /// of the affected items unchanged.
        /// </summary>
        void _Assets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.ClearCachedAttachment();

            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (LocalisationAsset asset in e.NewItems)
                {
                    asset.ParentContent = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (LocalisationAsset asset in e.OldItems)
                {
                    asset.ParentContent = null;
                }
            }

            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Copies from the followed source, but only replaces Assets when the source has at least
        /// one asset; an empty source leaves the current assets in place. The copies come from
        /// GetContentAsset and are already parented to this content. The field is assigned
        /// directly, so no Assets PropertyChanged is raised.
        /// </summary>
        internal void SetLocalisationContentAsset()
        {
            if (this._localisationContentAsset != null)
            {
                if (this._localisationContentAsset.Assets != null && this._localisationContentAsset.Assets.Any())
                {
                    this._assets = this._localisationContentAsset.GetLocalisationAssets(this);
                    this.ClearCachedAttachment();
                }

                if (this._localisationContentAsset.StorageItem != null)
                {
                    // The copied storage item takes the source's Name, ID and TypeName, so it
                    // identifies the source rather than any values it carried before.
                    var copy = this._localisationContentAsset.StorageItem.Copy();
                    copy.Name = this._localisationContentAsset.Name;
                    copy.ID = this._localisationContentAsset.ID;
                    copy.TypeName = this._localisationContentAsset.TypeName;

                    this.StorageItem = copy;
                }

                // Re-points the selection at the copy with the same ID. For example, if asset A
                // was selected and the new copies include one with A's ID, that copy becomes
                // selected. If no copy matches, the previous object stays selected, and the
                // first-asset fallback below applies only when nothing was selected.
                if (this._asset != null)
                {
                    // Try and find the same asset
                    var storeAsset = this.Assets.FirstOrDefault(a => a.ID == this._asset.ID);
                    if (storeAsset != null)
                    {
                        this._asset = storeAsset;
                    }
                }
                if (this._asset == null)
                {
                    this._asset = this.Assets.FirstOrDefault();
                }
            }
        }

        // The serialization of the assets is a little slow, so only do it when it has changed
        private byte[] _cachedAttachment;

        /// <summary>
        /// Called by this content, its assets and their variants after any change that alters the
        /// serialised form. The next Attachment read then rebuilds the bytes.
        /// </summary>
        internal void ClearCachedAttachment()
        {
            this._cachedAttachment = null;
        }

        /// <summary>
        /// The getter serialises the assets to JSON as a list of
        /// {Variants:[{Region,Content}],Key,ID}. Null values are left out, so a variant with no
        /// content has no "Content" member, and an asset without variants still writes
        /// "Variants":[]. The JSON is then deflated. When _assets is null the JSON is "[]". The
        /// result is cached until ClearCachedAttachment runs.
        /// </summary>
        public override byte[] Attachment
        {
            get
            {
                if (_cachedAttachment != null)
                {
                    return _cachedAttachment;
                }

                List<AssetAttachment> asstAts = new List<AssetAttachment>();
                if (this._assets != null)
                {
                    foreach (var asset in _assets)
                    {
                        var newAsset = new AssetAttachment
                        {
                            ID = asset.ID.ToString(),
                            Key = asset.Key
                        };
                        if (asset.Variants != null)
                        {
                            foreach (var v in asset.Variants)
                            {
                                newAsset.Variants.Add(new VariantAttachment()
                                {
                                    Region = v.Name,
                                    Content = v.Content?.Content
                                });
                            }
                        }

                        asstAts.Add(newAsset);
                    }

                }

                using (var outputStream = new MemoryStream())
                {
                    // leaveOpen keeps outputStream usable after the DeflateStream is disposed.
                    // Disposing it at the end of this using flushes the final compressed block, so
                    // the bytes must be read only after the block closes, as they are here.
                    using (var inputStream = new MemoryStream(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(asstAts, new JsonSerializerOptions()
                    {
                        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
                    }))))
                    using (DeflateStream deflateStream = new DeflateStream(outputStream, CompressionLevel.Fastest, leaveOpen: true))
                    {
                        inputStream.CopyTo(deflateStream);
                    }

                    outputStream.Position = 0;
                    _cachedAttachment = outputStream.ToArray();
                }

                return _cachedAttachment;
            }
            // A null value is ignored. Otherwise the bytes are inflated, parsed as the JSON shape
            // written by the getter, and used to rebuild Assets from scratch. Any exception, such
            // as a malformed ID rejected by Guid.Parse, is logged and not rethrown, leaving
            // whatever assets were added before the failure.
            set
            {
                if (value != null)
                {

                    try
                    {
                        using (var inputStream = new MemoryStream(value))
                        {
                            inputStream.Position = 0;

                            using (DeflateStream deflateStream = new DeflateStream(inputStream, CompressionMode.Decompress, leaveOpen: true))
                            using (MemoryStream outputStream = new MemoryStream())
                            {
                                deflateStream.CopyTo(outputStream);

                                var assetTxt = Encoding.UTF8.GetString(outputStream.ToArray());
                                var newAssets = JsonSerializer.Deserialize<List<AssetAttachment>>(assetTxt);

                                // The state is captured before Clear because each collection
                                // change runs _Assets_CollectionChanged, which calls
                                // PropogateEditStatus. An Added content is given the save status
                                // again afterwards.
                                var state = this.PersistanceState;
                                this.Assets.Clear();
                                foreach (var a in newAssets)
                                {
                                    var newAsset = new LocalisationAsset()
                                    {
                                        ID = Guid.Parse(a.ID),
                                        Key = a.Key
                                    };

                                    // The asset is added before its variants, so the collection
                                    // handler has already set ParentContent by the time each
                                    // variant is added. The LocalisationAsset constructor hooks
                                    // the Variants handler, which sets ParentAsset on each new
                                    // variant.
                                    this._assets.Add(newAsset);

                                    if (a.Variants != null)
                                    {
                                        foreach (var v in a.Variants)
                                        {
                                            newAsset.Variants.Add(new LocalisationVariant()
                                            {
                                                Name = v.Region,
                                                Content = new TextContent
                                                {
                                                    Content = v.Content
                                                }
                                            });
                                        }
                                    }
                                }
                                // Stored only after every add, because each asset or variant added
                                // through the collection handlers clears the cache. This also
                                // avoids re-serialising bytes that are already known.
                                _cachedAttachment = value;

                                if (state == ePersistanceState.Added)
                                {
                                    this.PropogateSaveStatus();
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// The JSON shapes stored in Attachment. ID holds the asset's Guid as a string, and both
        /// sides use default property names, so the getter's output parses back in the setter.
        /// </summary>
        class AssetAttachment
        {
            public List<VariantAttachment> Variants { get; set; } = new List<VariantAttachment>();

            /// <summary>
            /// Identifier for localisation.
            /// </summary>
            public string Key { get; set; }

            /// <summary>
            /// ID of the entity the content is linked to.
            /// </summary>
            public string ID { get; set; }
        }

        class VariantAttachment
        {
            /// <summary>
            /// Region or Language the content is to use
            /// </summary>
            public string Region { get; set; }

            /// <summary>
            /// Content for the variant
            /// </summary>
            public string Content { get; set; }
        }

        /// <summary>
        /// Starts from the base issues and appends each asset's issues prefixed with its key.
        /// Assets with no key are labelled "Unnamed localized text content 1", "2" and so on, in
        /// collection order. Key matching is exact and case-sensitive. Every repeat after the first
        /// use adds one duplicate message, so a key used three times yields two.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var errors = base.ValidationIssues;

                if (this._assets != null && this._assets.Any())
                {
                    var counter = 1;
                    var keyNames = new List<string>();
                    var duplicateKeys = new List<string>();
                    // Check validation on all assets
                    foreach (var asset in this.Assets)
                    {
                        var keyValue = asset.Key;

                        if (string.IsNullOrEmpty(keyValue))
                        {
                            // Give the unnamed asset a numbered name
                            keyValue = $"Unnamed localized text content {counter}";
                            counter++;
                        }
                        else
                        {
                            // Check whether the key name has already been used
                            if (keyNames.Contains(keyValue))
                            {
                                duplicateKeys.Add(keyValue);
                            }
                            else
                            {
                                keyNames.Add(keyValue);
                            }
                        }

                        // Prefix errors with the key
                        foreach (var i in asset.ValidationIssues)
                        {
                            errors.Add("[" + keyValue + "] " + i);
                        }
                    }

                    foreach (var duplicateKey in duplicateKeys)
                    {
                        errors.Add("[" + duplicateKey + "] Localized text content keys have to be unique");
                    }
                }

                // Otherwise the content is invalid
                else
                {
                    // Reached when _assets is null or empty. A content with no assets gets exactly
                    // this one extra issue.
                    errors.Add("Please provide at least one localized text content element");
                }

                return errors;
            }
        }

        /// <summary>
        /// Runs on the followed source and returns new copies of its assets parented to
        /// parentContent. The source's own assets are left untouched.
        /// </summary>
        OrderedCollection<LocalisationAsset> GetLocalisationAssets(LocalisationContent parentContent)
        {
            try
            {
                var result = new OrderedCollection<LocalisationAsset>();

                if (this._assets != null)
                {
                    foreach (var asset in _assets)
                    {
                        var newAsset = asset.GetContentAsset(parentContent);
                        result.Add(newAsset);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }
    }

    public class LocalisationAsset : SerializorBase, IOrderedObject
    {
        private LocalisationContent _parentContent;

        /// <summary>
        /// The setter raises no PropertyChanged. The link is set by the owning collection's handler
        /// or by GetContentAsset, and it is the path through which edits clear the owner's cached
        /// attachment.
        /// </summary>
        [ParentSerializorObject]
        public LocalisationContent ParentContent
        {
            get { return this._parentContent; }
            set
            {
                if (this._parentContent == value)
                {
                    return;
                }

                this._parentContent = value;
            }
        }

        private LocalisationAsset _localisationContentAsset;

        /// <summary>
        /// On copies made by GetContentAsset, this points back to the source asset they were built
        /// from.
        /// </summary>
        [SerializorProperty("lA")]
        public LocalisationAsset LocalisationContentAsset
        {
            get { return this._localisationContentAsset; }
            set
            {
                if (this._localisationContentAsset == value)
                {
                    return;
                }
                this._localisationContentAsset = value;

                this.RaisePropertyChanged(nameof(LocalisationContentAsset));
            }
        }

        public LocalisationAsset()
        {
            // Assigned through the Variants setter so that _Variants_CollectionChanged is attached
            // before any variant is added.
            this.Variants = new OrderedCollection<LocalisationVariant>();
        }

        public override string Name
        {
            get
            {
                // The displayed name is the key; editing Key changes Name.
                return this.Key;
            }
        }

        private string _key;

        /// <summary>
        /// Identifier for localisation.
        /// </summary>
        [SerializorProperty("key")]
        public string Key
        {
            get
            {
                return this._key;
            }
            set
            {
                if (this._key == value)
                {
                    return;
                }
                this._key = value;
                // The owner's cache is cleared before notifications go out, so a listener that
                // reads Attachment sees the new key.
                this.ParentContent?.ClearCachedAttachment();
                this.RaisePropertyChanged("Key");
                this.ValidationStateChanged();
            }
        }

        OrderedCollection<LocalisationVariant> _variants;

        [SerializorProperty("vars", PropogateSaveStatus = true)]
        public OrderedCollection<LocalisationVariant> Variants
        {
            get
            {
                return this._variants;
            }
            set
            {
                if (this._variants == value)
                {
                    return;
                }

                if (this._variants != null)
                {
                    this._variants.CollectionChanged -= this._Variants_CollectionChanged;
                }

                this._variants = value;

                if (this._variants != null)
                {
                    this._variants.CollectionChanged += this._Variants_CollectionChanged;
                }

                this.RaisePropertyChanged("Variants");
            }
        }

        private bool _isExpanded;

        public bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }
            set
            {
                if (this._isExpanded == value)
                {
                    return;
                }

                this._isExpanded = value;
                base.RaisePropertyChanged(this, nameof(IsExpanded), false);
            }
        }

        /// <summary>
        /// Only Add gives the new variants this asset as ParentAsset; removed variants keep their
        /// link. Whatever the action, the owning content's cache is cleared and edit and validation
        /// state are refreshed.
        /// </summary>
        void _Variants_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (LocalisationVariant variant in e.NewItems)
                    {
                        variant.ParentAsset = this;
                    }
                }
            }
            this.ParentContent?.ClearCachedAttachment();
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        public event EventHandler<AssetContentChangeArgs> OnContentChange;
        /// <summary>
        /// Like the content's version, AddAssetID is only called when OnContentChange has
        /// subscribers, and the event fires only when that call returns true.
        /// </summary>
        public void RaiseOnContentChange(object content, AssetContentChangeArgs args)
        {
            if (OnContentChange != null && args.AddAssetID(this.ID))
            {
                OnContentChange(content, args);
            }
        }

        private int _order;

        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                if (this._order == value)
                {
                    return;
                }

                this._order = value;
                base.RaisePropertyChanged(this, "Order", false);
            }
        }

        public bool IsFixedOrder
        {
            // Reports a fixed false; assigned values are ignored.
            get { return false; }
            set { }
        }

        /// <summary>
        /// Builds a new asset with the same ID and key and a new TextContent for each variant. A
        /// source variant with null Content is copied with null Content.
        /// </summary>
        public LocalisationAsset GetContentAsset(LocalisationContent parentContent)
        {
            // ParentContent is assigned last, so the Key set and the variant adds performed while
            // building the copy find no parent and clear no cache. The new Variants collection
            // goes through the setter, so its handler is attached, and it sets the same
            // ParentAsset that the initializer already gave each variant.
            var result = new LocalisationAsset()
            {
                ID = this.ID,
                Key = this.Key,
                Variants = new OrderedCollection<LocalisationVariant>(),
                LocalisationContentAsset = this
            };

            if (this.Variants != null && this.Variants.Any())
            {
                foreach (var v in this.Variants)
                {
                    var content = v.Content == null ? null : new TextContent()
                    {
                        Content = v.Content.Content
                    };

                    result.Variants.Add(new LocalisationVariant()
                    {
                        Name = v.Name,
                        Content = content,
                        ParentAsset = result
                    });
                }
            }

            result.ParentContent = parentContent;
            return result;
        }

        /// <summary>
        /// Matches the region code exactly and case-sensitively with ==, and has no Default
        /// fallback, unlike GetRegionLanguageVariant. For example, "en-gb" does not find a variant
        /// named "en-GB". It returns string.Empty when nothing matches or there are no variants.
        /// </summary>
        public string GetVariantContent(string regionCode)
        {

            if (this.Variants != null && this.Variants.Count > 0)
            {
                var regionVariant = this.Variants.FirstOrDefault(v => v.Name == regionCode);
                if (regionVariant != null)
                {
                    return regionVariant.Content.Content;
                }
            }

            return string.Empty;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Both checks run on the same key, so one asset can report both messages.
                var errors = new List<string>();

                if (string.IsNullOrEmpty(this.Key))
                {
                    errors.Add("Asset key has not been set");
                }

                if (PelneRex.Resonance.QueryGenerator.QueryGeneratorHelper.HasIllegalCharacters(this.Key))
                {
                    errors.Add("Asset key should not include invalid characters");
                }

                return errors;
            }
        }

        /// <summary>
        /// An asset is equal to itself. Two other assets are equal when their keys match and both
        /// have different parents with the same Name. Assets without a parent are never equal to
        /// another asset.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            LocalisationAsset asset = (LocalisationAsset)obj;

            if (ReferenceEquals(this, asset))
            {
                return true;
            }

            if (this.Key == asset.Key && this.ParentContent != null && asset.ParentContent != null && this.ParentContent != asset.ParentContent && this.ParentContent.Name == asset.ParentContent.Name)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes only the Key, consistent with Equals requiring matching keys; a null key
            // hashes to 0.
            return this.Key?.GetHashCode() ?? 0;
        }
    }

    public class LocalisationVariant : SerializorBase, IOrderedObject
    {
        private LocalisationAsset _parentAsset;

        [ParentSerializorObject]
        public LocalisationAsset ParentAsset
        {
            get { return this._parentAsset; }
            set
            {
                if (this._parentAsset == value)
                {
                    return;
                }

                this._parentAsset = value;
            }
        }

        private TextContent _content;

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // There is no equality check, so every assignment clears the owning content's
                // cache and re-runs validation, even when the name is unchanged.
                base.Name = value;
                this.ParentAsset?.ParentContent?.ClearCachedAttachment();
                this.ValidationStateChanged();
            }
        }


        [SerializorProperty("cT", PropogateSaveStatus = true)]
        public TextContent Content
        {
            get
            {
                return this._content;
            }
            // The old content is unhooked before the new one is hooked, so a replaced TextContent
            // no longer drives this variant. Dynamic content is followed through OnSave, and other
            // content through the base edit and validation monitors. Any IChangeableContent is
            // also followed through OnContentChange. After the swap, the cache is cleared and the
            // parent asset is told of the change with args carrying this variant's ID.
            set
            {
                if (this._content == value)
                {
                    return;
                }
                if (this._content != null)
                {
                    if (this._content.IsDynamic)
                    {
                        this._content.OnSave -= this._Content_OnSave;
                    }
                    else
                    {
                        this.UnmonitorChildObjectEditStatusEvents(this._content);
                        this.UnmonitorChildObjectValidationStatusEvents(this._content);
                    }
                    if (this._content is IChangeableContent cc)
                    {
                        cc.OnContentChange -= this.LocalisationVariant_OnContentChange;
                    }
                }
                this._content = value;
                if (this._content != null)
                {
                    if (this._content.IsDynamic)
                    {
                        this._content.OnSave += this._Content_OnSave;
                    }
                    else
                    {
                        this.MonitorChildObjectEditStatusEvents(this._content);
                        this.MonitorChildObjectValidationStatusEvents(this._content);
                    }
                    if (this._content is IChangeableContent cc)
                    {
                        cc.OnContentChange += this.LocalisationVariant_OnContentChange;
                    }
                }
                this._parentAsset?.ParentContent?.ClearCachedAttachment();
                this.RaisePropertyChanged("Content");
                if (this._parentAsset != null)
                {
                    this._parentAsset.RaiseOnContentChange(this, new AssetContentChangeArgs(this.ID));
                }
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// A save of dynamic content is reported upward with the content as sender. Fresh args
        /// carry this variant's ID.
        /// </summary>
        void _Content_OnSave(object sender, EventArgs e)
        {
            if (this._parentAsset != null)
            {
                this._parentAsset.RaiseOnContentChange(sender, new AssetContentChangeArgs(this.ID));
            }
        }

        /// <summary>
        /// The cache is always cleared. The same args object is forwarded only when AddAssetID
        /// accepts this variant's ID, so the args gather IDs as they climb from content to variant
        /// to asset.
        /// </summary>
        void LocalisationVariant_OnContentChange(object sender, AssetContentChangeArgs e)
        {
            ParentAsset?.ParentContent?.ClearCachedAttachment();
            if (this._parentAsset != null && e.AddAssetID(this.ID))
            {
                this._parentAsset.RaiseOnContentChange(sender, e);
            }
        }

        private int _order;

        public int Order
        {
            get
            {
                return this._order;
            }
            set
            {
                if (this._order == value)
                {
                    return;
                }

                this._order = value;
                base.RaisePropertyChanged(this, "Order", false);
            }
        }

        public bool IsFixedOrder
        {
            get { return false; }
            set { }
        }
    }
}
