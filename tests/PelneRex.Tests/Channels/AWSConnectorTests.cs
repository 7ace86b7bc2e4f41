/*
 * Checks the S3 connector, as the plugin loader yields it, against a local HTTP server. A folder
 * listing goes out as one signed GET on the bucket with a prefix and a delimiter, and the reply's
 * common prefixes and object keys come back as folder and file items under the folder's path. A
 * refused listing raises the connector's exception, and its message names the HTTP status.
 */
using PelneRex.Amazon.Shared.AmazonS3;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Plugins;
using PelneRex.Tests.Plugins;
using Xunit;

namespace PelneRex.Tests.Channels;

public class AWSConnectorTests
{
    /// <summary>
    /// Loads the connector by assembly and type name, so the test goes through the plugin loader,
    /// then gives it fixed test credentials and the local server's base URL as its service URL.
    /// </summary>
    private static AWSConnector Connector(string url)
    {
        var connector = Assert.IsType<AWSConnector>(PluginHelper.GetClass("PelneRex.Amazon.Shared", "PelneRex.Amazon.Shared.AmazonS3.AWSConnector"));
        connector.AccessKey = "AKTEST";
        connector.SecretKey.ClearTextPassword = "secret";
        connector.ServiceUrl = url;
        return connector;
    }

    private const string Listing =
        "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ListBucketResult xmlns=\"http://s3.amazonaws.com/doc/2006-03-01/\">" +
        "<Name>assets</Name><Prefix>img/</Prefix><KeyCount>2</KeyCount><MaxKeys>1000</MaxKeys><Delimiter>/</Delimiter><IsTruncated>false</IsTruncated>" +
        "<Contents><Key>img/logo.png</Key><LastModified>2024-01-02T03:04:05.000Z</LastModified><ETag>\"e1\"</ETag><Size>3</Size></Contents>" +
        "<CommonPrefixes><Prefix>img/banners/</Prefix></CommonPrefixes></ListBucketResult>";

    [Fact]
    public void Connector_from_the_plugin_loader_lists_a_folder_as_subfolders_and_files()
    {
        using var server = new LoopbackServer(_ => (200, Listing));
        var folder = new ContentManagementFolderItem { Name = "img", FullPath = "/assets/img" };

        var contents = Connector(server.Url).GetFolderContents(folder, true, null);

        var request = Assert.Single(server.Requests);
        Assert.Equal("GET", request.Method);
        // The folder path's first segment is the bucket, so "/assets/img" maps to bucket "assets"
        // and prefix "img/", which is URL-encoded as img%2F.
        Assert.StartsWith("/assets/?", request.PathAndQuery);
        Assert.Contains("prefix=img%2F", request.PathAndQuery);
        Assert.Contains("delimiter=%2F", request.PathAndQuery);
        Assert.StartsWith("AWS4-HMAC-SHA256 Credential=AKTEST/", request.Headers["Authorization"]);
        // The common prefix img/banners/ becomes the folder /assets/img/banners, and the key
        // img/logo.png becomes the file /assets/img/logo.png, in that order.
        Assert.Equal(new[] { "/assets/img/banners", "/assets/img/logo.png" }, contents.Select(c => c.FullPath));
    }

    [Fact]
    public void Refused_listing_raises_the_listing_error_with_its_status()
    {
        using var server = new LoopbackServer(_ => (403, "<Error><Code>AccessDenied</Code></Error>"));

        var error = Assert.Throws<AWSPelneRexException>(() => Connector(server.Url).GetFolderContents(new ContentManagementFolderItem { FullPath = "/assets" }, true, null));

        // A 403 reply has the reason phrase Forbidden, which the raised error's message must
        // carry.
        Assert.Contains("Forbidden", error.Message);
    }
}
