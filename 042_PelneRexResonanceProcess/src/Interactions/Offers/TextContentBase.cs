/*
 * Keeps a text body in which inline tokens of the form "({tag;key:name})" point to embedded
 * objects stored under integer keys. Embedding calls check for circular references, register each
 * object and return the token to insert. GetUpdatedEmbeddedObjects parses the body, keeps only the
 * keys it still references, rewrites stale token names and caches the result until the next
 * content change. Preview rendering, channel output, parameter gathering, validation and
 * serialization walk either that parsed set or the raw keyed store, and recurse into nested
 * containers, landing pages and file references. Removed objects go to a deleted list so their
 * keys can be reclaimed, and the region members pick localized variants and build a rule-based
 * realtime asset from them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Serialization;
using System.ComponentModel;
using PelneRex.Shared.Converters;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// Derived classes supply the preview text, the embedded links and whether the body is written
    /// to XML. This base class holds the key counter, the keyed store, the deleted list, the parse
    /// cache and the region selection state. Most public methods wrap their body in a catch that
    /// logs through LoggerHelper with "Business Error" and rethrows, so callers still get the
    /// original exception after it is recorded.
    /// </summary>
    public abstract class TextContentBase : DigitalContentBase, ITextContent, ITextContentContainer, IContentContainer, IParameterContainer, IDigitalContentWithAttrbutes, ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation, IValidateDatabaseObjects, PelneRex.Shared.ContentManagement.IDigitalContent, IChangeableContent
    {
        /// <summary>
        /// The key counter starts at zero, so the first newly embedded object gets key 1.
        /// EmbeddedObjects is assigned through its property setter, which subscribes this instance
        /// to the collection's modification and persistence events. Empty content is disallowed by
        /// default.
        /// </summary>
        protected TextContentBase()
        {
            this._nextKey = 0;
            this.EmbeddedObjects = new EmbeddedObjects() { ParentContent = this, MonitorForEvents = true };
            IsEmptyContentAllowed = false;
            _deletedEmbeddedObjects = new List<EmbeddedObject>();
        }

        /// <summary>
        /// Relays a persistence-state change raised by the embedded collection as an edit status on
        /// this content, so a change reported by a child marks the parent as edited.
        /// </summary>
        private void _embeddedObjects_OnPersistanceStateChange(object sender, EventArgs e)
        {
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Runs when an embedded object reports a modification. Validation is re-evaluated,
        /// HasDynamicContent is announced as changed, and the change args are passed on through
        /// RaiseOnContentChange, which also clears this instance's parse and localization caches
        /// before notifying listeners.
        /// </summary>
        private void _embeddedObjects_OnEmbeddedObjectModifed(object sender, Web.AssetContentChangeArgs e)
        {
            this.ValidationStateChanged();
            base.RaisePropertyChanged(this, "HasDynamicContent", false);
            this.RaiseOnContentChange(this, e);
        }

        /// <summary>
        /// Highest key handed out or seen so far. A new embed increments it before use, and parsing
        /// or preview raises it to any larger key found in the body, so a new object never takes a
        /// key already referenced by the text.
        /// </summary>
        protected int _nextKey;
        /// <summary>
        /// Serves both as the name and value of the fallback region list entry and as the variant
        /// name looked up when no specific region matches.
        /// </summary>
        public const string RegionLanguageCodeDefault = "Default";
        /// <summary>
        /// Keyed store of embedded objects. It can still hold entries whose tokens were removed
        /// from the body until UpdateEmbeddedObjects rebuilds it from the text.
        /// </summary>
        protected EmbeddedObjects _embeddedObjects;
        public EmbeddedObjects EmbeddedObjects
        {
            get
            {
                return _embeddedObjects;
            }
            // Events are detached from the outgoing collection before the new one is attached, so
            // a replaced collection can no longer push changes into this content. Assigning null
            // leaves no subscription at all.
            internal set 
            {
                if (_embeddedObjects != null)
                {
                    _embeddedObjects.ReleaseAllEvents();
                    _embeddedObjects.OnEmbeddedObjectModifed -= _embeddedObjects_OnEmbeddedObjectModifed;
                    _embeddedObjects.OnPersistanceStateChange -= _embeddedObjects_OnPersistanceStateChange;
                }
                _embeddedObjects = value;
                if (_embeddedObjects != null)
                {
                    _embeddedObjects.MonitorAllEvents();
                    _embeddedObjects.OnEmbeddedObjectModifed += _embeddedObjects_OnEmbeddedObjectModifed;
                    _embeddedObjects.OnPersistanceStateChange += _embeddedObjects_OnPersistanceStateChange;
                }
            }
        }

        /// <summary>
        /// Returns the objects whose tokens appear in the parsed body, ordered by key, rather than
        /// everything in the raw store.
        /// </summary>
        public virtual List<EmbeddedObject> GetAllEmbeddedObjects()
        {
            try
            {
                return GetUpdatedEmbeddedObjects().LinkedObjects.OrderBy(embObj => embObj.Key).ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Supplied by each text type from its own markup.
        /// </summary>
        public abstract List<EmbeddedLink> EmbeddedLinks { get; }

        /// <summary>
        /// Implemented by each text type to render a user-facing preview from the given parameters.
        /// </summary>
        public abstract string GetUserPreview(TextPreviewParameters args);

        /// <summary>
        /// Starts as false in the constructor; the code shown here only stores the flag.
        /// </summary>
        public bool IsEmptyContentAllowed { get; set; }

        /// <summary>
        /// Fixed at true for text content, so it can take part in realtime smart assets.
        /// </summary>
        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Walks the objects referenced by the body. A DynamicContent that is not realtime-enabled
        /// is registered as a landing page slot; any other container, including realtime-enabled
        /// dynamic content, gets the template passed down so its nested slots are added too. The
        /// template travels by ref, so a nested call that replaces it leaves the caller holding the
        /// new instance.
        /// </summary>
        public virtual void SetWebTemplate(ref WebTemplate webTemplate)
        {
            try
            {
                var objs = GetUpdatedEmbeddedObjects().LinkedObjects;
                for (int i = 0; i < objs.Count; i++)
                {
                    var embObj = objs[i];
                    if (embObj.LinkedObject is DynamicContent dc && !dc.IsRealtimeDynamicEnabled)
                    {
                        webTemplate.AddLandingPageSlot(dc);
                    }
                    else if (embObj.LinkedObject is IContentContainer cc)
                    {
                        cc.SetWebTemplate(ref webTemplate);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Decides whether GetXML writes the body under a "cnt" element.
        /// </summary>
        protected abstract bool SerializeContent { get; }

        /// <summary>
        /// Backing text of the body, holding plain text or markup with embedded tokens.
        /// </summary>
        protected string _Content;
        public virtual string Content
        {
            get
            {
                return _Content;
            }
            // An equal value returns early, so a no-op assignment raises nothing. Otherwise the
            // property change fires, then a content-change event, which clears the parse cache so
            // the next GetUpdatedEmbeddedObjects reads the new text, and finally a validation
            // refresh.
            set
            {
                if (_Content == value)
                {
                    return;
                }
                _Content = value;
                this.RaisePropertyChanged("Content");
                this.RaiseOnContentChange(this, new Web.AssetContentChangeArgs());
                ValidationStateChanged();
            }
        }

        private ContentCell _textContentCell;
        /// <summary>
        /// Lazily creates one layout cell for this content at row 1, column 1, spanning a single
        /// row and column and flagged as the text cell; later reads return that same instance.
        /// </summary>
        public ContentCell TextContentCell
        {
            get
            {
                if (_textContentCell == null)
                {
                    _textContentCell = new ContentCell()
                    {
                        CellNumber = 1,
                        ColumnIndex = 1,
                        RowIndex = 1,
                        Content = this,
                        ColumnSpan = 1,
                        RowSpan = 1,
                        IsTextContentCell = true
                    };
                }
                return _textContentCell;
            }
        }

        /// <summary>
        /// Holds objects whose tokens were removed from the body. AddEmbeddedObject gives a removed
        /// object its old key back when it is embedded again, and GetTextPreview can still resolve
        /// a token whose key lives only here.
        /// </summary>
        private List<EmbeddedObject> _deletedEmbeddedObjects;
        /// <summary>
        /// Rebuilds the stored key map from the current body. The old entries are copied first;
        /// after the swap, each old entry whose key is missing from the new map and not already in
        /// the deleted list is added there. Example: with keys 1 and 2 stored and a body that now
        /// mentions only key 2, key 1's entry moves to the deleted list and the new map holds key 2
        /// alone.
        /// </summary>
        protected void UpdateEmbeddedObjects()
        {
            try
            {
                List<EmbeddedObject> previousEmbedded = new List<EmbeddedObject>();
                // The old entries are copied before the setter replaces the collection, because
                // the comparison below needs them after the swap.
                if (_embeddedObjects != null) previousEmbedded = new List<EmbeddedObject>(_embeddedObjects.LinkedObjects);

                var currentEmbeddedObjects = GetUpdatedEmbeddedObjects();
                // A fresh collection receives the parsed entries and is assigned through the
                // property setter, which moves the event subscriptions onto it.
                var newList = new EmbeddedObjects() { ParentContent = this };
                foreach (var l in currentEmbeddedObjects.LinkedObjects)
                    newList.LinkedObjects.Add(l);
                this.EmbeddedObjects = newList;

                if (_deletedEmbeddedObjects == null)
                {
                    _deletedEmbeddedObjects = new List<EmbeddedObject>();
                }
                // Each former entry is matched by key against the new map and against the deleted
                // list.
                foreach (EmbeddedObject obj in previousEmbedded)
                {
                    // Get the current embedded objects that matches the key
                    EmbeddedObject currentEmbedded = _embeddedObjects.LinkedObjects.Where(item => item.Key == obj.Key).Any() ? _embeddedObjects.LinkedObjects.Where(item => item.Key == obj.Key).FirstOrDefault() : null;
                    // Because the deleted list is checked by key, a key already recorded there is
                    // not added a second time.
                    var deletedMatch = _deletedEmbeddedObjects.Where(item => item.Key == obj.Key).Any() ? _deletedEmbeddedObjects.Where(item => item.Key == obj.Key).FirstOrDefault() : null;
                    if (currentEmbedded == null && deletedMatch == null)
                    {
                        _deletedEmbeddedObjects.Add(obj);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Embeds several objects in one pass and returns their tokens concatenated in input order.
        /// The key map is synchronized with the body once up front, each object is then added
        /// silently, and the change notifications are raised once at the end. They fire whenever
        /// the combined text is not blank, which includes objects that were already embedded, since
        /// their existing token is returned too; unsupported types add an empty string.
        /// </summary>
        public string EmbedObjects(List<ISerializor> objs)
        {
            try
            {
                // Synchronizing here moves objects whose tokens left the body into the deleted
                // list before any key is handed out.
                this.UpdateEmbeddedObjects();
                System.Text.StringBuilder returnVal = new System.Text.StringBuilder();
                foreach (var o in objs)
                {
                    returnVal.Append(this.EmbedObject(o, true));
                }
                var resp = returnVal.ToString();
                if (!string.IsNullOrWhiteSpace(resp))
                {
                    this.ValidationStateChanged();
                    RaisePropertyChanged(this, "EmbeddedObjects", false);
                    this.RaiseOnHasDynamicContentChange();
                }

                return resp;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Validates and embeds one object, returning the token to insert into the body. The object
        /// is rejected if it is this content itself or already contains this content somewhere
        /// below it. With addSilently false, the key map is synchronized first and notifications
        /// follow a genuinely new addition; with true, both are left to the caller, as EmbedObjects
        /// does.
        /// </summary>
        public string EmbedObject(ISerializor obj, bool addSilently = false)
        {
            // Embedding an object in itself throws a user exception before anything is changed.
            if (obj.ID == this.ID)
            {
                throw PelneRex.Shared.Exceptions.InteractionsUserException.AnObjectCannotBeEmbeddedInItself();
            }
            // The checks form one else-if chain, so only the first matching type is examined. A
            // container is asked whether this content's ID exists anywhere in its tree.
            if (obj is IContentContainer)
            {
                if ((obj as IContentContainer).GetEmbeddedObject(this.ID) != null)
                {
                    throw PelneRex.Shared.Exceptions.InteractionsUserException.EmbeddingThisContentWillCauseCircularReference();
                }
            }
            else if (obj is PelneRex.Shared.ContentManagement.ExternalFileObject && (obj as PelneRex.Shared.ContentManagement.ExternalFileObject).FileReferences != null)
            {
                // For files, each referenced item is checked both for being this content and, when
                // it is a container, for containing it.
                foreach (var o in (obj as PelneRex.Shared.ContentManagement.ExternalFileObject).FileReferences)
                {
                    if (o.ID == this.ID)
                    {
                        throw PelneRex.Shared.Exceptions.InteractionsUserException.EmbeddingThisContentWillCauseCircularReference();
                    }
                    if (o is IContentContainer)
                    {
                        if ((o as IContentContainer).GetEmbeddedObject(this.ID) != null)
                        {
                            throw PelneRex.Shared.Exceptions.InteractionsUserException.EmbeddingThisContentWillCauseCircularReference();
                        }
                    }
                }
            }
            else if (obj is PelneRex.Resonance.Process.Interactions.Web.WebPage)
            {
                // A web page counts as circular when its HTML body already embeds this content.
                if ((obj as PelneRex.Resonance.Process.Interactions.Web.WebPage).HTMLBody.GetEmbeddedObject(this.ID) != null)
                {
                    throw PelneRex.Shared.Exceptions.InteractionsUserException.EmbeddingThisLinkWillCauseCircularReference();
                }
            }
            else if (obj is PersonalizedLink)
            {
                // A landing-page link is only checked when it has a page attached; a plain link
                // passes.
                var personalizedLink = obj as PersonalizedLink;
                if (personalizedLink.IsLandingPageLink && personalizedLink.LandingPage != null && 
                    personalizedLink.LandingPage.HTMLBody.GetEmbeddedObject(this.ID) != null)
                {
                    throw PelneRex.Shared.Exceptions.InteractionsUserException.EmbeddingThisLinkWillCauseCircularReference();
                }
            }
            // Web pages are not stored directly: a new landing-page link named after the page
            // replaces the argument, so the stored key and the token both refer to the link.
            if (obj is WebPage)
            {
                var webPage = (obj as WebPage);
                obj = new PersonalizedLink()
                {
                    Name = webPage.Name,
                    IsLandingPageLink = true,
                    LandingPage = webPage,
                    LinkText = webPage.Name
                };
            }
            // An insert receives a back-reference to the content it is embedded in.
            if (obj is IContentInsert contentInsert)
            {
                contentInsert.Content = this;
            }
            // Synchronizing before adding moves objects whose tokens were deleted into the deleted
            // list, so the add below can give them their old key back.
            if (!addSilently)
                this.UpdateEmbeddedObjects();

            // The counter field goes by ref, so a new key advances _nextKey directly.
            var emT = AddEmbeddedObject(obj, _embeddedObjects, _deletedEmbeddedObjects, ref _nextKey, out var isAdd);
            if (isAdd && !addSilently)
            {
                this.ValidationStateChanged();
                RaisePropertyChanged(this, "EmbeddedObjects", false);
                this.RaiseOnHasDynamicContentChange();
            }
            return emT;
        }

        /// <summary>
        /// Registers obj in embeddedObjects and builds its token. Types outside the accepted set
        /// return an empty string with isValidAndNew false. An object already present by ID keeps
        /// its key and just gets a fresh token. A new object first tries to reclaim its old key
        /// from deletedObjects by object ID; otherwise currentKey is incremented and used. Example:
        /// currentKey 4 and a new attribute named City gives key 5 and "({Attribute;5:City})".
        /// </summary>
        internal static string AddEmbeddedObject(ISerializor obj, EmbeddedObjects embeddedObjects, List<EmbeddedObject> deletedObjects, ref int currentKey, out bool isValidAndNew)
        {
            // Accepted kinds: attributes, images, parameter containers, inserts, external files,
            // web forms, web slots and localization content or assets.
            if (obj is IAttribute || obj is IImageContent || obj is IParameterContainer || obj is IContentInsert || 
                obj is PelneRex.Shared.ContentManagement.ExternalFileObject || obj is WebFormContent ||
                obj is WebSlot || obj is LocalisationContent || obj is LocalisationAsset)
            {
                // Existing entries are found by object ID, so the same object embedded twice
                // shares one key.
                var embObj = embeddedObjects.GetEmbeddedObject(obj.ID);
                string tag = "Content";
                // Attributes are tested first, so an attribute that is also digital content still
                // gets the tag "Attribute"; objects matching none of the three checks keep
                // "Content".
                if (obj is IAttribute)
                {
                    tag = "Attribute";
                }
                else if (obj is IDigitalContent idgC)
                {
                    tag = idgC.EmbeddedTag;
                }
                else if (obj is IContentInsert inC)
                {
                    tag = inC.EmbeddedTag;
                }
                var name = obj.Name;
                // An inbound message asset appears in its token under its message list's name
                // instead of its own.
                if(obj is Messages.InboundMessageAsset im && im.MessageList != null)
                {
                    name = im.MessageList.Name;
                }
                // The token name is taken from the object now, while the key may be old or new.
                if (embObj == null)
                {
                    isValidAndNew = true;
                    if (deletedObjects != null)
                    {
                        // Reclaiming removes the entry from the deleted list and stores the given
                        // object under the old key, so text that still carries that number
                        // resolves again. currentKey is left unchanged on this path.
                        var alreadyDeleted = deletedObjects.Where(delO => delO.LinkedObject != null && delO.LinkedObject.ID == obj.ID).FirstOrDefault();
                        if (alreadyDeleted != null)
                        {
                            deletedObjects.Remove(alreadyDeleted);
                            embeddedObjects.Add(alreadyDeleted.Key, obj);
                            return "({" + tag + ";" + alreadyDeleted.Key.ToString() + ":" + name + "})";
                        }
                    }
                    // The counter is incremented before use, so keys start at 1 from a zero
                    // counter.
                    currentKey = currentKey + 1;
                    embeddedObjects.Add(currentKey, obj);
                    return "({" + tag + ";" + currentKey.ToString() + ":" + name + "})";
                }
                else
                {
                    // Already stored: no new key and no notifications, but the caller still
                    // receives a usable token with the stored key.
                    isValidAndNew = false;
                    return "({" + tag + ";" + embObj.Key.ToString() + ":" + name + "})";
                }
            }
            // Unsupported type: nothing stored and an empty token.
            isValidAndNew = false;
            return "";
        }

        /// <summary>
        /// Collects the distinct attributes, compared by ID, behind the runtime preview parameters.
        /// Running with isRunTime true keeps the synthetic region parameter out of the result.
        /// </summary>
        public List<IAttribute> GetEmbeddedAttributes(IDatabaseResolution defaultResolutionLevel, Dataflow.IAudienceDefinition dataflowDefinition)
        {
            try
            {
                var parameters = new List<IAttribute>();
                var contentParameters = GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, true);
                foreach (var param in contentParameters)
                {
                    // Attributes reached through several paths are kept once, in first-seen order.
                    if (!parameters.Where(attr => attr.ID == param.Attribute.ID).Any())
                        parameters.Add(param.Attribute);
                }
                return parameters;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Depth-first search through the stored key map for an object with the given ID, returning
        /// the first hit or null. A direct match on an entry wins; otherwise the search descends
        /// into containers, into the page of a landing-page link and into each file's references.
        /// It reads the raw store, so an object whose token was just deleted from the body is still
        /// found until UpdateEmbeddedObjects runs. EmbedObject and CanEmbedObject rely on this
        /// search to detect circular embedding.
        /// </summary>
        public ISerializor GetEmbeddedObject(Guid id)
        {
            try
            {
                // Entries are searched in the store's own order, and a nested hit returns at once
                // without visiting later entries.
                foreach (var embeddedObject in _embeddedObjects.LinkedObjects)
                {
                    if (embeddedObject.LinkedObject.ID == id)
                    {
                        return embeddedObject.LinkedObject;
                    }
                    else if (embeddedObject.LinkedObject is IContentContainer)
                    {
                        var value = (embeddedObject.LinkedObject as IContentContainer).GetEmbeddedObject(id);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                    else if (embeddedObject.LinkedObject is PersonalizedLink)
                    {
                        var personalizedLink = (embeddedObject.LinkedObject as PersonalizedLink);
                        if (personalizedLink.IsLandingPageLink && personalizedLink.LandingPage != null)
                        {
                            var value = personalizedLink.LandingPage.HTMLBody.GetEmbeddedObject(id);
                            if (value != null)
                            {
                                return value;
                            }
                        }
                    }
                    else if (embeddedObject.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = (embeddedObject.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject);
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o != null && o.ID == id)
                                {
                                    return o;
                                }
                                else if (o is IContentContainer)
                                {
                                    var value = (o as IContentContainer).GetEmbeddedObject(id);
                                    if (value != null)
                                    {
                                        return value;
                                    }
                                }
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Type filtering is delegated to the stored map, not the parsed set.
        /// </summary>
        public virtual List<T> GetEmbeddedObjects<T>() where T : ISerializor
        {
            return _embeddedObjects.GetEmbeddedObjects<T>();
        }

        /// <summary>
        /// Parse result and its issue list, set together by the parser and cleared together by
        /// RaiseOnContentChange.
        /// </summary>
        private EmbeddedObjects _updatedEmbeddedObjectsCache = null;
        private List<string> _updatedEmbeddedObjectsIssuesCache = null;
        /// <summary>
        /// Serves the cached parse when present; otherwise it parses and discards the issues.
        /// </summary>
        public EmbeddedObjects GetUpdatedEmbeddedObjects()
        {
            if (_updatedEmbeddedObjectsCache != null)
            {
                return _updatedEmbeddedObjectsCache;
            }

            List<string> issues;
            return GetUpdatedEmbeddedObjects(out issues);
        }
        /// <summary>
        /// Scans the body for "({" … "})" pairs and builds a new collection with one entry per
        /// valid token whose key exists in the stored map, keeping that entry's object and content
        /// format. Problems are recorded as messages in issues rather than thrown. The result and a
        /// copy of the issues are cached; a cache hit hands out a fresh copy of the issues, so
        /// callers can append to it without changing the cache.
        /// </summary>
        protected virtual EmbeddedObjects GetUpdatedEmbeddedObjects(out List<string> issues)
        {
            try
            {
                if (_updatedEmbeddedObjectsCache != null)
                {
                    // A new list is returned on each hit, so ValidationIssues can add entries to
                    // it freely.
                    issues = _updatedEmbeddedObjectsIssuesCache == null ? new List<string>() : new List<string>(_updatedEmbeddedObjectsIssuesCache);
                    return _updatedEmbeddedObjectsCache;
                }

                // The parsed set belongs to this content and starts empty; an empty or null body
                // yields it unchanged with no issues.
                var updatedEmbeddedObjects = new EmbeddedObjects() { ParentContent = this };
                issues = new List<string>();
                if (!string.IsNullOrEmpty(Content))
                {
                    // For each opening, the nearest closing after it and the next opening after it
                    // are located. No closing at all ends the scan and flags an open pattern; an
                    // opening that comes before the closing means the current one is unterminated,
                    // so it is flagged and the scan moves to the later opening. Example: in "({x
                    // ({Attribute;2:City})", the opening at 0 sees the next at 4 before the
                    // closing, so scanning resumes at 4 and parses "Attribute;2:City".
                    int startIdentifier = Content.IndexOf("({");
                    bool hasOpenPattern = false;
                    bool hasEmptyIdentifier = false;
                    while (startIdentifier >= 0)
                    {
                        int endIdentifier = Content.IndexOf("})", startIdentifier);
                        int nextStartIdentifier = Content.IndexOf("({", startIdentifier + 1);

                        if (endIdentifier < 0)
                        {
                            hasOpenPattern = true;
                            startIdentifier = -1;
                        }
                        else if (nextStartIdentifier >= 0 && nextStartIdentifier < endIdentifier)
                        {
                            // Only a flag is set here; a single message for all unterminated
                            // openings is added after the loop.
                            hasOpenPattern = true;
                            startIdentifier = nextStartIdentifier;
                        }
                        else
                        {
                            // Found a matched pair

                            var id = Content.Substring(startIdentifier + 2, endIdentifier - startIdentifier - 2);
                            // "({})" yields an empty identifier. It is flagged, and one message is
                            // added after the loop however many occur.
                            if (string.IsNullOrEmpty(id))
                            {
                                hasEmptyIdentifier = true;
                                startIdentifier = nextStartIdentifier;
                            }
                            else
                            {
                                // A token needs a ';' and a ':' after its first character, with
                                // the first ':' not earlier than the first ';'. Example:
                                // "Attribute;3:First Name" has ';' at 9 and ':' at 11 and passes;
                                // "3:Name" has no ';' and is reported as invalid.
                                if (id.IndexOf(';', 1) < 0 || id.IndexOf(':', 1) < 0 || id.IndexOf(':', 1) < id.IndexOf(';', 1))
                                {
                                    issues.Add(ValidationIssue.ParameterParenthesesContainAnInvalidParameterWithFormat(id));
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // The type is the text before the first ';', and the key lies
                                // between that ';' and the next ':'. A name holding more ';' does
                                // not disturb the key, because only the second part is read:
                                // "A;3:x;y" still gives key 3.
                                var parts = id.Split(';');
                                var type = parts[0];
                                string numText = parts[1].Split(':')[0];
                                int outNum;
                                // A non-numeric key, such as "Attribute;abc:City", is reported
                                // with the same invalid-parameter message.
                                if (!int.TryParse(numText, out outNum))
                                {
                                    issues.Add(ValidationIssue.ParameterParenthesesContainAnInvalidParameterWithFormat(id));
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // Tokens pointing at keys absent from the stored map, for example
                                // text copied from other content, are reported and left out of the
                                // result.
                                if (!_embeddedObjects.ContainsKey(outNum))
                                {
                                    issues.Add(ValidationIssue.ParameterDoesNotMatchEmbeddedContentWithFormat(id));
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // Keeps the counter at least as high as any key in use, so a later
                                // embed cannot reuse a number already written in the text.
                                if (_nextKey < outNum)
                                {
                                    _nextKey = outNum;
                                }

                                // The stored entry supplies both the object and its content format
                                // for the parsed copy.
                                var value = _embeddedObjects.GetEmbeddedObject(outNum);

                                updatedEmbeddedObjects.Add(outNum, value.LinkedObject, value.ContentFormat);

                                // Rewrites the token so its name part matches the stored object's
                                // current tag name; every occurrence of the old token text
                                // changes. This goes through the Content setter, which raises
                                // change events and clears the caches when the text actually
                                // differs. The cache is assigned after the loop, so this parse is
                                // still kept.
                                Content = Content.Replace("({" + id + "})", "({" + type + ";" + outNum.ToString() + ":" + _embeddedObjects.GetLinkedObjectTagName(outNum) + "})");

                                // The body may have changed length, so the next opening is
                                // searched again in the updated text instead of reusing
                                // nextStartIdentifier.
                                startIdentifier = Content.IndexOf("({", startIdentifier + 1);
                            }
                        }
                    }
                    // A single message covers any number of unterminated openings.
                    if (hasOpenPattern)
                    {
                        issues.Add(ValidationIssue.ContentContainsOpenParameterParenthesesWithExample());
                    }
                    if (hasEmptyIdentifier)
                    {
                        issues.Add(ValidationIssue.ParameterParenthesesDoNotContainAParameterIdAndName());
                    }
                }

                // Caching happens after every rewrite above, so the cleared caches from those
                // rewrites do not undo it.
                _updatedEmbeddedObjectsCache = updatedEmbeddedObjects;
                _updatedEmbeddedObjectsIssuesCache = new List<string>(issues);
                return updatedEmbeddedObjects;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Convenience overload: no preview values, not runtime and not preview-only.
        /// </summary>
        public List<EmbeddedImageURL> GetEmbeddedImageContent()
        {
            return GetEmbeddedImageContent(new List<DynamicContentInstanceAttribute>(), false, false);
        }

        /// <summary>
        /// The base class reports no images; types that render images override this.
        /// </summary>
        public virtual List<EmbeddedImageURL> GetEmbeddedImageContent(List<DynamicContentInstanceAttribute> previewValues, bool isOutboundRuntime, bool isPreviewOnly)
        {
            return new List<EmbeddedImageURL>();
        }

        /// <summary>
        /// Collects embedded files of subtype "Text" from the stored map, descending into
        /// containers for nested ones; previewValues is only handed down to them.
        /// </summary>
        public virtual List<PelneRex.Shared.ContentManagement.ExternalFileObject> GetEmbeddedExternalTextContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            var parameters = new List<PelneRex.Shared.ContentManagement.ExternalFileObject>();
            foreach (var embObj in _embeddedObjects.LinkedObjects)
            {
                // Files of any other subtype are skipped here.
                if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject extObj && extObj.SubTypeName == "Text")
                {
                    parameters.Add(extObj);
                }
                else if (embObj.LinkedObject is IContentContainer)
                {
                    var subParams = (embObj.LinkedObject as IContentContainer).GetEmbeddedExternalTextContent(previewValues);
                    foreach (var param in subParams)
                    {
                        parameters.Add(param);
                    }
                }
            }
            return parameters;
        }

        /// <summary>
        /// Design-time overload with no resolution level, no dataflow and not runtime, so the
        /// region parameter is included whenever region codes exist.
        /// </summary>
        public List<PreviewParameter> GetPreviewParameters()
        {
            return GetPreviewParameters(null, null, false);
        }

        /// <summary>
        /// Builds parameters for realtime content from the parsed set. Each embedded attribute gets
        /// a placeholder value by data type: the current time for date types, 0 for integers and
        /// 0.0 for decimal and money. When its embedded format is an attribute format, that
        /// format's system form of "d" is attached. Parameter containers add their own realtime
        /// parameters, and attributes or containers referenced by a file are handled in the same
        /// way except that they carry no content format.
        /// </summary>
        public virtual List<PreviewParameter> GetRealtimeContentPreviewParameters()
        {
            PreviewParameterBuilder builder = new PreviewParameterBuilder();
            var embeddedContent = GetUpdatedEmbeddedObjects().LinkedObjects;
            foreach (EmbeddedObject embObj in embeddedContent)
            {
                if (embObj.LinkedObject is IAttribute)
                {
                    IAttribute attr = embObj.LinkedObject as IAttribute;
                    var param = new PreviewParameter(attr);
                    if (param.Attribute.DataType == ColumnDataType.Date || param.Attribute.DataType == ColumnDataType.DateTime || param.Attribute.DataType == ColumnDataType.DateTime)
                    {
                        param.PreviewValue = DateTime.Now;
                    }
                    else if (param.Attribute.DataType == ColumnDataType.Integer || param.Attribute.DataType == ColumnDataType.BigInteger)
                    {
                        param.PreviewValue = 0;
                    }
                    else if (param.Attribute.DataType == ColumnDataType.Decimal || param.Attribute.DataType == ColumnDataType.Money)
                    {
                        param.PreviewValue = 0.0;
                    }
                    // The "d" pattern is requested from the attribute format, which maps it to its
                    // own system representation.
                    if (embObj.ContentFormat != null)
                    {
                        if (embObj.ContentFormat is IAttributeContentFormat)
                        {
                            param.ContentFormat = (embObj.ContentFormat as IAttributeContentFormat).GetSystemFormat("d");
                        }
                    }
                    builder.AddParameter(param);
                }
                else if (embObj.LinkedObject is IParameterContainer)
                {
                    // Containers contribute their own realtime parameters, which go into the same
                    // builder.
                    var subParams = (embObj.LinkedObject as IParameterContainer).GetRealtimeContentPreviewParameters();
                    foreach (var param in subParams)
                    {
                        builder.AddParameter(param);
                    }
                }
                else
                {
                    if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        // Files are only inspected when they have at least one reference; a null
                        // reference list counts as none.
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is IAttribute)
                                {
                                    IAttribute attr = o as IAttribute;
                                    var param = new PreviewParameter(attr);
                                    if (param.Attribute.DataType == ColumnDataType.Date || param.Attribute.DataType == ColumnDataType.DateTime || param.Attribute.DataType == ColumnDataType.DateTime)
                                    {
                                        param.PreviewValue = DateTime.Now;
                                    }
                                    else if (param.Attribute.DataType == ColumnDataType.Integer || param.Attribute.DataType == ColumnDataType.BigInteger)
                                    {
                                        param.PreviewValue = 0;
                                    }
                                    else if (param.Attribute.DataType == ColumnDataType.Decimal || param.Attribute.DataType == ColumnDataType.Money)
                                    {
                                        param.PreviewValue = 0.0;
                                    }
                                    builder.AddParameter(param);
                                }
                                else if (o is IParameterContainer)
                                {
                                    var subParams = (o as IParameterContainer).GetRealtimeContentPreviewParameters();
                                    foreach (var param in subParams)
                                    {
                                        builder.AddParameter(param);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return builder.GetParameters();
        }

        /// <summary>
        /// Builds the preview parameter list. On design-time calls, with no dataflow and not
        /// runtime, a synthetic "Region" attribute comes first if any region codes exist. Embedded
        /// attributes follow unless they are meta items bound to a system variable, each with a
        /// typed placeholder value of now, 0, 0.0 or false and the embedded format's "d" system
        /// format. Parameter containers and file references contribute theirs recursively with the
        /// same arguments.
        /// </summary>
        public virtual List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, Dataflow.IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            PreviewParameterBuilder builder = new PreviewParameterBuilder();

            // Add additional parameters that must be present.
            var returnedRegions = GetRegionLanguageCodes(true);
            // Region codes are gathered including nested content, so a body that only embeds
            // localized children still gets the region parameter.
            if (dataflowDefinition == null && !isRunTime && returnedRegions.Any())
            {
                // The default attribute does not have any editable values, it is used by the preview emails to trigger region language code resolution if no region codes are entered.
                AttributeConstant attr = new AttributeConstant("Region", null, ColumnDataType.String) { ID = new Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3") };
                // The value list is Default followed by each region code, and the parameter
                // previews as Default. The same fixed ID appears as the ParameterID of the region
                // rules in GetRealtimeLocalizationSmartAsset.
                attr.ValueList.Add(new ValueAttribute(attr, RegionLanguageCodeDefault));
                foreach (var language in returnedRegions)
                {
                    attr.ValueList.Add(new ValueAttribute(attr, language));
                }
                builder.AddParameter(new PreviewParameter(attr)
                {
                    PreviewValue = RegionLanguageCodeDefault
                });
            }

            // Parameters
            var embeddedContent = GetUpdatedEmbeddedObjects().LinkedObjects;
            foreach (EmbeddedObject embObj in embeddedContent)
            {
                if (embObj.LinkedObject is IAttribute)
                {
                    IAttribute attr = embObj.LinkedObject as IAttribute;
                    // Attributes bound to a system variable are left out of the list;
                    // GetTextPreview fills their tokens from the parameter's default value
                    // instead.
                    if (attr is AttributeMetaItem m && m.ParameterValue != null && m.ParameterValue.UseSystemVariable)
                    {
                        continue;
                    }
                    var param = new PreviewParameter(attr);
                    if (param.Attribute.DataType == ColumnDataType.Date || param.Attribute.DataType == ColumnDataType.DateTime || param.Attribute.DataType == ColumnDataType.DateTime)
                    {
                        param.PreviewValue = DateTime.Now;
                    }
                    else if (param.Attribute.DataType == ColumnDataType.Integer || param.Attribute.DataType == ColumnDataType.BigInteger)
                    {
                        param.PreviewValue = 0;
                    }
                    else if (param.Attribute.DataType == ColumnDataType.Decimal || param.Attribute.DataType == ColumnDataType.Money)
                    {
                        param.PreviewValue = 0.0;
                    }
                    else if (param.Attribute.DataType == ColumnDataType.Bool)
                    {
                        param.PreviewValue = false;
                    }
                    if (embObj.ContentFormat != null)
                    {
                        if (embObj.ContentFormat is IAttributeContentFormat)
                        {
                            param.ContentFormat = (embObj.ContentFormat as IAttributeContentFormat).GetSystemFormat("d");
                        }
                    }
                    builder.AddParameter(param);
                }
                else if (embObj.LinkedObject is IParameterContainer)
                {
                    // Nested containers receive the same resolution level, dataflow and runtime
                    // flag, so they apply the same region and system-variable rules.
                    var subParams = (embObj.LinkedObject as IParameterContainer).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                    foreach (var param in subParams)
                    {
                        builder.AddParameter(param);
                    }
                }
                else
                {
                    if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is IAttribute)
                                {
                                    IAttribute attr = o as IAttribute;
                                    AttributeMetaItem item = attr as AttributeMetaItem;
                                    // The same system-variable exclusion applies to attributes
                                    // reached through a file's references.
                                    if (item?.ParameterValue != null &&
                                        item.ParameterValue.UseSystemVariable)
                                    {
                                        continue;
                                    }
                                    var param = new PreviewParameter(attr);
                                    if (param.Attribute.DataType == ColumnDataType.Date || param.Attribute.DataType == ColumnDataType.DateTime || param.Attribute.DataType == ColumnDataType.DateTime)
                                    {
                                        param.PreviewValue = DateTime.Now;
                                    }
                                    else if (param.Attribute.DataType == ColumnDataType.Integer || param.Attribute.DataType == ColumnDataType.BigInteger)
                                    {
                                        param.PreviewValue = 0;
                                    }
                                    else if (param.Attribute.DataType == ColumnDataType.Decimal || param.Attribute.DataType == ColumnDataType.Money)
                                    {
                                        param.PreviewValue = 0.0;
                                    }
                                    else if (param.Attribute.DataType == ColumnDataType.Bool)
                                    {
                                        param.PreviewValue = false;
                                    }
                                    builder.AddParameter(param);
                                }
                                else if (o is IParameterContainer)
                                {
                                    var subParams = (o as IParameterContainer).GetPreviewParameters(defaultResolutionLevel, dataflowDefinition, isRunTime);
                                    foreach (var param in subParams)
                                    {
                                        builder.AddParameter(param);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return builder.GetParameters();
        }

        /// <summary>
        /// Creates an empty search instance and lets BuildDynamicContentSearchInstance fill it
        /// through the whole tree.
        /// </summary>
        public DynamicContentInstance GetDynamicContentSearchInstance()
        {
            try
            {
                DynamicContentInstance searchInstance = new DynamicContentInstance();
                this.BuildDynamicContentSearchInstance(searchInstance);
                return searchInstance;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Passes one search instance to each container referenced by the body and to containers
        /// referenced by embedded files, so every level adds to the same instance. This level adds
        /// nothing of its own.
        /// </summary>
        public virtual void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            try
            {
                var embeddedContent = GetUpdatedEmbeddedObjects().LinkedObjects;
                foreach (EmbeddedObject embObj in embeddedContent)
                {
                    if (embObj.LinkedObject is IContentContainer)
                    {
                        (embObj.LinkedObject as IContentContainer).BuildDynamicContentSearchInstance(searchInstance);
                    }
                    else if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is IContentContainer)
                                {
                                    (o as IContentContainer).BuildDynamicContentSearchInstance(searchInstance);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Same traversal as BuildDynamicContentSearchInstance, handing the row and the current
        /// selection to every nested container.
        /// </summary>
        public virtual void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            try
            {
                var embeddedContent = GetUpdatedEmbeddedObjects().LinkedObjects;
                foreach (EmbeddedObject embObj in embeddedContent)
                {
                    if (embObj.LinkedObject is IContentContainer)
                    {
                        (embObj.LinkedObject as IContentContainer).SetSmartAssetMetadata(args, row, currentInstance);
                    }
                    else if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is IContentContainer)
                                {
                                    (o as IContentContainer).SetSmartAssetMetadata(args, row, currentInstance);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// True as soon as any object referenced by the body is DynamicContent, is a container
        /// reporting dynamic content, or is a file whose references contain either; the search
        /// stops at the first hit. It reads the parsed set, so a token removed from the body no
        /// longer counts.
        /// </summary>
        public virtual bool HasDynamicContent
        {
            get
            {
                var embeddedObjects = GetUpdatedEmbeddedObjects().LinkedObjects;
                foreach (var embObj in embeddedObjects)
                {
                    if (embObj.LinkedObject != null && embObj.LinkedObject is DynamicContent)
                    {
                        return true;
                    }
                    else
                    {
                        if (embObj.LinkedObject != null)
                        {
                            var embContainer = embObj.LinkedObject as IContentContainer;
                            if (embContainer != null)
                            {
                                if (embContainer.HasDynamicContent)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    // A file is checked separately from the container test above, so a file that
                    // is also a container is examined both ways.
                    if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is DynamicContent)
                                {
                                    return true;
                                }
                                else if (o is IContentContainer)
                                {
                                    if ((o as IContentContainer).HasDynamicContent)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same search shape as HasDynamicContent but looking for attributes. It reads the stored
        /// map rather than the parsed body, so an entry whose token was deleted still counts until
        /// UpdateEmbeddedObjects runs.
        /// </summary>
        public virtual bool HasEmbeddedAttributes
        {
            get
            {
                // With no store set, the result is false.
                if (_embeddedObjects != null)
                {
                    foreach (EmbeddedObject embObj in _embeddedObjects.LinkedObjects)
                    {
                        if (embObj.LinkedObject != null && embObj.LinkedObject is IAttribute)
                        {
                            return true;
                        }
                        else
                        {
                            if (embObj.LinkedObject != null)
                            {
                                var embContainer = embObj.LinkedObject as IContentContainer;
                                if (embContainer != null)
                                {
                                    if (embContainer.HasEmbeddedAttributes)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                        // Files are searched one level deep for attributes and for containers that
                        // report attributes.
                        if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                        {
                            var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                            if (file.FileReferences?.Count > 0)
                            {
                                foreach (var o in file.FileReferences)
                                {
                                    if (o is IAttribute)
                                    {
                                        return true;
                                    }
                                    else if (o is IContentContainer)
                                    {
                                        if ((o as IContentContainer).HasEmbeddedAttributes)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gathers instance lists from the filter instance, when it has attributes, and from each
        /// nested container, including containers referenced by files, then combines them with
        /// ContentContainerHelper up to args.MaxNumberOfInstances. If a child reports it hit the
        /// limit, that child's list is returned at once and later children are not visited.
        /// Otherwise the flag's final value comes from the helper.
        /// </summary>
        public virtual List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            try
            {
                isLimitedByMax = false;
                var embeddedContent = this.GetUpdatedEmbeddedObjects();
                List<List<DynamicContentInstance>> allInstances = new List<List<DynamicContentInstance>>();
                // The filter instance goes in as its own single-item list, so the helper combines
                // it with the children's lists like any other group.
                if (args.FilterInstance != null && args.FilterInstance.InstanceAttributes != null && args.FilterInstance.InstanceAttributes.Objects.Count > 0)
                {
                    allInstances.Add(new List<DynamicContentInstance>() { args.FilterInstance });
                }
                foreach (EmbeddedObject embObj in embeddedContent.LinkedObjects)
                {
                    if (embObj.LinkedObject != null)
                    {
                        var embContainer = embObj.LinkedObject as IContentContainer;
                        if (embContainer != null)
                        {
                            // Each child call overwrites isLimitedByMax; the early return below
                            // catches the case where one reports the limit.
                            var insts = embContainer.BuildDynamicContentInstances(args, out isLimitedByMax);
                            if (isLimitedByMax)
                            {
                                return insts;
                            }
                            if (insts.Count > 0)
                            {
                                allInstances.Add(insts);
                            }
                        }
                    }
                    if (embObj.LinkedObject is PelneRex.Shared.ContentManagement.ExternalFileObject)
                    {
                        var file = embObj.LinkedObject as PelneRex.Shared.ContentManagement.ExternalFileObject;
                        if (file.FileReferences?.Count > 0)
                        {
                            foreach (var o in file.FileReferences)
                            {
                                if (o is IContentContainer)
                                {
                                    var insts = (o as IContentContainer).BuildDynamicContentInstances(args, out isLimitedByMax);
                                    if (isLimitedByMax)
                                    {
                                        return insts;
                                    }
                                    if (insts.Count > 0)
                                    {
                                        allInstances.Add(insts);
                                    }
                                }
                            }
                        }
                    }
                }
                // The helper builds the final list from the groups and reports whether the maximum
                // cut it short.
                return ContentContainerHelper.GetDynamicContentInstances(allInstances, args.MaxNumberOfInstances, out isLimitedByMax);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Starts from this content's design-time parameters, adds the template's non-content
        /// parameters whose attribute ID is not already present, then copies the preview value of
        /// any matching parameter, matched by attribute ID, from allPreviewParameters. Parameters
        /// without an attribute never match. Values are written onto the parameter objects in the
        /// result, which for added template parameters are the very objects the template returned.
        /// </summary>
        public List<PreviewParameter> FilterPreviewParameters(List<PreviewParameter> allPreviewParameters, IOfferTemplate offerTemplate)
        {
            try
            {
                var parameters = this.GetPreviewParameters();
                if (offerTemplate != null)
                {
                    // A null template adds nothing, leaving only this content's own parameters.
                    foreach (var pp in offerTemplate.GetNonContentPreviewParameters())
                    {
                        if (!parameters.Where(nPP => nPP.Attribute != null && pp.Attribute != null && nPP.Attribute.ID == pp.Attribute.ID).Any())
                        {
                            parameters.Add(pp);
                        }
                    }
                }
                foreach (var pp in parameters)
                {
                    // When several supplied parameters share an attribute ID, the first one
                    // provides the value.
                    var matchingPP = allPreviewParameters.Where(aPP => aPP.Attribute != null && pp.Attribute != null && aPP.Attribute.ID == pp.Attribute.ID).FirstOrDefault();
                    if (matchingPP != null)
                    {
                        pp.PreviewValue = matchingPP.PreviewValue;
                    }
                }
                return parameters;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Lists every stored object with an empty override tag; GetChannelContent builds the real
        /// tags.
        /// </summary>
        public List<EmbeddedTagOverride> GetEmbeddedTagOverrides()
        {
            var overrides = new List<EmbeddedTagOverride>();
            foreach (var emb in _embeddedObjects.LinkedObjects)
            {
                overrides.Add(new EmbeddedTagOverride()
                {
                    EmbeddedObject = emb.LinkedObject,
                    TagOverride = ""
                });
            }
            return overrides;
        }

        /// <summary>
        /// Lets subclasses transform the body per channel; the base returns it unchanged.
        /// GetChannelContent replaces tokens in whatever this returns, so token text has to survive
        /// the transform for substitution to work.
        /// </summary>
        protected virtual string GetChannelSpecificContent(Dataflow.ProcessInstance.IActionInstanceChannelExecution actionInstance, bool isFullContent)
        {
            return Content;
        }

        /// <summary>
        /// Produces channel output. A tag is first generated for every stored object by the action
        /// instance, which is told whether this is HTML content, whether this is a test run and
        /// which format applies. Then the channel-specific body is fetched, and each token found by
        /// scanning Content is replaced in that body by its object's tag. Tokens that are empty,
        /// malformed, non-numeric or point at unknown keys are removed from the output instead.
        /// </summary>
        public string GetChannelContent(Dataflow.ProcessInstance.IActionInstanceChannelExecution actionInstance, bool isFullContent, bool isTestFulfillment)
        {
            try
            {
                List<EmbeddedTagOverride> overrides = new List<EmbeddedTagOverride>();
                foreach (var emb in _embeddedObjects.LinkedObjects)
                {
                    // Tags are generated for the whole stored map, including objects no longer
                    // referenced by the body.
                    var newTag = actionInstance.GenerateContentTag(emb.LinkedObject, this is HTMLContent, isTestFulfillment, emb.ContentFormat);
                    overrides.Add(new EmbeddedTagOverride()
                    {
                        EmbeddedObject = emb.LinkedObject,
                        TagOverride = newTag
                    });
                }
                // Output comes from the channel hook, while the scan below reads Content, so
                // positions stay valid as the output changes length.
                string returnString = this.GetChannelSpecificContent(actionInstance, isFullContent);
                if (!string.IsNullOrEmpty(Content))
                {
                    // Pairing rules match GetUpdatedEmbeddedObjects: an unterminated opening is
                    // skipped, and a missing closing ends the scan.
                    int startIdentifier = Content.IndexOf("({");
                    while (startIdentifier >= 0)
                    {
                        int endIdentifier = Content.IndexOf("})", startIdentifier);
                        int nextStartIdentifier = Content.IndexOf("({", startIdentifier + 1);

                        if (endIdentifier < 0)
                        {
                            startIdentifier = -1;
                        }
                        else if (nextStartIdentifier >= 0 && nextStartIdentifier < endIdentifier)
                        {
                            startIdentifier = nextStartIdentifier;
                        }
                        else
                        {
                            // Found a matched pair

                            var id = Content.Substring(startIdentifier + 2, endIdentifier - startIdentifier - 2);
                            // "({})" is dropped from the output.
                            if (string.IsNullOrEmpty(id))
                            {
                                returnString = returnString.Replace("({" + id + "})", "");
                                startIdentifier = nextStartIdentifier;
                            }
                            else
                            {
                                // Same shape check as parsing; a failing token is removed rather
                                // than reported.
                                if (id.IndexOf(';', 1) < 0 || id.IndexOf(':', 1) < 0 || id.IndexOf(':', 1) < id.IndexOf(';', 1))
                                {
                                    returnString = returnString.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                var parts = id.Split(';');
                                string numText = parts[1].Split(':')[0];
                                int outNum;
                                if (!int.TryParse(numText, out outNum))
                                {
                                    returnString = returnString.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // Unknown keys are removed, so stray tokens never reach the
                                // channel.
                                if (!_embeddedObjects.ContainsKey(outNum))
                                {
                                    returnString = returnString.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // Keeps the counter above any key seen, as the parser does.
                                if (_nextKey < outNum)
                                {
                                    _nextKey = outNum;
                                }
                                // The override is found by the ID of the object stored under the
                                // key. Every stored object received an override above, so a key
                                // that passed the check has a match.
                                var newValue = overrides.Where(to => to.EmbeddedObject.ID == _embeddedObjects.GetLinkedObject(outNum).ID).First();
                                returnString = returnString.Replace("({" + id + "})", newValue.TagOverride);
                                startIdentifier = nextStartIdentifier;
                            }
                        }
                    }
                }
                return returnString;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Wraps the attribute parameter list into TextPreviewParameters with no embedded images
        /// and the given date format.
        /// </summary>
        public string GetTextPreview(List<PreviewParameter> previewValues, string dateFormat)
        {
            return GetTextPreview(new TextPreviewParameters(previewValues, new List<EmbeddedImageURL>(), dateFormat));
        }

        /// <summary>
        /// The preview with no date format given (dates as the values print them).
        /// </summary>
        public string GetTextPreview(List<PreviewParameter> previewValues)
        {
            return GetTextPreview(previewValues, "");
        }

        /// <summary>
        /// Lets subclasses choose which collection preview reads. The base returns the stored map
        /// itself, so entries restored during preview are added to it.
        /// </summary>
        protected virtual EmbeddedObjects GetEmbeddedObjectsForPreview()
        {
            return _embeddedObjects;
        }

        /// <summary>
        /// Renders the body with every token replaced by a preview of its object. When the
        /// arguments carry a region code for this content, the matching region variant renders
        /// instead, with the localized parameters stripped. Otherwise the body is scanned as in
        /// parsing, with positions taken from Content and replacements made in a copy. Each
        /// replacement depends on the kind of object behind the token; malformed or unknown tokens
        /// become empty text.
        /// </summary>
        public string GetTextPreview(TextPreviewParameters args)
        {
            try
            {
                // Region handling comes first, so the variant renders its own body and tokens
                // instead of this one.
                if (args.ContainsRegionCode(this))
                {
                    string regionLanguageCode = args.ResolvedRegionLanguageCode();
                    return ((ITextContentContainer)this.GetRegionLanguageVariant(regionLanguageCode)).GetTextPreview(args.GetNonLocalizedParameters());
                }
                List<DynamicContentInstanceAttribute> previewValues = args.PreviewValues;
                string dateFormat = args.DateFormat;
                List<EmbeddedImageURL> embeddedImages = args.EmbeddedImages;
                EmbeddedObjects embeddedObjects = this.GetEmbeddedObjectsForPreview();
                // Replacements are made in this copy; Content itself is never changed by preview.
                var contentToReturn = this.Content;
                if (!string.IsNullOrEmpty(contentToReturn))
                {
                    int startIdentifier = contentToReturn.IndexOf("({");
                    while (startIdentifier >= 0)
                    {
                        // Positions come from Content, not from the copy, so they stay valid after
                        // earlier replacements change the copy's length.
                        int endIdentifier = Content.IndexOf("})", startIdentifier);
                        int nextStartIdentifier = Content.IndexOf("({", startIdentifier + 1);

                        if (endIdentifier < 0)
                        {
                            startIdentifier = -1;
                        }
                        else if (nextStartIdentifier >= 0 && nextStartIdentifier < endIdentifier)
                        {
                            startIdentifier = nextStartIdentifier;
                        }
                        else
                        {
                            // Found a matched pair

                            var id = Content.Substring(startIdentifier + 2, endIdentifier - startIdentifier - 2);
                            if (string.IsNullOrEmpty(id))
                            {
                                contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                startIdentifier = nextStartIdentifier;
                            }
                            else
                            {
                                if (id.IndexOf(';', 1) < 0 || id.IndexOf(':', 1) < 0 || id.IndexOf(':', 1) < id.IndexOf(';', 1))
                                {
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                var parts = id.Split(';');
                                string numText = parts[1].Split(':')[0];
                                int outNum;
                                if (!int.TryParse(numText, out outNum))
                                {
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // A key missing from the preview collection but present in the
                                // deleted list is put back into that collection, so preview can
                                // still render a token whose object was removed. In the base class
                                // that collection is the stored map itself.
                                if (!embeddedObjects.ContainsKey(outNum) &&
                                    _deletedEmbeddedObjects != null && _deletedEmbeddedObjects.Where(delObj => delObj.Key == outNum).Any())
                                {
                                    // Add just for changes, don't set change tracking (hence the underlying embeddedObjects property)
                                    var delObj = _deletedEmbeddedObjects.Where(delObj => delObj.Key == outNum).First();
                                    embeddedObjects.Add(delObj.Key, delObj.LinkedObject);
                                }
                                // A key found in neither place renders as empty text.
                                if (!embeddedObjects.ContainsKey(outNum))
                                {
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                    startIdentifier = nextStartIdentifier;
                                    continue;
                                }

                                // Keeps the counter above any key seen, as the parser does.
                                if (_nextKey < outNum)
                                {
                                    _nextKey = outNum;
                                }
                                ISerializor embeddedContent = null;
                                var embContentEmb = embeddedObjects.GetEmbeddedObject(outNum);
                                var linkedObject = embContentEmb.LinkedObject;
                                // A parameter-attribute asset previews as the attribute it wraps.
                                if (linkedObject is ParameterAttributeAsset pAttr)
                                {
                                    linkedObject = pAttr.Attribute;
                                }
                                if (linkedObject is IAttribute attr)
                                {
                                    // Meta items bound to a system variable show the parameter's
                                    // default value instead of any preview input.
                                    if (attr is AttributeMetaItem m && m.ParameterValue != null && m.ParameterValue.UseSystemVariable)
                                    {
                                        contentToReturn = contentToReturn.Replace("({" + id + "})", m.ParameterValue.DefaultValue.ToString());
                                    }
                                    else
                                    {
                                        // This is a dynamic object, search representation in embedded objects
                                        var param = previewValues.Where(pv => pv.Attribute.ID == linkedObject.ID).FirstOrDefault();
                                        // With no preview value supplied, the attribute's name
                                        // appears in brackets, e.g. "[City]" for an attribute
                                        // named City.
                                        if (param == null)
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", string.Format("[{0}]", linkedObject.Name));
                                        }
                                        else
                                        {
                                            // A preview value with no available values renders as
                                            // empty text.
                                            if (param.AvailableValues.Count == 0)
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                            }
                                            else
                                            {
                                                // For web pages whose embedded format has a default
                                                // value, the token becomes a personalized span
                                                // first. The replacements that follow then find no
                                                // token left, so the span is what remains.
                                                if (param.IsWebPage && embContentEmb.ContentFormat != null && embContentEmb.ContentFormat is IAttributeContentFormat &&
                                                    !string.IsNullOrEmpty((embContentEmb.ContentFormat as IAttributeContentFormat).DefaultValue))
                                                {
                                                    contentToReturn = contentToReturn.Replace("({" + id + "})",
                                                        PelneRex.Resonance.Process.Interactions.Web.WebPage.GetPersonalizedAttributeSpan(param.Attribute.ID, (embContentEmb.ContentFormat as IAttributeContentFormat).DefaultValue));
                                                }
                                                // Otherwise the first available value is shown,
                                                // formatted by the attribute format when one exists
                                                // or by the value's own display logic, using
                                                // dateFormat in both cases.
                                                if (embContentEmb.ContentFormat != null && embContentEmb.ContentFormat is IAttributeContentFormat)
                                                {
                                                    contentToReturn = contentToReturn.Replace("({" + id + "})", (embContentEmb.ContentFormat as IAttributeContentFormat).GetDisplayValue(param.AvailableValues.First(), dateFormat));
                                                }
                                                else
                                                {
                                                    contentToReturn = contentToReturn.Replace("({" + id + "})", param.AvailableValues.First().GetDisplayValue(dateFormat));
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (linkedObject is PelneRex.Resonance.Process.Interactions.Web.IWebDynamicContent && !((PelneRex.Resonance.Process.Interactions.Web.IWebDynamicContent)linkedObject).IsPublishedMode)
                                {
                                    // Unpublished web dynamic content resolves to the content its
                                    // selection picks for these preview values, and that content
                                    // is rendered by the branches below.
                                    embeddedContent = (linkedObject as PelneRex.Resonance.Process.Interactions.Web.IWebDynamicContent).GetSelectedContent(previewValues);
                                }
                                else if (linkedObject is IDigitalContent || linkedObject is IContentInsert)
                                {
                                    // Digital content and inserts render themselves below.
                                    // Anything else leaves embeddedContent null, so its token is
                                    // removed.
                                    embeddedContent = linkedObject;
                                }

                                if (embeddedContent == null)
                                {
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", "");
                                }
                                else if (embeddedContent is TextContent)
                                {
                                    // Nested text renders with the same arguments, so the region
                                    // and values carry down.
                                    TextContent text = embeddedContent as TextContent;
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", text.GetTextPreview(args));
                                }
                                else if (embeddedContent is HTMLContent)
                                {
                                    HTMLContent text = embeddedContent as HTMLContent;
                                    // A null preview becomes empty text. For HTML that is not raw
                                    // and does not use a raw or template layout, a whole-document
                                    // wrapper is stripped when the trimmed text, compared in lower
                                    // case, starts with "<html><body>" and ends with
                                    // "</body></html>". Example: "<html><body>Hi</body></html>"
                                    // has 28 characters; 12 are cut from the front and 14 from the
                                    // back, giving Substring(12, 2), "Hi".
                                    var html = text.GetTextPreview(args);
                                    if (html == null)
                                    {
                                        html = "";
                                    }
                                    else if (!text.IsRawHTML && text.ContentLayout?.IsRawHTML != true && text.ContentLayout?.IsUsingHTMLTemplate != true)
                                    {
                                        var htmlTrimmed = html.Trim().ToLower();
                                        if (htmlTrimmed.StartsWith("<html><body>") &&
                                           htmlTrimmed.EndsWith("</body></html>"))
                                        {
                                            var htmlCase = html.Trim();
                                            html = htmlCase.Substring(12, htmlCase.Length - 14 - 12);
                                        }
                                    }
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", html);
                                }
                                else if (embeddedContent is LocalisationContent lc && lc.Asset != null)
                                {
                                    // Looks for the variant named by the resolved region code,
                                    // then falls back to the variant named Default when none is
                                    // found or it has no content. If neither yields text content,
                                    // no replacement is made here and the token text stays in the
                                    // output.
                                    LocalisationVariant lv = null;
                                    string regionLanguageCode = args.ResolvedRegionLanguageCode();
                                    if (!string.IsNullOrEmpty(regionLanguageCode))
                                    {
                                        lv = lc.Asset.Variants.FirstOrDefault(v => v.Name == regionLanguageCode);
                                    }
                                    if (lv == null || lv.Content == null)
                                    {
                                        lv = lc.Asset.Variants.FirstOrDefault(v => v.Name == RegionLanguageCodeDefault);
                                    }
                                    if (lv != null)
                                    {
                                        TextContent tc = lv.Content;
                                        if (tc != null)
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", tc.Content);
                                        }
                                    }
                                }
                                else if (embeddedContent is Web.IWebDynamicContent && (embeddedContent as Web.IWebDynamicContent).IsPublishedMode)
                                {
                                    PelneRex.Resonance.Process.Interactions.Web.IWebDynamicContent webDynC = embeddedContent as PelneRex.Resonance.Process.Interactions.Web.IWebDynamicContent;
                                    // Published web dynamic content becomes an empty div whose id
                                    // is derived by the content from the embedded format.
                                    var webDynCSpan = "<div id=\"" + webDynC.GetContentPublishedDivName(embContentEmb.ContentFormat) + "\"></div>";
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", webDynCSpan);
                                }
                                else if (embeddedContent is WebSlot webSlot)
                                {
                                    // A web slot renders its own HTML from the values, images and
                                    // date format.
                                    var content = webSlot.GetHTML(previewValues, embeddedImages, dateFormat);
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", content);
                                }
                                else if (embeddedContent is PelneRex.Shared.ContentManagement.ExternalFileObject && ((embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Text"
                                    || (embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "HTML"
                                    || (embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Rich Text"))
                                {
                                    // Text, HTML and Rich Text files insert their cached content.
                                    // Only Rich Text with references and non-blank content is
                                    // processed further.
                                    var file = embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject;
                                    var fileData = file.CachedContent;
                                    if ((embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Rich Text")
                                    {
                                        if (file.FileReferences?.Count > 0)
                                        {
                                            if (!string.IsNullOrWhiteSpace(fileData))
                                            {
                                                // Wrapping the cached text in a raw HTMLContent lets
                                                // the file's references be embedded as real tokens
                                                // and rendered by the same preview logic.
                                                var htmlToParse = new HTMLContent() { IsRawHTML = true, Content = fileData };

                                                foreach (var child in file.FileReferences)
                                                {
                                                    var embeddedChild = child;
                                                    // A reference is identified by its own
                                                    // version-control ID or, failing that, its storage
                                                    // item's; references with neither are skipped.
                                                    var embeddedChildID = embeddedChild?.VersionControlID;
                                                    if (embeddedChildID == null)
                                                    {
                                                        embeddedChildID = embeddedChild?.StorageItem?.VersionControlID;
                                                    }
                                                    if (embeddedChildID != null)
                                                    {
                                                        var embeddedString = htmlToParse.EmbedObject(embeddedChild);
                                                        // Every "[[id]]" marker for the reference, compared
                                                        // case-insensitively, becomes the token returned by
                                                        // embedding it.
                                                        htmlToParse.Content = htmlToParse.Content.Replace(
                                                            $"[[{embeddedChildID.Value}]]",
                                                            embeddedString,
                                                            StringComparison.InvariantCultureIgnoreCase);
                                                    }
                                                }

                                                // The wrapper's preview, rendered with the same
                                                // arguments, replaces the cached text.
                                                fileData = htmlToParse.GetTextPreview(args);
                                            }
                                        }
                                    }
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", fileData);
                                }
                                else if (embeddedContent is PelneRex.Shared.ContentManagement.ExternalFileObject && (embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Image")
                                {
                                    // Image files: with a RenderURLOnly format, the URL alone is
                                    // written. Otherwise an img element is built.
                                    PelneRex.Shared.ContentManagement.ExternalFileObject file = embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject;
                                    PelneRex.Shared.ContentManagement.ImageContentFormat imageContentFormat = null;
                                    if (embContentEmb.ContentFormat != null)
                                    {
                                        if (embContentEmb.ContentFormat is PelneRex.Shared.ContentManagement.ImageContentFormat)
                                        {
                                            imageContentFormat = embContentEmb.ContentFormat as PelneRex.Shared.ContentManagement.ImageContentFormat;
                                        }
                                    }
                                    // URL-only output: the public URL raw, else the matching
                                    // embedded image URL, with data URLs kept as they are and
                                    // others quoted and with backslashes turned into forward
                                    // slashes; with no entry, the file name.
                                    if (imageContentFormat != null &&
                                        imageContentFormat.RenderURLOnly)
                                    {
                                        if (file.IsPubliclyAccessible && !string.IsNullOrEmpty(file.FileURL))
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", file.FileURL);
                                        }
                                        else
                                        {
                                            var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedContent.ID).FirstOrDefault();
                                            if (imageurl == null)
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", embeddedContent.Name);
                                            }
                                            else if (imageurl.ExternalURL.StartsWith("data:"))
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", imageurl.ExternalURL);
                                            }
                                            else
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", "\"" + imageurl.ExternalURL.Replace("\\", "/") + "\"");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // img attributes: id and class from the format, alt from
                                        // the format's alt text, else the file name when the
                                        // file's HTML text is blank, else that text; then lang
                                        // and, in Override size mode, width and height from the
                                        // format.
                                        XElement elemimg = new XElement("img");

                                        if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.HTML_ID))
                                        {
                                            elemimg.SetAttributeValue("id", imageContentFormat.HTML_ID);
                                        }
                                        if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.HTML_Class))
                                        {
                                            elemimg.SetAttributeValue("class", imageContentFormat.HTML_Class);
                                        }

                                        if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.AltText))
                                        {
                                            elemimg.SetAttributeValue("alt", imageContentFormat.AltText);
                                        }
                                        else if (string.IsNullOrWhiteSpace(file.HTMLText))
                                        {
                                            elemimg.SetAttributeValue("alt", file.Name);
                                        }
                                        else
                                        {
                                            elemimg.SetAttributeValue("alt", file.HTMLText);
                                        }

                                        if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.Language))
                                        {
                                            elemimg.SetAttributeValue("lang", imageContentFormat.Language);
                                        }

                                        if (imageContentFormat != null && imageContentFormat.ImageSizeMode == PelneRex.Shared.ContentManagement.ImageSizeOptions.Override)
                                        {
                                            if (imageContentFormat.Width.HasValue)
                                            {
                                                elemimg.SetAttributeValue("width", imageContentFormat.Width.ToString());
                                            }
                                            if (imageContentFormat.Height.HasValue)
                                            {
                                                elemimg.SetAttributeValue("height", imageContentFormat.Height.ToString());
                                            }
                                        }
                                        // The style starts from the format's CSS and adds, when
                                        // not already present, border rules and a float. A border
                                        // of 0 or less gives "border-width: 0px"; a border of 2
                                        // gives a solid style and "2px". The float is the
                                        // alignment name in lower case.
                                        string cssStyle = null;
                                        if (imageContentFormat != null)
                                        {
                                            var styleHelper = new CSSStyleHelper(imageContentFormat.CSSStyle);
                                            if (imageContentFormat.Border.HasValue)
                                            {
                                                if (imageContentFormat.Border.Value <= 0)
                                                {
                                                    styleHelper.AddIfNotExists("border-width", "0px");
                                                }
                                                else
                                                {
                                                    styleHelper.AddIfNotExists("border-style", "solid");
                                                    styleHelper.AddIfNotExists("border-width", imageContentFormat.Border.Value + "px");
                                                }
                                            }
                                            if (embContentEmb.ContentFormat is PelneRex.Shared.ContentManagement.ImageContentFormat)
                                            {
                                                styleHelper.AddIfNotExists("float", imageContentFormat.Alignment.ToString().ToLower());
                                            }
                                            cssStyle = styleHelper.GetCSSString();
                                        }
                                        if (!string.IsNullOrWhiteSpace(cssStyle))
                                        {
                                            elemimg.SetAttributeValue("style", cssStyle);
                                        }

                                        // The source is the public URL when available, else the
                                        // embedded image URL; with neither, a "<Embedded
                                        // image:name>" placeholder is written. The element is
                                        // serialized without formatting, giving a self-closing
                                        // "<img ... />".
                                        if (file.IsPubliclyAccessible && !string.IsNullOrEmpty(file.FileURL))
                                        {
                                            elemimg.SetAttributeValue("src", file.FileURL);

                                            string aText = elemimg.ToString(SaveOptions.DisableFormatting);

                                            // For image maps the XML self-closing ending becomes
                                            // an HTML "ismap>" ending, e.g. "<img src="a.png" />"
                                            // becomes "<img src="a.png" ismap>".
                                            if (imageContentFormat != null && imageContentFormat.IsMap)
                                            {
                                                aText = aText.Replace(" />", " ismap>");
                                            }

                                            contentToReturn = contentToReturn.Replace("({" + id + "})", aText);
                                        }
                                        else
                                        {
                                            var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedContent.ID).FirstOrDefault();
                                            if (imageurl == null)
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", "<Embedded image:" + embeddedContent.Name + ">");
                                            }
                                            else
                                            {
                                                elemimg.SetAttributeValue("src", imageurl.ExternalURL);

                                                string aText = elemimg.ToString(SaveOptions.DisableFormatting);

                                                if (imageContentFormat != null && imageContentFormat.IsMap)
                                                {
                                                    aText = aText.Replace(" />", " ismap>");
                                                }

                                                contentToReturn = contentToReturn.Replace("({" + id + "})", aText);
                                            }
                                        }
                                    }
                                }
                                else if (embeddedContent is PelneRex.Shared.ContentManagement.ExternalFileObject && (embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Video")
                                {
                                    // Video files: a public URL becomes a link showing the file's
                                    // HTML text, or its name when that is blank.
                                    PelneRex.Shared.ContentManagement.ExternalFileObject file = embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject;
                                    if (file.IsPubliclyAccessible && !string.IsNullOrEmpty(file.FileURL))
                                    {
                                        if (string.IsNullOrWhiteSpace(file.HTMLText))
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", $"<a href=\"{file.FileURL}\">{file.Name}</a>");
                                        }
                                        else
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", $"<a href=\"{file.FileURL}\">{file.HTMLText}</a>");
                                        }
                                    }
                                    else
                                    {
                                        // Without a public URL an embedded URL is needed; when
                                        // none matches, a "{Embedded video:name}" note is written.
                                        var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedContent.ID).FirstOrDefault();
                                        if (imageurl == null)
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", "{Embedded video:" + embeddedContent.Name + "}");
                                        }
                                        else
                                        {
                                            // This initial value is replaced in both branches
                                            // below.
                                            string post = "<Embedded video:" + embeddedContent.Name + ">";
                                            // The type comes from the text after the last dot, in
                                            // lower case: "clip.MP4" gives "mp4" and the source
                                            // type "video/mp4". ".swf" files get an embed element
                                            // instead.
                                            var ext = file.Name.Split('.').Last().ToLower();
                                            if (ext == "swf")
                                            {
                                                post = "<embed src=\"" + imageurl.ExternalURL + "\" />";
                                            }
                                            else
                                            {
                                                post = $"<video controls><source src=\"{imageurl.ExternalURL}\" type=\"video/{ext}\">Your browser does not support the video tag.</video>";
                                            }
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", post);
                                        }
                                    }
                                }
                                else if (embeddedContent is PelneRex.Shared.ContentManagement.ExternalFileObject && (embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject).SubTypeName == "Audio")
                                {
                                    // Audio follows the video rules: a link for a public URL,
                                    // otherwise an audio element typed from the extension with an
                                    // embed fallback inside, or "{Embedded audio:name}" when no
                                    // URL matches.
                                    PelneRex.Shared.ContentManagement.ExternalFileObject file = embeddedContent as PelneRex.Shared.ContentManagement.ExternalFileObject;
                                    if (file.IsPubliclyAccessible && !string.IsNullOrEmpty(file.FileURL))
                                    {
                                        if (string.IsNullOrWhiteSpace(file.HTMLText))
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", $"<a href=\"{file.FileURL}\">{file.Name}</a>");
                                        }
                                        else
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", $"<a href=\"{file.FileURL}\">{file.HTMLText}</a>");
                                        }
                                    }
                                    else
                                    {
                                        var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedContent.ID).FirstOrDefault();
                                        if (imageurl == null)
                                        {
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", "{Embedded audio:" + embeddedContent.Name + "}");
                                        }
                                        else
                                        {
                                            var ext = file.Name.Split('.').Last().ToLower();
                                            var post = $"<audio controls><source src=\"{imageurl.ExternalURL}\" type=\"audio/{ext}\"><embed src=\"{imageurl.ExternalURL}\"></audio>";
                                            contentToReturn = contentToReturn.Replace("({" + id + "})", post);
                                        }
                                    }
                                }
                                else if (embeddedContent is IImageContent)
                                {
                                    // Image content needs a matching embedded URL entry; without
                                    // one, "<Embedded image:name>" is written.
                                    var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedContent.ID).FirstOrDefault();
                                    if (imageurl == null)
                                    {
                                        contentToReturn = contentToReturn.Replace("({" + id + "})", "<Embedded image:" + embeddedContent.Name + ">");
                                    }
                                    else
                                    {
                                        PelneRex.Shared.ContentManagement.ImageContentFormat imageContentFormat = null;
                                        if (embContentEmb.ContentFormat != null)
                                        {
                                            if (embContentEmb.ContentFormat is PelneRex.Shared.ContentManagement.ImageContentFormat)
                                            {
                                                imageContentFormat = embContentEmb.ContentFormat as PelneRex.Shared.ContentManagement.ImageContentFormat;
                                            }
                                        }
                                        // URL-only output: data URLs raw, others quoted and with
                                        // forward slashes.
                                        if (imageContentFormat != null &&
                                            imageContentFormat.RenderURLOnly)
                                        {
                                            if (imageurl.ExternalURL.StartsWith("data:"))
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", imageurl.ExternalURL);
                                            }
                                            else
                                            {
                                                contentToReturn = contentToReturn.Replace("({" + id + "})", "\"" + imageurl.ExternalURL.Replace("\\", "/") + "\"");
                                            }
                                        }
                                        else
                                        {
                                            XElement elemimg = new XElement("img");

                                            // With client meta references, the element carries
                                            // data-clientid (when set) and data-fileid in place of
                                            // src.
                                            if (imageContentFormat != null && imageContentFormat.UseClientMetaRef == true)
                                            {
                                                if (imageContentFormat.ClientIDMeta != null)
                                                {
                                                    elemimg.SetAttributeValue("data-clientid", imageContentFormat.ClientIDMeta.Value.ToString());
                                                }
                                                elemimg.SetAttributeValue("data-fileid", embeddedContent.ID.ToString());
                                            }
                                            else
                                            {
                                                elemimg.SetAttributeValue("src", imageurl.ExternalURL);
                                            }

                                            if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.HTML_ID))
                                            {
                                                elemimg.SetAttributeValue("id", imageContentFormat.HTML_ID);
                                            }
                                            if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.HTML_Class))
                                            {
                                                elemimg.SetAttributeValue("class", imageContentFormat.HTML_Class);
                                            }

                                            // alt falls back to the embedded image entry's name,
                                            // which an insert may have set earlier during the same
                                            // preview.
                                            if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.AltText))
                                            {
                                                elemimg.SetAttributeValue("alt", imageContentFormat.AltText);
                                            }
                                            else
                                            {
                                                elemimg.SetAttributeValue("alt", imageurl.ImageName);
                                            }

                                            if (imageContentFormat != null && !string.IsNullOrWhiteSpace(imageContentFormat.Language))
                                            {
                                                elemimg.SetAttributeValue("lang", imageContentFormat.Language);
                                            }

                                            // Re-adjust the size if necessary
                                            if (embeddedContent is IImageContent img)
                                            {
                                                // Override mode uses only the format's width and
                                                // height. DoNotSpecify mode sets no size. Any other mode, or
                                                // no format at all, uses the image's pixel size when
                                                // both dimensions are known.
                                                if (imageContentFormat != null && imageContentFormat.ImageSizeMode == PelneRex.Shared.ContentManagement.ImageSizeOptions.Override)
                                                {
                                                    if (imageContentFormat.Width.HasValue)
                                                    {
                                                        elemimg.SetAttributeValue("width", imageContentFormat.Width.ToString());
                                                    }
                                                    if (imageContentFormat.Height.HasValue)
                                                    {
                                                        elemimg.SetAttributeValue("height", imageContentFormat.Height.ToString());
                                                    }
                                                }
                                                else if (imageContentFormat == null || imageContentFormat.ImageSizeMode != PelneRex.Shared.ContentManagement.ImageSizeOptions.DoNotSpecify)
                                                {
                                                    if (img.PixelWidth.HasValue &&
                                                        img.PixelHeight.HasValue)
                                                    {
                                                        elemimg.SetAttributeValue("width", img.PixelWidth.ToString());
                                                        elemimg.SetAttributeValue("height", img.PixelHeight.ToString());
                                                    }
                                                }
                                            }

                                            // Same border and float rules as for image files.
                                            string cssStyle = null;
                                            if (imageContentFormat != null)
                                            {
                                                var styleHelper = new CSSStyleHelper(imageContentFormat.CSSStyle);
                                                if (imageContentFormat.Border.HasValue)
                                                {
                                                    if (imageContentFormat.Border.Value <= 0)
                                                    {
                                                        styleHelper.AddIfNotExists("border-width", "0px");
                                                    }
                                                    else
                                                    {
                                                        styleHelper.AddIfNotExists("border-style", "solid");
                                                        styleHelper.AddIfNotExists("border-width", imageContentFormat.Border.Value + "px");
                                                    }
                                                }
                                                if (embContentEmb.ContentFormat is PelneRex.Shared.ContentManagement.ImageContentFormat)
                                                {
                                                    styleHelper.AddIfNotExists("float", imageContentFormat.Alignment.ToString().ToLower());
                                                }
                                                cssStyle = styleHelper.GetCSSString();
                                            }
                                            if (!string.IsNullOrWhiteSpace(cssStyle))
                                            {
                                                elemimg.SetAttributeValue("style", cssStyle);
                                            }

                                            // Serialized without formatting; the ismap conversion
                                            // below relies on the " />" ending.
                                            string aText = elemimg.ToString(SaveOptions.DisableFormatting);

                                            if (imageContentFormat != null && imageContentFormat.IsMap)
                                            {
                                                aText = aText.Replace(" />", " ismap>");
                                            }

                                            contentToReturn = contentToReturn.Replace("({" + id + "})", aText);
                                        }
                                    }
                                }
                                else if (embeddedContent is IContentInsert embeddedInsert)
                                {
                                    // Insert rendering. Inside TextContent, text generation is
                                    // used when supported; otherwise HTML preview generation is
                                    // used when supported, and when neither is supported the
                                    // result is empty text.
                                    string insConts = string.Empty;
                                    // The embedded image entry for the insert's image resource
                                    // takes that resource's name, changing an entry in the
                                    // caller's list.
                                    if (embeddedInsert.ImageResource != null)
                                    {
                                        var imageurl = embeddedImages.Where(ei => ei.ImageFile.ID == embeddedInsert.ImageResource.ID).FirstOrDefault();
                                        if (imageurl != null)
                                        {
                                            imageurl.ImageName = embeddedInsert.ImageResource.Name;
                                        }
                                    }

                                    if (this is TextContent && embeddedInsert.IsTextGenerationSupported)
                                    {
                                        insConts = embeddedInsert.GenerateText().GetTextPreview(args);
                                    }
                                    else if (embeddedInsert.IsHTMLGenerationSupported)
                                    {
                                        insConts = embeddedInsert.GeneratePreviewHTML().GetTextPreview(args);
                                    }
                                    if (insConts == null)
                                    {
                                        insConts = "";
                                    }
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", insConts);
                                }
                                else if (embeddedContent is DynamicTableContent dtContent)
                                {
                                    // Tables render preview text and are told whether the
                                    // surrounding content is HTML.
                                    contentToReturn = contentToReturn.Replace("({" + id + "})",
                                        dtContent.GetTablePreviewText(args, this is HTMLContent));
                                }
                                else if (embeddedContent is WebFormContent tableContent)
                                {
                                    // Web forms insert their own HTML without using the preview
                                    // values.
                                    var wResp = tableContent.GetHTML();
                                    contentToReturn = contentToReturn.Replace("({" + id + "})", wResp);
                                }

                                // Scanning resumes at the next opening found in Content. An object
                                // matched by none of the branches above leaves its token unchanged
                                // in the output.
                                startIdentifier = nextStartIdentifier;
                            }
                        }
                    }
                }
                return contentToReturn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The preview with dates in the short date pattern ("d").
        /// </summary>
        public string GetTextPreview(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages)
        {
            return GetTextPreview(previewValues, embeddedImages, "d");
        }

        public string GetTextPreview(List<DynamicContentInstanceAttribute> previewValues, List<EmbeddedImageURL> embeddedImages, string dateFormat)
        {
            // Builds arguments with region application switched on and the selected region item's
            // value as the region code, which is null when no item is selected.
            var args = new TextPreviewParameters()
            {
                PreviewValues = previewValues,
                EmbeddedImages = embeddedImages,
                DateFormat = dateFormat,
                ApplyRegionLanguageCode = true,
                RegionLanguageCode = this.SelectedRegionCodeItem?.Value?.ToString()
            };
            return this.GetTextPreview(args);
        }

        /// <summary>
        /// Splits raw text into literal and token segments in order, keeping the "({" and "})"
        /// markers on tokens. Example: "Hi ({A;1:x})!" gives "Hi ", "({A;1:x})" and "!".
        /// Unterminated openings stay inside literal segments, and empty or null input gives an
        /// empty list. Token contents are not checked.
        /// </summary>
        internal static List<string> ParamatizeContent(string rawtText)
        {
            try
            {
                List<string> segments = new List<string>();
                int nextSpot = 0;
                if (!string.IsNullOrEmpty(rawtText))
                {
                    // Pairing follows the same rules as the parser, so segments line up with what
                    // the parser treats as tokens.
                    int startIdentifier = rawtText.IndexOf("({");
                    while (startIdentifier >= 0)
                    {
                        int endIdentifier = rawtText.IndexOf("})", startIdentifier);
                        int nextStartIdentifier = rawtText.IndexOf("({", startIdentifier + 1);

                        if (endIdentifier < 0)
                        {
                            startIdentifier = -1;
                        }
                        else if (nextStartIdentifier >= 0 && nextStartIdentifier < endIdentifier)
                        {
                            startIdentifier = nextStartIdentifier;
                        }
                        else
                        {
                            // Found a matched pair

                            if (startIdentifier > nextSpot)
                            {
                                // Literal text between the previous token and this one is added
                                // only when it is not empty, so adjacent tokens give no empty
                                // segments.
                                segments.Add(rawtText.Substring(nextSpot, startIdentifier - nextSpot));
                            }
                            // nextSpot moves past the two closing characters.
                            nextSpot = endIdentifier + 2;
                            segments.Add(rawtText.Substring(startIdentifier, endIdentifier - startIdentifier + 2));
                            startIdentifier = nextStartIdentifier;
                        }
                    }
                    // Text after the last token becomes the final segment; text with no token at
                    // all becomes a single segment.
                    if (nextSpot < rawtText.Length)
                    {
                        segments.Add(rawtText.Substring(nextSpot));
                    }
                }
                return segments;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private string GetBodyContents(string htmlOriginal)
        {
            return "";
        }

        public override void PropogateEditStatus()
        {
            base.PropogateEditStatus();
        }

        /// <summary>
        /// After the base status, each stored object that is not dynamic, and every stored content
        /// format, is told to propagate its saved status too.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            base.PropogateSaveStatus();
            try
            {
                if (_embeddedObjects != null)
                {
                    foreach (var emb in _embeddedObjects.LinkedObjects)
                    {
                        // Dynamic objects are left out, so their own save status is not changed
                        // from here.
                        if (emb.LinkedObject != null &&
                            emb.LinkedObject.IsDynamic == false)
                        {
                            emb.LinkedObject.PropogateSaveStatus();
                        }
                        if (emb.ContentFormat != null)
                        {
                            emb.ContentFormat.PropogateSaveStatus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// After the base update, every landing-page link found anywhere in this content's tree by
        /// ContentContainerHelper refreshes itself from the session objects.
        /// </summary>
        public override void UpdateFromSessionObjects(PelneRex.Shared.SessionStorage.SessionObjects cloud)
        {
            base.UpdateFromSessionObjects(cloud);
            try
            {
                // The matching links are collected with ToList before any of them is updated.
                foreach (var lP in ContentContainerHelper.GetAllEmbeddedObjects(this).Where(embObj => embObj is PersonalizedLink && (embObj as PersonalizedLink).IsLandingPageLink).ToList())
                {
                    lP.UpdateFromSessionObjects(cloud);
                }
            }
            catch
            {
                // Ignore exceptions with locked files or session values.
            }
        }

        /// <summary>
        /// When true, ValidationIssues drops token parsing problems and reports only issues from
        /// the embedded objects.
        /// </summary>
        protected virtual bool DisableTagValidation
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Collects parse issues unless disabled, then checks each referenced object. Attributes
        /// not allowed within content and HTML templates embedded as content are reported, and each
        /// object's own issues are added, prefixed with the entry's tag unless they already start
        /// with "({".
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();
                EmbeddedObjects embeddedObjects;
                // Parse issues go into a discarded list here, but parsing still runs, so the
                // parsed set is still built and cached.
                if (DisableTagValidation)
                {
                    List<string> embeddedIssues = new List<string>();
                    embeddedObjects = GetUpdatedEmbeddedObjects(out embeddedIssues);
                }
                else
                {
                    embeddedObjects = GetUpdatedEmbeddedObjects(out issues);
                }
                foreach (var embObj in embeddedObjects.LinkedObjects)
                {
                    if (embObj.LinkedObject != null)
                    {
                        if (embObj.LinkedObject is IAttribute)
                        {
                            var attr = embObj.LinkedObject as IAttribute;
                            if (!attr.IsAllowedWithinInContent)
                            {
                                issues.Add(ValidationIssue.TheAttributeIsOfATypeNotPermittedForUseWithinOfferContent(attr.Name));
                            }
                        }
                        else if (embObj.LinkedObject is HTMLContent)
                        {
                            var content = embObj.LinkedObject as HTMLContent;
                            if (content.IsTemplateEnabled)
                            {
                                issues.Add(ValidationIssue.TheHtmlTemplateCannotBeEmbeddedWithinContent(content.Name));
                            }
                        }

                        // Child issues are re-reported here, so problems in nested content surface
                        // at the top level.
                        foreach (var issue in embObj.LinkedObject.ValidationIssues)
                        {
                            issues.Add(issue.StartsWith("({") ? issue : (embObj.Tag + " " + issue));
                        }
                    }
                }
                return issues;
            }
        }

        /// <summary>
        /// Adds each stored object and its content format to the shared list. An object's own
        /// shared children are gathered only when its ID is not yet in the list, which stops
        /// repeated descent into content embedded in several places.
        /// </summary>
        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);
            foreach (EmbeddedObject emb in _embeddedObjects.LinkedObjects)
            {
                if (emb.LinkedObject != null)
                {
                    // Nested objects receive a fresh parameter dictionary and are marked as not
                    // the top object.
                    if (objects.GetDynamicObject(emb.LinkedObject.ID) == null)
                    {
                        emb.LinkedObject.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                    }
                    objects.AddObject(emb.LinkedObject);
                    if (emb.ContentFormat != null)
                    {
                        emb.ContentFormat.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                        objects.AddObject(emb.ContentFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Synchronizes the stored map with the body first, so objects whose tokens were removed
        /// are not reported as dependants, then adds each remaining stored object.
        /// </summary>
        public override void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
        {
            this.UpdateEmbeddedObjects();
            base.GetDynamicDependantObjects(savedObjects, isTopObject, forceIsDynamic);
            foreach (EmbeddedObject emb in _embeddedObjects.LinkedObjects)
            {
                SerializationHelper.AddDynamicObject(savedObjects, emb.LinkedObject, false, false, false, forceIsDynamic, false, false, false);
            }
        }

        /// <summary>
        /// Writes the next key as "nK", the body as "cnt" when SerializeContent is true, and one
        /// "eO" per stored entry with its key "k", the shared-list index "o" of the object and,
        /// when present, "cF" for its format's index.
        /// </summary>
        public override XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                bool isNewObject;
                // When the base reports the object as already written, its element is returned
                // with nothing added.
                var elemRoot = this.GetBaseXML(param, SharedObjects, out isNewObject);
                if (!isNewObject)
                {
                    return elemRoot;
                }

                // The counter is saved so that keys issued after loading do not collide with keys
                // already in the text.
                elemRoot.SetAttributeValue("nK", _nextKey.ToString());
                if (SerializeContent)
                {
                    elemRoot.Add(new XElement("cnt", Content));
                }

                // The whole stored map is written, including entries whose tokens are no longer in
                // the body.
                foreach (EmbeddedObject emb in _embeddedObjects.LinkedObjects)
                {
                    var elemItem = new XElement("eO");
                    elemItem.SetAttributeValue("k", emb.Key.ToString());
                    elemItem.SetAttributeValue("o", _SharedObjects.GetIndex(emb.LinkedObject).ToString());
                    if (emb.ContentFormat != null)
                    {
                        elemItem.SetAttributeValue("cF", _SharedObjects.GetIndex(emb.ContentFormat).ToString());
                    }
                    elemRoot.Add(elemItem);
                }

                return elemRoot;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads "nK" and "cnt" when present; setting Content goes through the setter, raising
        /// change events and clearing caches. The stored map is then cleared and rebuilt from the
        /// "eO" elements by resolving indexes in the shared list. A missing "k" or "o" attribute or
        /// a non-numeric value throws, and the exception is logged and rethrown.
        /// </summary>
        public override void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList SharedObjects)
        {
            try
            {
                base.LoadXML(elemRoot, param, SharedObjects);
                if (elemRoot.Attribute("nK") != null)
                {
                    // The counter is restored before the entries, so it reflects the saved state.
                    _nextKey = Convert.ToInt32(elemRoot.Attribute("nK").Value);
                }
                if (elemRoot.Element("cnt") != null)
                {
                    Content = elemRoot.Element("cnt").Value;
                }
                // Clearing empties the existing collection in place, keeping its event
                // subscriptions.
                _embeddedObjects.Clear();

                foreach (var eObj in elemRoot.Elements("eO"))
                {
                    int key = Convert.ToInt32(eObj.Attribute("k").Value);
                    var item = _SharedObjects.GetObject(Convert.ToInt32(eObj.Attribute("o").Value));
                    if (item is IContentInsert contentInsert)
                    {
                        contentInsert.Content = this;
                    }

                    // An embedded text item that already contains this content is replaced by a
                    // placeholder TextContent named "Circular reference" under the same key, so
                    // loading does not create a cycle.
                    if (item is ITextContent && (item as ITextContent).GetEmbeddedObject(this.ID) != null)
                    {
                        var fakeContent = new TextContent();
                        fakeContent.Name = "Circular reference";
                        fakeContent.Content = "!invalid content, please remove!";
                        _embeddedObjects.Add(key, fakeContent);
                    }
                    else
                    {

                        IContentFormat contentFormat = null;
                        if (eObj.Attribute("cF") != null)
                        {
                            // A format index whose object is not an IContentFormat is ignored, and
                            // the item is stored without a format.
                            var cF = _SharedObjects.GetObject(Convert.ToInt32(eObj.Attribute("cF").Value)) as IContentFormat;
                            if (cF != null)
                            {
                                contentFormat = cF;
                            }
                        }
                        if (contentFormat == null)
                        {
                            _embeddedObjects.Add(key, item);
                        }
                        else
                        {
                            _embeddedObjects.Add(key, item, contentFormat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// False for this content's own ID and for any ID already found anywhere in the stored
        /// tree; otherwise true.
        /// </summary>
        public bool CanEmbedObject(Guid id)
        {
            if (id == this.ID)
            {
                return false;
            }
            if (GetEmbeddedObject(id) != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// After loading, an unset or empty publish ID takes this content's ID.
        /// </summary>
        protected override void AfterObjectDeserialization()
        {
            if (_PublishID == null || _PublishID == Guid.Empty)
            {
                _PublishID = ID;
            }
        }

        /// <summary>
        /// Raised from RaiseOnContentChange and passed on to listeners with the original sender.
        /// </summary>
        public event EventHandler<Web.AssetContentChangeArgs> OnContentChange;

        /// <summary>
        /// Every call clears the parse, issue and localized-variant caches, even when no listener
        /// is attached. Listeners are invoked only when args.AddAssetID(this.ID) returns true; the
        /// same args object travels up from nested assets through the modification handler above.
        /// </summary>
        public virtual void RaiseOnContentChange(object sender, Web.AssetContentChangeArgs args)
        {
            _updatedEmbeddedObjectsCache = null;
            _updatedEmbeddedObjectsIssuesCache = null;
            _hasLocalizedVariantsCache = null;
            if (OnContentChange != null && args.AddAssetID(this.ID))
            {
                OnContentChange.Invoke(sender, args);
            }
        }

        /// <summary>
        /// Only the property name is announced; the value is recomputed on the next read.
        /// </summary>
        public void RaiseOnHasDynamicContentChange()
        {
            this.RaisePropertyChanged(this, nameof(HasDynamicContent), false);
        }

        #region Multi-Regional Content

        /// <summary>
        /// Text content is marked as localizable, which the region members below build on.
        /// </summary>
        public override bool IsLocalizableAsset
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Cached result of HasLocalizedVariants, cleared by RaiseOnContentChange.
        /// </summary>
        private bool? _hasLocalizedVariantsCache = null;
        /// <summary>
        /// True when the base reports variants or any digital content referenced by the body does.
        /// The result is computed once and cached until the next content change.
        /// </summary>
        public override bool HasLocalizedVariants
        {
            get
            {
                if (_hasLocalizedVariantsCache != null)
                {
                    return _hasLocalizedVariantsCache.Value;
                }

                bool value;
                if (base.HasLocalizedVariants)
                {
                    value = true;
                }
                else
                {
                    value = false;
                    foreach (var emb in this.GetUpdatedEmbeddedObjects().LinkedObjects)
                    {
                        if (emb?.LinkedObject is PelneRex.Shared.ContentManagement.IDigitalContent dg &&
                            dg.HasLocalizedVariants)
                        {
                            value = true;
                            break;
                        }
                    }
                }

                _hasLocalizedVariantsCache = value;
                return value;
            }
        }

        /// <summary>
        /// Merges the region codes of every referenced digital object into one list, comparing
        /// case-insensitively and keeping the first spelling seen. Example: "en-GB" followed by
        /// "EN-gb" gives the single entry "en-GB".
        /// </summary>
        public override List<string> GetNestedRegionLanguageCodes()
        {
            try
            {
                List<string> regionLanguageCodes = new List<string>();
                foreach (var emb in this.GetUpdatedEmbeddedObjects().LinkedObjects)
                {
                    if (emb?.LinkedObject is PelneRex.Shared.ContentManagement.IDigitalContent dg)
                    {
                        foreach (string returnedVariant in dg.GetRegionLanguageCodes(true))
                        {
                            // Null codes already in the list never match, because the
                            // null-conditional comparison yields null rather than true.
                            if (!regionLanguageCodes.Any(r => r?.Equals(returnedVariant, StringComparison.InvariantCultureIgnoreCase) == true))
                            {
                                regionLanguageCodes.Add(returnedVariant);
                            }
                        }
                    }
                }
                return regionLanguageCodes;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces each stored digital object with its variant for the code when a different
        /// object comes back; a null or identical result leaves the entry as it is. It works on the
        /// stored map, not the parsed set.
        /// </summary>
        public override void SetRegionLanguageVariant(string regionLanguageCode)
        {
            try
            {
                foreach (var emb in this.EmbeddedObjects.LinkedObjects)
                {
                    if (emb.LinkedObject is PelneRex.Shared.ContentManagement.IDigitalContent dg)
                    {
                        var child = dg.GetRegionLanguageVariant(regionLanguageCode);
                        // Assigning the linked object in place keeps the key, so tokens in the
                        // body now resolve to the variant.
                        if (child != null && child != emb.LinkedObject)
                        {
                            emb.LinkedObject = child;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private string _RegionCodeOverride = null;
        /// <summary>
        /// Region code chosen for preview; null means the Default entry. Change events are raised
        /// only when the value actually differs.
        /// </summary>
        public string RegionCodeOverride
        {
            get
            {
                return _RegionCodeOverride;
            }
            set
            {
                if (_RegionCodeOverride == value)
                {
                    return;
                }
                _RegionCodeOverride = value;
                RaisePropertyChanged(this, nameof(RegionCodeOverride), false);
            }
        }

        private bool _IsLocalisedAssetSelected = false;
        /// <summary>
        /// Copied onto the matching region item when SelectedRegionCodeItem is read.
        /// </summary>
        public bool IsLocalisedAssetSelected
        {
            get
            {
                return _IsLocalisedAssetSelected;
            }
            set
            {
                if (_IsLocalisedAssetSelected == value)
                {
                    return;
                }
                _IsLocalisedAssetSelected = value;
                RaisePropertyChanged(this, nameof(IsLocalisedAssetSelected), false);
            }
        }

        /// <summary>
        /// Getter: null when no list exists; the Default item when there is no override or no item
        /// matches it by value; otherwise the matching item, after copying IsLocalisedAssetSelected
        /// onto it.
        /// </summary>
        public RegionCodeListItem SelectedRegionCodeItem
        {
            get
            {
                if (_AvailableRegionCodes == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(_RegionCodeOverride))
                {
                    return _AvailableRegionCodes.Where(item => item.Name == RegionLanguageCodeDefault).FirstOrDefault();
                }
                var matchingVariant = _AvailableRegionCodes.Where(avItem => avItem.Value != null && avItem.Value.ToString() == this._RegionCodeOverride).FirstOrDefault();
                if (matchingVariant == null)
                {
                    return _AvailableRegionCodes.Where(item => item.Name == RegionLanguageCodeDefault).FirstOrDefault();
                }
                matchingVariant.IsLocalisedAsset = this.IsLocalisedAssetSelected;
                return matchingVariant;
            }
            // Setter: null is ignored. A null value or the Default value clears the override, and
            // any other value string becomes it. The localized flag is copied only when the item
            // has a value.
            set
            {
                if (value == null)
                {
                    return;
                }
                if (value.Value == null)
                {
                    RegionCodeOverride = null;
                }
                else
                {
                    var val = value.Value.ToString();
                    if (val == RegionLanguageCodeDefault)
                    {
                        RegionCodeOverride = null;
                    }
                    else
                    {
                        RegionCodeOverride = val;
                    }
                    IsLocalisedAssetSelected = value.IsLocalisedAsset;
                }
                RaisePropertyChanged(this, nameof(SelectedRegionCodeItem), false);
            }
        }

        private PelneRex.Resonance.Shared.Lists.ListConfigurationItem _RegionCodeConfigConfig = null;
        /// <summary>
        /// The setter rebuilds the available list: Default first, then the configured list's latest
        /// items sorted by name, but only when that list is loaded or loaded-and-applied. A null
        /// config or an unloaded list leaves just Default, and assigning null still creates the
        /// list.
        /// </summary>
        public PelneRex.Resonance.Shared.Lists.ListConfigurationItem RegionCodeConfigConfig
        {
            get
            {
                return _RegionCodeConfigConfig;
            }
            set
            {
                _RegionCodeConfigConfig = value;
                if (_AvailableRegionCodes == null)
                {
                    _AvailableRegionCodes = new List<RegionCodeListItem>();
                }
                else
                {
                    _AvailableRegionCodes.Clear();
                }

                // Default's name and value are both the Default constant, which is what the
                // selection getter and setter compare against.
                _AvailableRegionCodes.Add(new RegionCodeListItem()
                {
                    Name = RegionLanguageCodeDefault,
                    Value = RegionLanguageCodeDefault
                });

                if (_RegionCodeConfigConfig != null && _RegionCodeConfigConfig.List != null)
                {
                    // Lists in any other load state contribute nothing yet; setting the config
                    // again after loading rebuilds the list.
                    if (_RegionCodeConfigConfig.List.LoadStatus == ListState.Loaded ||
                        _RegionCodeConfigConfig.List.LoadStatus == ListState.LoadedAndApplied)
                    {
                        // Each entry is copied into a new list item carrying the source name and
                        // value.
                        foreach (var item in _RegionCodeConfigConfig.List.LatestList.OrderBy(l => l.Name))
                        {
                            _AvailableRegionCodes.Add(new RegionCodeListItem()
                            {
                                Name = item.Name,
                                Value = item.Value
                            });
                        }
                    }
                }

                RaisePropertyChanged(this, nameof(AvailableRegionCodes), false);
            }
        }

        private List<RegionCodeListItem> _AvailableRegionCodes = null;
        /// <summary>
        /// Replacing the list announces SelectedRegionCodeItem, whose value is computed from this
        /// list.
        /// </summary>
        public List<RegionCodeListItem> AvailableRegionCodes
        {
            get
            {
                return _AvailableRegionCodes;
            }
            set
            {
                _AvailableRegionCodes = value;
                RaisePropertyChanged(this, nameof(SelectedRegionCodeItem), false);
            }
        }

        /// <summary>
        /// True when the selected value is not Default. With no list the selected item is null,
        /// which compares unequal to Default, so the result is true.
        /// </summary>
        public bool IsSelectedRegionCodeItemSet
        {
            get
            {
                return this.SelectedRegionCodeItem?.Value?.ToString() != RegionLanguageCodeDefault;
            }
        }

        /// <summary>
        /// Built by GetRealtimeLocalizationSmartAsset and returned on later calls.
        /// RaiseOnContentChange does not clear it, unlike the other caches.
        /// </summary>
        private DynamicContent _cachedAsset = null;

        /// <summary>
        /// Builds a rule-mode DynamicContent carrying this content's name, ID and publish ID, with
        /// one item per region code; it returns null when there are no codes. Example: codes
        /// Default and fr-FR give a rule-less Default variant, a rule "Region equals fr-FR" with
        /// the fr-FR variant, and a final rule-less item with the variant for null.
        /// </summary>
        public DynamicContent GetRealtimeLocalizationSmartAsset()
        {
            try
            {

                if (_cachedAsset != null)
                {
                    return _cachedAsset;
                }
                // Codes include those of nested content, so a body whose only localization lives
                // in children still gets an asset.
                List<string> codes = this.GetRegionLanguageCodes(true);
                if (!codes.Any())
                {
                    return null;
                }

                DynamicContent dyn = new DynamicContent()
                {
                    Name = _Name,
                    ID = this.ID,
                    PublishID = this.PublishID,
                    ContentSelectionMode = DynamicContentMode.Rule
                };
                foreach (var c in codes)
                {
                    // The Default code is matched case-insensitively and gets no rule.
                    if (c?.Equals(RegionLanguageCodeDefault, StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        dyn.ContentList.Add(new DynamicContentItem()
                        {
                            Content = this.GetRegionLanguageVariant(c)
                        });
                    }
                    else
                    {
                        // Each other code gets a rule testing the region parameter, whose fixed ID
                        // matches the preview "Region" attribute, for equality with the code.
                        Web.WebDecisionRule rule = new Web.WebDecisionRule();
                        Decisions.DecisionAttributeString attr = new Decisions.DecisionAttributeString()
                        {
                            ParameterID = new Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3"),
                            Operator = Decisions.DecisionAttributeStringOperator.IsEqualTo
                        };
                        attr.Values.Add(new Decisions.DecisionStringValue()
                        {
                            Value = c
                        });
                        rule.AddDecisionItem(attr);
                        dyn.ContentList.Add(new DynamicContentItem()
                        {
                            Rule = rule,
                            Content = this.GetRegionLanguageVariant(c)
                        });
                    }
                }
                // A final rule-less item with the variant for null follows every coded item.
                dyn.ContentList.Add(new DynamicContentItem()
                {
                    Content = this.GetRegionLanguageVariant(null)
                });
                // Cached after the first successful build; a null result for no codes is not
                // cached.
                _cachedAsset = dyn;
                return dyn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// For each stored text child, the child is replaced by its realtime localization asset
        /// when that call returns one; otherwise the child is asked to do the same for its own text
        /// children.
        /// </summary>
        public virtual void SetLocalizableTextContentForRealtime()
        {
            try
            {
                foreach (var emb in this.EmbeddedObjects.LinkedObjects)
                {
                    if (emb.LinkedObject is ITextContent tc)
                    {
                        DynamicContent dyns = tc.GetRealtimeLocalizationSmartAsset();
                        if (dyns != null)
                        {
                            // Assigning the linked object in place keeps the key, so existing
                            // tokens now resolve to the rule-based asset.
                            emb.LinkedObject = dyns;
                        }
                        else
                        {
                            tc.SetLocalizableTextContentForRealtime();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region IValidateDatabaseObjects Members

        /// <summary>
        /// Each stored object goes to the helper with this content as its parent and the given
        /// source, so the check covers the full stored map.
        /// </summary>
        public override void ValidateDatabaseObjects(DatabaseTableCollection currentTables, List<MissingDatabaseObject> missingObjects, ISerializor parentSource)
        {
            foreach (var emb in _embeddedObjects.LinkedObjects)
            {
                ValidateDatabaseObjectsHelper.PropogateDatabaseObjectValidation(currentTables, missingObjects, this, parentSource, emb.LinkedObject);
            }
        }

        #endregion

        /// <summary>
        /// Backing field; null or empty means the getter falls back to ID.
        /// </summary>
        protected Guid? _PublishID;
        /// <summary>
        /// Serialized under the name "pID".
        /// </summary>
        [SerializorProperty("pID")]
        public Guid PublishID
        {
            // On first read, an unset value is replaced by the current ID and stored, so it stays
            // fixed from then on even if ID later changes.
            get
            {
                if (_PublishID == null || _PublishID == Guid.Empty)
                {
                    _PublishID = this.ID;
                }
                return _PublishID.Value;
            }
            set
            {
                if (_PublishID == value)
                {
                    return;
                }
                _PublishID = value;
                this.RaisePropertyChanged(nameof(PublishID));
            }
        }

        /// <summary>
        /// A reset gives the object a new identity and a fresh random publish ID instead of reusing
        /// the new ID.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            // Set through the property, so a change notification is raised.
            this.PublishID = Guid.NewGuid();
        }
    }
}
