/*
 * Rebuilds ISerializor objects from XML and reads related descriptor lists from the same XML. A
 * full load first fills a SharedSerializedObjectList from the root's asm and typ children, which
 * are index tables of assembly and type names. It then deserializes each shr child recursively
 * into a shared object that nested elements can refer to. The root's aIx and tIx indexes then pick
 * the class, which is created by reflection and fills itself through LoadXML with the same
 * parameters and table. Every public Deserialize overload funnels into the five-parameter one,
 * supplying empty parameters, a null table, a null dynamic list or a discarded error list.
 */
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Plugins;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace PelneRex.Shared.Serialization
{
    public static class Deserializor
    {
        /// <summary>
        /// Throws SerializationException when the built object is not a T, for example when a
        /// subclass was expected but a base instance was stored.
        /// </summary>
        public static T Deserialize<T>(XElement elemRoot) where T : ISerializor
        {
            var deserialized = Deserialize(elemRoot, new Dictionary<string, object>());

            if (!(deserialized is T))
            {
                throw SerializationException.TypeMismatchWithDeserializedObject();
            }
            return (T)deserialized;
        }

        public static ISerializor Deserialize(XElement elemRoot)
        {
            return Deserialize(elemRoot, new Dictionary<string, object>());
        }

        public static ISerializor Deserialize(XElement elemRoot, Dictionary<string, object> param)
        {
            return Deserialize(elemRoot, param, null);
        }

        public static ISerializor Deserialize(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects)
        {
            return Deserialize(elemRoot, param, sharedObjects, null);
        }

        /// <summary>
        /// Load errors from failing shared objects are discarded here; call the out overload to see
        /// them.
        /// </summary>
        public static ISerializor Deserialize(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, List<DependentObject> dynamicObjects)
        {
            return Deserialize(elemRoot, param, sharedObjects, dynamicObjects, out _);
        }

        [System.ComponentModel.Localizable(false)]
        public static ISerializor Deserialize(XElement elemRoot, Dictionary<string, object> param, SharedSerializedObjectList sharedObjects, List<DependentObject> dynamicObjects, out List<string> loadErrors)
        {
            try
            {
                // Assigned first so that every normal return carries a list, even an empty one.
                loadErrors = new List<string>();

                // Only the presence of the key matters: a parameter "IsPartialLoad" with value
                // false still turns partial loading on.
                var isPartialLoad = false;
                if (param is not null &&
                    param.ContainsKey("IsPartialLoad"))
                {
                    isPartialLoad = true;
                }

                // A new table is built when none is passed or when this element carries its own
                // asm entries. Nested calls for shr children pass the table in, so they resolve
                // aIx and tIx against the parent's indexes.
                if (sharedObjects is null ||
                    elemRoot.Elements("asm").Count() > 0)
                {
                    sharedObjects = new SharedSerializedObjectList();

                    foreach (var elemAssembly in elemRoot.Elements("asm"))
                    {
                        // A missing ix attribute makes Value throw, and a non-numeric one makes
                        // Convert throw; either aborts the whole call through the outer catch.
                        var index = Convert.ToInt32(elemAssembly.Attribute("ix").Value);
                        var value = elemAssembly.Value;
                        sharedObjects.AddAssembly(index, value);
                    }

                    foreach (var elemType in elemRoot.Elements("typ"))
                    {
                        var index = Convert.ToInt32(elemType.Attribute("ix").Value);
                        var value = elemType.Value;
                        sharedObjects.AddType(index, value);
                    }

                    // The dynamic list is attached before the shr children are read, so nested
                    // deserializations that receive this table already see it.
                    if (dynamicObjects is not null)
                    {
                        sharedObjects.DynamicObjects = dynamicObjects;
                    }

                    foreach (var elemSharedObject in elemRoot.Elements("shr"))
                    {
                        try
                        {
                            // The shr entry's first child element is deserialized with an empty
                            // parameter dictionary, so partial loading is not passed down. An ip
                            // attribute of "1" marks the entry as skippable. The object is built
                            // before the skip test, so a skipped entry is still deserialized but
                            // not added to the table.
                            var sharedObject = new SharedSerializedObject()
                            {
                                Index = Convert.ToInt32(elemSharedObject.Attribute("ix").Value),
                                Object = Deserialize(
                                    elemSharedObject.Elements().First(),
                                    new Dictionary<string, object>(),
                                    sharedObjects),
                                IgnoreIfPartial = elemSharedObject.Attribute("ip") != null && 
                                    elemSharedObject.Attribute("ip").Value == "1"
                            };

                            // If this is a partial load, skip loading this item if it can be skipped.
                            if (isPartialLoad && sharedObject.IgnoreIfPartial)
                            {
                                continue;
                            }

                            sharedObjects.AddObject(sharedObject);
                        }
                        catch (Exception e)
                        {
                            loadErrors.Add(e.Message);
                            var elemObject = elemSharedObject.Elements().FirstOrDefault();

                            if (elemObject is not null)
                            {
                                LoggerHelper.Log($"{Globalization.Shared.ErrorDeserializingObject}: {elemObject};", TraceEventType.Error, "Business Error");
                            }
                            else
                            {
                                LoggerHelper.Log(Globalization.Shared.ErrorDeserializingObject, TraceEventType.Error, "Business Error");
                            }
                            if (e.InnerException is null)
                            {
                                LoggerHelper.Log(e.Message, TraceEventType.Error, "Business Error");
                            }
                            else
                            {
                                LoggerHelper.Log(e.Message + ", " + e.InnerException.Message, TraceEventType.Error, "Business Error");
                            }
                        }
                    }
                }
                else if (dynamicObjects is not null)
                {
                    sharedObjects.DynamicObjects = dynamicObjects;
                }

                // Check whether the object being deserialized has already been deserialized as a dynamic object
                if (elemRoot.Attribute("id") is not null)
                {
                    // With a vcId attribute, the lookup result is returned whatever it is. Without
                    // one, only a non-null match short-circuits; otherwise a new instance is built
                    // below.
                    var id = new Guid(elemRoot.Attribute("id").Value);
                    if (elemRoot.Attribute("vcId") is not null)
                    {
                        var vcid = new Guid(elemRoot.Attribute("vcId").Value);
                        return sharedObjects.GetDynamicObject(id, vcid);
                    }
                    else
                    {
                        var get = sharedObjects.GetDynamicObject(id);
                        if (get is not null)
                        {
                            return get;
                        }
                    }
                }

                // aIx and tIx are indexes into the tables filled above. The resolved item supplies
                // the class and assembly names actually used to create the object.
                var item = PluginClassCreator.GetAssemblyItem(
                    sharedObjects.GetAssembly(Convert.ToInt32(elemRoot.Attribute("aIx").Value)),
                    sharedObjects.GetType(Convert.ToInt32(elemRoot.Attribute("tIx").Value)));

                var className = item.NewClass;
                var assemblyName = item.NewAssembly;

                ISerializor retObj = null;
                var assembly = PluginHelper.GetAssembly(assemblyName);

                Type[] genericTypes = null;
                // genA and genT name the assembly and type of a single generic argument; only one
                // type argument is ever built.
                if (elemRoot.Attribute("genA") != null)
                {
                    var generTypeAssebmly = elemRoot.Attribute("genA").Value;
                    var generSerializorType = elemRoot.Attribute("genT").Value;
                    var genericAssembly = PluginHelper.GetAssembly(generTypeAssebmly);
                    var genericType = genericAssembly.GetType(generSerializorType);
                    genericTypes = new[] { genericType };
                }

                if (genericTypes is null)
                {
                    // The lookup ignores case and returns null instead of throwing when the class
                    // is missing. EnsureSerializorType lets a null type through.
                    EnsureSerializorType(assembly.GetType(className, false, true));
                    retObj = (ISerializor)assembly.CreateInstance(
                        className,
                        true,
                        BindingFlags.Default,
                        null,
                        null,
                        null,
                        null);
                }
                else
                {
                    // Keeps everything up to and including the backtick and appends 1. For
                    // example, "Ns.Box`1[[Arg]]" becomes "Ns.Box`1". A name without a backtick
                    // becomes just "1", because IndexOf returns -1.
                    className = className[..(className.IndexOf("`") + 1)] + "1";
                    var constructedType = assembly.GetType(className).MakeGenericType(genericTypes);
                    EnsureSerializorType(constructedType);
                    retObj = (ISerializor)Activator.CreateInstance(constructedType);
                }

                if (retObj is not null)
                {
                    var retSerializor = retObj;
                    // The ps value is parsed as a 16-bit number and cast to the state enum. It is
                    // applied after LoadXML, so it overrides whatever state loading left.
                    retSerializor.LoadXML(elemRoot, param, sharedObjects);
                    retSerializor.PersistanceState = (ePersistanceState)Convert.ToInt16(elemRoot.Attribute("ps").Value);
                }

                if (elemRoot.Attribute("vcIdu") != null)
                {
                    retObj.VersionControlID = Guid.Parse(elemRoot.Attribute("vcIdu").Value);
                }

                // Only the object returned by this call is flagged; shared objects built in nested
                // calls received empty parameters.
                if (isPartialLoad)
                {
                    retObj.IsPartiallyLoaded = true;
                }

                return retObj;
            }
            catch (Exception e)
            {
                // Any failure is logged and rethrown unchanged, so callers still receive the
                // original exception.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// A null type passes. A non-null type that does not implement ISerializor throws the same
        /// mismatch error as the generic Deserialize.
        /// </summary>
        private static void EnsureSerializorType(Type type)
        {
            if (type is not null && !typeof(ISerializor).IsAssignableFrom(type))
            {
                throw SerializationException.TypeMismatchWithDeserializedObject();
            }
        }

        [System.ComponentModel.Localizable(false)]
        public static List<DynamicObject> GetDynamicObjectIDs(XElement elemRoot)
        {
            var retObjs = new List<DynamicObject>();
            var dynamicObjects = elemRoot.Elements("dObj");
            if (dynamicObjects.Count() > 0)
            {
                // Scans obj elements at any depth and keeps those whose vcId parses as a Guid,
                // mapping their id text to that Guid.
                var sharedVcIds = elemRoot
                    .Descendants("obj")
                    .Where(e => Guid.TryParse(e.Attribute("vcId")?.Value, out _))
                    .Select(e => new
                    {
                        ID = e.Attribute("id")?.Value,
                        VCID = Guid.Parse(e.Attribute("vcId")?.Value)
                    })
                    .ToList();
                foreach (var elemDObj in elemRoot.Elements("dObj"))
                {
                    // dObj entries whose text is not a Guid are skipped silently.
                    if (Guid.TryParse(elemDObj.Value, out var guid))
                    {
                        // VersionControlID is matched by exact string comparison of the id
                        // attribute against the dObj text, using the first match. A difference in
                        // case or Guid format leaves it null.
                        var dObj = new DynamicObject
                        {
                            ID = guid,
                            Name = elemDObj.Attribute("n")?.Value,
                            Type = elemDObj.Attribute("t")?.Value,
                            IsLoose = elemDObj.Attribute("l") != null,
                            IsLoadOnDemand = elemDObj.Attribute("d") != null,
                            IsLoadDependenciesDisabled = elemDObj.Attribute("dDP") != null,
                            IsLoadSeperateDependancy = elemDObj.Attribute("lsDP") != null,
                            IsPartiallyLoadedDependency = elemDObj.Attribute("pLDP") != null,
                            IgnoreIfPartial = elemDObj.Attribute("iIP") != null,
                            VersionControlID = sharedVcIds.FirstOrDefault(i => i.ID == elemDObj.Value)?.VCID
                        };

                        // Entries carrying an x attribute are parsed but left out of the result.
                        if (elemDObj.Attribute("x") == null)
                        {
                            retObjs.Add(dObj);
                        }
                    }
                }
            }
            return retObjs;
        }

        [System.ComponentModel.Localizable(false)]
        public static List<Guid> GetDependentAttachmentIds(XElement elemRoot)
        {
            try
            {
                var attachmentIds = new List<Guid>();
                foreach (var elemAttachment in elemRoot.Elements("dAttch"))
                {
                    if (elemAttachment.Attribute("i") is not null &&
                        Guid.TryParse(elemAttachment.Attribute("i").Value, out var id))
                    {
                        attachmentIds.Add(id);
                    }
                }

                return attachmentIds;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }
}
