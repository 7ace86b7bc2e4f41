/*
 * Tests WebDAVConnector against a WebDAV server started for each test instance with HttpListener
 * on loopback, which serves an in-memory dictionary of paths to contents. The connector lists root
 * folders, reads folder contents and files, searches and uploads, and the server answers these
 * with PROPFIND, GET and PUT. The tests inspect or extend the dictionary, always under a lock,
 * because the serving loop runs on another task. Dispose closes the listener, and that ends the
 * loop.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using PelneRex.Resonance.WebDAV;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Storage;
using Xunit;

namespace PelneRex.Tests.Content;

public sealed class WebDAVConnectorTests : IDisposable
{
    private readonly HttpListener _server = new();
    /// <summary>
    /// Keys are absolute URL paths; folders exist only as prefixes of these keys, so a folder
    /// appears as soon as a file below it is added.
    /// </summary>
    private readonly Dictionary<string, string> _files = new() { ["/Docs/a.txt"] = "hello", ["/Docs/Sub/b.txt"] = "bee" };
    private readonly string _url;

    // A small WebDAV server on loopback: PROPFIND (depth 0 and 1), GET and PUT over an in-memory tree.
    public WebDAVConnectorTests()
    {
        // A TcpListener on port 0 obtains a free port number and is then stopped, so that
        // HttpListener can take the same port for its prefix.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        _url = $"http://localhost:{((IPEndPoint)socket.LocalEndpoint).Port}/";
        socket.Stop();
        _server.Prefixes.Add(_url);
        _server.Start();
        // The serving loop runs unawaited in the background for the life of the instance.
        _ = Task.Run(Serve);
    }

    /// <summary>
    /// Builds one response entry: a folder gets a collection resource type and no etag, and a file
    /// gets an etag from its path length, so /Docs/a.txt gives "e11".
    /// </summary>
    private static string Entry(string href, bool folder) =>
        $"<D:response><D:href>{href}</D:href><D:propstat><D:prop><D:resourcetype>{(folder ? "<D:collection/>" : "")}</D:resourcetype>" +
        $"{(folder ? "" : $"<D:getetag>\"e{href.Length}\"</D:getetag>")}</D:prop><D:status>HTTP/1.1 200 OK</D:status></D:propstat></D:response>";

    private async Task Serve()
    {
        while (_server.IsListening)
        {
            HttpListenerContext context;
            // Closing or disposing the listener makes the pending GetContextAsync throw one of
            // these, which ends the loop quietly.
            try { context = await _server.GetContextAsync(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
            var path = context.Request.Url!.AbsolutePath;
            string? body = null;
            // Any request not matched below gets 404 with no body.
            var status = 404;
            lock (_files)
            {
                if (context.Request.HttpMethod == "PROPFIND")
                {
                    // A file path matches a key exactly; otherwise the path is taken as a folder
                    // with a trailing slash, so it prefix-matches the keys below it.
                    var folder = path.EndsWith('/') ? path : path + "/";
                    if (_files.ContainsKey(path))
                    {
                        body = Entry(path, false);
                    }
                    else if (path == "/" || _files.Keys.Any(k => k.StartsWith(folder)))
                    {
                        var entries = new StringBuilder(Entry(folder, true));
                        // With Depth 1, each key under the folder is cut to its first segment, so
                        // /Docs/Sub/b.txt under /Docs/ gives the folder entry Sub/, and Distinct
                        // keeps one entry per child.
                        if (context.Request.Headers["Depth"] == "1")
                        {
                            foreach (var child in _files.Keys.Where(k => k.StartsWith(folder)).Select(k => k[folder.Length..])
                                         .Select(r => r.Contains('/') ? r[..(r.IndexOf('/') + 1)] : r).Distinct())
                            {
                                entries.Append(Entry(folder + child, child.EndsWith('/')));
                            }
                        }
                        body = entries.ToString();
                    }
                    if (body != null)
                    {
                        body = "<?xml version=\"1.0\"?><D:multistatus xmlns:D=\"DAV:\">" + body + "</D:multistatus>";
                        status = 207;
                    }
                }
                else if (context.Request.HttpMethod == "GET" && _files.TryGetValue(path, out var content))
                {
                    (body, status) = (content, 200);
                }
                else if (context.Request.HttpMethod == "PUT")
                {
                    // PUT creates or overwrites the entry and always answers 201.
                    _files[path] = new StreamReader(context.Request.InputStream).ReadToEnd();
                    status = 201;
                }
            }
            context.Response.StatusCode = status;
            if (body != null)
            {
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body));
            }
            context.Response.Close();
        }
    }

    public void Dispose() => _server.Close();

    [Fact]
    public void Connector_lists_reads_searches_and_uploads_server_files()
    {
        var connector = new WebDAVConnector { ServerURL = _url };

        var docs = (ContentManagementFolderItem)Assert.Single(connector.GetRootFolders(false));
        Assert.Equal("Docs", docs.Name);
        var file = Assert.Single(connector.GetFolderContents(docs, true, null).OfType<ContentManagementFileItem>());
        Assert.Equal("/Docs/a.txt", file.FullPath);
        using (var stream = connector.GetFileStream(new ExternalFileObject { FilePath = file.FullPath }))
        {
            Assert.Equal("hello", new StreamReader(stream).ReadToEnd());
        }
        var found = connector.SearchLibrary(new SearchRequest { SearchString = "b", CurrentPage = 1 }, docs, 20);
        Assert.Contains(found.Results, r => r.FullPath == "/Docs/Sub/b.txt");

        connector.UploadFileStream(docs, "c.txt", new MemoryStream(Encoding.UTF8.GetBytes("sea")), true);
        lock (_files)
        {
            Assert.Equal("sea", _files["/Docs/c.txt"]);
        }
    }

    [Fact]
    public void Search_with_fewer_files_than_a_page_reports_one_page()
    {
        var connector = new WebDAVConnector { ServerURL = _url };
        var docs = (ContentManagementFolderItem)Assert.Single(connector.GetRootFolders(false));

        var found = connector.SearchLibrary(new SearchRequest { SearchString = "b", CurrentPage = 1 }, docs, 20);

        Assert.Single(found.Results);
        Assert.Equal(1, found.NumberOfPages);
    }

    [Fact]
    public void Search_finds_a_file_whose_name_is_also_in_its_folder_name()
    {
        lock (_files)
        {
            _files["/Docs/b.txt.d/b.txt"] = "bee too";
        }
        var connector = new WebDAVConnector { ServerURL = _url };
        var docs = (ContentManagementFolderItem)Assert.Single(connector.GetRootFolders(false));

        var found = connector.SearchLibrary(new SearchRequest { SearchString = "b", CurrentPage = 1 }, docs, 20);

        Assert.Contains(found.Results, r => r.FullPath == "/Docs/b.txt.d/b.txt");
    }
}
