using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Shared.Storage
{
    /// <summary>
    /// Represents a folder path part and the accessible child folders from that point.
    /// </summary>
    [DataContract]
    public class FolderPathPart
    {
        /// <summary>
        /// The name of this folder.
        /// </summary>
        [DataMember]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The actual folder item that this path part represents.
        /// </summary>
        [DataMember]
        public FolderStorageItem FolderItem
        {
            get;
            set;
        }

        /// <summary>
        /// The list of child folders that the user has access to at this part of the path.
        /// </summary>
        [DataMember]
        public List<FolderPathPart> ChildFolders
        {
            get;
            set;
        }

        /// <summary>
        /// ChildFolders is left null here. Callers must create the list before adding children.
        /// </summary>
        public FolderPathPart()
            : base()
        {
        }
    }
}
