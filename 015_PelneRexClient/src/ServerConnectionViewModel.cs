/*
 * Holds a server name and an optional port, converts them to and from a colon-separated settings
 * string, and supplies a comparer that matches instances by value. The SettingsString setter
 * parses text into the two properties, while its getter and ToString format them back and differ
 * in how a missing port appears.
 */
using System.Collections.Generic;

namespace PelneRex.Client
{
    public class ServerConnectionViewModel
    {
        public string ServerName { get; set; }

        public int? PortNumber { get; set; }

        public ServerConnectionViewModel()
        {
            this.ServerName = string.Empty;
            this.PortNumber = null;
        }

        public ServerConnectionViewModel(string settingsString) : this()
        {
            this.SettingsString = settingsString;
        }
        
        public string SettingsString
        {
            get
            {
                // A trailing colon is always written, so name "db" with port 5432 gives
                // "db:5432:", and a null port gives "db::".
                return $"{this.ServerName}:{this.PortNumber}:";
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.ServerName = string.Empty;
                    this.PortNumber = null;
                }
                else
                {
                    // The limit of three keeps any extra colons in an ignored third part, so
                    // "host:80:a:b" yields name "host" and port 80.
                    var parts = value.Split(':', 3);
                    this.ServerName = parts[0].Trim();
                    if (parts.Length > 1 && int.TryParse(parts[1], out int port))
                    {
                        this.PortNumber = port;
                    }
                    else
                    {
                        // A missing or non-numeric port, as in "host" or "host:x", clears the
                        // port.
                        this.PortNumber = null;
                    }
                }
            }
        }

        public override string ToString()
        {
            if (this.PortNumber != null)
            {
                return $"{this.ServerName}:{this.PortNumber}";
            }

            return this.ServerName;
        }
    }

    public class ServerConnectionViewModelComparer : IEqualityComparer<ServerConnectionViewModel?>
    {
        bool IEqualityComparer<ServerConnectionViewModel?>.Equals(ServerConnectionViewModel? x, ServerConnectionViewModel? y)
        {
            if (object.ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return x.ServerName == y.ServerName && x.PortNumber == y.PortNumber;
        }

        int IEqualityComparer<ServerConnectionViewModel?>.GetHashCode(ServerConnectionViewModel? obj)
        {
            // A null port hashes to zero, so equal name-and-port pairs always produce equal
            // hashes.
            return (23 + obj.ServerName.GetHashCode()) * (23 + obj.PortNumber.GetHashCode());
        }
    }
}
