/*
 * Models a tree of realtime contexts: each RealtimeContext holds ordered smart asset associations
 * and nested sub-contexts, and is either a Layout or a Shape. Handlers on both collections keep
 * each child's back-reference (Parent or ParentContext) pointing at its owner. That chain is what
 * Depth, ContextPath, background keys and upward change notification walk. Derived counts and
 * publish statuses are computed on demand by recursion, and RaiseAggregatedPropertyChangeEvents
 * re-announces them from the changed node up to the root. The tree is also flattened for
 * publishing: layout backgrounds as one binary blob through Attachment, a ContextMap cache tree,
 * Slot XML elements and a filled-in script.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.Process.Messages;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class RealtimeContext : ContextShapeBase, IPublishable, IOrderedObject
    {
        private RealtimeContextType _contextType;
        private ObservableCollection<SmartAssetAssociation> _smartAssets;
        private ObservableCollection<RealtimeContext> _subContexts;
        private string? _layoutURL;
        private double _layoutHeight;
        private double _layoutWidth;
        /// <summary>
        /// Generated in the constructor and renewed by ResetID, apart from the base ID.
        /// </summary>
        private Guid _publishID;
        private object? _layoutBackground;
        /// <summary>
        /// Raw background bytes carry no serializor key of their own; the Attachment getter packs
        /// them for the whole tree and its setter restores them.
        /// </summary>
        private byte[]? _layoutBackgroundRaw;
        private int _order;
        private bool _isSelected;
        private bool _isExpanded;

        public RealtimeContext()
            : base()
        {
            this._publishID = Guid.NewGuid();
            this._isExpanded = true;
            // Assigned through the property setters rather than the fields so the
            // CollectionChanged handlers are attached from the start; without them, added children
            // would never get their back-reference set.
            this.SmartAssets = new OrderedCollection<SmartAssetAssociation>();
            this.SubContexts = new OrderedCollection<RealtimeContext>();
            // Set on the field, so no change notification is raised during construction; new
            // contexts default to Layout.
            this._contextType = RealtimeContextType.Layout;
        }

        /// <summary>
        /// Maintained by _SubContexts_CollectionChanged: set when this context is added to another
        /// context's SubContexts, cleared when it is removed.
        /// </summary>
        [ParentSerializorObject]
        public RealtimeContext? ParentContext
        { get; set; }

        public override string TypeName
        {
            get
            {
                return "Realtime Context";
            }
        }

        [SerializorProperty("cxT")]
        public RealtimeContextType ContextType
        {
            get
            {
                return this._contextType;
            }
            set
            {
                if (this._contextType == value)
                {
                    return;
                }

                _contextType = value;
                this.RaisePropertyChanged("ContextType");
            }
        }

        [SerializorProperty("smA", PropogateSaveStatus = true)]
        public ObservableCollection<SmartAssetAssociation> SmartAssets
        {
            get
            {
                return this._smartAssets;
            }
            set
            {
                // Swapping in another collection moves the handler: it is detached from the old
                // instance so that instance's later changes no longer reach this context.
                if (Object.ReferenceEquals(this._smartAssets, value))
                {
                    return;
                }

                if (this._smartAssets != null)
                {
                    this._smartAssets.CollectionChanged -= this._SmartAssets_CollectionChanged;
                }

                this._smartAssets = value;
                if (this._smartAssets != null)
                {
                    this._smartAssets.CollectionChanged += this._SmartAssets_CollectionChanged;
                }
                this.RaisePropertyChanged("SmartAssets");
            }
        }

        /// <summary>
        /// Keeps each association's Parent in step with membership on Add and Remove. It then
        /// refreshes counts and statuses here and in every ancestor, propagates edit status and
        /// re-validates.
        /// </summary>
        private void _SmartAssets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var newAssociation in e.NewItems!)
                {
                    ((SmartAssetAssociation)newAssociation).Parent = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var oldAssociation in e.OldItems!)
                {
                    ((SmartAssetAssociation)oldAssociation).Parent = null;
                }
            }

            this.RaisePropertyChanged(this, nameof(this.NoOfSmartAssets));
            this.RaisePropertyChanged(this, nameof(this.AggegatedSmartAssetStatus));
            // The structure flag makes this context and each ancestor also announce ChildLayouts.
            this.RaiseAggregatedPropertyChangeEvents(hasStructureChanged: true);
            this.PropogateEditStatus();
            this.ValidationStateChanged();            
        }


        [SerializorProperty("subCxt", PropogateSaveStatus = true)]
        public ObservableCollection<RealtimeContext> SubContexts
        {
            get
            {
                return this._subContexts;
            }
            set
            {
                if (Object.ReferenceEquals(this._subContexts, value))
                {
                    return;
                }

                if (this._subContexts != null)
                {
                    this._subContexts.CollectionChanged -= this._SubContexts_CollectionChanged;
                }

                this._subContexts = value;
                if (this._subContexts != null)
                {
                    this._subContexts.CollectionChanged += this._SubContexts_CollectionChanged;
                }
                this.RaisePropertyChanged("SubContexts");
            }
        }

        /// <summary>
        /// Layouts reachable without passing through another layout. A Layout sub-context is
        /// returned as is and not searched further, while any other sub-context is searched for
        /// layouts below it. Example: root, then Shape A, then Layout B, then Layout C yields only
        /// B.
        /// </summary>
        public List<RealtimeContext> ChildLayouts
        {
            get
            {
                var layouts = new List<RealtimeContext>();
                foreach (var subContext in this._subContexts)
                {
                    if (subContext.ContextType == RealtimeContextType.Layout)
                    {
                        layouts.Add(subContext);
                    }
                    else
                    {
                        layouts.AddRange(subContext.ChildLayouts);
                    }
                }

                return layouts;
            }
        }

        /// <summary>
        /// Visible shapes drawn on this layout: first the visible smart assets, then, for each
        /// Shape sub-context, the sub-context itself when visible followed by its own
        /// ChildShapesList, recursively. Layout sub-contexts are skipped with everything under
        /// them. A hidden Shape sub-context still contributes its visible children.
        /// </summary>
        public List<IContextShape> ChildShapesList
        {
            get
            {
                var shapes = new List<IContextShape>();

                foreach (var asset in this._smartAssets)
                {
                    if (asset.IsShapeVisible)
                    {
                        shapes.Add(asset);
                    }
                }

                foreach (var subContext in this._subContexts)
                {
                    if (subContext.ContextType == RealtimeContextType.Shape)
                    {
                        if (subContext.IsShapeVisible)
                        {
                            shapes.Add(subContext);
                        }
                        shapes.AddRange(subContext.ChildShapesList);
                    }
                }

                return shapes;
            }
        }

        /// <summary>
        /// The root is depth 1 and each ancestor adds one, so a context two levels below the root
        /// has depth 3.
        /// </summary>
        public int Depth
        {
            get
            {
                if (this.ParentContext != null)
                {
                    return this.ParentContext.Depth + 1;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Returns false when no collection is assigned; only smart asset associations are checked,
        /// not Shape sub-contexts.
        /// </summary>
        public bool HasSmartAssetShapes
        {
            get
            {
                var assets = this._smartAssets;
                if (assets == null)
                {
                    return false;
                }
                return assets.Any(a => a.IsShapeVisible);
            }
        }

        /// <summary>
        /// Called through the children's RaiseHasVisibleShapes overrides so that this context
        /// re-announces HasSmartAssetShapes.
        /// </summary>
        internal void RaiseHasSmartAssetShapes()
        {
            this.RaisePropertyChanged(this, nameof(this.HasSmartAssetShapes));
        }

        [SerializorProperty("lURL")]
        public string? LayoutURL
        {
            get
            {
                return this._layoutURL;
            }
            set
            {
                if (this._layoutURL == value)
                {
                    return;
                }

                this._layoutURL = value;
                this.RaisePropertyChanged("LayoutURL");
            }
        }

        [SerializorProperty("lH")]
        public double LayoutHeight
        {
            get
            {
                return this._layoutHeight;
            }
            set
            {
                if (this._layoutHeight == value)
                {
                    return;
                }

                this._layoutHeight = value;
                this.RaisePropertyChanged("LayoutHeight");
            }
        }

        [SerializorProperty("lW")]
        public double LayoutWidth
        {
            get
            {
                return this._layoutWidth;
            }
            set
            {
                if (this._layoutWidth == value)
                {
                    return;
                }

                this._layoutWidth = value;
                this.RaisePropertyChanged("LayoutWidth");
            }
        }

        /// <summary>
        /// Compared by reference. A change also runs RaiseAggregatedPropertyChangeEvents, so this
        /// context and each ancestor re-announce their counts, statuses and ChildShapesList.
        /// </summary>
        public object? LayoutBackground
        {
            get
            {
                return this._layoutBackground;
            }
            set
            {
                if (Object.ReferenceEquals(this._layoutBackground, value))
                {
                    return;
                }

                this._layoutBackground = value;
                this.RaisePropertyChanged(this, nameof(this.LayoutBackground));
                this.RaiseAggregatedPropertyChangeEvents();
            }
        }

        /// <summary>
        /// Has no equality check, so every assignment raises a notification, and it is announced
        /// under the name LayoutBackground rather than LayoutBackgroundRaw.
        /// </summary>
        public byte[]? LayoutBackgroundRaw
        {
            get
            {
                return this._layoutBackgroundRaw;
            }
            set
            {
                this._layoutBackgroundRaw = value;
                this.RaisePropertyChanged("LayoutBackground");
            }
        }

        /// <summary>
        /// Packs the backgrounds of this context and all descendants into one blob, one record per
        /// background: the context key as a length-prefixed string, the byte count as a 32-bit int,
        /// then the bytes. The root's key is Guid.Empty; other contexts use their ID. Example: a
        /// root with 10 bytes and one child with 4 bytes give two records. Returns null when no
        /// context in the tree has raw bytes.
        /// </summary>
        public override byte[]? Attachment
        {
            get
            {
                var backgrounds = new Dictionary<Guid, byte[]>();
                this.AddLayoutBackgrounds(backgrounds);
                if (backgrounds.Any())
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        using (BinaryWriter writer = new BinaryWriter(stream))
                        {
                            foreach (var background in backgrounds)
                            {
                                writer.Write(background.Key.ToString());
                                writer.Write(background.Value.Length);
                                writer.Write(background.Value);
                            }

                            return stream.ToArray();
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            // Reads records until the end of the buffer, or until a key does not parse as a Guid,
            // which abandons the rest. Guid.Empty maps to this context; other keys are looked up
            // in the subtree by GetSubContext.
            set
            {
                if (value != null)
                {
                    try
                    {
                        using (MemoryStream stream = new MemoryStream(value))
                        {
                            stream.Position = 0;
                            using (BinaryReader reader = new BinaryReader(stream))
                            {
                                bool successful = true;
                                while (stream.Position < value.Length && successful)
                                {
                                    if (Guid.TryParse(reader.ReadString(), out Guid contextID))
                                    {
                                        var context = contextID == Guid.Empty ? this : this.GetSubContext(contextID);
                                        int length = reader.ReadInt32();
                                        // The bytes are consumed even when no context matches the
                                        // key, so reading stays aligned on the next record.
                                        var background = reader.ReadBytes(length);
                                        if (context != null)
                                        {
                                            context.LayoutBackgroundRaw = background;
                                        }
                                    }
                                    else
                                    {
                                        successful = false;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A truncated record throws inside the loop; the exception is logged and
                        // not rethrown, so backgrounds applied before it stay in place.
                        LoggerHelper.HandleException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Walks this context and its descendants depth-first, adding each non-null raw background.
        /// A context without a parent is keyed by Guid.Empty, the key the Attachment setter maps
        /// back to this; others use their ID, and a later entry with the same key overwrites an
        /// earlier one. Errors are logged and rethrown.
        /// </summary>
        internal void AddLayoutBackgrounds(Dictionary<Guid, byte[]> backgrounds)
        {
            try
            {
                if (this.LayoutBackgroundRaw != null)
                {
                    if (this.ParentContext == null)
                    {
                        backgrounds[Guid.Empty] = this.LayoutBackgroundRaw;
                    }
                    else
                    {
                        backgrounds[this.ID] = this.LayoutBackgroundRaw;
                    }
                }
                foreach (var context in this._subContexts)
                {
                    context.AddLayoutBackgrounds(backgrounds);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        [SerializorProperty("pID")]
        public Guid PublishID
        {
            get
            {
                return this._publishID;
            }
            set
            {
                if (this._publishID == value)
                {
                    return;
                }

                this._publishID = value;
                this.RaisePropertyChanged("PublishID");
            }
        }

        /// <summary>
        /// Besides storing the name, it re-validates and re-announces ContextPath for this context
        /// and every descendant, since each of their paths contains this name.
        /// </summary>
        public override string? Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                this.ValidationStateChanged();
                this.RaiseContextPathChange();
            }
        }

        public string PublishedIdentifier
        {
            get
            {
                return this.Name;
            }
        }

        public string PublishedObjectType
        {
            get
            {
                return "Realtime Layout";
            }
        }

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
                this.RaisePropertyChanged("Order");
            }
        }

        /// <summary>
        /// Always reports false; assignments are ignored.
        /// </summary>
        public bool IsFixedOrder
        {get { return false; }set {} }

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (this._isSelected == value)
                {
                    return;
                }

                this._isSelected = value;
                this.RaisePropertyChanged(this, nameof(this.IsSelected));
            }
        }

        [SerializorProperty("iEx")]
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
                this.RaisePropertyChanged(this, nameof(this.IsExpanded));
            }
        }

        public int NoOfSmartAssets
        {
            get
            {
                return this._smartAssets.Count;
            }
        }

        /// <summary>
        /// Sums the direct association counts over the whole subtree: a context with 2 assets and
        /// children holding 1 and 3 gives 6.
        /// </summary>
        public int NoOfSmartAssetsIncludingSubcontexts
        {
            get
            {
                int result = this._smartAssets.Count;
                foreach (var subContext in this._subContexts)
                {
                    result += subContext.NoOfSmartAssetsIncludingSubcontexts;
                }

                return result;
            }
        }

        /// <summary>
        /// Uses only this context's own associations. Any association without
        /// LatestPublishedStatusInfo makes the result Undetermined. Otherwise the associations
        /// whose Status is Published are counted: none, including an empty collection, gives
        /// NonePublished; all gives AllPublished; anything else gives SomePublished. Example: 3
        /// associations with 2 published give SomePublished.
        /// </summary>
        public SmartAssetPublishedStatus AggegatedSmartAssetStatus
        {
            get
            {
                if (this._smartAssets.Any(s => s.LatestPublishedStatusInfo == null))
                {
                    return SmartAssetPublishedStatus.Undetermined;
                }
                

                var numberPublished = this._smartAssets.Count(s => s.LatestPublishedStatusInfo?.Status == PublishedStatus.Published);

                if (numberPublished == 0)
                {
                    return SmartAssetPublishedStatus.NonePublished;
                }

                if (numberPublished == this.NoOfSmartAssets)
                {
                    return SmartAssetPublishedStatus.AllPublished;
                }

                return SmartAssetPublishedStatus.SomePublished;
            }
        }

        /// <summary>
        /// Combines the own status with each sub-context's subtree status. SomePublished or
        /// Undetermined, whether own or from a sub-context, is returned at once. numberOfAssets
        /// counts the assets seen so far, so an AllPublished part mixed with a NonePublished part
        /// that has assets gives SomePublished. An empty node reports NonePublished, and such a
        /// part does not block AllPublished.
        /// </summary>
        public SmartAssetPublishedStatus AggegatedSmartAssetStatusIncludingSubcontexts
        {
            get
            {
                var status = this.AggegatedSmartAssetStatus;
                if (status == SmartAssetPublishedStatus.SomePublished || status == SmartAssetPublishedStatus.Undetermined)
                {
                    return status;
                }

                var numberOfAssets = this._smartAssets.Count;

                foreach (var subContext in this._subContexts)
                {
                    var subStatus = subContext.AggegatedSmartAssetStatusIncludingSubcontexts;
                    switch (subStatus)
                    {
                        case SmartAssetPublishedStatus.NonePublished:
                            if (status == SmartAssetPublishedStatus.AllPublished && subContext.NoOfSmartAssetsIncludingSubcontexts > 0)
                            {
                                return SmartAssetPublishedStatus.SomePublished;
                            }
                            numberOfAssets += subContext.NoOfSmartAssetsIncludingSubcontexts;
                            break;

                        case SmartAssetPublishedStatus.AllPublished:
                            // An empty own collection starts as NonePublished; while no assets
                            // have been counted, the first AllPublished subtree promotes the
                            // status. Example: own 0 assets, sub A empty, sub B with 2 published
                            // gives AllPublished; a further sub C with 1 unpublished asset then
                            // returns SomePublished.
                            if (status == SmartAssetPublishedStatus.NonePublished)
                            {
                                if (numberOfAssets > 0)
                                {
                                    return SmartAssetPublishedStatus.SomePublished;
                                }

                                status = SmartAssetPublishedStatus.AllPublished;
                            }
                            numberOfAssets += subContext.NoOfSmartAssetsIncludingSubcontexts;
                            break;

                        case SmartAssetPublishedStatus.SomePublished:
                        case SmartAssetPublishedStatus.Undetermined:
                            return subStatus;
                    }
                }

                return status;
            }
        }

        /// <summary>
        /// Re-announces each derived count and status and ChildShapesList here, then repeats up the
        /// ParentContext chain so the root sees changes made anywhere below. ChildLayouts is
        /// announced only when the structure changed.
        /// </summary>
        public override void RaiseAggregatedPropertyChangeEvents(bool hasStructureChanged = false)
        {
            this.RaisePropertyChanged(this, nameof(this.NoOfSmartAssets));
            this.RaisePropertyChanged(this, nameof(this.NoOfSmartAssetsIncludingSubcontexts));
            this.RaisePropertyChanged(this, nameof(this.AggegatedSmartAssetStatus));
            this.RaisePropertyChanged(this, nameof(this.AggegatedSmartAssetStatusIncludingSubcontexts));
            this.RaisePropertyChanged(this, nameof(this.ChildShapesList));
            if (hasStructureChanged)
            {
                this.RaisePropertyChanged(this, nameof(this.ChildLayouts));
            }

            this.ParentContext?.RaiseAggregatedPropertyChangeEvents(hasStructureChanged);
        }

        /// <summary>
        /// Mirrors the smart asset handler: ParentContext is set on Add and cleared on Remove. This
        /// keeps Depth, ContextPath and upward notification correct for the moved context.
        /// </summary>
        private void _SubContexts_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var newSubContext in e.NewItems!)
                {
                    ((RealtimeContext)newSubContext).ParentContext = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var oldSubContext in e.OldItems!)
                {
                    ((RealtimeContext)oldSubContext).ParentContext = null;
                }
            }

            this.RaisePropertyChanged(this, nameof(this.AggegatedSmartAssetStatus));
            this.RaiseAggregatedPropertyChangeEvents(hasStructureChanged: true);
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Distinct smart assets of this subtree: own ones first, then each sub-context's in
        /// depth-first order, skipping any already present by default equality. Unconfigured
        /// associations yield null, so the list can hold one null entry.
        /// </summary>
        public List<ISmartAsset> GetSmartAssets()
        {
            var all = new List<ISmartAsset>();

            all.AddRange(this._smartAssets.Select(s => s.SmartAsset)!.Distinct());

            foreach (var subContext in this._subContexts)
            {
                foreach (var subAsset in subContext.GetSmartAssets())
                {
                    if (!all.Contains(subAsset))
                    {
                        all.Add(subAsset);
                    }
                }
            }

            return all;
        }

        public List<Guid> GetSmartAssetPublishIDs()
        {
            // Drops that null entry before reading PublishID.
            return this.GetSmartAssets().Where(a => a != null).Select(a => a.PublishID).ToList();
        }

        /// <summary>
        /// Depth-first search that includes this context itself; it returns the first match, or
        /// null when no context in the subtree has that ID.
        /// </summary>
        public RealtimeContext? GetSubContext(Guid contextID)
        {
            if (contextID == base.ID)
            {
                return this;
            }
            foreach (var subContext in this._subContexts)
            {
                var result = subContext.GetSubContext(contextID);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a ContextMap mirroring the tree. A MessageListInbound asset becomes one child map
        /// per message asset, named after its slot and holding one entry with the association's tag
        /// and the message's PublishID. Other configured assets add an entry directly, and
        /// unconfigured ones are skipped. Sub-context maps follow the slot maps.
        /// </summary>
        public ContextMap GetCacheContext()
        {
            var cacheContext = new ContextMap()
            {
                Name = this.Name,
                SmartAssets = new List<SmartAssetMap>(),
                SubContexts = new List<ContextMap>()
            };

            foreach (var smartAsset in this._smartAssets)
            {
                if (smartAsset.SmartAsset is MessageListInbound inboundMessage)
                {
                    foreach (var message in inboundMessage.GetMessageAssets())
                    {
                        var slotCacheContext = new ContextMap
                        {
                            Name = message.MessageSlot?.Name,
                            SmartAssets = [],
                            SubContexts = []
                        };

                        slotCacheContext.SmartAssets.Add(new SmartAssetMap
                        {
                            Tag = smartAsset.Name,
                            PublishID = message.PublishID
                        });

                        cacheContext.SubContexts.Add(slotCacheContext);
                    }
                }
                else if (smartAsset.SmartAsset != null)
                {
                    cacheContext.SmartAssets.Add(new SmartAssetMap()
                    {
                        Tag = smartAsset.Name,
                        PublishID = smartAsset.SmartAsset.PublishID
                    });
                }
            }

            foreach (var subContext in this._subContexts)
            {
                cacheContext.SubContexts.Add(subContext.GetCacheContext());
            }

            return cacheContext;
        }

        /// <summary>
        /// Flattens the subtree into Slot children of a single element, each with a path name and a
        /// PublishID. A plain asset is named by the context path, and an inbound message list adds
        /// one Slot per message with its slot name appended. Example: sub-context Area under Main
        /// gives Main/Area, and a message in slot In there gives Main/Area/In. Errors are logged
        /// and rethrown.
        /// </summary>
        internal void AddContentXML(XElement elemContext, string currentPath)
        {
            try
            {
                foreach (var smartAsset in this._smartAssets)
                {
                    if (smartAsset.SmartAsset is MessageListInbound inboundMessage)
                    {
                        foreach (var message in inboundMessage.GetMessageAssets())
                        {
                            var elemSlot = new XElement("Slot");
                            elemSlot.SetAttributeValue("name", currentPath + "/" + message.MessageSlot?.Name);
                            elemSlot.SetAttributeValue("id", message.PublishID.ToString());
                            elemContext.Add(elemSlot);
                        }
                    }
                    else if (smartAsset.SmartAsset != null)
                    {
                        var elemSlot = new XElement("Slot");
                        elemSlot.SetAttributeValue("name", currentPath);
                        elemSlot.SetAttributeValue("id", smartAsset.SmartAsset.PublishID.ToString());
                        elemContext.Add(elemSlot);
                    }
                }

                foreach (var subContext in this._subContexts)
                {
                    subContext.AddContentXML(elemContext, currentPath + "/" + subContext.Name);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        public string? GetPublishMeta()
        {
            return null;
        }

        /// <summary>
        /// Pairs the new ID from the base with a new PublishID, so neither identity stays the same.
        /// </summary>
        public override void ResetID()
        {
            base.ResetID();
            this.PublishID = Guid.NewGuid();
        }

        /// <summary>
        /// Built from the parent's path, a slash, then this name, or [unnamed] when the name is
        /// blank; the root has no leading slash. Example: root Main with child Header gives
        /// Main/Header.
        /// </summary>
        public string ContextPath
        {
            get
            {
                return (ParentContext?.ContextPath ?? string.Empty) + ((ParentContext == null) ? string.Empty : "/") + (string.IsNullOrWhiteSpace(base._Name) ? "[unnamed]" : base._Name);
            }
        }

        /// <summary>
        /// Asks the parent to re-announce HasSmartAssetShapes; on a root context it does nothing.
        /// </summary>
        public override void RaiseHasVisibleShapes()
        {
            this.ParentContext?.RaiseHasSmartAssetShapes();
        }

        /// <summary>
        /// Recursive, because every descendant's ContextPath embeds this context's path.
        /// </summary>
        internal void RaiseContextPathChange()
        {
            this.RaisePropertyChanged(this, nameof(this.ContextPath));
            if (this._subContexts != null)
            {
                foreach (var subContext in this._subContexts)
                {
                    subContext.RaiseContextPathChange();
                }
            }
        }

        /// <summary>
        /// Fills the script template's placeholders with the client ID, this context's path, the
        /// API service address, and the local UTC offset in minutes with its sign reversed, so
        /// UTC+2 becomes -120. The offset is taken at DateTime.Now, so it reflects daylight saving
        /// in force at call time. Errors are logged and rethrown.
        /// </summary>
        public string GetRealtimeHelp(string realtimeAPIAddress, Guid clientID)
        {
            try
            {

                var script = FileResources
                    .RealtimeContextScript
                    .Replace("{clientID}", clientID.ToString())
                    .Replace("{contextpath}", this.ContextPath)
                    .Replace("{nortaLiaServer}", InteractionAPIService.GetAPIServiceAddress(realtimeAPIAddress))
                    .Replace("{utcoffset}", (-1 * TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes).ToString());

                return script;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
                throw;
            }            
        }

        /// <summary>
        /// Adds this context's issues to the base list, then those of every sub-context, so the
        /// root returns issues for the whole tree. Most messages are prefixed with the offending
        /// context's path.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var result = base.ValidationIssues;

                string layoutOrAreaDescription = this._contextType == RealtimeContextType.Layout ? "layout" : "area";
                // A blank name, or a name containing '/' or '.', is worded differently for the
                // root than for a nested layout or area; '/' is the separator used by ContextPath
                // and the Slot names.
                if (string.IsNullOrWhiteSpace(this._Name))
                {
                    if (this.ParentContext == null)
                    {
                        result.Add($"Please provide a name for the Realtime Layout");
                    }
                    else
                    {
                        result.Add($"Please provide a name for the {layoutOrAreaDescription} {this.ContextPath}");
                    }
                }
                else if (this._Name.IndexOfAny(new char[] { '/', '.' }) >= 0)
                {
                    if (this.ParentContext == null)
                    {
                        result.Add($"The characters '.' and '/' are not permitted within the name of a Realtime Layout");
                    }
                    else
                    {
                        result.Add($"[{this.ContextPath}] The characters '.' and '/' character is not permitted within the {layoutOrAreaDescription} name");
                    }
                }

                if (this._smartAssets.Any(a => a.SmartAsset == null))
                {
                    result.Add($"[{this.ContextPath}] Please ensure all smart assets have been configured");
                }

                // Compares with false so that an unconfigured asset, already reported above, is
                // not reported again here.
                if (this._smartAssets.Any(a => a.SmartAsset?.IsRealtimeDynamicEnabled == false))
                {
                    result.Add($"[{this.ContextPath}] Only smart assets that support realtime can be used with Realtime Layouts");
                }

                if (this._smartAssets.Any(a => a.Name?.Length > 100))
                {
                    result.Add($"[{this.ContextPath}] A smart asset tag name should be no more than 100 characters in length");
                }

                if (this._subContexts != null)
                {
                    // Sibling names must be unique ignoring case; blank names are left out because
                    // they are reported separately.
                    if (this._subContexts.Where(s => !String.IsNullOrWhiteSpace(s.Name)).GroupBy(s => s.Name!.ToLower()).Any(s => s.Count() > 1))
                    {
                        result.Add($"[{this.ContextPath}] Please ensure all layouts and areas within the same parent are given a unique name");
                    }

                    foreach (var subContext in this._subContexts)
                    {
                        result.AddRange(subContext.ValidationIssues);
                    }
                }

                return result;
            }
        }
    }
}
