/*
 * A WebDAV client built on HttpClient. Initialize must run before any other call: it fixes the
 * base server URI and a Basic authorization header, and Dispose undoes both. Every operation turns
 * its path into a URI through GetUri and sends it through Send, which stamps the User-Agent on the
 * request. Listings and lookups go through PropFind, whose multistatus XML ToItem turns into Item
 * objects. SearchFile walks the tree breadth-first over List. A 404 on a read yields null, other
 * failed statuses throw, and Upload and CreateDir report failure as false.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace PelneRex.Resonance.WebDAV;

/// <summary>
/// WebDAV client that the connector loads by name (ExecutionClass). Paths are taken relative to the
/// server URL, unless they already start with the server URL's own path (as the AbsolutePath of an
/// item's Href does).
/// </summary>
public class WebDAVClientProvider : IWebDAVClientProvider
{
    /// <summary>
    /// XML namespace of every WebDAV element matched in a multistatus response (response, href,
    /// propstat, prop and the properties).
    /// </summary>
    private static readonly XNamespace Dav = "DAV:";
    /// <summary>
    /// HttpMethod has no built-in PROPFIND or MKCOL, so both are created once and shared by all
    /// instances.
    /// </summary>
    private static readonly HttpMethod Propfind = new HttpMethod("PROPFIND");
    private static readonly HttpMethod Mkcol = new HttpMethod("MKCOL");

    /// <summary>
    /// Created by Initialize and replaced on each call to it; set back to null by Dispose, after
    /// which Send throws until Initialize runs again.
    /// </summary>
    private HttpClient? _httpClient;
    private Uri? _serverUri;

    public string UserAgent { get; set; } = "PelneRex";

    public string UserAgentVersion { get; set; } = "1.0";

    public void Initialize(string userName, PasswordEncryptor password, string serverUrl)
    {
        _serverUri = new Uri(serverUrl.EndsWith("/") ? serverUrl : serverUrl + "/");
        // Calling Initialize again disposes the earlier client rather than leaving it open.
        _httpClient?.Dispose();
        _httpClient = new HttpClient();
        if (!string.IsNullOrEmpty(userName))
        {
            // Basic credentials are "user:password" in UTF-8, then Base64; a null password leaves
            // "user:" and a blank user name sends no header.
            var credentials = Encoding.UTF8.GetBytes(userName + ":" + password?.GetDecryptedPassword());
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentials));
        }
    }

    /// <summary>
    /// A null depth becomes the "infinity" Depth header in PropFind.
    /// </summary>
    public async Task<IEnumerable<Item>?> List(string path = "/", int? depth = 1)
    {
        var uri = GetUri(path);
        var items = await PropFind(uri, depth);
        // The listed collection answers for itself too; only its members are returned.
        return items?.Where(item => !IsSamePath(new Uri(item.Href!), uri)).ToList();
    }

    public async Task<Item?> GetFolder(string path = "/")
    {
        // Depth 0 returns only the resource itself, so GetFolder gives null for a path that names
        // a file, and GetFile gives null for a folder.
        var items = await PropFind(GetUri(path), 0);
        return items?.FirstOrDefault(item => item.IsCollection);
    }

    public async Task<Item?> GetFile(string path = "/")
    {
        var items = await PropFind(GetUri(path), 0);
        return items?.FirstOrDefault(item => !item.IsCollection);
    }

    public async Task<Stream?> Download(string remoteFilePath)
    {
        // The whole body is buffered in memory before the response is disposed; the caller owns
        // the returned stream, rewound to 0.
        using var response = await Send(new HttpRequestMessage(HttpMethod.Get, GetUri(remoteFilePath)));
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
        response.EnsureSuccessStatusCode();
        var stream = new MemoryStream();
        await response.Content.CopyToAsync(stream);
        stream.Position = 0;
        return stream;
    }

    public async Task<bool> Upload(string remoteFilePath, Stream content, string name)
    {
        // CombinePath joins folder and name with one slash, e.g. "/docs/" and "/a.txt" give
        // "/docs/a.txt".
        var request = new HttpRequestMessage(HttpMethod.Put, GetUri(CombinePath(remoteFilePath, name)))
        {
            Content = new StreamContent(content)
        };
        using var response = await Send(request);
        return response.IsSuccessStatusCode;
    }

    public async Task DeleteFolder(string remoteFolderPath)
    {
        // Collections are addressed with a trailing slash, so "/docs" is deleted as "/docs/".
        using var response = await Send(new HttpRequestMessage(HttpMethod.Delete, GetUri(EnsureTrailingSlash(remoteFolderPath))));
        response.EnsureSuccessStatusCode();
    }

    public async Task DeleteFile(string remoteFilePath)
    {
        using var response = await Send(new HttpRequestMessage(HttpMethod.Delete, GetUri(remoteFilePath)));
        response.EnsureSuccessStatusCode();
    }

    public async Task<bool> CreateDir(string remotePath, string name)
    {
        // MKCOL creates the single folder remotePath/name; a refused request returns false instead
        // of throwing.
        using var response = await Send(new HttpRequestMessage(Mkcol, GetUri(EnsureTrailingSlash(CombinePath(remotePath, name)))));
        return response.IsSuccessStatusCode;
    }

    /// <summary>
    /// Files under path, in all its subfolders, whose name holds the keyword (ignoring case). A
    /// blank keyword or "*" matches every file.
    /// </summary>
    public async Task<IEnumerable<Item>?> SearchFile(string path, string keyword)
    {
        var results = new List<Item>();
        var folders = new Queue<string>();
        // Folders wait in a queue, so the search goes level by level and lists each folder once,
        // with depth 1.
        folders.Enqueue(path);
        while (folders.Count > 0)
        {
            var items = await List(folders.Dequeue(), 1);
            foreach (var item in items ?? Enumerable.Empty<Item>())
            {
                if (item.IsCollection)
                {
                    // An item's AbsolutePath already starts with the server path, so GetUri uses
                    // it as it is and does not prefix the server path a second time.
                    folders.Enqueue(new Uri(item.Href!).AbsolutePath);
                }
                else if (string.IsNullOrWhiteSpace(keyword) || keyword == "*" ||
                         item.DisplayName!.Contains(keyword, StringComparison.InvariantCultureIgnoreCase))
                {
                    results.Add(item);
                }
            }
        }
        return results;
    }

    public void Dispose()
    {
        _httpClient?.Dispose();
        _httpClient = null;
    }

    /// <summary>
    /// The items of a PROPFIND at the given depth, or null when the server has no such resource.
    /// </summary>
    private async Task<List<Item>?> PropFind(Uri uri, int? depth)
    {
        // An allprop request asks the server for all the properties it stores for each resource.
        var request = new HttpRequestMessage(Propfind, uri)
        {
            Content = new StringContent("<?xml version=\"1.0\" encoding=\"utf-8\"?><D:propfind xmlns:D=\"DAV:\"><D:allprop/></D:propfind>",
                Encoding.UTF8, "application/xml")
        };
        // The depth is written with the invariant culture; null sends "infinity".
        request.Headers.Add("Depth", depth?.ToString(CultureInfo.InvariantCulture) ?? "infinity");
        using var response = await Send(request);
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
        response.EnsureSuccessStatusCode();
        var document = XDocument.Parse(await response.Content.ReadAsStringAsync());
        // Each DAV:response element becomes one Item; relative hrefs are resolved against the
        // request URI.
        return document.Descendants(Dav + "response").Select(element => ToItem(uri, element)).ToList();
    }

    private static Item ToItem(Uri requestUri, XElement response)
    {
        // Servers may answer with an absolute path or a full URL; resolving against the request
        // URI gives a full URL either way.
        var href = new Uri(requestUri, response.Element(Dav + "href")!.Value.Trim());
        // Only the properties of a 2xx propstat hold values.
        var properties = response.Elements(Dav + "propstat")
            .Where(propstat => propstat.Element(Dav + "status")?.Value.Contains(" 2") ?? true)
            .SelectMany(propstat => propstat.Elements(Dav + "prop").Elements())
            .ToList();
        // Returns the first matching DAV property from the kept propstats, or null when the server
        // sent none.
        string? Value(string name) => properties.FirstOrDefault(p => p.Name == Dav + name)?.Value;

        var displayName = Value("displayname");
        if (string.IsNullOrWhiteSpace(displayName))
        {
            // With no display name, the last path segment is used, unescaped: "/dav/My%20Docs/"
            // gives "My Docs".
            displayName = Uri.UnescapeDataString(href.AbsolutePath.TrimEnd('/').Split('/').Last());
        }

        // A property that is missing or fails to parse leaves its field null; lengths and dates
        // use the invariant culture, and dates are converted to UTC.
        return new Item
        {
            Href = href.ToString(),
            DisplayName = displayName,
            IsCollection = properties.Any(p => p.Name == Dav + "resourcetype" && p.Element(Dav + "collection") != null),
            Etag = Value("getetag"),
            ContentType = Value("getcontenttype"),
            ContentLength = long.TryParse(Value("getcontentlength"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var length) ? length : null,
            CreationDate = DateTime.TryParse(Value("creationdate"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var created) ? created : null,
            LastModified = DateTime.TryParse(Value("getlastmodified"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var modified) ? modified : null,
            IsHidden = Value("ishidden") is "1" or "true",
        };
    }

    private async Task<HttpResponseMessage> Send(HttpRequestMessage request)
    {
        // Both fields are set together by Initialize, so either one being null means Initialize
        // has not run or Dispose has.
        if (_httpClient == null || _serverUri == null)
        {
            throw new InvalidOperationException("Initialize must be called first.");
        }
        // The header is added per request, so changes to UserAgent or UserAgentVersion take effect
        // on the next call.
        request.Headers.UserAgent.Add(new ProductInfoHeaderValue(UserAgent, UserAgentVersion));
        return await _httpClient.SendAsync(request);
    }

    private Uri GetUri(string path)
    {
        if (_serverUri == null)
        {
            throw new InvalidOperationException("Initialize must be called first.");
        }
        // An empty path becomes "/". On a server path of "/dav/", "/" does not start with that
        // path, is trimmed to "" and resolves to the server URI itself.
        path = string.IsNullOrEmpty(path) ? "/" : path;
        return path.StartsWith(_serverUri.AbsolutePath, StringComparison.Ordinal)
            ? new Uri(_serverUri, path)
            : new Uri(_serverUri, path.TrimStart('/'));
    }

    private static string CombinePath(string path, string name)
    {
        // A null path counts as empty, so CombinePath(null, "x") gives "/x".
        return (path ?? string.Empty).TrimEnd('/') + "/" + name.Trim('/');
    }

    private static string EnsureTrailingSlash(string path)
    {
        return path.EndsWith("/") ? path : path + "/";
    }

    private static bool IsSamePath(Uri first, Uri second)
    {
        // Paths are compared unescaped and without trailing slashes, so "/dav/a%20b/" matches
        // "/dav/a b".
        return string.Equals(Uri.UnescapeDataString(first.AbsolutePath).TrimEnd('/'),
            Uri.UnescapeDataString(second.AbsolutePath).TrimEnd('/'), StringComparison.Ordinal);
    }
}
