using System.Collections;
using System.Resources;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using Xunit;

namespace PelneRex.Tests.Client;

/// <summary>
/// The client (WPF) does not run here: its built assembly is read for the pages it compiles (its
/// PelneRex.Client.g.resources), against the pack URIs that the client's code opens them by; and its
/// markup and code for the resource keys they read, against the dictionaries that hold them.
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

    [Fact]
    public void Each_panel_designer_dictionary_the_main_window_merges_is_a_compiled_resource_dictionary()
    {
        // The main window's set-up merges each analysis and decision panel's DesignerResourceDictionarySource into the
        // application's resources; a source that is not there throws and skips the rest of the set-up.
        var root = RepositoryRoot();
        var compiled = CompiledPages(root);
        var sources = Directory.EnumerateFiles(root, "*.cs", SearchOption.AllDirectories).Where(path => !IsBuildOrTestFolder(root, path));
        var dictionaries = sources
            .SelectMany(path => Regex.Matches(File.ReadAllText(path), @"DesignerResourceDictionarySource\s*(?:=>|\{\s*get\s*\{\s*return)\s*""[^""]*component/([^""]+\.xaml)""").Select(match => match.Groups[1].Value))
            .ToList();

        Assert.Contains("FacebookDecisionRulePanelResources.xaml", dictionaries);
        foreach (var dictionary in dictionaries)
        {
            Assert.Contains(dictionary.ToLowerInvariant(), compiled);
            var markup = Directory.EnumerateFiles(root, Path.GetFileName(dictionary), SearchOption.AllDirectories).Single(path => !IsBuildOrTestFolder(root, path));
            Assert.Equal("ResourceDictionary", System.Xml.Linq.XDocument.Load(markup).Root!.Name.LocalName);
        }
    }

    [Fact]
    public void Each_resource_key_the_client_reads_is_defined_in_its_markup_or_the_application_dictionaries()
    {
        var root = RepositoryRoot();
        var sources = Directory.EnumerateFiles(root, "*.*", SearchOption.AllDirectories)
            .Where(path => path.EndsWith(".cs") || path.EndsWith(".xaml"))
            .Where(path => !IsBuildOrTestFolder(root, path))
            .ToDictionary(path => path, path => File.ReadAllText(path));
        var markup = sources.Keys.Where(path => path.EndsWith(".xaml")).ToList();
        var application = DefinedKeys(markup.Single(path => path.EndsWith(Path.Combine("015_PelneRexClient", "src", "App.xaml"))), markup, sources, new HashSet<string>());
        var undefined = new List<string>();

        // StaticResource and DynamicResource: from the markup itself, the dictionaries it merges, or the application's.
        foreach (var path in markup)
        {
            var keys = DefinedKeys(path, markup, sources, new HashSet<string>());
            undefined.AddRange(Regex.Matches(sources[path], @"\{(?:Static|Dynamic)Resource\s+(?:ResourceKey\s*=\s*)?([^\s{}]+)\s*\}")
                .Select(match => match.Groups[1].Value)
                .Where(key => !keys.Contains(key) && !application.Contains(key))
                .Select(key => $"{key} ({Path.GetRelativePath(root, path)})"));
        }

        // FindResource and the Resources indexer in code (a cast of a missing key throws): from the class's own markup, the
        // keys its code adds, or the application's.
        var page = (string path) => Path.GetFileName(path).Split('.')[0] + ".xaml";
        foreach (var path in sources.Keys.Where(path => path.EndsWith(".cs")))
        {
            var keys = markup.Where(other => Path.GetFileName(other) == page(path)).SelectMany(other => DefinedKeys(other, markup, sources, new HashSet<string>())).ToHashSet();
            keys.UnionWith(sources.Keys.Where(other => other.EndsWith(".cs") && page(other) == page(path))
                .SelectMany(other => Regex.Matches(sources[other], @"Resources\.Add\(\s*""([^""]+)""").Select(match => match.Groups[1].Value)));
            undefined.AddRange(Regex.Matches(sources[path], @"(?:FindResource\(|Resources\[)\s*""([^""]+)""(?!\]\s*=[^=])")
                .Select(match => match.Groups[1].Value)
                .Where(key => !keys.Contains(key) && !application.Contains(key))
                .Select(key => $"{key} ({Path.GetRelativePath(root, path)})"));
        }

        Assert.Empty(undefined);
    }

    /// <summary>The x:Keys of a markup file and of the dictionaries it merges (by Source, or by a dictionary class's element).</summary>
    private static HashSet<string> DefinedKeys(string path, List<string> markup, Dictionary<string, string> sources, HashSet<string> seen)
    {
        var keys = new HashSet<string>();
        if (!seen.Add(path))
        {
            return keys;
        }
        var text = sources[path];
        keys.UnionWith(Regex.Matches(text, @"x:Key=""([^""]+)""").Select(match => match.Groups[1].Value));
        foreach (Match merged in Regex.Matches(text, @"MergedDictionaries>(.*?)</", RegexOptions.Singleline))
        {
            var body = merged.Groups[1].Value;
            var components = Regex.Matches(body, @"Source=""[^""]*component/([^""]+)""").Select(match => "/" + match.Groups[1].Value.ToLowerInvariant());
            var classes = Regex.Matches(body, @"<\w+:(\w+)\s*/>").Select(match => match.Groups[1].Value + ".xaml");
            foreach (var file in markup.Where(file => components.Any(component => file.Replace('\\', '/').ToLowerInvariant().EndsWith(component)) || classes.Contains(Path.GetFileName(file))))
            {
                keys.UnionWith(DefinedKeys(file, markup, sources, seen));
            }
        }
        return keys;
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

    internal static string RepositoryRoot()
    {
        var directory = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(directory.FullName, "PelneRex.sln")))
        {
            directory = directory.Parent!;
        }
        return directory.FullName;
    }
}
