// Stand-in for IIS's Microsoft.Web.Administration (see MicrosoftWebAdministration.csproj): an in-memory IIS
// configuration shared by the process; no web server runs.
using System.Net;

namespace Microsoft.Web.Administration
{
    public enum ObjectState
    {
        Starting,
        Started,
        Stopping,
        Stopped,
        Unknown,
    }

    public enum ManagedPipelineMode
    {
        Integrated,
        Classic,
    }

    public enum ProcessModelIdentityType
    {
        LocalSystem,
        LocalService,
        NetworkService,
        SpecificUser,
        ApplicationPoolIdentity,
    }

    /// <summary>
    /// The machine's IIS configuration. Every instance reads and changes the same configuration, so
    /// CommitChanges has nothing left to write.
    /// </summary>
    public class ServerManager
    {
        private static readonly ApplicationPoolCollection Pools = new ApplicationPoolCollection();
        private static readonly SiteCollection AllSites = new SiteCollection();

        public ApplicationPoolCollection ApplicationPools => Pools;

        public SiteCollection Sites => AllSites;

        public void CommitChanges()
        {
        }
    }

    public class NamedCollection<T> : List<T>
    {
        private readonly Func<T, string> _key;

        protected NamedCollection(Func<T, string> key)
        {
            _key = key;
        }

        /// <summary>
        /// The item of that name, or null.
        /// </summary>
        public T this[string name] => this.FirstOrDefault(item => string.Equals(_key(item), name, StringComparison.OrdinalIgnoreCase));
    }

    public class ApplicationPoolCollection : NamedCollection<ApplicationPool>
    {
        public ApplicationPoolCollection() : base(pool => pool.Name)
        {
        }

        public ApplicationPool Add(string name)
        {
            // A new pool here starts with AutoStart false, a zero IdleTimeout and no runtime
            // version, whereas IIS's Add gives the configured pool defaults (AutoStart true and a
            // 20-minute IdleTimeout unless changed).
            var pool = new ApplicationPool { Name = name };
            Add(pool);
            return pool;
        }
    }

    public class ApplicationPool
    {
        public string Name { get; set; }

        public bool AutoStart { get; set; }

        public string ManagedRuntimeVersion { get; set; }

        public ManagedPipelineMode ManagedPipelineMode { get; set; }

        public ProcessModel ProcessModel { get; } = new ProcessModel();

        public ObjectState State { get; private set; } = ObjectState.Stopped;

        /// <summary>
        /// The state changes at once and Starting or Stopping is never reported, whereas IIS hands
        /// Start and Stop to the running server and can return those states.
        /// </summary>
        public ObjectState Start() => State = ObjectState.Started;

        public ObjectState Stop() => State = ObjectState.Stopped;
    }

    public class ProcessModel
    {
        public ProcessModelIdentityType IdentityType { get; set; } = ProcessModelIdentityType.ApplicationPoolIdentity;

        public string UserName { get; set; }

        public string Password { get; set; }

        public TimeSpan IdleTimeout { get; set; }
    }

    public class SiteCollection : NamedCollection<Site>
    {
        public SiteCollection() : base(site => site.Name)
        {
        }

        /// <summary>
        /// A site with an https binding ("IP:port:host") and its root application.
        /// </summary>
        public Site Add(string name, string bindingInformation, string physicalPath, byte[] certificateHash)
        {
            var site = Add(name, "https", bindingInformation, physicalPath);
            site.Bindings[0].CertificateHash = certificateHash;
            return site;
        }

        /// <summary>
        /// A site with one binding of the protocol and its root application.
        /// </summary>
        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            var site = new Site { Name = name, Id = Count == 0 ? 1 : this.Max(other => other.Id) + 1 };
            var binding = site.Bindings.CreateElement("binding");
            binding["protocol"] = bindingProtocol;
            binding["bindingInformation"] = bindingInformation;
            site.Bindings.Add(binding);
            site.Applications.Add("/", physicalPath);
            Add(site);
            return site;
        }
    }

    public class Site
    {
        public string Name { get; set; }

        public long Id { get; set; }

        public ApplicationCollection Applications { get; } = new ApplicationCollection();

        public BindingCollection Bindings { get; } = new BindingCollection();

        public ApplicationDefaults ApplicationDefaults { get; } = new ApplicationDefaults();

        public ObjectState State { get; private set; } = ObjectState.Started;

        public ObjectState Start() => State = ObjectState.Started;

        public ObjectState Stop() => State = ObjectState.Stopped;
    }

    public class ApplicationDefaults
    {
        public string ApplicationPoolName { get; set; }
    }

    public class ApplicationCollection : NamedCollection<Application>
    {
        public ApplicationCollection() : base(application => application.Path)
        {
        }

        public Application Add(string path, string physicalPath)
        {
            var application = new Application { Path = path };
            application.VirtualDirectories.Add(new VirtualDirectory { Path = "/", PhysicalPath = physicalPath });
            Add(application);
            return application;
        }
    }

    public class Application
    {
        public string Path { get; set; }

        public string ApplicationPoolName { get; set; }

        public List<VirtualDirectory> VirtualDirectories { get; } = new List<VirtualDirectory>();
    }

    public class VirtualDirectory
    {
        public string Path { get; set; }

        public string PhysicalPath { get; set; }
    }

    public class BindingCollection : List<Binding>
    {
        /// <summary>
        /// The tag name is ignored and a Binding is always returned, whereas IIS's CreateElement
        /// builds an element of the named tag.
        /// </summary>
        public Binding CreateElement(string elementTagName) => new Binding();
    }

    /// <summary>
    /// A site binding: its protocol and "IP:port:host" information, read as attributes too.
    /// </summary>
    public class Binding
    {
        public string Protocol { get; set; }

        public string BindingInformation { get; set; }

        public byte[] CertificateHash { get; set; }

        public object this[string attributeName]
        {
            get => attributeName == "protocol" ? Protocol : attributeName == "bindingInformation" ? BindingInformation : null;
            set
            {
                if (attributeName == "protocol")
                {
                    Protocol = (string)value;
                }
                else if (attributeName == "bindingInformation")
                {
                    BindingInformation = (string)value;
                }
            }
        }

        /// <summary>
        /// The IP end point of the information ("*" is any address), or null when it has no port.
        /// </summary>
        public IPEndPoint EndPoint
        {
            get
            {
                var parts = (BindingInformation ?? string.Empty).Split(':');
                if (parts.Length < 2 || !int.TryParse(parts[1], out var port))
                {
                    return null;
                }
                return new IPEndPoint(parts[0] == "*" || !IPAddress.TryParse(parts[0], out var address) ? IPAddress.Any : address, port);
            }
        }
    }
}
