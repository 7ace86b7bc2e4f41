using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using System.Runtime.Loader;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace PelneRex.Tests.Client;

/// <summary>
/// The controls that set their default style key to their own type take their template from the client's theme
/// dictionary (WPF does not run here): the built assembly names it (ThemeInfo) and compiles it at themes/generic.xaml,
/// and it holds a style for each control with the named parts that the control's code looks up.
/// </summary>
public class ClientThemeTests
{
    private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

    [Fact]
    public void Each_control_keyed_to_its_own_type_finds_its_style_and_parts_in_the_built_theme_dictionary()
    {
        var root = ClientPagePathTests.RepositoryRoot();
        var clientPath = DesignerPluginEntryTests.ClientAssemblyPath();
        HashSet<string> builtTypes;
        using (var pe = new PEReader(File.OpenRead(clientPath)))
        {
            var reader = pe.GetMetadataReader();
            builtTypes = reader.TypeDefinitions.Select(handle => reader.GetString(reader.GetTypeDefinition(handle).Name)).ToHashSet();
            // ThemeInfo(ResourceDictionaryLocation.None = 0, ResourceDictionaryLocation.SourceAssembly = 1)
            var themeInfo = reader.GetAssemblyDefinition().GetCustomAttributes().Select(reader.GetCustomAttribute)
                .Where(attribute => attribute.Constructor.Kind == HandleKind.MemberReference)
                .Where(attribute => reader.GetString(reader.GetTypeReference((TypeReferenceHandle)reader.GetMemberReference((MemberReferenceHandle)attribute.Constructor).Parent).Name) == "ThemeInfoAttribute")
                .Select(attribute => reader.GetBlobBytes(attribute.Value)).Single();
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0 }, themeInfo);
        }
        var baml = Encoding.UTF8.GetString(ThemeBaml(clientPath));

        // The styles of the source dictionary, by target type: the named elements of the style and of those it is based on.
        var styles = XDocument.Load(Path.Combine(root, "PelneRex.Client", "Themes", "Generic.xaml")).Root!.Elements()
            .Where(element => element.Name.LocalName == "Style")
            .ToDictionary(style => TypeName((string)style.Attribute("TargetType")!), style => style);
        IEnumerable<XElement> Parts(string type) => styles[type].Descendants().Where(element => element.Attribute(Xaml + "Name") != null)
            .Concat(styles[type].Attribute("BasedOn") is { } basedOn && styles.ContainsKey(TypeName(basedOn.Value)) ? Parts(TypeName(basedOn.Value)) : []);

        // The controls the client builds, with their code.
        var controls = new Dictionary<string, string>();
        foreach (var path in Directory.EnumerateFiles(root, "*.cs", SearchOption.AllDirectories).Where(path => !IsOutsideTheClient(root, path)))
        {
            var code = File.ReadAllText(path);
            foreach (Match control in Regex.Matches(code, @"DefaultStyleKeyProperty\.OverrideMetadata\s*\(\s*typeof\s*\(\s*(\w+)\s*\)\s*,\s*new\s+FrameworkPropertyMetadata\s*\(\s*typeof\s*\(\s*\1\s*\)\s*\)"))
            {
                if (builtTypes.Contains(control.Groups[1].Value))
                {
                    controls[control.Groups[1].Value] = code;
                }
            }
        }

        var faults = new List<string>();
        foreach (var (type, code) in controls)
        {
            if (!styles.ContainsKey(type) || !baml.Contains(type))
            {
                faults.Add($"{type} has no style");
                continue;
            }
            // The parts its code looks up, and its base control's code's (DatabaseKeyComboBox: PopupPanelComboBox's), each
            // with the type the code casts it to, at the lookup or through the variable that holds it.
            var baseName = Regex.Match(code, $@"class {type}\s*:\s*(\w+)").Groups[1].Value;
            var lookups = controls.TryGetValue(baseName, out var baseCode) ? code + baseCode : code;
            foreach (Match part in Regex.Matches(lookups, @"(?:(\w+)\s*=\s*)?(?:this\s*\.\s*)?(?:GetTemplateChild|Template\.FindName)\s*\(\s*""(\w+)""[^)]*\)(?:\s*(?:as|is)\s+([\w.]+))?"))
            {
                var name = part.Groups[2].Value;
                var cast = part.Groups[3].Success ? part.Groups[3].Value : Regex.Match(lookups[part.Index..], $@"\b{part.Groups[1].Value}\s+(?:as|is)\s+([\w.]+)").Groups[1].Value;
                var element = Parts(type).FirstOrDefault(element => (string?)element.Attribute(Xaml + "Name") == name);
                if (element == null || element.Name.LocalName != cast.Split('.').Last() || !baml.Contains(name))
                {
                    faults.Add($"{type}: no {cast} {name}");
                }
            }
        }

        Assert.True(faults.Count == 0, string.Join("; ", faults));
        Assert.Contains("OfferDesignerBase", controls.Keys);
        Assert.Contains("DatabaseKeyComboBox", controls.Keys);
        Assert.True(controls.Count >= 41, $"{controls.Count} controls");
    }

    /// <summary>"{x:Type prefix:Name}" or "{StaticResource {x:Type prefix:Name}}" -> Name</summary>
    private static string TypeName(string value) => Regex.Match(value, @"x:Type\s+(?:\w+:)?(\w+)").Groups[1].Value;

    private static bool IsOutsideTheClient(string root, string path)
    {
        var parts = Path.GetRelativePath(root, path).Split(Path.DirectorySeparatorChar);
        return parts.Contains("bin") || parts.Contains("obj") || parts[0] is "tests" or "stubs" || parts[0].StartsWith('.');
    }

    /// <summary>The compiled theme dictionary (themes/generic.baml) in the client's resources.</summary>
    private static byte[] ThemeBaml(string clientPath)
    {
        var context = new AssemblyLoadContext("client theme", isCollectible: true);
        try
        {
            using var stream = context.LoadFromAssemblyPath(clientPath).GetManifestResourceStream("PelneRex.Client.g.resources")!;
            using var reader = new ResourceReader(stream);
            reader.GetResourceData("themes/generic.baml", out _, out var data);
            return data;
        }
        finally
        {
            context.Unload();
        }
    }
}
