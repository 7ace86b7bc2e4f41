/*
 * Wraps a storage folder as a favourite. It copies the folder's ID, name, type name and path at
 * creation, and turns them into XML and back, so loading needs no folder lookup.
 */
using System;
using System.Xml.Linq;
using PelneRex.Shared.Storage;
using PelneRex.Shared.Utilities;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// A folder in the favourite items list. Two entries for the same folder ID are equal, so a
    /// folder is listed once.
    /// </summary>
    public class FolderFavouriteItem : FavouriteItem
    {
        public FolderFavouriteItem(FavouriteItems parentItems, FolderStorageItem folder)
            : base(parentItems)
        {
            // A null folder leaves ID, Name, TypeName and FullPath unset; only DateAdded is
            // filled.
            if (folder != null)
            {
                ID = folder.ID;
                Name = folder.Name;
                TypeName = folder.TypeName;
                FullPath = folder.FullPath;
            }
            DateAdded = DateTime.Now;
        }

        public FolderFavouriteItem(FavouriteItems parentItems, XElement element)
            : base(parentItems)
        {
            // FolderID is required and must be a GUID, while a missing or unreadable DateAdded
            // falls back to the current time instead of failing.
            ID = new Guid(element.Attribute("FolderID").Value);
            Name = XMLHelper.GetAttributeValue(element, "Name");
            TypeName = XMLHelper.GetAttributeValue(element, "TypeName");
            FullPath = XMLHelper.GetAttributeValue(element, "FullPath");
            DateAdded = DateTime.TryParse(XMLHelper.GetAttributeValue(element, "DateAdded"), out var dateAdded) ? dateAdded : DateTime.Now;
        }

        public Guid FolderID => ID;

        public string TypeName { get; set; }

        public string FullPath { get; set; }

        public bool CanOpenFromFileSystemDialog { get; set; }

        public override bool CanAdd()
        {
            // An empty ID is never added. A null AllowedTypes accepts every type; otherwise
            // TypeName must match one entry ignoring case, so folder matches Folder.
            return ID != Guid.Empty
                && (ParentItems?.AllowedTypes == null
                    || ParentItems.AllowedTypes.Exists(type => string.Equals(type, TypeName, StringComparison.InvariantCultureIgnoreCase)));
        }

        public override XElement GetXML()
        {
            // Null strings are written as empty text, so every attribute is always present.
            return new XElement(
                "FavouriteItem",
                new XAttribute("FolderID", ID),
                new XAttribute("Name", Name ?? string.Empty),
                new XAttribute("TypeName", TypeName ?? string.Empty),
                new XAttribute("FullPath", FullPath ?? string.Empty),
                new XAttribute("DateAdded", DateAdded));
        }

        public override bool Equals(object obj)
        {
            return obj is FolderFavouriteItem other && other.ID == ID;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
