/*
 * Provides an abstract base for objects that round-trip through XML, are copied by serializing and
 * deserializing themselves, and report edit, save and validation changes to related objects.
 * Serialization starts at GetXML. A call with no shared list makes the object the root: it gathers
 * its dependencies into a fresh SharedSerializedObjectList and writes that list's assembly, type
 * and shared-object tables. Nested objects are serialized against the same list and write only
 * indexes into it. _SharedObjects is set before PropertiesXML is read or assigned, so property
 * serialization sees the list for the current pass. Copies, save points and UpdateObject all pass
 * through this XML form, and change propagation finds related objects by reflecting over
 * attributed properties.
 */
using System.Xml.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared.Storage;
using System.Collections;
using PelneRex.Shared.Validation;
using System.Collections.ObjectModel;
using System.Linq;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.DatabaseTrust;
using System.Collections.Generic;

namespace PelneRex.Shared.Serialization;

/// <summary>
/// Derived types customise behaviour through the virtual hooks declared here (seed properties,
/// post-deserialization, post-copy, permission changes, metadata sources), while this class owns
/// the XML layout, identity, storage link, undo recording and status propagation that those hooks
/// plug into.
/// </summary>
[Localizable(false)]
public abstract class SerializorBase : PersistanceObjectBase, ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
{
    #region Private Variables
    protected string _Name = string.Empty;
    protected string _Description = string.Empty;
    /// <summary>
    /// Holds the shared list of the most recent serialization or load pass; GetBaseXML and LoadXML
    /// assign it so that the PropertiesXML getter and setter can hand the same list to
    /// SerializationHelper.
    /// </summary>
    protected SharedSerializedObjectList? _SharedObjects;
    private bool _isFileTemplate;
    private FileStorageItem? _storageItem;
    private bool _isDynamic = false;
    /// <summary>
    /// Snapshot made by SetSavePoint and written back by RestoreSavePoint through UpdateObject; it
    /// is kept until the next SetSavePoint replaces it.
    /// </summary>
    private ISerializor? _lastSavePoint;
    /// <summary>
    /// Cleared by PropogateSaveStatus, so a pending comment lasts only until the next save
    /// propagation.
    /// </summary>
    private string? _nextComment = null;
    private AttachmentLoadState _attachmentState = AttachmentLoadState.NoAttachment;
    /// <summary>
    /// Created lazily by BackgroundLoadList; while it is null or empty the object has no pending
    /// background loads, and PropogateEditStatus does nothing while it has entries.
    /// </summary>
    private ObservableCollection<LoadOnDemandSurrogate>? _backgroundLoadList = null;
    private IMetadataList? _defaultCustomMetadata;
    /// <summary>
    /// Its validation issues are the only ones the base ValidationIssues reports, and its
    /// collection changes mark this object as edited.
    /// </summary>
    private IMetadataList? _customMetadataOverrides;
    /// <summary>
    /// Created on first access through UndoRedoManager with recording disabled; code that reads the
    /// field directly treats a never-created manager as disabled.
    /// </summary>
    private UndoRedoManager? _undoRedoManager;
    #endregion

    #region Construction
    /// <summary>
    /// Each new instance gets a fresh ID and starts in the Added state; LoadXML later overwrites
    /// the ID only when the XML carries an "id" attribute, and ResetID replaces it again.
    /// </summary>
    protected SerializorBase()
    {
        ID = Guid.NewGuid();
        _isDynamic = false;
        _attachmentState = AttachmentLoadState.NoAttachment;
        _PersistanceState = ePersistanceState.Added;
        // Fixed at construction to the runtime type's full name, so a derived instance reports the
        // derived type, not SerializorBase.
        SystemTypeName = this.GetType().ToString();

        this.HasWarningMessages = false;
        this.WarningMessages = [];

        this.IsDependencyDisabledLoad = false;
        this.IsPartiallyLoaded = false;
    }
    #endregion

    #region Object Specific Details

    /// <summary>
    /// Return additional known properties of the object that can be used to describe details in expressions like file mappings.
    /// </summary>
    public virtual Dictionary<string, object> GetAssetSpecificDetails()
    {
        // Empty by default; derived types override it to expose their own values.
        return [];
    }

    #endregion

    #region Serialization

    /// <summary>
    /// This allows for the injection of serialization parameters 
    /// into the serialization process. 
    /// If this is set, then do not attempt to call '.GetXML(param)'
    /// or else it will lose the intended parameters
    /// </summary>
    public Dictionary<string, object>? TempSerializationParameters { get; set; }

    /// <summary>
    /// Only this parameterless overload consults TempSerializationParameters; the overloads that
    /// take a dictionary ignore it, and GetSurrogate() goes through this overload.
    /// </summary>
    public XElement GetXML()
    {
        if (this.TempSerializationParameters != null)
        {
            return this.GetXML(this.TempSerializationParameters, null);
        }
        return this.GetXML(new Dictionary<string, object>(), null);
    }
    public XElement GetXML(Dictionary<string, object> param)
    {
        return GetXML(param, null);
    }
    /// <summary>
    /// Passing a null shared list makes this object the root, so the result carries the full shared
    /// tables; canContinue is discarded because nothing follows the base output here.
    /// </summary>
    public virtual XElement GetXML(Dictionary<string, object> param, SharedSerializedObjectList? sharedObjects)
    {
        return GetBaseXML(param, sharedObjects, out var _);
    }

    /// <summary>
    /// canContinue turns false only on the early return for an object already registered as a
    /// dynamic object, which lets an override see that the base wrote just a reference element and
    /// stop there.
    /// </summary>
    protected virtual XElement GetBaseXML(Dictionary<string, object> param, SharedSerializedObjectList? sharedObjects, out bool canContinue)
    {
        canContinue = true;

        try
        {
            XElement elemRoot = new XElement("obj");

            // Add details.
            if (this.SerializeBaseDetails)
            {
                // Written only when SerializeBaseDetails is true; when it is false the element
                // carries no id, even in the reference form returned below.
                elemRoot.SetAttributeValue("id", ID.ToString());
            }

            // Check if this list already has this object. If it does then just update any necessary details and get out.
            if (sharedObjects != null)
            {
                // A match means the object is already represented in the shared list, so only a
                // reference is emitted: the id (when base details are on) plus "vcId" when the
                // object is dynamic and has a storage item. No name, type index or properties
                // follow.
                if (sharedObjects.GetDynamicObject(ID) != null)
                {
                    if (this.StorageItem != null && this.IsDynamic)
                    {
                        elemRoot.SetAttributeValue("vcId",
                            this.StorageItem.VersionControlID.ToString());
                    }
                    canContinue = false;
                    return elemRoot;
                }

                // Only the presence of the key matters, not its value. Because this sits inside
                // the non-null shared list branch, "vcIdu" is written for nested objects only,
                // never for the root of a pass.
                if (param.ContainsKey("MaintainVCID"))
                {
                    if (VersionControlID != null)
                    {
                        elemRoot.SetAttributeValue("vcIdu",
                            VersionControlID?.ToString());
                    }
                }
            }

            if (this.SerializeBaseDetails)
            {
                if (!string.IsNullOrEmpty(Name))
                {
                    elemRoot.SetAttributeValue("name", Name);
                }
                if (!string.IsNullOrEmpty(Description))
                {
                    elemRoot.SetAttributeValue("desc", Description);
                }
            }

            // Only the first generic argument is recorded: the simple name of its assembly in
            // "genA" and its full type name in "genT". A type with two arguments keeps no record
            // of the second one.
            if (GetType().IsGenericType == true)
            {
                Type[] genericTypes = GetType().GetGenericArguments();
                if (genericTypes.Length > 0)
                {
                    elemRoot.SetAttributeValue("genA", genericTypes[0].Assembly.GetName().Name);
                    elemRoot.SetAttributeValue("genT", genericTypes[0].ToString());
                }
            }
            // Seeds go in before the shared tables and properties, so "seeds" precedes them among
            // the root's children.
            this.AddSeedProperties(elemRoot);

            // Add all Shared objects.
            if (sharedObjects == null)
            {
                sharedObjects = new SharedSerializedObjectList();

                // Get all dependencies of object and add them to the shared list.
                if (param.ContainsKey("SetDynamicObjects"))
                {
                    bool forceIsDynamic = param.ContainsKey("ForceIsDynamic");
                    // Update the dynamic objects in the shared list.

                    // Get the dynamic dependancy list.
                    List<DynamicDependendObject> dependancies = [];
                    // Each collected dependency becomes a "dObj" element whose text is the
                    // dependency's ID, with its name and type as attributes. Each optional flag
                    // appears as "1" only when true, so a missing flag attribute means false.
                    GetDynamicDependantObjects(dependancies, isTopObject: true, forceIsDynamic);

                    // Save XML details for this dependancy list.
                    List<DependentObject> depObjs = [];
                    foreach (DynamicDependendObject depObj in dependancies)
                    {
                        // Save the details about this dependant object.
                        XElement elDep = new XElement("dObj");
                        elDep.Value = depObj.SerializorObject.ID.ToString();
                        elDep.SetAttributeValue("n", depObj.SerializorObject.Name);
                        elDep.SetAttributeValue("t", depObj.SerializorObject.TypeName);
                        if (depObj.IsLooseDependency)
                        {
                            elDep.SetAttributeValue("l", "1");
                        }
                        if (depObj.IsLoadOnDemand)
                        {
                            elDep.SetAttributeValue("d", "1");
                        }
                        if (depObj.IsLoadDependenciesDisabled)
                        {
                            elDep.SetAttributeValue("dDP", "1");
                        }
                        if (depObj.IsLoadSeperateDependency)
                        {
                            elDep.SetAttributeValue("lsDP", "1");
                        }
                        if (depObj.IsPartialLoad)
                        {
                            elDep.SetAttributeValue("pLDP", "1");
                        }
                        if (depObj.IsIgnoreIfPartial)
                        {
                            elDep.SetAttributeValue("iIP", "1");
                        }
                        // "x" marks a dependency whose runtime object is of type SerializorObject.
                        if (depObj.SerializorObject is SerializorObject)
                        {
                            elDep.SetAttributeValue("x", "1");
                        }
                        elemRoot.Add(elDep);

                        var newDepObj = new DependentObject
                        {
                            OriginalID = depObj.SerializorObject.ID,
                            DynamicObject = depObj.SerializorObject
                        };

                        depObjs.Add(newDepObj);
                    }
                    // The list is assigned before GetSharedObjects runs and before any shared
                    // object is serialized, so nested GetBaseXML calls that query GetDynamicObject
                    // on this list already see these entries.
                    sharedObjects.DynamicObjects = depObjs;
                }

                // Add details about the non-dynamic dependencies of this object (if any)
                var nonDynamicDependencies = GetDependentAttachmentIDs();
                if (nonDynamicDependencies.Any())
                {
                    foreach (var nonDynamicDependency in nonDynamicDependencies)
                    {
                        var xElem = new XElement("dAttch");
                        xElem.SetAttributeValue("i", nonDynamicDependency.ToString());
                        elemRoot.Add(xElem);
                    }
                }

                // Fills the fresh list with this object's type and assembly and then its
                // dependents; the tables written below are read from the list after this call.
                this.GetSharedObjects(sharedObjects, param, true);
                List<AssemblyType> assemblies = sharedObjects.Assemblies;
                // Each "asm" and "typ" entry stores its index in "ix" and the name as text, so
                // UpdateObject can rebuild a list with the same indexes that "tIx" and "aIx" refer
                // to.
                foreach (AssemblyType assemblyType in assemblies)
                {
                    AssemblyType item = assemblyType;
                    XElement elemAssembly = new XElement("asm");
                    elemAssembly.SetAttributeValue("ix", item.Index.ToString());
                    elemAssembly.Value = item.AsmblyType;
                    elemRoot.Add(elemAssembly);
                }
                List<AssemblyType> types = sharedObjects.Types;
                foreach (AssemblyType typeEntry in types)
                {
                    AssemblyType item = typeEntry;
                    XElement elemType = new XElement("typ");
                    elemType.SetAttributeValue("ix", item.Index.ToString());
                    elemType.Value = item.AsmblyType;
                    elemRoot.Add(elemType);
                }
                // Each shared object is serialized with its own parameters and with this same
                // list, which routes it to the nested path, and the result is wrapped in "shr"
                // with its index. "ip" = "1" records IgnoreIfPartial.
                foreach (SharedSerializedObject sharedObject in sharedObjects)
                {
                    XElement elemSharedObject = new XElement("shr");
                    elemSharedObject.SetAttributeValue("ix", sharedObject.Index.ToString());
                    if (sharedObject.IgnoreIfPartial == true)
                    {
                        elemSharedObject.SetAttributeValue("ip", "1");
                    }
                    elemSharedObject.Add(sharedObject.Object.GetXML(sharedObject.SerializationParameters, sharedObjects));
                    elemRoot.Add(elemSharedObject);
                }
            }
            // This must happen before PropertiesXML is read below, because that getter passes
            // _SharedObjects to SerializationHelper.
            this._SharedObjects = sharedObjects;

            // Add details.
            elemRoot.SetAttributeValue("tIx", sharedObjects.GetTypeIndex(GetType().ToString()));
            var thisTypeAssembly = System.Reflection.Assembly.GetAssembly(GetType());
            var index = sharedObjects.GetAssemblyIndex(thisTypeAssembly!.GetName().Name!);
            elemRoot.SetAttributeValue("aIx", index);

            // Add the properties.
            XElement? elemProps = this.PropertiesXML;
            if (elemProps != null)
            {
                // An empty "p" element is left out; with IsFileTemplate true the getter adds
                // "iFT", so a template always gets a "p" element.
                if (elemProps.Attributes().Count() > 0 || elemProps.HasElements==true)
                {
                    elemRoot.Add(elemProps);
                }
            }
            // The persistence state is written as the enum's underlying numeric value in decimal
            // text, through Convert.ToInt16.
            elemRoot.SetAttributeValue("ps", Convert.ToInt16(this._PersistanceState).ToString());

            return elemRoot;
        }
        catch (Exception ex)
        {
            // Each failure is logged and rethrown with `throw;`, which keeps the original stack
            // trace; the same log-and-rethrow pattern recurs throughout this class.
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Returns null by default; AddSeedProperties treats null and an empty list alike and writes
    /// nothing.
    /// </summary>
    protected virtual List<SeedProperty> GetSeedProperties()
    {
        return null!;
    }


    /// <summary>
    /// Entries with an empty property name are skipped, yet the "seeds" element is still added when
    /// the list was non-empty, so it can end up with no children. Only "n" and "i" are written per
    /// seed, while DeserializeSeeds also accepts a "v" attribute.
    /// </summary>
    private void AddSeedProperties(XElement elemRoot)
    {
        try
        {
            var seedProperties = GetSeedProperties();
            if (seedProperties != null && seedProperties.Count > 0)
            {
                var elemSeeds = new XElement("seeds");

                foreach (var seedProp in seedProperties)
                {
                    if (string.IsNullOrEmpty(seedProp.PropertyName) == false)
                    {
                        var elemSeed = new XElement("s");
                        elemSeed.SetAttributeValue("n", seedProp.PropertyName);
                        elemSeed.SetAttributeValue("i", seedProp.ObjectID.ToString()!);
                        elemSeeds.Add(elemSeed);
                    }
                }

                elemRoot.Add(elemSeeds);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Runs only when a "seeds" element exists; ApplySeedProperties is then called even with an
    /// empty list. A missing attribute leaves that SeedProperty field at its default value.
    /// </summary>
    private void DeserializeSeeds(XElement elemRoot)
    {
        try
        {
            if (elemRoot.Element("seeds") != null)
            {
                var seedList = new List<SeedProperty>();

                var elemSeeds = elemRoot.Element("seeds")!.Elements("s");
                foreach (var elemSeed in elemSeeds)
                {
                    SeedProperty seed = new SeedProperty();

                    if (elemSeed.Attribute("n") != null)
                    {
                        seed.PropertyName = elemSeed.Attribute("n")!.Value;
                    }

                    if (elemSeed.Attribute("i") != null)
                    {
                        // Guid.Parse and int.Parse throw FormatException on malformed text; that
                        // is logged and rethrown, which aborts the LoadXML that called this.
                        seed.ObjectID = Guid.Parse(elemSeed.Attribute("i")!.Value);
                    }

                    if (elemSeed.Attribute("v") != null)
                    {
                        seed.Seed = int.Parse(elemSeed.Attribute("v")!.Value);
                    }

                    seedList.Add(seed);
                }

                ApplySeedProperties(seedList);
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    protected virtual void ApplySeedProperties(List<SeedProperty> seedProperties)
    {
        // Base class does nothing.
    }

    /// <summary>
    /// The getter builds a "p" element that SerializationHelper fills from this object's
    /// properties, and adds "iFT" = "1" for templates. The setter does the reverse and then sets
    /// the template flag. IsFileTemplate follows only the "iFT" attribute, so a "p" without it
    /// clears the flag.
    /// </summary>
    protected virtual XElement? PropertiesXML
    {
        get
        {
            try
            {
                XElement xmlProps = new XElement("p");
                SerializationHelper.GetPropertiesXML(this, xmlProps, _SharedObjects);
                // Writes the backing field directly, so loading raises no IsFileTemplate change
                // notification.
                if (this._isFileTemplate == true)
                {
                    xmlProps.SetAttributeValue("iFT", "1");
                }
                return xmlProps;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
        set
        {
            try
            {
                SerializationHelper.SetPropertiesFromXML(this, value!, _SharedObjects);
                if (value != null && value.Attribute("iFT") != null && value.Attribute("iFT")!.Value == "1")
                {
                    this._isFileTemplate = true;
                }
                else
                {
                    this._isFileTemplate = false;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }

    /// <summary>
    /// Called last in LoadXML, after base details, properties and seeds have all been applied.
    /// </summary>
    protected virtual void AfterObjectDeserialization()
    {
        // can be overridden by base objects.
    }

    protected object? Deserialize(XElement xml)
    {
        return Deserializor.Deserialize(xml);
    }

    protected object? Deserialize(XElement xml, Dictionary<string, object> param)
    {
        return Deserializor.Deserialize(xml, param);
    }

    protected object? Deserialize(XElement xml, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
    {
        return Deserializor.Deserialize(xml, param, sharedObjects);
    }

    /// <summary>
    /// Both shorter overloads load with an empty parameter dictionary and no shared list.
    /// </summary>
    public void LoadXML(XElement xml)
    {
        LoadXML(xml, new Dictionary<string, object>(), null);
    }
    public void LoadXML(XElement xml, Dictionary<string, object> param)
    {
        LoadXML(xml, param, null);
    }

    /// <summary>
    /// Property to determine if the object is currently undergoing deserialization from XML.
    /// </summary>
    public bool IsDeserializing { get; private set; }

    /// <summary>
    /// Reads only "id", "name", "desc", the "p" element and "seeds". Type and assembly indexes,
    /// persistence state and the shared tables are left to the caller. IsDeserializing stays true
    /// for the whole load, which the DefaultCustomMetadata setter checks, and it is reset on both
    /// success and failure.
    /// </summary>
    public virtual void LoadXML(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList? sharedObjects)
    {
        try
        {
            this.IsDeserializing = true;
            // Replaces the list from any earlier pass; with the short overloads this becomes null
            // before properties are read.
            this._SharedObjects = sharedObjects;

            if (this.SerializeBaseDetails)
            {
                String strName = "";
                string strDesc = "";

                // Load defaults.
                if (elemRoot.Attribute("id") != null)
                {
                    // new Guid(string) throws on malformed text; the catch below clears
                    // IsDeserializing, logs and rethrows.
                    ID = new Guid(elemRoot.Attribute("id")!.Value);
                }
                if (elemRoot.Attribute("name")!=null)
                {
                    strName = elemRoot.Attribute("name")!.Value;
                }
                if (elemRoot.Attribute("desc") != null)
                {
                    strDesc = elemRoot.Attribute("desc")!.Value;
                }
                // Assigned through the property setters, so each real change records an undo
                // action and raises PropertyChanged. A missing attribute sets the value to the
                // empty string rather than leaving the old value in place.
                Name = strName;
                Description = strDesc;
            }

            if (elemRoot.Element("p") != null)
            {
                // PropertiesXML is assigned only when a "p" element exists, so an element without
                // one leaves the current properties and template flag untouched.
                PropertiesXML = elemRoot.Element("p");
            }

            // Seeds are applied after the properties are loaded, so ApplySeedProperties sees the
            // loaded property values.
            this.DeserializeSeeds(elemRoot);

            this.AfterObjectDeserialization();

            this.IsDeserializing = false;
        }
        catch (Exception ex)
        {
            this.IsDeserializing = false;
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Registers this runtime type's full name and its assembly's simple name before the helper
    /// adds dependents, so the types and assemblies appear in the tables written by the root.
    /// </summary>
    public virtual void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
    {
        // Add this object.
        objects.AddType(this.GetType().ToString());

        var thisTypeAssembly = System.Reflection.Assembly.GetAssembly(GetType());

        objects.AddAssembly(thisTypeAssembly!.GetName().Name!);

        // Add any dependent objects.
        SerializationHelper.GetSharedObjects(this, objects, param, isTopObject);
    }

    /// <summary>
    /// The XML is stored without formatting whitespace; this overload goes through GetXML(), so
    /// TempSerializationParameters applies when set.
    /// </summary>
    public QCSurrogate GetSurrogate()
    {
        return new QCSurrogate
        {
            Xml = GetXML().ToString(SaveOptions.DisableFormatting)
        };
    }

    public QCSurrogate GetSurrogate(Dictionary<string, object> serializationParam)
    {
        return new QCSurrogate
        {
            Xml = GetXML(serializationParam).ToString(SaveOptions.DisableFormatting)
        };
    }

    #endregion

    #region Copying
    /// <summary>
    /// All public copy overloads funnel into the protected virtual overload; unless given, they use
    /// no ID reset, no dependent preservation and new empty parameter dictionaries.
    /// </summary>
    public ISerializor CopySerializorObject()
    {
        return this.CopySerializorObject(false, false, [], new Dictionary<string, object>(), false);
    }
    /// <summary>The same copy, typed as <typeparamref name="T"/>.</summary>
    public T CopySerializorObject<T>() where T : ISerializor
    {
        // The cast throws InvalidCastException when the copy does not implement T.
        return (T)CopySerializorObject();
    }
    public ISerializor CopySerializorObject(bool resetIDs)
    {
        return this.CopySerializorObject(resetIDs, false, [], new Dictionary<string, object>(), false);
    }
    public ISerializor CopySerializorObject(bool resetIDs, bool maintainDependantObjects, bool forceIsDynamic = false)
    {
        return this.CopySerializorObject(resetIDs, maintainDependantObjects, [], new Dictionary<string, object>(), forceIsDynamic);
    }
    /// <summary>
    /// The caller's dictionary is passed on unchanged by reference; with maintainDependantObjects
    /// true the copy adds keys to it with Dictionary.Add, which throws if "SetDynamicObjects" or
    /// "ForceIsDynamic" is already present.
    /// </summary>
    public ISerializor CopySerializorObject(bool resetIDs, bool maintainDependantObjects, Dictionary<string, object> serializationParam)
    {
        try
        {
            return CopySerializorObject(resetIDs, maintainDependantObjects, serializationParam, new Dictionary<string, object>(), false);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Copies by round trip: this object is serialized to XML and a new object is deserialized from
    /// it, so only what the XML carries survives. With maintainDependantObjects the current dynamic
    /// dependents go to Deserializor alongside the XML, keyed by their original IDs. Post-copy
    /// hooks then run around the ID, version and attachment adjustments.
    /// </summary>
    protected virtual ISerializor CopySerializorObject(bool resetIDs, bool maintainDependantObjects, Dictionary<string, object> serializationParam, Dictionary<string, object> deserializationParam, bool forceIsDynamic = false)
    {
        try
        {
            ISerializor? newObject = null;
            if (maintainDependantObjects)
            {
                serializationParam.Add("SetDynamicObjects", true);
                if (forceIsDynamic == true)
                {
                    serializationParam.Add("ForceIsDynamic", true);
                }
                var savedDynamicObjects = new List<DynamicDependendObject>();
                this.GetDynamicDependantObjects(savedDynamicObjects, true, forceIsDynamic: forceIsDynamic);
                var dynamicObjects = new List<DependentObject>();
                foreach (var objectPair in savedDynamicObjects)
                {
                    var thisDep = objectPair;
                    dynamicObjects.Add(new DependentObject
                    {
                        OriginalID = thisDep.SerializorObject.ID,
                        DynamicObject = thisDep.SerializorObject
                    });
                }
                // No shared list is given here; the dynamic dependents go in as a separate list of
                // DependentObject entries.
                newObject = Deserializor.Deserialize(GetXML(serializationParam), deserializationParam, null, dynamicObjects);
            }
            else
            {
                newObject = Deserializor.Deserialize(GetXML(serializationParam));
            }
            // The null-forgiving operator means a null result from Deserializor surfaces as a
            // NullReferenceException, which is logged and rethrown.
            newObject!.PerformPostCopyInitialization();
            // A copy is never dynamic, whatever the source was, so its edits propagate to parents
            // until it is saved.
            newObject.IsDynamic = false;
            if (resetIDs == true && newObject.IsIDResetEnabled == true)
            {
                newObject.ResetID();
            }
            else
            {
                // The source's version control ID is kept whenever IDs are not reset, either
                // because resetIDs was false or because IsIDResetEnabled is false.
                newObject.VersionControlID = this.VersionControlID;
            }
            newObject.Attachment = this.Attachment;
            newObject.PerformPostCopyFinalization();

            if (this._backgroundLoadList != null)
            {
                // The source collection is locked while its entries are added to the copy's
                // BackgroundLoadList, which creates the copy's list and its change handler. The
                // copy therefore reports IsPendingBackgroundLoad as soon as entries arrive.
                lock (this._backgroundLoadList)
                {
                    foreach (var item in this._backgroundLoadList)
                    {
                        newObject.BackgroundLoadList.Add(item);
                    }
                }
            }

            return newObject;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    #endregion

    #region Created copy operation
    public ISerializor CreateAsNew()
    {
        try
        {
            // A full copy with fresh IDs that keeps dynamic dependents as references; the steps
            // after it cut every link to stored files.
            ISerializor newObject = CopySerializorObject(resetIDs: true, maintainDependantObjects: true, forceIsDynamic: false);
            newObject.IsFileTemplate = false;
            newObject.StorageItem = null;
            newObject.PersistanceState = ePersistanceState.Added;
            // A new version control ID is assigned even when IsIDResetEnabled is false and the
            // copy kept the source's ID.
            newObject.VersionControlID = Guid.NewGuid();

            return newObject;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }
    #endregion

    #region Post Create
    /// <summary>
    /// Runs on the freshly deserialized copy before IsDynamic, IDs and attachment are adjusted;
    /// PerformPostCopyFinalization runs after them.
    /// </summary>
    public virtual void PerformPostCopyInitialization()
    {
        // Base class does nothing.
    }

    public virtual void PerformPostCopyFinalization()
    {
        // Base class does nothing.
    }
    #endregion

    #region ID Management
    /// <summary>
    /// When an override returns false, copies keep the source's IDs and version control ID even if
    /// a reset was requested.
    /// </summary>
    public virtual bool IsIDResetEnabled
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Gives this object a new ID and lets SerializationHelper reset the IDs held in its
    /// properties; VersionControlID is not changed here.
    /// </summary>
    public virtual void ResetID()
    {
        ID = Guid.NewGuid();
        SerializationHelper.ResetPropertyIDs(this);
    }
    #endregion

    #region Properties

    public virtual string Name
    {
        get
        {
            return _Name;
        }
        set
        {
            // Equal values return early, so assigning the current name records no undo action and
            // raises no notification.
            if (_Name==value)
            {
                return;
            }

            // The undo action is recorded before the field changes and reapplies values through
            // this same setter, so an undo or redo records and notifies like any other edit.
            this.AddUndoRedoAction("name",
                (x)=>{ this.Name = x; },
                this._Name, value);
            _Name = value;
            RaisePropertyChanged("Name");
        }
    }

    public string Description
    {
        get
        {
            return _Description;
        }
        set
        {
            if (_Description == value)
            {
                return;
            }

            // Same pattern as Name, but this property is not virtual.
            this.AddUndoRedoAction("description",
                (x) => { this.Description = x; },
                this._Description, value);
            _Description = value;
            RaisePropertyChanged("Description");
        }
    }

    public virtual string TypeName
    {
        get
        {
            // The runtime type's full name; GetUnapprovedDependencies and
            // EmbeddedVersionControlIDs compare it with dependents' names.
            return this.GetType().ToString();
        }
    }

    public virtual string SubTypeName
    {
        get
        {
            return string.Empty;
        }
    }

    public string SystemTypeName { get; }

    /// <summary>
    /// Returns null rather than an empty list when nothing matches, and also when an exception
    /// occurs, which is logged and not rethrown.
    /// </summary>
    public List<Guid>? EmbeddedVersionControlIDs
    {
        get
        {
            try
            {
                // Get a list of embedded version controlled objects.
                List<DynamicDependendObject> deps = [];
                GetDynamicDependantObjects(deps, true, false);
                // A dependent counts only when it has a storage item whose type and subtype equal
                // this object's; two such dependents of the same type yield their two version
                // control IDs.
                List<Guid> textOutList = deps.Where(dep =>
                    dep.SerializorObject.StorageItem != null &&
                    dep.SerializorObject.StorageItem.TypeName == TypeName &&
                    dep.SerializorObject.StorageItem.SubTypeName == SubTypeName).Select(
                    dep => dep.SerializorObject.StorageItem!.VersionControlID).ToList();
                if (textOutList.Count == 0)
                {
                    return null;
                }
                return textOutList;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                return null;
            }
        }
    }

    /// <summary>
    /// Also persisted through the "iFT" attribute of PropertiesXML; loading sets the field directly
    /// and bypasses this setter.
    /// </summary>
    public bool IsFileTemplate
    {
        get
        {
            return this._isFileTemplate;
        }
        set
        {
            if (this._isFileTemplate == value)
            {
                return;
            }
            this._isFileTemplate = value;
            RaisePropertyChanged("IsFileTemplate");
        }
    }

    /// <summary>
    /// Built by reflection over public properties carrying FileMetaProperty. Only the first such
    /// attribute on a property is used and null values are skipped. Each value is written under the
    /// attribute's name with its UTC conversion option. Custom metadata entries are then added.
    /// Null is returned when nothing was written.
    /// </summary>
    [Localizable(false)]
    public virtual XElement? FileMeta
    {
        get
        {
            XElement fileMeta = new XElement("fileMeta");
            System.Reflection.PropertyInfo[] props = GetType().GetProperties();
            bool hasEntry = false;
            foreach (System.Reflection.PropertyInfo prop in props)
            {
                Attribute[] metaProps = Attribute.GetCustomAttributes(prop, typeof(FileMetaProperty));
                if (metaProps.Length > 0)
                {
                    FileMetaProperty? metaProp = metaProps.First() as FileMetaProperty;
                    object? value = prop.GetValue(this, null);
                    if (value != null)
                    {
                        SerializationHelper.SerializeValue(fileMeta, value, prop.PropertyType, metaProp!.AttributeName!, metaProp.PerformUTCDataConversion, false);
                        hasEntry = true;
                    }
                }
            }

            // Get any Custom Metadata properties.
            if (this.CustomMetaData != null)
            {
                // CustomMetaData builds a fresh merged copy on each access, so the null check
                // above and this call each work on a separate copy.
                bool customMetadata = this.CustomMetaData.AddToFilemeta(fileMeta);
                if (customMetadata == true)
                {
                    hasEntry = true;
                }
            }

            if (hasEntry == true)
            {
                return fileMeta;
            }
            return null;
        }
    }

    /// <summary>
    /// Only the current item is subscribed to, so permission changes on a previously assigned item
    /// no longer reach this object. OnPermissionsChange runs on every real change, including a
    /// change to null. Failures are logged and swallowed, not rethrown, so a throwing
    /// OnPermissionsChange leaves the new item assigned but unannounced.
    /// </summary>
    public FileStorageItem? StorageItem
    {
        get
        {
            return this._storageItem;
        }
        set
        {
            try
            {
                if (this._storageItem == value)
                {
                    return;
                }

                if (this._storageItem != null)
                {
                    this._storageItem.PropertyChanged -= _storageItem_PropertyChanged;
                }

                this._storageItem = value;

                if (this._storageItem != null)
                {
                    this._storageItem.PropertyChanged += _storageItem_PropertyChanged;
                }

                OnPermissionsChange();

                this.RaisePropertyChanged(this, nameof(StorageItem));
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }
    }

    /// <summary>
    /// Changes only the field: it adds or removes no subscription and calls neither
    /// OnPermissionsChange nor PropertyChanged. An item set this way triggers no permission
    /// callbacks, and an item that was subscribed before keeps its handler.
    /// </summary>
    public void SilentSetStorageItem(FileStorageItem? storageItem)
    {
        try
        {
            this._storageItem = storageItem;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>Private method to react to permission changes.</summary>
    private void _storageItem_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes to these two property names trigger OnPermissionsChange; other storage item
        // changes are ignored.
        if (e.PropertyName == "IsReadAllowed" || e.PropertyName == "IsWriteAllowed")
        {
            // Some update took place, accommodate so everything updates.
            this.OnPermissionsChange();
        }
    }

    /// <summary>This function is used to notify the object that permissions have changed, for instance through storage activity.</summary>
    protected virtual void OnPermissionsChange()
    {
        // Base class does nothing.
    }

    /// <summary>
    /// Set true by SetObjectAsSaved and false on every copy. While true, PropogateEditStatus stops
    /// before notifying parents, PropogateSaveStatus may skip this object as a child, and
    /// FireOnSaveEvent may raise OnSave.
    /// </summary>
    public bool IsDynamic
    { 
        get
        {
            return this._isDynamic;
        }
        set
        {
            if (this._isDynamic == value)
            {
                return;
            }
            this._isDynamic = value;
            RaisePropertyChanged("IsDynamic");
        }
    }

    public virtual bool IsExternalFile
    {
        get
        {
            return false;
        }
    }

    public void SetObjectAsSaved()
    {
        // Only the false-to-true transition raises IsDynamicStatusChanged; calling this again on a
        // saved object does nothing.
        if (IsDynamic == false)
        {
            this.IsDynamic = true;

            if (IsDynamicStatusChanged != null)
            {
                IsDynamicStatusChanged(this, EventArgs.Empty);
            }
        }
    }

    public event EventHandler? IsDynamicStatusChanged;

    #endregion

    #region ID's

    /// <summary>
    /// Assigned in the constructor, by LoadXML from "id", and by ResetID.
    /// </summary>
    public Guid ID
    { get; set; }

    public Guid? VersionControlID
    {
        get; set;
    }

    #endregion

    #region Dependancies
    /// <summary>
    /// The dynamic objects this object depends on, this object taken as the top one.
    /// </summary>
    public void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects)
    {
        // Treats this object as the top object and does not force dynamic status.
        GetDynamicDependantObjects(savedObjects, true, false);
    }

    public virtual void GetDynamicDependantObjects(List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic)
    {
        // The helper appends to the caller's list, so a list passed in non-empty keeps its earlier
        // entries.
        SerializationHelper.GetDynamicDependantObjects(this, savedObjects, isTopObject, forceIsDynamic);
    }

    /// <summary>
    /// Rebuilds the full dependency list on every call and returns the first entry with a matching
    /// ID, or null when none matches.
    /// </summary>
    public ISerializor? GetDynamicDependantObject(Guid objectID)
    {
        List<DynamicDependendObject> references = [];
        GetDynamicDependantObjects(references, isTopObject: true, false);
        return references.Where(dObj => dObj.SerializorObject.ID == objectID).Select(dObj => dObj.SerializorObject).FirstOrDefault();
    }

    /// <summary>
    /// An override's IDs are written as "dAttch" elements by the root of a serialization pass.
    /// </summary>
    public virtual List<Guid> GetDependentAttachmentIDs()
    {
        // Some objects do not have dependent attachments embedded, however in order to be sent to the client then all dependent attachments must be embedded.
        return [];
    }

    #endregion

    #region Partial Dependencies

    /// <summary>
    /// <para>Returns a list of objects that are flagged as partial dependencies.
    /// </summary>
    public List<ISerializor> GetPartialDependencies()
    {
        try
        {
            List<DynamicDependendObject> textOutList = [];
            this.GetDynamicDependantObjects(textOutList, true, false);
            // Keeps only dependents flagged IsDependencyDisabledLoad; entries with a null object
            // are skipped.
            return textOutList.Where(dep =>
                dep.SerializorObject != null && dep.SerializorObject.IsDependencyDisabledLoad == true).Select(
                dep => dep.SerializorObject).ToList();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Updates the object with new information about partial dependencies.  This
    /// is only ever called on partially loaded objects that need to download more
    /// information about embedded references.
    /// </summary>   
    public virtual void UpdatePartialDependencies(List<ISerializor> dependencies)
    {
        // Base class does nothing.
    }

    #endregion

    #region Smart Methods

    /// <summary>
    /// Function returns all the dependant objects of this object type
    /// that are not yet in the approved state.  This can be used to figure
    /// out if an object can currently be approved if embedding a certain object
    /// as well.  Only objects in the fileTypes list will be taken into
    /// account when finding unapproved dependencies.
    /// </summary>
    /// <param name="fileTypes"></param>
    /// <returns></returns>
    public List<ISerializor> GetUnapprovedDependencies(List<string> fileTypes, bool isLatestVersionApproved)
    {
        // Get a list of all dependant objects.
        List<DynamicDependendObject> unapprovedObjects = [];
        // Walks the direct dynamic dependents; it recurses only into those not counted as
        // unapproved, so an unapproved dependent's own dependents are not examined.
        this.GetDynamicDependantObjects(unapprovedObjects, true, false);

        // Parse them all to find unapproved objects.
        var seenUnapprovedObjects = new List<ISerializor>();
        var allObjects = unapprovedObjects.Select(obj => obj.SerializorObject).ToList();
        foreach (var dependant in allObjects)
        {
            // With isLatestVersionApproved true, any listed-type dependent with a storage item
            // whose state is not Approved counts. With it false, the three
            // "...PreviousVersionApproved" states are also accepted. For example,
            // WaitingForApproval_PreviousVersionApproved counts only when the flag is true and
            // otherwise falls through to recursion.
            if (fileTypes.Contains(dependant.TypeName) && dependant.StorageItem != null &&
                dependant.StorageItem.ApprovalState != ApprovalState.Approved && isLatestVersionApproved)
            {
                seenUnapprovedObjects.Add(dependant);
            }
            else if (fileTypes.Contains(dependant.TypeName) && dependant.StorageItem != null &&
                     dependant.StorageItem.ApprovalState != ApprovalState.Approved
                     && dependant.StorageItem.ApprovalState != ApprovalState.WaitingForApproval_PreviousVersionApproved
                     && dependant.StorageItem.ApprovalState != ApprovalState.NotApproved_PreviousVersionApproved
                     && dependant.StorageItem.ApprovalState != ApprovalState.ApprovalDenied_PreviousVersionApproved)
            {
                seenUnapprovedObjects.Add(dependant);
            } else
            {
                // Dependents of other types, dependents without a storage item and accepted ones
                // are searched recursively, and their results are merged without duplicates.
                var nestedUnapprovedDependance = dependant.GetUnapprovedDependencies(fileTypes, isLatestVersionApproved);
                foreach (var nest in nestedUnapprovedDependance)
                {
                    if (seenUnapprovedObjects.Contains(nest) == false)
                    {
                        seenUnapprovedObjects.Add(nest);
                    }
                }
            }
        }

        return seenUnapprovedObjects;
    }

    /// <summary>
    /// When recording is on, the undo history is cleared and recording is paused while the helper
    /// applies session values, so none of them become undo steps. The finally block turns recording
    /// back on, but the cleared history is not restored.
    /// </summary>
    public virtual void UpdateFromSessionObjects(SessionObjects cloud)
    {
        var isUndoRedoEnabled = _undoRedoManager?.IsUndoRedoEnabled ?? false;
        try
        {
            // Securely prevent any undo/redo from being stored.
            if (isUndoRedoEnabled == true)
            {
                _undoRedoManager!.Reset();
                _undoRedoManager.IsUndoRedoEnabled = false;
            }

            SerializationHelper.UpdateFromSessionObjects(this, cloud);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            // Resume undo/redo.
            if (isUndoRedoEnabled == true)
            {
                _undoRedoManager!.IsUndoRedoEnabled = true;
            }
        }
    }

    /// <summary>
    /// Returns a new empty dictionary on each access; UpdateObject reads it twice, once to extend
    /// the serialization parameters and once for LoadXML.
    /// </summary>
    protected virtual Dictionary<string, object> SerializationUpdateParameters
    {
        get
        {
            return new Dictionary<string, object>();
        }
    }

    /// <summary>
    /// This function plucks details out of another similar object 
    /// and updates this object with that detail.  When done it will 
    /// also set this object to 'unSaved'
    /// </summary>
    public virtual void UpdateObject(ISerializor updateObject, SessionObjects? cloud)
    {
        // Copies state from updateObject by serializing it with its dynamic dependents kept as
        // references, rebuilding a shared list from that XML, and loading the XML into this
        // object. Undo recording is cleared and paused, and edit propagation is suppressed, for
        // the duration. Afterwards session values and attachment data are applied, and
        // OnObjectUpdate is raised.
        var isUndoRedoEnabled = _undoRedoManager?.IsUndoRedoEnabled ?? false;
        try
        {
            // Prevent property changes from propogating save/edit status changes to the parent.
            _IsPropogateEditSuppressed = true;

            // Securely prevent any undo/redo from being stored.
            if (isUndoRedoEnabled == true)
            {
                _undoRedoManager!.Reset();
                _undoRedoManager.IsUndoRedoEnabled = false;
            }

            // Do this to clone the updated object and wipe out any changes that will
            // be inappropriate to update.
            ePersistanceState originalPersistanceState = updateObject.PersistanceState;

            // Serialize the old object into XML and store all shared objects.
            SharedSerializedObjectList sharedObjects = new SharedSerializedObjectList();

            // Get all dependent objects.
            List<DynamicDependendObject> savedDynamicObjects = [];
            updateObject.GetDynamicDependantObjects(savedDynamicObjects, true, false);

            // Serialize the new object.
            var serializationParam = new Dictionary<string, object>
            {
                { "SetDynamicObjects", true }
            };
            foreach (KeyValuePair<string, object> serializationPair in this.SerializationUpdateParameters)
            {
                // Dictionary.Add throws if an override supplies "SetDynamicObjects" again, which
                // aborts the update.
                serializationParam.Add(serializationPair.Key, serializationPair.Value);
            }
            XElement xElement = updateObject.GetXML(serializationParam);

            // Set the shared objects.
            sharedObjects = new SharedSerializedObjectList();
            foreach (XElement shrEl in xElement.Elements("asm"))
            {
                // Convert.ToInt32 throws if "ix" is missing or not numeric; the catch below logs
                // and rethrows.
                int assemblyIndex = Convert.ToInt32(shrEl.Attribute("ix")!.Value);
                string assemblyName = shrEl.Value;
                sharedObjects.AddAssembly(assemblyIndex, assemblyName);
            }
            foreach (XElement shrEl in xElement.Elements("typ"))
            {
                int typeIndex = Convert.ToInt32(shrEl.Attribute("ix")!.Value);
                string typeName = shrEl.Value;
                sharedObjects.AddType(typeIndex, typeName);
            }

            // Set dynamic objects.
            var dynamicObjects = new List<DependentObject>();
            foreach (var objectPair in savedDynamicObjects)
            {
                dynamicObjects.Add(new DependentObject
                {
                    OriginalID = objectPair.SerializorObject.ID,
                    DynamicObject = objectPair.SerializorObject
                });
            }
            // Dynamic objects are registered before any "shr" entry is deserialized, so each
            // Deserialize call receives a list that already holds them.
            sharedObjects.DynamicObjects = dynamicObjects;

            // Get shared objects from cloud.
            var sharedObjsList = new List<ISerializor>();
            foreach (XElement shrEl in xElement.Elements("shr"))
            {
                // Deserialize shared object.
                XElement shrObjEl = shrEl.Elements().First();
                ISerializor sharedObj = (ISerializor)Deserialize(shrObjEl, [], sharedObjects)!;
                var sharedObejct = new SharedSerializedObject
                {
                    Index = Convert.ToInt32(shrEl.Attribute("ix")!.Value),
                    Object = sharedObj,
                    IgnoreIfPartial = shrEl.Attribute("ip") != null && shrEl.Attribute("ip")!.Value == "1"
                };

                // Add to shared object list.
                sharedObjects.AddObject(sharedObejct);
            }

            // Loads only base details, properties and seeds from the source's XML; because the
            // source wrote its "id" when SerializeBaseDetails is on, this object takes the
            // source's ID as well.
            this.LoadXML(xElement, this.SerializationUpdateParameters, sharedObjects);

            if (cloud != null)
            {
                this.UpdateFromSessionObjects(cloud);
            }

            // Copy attachment data from that object.
            this.Attachment = updateObject.Attachment;
            this.AttachmentState = updateObject.AttachmentState;

            // Resume property change propogation.
            _IsPropogateEditSuppressed = false;

            // Set the object to dynamic status.
            if (originalPersistanceState == ePersistanceState.Unchanged)
            {
                // Save status is propagated only when the source was Unchanged; otherwise this
                // object keeps whatever edit state it had.
                PropogateSaveStatus();
            }

            // Fire the 'OnObjectUpdate' event.
            OnObjectUpdate?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // Resume property change propogation.
            _IsPropogateEditSuppressed = false;

            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
        finally
        {
            // Resume undo/redo.
            if (isUndoRedoEnabled == true)
            {
                _undoRedoManager!.IsUndoRedoEnabled = true;
            }
        }
    }
    #endregion

    #region Validation

    public bool IsValid
    {
        get
        {
            // Recomputed from ValidationIssues on every read, so an override of that list decides
            // validity.
            if (ValidationIssues.Count > 0)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The base reports only the issues of the custom metadata overrides; an empty list means
    /// valid.
    /// </summary>
    public virtual List<string> ValidationIssues
    {
        get
        {
            // Base serializor object does not have meta validation.
            var list = new List<string>();
            if (_customMetadataOverrides != null)
            {
                list.AddRange(_customMetadataOverrides.ValidationIssues);
            }
            return list;
        }
    }
    public virtual List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
    {
        // Base class does nothing.
        return [];
    }

    public bool HasWarningMessages { get; private set; }

    public List<string> WarningMessages { get; private set; }

    /// <summary>
    /// Only transitions change anything: non-empty messages set warnings when there were none, and
    /// null or empty messages clear existing ones. A new non-empty list while warnings already
    /// exist is ignored. For example, with warnings ["a"], passing ["b"] leaves ["a"] in place.
    /// </summary>
    protected void SetWarningMessages(List<string>? messages)
    {
        if (this.HasWarningMessages == true)
        {
            if (messages == null || messages.Any() == false)
            {
                this.WarningMessages = [];
                this.HasWarningMessages = false;
                this.RaisePropertyChanged(this, nameof(HasWarningMessages));
                this.RaisePropertyChanged(this, nameof(WarningMessages));
            }
        }
        else if (this.HasWarningMessages == false)
        {
            if (messages != null && messages.Any() == true)
            {
                // The caller's list instance is stored as given.
                this.WarningMessages = messages;
                this.HasWarningMessages = true;
                this.RaisePropertyChanged(this, nameof(HasWarningMessages));
                this.RaisePropertyChanged(this, nameof(WarningMessages));
            }
        }
    }

    #endregion

    #region Undo/Redo

    public void SetSavePoint()
    {
        // The snapshot keeps the current IDs and dynamic dependents; each call replaces the
        // previous snapshot.
        this._lastSavePoint = this.CopySerializorObject(false, true);
    }

    /// <summary>
    /// Existing keys win: current {A:1} combined with new {A:2, B:3} gives {A:1, B:3}.
    /// </summary>
    public virtual void CombineSerializationParameters(Dictionary<string, object> currentParam, Dictionary<string, object> newParam)
    {
        foreach (var pair in newParam)
        {
            if (currentParam.ContainsKey(pair.Key) == false)
            {
                currentParam.Add(pair.Key, pair.Value);
            }
        }
    }

    /// <summary>
    /// Without a save point only the storage item's file metadata is refreshed; with one, this
    /// object is reloaded from the snapshot and marked saved.
    /// </summary>
    public void RestoreSavePoint(SessionObjects cloud)
    {
        if (_lastSavePoint != null)
        {
            this.UpdateObject(_lastSavePoint, cloud);
            PropogateSaveStatus();
        }

        if (this.StorageItem != null)
        {
            // Runs whether or not a save point existed, and can assign null when no file metadata
            // applies.
            this.StorageItem.FileMeta = this.FileMeta;
        }
    }

    #endregion

    #region Attachments

    /// <summary>
    /// When false, "id", "name" and "desc" are neither written by GetBaseXML nor read by LoadXML.
    /// </summary>
    protected virtual bool SerializeBaseDetails { get { return true; } }

    public virtual byte[]? Attachment
    {
        get; set;
    }

    public virtual byte[]? ThumbnailStream { get { return null; } }

    public virtual List<ISerializor>? ObjectAttachments { get { return null; } }

    #endregion

    #region Comments

    /// <summary>
    /// Both flags start false in the constructor; GetPartialDependencies selects dependents by
    /// IsDependencyDisabledLoad.
    /// </summary>
    public bool IsDependencyDisabledLoad { get; set; }

    public bool IsPartiallyLoaded { get; set; }

    public string? NextComment
    {
        get { return this._nextComment; }
        set
        {
            // Equal values return without notification; PropogateSaveStatus clears the field
            // directly and then notifies.
            if (this._nextComment == value)
            {
                return;
            }
            this._nextComment = value;
            this.RaisePropertyChanged("NextComment");
        }
    }
    #endregion

    #region Handle Edit on this type of object
    /// <summary>
    /// Raises IsValid and ValidationIssues notifications, then calls ValidationStateChanged on
    /// every parent property marked ParentSerializorObject with NotifyValidationStateChange, so the
    /// notice climbs the parent chain. Nothing happens while UpdateObject has propagation
    /// suppressed.
    /// </summary>
    public virtual void ValidationStateChanged()
    {
        try
        {
            if (_IsPropogateEditSuppressed)
            {
                return;
            }

            // Notify edit state that a change has occured.
            this.RaisePropertyChanged(this, nameof(IsValid));
            this.RaisePropertyChanged(this, nameof(ValidationIssues));
            var attributeProperties = GetParentSerializorAttributes();
            foreach (ParentSerializorLookup attributeProperty in attributeProperties)
            {
                // Don't inform the parent of changes if the class is cool with that.
                if (attributeProperty.Attribute.NotifyValidationStateChange == true)
                {
                    object? value = attributeProperty.PropInfo.GetValue(this, null);
                    // Null values and values that are not ISerializor are skipped.
                    if (value is ISerializor parentEditStateChange)
                    {
                        parentEditStateChange.ValidationStateChanged();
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
    /// Parent properties are looked up once per runtime type and stored in a static dictionary on
    /// SerializationHelper. The check and the build happen outside the lock, so two threads can
    /// build the same list. Only the first insertion is stored, and a thread that built its own
    /// list still returns that equivalent list.
    /// </summary>
    private List<ParentSerializorLookup> GetParentSerializorAttributes()
    {
        try
        {
            // Use a cache if we can to avoid too much reflection.
            var type = GetType();
            List<ParentSerializorLookup> list;
            if (SerializationHelper._serializorParentPropertyLookup.ContainsKey(type) == true)
            {
                list = SerializationHelper._serializorParentPropertyLookup[type];
            }
            else
            {
                list = [];
                var props = GetType().GetProperties();
                foreach (var prop in props)
                {
                    // Only handle serializor property types.
                    Attribute[] propertyAttribute = Attribute.GetCustomAttributes(prop, typeof(ParentSerializorObject));
                    if (propertyAttribute.Length > 0)
                    {
                        list.Add(new ParentSerializorLookup
                        {
                            Attribute = (propertyAttribute[0] as ParentSerializorObject)!,
                            PropInfo = prop
                        });
                    }
                    propertyAttribute = null!;
                }

                lock (SerializationHelper._serializorParentPropertyLookup)
                {
                    if (SerializationHelper._serializorParentPropertyLookup.ContainsKey(type) == false)
                    {
                        SerializationHelper._serializorParentPropertyLookup[type] = list;
                    }
                }
            }

            return list;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Whenever an edit/change has occurred to this object, inform
    /// the parent that this happened.
    /// </summary>
    public override void PropogateEditStatus()
    {
        try
        {
            // This cannot be propogated during this time.
            if (IsPendingBackgroundLoad)
            {
                // While background loads are pending nothing is propagated, not even this object's
                // own edit status in the base class.
                return;
            }

            // The object's own status is updated first; a dynamic object then stops, so its edits
            // never reach its parents.
            base.PropogateEditStatus();

            // This should never happen when an object is Dynamic.
            if (IsDynamic)
            {
                return;
            }

            var attributeProperties = GetParentSerializorAttributes();
            foreach (var attributeProperty in attributeProperties)
            {
                // Don't inform the parent of changes if the class is cool with that.
                if (attributeProperty.Attribute.NotifyEditStateChange == true)
                {
                    // Only parents whose attribute sets NotifyEditStateChange are told, and only
                    // when the property holds an ISerializor.
                    object? value = attributeProperty.PropInfo.GetValue(this, null);
                    if (value is ISerializor serializor)
                    {
                        serializor.PropogateEditStatus();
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
    /// Whenever a save has occurred to this object, inform all
    /// serializor-related properties that a save took place.
    /// </summary>
    public override void PropogateSaveStatus()
    {
        try
        {
            // The pending comment is cleared before the base call, so a save always discards it.
            this._nextComment = null;
            this.RaisePropertyChanged(this, nameof(NextComment));
            base.PropogateSaveStatus();
            List<SerializorPropertyInfo> serializedProps = SerializationHelper.GetSerializorPropertyInfos(this);
            foreach (SerializorPropertyInfo data in serializedProps)
            {
                System.Reflection.PropertyInfo prop = data.PropInfo;
                SerializorProperty serProp = data.SerializorInfo;

                // Properties whose SerializorProperty attribute turns save propagation off are
                // skipped entirely.
                if (serProp.PropogateSaveStatus == false)
                {
                    continue;
                }

                object? value = prop.GetValue(this, null);
                if (value != null)
                {
                    if (value is ISerializor serializor)
                    {
                        ISerializor child = serializor;
                        // The empty branch is the skip: && binds tighter than ||, so a child is
                        // left alone when the property is marked dynamic and the child is dynamic,
                        // or when AssumeAlwaysDynamic is set.
                        if (serProp.IsDynamic && child.IsDynamic || serProp.AssumeAlwaysDynamic)
                        {
                        }
                        else
                        {
                            child.PropogateSaveStatus();
                        }
                    }
                    else if (value is IPersistanceObject persistanceObject)
                    {
                        IPersistanceObject child = persistanceObject;
                        // Children that are only IPersistanceObject are always told, whatever the
                        // dynamic flags say.
                        child.PropogateSaveStatus();
                    }
                    else if (prop.PropertyType.IsGenericType == true)
                    {
                        if (value is IEnumerable genEnumerable)
                        {
                            // Only the first generic argument decides how a collection is handled;
                            // non-generic collections are not traversed.
                            Type[] genTypes = prop.PropertyType.GetGenericArguments();
                            if (SerializationHelper.UsesISerializorInterface(genTypes[0]))
                            {
                                foreach (object EnumObj in genEnumerable)
                                {
                                    var child = (ISerializor)EnumObj;
                                    // This is the negation of the single-child skip above, so
                                    // collection items follow the same rule as single children.
                                    if (serProp.IsDynamic == false || child.IsDynamic == false)
                                    {
                                        if (serProp.AssumeAlwaysDynamic == false)
                                        {
                                            child.PropogateSaveStatus();
                                        }
                                    }
                                }
                            }
                            else if (genTypes[0].GetInterface("IPersistanceObject") != null)
                            {
                                foreach (object persistableObj in genEnumerable)
                                {
                                    var child = (IPersistanceObject)persistableObj;
                                    child.PropogateSaveStatus();
                                }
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
    #endregion

    #region Named references
    public virtual bool HasNameSharedReference { get { return false; } }
    #endregion

    #region Attachment State

    public AttachmentLoadState AttachmentState
    {
        get
        {
            return this._attachmentState;
        }
        set
        {
            // Unlike most setters here, a change raises no PropertyChanged notification.
            if (this._attachmentState == value)
            {
                return;
            }
            this._attachmentState = value;
        }
    }

    /// <summary>
    /// AttachmentCleared, unlike NoAttachment, records that an attachment was explicitly removed,
    /// and the object is marked edited.
    /// </summary>
    public void ClearAttachment()
    {
        this.Attachment = null;
        this.AttachmentState = AttachmentLoadState.AttachmentCleared;
        this.PropogateEditStatus();
    }

    #endregion

    #region Monitoring

    /// <summary>
    /// Each call adds a subscription, so pair every Monitor call with one Unmonitor call to avoid
    /// duplicate ValidationStateChanged calls; null is ignored.
    /// </summary>
    protected void MonitorChildObjectValidationStatusEvents(IPersistanceObject obj)
    {
        if (obj != null)
        {
            obj.PropertyChanged += OnChildObjectValidationStatusChange;
        }
    }

    private void OnChildObjectValidationStatusChange(object? sender, PropertyChangedEventArgs e)
    {
        // Only a ValidationIssues change on the child triggers revalidation of this object.
        if (e.PropertyName == "ValidationIssues")
        {
            this.ValidationStateChanged();
        }
    }

    protected void UnmonitorChildObjectValidationStatusEvents(IPersistanceObject obj)
    {
        if (obj != null)
        {
            obj.PropertyChanged -= OnChildObjectValidationStatusChange;
        }
    }

    #endregion

    #region Events

    public event EventHandler? OnSave;
    public event EventHandler? OnObjectUpdate;

    /// <summary>
    /// Raises the same event UpdateObject raises at its end, for callers that change the object by
    /// other means.
    /// </summary>
    public void RaiseOnObjectUpdate()
    {
        this.OnObjectUpdate?.Invoke(this, EventArgs.Empty);
    }

    public virtual void FireOnSaveEvent()
    {
        // OnSave is raised only for dynamic objects; a copy or never-saved object raises nothing.
        if (this.IsDynamic == true)
        {
            OnSave?.Invoke(this, EventArgs.Empty);
        }
    }

    public virtual void BeforeSave()
    {
        // Base class does nothing.
    }

    #endregion

    #region Dependencies

    public virtual List<Type> SessionDependencies
    {
        // A new empty list per access in the base class.
        get { return []; }
    }

    #endregion

    #region LoadOnDemand

    public ObservableCollection<LoadOnDemandSurrogate> BackgroundLoadList
    {
        get
        {
            // The first access creates the list and hooks its change handler, so any later add or
            // remove raises IsPendingBackgroundLoad.
            if (this._backgroundLoadList == null)
            {
                this._backgroundLoadList = [];
                this._backgroundLoadList.CollectionChanged += _LoadOnDemandList_CollectionChanged;
            }
            return this._backgroundLoadList;
        }
    }

    public bool IsPendingBackgroundLoad
    {
        get
        {
            // Reads the field rather than the property, so checking does not create the list.
            return this._backgroundLoadList != null && this._backgroundLoadList.Count > 0;
        }
    }

    public bool IsPendingBackgroundLoadOnProperty(ISerializor obj, string propertyName)
    {
        if (this._backgroundLoadList == null)
        {
            return false;
        }
        // Matches entries by owner object and by the name of the property they load; entries
        // without property information never match.
        return this._backgroundLoadList.Where(bll => bll.OwnerObject == obj && bll.PropertyInformation != null && bll.PropertyInformation.PropInfo != null && bll.PropertyInformation.PropInfo.Name == propertyName).Any();
    }

    private void _LoadOnDemandList_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RaisePropertyChanged(this, nameof(IsPendingBackgroundLoad));
    }

    #endregion

    #region Approval

    public virtual bool CanRequestFileApproval(FileTypeApprover approver, FileStorageItem file, out string message)
    {
        // The base class always allows the request and returns an empty message.
        message = string.Empty;
        return true;
    }

    #endregion

    #region Dependencies

    /// <summary>
    /// Depth-first over direct dependents, skipping on-demand, separately loaded and
    /// dependency-disabled ones. Duplicates are rejected by ID, and recursion happens only when an
    /// object is first added, which ends cycles. This object is not added up front: for A depending
    /// on B and B on A, A's call adds B, B's call adds A, and A's second call finds B already
    /// listed.
    /// </summary>
    public void AddNestedDependents(List<ISerializor> dependents)
    {
        try
        {
            // Populate a list of all dependents.
            List<DynamicDependendObject> refObjects = [];
            this.GetDynamicDependantObjects(refObjects, true, false);

            foreach (DynamicDependendObject refObject in refObjects)
            {
                if (refObject.SerializorObject != null && 
                    refObject.IsLoadSeperateDependency == false && 
                    refObject.IsLoadDependenciesDisabled == false &&
                    refObject.IsLoadOnDemand == false)
                {
                    if (dependents.Where(dObj => dObj.ID == refObject.SerializorObject.ID).Any() == false)
                    {
                        dependents.Add(refObject.SerializorObject);
                        refObject.SerializorObject.AddNestedDependents(dependents);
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

    #endregion

    #region Storage Items

    public virtual List<Guid> GetStorageItemReferences()
    {
        // The base class references no storage items.
        return [];
    }

    public virtual void ApplyStorageItemReferences(List<FileStorageItem> storageItems)
    {
        // Base class does nothing.
    }

    #endregion

    #region Issues

    public bool HasLoadValidationErrors
    {
        get
        {
            // A null result and an empty list both mean no load errors.
            var results = this.LoadValidationErrors;
            if (results == null)
            {
                return false;
            }
            return results.Any();
        }
    }

    public virtual List<string>? LoadValidationErrors
    {
        get
        {
            return null;
        }
    }

    #endregion

    #region Custom Metadata

    /// <summary>
    /// Serialized under "dCMT" through SerializorProperty; only an assignment of null outside
    /// deserialization clears the overrides, and the list is cleared in place rather than replaced.
    /// </summary>
    [SerializorProperty("dCMT", 
        IsUpdatableFromSession = true,
        Order = 11)]
    public IMetadataList? DefaultCustomMetadata
    {
        get
        {
            return this._defaultCustomMetadata;
        }
        set
        {
            if (this._defaultCustomMetadata == value)
            {
                return;
            }

            this._defaultCustomMetadata = value;

            // Clear overrides as the source changed (unless we're actively deserializing).
            if (this.IsDeserializing == false &&
                this._defaultCustomMetadata == null &&
                this._customMetadataOverrides != null)
            {
                this._customMetadataOverrides.Clear();
            }

            RaisePropertyChanged(nameof(DefaultCustomMetadata));
        }
    }

    /// <summary>
    /// Override this to return the base metadata in cases where it is 
    /// calculated. Otherwise it returns 'DefaultCustomMetadata.
    /// </summary>
    public virtual IMetadataList? BaseCustomMetadata
    {
        get
        {
            // Returns the field itself, so CustomMetaData merges overrides into
            // DefaultCustomMetadata unless an override supplies another base.
            return this._defaultCustomMetadata;
        }
    }

    public virtual bool IsInheritingCustomMetadata
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// The setter moves the edit, validation and collection-change subscriptions from the old list
    /// to the new one, so only the current list affects this object's edit and validation state.
    /// </summary>
    [SerializorProperty("cMDO",
        PropogateSaveStatus = true,
        Order = 12)]
    public IMetadataList? CustomMetadataOverrides
    {
        get
        {
            return this._customMetadataOverrides;
        }
        set
        {
            if (this._customMetadataOverrides == value)
            {
                return;
            }

            if (this._customMetadataOverrides != null)
            {
                UnmonitorChildObjectEditStatusEvents(this._customMetadataOverrides);
                UnmonitorChildObjectValidationStatusEvents(this._customMetadataOverrides);
                this._customMetadataOverrides.CollectionChanged -= _CustomMetadataOverrides_CollectionChanged;
            }

            this._customMetadataOverrides = value;

            if (this._customMetadataOverrides != null)
            {
                MonitorChildObjectEditStatusEvents(this._customMetadataOverrides);
                MonitorChildObjectValidationStatusEvents(this._customMetadataOverrides);
                this._customMetadataOverrides.CollectionChanged += _CustomMetadataOverrides_CollectionChanged;
            }

            this.RaisePropertyChanged(nameof(CustomMetadataOverrides));
            this.RaisePropertyChanged(this, nameof(HasCustomMetaOverrides));
        }
    }

    /// <summary>
    /// Any change to the overrides marks this object edited, revalidates it and refreshes
    /// HasCustomMetaOverrides.
    /// </summary>
    private void _CustomMetadataOverrides_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        this.PropogateEditStatus();
        this.ValidationStateChanged();
        this.RaisePropertyChanged(this, nameof(HasCustomMetaOverrides));
    }

    public bool HasCustomMetaOverrides
    {
        get
        {
            // A null list gives null == false, which is false, so this is true only for an
            // existing, non-empty list.
            return this._customMetadataOverrides?.IsEmpty == false;
        }
    }

    /// <summary>
    /// A null argument is ignored and keeps the current overrides. There is no equality check, so
    /// passing the current list unsubscribes and resubscribes it once. MatchOverridesOnID is set
    /// before the list is attached, and HasCustomMetaOverrides is not announced here.
    /// </summary>
    public void SilentSetCustomMetaOverrides(IMetadataList overrides)
    {
        if (overrides == null)
        {
            return;
        }

        overrides.MatchOverridesOnID = true;

        if (this._customMetadataOverrides != null)
        {
            UnmonitorChildObjectEditStatusEvents(this._customMetadataOverrides);
            UnmonitorChildObjectValidationStatusEvents(this._customMetadataOverrides);
            this._customMetadataOverrides.CollectionChanged -= _CustomMetadataOverrides_CollectionChanged;
        }

        this._customMetadataOverrides = overrides;

        if (this._customMetadataOverrides != null)
        {
            MonitorChildObjectEditStatusEvents(this._customMetadataOverrides);
            MonitorChildObjectValidationStatusEvents(this._customMetadataOverrides);
            this._customMetadataOverrides.CollectionChanged += _CustomMetadataOverrides_CollectionChanged;
        }

        this.RaisePropertyChanged(this, nameof(CustomMetadataOverrides));
    }

    public virtual List<ICustomList> GetManagedListsForRefresh()
    {
        // Reads the field, not BaseCustomMetadata, so an overridden base source is not consulted;
        // with no default metadata the result is empty.
        if (this._defaultCustomMetadata == null)
        {
            return [];
        }
        return this._defaultCustomMetadata.GetCustomListsForRefresh();
    }

    public virtual List<ICustomList> GetManagedLists()
    {
        var lists = new List<ICustomList>();

        // Same rule as GetManagedListsForRefresh: no default metadata gives an empty list.
        if (this._defaultCustomMetadata == null)
        {
            return lists;
        }

        return this._defaultCustomMetadata.GetCustomLists();
    }

    /// <summary>
    /// This is the custom metadata for the object but with filled in &
    /// defaulted/inherited values.  This should be what you want to use when
    /// you need Custom Metadata
    /// </summary>
    public IMetadataList? CustomMetaData
    {
        get
        {
            try
            {
                // Built on every access from BaseCustomMetadata with the overrides merged in; with
                // no base this is null even when overrides exist.
                var defaultMeta = this.BaseCustomMetadata;
                if (defaultMeta == null)
                {
                    return null;
                }
                return defaultMeta.CopyAddOverrides(this._customMetadataOverrides);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
    public virtual List<string> CustomMetadataValidationIssues
    {
        get
        {
            var list = new List<string>();
            var meta = this.CustomMetaData;
            // With no merged metadata the result is empty; otherwise the merged copy's execution
            // issues are returned.
            if (meta == null)
            {
                return list;
            }
            return meta.MetadataExecutionIssues;
        }
    }
    #endregion

    #region Undo-Redo
    public virtual UndoRedoManager UndoRedoManager
    {
        get
        {
            // The getter creates the manager with recording off, so AddUndoRedoAction always has a
            // manager to hand actions to.
            if (this._undoRedoManager == null)
            {
                this._undoRedoManager = new UndoRedoManager
                {
                    IsUndoRedoEnabled = false
                };
            }
            return this._undoRedoManager;
        }
    }
    public virtual void AddUndoRedoAction<T>(string actionName, Action<T> action, T oldValue, T newValue)
    {
        try
        {
            // The action is labelled with the object's Name at the time of the call; since the
            // Name setter calls this before changing the field, a rename is labelled with the old
            // name.
            this.UndoRedoManager.AddAction(new UndoRedoPropertyAction<T>(Name, actionName, action, oldValue, newValue));
        }
        catch (Exception ex)
        {
            // Failures are logged and swallowed, so a property setter still completes when
            // recording an undo action fails.
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }
    #endregion

    #region DatabaseTrust

    public DatabaseTrustIndexSummary? GetDatabaseTrustSummary(List<ISerializor>? scannedObjects = null)
    {
        try
        {
            if (scannedObjects == null)
            {
                // A new list is created when none is passed; the same list instance is then handed
                // down through UpdateDatabaseTrustSummary.
                scannedObjects = [];
            }

            var summary = new DatabaseTrustIndexSummary
            {
                FileObject = this,
                MinimumTrustIndex = -1
            };

            UpdateDatabaseTrustSummary(summary, scannedObjects);

            // The index that we found should be the lowest index that generated
            // an error message.  Therefore we need the caller to know about the index
            // so that they can file an issue to the relevant index.

            if (summary.MinimumTrustIndex < 0)
            {
                return null;
            }

            return summary;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // Errors are logged and reported as null, the same result as finding no index.
            return null;
        }
    }

    public virtual void UpdateDatabaseTrustSummary(DatabaseTrustIndexSummary summary, List<ISerializor> scannedObjects)
    {
        // The base implementation hands this object, the summary and the scanned list to
        // SerializationHelper, which updates the summary in place.
        SerializationHelper.GetDatabaseTrustSummary(summary, this, scannedObjects);
    }

    #endregion
}
