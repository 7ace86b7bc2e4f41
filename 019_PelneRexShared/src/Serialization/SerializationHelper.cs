#nullable enable

namespace PelneRex.Shared.Serialization {
    using PelneRex.Shared.DatabaseAccess;
    using PelneRex.Shared.DatabaseTrust;
    using PelneRex.Shared.Exceptions;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Resonance.Web.Shared.Security;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;

    /// <summary>
    /// Helper for performing serialization. Any classes inheriting from SerializorBase will mostly use this
    /// class internally to perform the serialization to or from XML.
    /// </summary>
    public static class SerializationHelper {

        /// <summary>
        /// A lookup of the serializor properties that are on a given type.
        /// </summary>
        private static readonly Dictionary<Type, List<SerializorPropertyInfo>> _serializorPropertyLookup = new Dictionary<Type, List<SerializorPropertyInfo>>();

        /// <summary>
        /// A lookup of the parent serializor properties that are on a given type.
        /// </summary>
        internal static Dictionary<Type, List<ParentSerializorLookup>> _serializorParentPropertyLookup = new Dictionary<Type, List<ParentSerializorLookup>>();

        /// <summary>
        /// A property together with its serialization order.
        /// </summary>
        private struct SerializableProperty {
            public PropertyInfo PropertyInfo { get; set; }
            public int Order { get; set; }
        }

        /// <summary>
        /// Logs an error and also generates the serializor exception.
        /// </summary>
        private static Exception LogError(Exception exception, string function, object? parentObject, PropertyInfo? propertyInfo) {
            // Everything is wrapped so logging can never replace the original error; on any
            // failure the original exception is returned unchanged.
            try {
                // **
                // ** If the parent object is not defined then no error will be produced, and it is assumed that this exception
                // ** is expected/handled in the context where it is called.
                // **
                if (parentObject == null) {
                    // With no parent object, the exception is passed back as is, without logging
                    // or wrapping.
                    return exception;
                }
                // **
                // ** If the exception is not actually a serializer exception it will be logged. If the exception is
                // ** a serializer exception then it is assumed to already have been logged by a serializor (since this)
                // ** method wraps the exception with more context.
                // **
                if (exception is not Exceptions.SerializationException) {
                    try {
                        LoggerHelper.HandleException(exception, "Business Error");
                    } catch (Exception) {
                    }
                }

                string typeName = "";
                string name = "*NA*";
                string id = "*NA*";
                if (parentObject is ISerializor serializorObj) {
                    typeName = serializorObj.TypeName;
                    name = serializorObj.Name;
                    id = serializorObj.ID.ToString();
                } else {
                    typeName = parentObject.GetType().FullName ?? string.Empty;
                }
                string message = Shared.SerializerErrorFunctionTypePropertyNameID!;
                // The resource format is filled as {0} function, {1} type name, {2} name, {3}
                // property name and {4} ID.
                message = string.Format(message, function, typeName, name, propertyInfo!.Name, id);
                LoggerHelper.Log(message, "General", TraceEventType.Error);
                // Callers throw this result, and each level's catch of SerializationException
                // rethrows it without logging it a second time.
                return new Exceptions.SerializationException(message, exception);
            } catch (Exception) {
                return exception;
            }
        }

        /// <summary>
        /// Gets a list of shared objects from the supplied serializable object. This method looks for serializable properties, which
        /// are those inheriting from SerializorBase, which have been marked as "IsPrimaryReference". A list of types is also returned which
        /// can be used to configure the serializer when performing advanced serialization. From here, nested serializable
        /// objects are found and then they potentially also have this method called.
        /// </summary>
        /// <param name="objToSerialize">An serializable object, which inherits from SerializorBase</param>
        /// <param name="objects">A reference to the shared object list.</param>
        /// <param name="param">Intended for parameters as used by certain components.</param>
        /// <param name="isTopObject">Should only be true if this is the outer most serializable object (the one being initially serialized).</param>
        public static void GetSharedObjects(object objToSerialize, SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializerProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToSerialize);
                foreach (var pInfo in colProperties) {
                    try {
                        SerializorProperty att = pInfo.SerializorInfo;
                        object? propertyValue = pInfo.PropInfo.GetValue(objToSerialize, null);
                        // ** As long as the value is not null perform further checks.
                        if (propertyValue != null) {
                            // Only primary references, or anything on the outer most object, are
                            // always walked. Other serializors are walked only if not yet in the
                            // list, which stops the recursion at objects already seen.
                            // A collection is never in the list itself, so its items are always listed.
                            bool doCheck = false;
                            // ** If the reference is marked as primary, do the check
                            if (att.IsPrimaryReference || isTopObject) {
                                doCheck = true;
                            } else if (propertyValue is ISerializor) {
                                doCheck = !objects.DoesObjectExists((ISerializor)propertyValue);
                            } else {
                                doCheck = true;
                            }
                            // ** If we need to perform the check...
                            if (doCheck) {
                                // ** Serializable type...
                                if (propertyValue is ISerializor) {
                                    var sObj = (ISerializor)propertyValue;
                                    // ** If the object is not dynamic we need to continue recursively.
                                    if (objects.GetDynamicObject(sObj.ID) == null && !att.AssumeAlwaysDynamic) {
                                        sObj.GetSharedObjects(objects, att.SerializationParameters, false);
                                    }
                                    // ** Add the shared object now.
                                    objects.AddObject(sObj, att.SerializationParameters, att.IsIgnoreIfPartial);
                                    // ** Collection of Serializable Objects..
                                } else if (pInfo.PropInfo.PropertyType.IsGenericType || (pInfo.PropInfo.PropertyType.BaseType is not null && pInfo.PropInfo.PropertyType.BaseType.IsGenericType)) {
                                    if (propertyValue is System.Collections.IEnumerable) {
                                        Type[]? types = null;
                                        if (pInfo.PropInfo.PropertyType.IsGenericType) {
                                            types = pInfo.PropInfo.PropertyType.GetGenericArguments();
                                        } else {
                                            types = pInfo.PropInfo.PropertyType.BaseType!.GetGenericArguments();
                                        }
                                        // Only the first generic argument is checked, so
                                        // dictionary-like types are judged by their key type.
                                        if (UsesISerializorInterface(types[0])) {
                                            // ** Serialization of serialization object...
                                            var colSerializable = new List<ISerializor>((from ISerializor p in (System.Collections.IEnumerable)propertyValue! select p));
                                            foreach (var s in colSerializable) {
                                                // ** If the object is not dynamic we need to continue recursively.
                                                if (objects.GetDynamicObject(s.ID) == null && !att.AssumeAlwaysDynamic) {
                                                    s.GetSharedObjects(objects, att.SerializationParameters, false);
                                                }
                                                // ** Add the shared object now.
                                                objects.AddObject(s, att.SerializationParameters, att.IsIgnoreIfPartial);
                                            }
                                        } else if(types[0].IsClass) {

                                            // ** Object array/list etc.
                                            var colClasses = new List<object>((from object p in (System.Collections.IEnumerable)propertyValue! select p));

                                            for (int i = 0; i < colClasses.Count; i++) {
                                                var objClass = colClasses[i];
                                                // ** Call it again so that we can go further up the chain...
                                                GetSharedObjects(objClass, objects, att.SerializationParameters, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch(Exception ex) {
                        throw LogError(ex, "GetSharedObjects", objToSerialize, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Used to dynamically determine the objects that are to be served when loading the serialized object.
        /// This serves a very important purpose since everything is loaded just-in-time since the serialized objects
        /// are eager-loaded from the database. (Virtual Keyword) means it can be loaded dynamically, and therefore
        /// this method discovers them. This method must also be capable of discovering objects inside collections.
        /// </summary>
        /// <param name="objToSerialize">The object whose properties are scanned.</param>
        /// <param name="savedObjects">The list of dynamic dependent objects being built.</param>
        /// <param name="isTopObject">Whether this is the outer most object being scanned.</param>
        /// <param name="forceIsDynamic">Whether dependencies are forced to be treated as dynamic.</param>
        public static void GetDynamicDependantObjects(object objToSerialize, List<DynamicDependendObject> savedObjects, bool isTopObject, bool forceIsDynamic) {
            try {
                PropertyInfo[] properties = objToSerialize.GetType().GetProperties();
                foreach (PropertyInfo pInfo in properties) {
                    try {
                        Attribute[] att = Attribute.GetCustomAttributes(pInfo);
                        foreach (var item in att) {
                            if (item is SerializorProperty) {
                                var serializorProperty = item as SerializorProperty;
                                // Only primary references, or any property on the outer most
                                // object, are scanned, and IsGetDynamicReferencesDisabled opts a
                                // property out completely.
                                if ((serializorProperty!.IsPrimaryReference || isTopObject) && !serializorProperty!.IsGetDynamicReferencesDisabled) {
                                    var propValue = pInfo.GetValue(objToSerialize, null);

                                    if(serializorProperty!.IsDynamic) {
                                        // ** A dynamic property, so return it as a dynamic object.
                                        if (propValue != null && propValue is ISerializor) {
                                            // For a single value, forceIsDynamic is passed as the
                                            // always-dynamic flag, so forcing makes every
                                            // single-valued dynamic property count as dynamic.
                                            AddDynamicObject(savedObjects, ((ISerializor)pInfo.GetValue(objToSerialize, null)!)!, serializorProperty!.IsLooseDependency, serializorProperty!.IsLoadOnDemandDependency, serializorProperty!.IsLoadDynamicDependenciesDisabled, serializorProperty!.AssumeAlwaysDynamic || forceIsDynamic, serializorProperty!.IsSeperateLoadDependancy, serializorProperty!.IsPartialLoadDependency, serializorProperty!.IsIgnoreIfPartial);
                                        } else if (propValue != null && (pInfo.PropertyType.IsGenericType || (pInfo.PropertyType.BaseType is not null && pInfo.PropertyType.BaseType.IsGenericType))) {
                                            if (propValue is System.Collections.IEnumerable) {
                                                Type[]? types = null;
                                                if (pInfo.PropertyType.IsGenericType) {
                                                    types = pInfo.PropertyType.GetGenericArguments();
                                                } else {
                                                    types = pInfo.PropertyType.BaseType!.GetGenericArguments();
                                                }
                                                if (UsesISerializorInterface(types[0])) {
                                                    var vals = (System.Collections.IEnumerable)propValue!;
                                                    foreach (var val in vals) {

                                                        // ** We are dealing with the collection containing serializable objects...
                                                        AddDynamicObject(savedObjects, ((ISerializor)val)!, serializorProperty!.IsLooseDependency, serializorProperty!.IsLoadOnDemandDependency, serializorProperty!.IsLoadDynamicDependenciesDisabled, serializorProperty!.AssumeAlwaysDynamic, serializorProperty!.IsSeperateLoadDependancy, serializorProperty!.IsPartialLoadDependency, serializorProperty!.IsIgnoreIfPartial);
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        if (propValue != null) {
                                            if (propValue is ISerializor) {
                                                var serToSerialize = (ISerializor)propValue;
                                                // NeverRefDynamicDependencies stops the search at
                                                // this property, so nothing under it is collected.
                                                if (serializorProperty!.NeverRefDynamicDependencies) {
                                                    // *** Skip the Reference Loading against this property...
                                                    continue;
                                                }
                                                serToSerialize!.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);
                                                continue;
                                            }
                                        }
                                        if (propValue != null) {
                                            if (pInfo.PropertyType.IsGenericType || (pInfo.PropertyType.BaseType is not null && pInfo.PropertyType.BaseType.IsGenericType)) {
                                                if (propValue is System.Collections.IEnumerable) {
                                                    Type[]? types = null;
                                                    if (pInfo.PropertyType.IsGenericType) {
                                                        types = pInfo.PropertyType.GetGenericArguments();
                                                    } else {
                                                        types = pInfo.PropertyType.BaseType!.GetGenericArguments();
                                                    }
                                                    if (UsesISerializorInterface(types[0])) {
                                                        var vals = (System.Collections.IEnumerable)propValue!;
                                                        foreach (var val in vals) {

                                                            // ** We are dealing with the collection containing serializable objects...
                                                            ISerializor? serToSerialize = val as ISerializor;
                                                            // Every item is treated as ISerializor, so a null
                                                            // item throws here.
                                                            serToSerialize!.GetDynamicDependantObjects(savedObjects, false, forceIsDynamic);

                                                        }
                                                    } else if (types[0].IsClass) {
                                                        // ** Object array/list etc.
                                                        var colClasses = new List<object>((from object p in (System.Collections.IEnumerable)propValue! select p));

                                                        for (int i = 0; i < colClasses.Count; i++) {
                                                            var objClass = colClasses[i];
                                                            // ** Call it again so that we can go further up the chain...
                                                            GetDynamicDependantObjects(objClass, savedObjects, false, forceIsDynamic);
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "GetDynamicDependantObjects", objToSerialize, pInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds the specified ISerializor object to the list of DynamicDependendObjects and/or performs
        /// the additional check by calling GetDynamicDependantObjects on the object itself.
        /// </summary>
        /// <param name="savedObjects">The list of dynamic dependent objects being worked on.</param>
        /// <param name="obj">The object to possibly add to the list if it is dynamic or if forced.</param>
        /// <param name="isLooseDependency">Whether the object is a loose dependency.</param>
        /// <param name="isLoadOnDemand">indicates if the object load on demand..</param>
        /// <param name="isLoadDependenciesDisabled">disable the load dependencies control</param>
        /// <param name="isAssumeAlwaysDynamicOn">Force Dynamic Dependency</param>
        /// <param name="isLoadSeperateDependancy">Whether the object is loaded as a separate dependency.</param>
        public static void AddDynamicObject(List<DynamicDependendObject> savedObjects, ISerializor obj, bool isLooseDependency, bool isLoadOnDemand, bool isLoadDependenciesDisabled = false, bool isAssumeAlwaysDynamicOn = false, bool isLoadSeperateDependancy = false, bool isPartialLoadDependency = false, bool isIgnoreIfPartial = false) {
            try {
                if (obj != null) {
                    // A partial-load dependency is recorded even if the object itself is not
                    // dynamic.
                    if (obj.IsDynamic || isAssumeAlwaysDynamicOn || isPartialLoadDependency) {
                        // Duplicates are caught by ID, so the first entry for an ID keeps its
                        // flags and later ones are dropped.
                        if (!savedObjects.Where(dObj => dObj.SerializorObject.ID == obj.ID).Any()) {
                            savedObjects.Add(
                                new DynamicDependendObject
                                {
                                    SerializorObject = obj,
                                    IsLooseDependency = isLooseDependency,
                                    IsLoadOnDemand = isLoadOnDemand,
                                    IsLoadDependenciesDisabled = isLoadDependenciesDisabled,
                                    IsLoadSeperateDependency = isLoadSeperateDependancy,
                                    IsPartialLoad = isPartialLoadDependency,
                                    IsIgnoreIfPartial = isIgnoreIfPartial
                                }
                            );
                        }
                    } else {
                        // A non-dynamic object is not recorded; its own properties are searched
                        // instead.
                        obj.GetDynamicDependantObjects(savedObjects, false, false);
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Updates the serializor objects with session objects from the supplied session object list.
        /// This is called after deserialization has been performed. This method cycles through all properties,
        /// and any serializor objects it finds it updates from what is in session. This primarily handles the case
        /// where there is a single dynamic instance of a serializable object in the dashboard (such as a data source)
        /// and multiple screens refer to the serializable object, and thus in each case need to be updated to be
        /// the same object that is in the cloud at the time (the dashboard object). This method then calls itself
        /// recursively to ensure each nested serializor object is also updated.
        /// </summary>
        /// <param name="objToSerialize">The serializor object to update from session.</param>
        /// <param name="cloud">The session object to use.</param>
        public static void UpdateFromSessionObjects(object objToSerialize, SessionObjects cloud) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializerProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToSerialize);
                foreach (var pInfo in colProperties) {
                    try {
                        SerializorProperty att = pInfo.SerializorInfo;
                        // ** Do we need to process this column?
                        if (att.IsPrimaryReference) {
                            PropertyInfo propInfo = pInfo.PropInfo;
                            // ** Current property value is serializable object...
                            var propValue = propInfo.GetValue(objToSerialize, null);
                            if (propValue != null && propValue is ISerializor) {
                                var serValue = propValue as ISerializor;
                                // **
                                // ** Check if the property only needs to be updated from session and
                                // ** not recursively maintained.
                                // **
                                if (att.IsUpdatableFromSession) {
                                    // ** Check if this is a database object, and if it is look
                                    // ** for an override on the database level. This allows objects
                                    // ** per database to be configured with source data drop-in replacements.
                                    ISerializor sessionObj = null!;
                                    // A database object may have a database-specific replacement
                                    // in session, found by its DatabaseID.
                                    if(objToSerialize is IDatabaseObject && (objToSerialize as IDatabaseObject) != null) {
                                        sessionObj = cloud.GetUpdate(serValue!, (objToSerialize as IDatabaseObject)!.DatabaseID);
                                    } else {
                                        sessionObj = cloud.GetUpdate(serValue!);
                                    }
                                    // ** If the object is not found, raise a warning.
                                    if(sessionObj == null) {
                                        LoggerHelper.Log(String.Format(Shared.ErrorUpdatingObjectFromSessionUnableToLocateTypeNameInSession!, serValue!.Name, serValue!.TypeName), TraceEventType.Warning, "Business Error");
                                    }
                                    // The property is set even if no session object is found, so a
                                    // missing object becomes null after the warning.
                                    propInfo.SetValue(objToSerialize, sessionObj, null);
                                } else {
                                    // **
                                    // ** Check for property attributes which we want to avoid updating
                                    // ** from the session cloud (for example dynamic properties).
                                    // **
                                    if (!att.IsDynamic || !serValue!.IsDynamic) {
                                        if(!att.AssumeAlwaysDynamic) {
                                            // **** Call itself again to loop until there are no remaining
                                            // **** serializor objects to update.
                                            serValue!.UpdateFromSessionObjects(cloud);
                                        }
                                    }
                                }
                            } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                                if (propValue is System.Collections.IEnumerable) {
                                    Type[]? types = null;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        types = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }
                                    // ** Serialization of serialization object...
                                    if (UsesISerializorInterface(types[0])) {
                                        object? newCollection = null;

                                        // ** Only handle serializable objects being stored in the
                                        // ** collection, not clr types.
                                        var propValueSer = (System.Collections.IEnumerable)propValue!;

                                        if (att.IsUpdatableFromSession) {
                                            // ** Create a new collection because we only want to add the objects in
                                            // ** session.
                                            newCollection = Activator.CreateInstance(propInfo.PropertyType);
                                        }

                                        foreach (var valueInCollection in propValueSer!) {
                                            var serValue = valueInCollection as ISerializor;
                                            // **
                                            // ** Check if the property only needs to be updated from session and
                                            // ** not recursively maintained.
                                            // **
                                            if (att.IsUpdatableFromSession) {
                                                // ** Check if this is a database object, and if it is look
                                                // ** for an override on the database level. This allows objects
                                                // ** per database to be configured with source data drop-in replacements.
                                                ISerializor sessionObj = null!;
                                                if (objToSerialize is IDatabaseObject && (objToSerialize as IDatabaseObject) != null) {
                                                    sessionObj = cloud.GetUpdate(serValue!, (objToSerialize as IDatabaseObject)!.DatabaseID);
                                                } else {
                                                    sessionObj = cloud.GetUpdate(serValue!);
                                                }
                                                // ** If the object is not found, raise a warning.
                                                if (sessionObj == null) {
                                                    LoggerHelper.Log(String.Format(Shared.ErrorUpdatingObjectFromSessionUnableToLocateTypeNameInSession!, serValue!.Name, serValue!.TypeName), TraceEventType.Warning, "Business Error");
                                                } else {
                                                    object[] args = new object[] { sessionObj };
                                                    propInfo.PropertyType.InvokeMember("Add", BindingFlags.InvokeMethod, null, newCollection, args);
                                                }
                                            } else {
                                                // **
                                                // ** Check for property attributes which we want to avoid updating
                                                // ** from the session cloud (for example dynamic properties).
                                                // **
                                                if (!att.IsDynamic || !serValue!.IsDynamic) {
                                                    if (!att.AssumeAlwaysDynamic) {
                                                        // **** Call itself again to loop until there are no remaining
                                                        // **** serializor objects to update.
                                                        serValue!.UpdateFromSessionObjects(cloud);
                                                    }
                                                }
                                            }
                                        }

                                        if (att.IsUpdatableFromSession) {
                                            // The rebuilt collection replaces the property only
                                            // after every member has been looked up.
                                            propInfo.SetValue(objToSerialize, newCollection, null);
                                        }

                                    } else {
                                        // ** Collection of CLR objects /classes.
                                        if (types[0].IsClass) {
                                            // ** Object array/list etc.
                                            var colClasses = new List<object>((from object p in (System.Collections.IEnumerable)propValue! select p));

                                            for (int i = 0; i < colClasses.Count; i++) {
                                                var objClass = colClasses[i];
                                                // ** Call it again so that we can go further up the chain...
                                                UpdateFromSessionObjects(objClass, cloud);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "UpdateFromSessionObjects", objToSerialize, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Collects the assembly qualified type names of the serializor objects that are updatable from session.
        /// </summary>
        /// <param name="objToSerialize">The object whose properties are scanned.</param>
        /// <param name="types">The list of type names being built.</param>
        public static void GetConfigurationClasses(object objToSerialize, List<string> types) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializerProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToSerialize);
                foreach (var pInfo in colProperties) {
                    try {
                        SerializorProperty att = pInfo.SerializorInfo;
                        if (att.IsPrimaryReference) {

                            PropertyInfo propInfo = pInfo.PropInfo;
                            // ** Current property value is serializable object...
                            var propValue = propInfo.GetValue(objToSerialize, null);
                            var serValue = propValue as ISerializor;
                            if (serValue != null) {
                                // **
                                // ** Check if the property only needs to be updated from session and
                                // ** not recursively maintained.
                                // **
                                if (att.IsUpdatableFromSession) {

                                    // ** Add the type
                                    string typeName = serValue.GetType().AssemblyQualifiedName;
                                    // Each type appears only once, whatever number of objects
                                    // share it.
                                    if (!types.Contains(typeName)) {
                                        types.Add(typeName);
                                    }
                                } else {
                                    // **
                                    // ** Check for property attributes which we want to avoid updating
                                    // ** from the session cloud (for example dynamic properties).
                                    // **
                                    if (!att.IsDynamic || !serValue.IsDynamic) {
                                        if (!att.AssumeAlwaysDynamic) {
                                            // **** Call itself again to loop until there are no remaining
                                            // **** serializor objects to update.
                                            GetConfigurationClasses(serValue, types);
                                        }
                                    }
                                }
                            } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                                if (propValue is System.Collections.IEnumerable) {
                                    Type[]? genericTypes = null;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        genericTypes = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        genericTypes = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }
                                    // ** Serialization of serialization object...
                                    if (UsesISerializorInterface(genericTypes[0])) {
                                        // ** Only handle serializable objects being stored in the
                                        // ** collection, not clr types.
                                        var propValueSer = (System.Collections.IEnumerable)propValue!;

                                        foreach (var valueInCollection in propValueSer!) {
                                            serValue = valueInCollection as ISerializor;
                                            // **
                                            // ** Check if the property only needs to be updated from session and
                                            // ** not recursively maintained.
                                            // **
                                            if (att.IsUpdatableFromSession) {

                                                // ** Add the type
                                                string typeName = serValue.GetType().AssemblyQualifiedName;
                                                if (!types.Contains(typeName)) {
                                                    types.Add(typeName);
                                                }
                                            } else {
                                                // **
                                                // ** Check for property attributes which we want to avoid updating
                                                // ** from the session cloud (for example dynamic properties).
                                                // **
                                                if (!att.IsDynamic || !serValue!.IsDynamic) {
                                                    if (!att.AssumeAlwaysDynamic) {
                                                        // **** Call itself again to loop until there are no remaining
                                                        // **** serializor objects to update.
                                                        GetConfigurationClasses(serValue!, types);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "GetConfigurationClasses", objToSerialize, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// If a property in the sessionObject refers to an object that does not
        /// exist in the referencedObjects collection, then it will be added.
        /// </summary>
        /// <param name="sessionObject">The session object whose properties are scanned.</param>
        /// <param name="referencedObjects">The list of objects to maintain.</param>
        public static void GetObjectsToMaintainBeforeUpdate(ISerializor sessionObject, List<ISerializor> referencedObjects) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializerProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(sessionObject);
                foreach (var pInfo in colProperties) {
                    try {
                        PropertyInfo propInfo = pInfo.PropInfo;
                        SerializorProperty att = pInfo.SerializorInfo;
                        var objValue = propInfo.GetValue(sessionObject, null);
                        if (objValue != null) {
                            // Dynamic objects, and properties forced dynamic, are skipped together
                            // with everything beneath them.
                            if (objValue is ISerializor && !((ISerializor)objValue).IsDynamic && !att.AssumeAlwaysDynamic) {
                                // Only properties marked MaintainReferenceOnUpdate are recorded,
                                // but every non-dynamic child is still searched, so marked
                                // references deeper down are found too.
                                if (att.MaintainReferenceOnUpdate && !referencedObjects.Contains((ISerializor)objValue)) {
                                    referencedObjects.Add((ISerializor)objValue);
                                }
                                GetObjectsToMaintainBeforeUpdate((ISerializor)objValue, referencedObjects);
                            } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                                if (objValue is System.Collections.IEnumerable) {
                                    Type[] types = null!;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        types = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }
                                    // ** Serialization of serialization object...
                                    if (UsesISerializorInterface(types[0])) {
                                        var colSerializable = (System.Collections.IEnumerable)objValue!;
                                        foreach (var listItem in colSerializable) {
                                            if (listItem is ISerializor && !((ISerializor)listItem).IsDynamic && !att.AssumeAlwaysDynamic) {
                                                if (att.MaintainReferenceOnUpdate && !referencedObjects.Contains((ISerializor)listItem)) {
                                                    referencedObjects.Add((ISerializor)listItem);
                                                }
                                                GetObjectsToMaintainBeforeUpdate((ISerializor)listItem, referencedObjects);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "GetObjectsToMaintainBeforeUpdate", sessionObject, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the properties contained with this object, including its child objects.
        /// </summary>
        /// <param name="objToSerialize">The object to return as serialized xml</param>
        /// <param name="elemProp">The root xml element to use during expansion of the object.</param>
        /// <param name="sharedObjects">A list of objects that is being maintained with all the shared objects.</param>
        /// <returns>The serialized Xml element containing all items within this serializable object.</returns>
        public static XElement GetPropertiesXML(object objToSerialize, XElement elemProp, SharedSerializedObjectList sharedObjects) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializorProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToSerialize);
                foreach (var pInfo in colProperties) {
                    try {
                        PropertyInfo propInfo = pInfo.PropInfo;
                        SerializorProperty att = pInfo.SerializorInfo;
                        var objValue = propInfo.GetValue(objToSerialize, null);
                        if (objValue != null) {

                            // ** Handle a serialized object
                            if (objValue is SerializorBase) {
                                // Serializor values are written only as an index into the shared
                                // object list, so the objects must already be in sharedObjects,
                                // for example from GetSharedObjects.
                                elemProp.SetAttributeValue(att.Tag!, sharedObjects.GetIndex((ISerializor)objValue!).ToString());
                            } else {

                                if ((propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) && objValue is System.Collections.IEnumerable) {
                                    Type[] types = null!;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        types = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }

                                    // ** If we find no entries in a collection we want to track this fact to avoid the next step incorrectly marking
                                    // ** it as ignored.
                                    bool hasEntries = false;

                                    // ** Serialization of serialization object...
                                    if (UsesISerializorInterface(types[0])) {
                                        foreach (var p in (System.Collections.IEnumerable)objValue!) {
                                            hasEntries = true;
                                            var serIDElemProp = new XElement(att.Tag!);
                                            elemProp.Add(serIDElemProp);
                                            // Each collection member becomes its own child element
                                            // holding only its shared index in "i".
                                            serIDElemProp.SetAttributeValue("i", (sharedObjects.GetIndex((ISerializor)p)).ToString());
                                        }
                                    } else if (types[0].IsValueType || types[0].FullName == "System.String") {
                                        // ** Serialize a standard value object.
                                        foreach (var p in (System.Collections.IEnumerable)objValue!) {
                                            hasEntries = true;
                                            var serValElemProp = new XElement(att.Tag!);
                                            elemProp.Add(serValElemProp);
                                            // Value items are written into "v" on their own child
                                            // element, which SetPropertiesFromXML reads back with
                                            // the same name.
                                            SerializeValue(serValElemProp, p, types[0], "v", att.PerformUTCDataConversion, att.IsEncryptionRequired, "o", att.RemoveNonPrintables);
                                        }
                                    } else if (types[0].IsClass) {

                                        // ** Object array/list etc.
                                        var colClasses = new List<object>((from object p in (System.Collections.IEnumerable)objValue! select p));

                                        for (int i = 0; i < colClasses.Count; i++) {
                                            var objClass = colClasses[i];
                                            // ** Call it again so that we can go further up the chain...
                                            hasEntries = true;
                                            var serIDElemProp = new XElement(att.Tag!);
                                            elemProp.Add(serIDElemProp);
                                            GetPropertiesXML(objClass, serIDElemProp, sharedObjects);
                                        }
                                    }

                                    // The "rpIgnore" marker is set only when the element is empty
                                    // so far. If an earlier property already wrote data, an empty
                                    // collection is not flagged.
                                    if (!hasEntries && !elemProp.Attributes().Any() && !elemProp.HasElements) {
                                        // ** An empty collection should be flagged.
                                        elemProp.SetAttributeValue("rpIgnore", "1");
                                    }
                                } else {
                                    // ** Serialize a standard value object.
                                    SerializeValue(elemProp, objValue, propInfo.PropertyType, att.Tag!, att.PerformUTCDataConversion, att.IsEncryptionRequired, "o", att.RemoveNonPrintables);
                                }
                            }
                            // ** Fixing data type serialization
                            if (propInfo.PropertyType.FullName == "System.Object" && objValue is ISerializor) {
                                // "s" marks an untyped property holding a serializor, so
                                // deserialization reads the attribute as a shared index. This runs
                                // after SerializeValue and overwrites any type name it may have
                                // written.
                                elemProp.SetAttributeValue(att.Tag + "dt", "s");
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "GetPropertiesXML", objToSerialize, pInfo.PropInfo);
                    }
                }
                return elemProp;
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the database trust index for the serializable objects contained within the outer
        /// serializable object.
        /// </summary>
        /// <param name="summary">The summary to update with the discovered trust information.</param>
        /// <param name="serObj">The serializor object to run the database trust scan on.</param>
        /// <param name="scannedObjects">A list of objects that have already been scanned, so that we don't scan them twice.</param>
        public static void GetDatabaseTrustSummary(DatabaseTrustIndexSummary summary, ISerializor? serObj, List<ISerializor> scannedObjects) {
            try {

                if (serObj == null) {
                    return;
                }

                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializorProperty attribute.
                // **
                var colProperties = GetSerializorPropertyInfos(serObj);
                foreach (var pInfo in colProperties) {
                    try {
                        PropertyInfo propInfo = pInfo.PropInfo;
                        SerializorProperty att = pInfo.SerializorInfo;
                        object? objValue = propInfo.GetValue(serObj, null);
                        // Separate-load and loose dependencies are left out of the trust summary.
                        if (objValue != null && !att.IsSeperateLoadDependancy && !att.IsLooseDependency) {
                            if (objValue is ISerializor) {
                                UpdateSerializorTrustIndex(summary, (ISerializor)objValue, scannedObjects);
                            } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                                if (objValue is System.Collections.IEnumerable) {
                                    Type[]? types = null;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        types = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }
                                    // ** Serialization of serialization object...
                                    if (UsesISerializorInterface(types[0])) {
                                        var colSerializable = (System.Collections.IEnumerable)objValue!;
                                        foreach (var listItem in colSerializable) {
                                            if (listItem is ISerializor) {
                                                UpdateSerializorTrustIndex(summary, (ISerializor)listItem, scannedObjects);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "GetDatabaseTrustSummary", serObj, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Updates the database trust index summary by analyzing type (whether the object contains
        /// an InSituHealth object), and then looking for any dependencies.
        /// </summary>
        /// <param name="summary">The summary to update with trust index summary items.</param>
        /// <param name="obj">The object being scanned explicitly.</param>
        /// <param name="scannedObjects">A list of serializor objects that have been scanned before to prevent recursion.</param>
        public static void UpdateSerializorTrustIndex(DatabaseTrustIndexSummary summary, ISerializor obj, List<ISerializor> scannedObjects) {
            try {

                if (obj is IDatabaseTrustItem item) {
                    var trustInfo = item.TrustInfo;
                    // Only items with both an index and a level, and with table or column health,
                    // count toward the minimum.
                    if (trustInfo is not null && item.TrustInfo!.TrustIndex.HasValue && item.TrustInfo.TrustIndexLevel.HasValue) {
                        if (!summary.DatabaseObjects.Contains(item) && (item.TrustInfo is InSituTableHealth || item.TrustInfo is InSituColumnHealth)) {
                            summary.DatabaseObjects.Add(item);
                            // A negative minimum means nothing has been recorded yet, so the first
                            // item always sets it.
                            if (summary.MinimumTrustIndex < 0 || item.TrustInfo.TrustIndex < summary.MinimumTrustIndex) {
                                summary.MinimumTrustIndex = item.TrustInfo.TrustIndex!.Value;
                                summary.MinimumTrustIndexLevel = item.TrustInfo.TrustIndexLevel!.Value;
                            }
                        }
                    }
                } else if (obj is ISerializor) {
                    var serObj = obj;
                    if (serObj is not null) {
                        // Dynamic objects and collection items get their own sub-summary as
                        // dependencies; other objects add their items straight into this summary.
                        if (serObj.IsDynamic || serObj is ISerializationCollectionItem) {
                            AddDependencyToTrustIndex(summary, serObj, scannedObjects);
                        } else {
                            serObj.UpdateDatabaseTrustSummary(summary, scannedObjects);
                        }
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds the specified dependency to the trust summary and and recursively updates the database
        /// trust summary of the object.
        /// </summary>
        /// <param name="summary">The summary to update with the dependency information.</param>
        /// <param name="serDep">The ISerializor object that is a dependency.</param>
        /// <param name="scannedObjects">A list of objects that have already been scanned before.</param>
        public static void AddDependencyToTrustIndex(DatabaseTrustIndexSummary summary, ISerializor serDep, List<ISerializor> scannedObjects) {
            try {

                // The scanned list stops cycles; an object is marked before it is scanned, so a
                // loop back to it is skipped.
                if (!scannedObjects.Contains(serDep)) {
                    scannedObjects.Add(serDep);
                    var result = serDep.GetDatabaseTrustSummary(scannedObjects);
                    if (result is not null) {
                        summary.Dependencies.Add(result);
                        // The minimum is copied up from each dependency, so the top summary shows
                        // the lowest trust anywhere below it.
                        if (summary.MinimumTrustIndex < 0 || result.MinimumTrustIndex < summary.MinimumTrustIndex) {
                            summary.MinimumTrustIndex = result.MinimumTrustIndex;
                            summary.MinimumTrustIndexLevel = result.MinimumTrustIndexLevel;
                        }
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Serializes a scalar (non-collection) value onto the outer XML element.
        /// </summary>
        /// <param name="elemProp">The current XML element to serialize the value to.</param>
        /// <param name="obj">The object being serialized.</param>
        /// <param name="propertyType">The property type of the object being serialized.</param>
        /// <param name="tag">Any name to be assigned to this property.</param>
        /// <param name="performUTCDateConversion">Whether to convert the value into UTC mode.</param>
        /// <param name="removeUnprintables">Whether to remove the unprintables</param>
        /// <param name="datetimeFormat">The dateTime format to use</param>
        /// <param name="isEncryptionRequired">Whether to encrypt the object</param>
        public static void SerializeValue(XElement elemProp, object? obj, Type propertyType, string tag, bool performUTCDateConversion = false, bool isEncryptionRequired = false, string datetimeFormat = "o", bool removeUnprintables = false) {
            try {
                if (obj != null) {

                    // Strings are handled first so that an empty value, encryption and
                    // control-character removal are decided before the type dispatch below.
                    if(obj is string objString) {
                        if(objString == String.Empty) {
                            // An empty string is written as "<rpb>", so on reading it is told
                            // apart from a missing attribute, which gives null.
                            elemProp.SetAttributeValue(tag, "<rpb>");
                        } else if (isEncryptionRequired) {
                            if (removeUnprintables) {
                                // Control characters are removed before encrypting, so the
                                // decrypted text never contains them.
                                elemProp.SetAttributeValue(tag, "#NORTALIA#" + EncryptionHelper.Encrypt(String.Concat(objString.Select(c => Char.IsControl(c) ? String.Empty : c.ToString())), "<SERIALIZATION_ENCRYPTION_KEY>", false));
                            } else {
                                elemProp.SetAttributeValue(tag, "#NORTALIA#" + EncryptionHelper.Encrypt(objString, "<SERIALIZATION_ENCRYPTION_KEY>", false));
                            }
                        } else if (removeUnprintables) {
                            elemProp.SetAttributeValue(tag, String.Concat(objString.Select(c => Char.IsControl(c) ? String.Empty : c.ToString())));
                        } else {
                            elemProp.SetAttributeValue(tag, objString);
                        }
                    } else {
                        // The nullable checks match the same boxed values, because a boxed
                        // nullable is either null or the plain value.
                        if ((obj is DateTime || obj is DateTime?) && performUTCDateConversion) {
                            // With UTC conversion, the date is moved to UTC before formatting.
                            // With the default "o" format this gives a round-trip ISO 8601 string.
                            elemProp.SetAttributeValue(tag, ((DateTime)obj).ToUniversalTime().ToString(datetimeFormat));
                        } else if (obj is DateTime || obj is DateTime?) {
                            elemProp.SetAttributeValue(tag, ((DateTime)obj).ToString(datetimeFormat));
                        } else if (obj is Enum) {
                            // Enums are written as their int value, not their name, so renaming a
                            // member keeps old XML readable but renumbering breaks it.
                            // Convert.ToInt32 throws for an enum whose value does not fit in an
                            // int.
                            elemProp.SetAttributeValue(tag, Convert.ToInt32(obj).ToString());
                        } else if (obj is double || obj is double?) {
                            // Invariant culture keeps "." as the decimal separator whatever the
                            // server locale is.
                            elemProp.SetAttributeValue(tag, ((double)obj).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        } else if (obj is decimal || obj is decimal?) {
                            elemProp.SetAttributeValue(tag, ((decimal)obj).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        } else if (obj is PasswordEncryptor) {
                            // A password is written as a child element, not an attribute, with its
                            // settings as attributes. The "tag" attribute lets DeserializeValue
                            // find the right one when several exist.
                            var encryptedPwd = new XElement("pwdE") { Value = ((PasswordEncryptor)obj).EncryptedPassword == null ? String.Empty : ((PasswordEncryptor)obj).EncryptedPassword };
                            encryptedPwd.SetAttributeValue("iE", ((PasswordEncryptor)obj).IsEncryptionRequired.ToString());
                            encryptedPwd.SetAttributeValue("tag", tag);
                            encryptedPwd.SetAttributeValue("pN", ((PasswordEncryptor)obj).Parent?.Name);
                            encryptedPwd.SetAttributeValue("kVLV", ((PasswordEncryptor)obj).LastValue);
                            encryptedPwd.SetAttributeValue("kVSN", ((PasswordEncryptor)obj).KeyVaultSecretName);
                            encryptedPwd.SetAttributeValue("uKVS", ((PasswordEncryptor)obj).UseKeyVaultSecret);
                            elemProp.Add(encryptedPwd);
                        } else {
                            // Anything else relies on ToString, which must produce text that
                            // Convert.ChangeType can read back.
                            elemProp.SetAttributeValue(tag, obj.ToString());
                        }
                    }
                    // ** Fixing data type serialization
                    if (propertyType.FullName == "System.Object") {
                        elemProp.SetAttributeValue(tag + "dt", obj.GetType().FullName);
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Deserializes a scalar (non-collection) value from the outer XML element, dates as written
        /// (no UTC conversion).
        /// </summary>
        public static object? DeserializeValue(XElement elemProp, Type propertyType, string tag) {
            return DeserializeValue(elemProp, propertyType, tag, false);
        }

        /// <summary>
        /// Deserializes a scalar (non-collection) value from the outer XML element.
        /// </summary>
        /// <param name="elemProp">The xml element containing the value.</param>
        /// <param name="propertyType">The type of the property to convert the XML data into.</param>
        /// <param name="performUTCDateConversion">Whether to convert dates from UTC into local time.</param>
        /// <param name="tag">The tag indicating which XML element to deserialize from within the outer XML element.</param>
        /// <returns>The deserialized value.</returns>
        public static object? DeserializeValue(XElement elemProp, Type propertyType, string tag, bool performUTCDateConversion) {
            try {

                // For an untyped property, the "dt" companion attribute gives the concrete type to
                // convert into. It is written by SerializeValue under the full type name.
                if (propertyType.FullName == "System.Object") {
                    if (elemProp.Attribute(tag + "dt") != null) {
                        string type = elemProp.Attribute(tag + "dt")!.Value;
                        propertyType = Type.GetType(type)!;
                    }
                } else if (propertyType.IsGenericType && elemProp.Attribute(tag) != null) {
                    Type[] types = propertyType.GetGenericArguments();
                    // ** Usually a nullable type with a value.
                    propertyType = types.First();
                } else if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() is not null && propertyType.GetGenericTypeDefinition()!.Equals(typeof(Nullable<>))) {
                    // ** Usually a nullable type with no value.
                    return null;
                }
                if (propertyType.IsEnum) {
                    // ** Enum
                    if (elemProp.Attribute(tag) != null) {
                        // Enums are returned as int, not as the enum type, so callers must map the
                        // number back to a member themselves.
                        return Convert.ToInt32(elemProp.Attribute(tag)!.Value)!;
                    }
                } else {
                    if (propertyType.FullName == "System.String") {
                        // ** String
                        if (elemProp.Attribute(tag) != null) {
                            string strValue = elemProp.Attribute(tag)!.Value;
                            // "<rpb>" is the marker SerializeValue writes for an empty string,
                            // because an empty attribute cannot be told apart from a missing one
                            // here.
                            if (strValue == "<rpb>") {
                                strValue = "";
                            } else if (strValue.StartsWith("#NORTALIA#")) {
                                strValue = EncryptionHelper.Decrypt(strValue.Substring("#NORTALIA#".Length), "<SERIALIZATION_ENCRYPTION_KEY>");
                            }
                            return strValue;
                        }
                        // ** Guid
                        return null;
                    } else if (propertyType.FullName == "System.Guid") {
                        if (elemProp.Attribute(tag) != null) {
                            return new Guid(elemProp.Attribute(tag)!.Value);
                        }
                        // A missing Guid gives Guid.Empty and a missing TimeSpan a zero span, not
                        // null, so callers cannot tell a missing value from a zero one.
                        return Guid.Empty;
                        // ** TimeSpan
                    } else if (propertyType.FullName == "System.TimeSpan") {
                        if (elemProp.Attribute(tag) != null) {
                            return TimeSpan.Parse(elemProp.Attribute(tag)!.Value);
                        }
                        return new TimeSpan();
                        // ** Decimal
                    } else if (propertyType.FullName == "System.Decimal") {
                        if (elemProp.Attribute(tag) != null) {
                            // Decimal and double use the invariant culture to match how
                            // SerializeValue writes them, so a machine with a comma decimal
                            // separator still reads "1.5" correctly.
                            return Decimal.Parse(elemProp.Attribute(tag)!.Value, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // ** Double
                    } else if (propertyType.FullName == "System.Double") {
                        if (elemProp.Attribute(tag) != null) {
                            return Double.Parse(elemProp.Attribute(tag)!.Value, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        // ** Database null.
                    } else if (propertyType.FullName == "System.DBNull") {
                        return null;
                    } else if (propertyType.FullName == typeof(PasswordEncryptor).FullName) {
                        var password = new PasswordEncryptor();
                        // Encryption is off unless the element's "iE" parses as true, so a
                        // password without the element or flag comes back unencrypted.
                        password.IsEncryptionRequired = false;
                        // Password elements are picked by their "tag" attribute, so several
                        // passwords can sit as "pwdE" children of one element.
                        var elemPass = elemProp.Elements("pwdE").FirstOrDefault(e => e.Attribute("tag")?.Value == tag);
                        if (elemPass != null) {
                            if (!String.IsNullOrEmpty(elemPass.Value)) {
                                // The clear-text mask is set before the stored password is
                                // assigned, and only when a stored value exists.
                                password.SetClearTextMask();
                            }
                            password.EncryptedPassword = elemPass.Value;
                            password.LastValue = elemPass.Attribute("kVLV")?.Value;
                            password.KeyVaultSecretName = elemPass.Attribute("kVSN")?.Value;
                            if (elemPass.Attribute("uKVS") != null) {
                                bool kv;
                                if (Boolean.TryParse(elemPass.Attribute("uKVS")?.Value, out kv)) {
                                    password.UseKeyVaultSecret = kv;
                                }
                            }
                            if (elemPass.Attribute("iE") != null) {
                                bool isEncryptionRequired;
                                if(Boolean.TryParse(elemPass.Attribute("iE")?.Value, out isEncryptionRequired)) {
                                    password.IsEncryptionRequired = isEncryptionRequired;
                                }
                            }
                        }
                        return password;
                    } else {
                        if (elemProp.Attribute(tag) != null) {
                            // Any other type goes through Convert.ChangeType on the raw text, so
                            // it must implement IConvertible and its text form must parse back in
                            // the current culture.
                            object? value = Convert.ChangeType(elemProp.Attribute(tag)!.Value, propertyType);
                            if (((value is DateTime || (value is not null && value is DateTime?)) && performUTCDateConversion)) {
                                // With UTC conversion on, a stored UTC date is turned back into
                                // local time, undoing the ToUniversalTime applied when it was
                                // written.
                                value = ((DateTime?)value!)!.Value.ToLocalTime();
                            }
                            return value;
                        }
                    }
                }
                return null;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Updates the serializor objects on the supplied object (of type ISerializor) with, where they are LoadOnDemandSurrogate objects,
        /// the actual serialized objects to avoid circular references.
        /// </summary>
        /// <param name="objUpdate">The ISerializor object to update.</param>
        /// <param name="dependantObjects">The list of dependent objects to use.</param>
        public static void UpdateLoadOnDemandDependencies(ISerializor objUpdate, List<ISerializor> dependantObjects) {
            try {

                // ** This assumes that vS _dependentObjects consists of real objects and ver the
                // ** target object may be a LoadOnDemandSurrogate.
                var vsObjects = dependantObjects.Where(depObj => depObj is LoadOnDemandSurrogate);
                // vsUnticked starts as every surrogate and loses those whose owner is resolved
                // here. Only the rest are passed down to nested objects, and recursion stops once
                // none remain.
                var vsUnticked = vsObjects.ToList<ISerializor>();
                foreach (var vs in vsObjects) {
                    var vsSurrogate = vs as LoadOnDemandSurrogate;
                    // An owner matches on ID, or on a non-null VersionControlID equal to the
                    // target's, so a different instance of the same versioned object also gets the
                    // surrogate repointed.
                    if (vsSurrogate!.OwnerObject != null && (
                        vsSurrogate.OwnerObject.ID == objUpdate.ID ||
                        (vsSurrogate.OwnerObject.VersionControlID != null && vsSurrogate.OwnerObject.VersionControlID == objUpdate.VersionControlID)
                    )) {
                        // **  Replace our surrogate with the actual Live Object
                        vsSurrogate.OwnerObject = objUpdate;
                        // Removing from a copied list while enumerating vsObjects is allowed,
                        // because vsObjects filters the original dependantObjects list, not
                        // vsUnticked.
                        vsUnticked.Remove(vs);
                    }
                }
                if (vsUnticked.Count == 0) {
                    return;
                }

                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializorProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objUpdate);
                foreach (var pInfo in colProperties) {
                    SerializorProperty att = pInfo.SerializorInfo;
                    PropertyInfo propInfo = pInfo.PropInfo;
                    Type propType = propInfo.PropertyType;
                    var objValue = propInfo.GetValue(objUpdate, null);
                    // ** As long as the value is not null perform further checks.
                    if (objValue != null) {
                        // ** Serializable type...
                        if (objValue is SerializorBase) {
                            // Nested objects receive only the unresolved surrogates, so an owner
                            // already bound higher up is not bound again.
                            UpdateLoadOnDemandDependencies(objValue as ISerializor, vsUnticked);
                            // ** Collection of Serializable Objects..
                        } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                            if (objValue is System.Collections.IEnumerable) {
                                Type[] types = null!;
                                if (propInfo.PropertyType.IsGenericType) {
                                    types = propInfo.PropertyType.GetGenericArguments();
                                } else {
                                    types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                }
                                if (UsesISerializorInterface(types[0])) {
                                    var colSerializable = (System.Collections.IEnumerable)objValue!;
                                    foreach (var listItem in colSerializable) {
                                        // Collection items go through the same recursion, so a
                                        // surrogate owned by a list member gets bound to that
                                        // member.
                                        UpdateLoadOnDemandDependencies(listItem as ISerializor, vsUnticked);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Gets the properties contained with this object, including its child objects.
        /// </summary>
        /// <param name="objToSerialize">The object to set from the xml.</param>
        /// <param name="elemProp">The xml containing the serialized version of the object to set.</param>
        /// <param name="sharedObjects">A list of objects that is being maintained with all the shared objects.</param>
        public static void SetPropertiesFromXML(object objToSerialize, XElement elemProp, SharedSerializedObjectList sharedObjects) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializorProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToSerialize);
                foreach (var pInfo in colProperties) {
                    try {
                        SerializorProperty att = pInfo.SerializorInfo;
                        PropertyInfo propInfo = pInfo.PropInfo;
                        Type propType = propInfo.PropertyType;

                        // ** Fixing data type serialization
                        if (propInfo.PropertyType.FullName == "System.Object" && elemProp.Attribute(att.Tag + "dt") != null) {
                            string type = elemProp.Attribute(att.Tag + "dt")!.Value;
                            // The marker "s" written during serialization means the untyped
                            // property holds a shared serializor, so it is read as an index into
                            // the shared objects rather than a scalar.
                            if (type == "s") {  // Serialized Type
                                propType = typeof(SerializorObject);
                            }
                        }

                        if (UsesISerializorInterface(propType)) {
                            if (elemProp.Attribute(att.Tag!) != null) {
                                var prop = sharedObjects.GetObject(Convert.ToInt32(elemProp.Attribute(att.Tag!)!.Value));
                                // ** If the parent object is a serializable object and the traveling object
                                // ** is a LoadOnDemandSurrogate, where parent is a ISerializor we can set the parent.
                                if (objToSerialize is ISerializor && prop != null && prop is LoadOnDemandSurrogate) {
                                    var parent = objToSerialize as ISerializor;
                                    var vs = prop as LoadOnDemandSurrogate;
                                    vs!.PropertyInformation = pInfo;
                                    vs.OwnerObject = parent;
                                } else {
                                    propInfo.SetValue(objToSerialize, prop, null);
                                }
                            } else {
                                // A missing tag clears the property, so an absent reference in the
                                // XML always ends up as null after loading.
                                propInfo.SetValue(objToSerialize, null, null);
                            }
                        } else if (propType.IsGenericType || (propType.BaseType is not null && propType.BaseType.IsGenericType)) {
                            // A fresh instance of the property type is created first. It is used
                            // as the target unless PreserveCollection keeps the existing
                            // collection, so the property type must have a public parameterless
                            // constructor.
                            var collection = Activator.CreateInstance(propType)!;
                            if (collection is System.Collections.IEnumerable) {

                                bool setCollectionDefault = true;
                                if (att.PreserveCollection) {
                                    var cobj = propInfo.GetValue(objToSerialize);
                                    if(cobj != null && cobj is System.Collections.IEnumerable) {
                                        collection = cobj;
                                        // ** Use the PropType to clear the collection instead since the object actually has a clear method.
                                        propType.InvokeMember("Clear", BindingFlags.InvokeMethod, null, collection, Array.Empty<object>());
                                        setCollectionDefault = false;
                                    }
                                }
                                if(setCollectionDefault) {
                                    propInfo.SetValue(objToSerialize, collection, null);
                                }

                                // For a non-generic collection derived from a generic base, the
                                // element type comes from the base, for example List<T>.
                                var types = propType.IsGenericType ? propType.GetGenericArguments() : propType.BaseType!.GetGenericArguments();
                                var firstType = types.First();

                                foreach (var p in elemProp.Elements(att.Tag!)) {
                                    // ** Fixing data type serialization
                                    if (firstType.FullName == "System.Object" && p.Attribute("vdt") != null) {
                                        string type = p.Attribute("vdt")!.Value;
                                        if (type == "s") {  // Serialized Type
                                            firstType = Type.GetType(type)!;
                                        }
                                    }

                                    var container = default(object)!;
                                    if (UsesISerializorInterface(firstType)) {
                                        // "i" holds the shared object index written by
                                        // GetPropertiesXML. An index with no object skips the item
                                        // instead of adding null.
                                        container = sharedObjects.GetObject(Convert.ToInt32(p.Attribute("i")!.Value));
                                        if (container == null) {
                                            continue;
                                        }
                                    } else if (firstType.IsValueType || firstType.FullName == "System.String") {
                                        if (p.Attribute("v") != null) {
                                            container = DeserializeValue(p, firstType, "v", att.PerformUTCDataConversion); // Serialized Value
                                        }
                                    } else {
                                        // A plain class item is built fresh and filled from its
                                        // own child element, mirroring the nested element
                                        // GetPropertiesXML writes for it.
                                        container = Activator.CreateInstance(firstType)!;
                                        // ** Since container is not a shared object, but is from a collection,
                                        // ** we need to deserialize too here...
                                        SetPropertiesFromXML(container, p, sharedObjects);
                                    }
                                    // ** Borrowed Type from PropInfo
                                    object[] args = new[] { container };
                                    // Add is called by name through reflection, so any collection
                                    // type with a public one-argument Add works without a shared
                                    // interface.
                                    propType.InvokeMember("Add", BindingFlags.InvokeMethod, null, collection, args);
                                }
                            } else {
                                if (elemProp.Attribute(att.Tag!) != null) {
                                    var prevTypes = propType.GetGenericArguments();
                                    var firstType = prevTypes.First();

                                    var value = DeserializeValue(elemProp, firstType, att.Tag!, att.PerformUTCDataConversion);
                                    // DeserializeValue returns enums as plain ints, so the
                                    // matching enum member is found to give the property a value
                                    // of the right type. If no member matches, the property keeps
                                    // its current value.
                                    if (value is int && firstType.IsEnum) {
                                        // ** If the value is an enum, then we need to work out which enum
                                        // ** value matches the integer value.
                                        var arrEnumItems = Enum.GetValues(firstType);
                                        foreach (var enumItem in arrEnumItems) {
                                            if ((int)enumItem == (int)value) {
                                                propInfo.SetValue(objToSerialize, enumItem, null);
                                                break;
                                            }
                                        }
                                    } else {
                                        propInfo.SetValue(objToSerialize, value, null);
                                    }
                                } else if (propType.GetGenericTypeDefinition() is not null && propType.GetGenericTypeDefinition()!.Equals(typeof(System.Nullable<>))) {
                                    propInfo.SetValue(objToSerialize, null, null);
                                }
                            }
                        } else {
                            // Scalar properties get whatever DeserializeValue returns, including
                            // null when the attribute is missing.
                            propInfo.SetValue(objToSerialize, DeserializeValue(elemProp, propType, att.Tag!, att.PerformUTCDataConversion), null);
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "SetPropertiesFromXML", objToSerialize, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns a list of serializor properties that this controller contains which are serializable, that is either standard
        /// property values or serializable references (such as ISerializor or lists of ISerializors).
        /// </summary>
        /// <returns>A list of SerializorPropertyInfo instances</returns>
        public static List<SerializorPropertyInfo> GetSerializorPropertyInfos(object? objToSerialize) {
            // A null object yields an empty list, so callers loop zero times instead of needing a
            // null check.
            if(objToSerialize == null) {
                return new List<SerializorPropertyInfo>();
            }
            // Lists are cached by runtime type, not declared type, so a derived class gets its own
            // list including inherited marked properties.
            Type type = objToSerialize!.GetType();
            // **
            // ** Check if we already have a cache of the properties in the lookup dictionary, which
            // ** is a lot quicker than scanning with reflection.
            lock (_serializorPropertyLookup) {
                if (_serializorPropertyLookup.ContainsKey(type)) {
                    return _serializorPropertyLookup[type];
                }
            }
            var colProperties = new List<SerializorPropertyInfo>();
            // **
            // ** Get the properties on the supplied PropertyInfo object which have been marked with the
            // ** SerializorProperty attribute.
            // **
            var propertyInfors = type.GetProperties();
            foreach (var pInfo in propertyInfors) {
                // Only the first SerializorProperty on a property is used. Order is copied from it
                // so sorting does not need to read the attribute again.
                Attribute[] att = Attribute.GetCustomAttributes(pInfo, typeof(SerializorProperty))!;
                if (att.Length > 0) {
                    var serializableProperty = new SerializorPropertyInfo {
                        Order = ((SerializorProperty)att.First()).Order,
                        SerializorInfo = (SerializorProperty)att.First(),
                        PropInfo = pInfo
                    };
                    colProperties.Add(serializableProperty);
                }
            }
            // ** Sort the properties by order.
            var colPropertiesInOrder = colProperties.OrderBy(inf => inf.Order).ToList<SerializorPropertyInfo>();
            // The cache is filled outside the lock and checked again inside it, so two threads
            // that build the same type's list race harmlessly and both get the first stored list.
            // The read at the top also takes the lock, so it never overlaps a write from another
            // thread.
            lock (_serializorPropertyLookup) {
                if (_serializorPropertyLookup.ContainsKey(type)) {
                    return _serializorPropertyLookup[type];
                }
                _serializorPropertyLookup[type] = colPropertiesInOrder;
            }
            return colPropertiesInOrder;
        }

        /// <summary>
        /// Resets the ID's of the serializable objects contained within this serializable object.
        /// </summary>
        /// <param name="objToReset">The object whose nested serializable objects get new ID's.</param>
        public static void ResetPropertyIDs(object objToReset) {
            try {
                // **
                // ** Get the properties on this object type which have been marked with the
                // ** SerializorProperty attribute.
                // **
                List<SerializorPropertyInfo> colProperties = GetSerializorPropertyInfos(objToReset);
                foreach (var pInfo in colProperties) {
                    try {
                        SerializorProperty att = pInfo.SerializorInfo;
                        PropertyInfo propInfo = pInfo.PropInfo;
                        object? objValue = propInfo.GetValue(objToReset, null);
                        if (objValue != null) {
                            // ** Serialized object...
                            if (objValue is ISerializor) {
                                var serValue = objValue as ISerializor;
                                if (!serValue!.IsDynamic && !att.IsUpdatableFromSession && att.ResetIDEnabled && serValue.IsIDResetEnabled && !att.AssumeAlwaysDynamic) {
                                    serValue!.ResetID();
                                }
                                // ** Collection of Serializable Objects..
                            } else if (propInfo.PropertyType.IsGenericType || (propInfo.PropertyType.BaseType is not null && propInfo.PropertyType.BaseType.IsGenericType)) {
                                if (objValue is System.Collections.IEnumerable && att.ResetIDEnabled) {
                                    Type[]? types = null;
                                    if (propInfo.PropertyType.IsGenericType) {
                                        types = propInfo.PropertyType.GetGenericArguments();
                                    } else {
                                        types = propInfo.PropertyType.BaseType!.GetGenericArguments();
                                    }
                                    if (UsesISerializorInterface(types[0])) {
                                        foreach (var p in (System.Collections.IEnumerable)objValue!) {

                                            var serValue = p as ISerializor;
                                            if (serValue != null && !serValue.IsDynamic && !att.IsUpdatableFromSession && att.ResetIDEnabled && serValue.IsIDResetEnabled && !att.AssumeAlwaysDynamic) {
                                                serValue!.ResetID();
                                            }
                                        }

                                    } else if (types[0].IsClass) {
                                        // ** Object array/list etc.
                                        var colClasses = new List<object>((from object p in (System.Collections.IEnumerable)objValue! select p));

                                        for (int i = 0; i < colClasses.Count; i++) {
                                            var objClass = colClasses[i];
                                            // ** Call it again so that we can go further up the chain...
                                            ResetPropertyIDs(objClass);
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception ex) {
                        throw LogError(ex, "ResetPropertyIDs", objToReset, pInfo.PropInfo);
                    }
                }
            } catch (SerializationException) {
                throw;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Returns whether a type uses the ISerializor interface, or inherits from the SerializorBase object, which also use it.
        /// </summary>
        /// <param name="type">The type to check.</param>
        public static bool UsesISerializorInterface(Type type) {
            // The interface is found by name, so any interface called ISerializor matches. The
            // full-name check covers the interface type itself, which does not list itself among
            // its interfaces.
            if (type.GetInterface("ISerializor") != null) {
                return true;
            }
            if (type.FullName == "PelneRex.Shared.Serialization.ISerializor") {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the list of file meta search fields for this serializable object.
        /// </summary>
        public static List<SearchField> GetFileMetaSearchFields<T>() where T : ISerializor {
            var colSearch = new List<SearchField>();
            // **
            // ** Get the properties on the supplied PropertyInfo object which have been marked with the
            // ** SerializorProperty attribute.
            // **
            PropertyInfo[] properties = typeof(T).GetProperties();
            foreach (PropertyInfo pInfo in properties) {
                Attribute[] att = Attribute.GetCustomAttributes(pInfo, typeof(FileMetaProperty))!;
                if (att.Length > 0) {
                    var imAtt = (object)att.First() as FileMetaProperty;
                    var search = new SearchField();
                    search.Name = imAtt!.Description;
                    search.FieldName = imAtt.AttributeName;
                    // The type is chosen by substring of the full name, so nullable forms such as
                    // Nullable of Guid match too. Any "System.Int" type, including Int64, maps to
                    // Integer.
                    if (pInfo.PropertyType.FullName!.Contains("System.Guid")) {
                        search.FieldDataType = FieldDataType.Guid;
                    } else if (pInfo.PropertyType.FullName.Contains("System.DateTime")) {
                        search.FieldDataType = FieldDataType.DateTime;
                    } else if (pInfo.PropertyType.FullName.Contains("System.Int")) {
                        search.FieldDataType = FieldDataType.Integer;
                    } else if (pInfo.PropertyType.FullName.Contains("System.Decimal")) {
                        search.FieldDataType = FieldDataType.Decimal;
                    } else if (pInfo.PropertyType.FullName.Contains("System.Double")) {
                        search.FieldDataType = FieldDataType.Decimal;
                    } else {
                        search.FieldDataType = FieldDataType.String;
                    }
                    search.PerformUTCDataConversion = imAtt.PerformUTCDataConversion;
                    colSearch.Add(search);
                }
            }
            return colSearch;
        }

        /// <summary>
        /// Gets the list of file meta key values from the serialized XML. The type of the file meta object is determined
        /// to be the root element of the XML. This is used when you want to perform a partial file load operation and still
        /// be able to see information about the object in the user interface without having it deserialized.
        /// </summary>
        /// <param name="fileMeta">The XML element holding the file meta attributes.</param>
        public static Dictionary<string, object?> GetFileMetaKeyValuePairs<T>(XElement? fileMeta) where T : ISerializor {
            var colMeta = new Dictionary<string, object?>();
            if (fileMeta == null) {
                return colMeta;
            }
            // **
            // ** Get the properties on the supplied PropertyInfo object which have been marked with the
            // ** SerializorProperty attribute.
            // **
            PropertyInfo[] properties = typeof(T).GetProperties();
            foreach (PropertyInfo pInfo in properties) {
                Attribute[] att = Attribute.GetCustomAttributes(pInfo, typeof(FileMetaProperty))!;
                if (att.Length > 0) {
                    var imAtt = (object)att.First() as FileMetaProperty;
                    // ** Deserialize the value.
                    object? val = DeserializeValue(fileMeta, pInfo.PropertyType, imAtt!.AttributeName!, imAtt.PerformUTCDataConversion);
                    if (val != null) {
                        // Add throws if two meta properties share a Description.
                        colMeta.Add(imAtt.Description!, val);
                    }
                }
            }
            return colMeta;
        }

        /// <summary>
        /// Replaces all the object ID's in the supplied file details XML with new ID's and resets
        /// version control ID's too. This is ued when loadOnDemand is enabled for an object, to ensure
        /// the object is available as a new object in the project, which does not overwrite the contents
        /// of the object on disk.
        /// </summary>
        /// <param name="elemFileDetails">The file details XML to update.</param>
        public static Guid ReplaceObjectIDs(XElement elemFileDetails) {
            try {
                // **
                // ** Checking object IDs.
                // **
                var dyobjects = Deserializor.GetDynamicObjectIDs(elemFileDetails);
                var colTags = new List<string> { "pID", "mPID", "stID" };
                foreach (var tag in colTags) {
                    // Only values that parse as Guid are replaced, so empty or non-Guid markers in
                    // these attributes stay as they are.
                    if ((elemFileDetails.Element("p") is not null) && (elemFileDetails.Element("p")!.Attribute(tag) != null) && Guid.TryParse(elemFileDetails.Element("p")!.Attribute(tag)!.Value, out _)) {
                        elemFileDetails.Element("p")!.Attribute(tag)!.Value = Guid.NewGuid().ToString();
                    }
                }

                // ** Checking Grid and collection item ID's
                var rowPages = elemFileDetails.Element("p")?.Elements("rows");
                if (rowPages is not null) {
                    foreach (var rowPage in rowPages) {
                        // A row page ID is replaced only when it carries a "pV" attribute.
                        if (rowPage.Attribute("pV") != null && Guid.TryParse(rowPage.Attribute("id")?.Value, out _)) {
                            rowPage.Attribute("id")!.Value = Guid.NewGuid().ToString();
                        }
                    }
                }

                // ** Checking shared ID deeply

                var sharedGuids = new List<Guid>();
                foreach (var elem in elemFileDetails.Elements("shr")) {
                    // ** Checking object shared IDs.
                    if (elem.Element("obj") is not null) {
                        var elemObj = elem.Element("obj")!;
                        if (elemObj.Attribute("id") != null) {
                            // Shared object IDs are gathered for replacement only if they are not
                            // dynamic objects.
                            if (Guid.TryParse(elemObj.Attribute("id")!.Value, out Guid id) && !dyobjects.Where(dynObj => dynObj.ID == id).Any()) {
                                sharedGuids.Add(id);
                            }
                            // ** checking type name for TriggerOperational...
                            var typeName = String.Empty;
                            if (elemObj.Attribute("tIx") != null) {
                                // The type name comes from the "typ" table by index, and is needed
                                // only to find trigger keys.
                                typeName = elemFileDetails.Elements("typ").Where(t => t.Attribute("ix")?.Value == elemObj.Attribute("tIx")!.Value).Select(t => t.Value).FirstOrDefault();
                            }

                            if (elemObj.Element("p") != null) {
                                var elemParent = elemObj.Element("p")!;
                                // ** Checking parent Object Guid (pID)
                                if (elemParent.Attribute("pID") != null && Guid.TryParse(elemParent.Attribute("pID")!.Value, out _)) {
                                    elemParent.Attribute("pID")!.Value = Guid.NewGuid().ToString();
                                }
                                // ** Checking Trigger Operational Guid
                                if (elemParent.Attribute("trKey") != null && typeName == "PelneRex.Resonance.Process.Triggers.TriggerOperational" && Guid.TryParse(elemParent.Attribute("trKey")!.Value, out _)) {
                                    elemParent.Attribute("trKey")!.Value = Guid.NewGuid().ToString();
                                }
                            }
                        }
                    }
                }

                // Each shared ID gets one new Guid, and every attribute anywhere that holds the
                // old value is rewritten, so references between objects stay consistent.
                foreach (var id in sharedGuids) {
                    // ** Replace the shared ID to the object shared ID reference.
                    Guid newRef = Guid.NewGuid();
                    // Matching is on the exact string value of any attribute, so an unrelated
                    // attribute with the same text is rewritten too.
                    var elements = elemFileDetails.Descendants()
                        .Where(elem => elem.HasAttributes && elem.Attributes()
                        .Where(attr => attr.Value != null && attr.Value.ToString() == id.ToString()).Any());
                    foreach (var elem in elements) {
                        var attributes = elem.Attributes()
                        .Where(attr => attr.Value != null && attr.Value.ToString() == id.ToString());
                        foreach (var attribute in attributes) {
                            attribute.Value = newRef.ToString();
                        }
                    }
                }

                // The file itself gets a new ID as well, which is returned so the caller can
                // register the copy.
                Guid fileId = Guid.NewGuid();
                elemFileDetails.SetAttributeValue("id", fileId.ToString());
                return fileId;
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Allows the debug code to determine if there are circular dependancies on the provided serialized object.
        /// Of particular importance is to ensure that each element ID is only referenced once in the context of the model (previously deserialized/serialized objects)
        /// </summary>
        /// <param name="obj">The object to check for circular dependencies.</param>
        /// <returns>Whether the object has circular dependencies.</returns>
        public static Boolean HasCircularDependencies(ISerializor obj) {
            try {
                return HasCircularDependencies(obj, obj);
            } catch (Exception ex) {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Walks dynamic dependencies depth first and reports true as soon as any path leads back
        /// to the top object, matched by reference or by ID. The top object scans all its marked
        /// properties; deeper objects only follow primary references.
        /// </summary>
        private static Boolean HasCircularDependencies(ISerializor obj, ISerializor topObject) {
            return HasCircularDependencies(obj, topObject, new HashSet<ISerializor>());
        }

        private static Boolean HasCircularDependencies(ISerializor obj, ISerializor topObject, HashSet<ISerializor> path) {
            // Objects on the current path; meeting one of them again is a cycle.
            if (!path.Add(obj)) {
                return true;
            }
            // ** Get the dynamic dependent objects for this object.
            var colDDO = new List<DynamicDependendObject>();
            // The top object is scanned as the outer most object, so every marked property counts,
            // not only primary references.
            obj.GetDynamicDependantObjects(colDDO, (obj == topObject) ? true : false, false);
            foreach (var item in colDDO!) {
                // An ID match also counts, so a separate instance with the same identity as the
                // top object is treated as the same object.
                if ((item.SerializorObject == topObject) || (item.SerializorObject != null && topObject!= null && item.SerializorObject.ID == topObject.ID)) {
                    return true;
                }
                var rv = HasCircularDependencies(item.SerializorObject, topObject, path);
                if (rv) {
                    return true;
                }
            }
            path.Remove(obj);
            return false;
        }

        /// <summary>
        /// Gets a unique name in a sequence of objects that are of any serializable type. This method will
        /// append or increment a number on the specified prefix if not unique within the collection, for example
        /// prefix "foobar" in a collection which contains names "foobar" and "foobar 2" will return y "foobar 3".
        /// </summary>
        /// <param name="prefix">The prefix to base the name on.</param>
        /// <param name="collection">The collection of serializable objects to scan</param>
        /// <param name="addSpaceBetweenName">Whether to add a space between the name and the random suffix.</param>
        /// <returns>A guaranteed unique name within the collection.</returns>
        public static String GetUniqueName(String prefix, System.Collections.IEnumerable collection, Boolean addSpaceBetweenName = true) {
            // ** Ensure a space doesn't exist at the end of the prefix.
            var regStripEnd = new Regex(@"\s* \d+$");
            // Strips a trailing run of whitespace and digits from the prefix. For example "foobar
            // 3" becomes "foobar", so numbering restarts from the base name instead of giving
            // "foobar 3 2".
            prefix = regStripEnd.Replace(prefix, "");
            // ** Default name with increment number...
            var uniqueName = prefix;
            // Numbering starts at 2, so the first clash on "foobar" yields "foobar 2".
            int i = 2;
            Boolean isUnique;
            do {
                // Every new candidate rescans the whole collection from the start, so a later item
                // cannot clash with an earlier candidate. With "foobar", "foobar 2" present, the
                // result is "foobar 3".
                isUnique = true;
                foreach (var item in collection) {

                    String itemName = string.Empty;
                    // Items that are not ISerializor, or have an empty name, never clash.
                    var serObj = item as ISerializor;
                    if (serObj != null) {
                        itemName = serObj.Name;
                    }

                    if (!String.IsNullOrEmpty(itemName)) {
                        // The comparison ignores case, so "FooBar" clashes with "foobar".
                        if (itemName.Equals(uniqueName, StringComparison.InvariantCultureIgnoreCase)) {
                            isUnique = false;
                            if (addSpaceBetweenName) {
                                uniqueName = String.Format("{0} {1}", prefix, i);
                            } else {
                                uniqueName = String.Format("{0}{1}", prefix, i);
                            }
                            i++;
                            // Stops scanning once a clash is found; the outer loop then retries
                            // with the next number.
                            break;
                        }
                    }
                }
            } while (!isUnique);
            return uniqueName;
        }
    }
}
