using PelneRex.Shared.Serialization;
using System.Linq;

namespace PelneRex.Resonance.Shared
{
    /// <summary>
    /// The collection of FTP locations, kept in the operational database.
    /// </summary>
    public class FTPLocations : BaseSerializationCollection<FTPLocation>
    {
        /// <summary>
        /// The location marked as default, else the first one; null when there is none.
        /// </summary>
        public FTPLocation DefaultFTPLocation
        {
            get
            {
                return this.FirstOrDefault(l => l != null && l.IsDefault) ?? this.FirstOrDefault(l => l != null);
            }
        }

        /// <summary>
        /// The stored version of a location: the one with its ID, else the one with its name;
        /// a location that is not stored (a channel's own) is given back as it is.
        /// </summary>
        public FTPLocation GetCurrent(FTPLocation location)
        {
            if (location == null)
            {
                return null;
            }
            return GetObject(location.ID) ?? GetObject(location) ?? location;
        }
    }
}
