using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using PelneRex.Shared.Serialization;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;

using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Storage;
using PelneRex.Client.Globalization;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Contains helper methods for managing the drag and drop operation on the client.
    /// </summary>
    public class DragDropHelper
    {
        /// <summary>
        /// Goes up the visual tree until it finds an object of the specified type.
        /// </summary>
        /// <typeparam name="T">The type to search for in the visual tree.</typeparam>
        /// <param name="element">The element to start the recursive search from.</param>
        /// <returns>The first object matching the search criteria while going up the visual tree.</returns>
        public static T GetObjectFromElement<T>(DependencyObject element) where T : DependencyObject
        {
            try
            {
                do
                {
                    // The start element counts as a match, so an element that is itself a T is
                    // returned as is.
                    if (element is T)
                    {
                        break;
                    }

                    element = VisualTreeHelper.GetParent(element);
                }while (element != null);

                // When the root is passed without a match, element is null and the method returns
                // null.
                return element as T;
            }
            catch (Exception ex)
            {
                throw HelperPelneRexException.FailedToRetrieveTheObjectFromTheElement(ex);
            }
        }

        /// <summary>
        /// Attempts to get a type name for data in the data object. The DataObject can be either
        /// a single file or a list of files, in which case all files must be of the same type name
        /// or this method returns null.
        /// </summary>
        public static string GetTypeNameFromDataObject(IDataObject dataObject, out bool isMultipleItems)
        {
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                isMultipleItems = false;
                var file = dataObject.GetData(typeof(FileStorageItem)) as FileStorageItem;
                return file?.TypeName;
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                // The data is registered under the List<FileStorageItem> format but cast to
                // List<IStorageItem>, so the stored object must actually be that type or the cast
                // throws.
                var filesDragDrop = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                // The query is deferred and is enumerated again by Count and First.
                var typeNames = filesDragDrop.Select(file => file.TypeName).Distinct();
                // A list holding a single item is not counted as multiple, though its type name is
                // still returned.
                isMultipleItems = (filesDragDrop?.Count > 1);
                // An empty list gives no distinct names and returns null, as do mixed types.
                if (typeNames.Count() == 1)
                {
                    return typeNames.First();
                }
                else
                {
                    return null;
                }
            }
            else
            {
                isMultipleItems = false;
                return null;
            }
        }

        /// <summary>
        /// Attempts to get a type name for data in the data object. The DataObject can be either
        /// a single file or a list of files, in which case if it has more than one file then this
        /// method will return null.
        /// </summary>
        public static string GetSubTypeNameFromDataObject(IDataObject dataObject)
        {
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                var file = dataObject.GetData(typeof(FileStorageItem)) as FileStorageItem;
                // Unlike the other readers, a null single item throws here.
                return file.SubTypeName;
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                var filesDragDrop = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                if (filesDragDrop?.Count == 1)
                {
                    // A list entry that is not a FileStorageItem gives null even when the list has
                    // exactly one item.
                    if (filesDragDrop.First() is FileStorageItem file)
                    {
                        return file.SubTypeName;
                    }
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to get the file name for the drop, if one single file is being dragged and dropped.
        /// </summary>
        public static string GetFileNameFromDataObject(IDataObject dataObject)
        {
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                var file = dataObject.GetData(typeof(FileStorageItem)) as FileStorageItem;
                return file?.Name;
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                var filesDragDrop = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                if (filesDragDrop?.Count == 1)
                {
                    return filesDragDrop.First().Name;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Tests whether a data object contains a file of the specified type.
        /// </summary>
        public static bool DataObjectContainsFileType(IDataObject dataObject, string typeName)
        {
            return DataObjectContainsFileType(dataObject, typeName, out _);
        }

        /// <summary>
        /// Tests whether a data object contains a file of the specified type.
        /// </summary>
        public static bool DataObjectContainsFileType(IDataObject dataObject, string typeName, out string messageText)
        {
            return DataObjectContainsFileTypes(dataObject, new List<string>() { typeName }, out messageText);
        }

        /// <summary>
        /// Tests whether a data object contains a file of one of the specified types.
        /// </summary>
        public static bool DataObjectContainsFileTypes(IDataObject dataObject, List<string> typeNames)
        {
            return DataObjectContainsFileTypes(dataObject, typeNames, out _);
        }

        /// <summary>
        /// Tests whether a data object contains a file of one of the specified types.
        /// </summary>
        public static bool DataObjectContainsFileTypes(IDataObject dataObject, List<string> typeNames, out string messageText)
        {
            messageText = null;
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                var file = (FileStorageItem)dataObject.GetData(typeof(FileStorageItem));
                // A missing item passes null to Contains, which matches only if typeNames itself
                // holds null.
                if (typeNames.Contains(file?.TypeName))
                {
                    messageText = file?.Name;
                    return true;
                }
                return false;
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                var filesDragDrop = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                if (filesDragDrop != null)
                {
                    var matchedFiles = filesDragDrop.Where(file => file is FileStorageItem && typeNames.Contains(file.TypeName)).ToArray();
                    // Every dragged item must match one of the types; a single non-matching item
                    // rejects the whole drop, and an empty list matches trivially with no message.
                    if (matchedFiles.Length == filesDragDrop.Count)
                    {
                        if (matchedFiles.Length == 1)
                        {
                            messageText = matchedFiles.First().Name;
                        }
                        else
                        {
                            // When matched items span several types, a generic item count is
                            // shown; a single type gets a count with that type name.
                            var groups = matchedFiles.GroupBy(file => file.TypeName).ToArray();
                            if (groups.Length > 1)
                            {
                                messageText = string.Format(PelneRex.Client.Globalization.Shared.ItemsWithFormat, matchedFiles.Length);
                            }
                            else
                            {
                                messageText = string.Format(PelneRex.Client.Globalization.Shared.SWithFormat, matchedFiles.Length, groups.First().First().TypeName);
                            }
                        }
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets list of IXMLSerializors which can be transported using the drag and drop operation.
        /// </summary>
        /// <param name="dataObject">The dataObject being dropped on the target.</param>
        /// <param name="typeName">The name of the type to retrieve int the drag and drop data.</param>
        /// <returns>List of IXMLSerializors if the dataOject contains the specified type of objects.</returns>
        public static List<T> GetDataObjectSerializorObjects<T>(IDataObject dataObject, string typeName) where T : ISerializor
        {
            return GetDataObjectSerializorObjects<T>(dataObject, new List<string>() { typeName });
        }

        /// <summary>
        /// Gets list of IXMLSerializors which can be transported using the drag and drop operation.
        /// </summary>
        /// <param name="dataObject">The dataObject being dropped on the target.</param>
        /// <param name="typeNames">The list of type names to retrieve in the drag and drop data.</param>
        /// <returns>List of IXMLSerializors if the dataOject contains the specified type of objects.</returns>
        public static List<T> GetDataObjectSerializorObjects<T>(IDataObject dataObject, List<string> typeNames) where T : ISerializor
        {
            if (dataObject == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(dataObject));
            }

            var session = ClientSessionHelper.CurrentSession;

            var serializorObjects = new List<T>();
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                var file = dataObject.GetData(typeof(FileStorageItem)) as FileStorageItem;
                // Collection items are resolved through the session directly, while other items
                // are loaded by ID from storage.
                if (file is SerializationCollectionFileItem)
                {
                    // The cast to T throws if the loaded object is of another type; unlike the
                    // list branch, the single item is not filtered by typeNames.
                    serializorObjects.Add((T)session.GetObject(file));
                }
                else
                {
                    serializorObjects.Add((T)StorageItemHelper.LoadSerializorObject(session, file.ID));
                }
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                var files = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                // List entries are filtered by type name, but not by whether they are
                // FileStorageItem.
                var matchedFiles = files.Where(file => typeNames.Contains(file.TypeName));
                foreach (var file in matchedFiles)
                {
                    serializorObjects.Add((T)StorageItemHelper.LoadSerializorObject(session, file.ID));
                }
            }

            return serializorObjects;
        }

        /// <summary>
        /// Gets list of FileStorageItems which can be transported using the drag and drop operation.
        /// </summary>
        /// <param name="dataObject">The dataObject being dropped on the target.</param>
        /// <param name="typeName">The name of the type to retrieve int the drag and drop data.</param>
        /// <returns>List of FileStorageItems if the dataOject contains the specified type of objects.</returns>
        public static List<FileStorageItem> GetDataObjectFileStorageItems(IDataObject dataObject, string typeName)
        {
            return GetDataObjectFileStorageItems(dataObject, new List<string>() { typeName });
        }

        /// <summary>
        /// Gets list of FileStorageItems which can be transported using the drag and drop operation.
        /// </summary>
        /// <param name="dataObject">The dataObject being dropped on the target.</param>
        /// <param name="typeNames">The list of names of the types to retrieve in the drag and drop data.</param>
        /// <returns>List of FileStorageItems if the dataOject contains the specified type of objects.</returns>
        public static List<FileStorageItem> GetDataObjectFileStorageItems(IDataObject dataObject, List<string> typeNames)
        {
            var fileStorageItems = new List<FileStorageItem>();
            if (dataObject.GetDataPresent(typeof(FileStorageItem)))
            {
                var file = dataObject.GetData(typeof(FileStorageItem)) as FileStorageItem;
                // A null single item throws here, because file is dereferenced without a check.
                if (typeNames.Contains(file.TypeName))
                {
                    fileStorageItems.Add(file);
                }
            }
            else if (dataObject.GetDataPresent(typeof(List<FileStorageItem>)))
            {
                var storageItems = (List<IStorageItem>)dataObject.GetData(typeof(List<FileStorageItem>));
                var matchedItems = storageItems.Where(file => file is FileStorageItem && typeNames.Contains(file.TypeName))
                    .Select(file => (FileStorageItem)file);
                foreach (var item in matchedItems)
                {
                    fileStorageItems.Add(item);
                }
            }
            return fileStorageItems;
        }

        /// <summary>
        /// Gets whether the data object contains any type of Serializor.
        /// </summary>
        /// <param name="dataObject">The dataObject being dragged over, dropped on or otherwise operated on.</param>
        /// <returns>Whether the data object contains an IXMLSerializor.</returns>
        public static bool DataObjectContainsSerializor(IDataObject dataObject)
        {
            if (dataObject != null)
            {
                var dataFormats = dataObject.GetFormats();
                if (dataFormats != null)
                {
                    foreach (var dataFormat in dataFormats)
                    {
                        // GetData is called for every format until a match is found, which may
                        // convert data for formats that are never used.
                        var data = dataObject.GetData(dataFormat);
                        if (data is ISerializor)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the first Serializor contained in the data object.
        /// </summary>
        /// <param name="dataObject">The dataObject being dragged over, dropped on or otherwise operated on.</param>
        /// <returns>The first Serializor found in the data object, or null if there is none.</returns>
        public static ISerializor GetSerializorObjectFromDataObject(IDataObject dataObject)
        {
            if (dataObject != null)
            {
                var dataFormats = dataObject.GetFormats();
                if (dataFormats != null)
                {
                    foreach (var dataFormat in dataFormats)
                    {
                        var data = dataObject.GetData(dataFormat);
                        // Formats are checked in the order GetFormats returns them, so when
                        // several hold a serializor, the first one listed wins.
                        if (data is ISerializor dataSerializor)
                        {
                            return dataSerializor;
                        }
                    }
                }
            }
            return null;
        }
    }
}
