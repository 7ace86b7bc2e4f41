using System.Collections;
using System.Resources;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using Xunit;

namespace PelneRex.Tests.Client;

/// <summary>
/// The client (WPF) does not run here: its built assembly is read for the pages it compiles (its
/// PelneRex.Client.g.resources), against the pack URIs that the client's code opens them by.
/// </summary>
public class ClientPagePathTests
{
    [Fact]
    public void Each_page_the_code_opens_by_pack_uri_is_compiled_where_the_uri_names_it()
    {
        var root = RepositoryRoot();
        var compiled = CompiledPages(root);
        var sources = Directory.EnumerateFiles(root, "*.*", SearchOption.AllDirectories)
            .Where(path => path.EndsWith(".cs") || path.EndsWith(".xaml"))
            .Where(path => !IsBuildOrTestFolder(root, path))
            .ToList();
        var markup = new HashSet<string>(sources.Where(path => path.EndsWith(".xaml")).Select(Path.GetFileName)!, StringComparer.OrdinalIgnoreCase);

        // The pages whose markup the tree holds: each must stand at the path its URI names.
        var uris = sources
            .SelectMany(path => Regex.Matches(File.ReadAllText(path), @"PelneRex\.Client;component/([^""'\s]+\.xaml)").Select(match => match.Groups[1].Value))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Where(uri => markup.Contains(Path.GetFileName(uri)))
            .ToList();
        var misplaced = uris.Where(uri => !compiled.Contains(uri.ToLowerInvariant())).ToList();

        Assert.Empty(misplaced);
        // The main window's own pages among them.
        Assert.Contains("pages/administrationpage.xaml", compiled);
        Assert.Contains("pages/operationspage.xaml", compiled);
        Assert.Contains("pages/homepage.xaml", compiled);
        Assert.Contains("pages/accessdeniedpage.xaml", compiled);
    }

    /// <summary>The component paths of the client's compiled markup (lower case, as WPF stores them).</summary>
    private static HashSet<string> CompiledPages(string root)
    {
        // tests/PelneRex.Tests/bin/<configuration>/net10.0/ -> PelneRex.Client/bin/<configuration>/net10.0-windows/
        var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;
        var clientPath = Path.Combine(root, "PelneRex.Client", "bin", configuration, "net10.0-windows", "PelneRex.Client.dll");
        Assert.True(File.Exists(clientPath), $"The client is built at {clientPath}");

        var context = new AssemblyLoadContext("client resources", isCollectible: true);
        try
        {
            using var stream = context.LoadFromAssemblyPath(clientPath).GetManifestResourceStream("PelneRex.Client.g.resources")!;
            using var reader = new ResourceReader(stream);
            return reader.Cast<DictionaryEntry>()
                .Select(entry => (string)entry.Key)
                .Where(name => name.EndsWith(".baml"))
                .Select(name => Uri.UnescapeDataString(name[..^".baml".Length]) + ".xaml")
                .ToHashSet();
        }
        finally
        {
            context.Unload();
        }
    }

    private static bool IsBuildOrTestFolder(string root, string path)
    {
        var parts = Path.GetRelativePath(root, path).Split(Path.DirectorySeparatorChar);
        return parts.Contains("bin") || parts.Contains("obj") || parts[0] == "tests" || parts[0].StartsWith('.');
    }

    private static string RepositoryRoot()
    {
        var directory = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(directory.FullName, "PelneRex.sln")))
        {
            directory = directory.Parent!;
        }
        return directory.FullName;
    }
}
