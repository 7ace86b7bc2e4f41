/*
 * Defines bubbling routed events that client controls raise, along with the handler delegates and
 * argument classes those events carry. Each event is registered once, as a static field, with
 * ResonanceEvents as owner, so a handler attached on any ancestor of the raising element receives
 * it. Most argument properties are settable, and WPF runs handlers synchronously inside
 * RaiseEvent. A handler can therefore fill in results, flags, collections or callbacks that the
 * raiser reads as soon as the call returns. The delegate given at registration fixes which
 * argument class every handler of that event must accept.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ClientFramework.Designer;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Media;

namespace PelneRex.Resonance.ClientFramework
{
    /// <summary>
    /// Instances hold no state: every member is a nested type or a static event field, so the class
    /// is used only through those static members.
    /// </summary>
    public class ResonanceEvents
    {
        #region EventArgs

        #region EventHandlers

        /// <summary>
        /// Each delegate fixes the argument class for the events registered with it, and WPF
        /// refuses to attach a handler whose delegate type differs from the one the event was
        /// registered with.
        /// </summary>
        public delegate void TextContentRoutedEventHandler(object sender, TextContentEventArgs e);
        public delegate void TreeViewModelRoutedEventHandler(object sender, TreeViewModelRoutedEventArgs e);
        public delegate void StatusBarRoutedEventHandler(object sender, StatusBarRoutedEventArgs e);
        public delegate void VisualDragRoutedEventHandler(object sender, VisualDragRoutedEventArgs e);
        public delegate void StorageItemRoutedEventHandler(object sender, StorageItemRoutedEventArgs e);
        public delegate void SearchEventHandler(object sender, SearchRoutedEventArgs e);
        public delegate void SerializorObjectRoutedEventHandler(object sender, SerializorObjectRoutedEventArgs e);
        public delegate void CancelStorageItemRoutedEventHandler(object sender, CancelStorageItemRoutedEventArgs e);
        public delegate void CancelSerializorObjectRoutedEventHandler(object sender, CancelSerializorObjectRoutedEventArgs e);
        public delegate void AttributeRoutedEventHandler(object sender, AttributeRoutedEventArgs e);
        public delegate void AttributeDroppedRoutedEventHandler(object sender, AttributeDroppedRoutedEventArgs e);
        public delegate void DesignerElementRoutedEventHandler(object sender, DesignerElementRoutedEventArgs e);
        public delegate void CriterionRoutedEventHandler(object sender, CriterionRoutedEventArgs e);
        /// <summary>
        /// The generic delegate is registered below only in a closed form, and only handlers of
        /// that exact closed type can be attached to such an event.
        /// </summary>
        public delegate void ObjectListRoutedEventHandler<T>(object sender, ObjectListRoutedEventArgs<T> e);
        public delegate void InstanceRoutedEventHandler(object sender, InstanceRoutedEventArgs e);

        #endregion

        #region EventArgs Classes

        /// <summary>
        /// Arguments for the storage-item events; the raiser sets identity and filter fields, and
        /// the other settable fields stay null or false until someone assigns them.
        /// </summary>
        public class StorageItemRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public Guid StorageItemID { get; set; }

            public bool IsFolderStorageItem { get; set; }

            public IStorageItem StorageItem { get; set; }

            public FolderStorageItem ParentFolder { get; set; }

            /// <summary>
            /// The constructor assigns an empty list here, so the property is non-null unless it is
            /// later replaced with null.
            /// </summary>
            public List<String> FileTypeFilters { get; set; }

            /// <summary>
            /// The constructor leaves this unset, so it stays null until assigned and readers must
            /// check for null before enumerating it.
            /// </summary>
            public ObservableCollection<IStorageItem> FolderContents { get; set; }

            /// <summary>
            /// Not set by the constructor, so it reads false unless a raiser sets it.
            /// </summary>
            public Boolean IncludeFiles { get; set; }
            #endregion

            #region CTOR

            public StorageItemRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
                // Creating the list up front lets a handler enumerate it or call Add on it without
                // a null check; derived classes such as CancelStorageItemRoutedEventArgs inherit
                // this through base(routedEvent).
                this.FileTypeFilters = new List<String>();
                // Starts false explicitly, so a raiser describing a folder must set it to true
                // itself.
                this.IsFolderStorageItem = false;
            }

            #endregion
        }

        /// <summary>
        /// Each constructor sets exactly one of Attribute and AttributeFile and leaves the other
        /// null. Both are get-only, so which one is present is fixed at construction and handlers
        /// must test which one is non-null.
        /// </summary>
        public class AttributeDroppedRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public IAttribute Attribute { get; }

            public FileStorageItem AttributeFile { get; }

            public ICriteria ParentCriteria { get; set; }

            public CriterionAssociation DropAssociation { get; set; }

            public DragDropPosition DropPosition { get; set; }

            /// <summary>
            /// Defaults to false because no constructor sets it.
            /// </summary>
            public Boolean CreateInNewList { get; set; }

            #endregion

            #region CTOR

            public AttributeDroppedRoutedEventArgs(RoutedEvent routedEvent, IAttribute attribute)
                : base(routedEvent)
            {
                this.Attribute = attribute;
            }

            public AttributeDroppedRoutedEventArgs(RoutedEvent routedEvent, FileStorageItem attributeFile)
                : base(routedEvent)
            {
                this.AttributeFile = attributeFile;
            }

            #endregion

        }

        /// <summary>
        /// Carries an attribute, given either directly or as a storage file, with an optional
        /// parent criteria, plus settable result, error and search fields. When SearchString is
        /// non-empty, IsLimitedSearch becomes true.
        /// </summary>
        public class AttributeRoutedEventArgs : RoutedEventArgs
        {
            #region Properties


            public ICriteria Parent { get; set; }

            public IAttribute Attribute { get; set; }

            public FileStorageItem AttributeStorageItem { get; set; }

            /// <summary>
            /// Typed as object, so a consumer must cast it to whatever type the handler stored.
            /// </summary>
            public object Result { get; set; }

            public Exception Error { get; set; }

            public bool ForceRefresh { get; set; }

            #region Limited Search

            public CriterionOperator SearchOperator { get; set; }

            public String SearchString { get; set; }

            /// <summary>
            /// No constructor initializes this list, so it is null until a handler assigns one.
            /// </summary>
            public List<ValueAttribute> SearchResult { get; set; }

            /// <summary>
            /// When true, the whole attribute result has been returned in SearchResult.
            /// </summary>
            public Boolean IsSearchResultFullList { get; set; }

            /// <summary>
            /// Computed on every read, never stored: a null or "" SearchString gives false, and any
            /// other string, even " ", gives true. For example, SearchString = "ab" makes this
            /// true, with SearchOperator still EqualTo unless it was changed.
            /// </summary>
            public Boolean IsLimitedSearch
            {
                get
                {
                    return !String.IsNullOrEmpty(this.SearchString);
                }
            }

            /// <summary>
            /// Optional callback that receives these same args; it is null unless the raiser
            /// supplies one, so code that invokes it must check for null first.
            /// </summary>
            public Action<ResonanceEvents.AttributeRoutedEventArgs> ValuesRetrievalFinished { get; set; }

            #endregion

            #endregion

            #region CTOR

            public AttributeRoutedEventArgs(RoutedEvent routedEvent)
                :base(routedEvent)
            {
                // Every other constructor chains here, directly or through another overload, so
                // all instances start with EqualTo as the search operator.
                this.SearchOperator = CriterionOperator.EqualTo;
            }

            /// <summary>
            /// Sets Attribute and leaves AttributeStorageItem null; parent may be null, as the
            /// two-argument overload passes.
            /// </summary>
            public AttributeRoutedEventArgs(RoutedEvent routedEvent, IAttribute attribute, ICriteria parent)
                : this(routedEvent)
            {
                this.Attribute = attribute;
                this.Parent = parent;
            }

            /// <summary>
            /// Sets AttributeStorageItem and leaves Attribute null, so handlers can tell which
            /// source they were given by testing the two properties for null.
            /// </summary>
            public AttributeRoutedEventArgs(RoutedEvent routedEvent, FileStorageItem storageItem, ICriteria parent)
                : this(routedEvent)
            {
                this.AttributeStorageItem = storageItem;
                this.Parent = parent;
            }

            /// <summary>
            /// Chains with a null parent, so Parent reads null and the storage item is the only
            /// source set.
            /// </summary>
            public AttributeRoutedEventArgs(RoutedEvent routedEvent, FileStorageItem storageItem)
                : this(routedEvent, storageItem, null)
            { 
            }

            /// <summary>
            /// Chains with a null parent, so Parent reads null and Attribute is the only source
            /// set.
            /// </summary>
            public AttributeRoutedEventArgs(RoutedEvent routedEvent, IAttribute attribute)
                : this(routedEvent, attribute, null)
            {
            }

            #endregion

        }

        /// <summary>
        /// Arguments shared by the request and completion events for serializor objects; the
        /// constructor sets none of the three properties.
        /// </summary>
        public class SerializorObjectRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public Guid ID { get; set; }

            public FileStorageItem StorageItem { get; set; }

            public ISerializor SerializorObject { get; set; }

            #endregion

            #region CTOR

            public SerializorObjectRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            { 
            }

            #endregion
        }

        /// <summary>
        /// Adds a Cancel flag to the storage-item arguments. It starts false, and a handler that
        /// sets it true leaves that value for the raiser to read after RaiseEvent returns.
        /// </summary>
        public class CancelStorageItemRoutedEventArgs : StorageItemRoutedEventArgs
        {
            #region Properties

            public Boolean Cancel { get; set; }

            #endregion

            #region CTOR

            public CancelStorageItemRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
                // Explicitly false, so the operation proceeds unless a handler on the route flips
                // it.
                this.Cancel = false;
            }

            #endregion
        }

        /// <summary>
        /// Same cancel pattern as CancelStorageItemRoutedEventArgs, layered on the serializor
        /// arguments, whose other fields still start unset.
        /// </summary>
        public class CancelSerializorObjectRoutedEventArgs : SerializorObjectRoutedEventArgs
        {
            #region Properties

            public Boolean Cancel { get; set; }

            #endregion

            #region CTOR

            public CancelSerializorObjectRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
                this.Cancel = false;
            }

            #endregion
        }

        /// <summary>
        /// Wraps a SearchAttributesParam; the constructor stores it as given without checking it,
        /// so it may be null.
        /// </summary>
        public class SearchRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public SearchAttributesParam Parameters { get; set; }

            #endregion

            #region CTOR

            public SearchRoutedEventArgs(RoutedEvent routedEvent, SearchAttributesParam param)
                : base(routedEvent)
            {
                this.Parameters = param;
            }

            #endregion
        }

        /// <summary>
        /// Only Text is set by the constructor; ParentEmbeddedObjects and TextContent stay null
        /// until assigned.
        /// </summary>
        public class TextContentEventArgs : RoutedEventArgs
        {
            #region Properties

            public String Text { get; set;}

            public EmbeddedObjects ParentEmbeddedObjects { get; set;}

            public ITextContent TextContent { get; set;}

            #endregion

            #region CTOR

            public TextContentEventArgs(RoutedEvent routedEvent, String text)
                : base(routedEvent)
            {
                this.Text = text;
            }
		
            #endregion
        
        }

        /// <summary>
        /// Used to pass tree events through AfterViewModelChanged
        /// </summary>
        public class TreeViewModelRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            /// <summary>
            /// The constructor sets neither view-model property, so both are null unless the raiser
            /// fills them in.
            /// </summary>
            public TreeViewItemViewModel SourceViewModel { get; set; }

            public TreeViewItemViewModel CreatedViewModel { get; set; }

            /// <summary>
            /// The ID of the container to select once tree is rebuilt
            /// </summary>
            public Guid? FolderIDToSelectPostMove { get; set; }
        
            #endregion

            #region CTOR

            public TreeViewModelRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
            }
            #endregion

        }

        /// <summary>
        /// The constructor sets only Text, so Icon is null unless assigned afterwards.
        /// </summary>
        public class StatusBarRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public String Icon { get; set;}

            public String Text { get; set;}

            #endregion

            #region CTOR

            public StatusBarRoutedEventArgs(RoutedEvent routedEvent, String text)
                : base(routedEvent)
            {
                this.Text = text; ;
            }
            #endregion

        }

        /// <summary>
        /// The constructor sets the drag object and location and resets AllowDrop to false and
        /// ReplaceVisualBrush to null. A handler can change either of them, and the raiser sees the
        /// change once the synchronous raise returns.
        /// </summary>
        public class VisualDragRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public Object DragObject { get; set; }

            /// <summary>
            /// Point is a struct, so the value stored here is a copy, and later changes to the
            /// caller's variable do not affect it.
            /// </summary>
            public Point Location { get; set; }

            public Boolean AllowDrop { get; set; }

            public Brush ReplaceVisualBrush { get; set; }

            #endregion

            #region CTOR

            public VisualDragRoutedEventArgs(RoutedEvent routedEvent, Object dragObject, Point location)
                : base(routedEvent)
            {
                this.DragObject = dragObject;
                this.Location = location;
                this.AllowDrop = false;
                this.ReplaceVisualBrush = null;
            }

            #endregion
        }

        /// <summary>
        /// Links a source element to a sink element; IsPositionChange starts false and
        /// UndoRedoAction starts null because the constructor sets neither.
        /// </summary>
        public class DesignerElementRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public IDesignerElement SourceElement { get; set; }

            public IDesignerElement SinkElement { get; set; }

            public Boolean IsPositionChange { get; set; }

            public IUndoRedoAction UndoRedoAction { get; set; }

            #endregion

            #region CTOR

            public DesignerElementRoutedEventArgs(RoutedEvent routedEvent, IDesignerElement source, IDesignerElement sink)
                : base(routedEvent)
            {
                this.SourceElement = source;
                this.SinkElement = sink;
            }

            #endregion
        }

        public class CriterionRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public ICriterion Criterion { get; set; }

            #endregion

            #region CTOR

            /// <summary>
            /// Stores the criterion as passed; nothing here rejects null.
            /// </summary>
            public CriterionRoutedEventArgs(RoutedEvent routedEvent, ICriterion criterion)
                : base(routedEvent)
            {
                this.Criterion = criterion;
            }

            #endregion
        }

        /// <summary>
        /// Generic list arguments whose ObjectList starts as an empty list, so handlers can append
        /// to it directly; Tag carries an untyped extra value.
        /// </summary>
        public class ObjectListRoutedEventArgs<T> : RoutedEventArgs
        {
            #region Properties

            public List<T> ObjectList {get; set;}

            public Object Tag { get; set; }

            #endregion

            #region CTOR

            public ObjectListRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
                // Creating the list here lets each handler on the route add to the same list, and
                // the raiser reads the combined contents afterwards.
                this.ObjectList = new List<T>();
            }

            #endregion
        }

        /// <summary>
        /// All three properties start null; none is set by the constructor.
        /// </summary>
        public class InstanceRoutedEventArgs : RoutedEventArgs
        {
            #region Properties

            public DataflowStatusSummary DataflowStatusSummary { get; set; }

            public DataSet Results { get; set; }

            public String Log { get; set; }

            #endregion

            #region CTOR

            public InstanceRoutedEventArgs(RoutedEvent routedEvent)
                : base(routedEvent)
            {
            }

            #endregion
        }

        #endregion

        #endregion

        #region CTOR

        /// <summary>
        /// Does nothing, since the class keeps no instance state.
        /// </summary>
        public ResonanceEvents()
        {
        }

        #endregion

        /// <summary>
        /// Registered once, when the static fields are initialized. WPF throws if the same name is
        /// registered twice for one owner type, so every name in this list must stay unique. Bubble
        /// routing starts at the raising element and walks up toward the root. Setting Handled
        /// stops later ordinary handlers on the route from running, but handlers added with
        /// handledEventsToo still run.
        /// </summary>
        public static readonly RoutedEvent RequestFolderContentsEvent = EventManager.RegisterRoutedEvent("RequestFolderContents", RoutingStrategy.Bubble, typeof(StorageItemRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Handlers must accept TreeViewModelRoutedEventArgs, whose view models and
        /// FolderIDToSelectPostMove are null unless the raiser set them.
        /// </summary>
        public static readonly RoutedEvent AfterViewModelChangedEvent = EventManager.RegisterRoutedEvent("AfterViewModelChanged", RoutingStrategy.Bubble, typeof(TreeViewModelRoutedEventHandler), typeof(ResonanceEvents));
        
        public static readonly RoutedEvent RequestSearchEvent = EventManager.RegisterRoutedEvent("RequestSearch", RoutingStrategy.Bubble, typeof(SearchEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Shares its handler type with RequestSerializorObjectCompletedEvent, so one handler
        /// method can serve both events and tell them apart through e.RoutedEvent.
        /// </summary>
        public static readonly RoutedEvent RequestSerializorObjectEvent = EventManager.RegisterRoutedEvent("RequestSerializorObject", RoutingStrategy.Bubble, typeof(SerializorObjectRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Uses the same handler type as RequestFolderContentsEvent, so both events pass
        /// StorageItemRoutedEventArgs or a subclass of it.
        /// </summary>
        public static readonly RoutedEvent RequestStorageItemEvent = EventManager.RegisterRoutedEvent("RequestStorageItem", RoutingStrategy.Bubble, typeof(StorageItemRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent RequestSerializorObjectCompletedEvent = EventManager.RegisterRoutedEvent("RequestSerializorObjectCompleted", RoutingStrategy.Bubble, typeof(SerializorObjectRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Shares AttributeRoutedEventHandler with RequestAttributeValuesCompletedEvent, so the
        /// same argument instance type, including its callback and search fields, can be passed on
        /// both events.
        /// </summary>
        public static readonly RoutedEvent RequestAttributeValuesEvent = EventManager.RegisterRoutedEvent("RequestAttributeValues", RoutingStrategy.Bubble, typeof(AttributeRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent RequestAttributeValuesCompletedEvent = EventManager.RegisterRoutedEvent("RequestAttributeValuesCompleted", RoutingStrategy.Bubble, typeof(AttributeRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Registered with RoutedPropertyChangedEventHandler&lt;Boolean&gt;, so handlers receive
        /// RoutedPropertyChangedEventArgs&lt;bool&gt; carrying OldValue and NewValue; the next two
        /// events use the same handler type.
        /// </summary>
        public static readonly RoutedEvent IsSelectedChangedEvent = EventManager.RegisterRoutedEvent("IsSelectedChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Boolean>), typeof(ResonanceEvents));

        public static readonly RoutedEvent IsInConfigModeChangedEvent = EventManager.RegisterRoutedEvent("IsInConfigModeChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Boolean>), typeof(ResonanceEvents));
    
        public static readonly RoutedEvent IsCollapsedChangedEvent = EventManager.RegisterRoutedEvent("IsCollapsedChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Boolean>), typeof(ResonanceEvents));

        /// <summary>
        /// Plain RoutedEventHandler, so handlers see only base RoutedEventArgs members such as
        /// Source and OriginalSource.
        /// </summary>
        public static readonly RoutedEvent RemovalCompleteEvent = EventManager.RegisterRoutedEvent("RemovalComplete", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Handlers get AttributeDroppedRoutedEventArgs, in which exactly one of Attribute and
        /// AttributeFile is set, depending on the constructor used.
        /// </summary>
        public static readonly RoutedEvent AttributeDroppedEvent = EventManager.RegisterRoutedEvent("AttributeDropped", RoutingStrategy.Bubble, typeof(AttributeDroppedRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Unlike the Moved and Resized events, Created and Removed use plain RoutedEventHandler,
        /// so their handlers receive no typed source or sink element.
        /// </summary>
        public static readonly RoutedEvent DesignerElementCreatedEvent = EventManager.RegisterRoutedEvent("DesignerElementCreated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent DesignerElementRemovedEvent = EventManager.RegisterRoutedEvent("DesignerElementRemoved", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Moved and Resized pass DesignerElementRoutedEventArgs, so handlers can read the source
        /// and sink elements plus the IsPositionChange flag and the undo/redo action.
        /// </summary>
        public static readonly RoutedEvent DesignerElementMovedEvent = EventManager.RegisterRoutedEvent("DesignerElementMoved", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent DesignerElementResizedEvent = EventManager.RegisterRoutedEvent("DesignerElementResized", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// The After* events all share DesignerElementRoutedEventHandler, so a single handler can
        /// serve several of them and branch on e.RoutedEvent.
        /// </summary>
        public static readonly RoutedEvent AfterElementAddedEvent = EventManager.RegisterRoutedEvent("AfterElementAdded", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent AfterElementRemovedEvent = EventManager.RegisterRoutedEvent("AfterElementRemoved", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent AfterElementMovedEvent = EventManager.RegisterRoutedEvent("AfterElementMoved", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent AfterElementResizedEvent = EventManager.RegisterRoutedEvent("AfterElementResized", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Connection events reuse the element argument class, with SourceElement and SinkElement
        /// as the two connected elements.
        /// </summary>
        public static readonly RoutedEvent AfterConnectionAddedEvent = EventManager.RegisterRoutedEvent("AfterConnectionAdded", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent AfterConnectionRemovedEvent = EventManager.RegisterRoutedEvent("AfterConnectionRemoved", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        public static readonly RoutedEvent AfterElementChangedEvent = EventManager.RegisterRoutedEvent("AfterElementChanged", RoutingStrategy.Bubble, typeof(DesignerElementRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Handlers receive the criterion in CriterionRoutedEventArgs.Criterion, which the
        /// constructor stores as given.
        /// </summary>
        public static readonly RoutedEvent CriterionRemovedEvent = EventManager.RegisterRoutedEvent("CriterionRemoved", RoutingStrategy.Bubble, typeof(CriterionRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Registered with the closed type
        /// ObjectListRoutedEventHandler&lt;DataflowStatusSummary&gt;, so handlers must match that
        /// exact type and receive ObjectListRoutedEventArgs&lt;DataflowStatusSummary&gt;, whose
        /// ObjectList starts empty.
        /// </summary>
        public static readonly RoutedEvent RequestProcessInstanceSummaryListEvent = EventManager.RegisterRoutedEvent("RequestProcessInstanceSummaryList", RoutingStrategy.Bubble, typeof(ObjectListRoutedEventHandler<DataflowStatusSummary>), typeof(ResonanceEvents));

        /// <summary>
        /// Handlers receive InstanceRoutedEventArgs, whose summary, results and log are all null
        /// until assigned.
        /// </summary>
        public static readonly RoutedEvent RequestInstanceLogEvent = EventManager.RegisterRoutedEvent("RequestInstanceLog", RoutingStrategy.Bubble, typeof(InstanceRoutedEventHandler), typeof(ResonanceEvents));

        /// <summary>
        /// Plain RoutedEventHandler with no payload beyond the base RoutedEventArgs members.
        /// </summary>
        public static readonly RoutedEvent WidgetUpdatedEvent = EventManager.RegisterRoutedEvent("WidgetUpdated", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ResonanceEvents));
    }
}
