/*
 * Base for content assets that can carry region-language variants. A localizable main asset keeps
 * a list of LocalizedAsset entries, each named by a region-language code and holding a copy made
 * by GetLocalizedContent. The LocalizedAssets setter keeps a CollectionChanged handler on
 * whichever collection is current, and that handler sets or clears each entry's ParentAsset.
 * AddNewLocalizedAsset fills or refreshes entries, GetRegionLanguageCodes lists their codes, and
 * GetRegionLanguageVariant returns a detached copy of the matching entry, or of this asset, for a
 * caller to work on. Subclasses supply the copy, the nested codes and the per-variant adjustment
 * through virtual hooks, and dynamic content levels are mapped to and from single characters.
 */
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Security;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public abstract class DigitalContentBase : CommonObjectBase, IDigitalContentWithAttrbutes
    {
        #region Implementation of IDigitalContentWithAttrbutes

        public abstract string EmbeddedTag { get; }
        public abstract bool IsRealtimeSmartAssetEnabled { get; }

        protected DigitalContentBase()
        {
            // Assigned through the property so that the change handler is attached to the initial
            // collection.
            LocalizedAssets = new ObservableCollection<LocalizedAsset>();
        }

        public override string TypeName => "Asset";

        public virtual bool IsOutboundRealtimeEnabled => false;

        public virtual bool IsImageContent => false;

        /// <summary>
        /// Indicates whether this content instance holds an address (normally used for file location)
        /// </summary>
        public virtual bool IsLinkAddress => false;
        /// <summary>
        /// Indicates whether this content instance holds content suitable either for interactive messaging. false indicaties the content should not be exposed on any UI for content selection
        /// i.e. user configured images
        /// </summary>
        public virtual bool IsMessageContent => true;
        public virtual bool IsTextContent => false;
        public virtual bool IsLocalisationContent => false;
        public virtual IContentFormat GetContentFormatOptions()
        {
            return null;
        }
        #endregion

        #region Dynamic Content Helpers

        /// <summary>
        /// Encodes a level as one character: 0–9 become '0'–'9', 10–35 become 'A'–'Z' and 36–61
        /// become 'a'–'z'. For example, 12 gives 'C' and 37 gives 'b'. Values above 61 are clamped
        /// to 'z' before encoding, and negative values throw.
        /// </summary>
        protected char CodeDynamicContentLevel(int order)
        {
            if (order > 61)
            {
                order = 61;
            }
            if (order < 0)
            {
                throw InteractionsException.InvalidDynamicContentLevel();
            }
            if (order < 10)
            {
                return (char)(order + '0');
            }
            else if (order >= 10 && order < 36)
            {
                return (char)(order + 'A' - 10);
            }
            else
            {
                return (char)(order + 'a' - 36);
            }
        }

        /// <summary>
        /// Reverses CodeDynamicContentLevel, so 'b' gives 37. ':' and '[' are the characters right
        /// after '9' and 'Z', so the two tests cover digits and capital letters. Every other
        /// character falls through to the lowercase formula, so no input is rejected.
        /// </summary>
        protected int DecodeDynamicContentLevel(char code)
        {
            if (code >= '0' && code < ':')
            {
                return code - '0';
            }
            else if (code >= 'A' && code < '[')
            {
                return code - 'A' + 10;
            }
            return code - 'a' + 36;
        }

        #endregion

        #region Implementation of IDigitalContent

        public virtual bool IsLocalizableAsset => false;

        /// <summary>
        /// Set on copies made as variants. A localized variant cannot add, list or resolve variants
        /// of its own, because each of those paths requires IsLocalizableAsset &amp;&amp;
        /// !IsLocalizedAsset.
        /// </summary>
        private bool _IsLocalizedAsset;
        [SerializorProperty("iLA")]
        public bool IsLocalizedAsset
        {
            get { return _IsLocalizedAsset; }
            set
            {
                if (_IsLocalizedAsset == value)
                {
                    return;
                }
                _IsLocalizedAsset = value;
                RaisePropertyChanged("IsLocalizedAsset");
            }
        }

        private ObservableCollection<LocalizedAsset> _LocalizedAssets;
        [SerializorProperty("lAst", PropogateSaveStatus = true)]
        public ObservableCollection<LocalizedAsset> LocalizedAssets
        {
            get { return _LocalizedAssets; }
            set
            {
                if (_LocalizedAssets == value)
                {
                    return;
                }
                // Detaches from the old collection first, so later changes to it no longer set
                // ParentAsset against this asset.
                if (_LocalizedAssets != null)
                {
                    _LocalizedAssets.CollectionChanged -= _LocalizedAssets_CollectionChanged;
                }
                _LocalizedAssets = value;
                if (_LocalizedAssets != null)
                {
                    _LocalizedAssets.CollectionChanged += _LocalizedAssets_CollectionChanged;
                }
                RaisePropertyChanged("LocalizedAssets");
            }
        }

        /// <summary>
        /// Keeps each entry's ParentAsset pointing at the owning asset: added entries get this
        /// asset and removed entries get null. Only the Add and Remove actions are handled.
        /// </summary>
        private void _LocalizedAssets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (LocalizedAsset newObj in e.NewItems)
                {
                    newObj.ParentAsset = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (LocalizedAsset newObj in e.OldItems)
                {
                    newObj.ParentAsset = null;
                }
            }
        }

        /// <summary>
        /// Creates or refreshes the variant for regionLanguageCode from a fresh GetLocalizedContent
        /// copy and returns that copy. Returns null when this is not a localizable main asset, when
        /// the code is blank, or when the subclass yields no copy.
        /// </summary>
        public IDigitalContent AddNewLocalizedAsset(string regionLanguageCode)
        {
            try
            {
                if (IsLocalizableAsset && !IsLocalizedAsset)
                {
                    if (LocalizedAssets == null)
                    {
                        LocalizedAssets = new ObservableCollection<LocalizedAsset>();
                    }

                    if (!String.IsNullOrWhiteSpace(regionLanguageCode))
                    {
                        // Copy main asset
                        var mainAsset = GetLocalizedContent();

                        if (mainAsset != null)
                        {
                            // Either add new or update existing
                            var locAsset = _LocalizedAssets.FirstOrDefault(a => a.Name?.Equals(regionLanguageCode, StringComparison.InvariantCultureIgnoreCase) ?? false);
                            if (locAsset == null)
                            {
                                locAsset = new LocalizedAsset
                                {
                                    Name = regionLanguageCode,
                                };
                                _LocalizedAssets.Add(locAsset);
                            }
                            locAsset.Asset = mainAsset;
                        }
                        return mainAsset;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                // Failures are logged and then rethrown unchanged.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// True only for a localizable main asset with at least one entry; a null collection counts
        /// as none.
        /// </summary>
        public virtual bool HasLocalizedVariants => IsLocalizableAsset && !IsLocalizedAsset
            ? _LocalizedAssets?.Any() ?? false
            : false;

        /// <summary>
        /// Puts this asset's own variant names first, then adds each nested code not already
        /// present, ignoring case. For example, own ["en-GB"] plus nested ["EN-GB", "fr-FR"] gives
        /// ["en-GB", "fr-FR"]. Returns an empty list rather than null, and own names are not
        /// deduplicated against each other.
        /// </summary>
        public virtual List<string> GetRegionLanguageCodes(bool includeNestedRegionCodes = true)
        {
            List<string> results = new List<string>();
            if (IsLocalizableAsset && !IsLocalizedAsset && _LocalizedAssets != null)
            {
                results = _LocalizedAssets.Select(a => a.Name).ToList();
            }

            if (includeNestedRegionCodes)
            {
                var localized = GetNestedRegionLanguageCodes();

                if (localized != null)
                {
                    foreach (var c in localized)
                    {
                        if (!results.Any(r => r?.Equals(c, StringComparison.InvariantCultureIgnoreCase) ?? false))
                        {
                            results.Add(c);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Hook for subclasses that hold other content; null means there are no nested codes.
        /// </summary>
        public virtual List<string> GetNestedRegionLanguageCodes()
        {
            return null;
        }

        /// <summary>
        /// Hook that builds the copy stored as a variant; returning null makes AddNewLocalizedAsset
        /// add nothing.
        /// </summary>
        protected virtual IDigitalContent GetLocalizedContent()
        {
            return null;
        }

        /// <summary>
        /// Starts from this asset and swaps in the matching entry's Asset when one exists and is
        /// non-null. Otherwise, including when the code is blank, this asset is used.
        /// </summary>
        public virtual IDigitalContent GetRegionLanguageVariant(string regionLanguageCode)
        {
            IDigitalContent version = this;
            if (IsLocalizableAsset && !IsLocalizedAsset && !string.IsNullOrWhiteSpace(regionLanguageCode))
            {
                LocalizedAsset asset = _LocalizedAssets?.FirstOrDefault(a => regionLanguageCode?.Equals(a.Name, StringComparison.InvariantCultureIgnoreCase) ?? false);
                if (asset?.Asset != null)
                {
                    version = asset.Asset;
                }
            }

            // Make copy to work on
            version = (IDigitalContent)version.CopySerializorObject(false, false, false);
            version.LocalizedAssets = new ObservableCollection<LocalizedAsset>();

            // Runs even when no variant matched, so subclasses can adjust the copy for the
            // requested code.
            version.SetRegionLanguageVariant(regionLanguageCode);

            // Finalize copy to set status
            if (this.PersistanceState == ePersistanceState.Unchanged && version.PersistanceState != ePersistanceState.Unchanged)
            {
                version.PropogateSaveStatus();
            }

            return version;
        }

        public virtual void SetRegionLanguageVariant(string regionLanguageCode)
        {
        }
        #endregion
    }
}
