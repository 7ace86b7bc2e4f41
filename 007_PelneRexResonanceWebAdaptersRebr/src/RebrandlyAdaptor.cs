namespace PelneRex.Resonance.WebAdapters.Rebrandly;

using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Resonance.WebAdapters.Rebrandly.Models.Configuration;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

public class RebrandlyAdaptor : WebAdaptorBase
{
    /// <summary>
    /// ShortenURLs enforces this limit and rejects a batch of 0 or more than 25 URLs before any
    /// request is sent.
    /// </summary>
    public const int MaxBatchSize = 25; // Maximum number of URLs which can be posted in one request for this adaptor's implementation.
	/// <summary>
	/// This is the same tag the Domain property serializes under. The PropertiesXML setter tells
	/// the two apart by whether the value parses as an integer.
	/// </summary>
	private const string DomainTag = "dom"; // Legacy pre-7.7 attribute tag, kept only to migrate old settings files.

	private string _legacyDomainName;
    private Lazy<HttpClient> _httpClient;
    private Lazy<IRebrandlyService> _rebrandly;
    private bool _isAppendExecutionIdEnabled;
    private bool _reuseProvisionedShortUrls;
    private bool _isTestModeEnabled;
    private Domain _domain;
    private Workspace _workspace;
    private List<Workspace> _workspaces;
    private List<Domain> _domains;
    private string _clientId;
    private string _clientSecret;
    private string _redirectUri;
    private string _webApiUrl;

    private HttpClient HttpClient => _httpClient.Value;
    private IRebrandlyService Rebrandly => _rebrandly.Value;

    public RebrandlyAdaptor()
    {
        _isAppendExecutionIdEnabled = false;
        _reuseProvisionedShortUrls = false;
    }

    // Constructor for unit tests
    internal RebrandlyAdaptor(IRebrandlyService service) : this()
    {
        // Supplies the service directly. AfterObjectDeserialization would replace it with one
        // built on a new HttpClient.
        _rebrandly = new Lazy<IRebrandlyService>(() => service);
    }

	/// <remarks>
	/// Before the 7.7 release the adapter persisted only the selected domain name as a <c>dom</c>
	/// attribute. It is now migrated into the <see cref="Domain"/> object on the first deserialization,
	/// so the attribute is stripped from the properties and used exactly once to carry the name forward.
	/// Re-use the saved name until the user re-selects a workspace and domain.
	/// </remarks>
	protected override XElement? PropertiesXML
	{
		get => base.PropertiesXML;
		set
		{
			// Cleared on every assignment so a name read in an earlier load is never applied to a
			// later one.
			_legacyDomainName = null;

			var properties = value;
			var legacyDomainName = properties?.Attribute(DomainTag)?.Value;
			// An integer value is left in place for the normal deserialization of Domain. Only a
			// non-blank, non-numeric value is taken as a domain name.
			if (!string.IsNullOrWhiteSpace(legacyDomainName) && !int.TryParse(legacyDomainName, out _))
			{
				// First deserialization of a pre-7.7 adapter - drop the stale attribute.
				properties = new XElement(properties);
				// The removal works on the copy made just above, so the caller's element is not
				// modified. The base class only receives the XML without this attribute.
				properties.Attribute(DomainTag).Remove();
				_legacyDomainName = legacyDomainName;
			}

			base.PropertiesXML = properties;
		}
	}

    protected override void AfterObjectDeserialization()
    {
        base.AfterObjectDeserialization();

        // Runs after base deserialization, so a Domain already restored from the XML is kept. The
        // saved name only fills a null Domain.
        ApplyLegacyDomain();
        // Both Lazy fields must be assigned here because the HttpClient and Rebrandly properties
        // read .Value and would fail on a null field. The actual objects are built on first use.
        InitializeHttpClient();
        InitializeRebrandlyService();
    }

	/// <summary>
	/// A pre-7.7 adapter identifies its domain by name only. Until the user fetches the domain list again,
	/// that name is carried as a stand-in <see cref="Domain"/> so a configured adapter can still be used.
	/// </summary>
	private void ApplyLegacyDomain()
	{
		if (string.IsNullOrWhiteSpace(_legacyDomainName))
		{
			return;
		}

		Domain ??= new Domain { DomainName = _legacyDomainName };
		LoggerHelper.Log($"Rebrandly adapter '{Name}' holds a pre-7.7 domain ('{_legacyDomainName}'). Re-select its workspace and domain and save the adapter to complete the upgrade.", "Business Error", TraceEventType.Warning);
		// Cleared so the fallback and the warning happen only once per load.
		_legacyDomainName = null;
	}

    private void InitializeHttpClient()
    {
        // ExecutionAndPublication gives one shared client per adaptor even when several threads
        // use it for the first time. Relative paths such as "api/v1/link" resolve against BaseUrl,
        // so a BaseUrl with a path segment needs a trailing slash to keep that segment.
        _httpClient = new Lazy<HttpClient>(
            () => new() { BaseAddress = new(AppSettingsConfig.Plugins.Rebrandly.BaseUrl) },
            LazyThreadSafetyMode.ExecutionAndPublication);
    }

    private void InitializeRebrandlyService()
    {
        _rebrandly = new Lazy<IRebrandlyService>(
            () =>
            {
                _ = HttpClient ?? throw new InvalidOperationException($"{nameof(HttpClient)} was not initialized.");
                return new RebrandlyService(HttpClient);
            },
            LazyThreadSafetyMode.ExecutionAndPublication);
    }

    /// <summary>
    /// If enabled, this property will append the current execution ID as a tag named "exid".
    /// </summary>
    [SerializorProperty("aEI")]
    public bool IsAppendExecutionIdEnabled
    {
        get
        {
            return _isAppendExecutionIdEnabled;
        }
        set
        {
            if (_isAppendExecutionIdEnabled != value)
            {
                _isAppendExecutionIdEnabled = value;
                this.RaisePropertyChanged(nameof(IsAppendExecutionIdEnabled));
            }
        }
    }

    /// <summary>
    /// If enabled, ensures any new shortened URLs map to the original destination URLs when possible.
    /// This creates a single shortened URL that can be shared across different emails and marketing campaigns to the same target destination.
    /// </summary>
    [SerializorProperty("rPSU")]
    public bool ReuseProvisionedShortUrls
    {
        get
        {
            return _reuseProvisionedShortUrls;
        }
        set
        {
            if (_reuseProvisionedShortUrls != value)
            {
                _reuseProvisionedShortUrls = value;
                this.RaisePropertyChanged(nameof(ReuseProvisionedShortUrls));
            }
        }
    }

    /// <summary>
    /// When using test mode, shortened URLs are not stored in Rebrandly's database, have no analytics, and all resolving short URLs are truncated to 12 characters.
    /// Please refer to Rebrandly's documentation for more information regarding testing.
    /// </summary>
    [SerializorProperty("iTME")]
    public bool IsTestModeEnabled
    {
        get
        {
            return _isTestModeEnabled;
        }
        set
        {
            if (_isTestModeEnabled != value)
            {
                _isTestModeEnabled = value;
                this.RaisePropertyChanged(nameof(IsTestModeEnabled));
            }
        }
    }

    [SerializorProperty("dom")]
    public Domain Domain
    {
        get
        {
            return _domain;
        }
        set
        {
            if (_domain != value)
            {
                _domain = value;
                this.RaisePropertyChanged(nameof(Domain));
            }
        }
    }

    [SerializorProperty("wDs")]
    public Workspace Workspace
    {
        get
        {
            return _workspace;
        }
        set
        {
            if (_workspace != value)
            {
                _workspace = value;
                this.RaisePropertyChanged(nameof(Workspace));
            }
        }
    }

    [SerializorProperty("ws")]
    public List<Workspace> Workspaces
    {
        get
        {
            return _workspaces;
        }
        set
        {
            if (_workspaces != value)
            {
                _workspaces = value;
                this.RaisePropertyChanged(nameof(Workspaces));
            }
        }
    }

    [SerializorProperty("ds")]
    public List<Domain> Domains
    {
        get
        {
            return _domains;
        }
        set
        {
            if (_domains != value)
            {
                _domains = value;
                this.RaisePropertyChanged(nameof(Domains));
            }
        }
    }

    /// <summary>
    /// OAuth client id of the Rebrandly app (RebrandlyRetryableHttpClient's authorization and token requests).
    /// </summary>
    [SerializorProperty("cId")]
    public string ClientId
    {
        get
        {
            return _clientId;
        }
        set
        {
            if (_clientId != value)
            {
                _clientId = value;
                this.RaisePropertyChanged(nameof(ClientId));
            }
        }
    }

    /// <summary>
    /// OAuth client secret sent with the token requests.
    /// </summary>
    [SerializorProperty("cSe")]
    public string ClientSecret
    {
        get
        {
            return _clientSecret;
        }
        set
        {
            if (_clientSecret != value)
            {
                _clientSecret = value;
                this.RaisePropertyChanged(nameof(ClientSecret));
            }
        }
    }

    /// <summary>
    /// Redirect address registered for the OAuth app; sent in both authorization steps.
    /// </summary>
    [SerializorProperty("rUri")]
    public string RedirectUri
    {
        get
        {
            return _redirectUri;
        }
        set
        {
            if (_redirectUri != value)
            {
                _redirectUri = value;
                this.RaisePropertyChanged(nameof(RedirectUri));
            }
        }
    }

    /// <summary>
    /// Rebrandly API address; its "oauth" host serves the authorization and token endpoints.
    /// </summary>
    [SerializorProperty("wAU")]
    public string WebApiUrl
    {
        get
        {
            return _webApiUrl;
        }
        set
        {
            if (_webApiUrl != value)
            {
                _webApiUrl = value;
                this.RaisePropertyChanged(nameof(WebApiUrl));
            }
        }
    }

    public override string TypeName => "Rebrandly adapter";

    public override bool IsURLShortener => true;

    public override bool IsConnectivityTestSupported => true;

    public override bool IsOfflineConfigurationSupported => true;

    public override FulfillmentStateFlow? FulfillmentMetrics => null;

    public override FulfillmentStateFlow? FulfillmentStates => null;

    public override List<string> ValidationIssues
    {
        get
        {
            var issues = base.ValidationIssues;
            // In the Deleted state only the base issues are returned, and the workspace and
            // domain checks are skipped.
            if(PersistanceState == ePersistanceState.Deleted)
            {
                return issues;
            }

            if(Workspace == null)
            {
                issues.Add("No selected workspace.");
            }

            if(Domain == null)
            {
                issues.Add("No selected domain.");
            }

            return issues;
        }
    }

    public override IConnectivityTester GetConnectivityTester() => new ConnectivityTesterRebrandly(this);
    public override bool HasDependentObject(ISerializationCollectionItem depObj) => false;

    public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRpContactId, Guid clientId, bool isTest)
    {
        var attrs = new List<URLAttribute>();

        if (IsAppendExecutionIdEnabled)
        {
            // A constant "0" is sent when there is no execution or the run is a test, so the exid
            // parameter is present whenever the option is on.
            string executionIdentifier = "0";
            if (channelExecution != null && !isTest)
            {
                // Add execution id to querystring can help with reconciling events to campaigns.
                executionIdentifier = channelExecution.ChannelExecutionID.ToString();
            }
            attrs.Add(new URLAttribute { ParameterName = "exid", Attribute = new AttributeConstant(executionIdentifier) });
        }

        return attrs;
    }

    public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRpContactId)
    {
    }

    public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
    {
        var metrics = new List<FulfillmentMetricResult>();
        return metrics;
    }

    public override string ShortenURL(string url, string opsConnectionString = "")
    {
        try
        {
            // Requires both Workspace and Domain to be set, as reported by ValidationIssues. If
            // either is null, or the url is not an absolute URI, this throws. Every failure is
            // logged and rethrown.
            var rebrandlyContract = new Models.CreateLinkDto(new Uri(url), Domain.DomainId, Workspace.WorkspaceId, ReuseProvisionedShortUrls, IsTestModeEnabled);
            var response = Rebrandly.CreateLinkAsync(rebrandlyContract, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();

            return FixShortenedUrl(response.ShortUrl);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override List<ShortURLResponse> ShortenURLs(List<string> urls)
    {
        // Checked outside the try, so an out-of-range batch is thrown to the caller without being
        // logged as a business error.
        if (urls.Count > MaxBatchSize || urls.Count == 0) // Rebrandly's documented limit is 25.  https://developers.rebrandly.com/docs/bulk-create
            throw new ArgumentException($"Batch size must be between 1 and {MaxBatchSize} URLs.", nameof(urls));

        try
        {
            // One malformed URL fails the whole batch before anything is sent.
            var destinations = urls
                .Select(url => new Uri(url))
                .ToList();

            var bulkRequest = new Models.CreateLinksDto(destinations, Domain.DomainId, Workspace.WorkspaceId, ReuseProvisionedShortUrls, IsTestModeEnabled);
            var response = Rebrandly.CreateLinksAsync(bulkRequest, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();

            // Results keep the order the service returns them in. Each carries its destination so
            // callers can match it back to an input URL.
            return response
                .Select(link => new ShortURLResponse
                {
                    ShortUrl = FixShortenedUrl(link.ShortUrl),
                    Url = link.Destination.ToString()
                })
                .ToList();
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    public override string PerformOfflineConfiguration(string opsConnectionString, string operationType, string arguments)
    {
        string json;

        switch (operationType)
        {
            case "load_workspaces":
                json = Rebrandly.GetWorkspacesAsJsonAsync(CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
                break;
            case "load_domains":
                // arguments carries the workspace id, and a blank value throws ArgumentException
                // from the service. The raw JSON is returned unparsed so it can be stored in the
                // configuration.
                json = Rebrandly.GetDomainsAsJsonAsync(arguments, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
                break;
            default:
                throw PelneRexException.NotSupportedException("Operation is not supported.");
        }

        return json;
    }

    public async Task<bool> HasConnectivityAsync()
    {
        return await Rebrandly.HasConnectivityAsync();
    }

    /// <summary>
    /// Some platforms return a relative short URL, this method ensures a full URL is always returned.
    /// When link reuse is enabled, Rebrandly may return the existing link, which sometimes takes the form 'example.com/<short>' rather than 'https://example.com/<short>'. 
    /// </summary>
    static string FixShortenedUrl(string shortenedUrl)
    {
        if (Uri.TryCreate(shortenedUrl, UriKind.Relative, out var link))
            shortenedUrl = new UriBuilder(Uri.UriSchemeHttps, link.OriginalString).Uri
                .ToString()
                .TrimEnd('/');

        return shortenedUrl;
    }
}
