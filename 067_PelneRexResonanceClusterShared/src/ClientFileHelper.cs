/*
 * Loads a stored configuration collection from the cluster service, rebuilds its dependent objects
 * recursively, and saves a collection back before reloading it. LoadConfigurationCollection
 * fetches the collection file with its dependency set. It builds each dependent found in that set
 * through CreateFile and hands them to FileStorageItem.GetFileObject to assemble the collection.
 * CreateFile repeats this one level down, first building any separately loaded files so later
 * dependents can reuse them by ID. SaveConfigurationCollection relies on
 * LoadConfigurationCollection to return a fresh copy after saving. Failures in each path are
 * rethrown wrapped as ConfigurationClientException.
 */
using PelneRex.Resonance.ClusterShared.ClientJobs.Services;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.ClusterShared
{
    [Localizable(false)]
    public static class ClientFileHelper
    {
        /// <summary>
        /// Loads a previously saved configuration collection given its type.
        /// </summary>
        public static ISerializationCollection LoadConfigurationCollection(string assemblyQualifiedName)
        {
            // Any failure, whether from the cluster service or from building a dependent, is
            // wrapped by FailedToLoadTheCollection in the catch below.
            try
            {
                FileStorageItemWithDependencies itemFile = ServiceAccess.ClusterService.GetConfigurationCollectionFile(assemblyQualifiedName);
                // These IDs describe what the collection file references, while itemFile carries
                // the dependent files fetched alongside it.
                List<DynamicObject> loadedObjects = FileStorageItem.GetDependantObjectsIDs(itemFile.FileItem);
                List<String> errorsFound = new List<String>();

                /* Process each of the dependent files */
                List<DependentObject> dependents = new List<DependentObject>();

                foreach (DynamicObject depID in loadedObjects)
                {
                    // The lookup uses the referencing ID, and null means the dependency set
                    // returned by the service does not hold that file.
                    FileStorageItem dependentItem = itemFile.GetDependentFile(depID.ID);

                    // A found dependent is built with latest versions requested and no separate
                    // loads passed, so CreateFile builds those from itemFile itself.
                    if (dependentItem != null)
                    {
                        /* Load the collection */
                        ISerializor dependent = CreateFile(dependentItem, true, itemFile, true, true, null, false);
                        // Flagged IsDynamic, like every object CreateFile builds for a parent.
                        dependent.IsDynamic = true;
                        dependents.Add(new DependentObject() { DynamicObject = dependent, OriginalID = depID.ID });

                    }
                    else
                    {
                        /* If the item is not loose, then we should add to the failed list */
                        if (depID.IsLoose == false)
                        {
                            // A missing loose dependent is skipped silently. A missing required
                            // one gets a message with the bare ID, or with the name and type when
                            // a name is known.
                            if (String.IsNullOrEmpty(depID.Name))
                            {
                                errorsFound.Add(String.Format(PelneRex.Shared.Globalization.Shared.DependentFileNotFoundWithFormat, depID.ID.ToString()));
                            }
                            else
                            {
                                errorsFound.Add(String.Format(PelneRex.Shared.Globalization.Shared.DependentFileNotFoundWith2Args, depID.Name, depID.Type));
                            }
                        }
                    }
                }

                // GetFileObject assembles the collection from the file and the built dependents,
                // and it hands back its own error list through the out parameter.
                ISerializationCollection col = (ISerializationCollection)FileStorageItem.GetFileObject(itemFile.FileItem, dependents, out errorsFound);
                // The modification time is stored as UTC, so a local 14:00 at UTC+2 becomes 12:00.
                col.LastUpdated = itemFile.FileItem.DateModified.ToUniversalTime();
                col.PropogateSaveStatus();
                return col;
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToLoadTheCollection(ex);
            }
        }

        /// <summary>
        /// Extension method. The returned object is a new instance loaded from the service, not the
        /// argument, so callers must use the return value.
        /// </summary>
        public static ISerializationCollection SaveConfigurationCollection(this ISerializationCollection collection)
        {
            try
            {
                // A collection without a StorageItem has no file to save into, so it fails at
                // once. The catch then wraps that exception again as FailedToSaveTheCollection.
                if (collection.StorageItem == null)
                {
                    throw ConfigurationClientException.UnexpectedErrorSavingTheCollection();
                }
                else
                {
                    /* Update the entire storage type with the current (file version / working item) */
                    FileStorageItem storageItem = collection.StorageItem;
                    storageItem.Reset(collection);

                    /* Save and update the collection */
                    FileStorageItem returnedStorageItem = ServiceAccess.ClusterService.SaveFile(storageItem);
                    // The reload uses the collection's runtime type name, so the returned
                    // collection has its dependents rebuilt from the service rather than copied
                    // from the argument.
                    ISerializationCollection newCollection = ClientFileHelper.LoadConfigurationCollection(collection.GetType().AssemblyQualifiedName);

                    // ID, StorageItem and VersionControlID come from the save result, so they
                    // match what the service stored even if the reload carried other values.
                    newCollection.ID = returnedStorageItem.ID;
                    newCollection.StorageItem = returnedStorageItem;
                    newCollection.VersionControlID = returnedStorageItem.VersionControlID;
                    return newCollection;
                }
            }
            catch (Exception ex)
            {
                throw ConfigurationClientException.FailedToSaveTheCollection(ex);
            }
        }

        /// <summary>
        /// Builds the object for one file and, recursively, for its dependents, using fileItemDep
        /// as the dependency set at every depth. getLatest applies only to the nested storage
        /// lookup for this file's dependents. isPartiallyLoadedDependency drops dependents flagged
        /// IgnoreIfPartial.
        /// </summary>
        private static ISerializor CreateFile(this FileStorageItem file, bool getLatest, FileStorageItemWithDependencies fileItemDep, bool useSessionIfAvailable, bool getLatestDependencies, List<ISerializor> seperateLoads = null, bool isPartiallyLoadedDependency = false)
        {
            try
            {
                /* First load the seperate loads (deps of deps that we don't want to include in the file. BLOB, etc) */
                if (seperateLoads == null)
                {
                    // Separate loads are built only when the caller passes null, and this depends
                    // on fileItemDep. Children built below receive null, so each of them builds
                    // the separate loads again from the same fileItemDep.
                    if (fileItemDep.SeperateLoads?.Any() == true)
                    {
                        seperateLoads = new List<ISerializor>();
                        foreach (FileStorageItemWithDependencies depFile in fileItemDep.SeperateLoads)
                        {
                            // Each separate load is built through CreateFile with its own
                            // dependency set and the shared list, so it can resolve against
                            // separate loads already added.
                            var sepIns = CreateFile(depFile.FileItem, getLatestDependencies, depFile, useSessionIfAvailable, getLatestDependencies, seperateLoads);
                            sepIns.IsDynamic = true;
                            seperateLoads.Add(sepIns);
                        }
                    }
                }

                /* Then Get Dependants of Dependants */
                List<DynamicObject> loadedObjects = FileStorageItem.GetDependantObjectsIDs(file);

                List<DependentObject> dependents = new List<DependentObject>();
                List<String> errorsFound = new List<String>();

                // In partial mode, dependents flagged IgnoreIfPartial are skipped entirely;
                // otherwise every dependent is processed.
                foreach (DynamicObject depID in loadedObjects)
                {
                    /* Don't load non-partial files if we're describing a partial-only attachment. */
                    if (isPartiallyLoadedDependency == false || depID.IgnoreIfPartial == false)
                    {
                        FileStorageItem dependentItem;

                        /* First see if what we're looking for is in the seperate loads */
                        if (seperateLoads != null && seperateLoads.Any())
                        {
                            // Compares each separate load's ID with the file ID that fileItemDep
                            // maps depID.ID to. A hit reuses that instance and skips the file
                            // lookup.
                            ISerializor sepLoading = seperateLoads.Where(sL => sL.ID == fileItemDep.GetDependentFileID(depID.ID)).FirstOrDefault();
                            if (sepLoading != null)
                            {
                                dependents.Add(new DependentObject() { DynamicObject = sepLoading, OriginalID = depID.ID });
                                continue;
                            }
                        }

                        /* Attempt to get it from the dependencies */
                        dependentItem = fileItemDep.GetDependentFile(depID.ID);

                        /* Attempt to get the latest verions of the dependent item */
                        if (dependentItem == null && depID.IsLoose == false)
                        {
                            try
                            {
                                // Fallback path: asks the service for storage details of the ID,
                                // then picks the dependency with the same VersionControlID. This
                                // lets a dependency held under another version still be found.
                                FileStorageItem nestedStorageItem = ServiceAccess.ClusterService.GetStorageDetails(depID.ID, getLatest);
                                if (nestedStorageItem != null)
                                {
                                    /* Now find the matching dependent from this version control id and move on */
                                    dependentItem = fileItemDep.Dependencies.Where(fsi => fsi.VersionControlID == nestedStorageItem.VersionControlID).FirstOrDefault();
                                }
                            }
                            catch
                            {
                                /* This isn't critical, we're just looking for the latest version of the underlying file.  It's not fatal if we can't find it and can recover from this error */
                            }
                        }

                        if (dependentItem == null)
                        {
                            // A loose dependent missing from the set is left out with no error. A
                            // required one is logged at Error level and recorded.
                            if (depID.IsLoose == false)
                            {
                                String msg;
                                if (String.IsNullOrEmpty(depID.Name))
                                {
                                    msg = String.Format("Dependent file not found, {0}", depID.ID);
                                }
                                else
                                {
                                    msg = "Dependent file not found, " + depID.Name + " - " + depID.Type;
                                }
                                errorsFound.Add(msg);
                                LoggerHelper.Log(msg, System.Diagnostics.TraceEventType.Error);
                            }
                        }
                        else
                        {
                            // The child uses getLatestDependencies for its latest-version and
                            // session flags, gets no separate loads, and takes its partial flag
                            // from the dependency entry.
                            ISerializor dependent = CreateFile(dependentItem, getLatestDependencies, fileItemDep, getLatestDependencies, getLatestDependencies, null, depID.IsPartiallyLoadedDependency);
                            dependent.IsDynamic = true;
                            dependents.Add(new DependentObject() { DynamicObject = dependent, OriginalID = depID.ID });
                        }
                    }
                }

                // The final argument is false here, and the error list comes back through the out
                // parameter.
                ISerializor returnSerializor = FileStorageItem.GetFileObject(file, dependents, isPartiallyLoadedDependency, out errorsFound, false);

                // The file's attachment state is copied onto the built object before it is
                // returned.
                returnSerializor.AttachmentState = file.AttachmentState;

                return returnSerializor;
            }
            catch (Exception ex)
            {
                // Any failure in this file or in its nested loads surfaces as ErrorLoadingFile. A
                // failure from a nested CreateFile is therefore wrapped once more at each level.
                throw ConfigurationClientException.ErrorLoadingFile(ex);
            }
        }
    }
}
