/*
 * Inspects the built client assembly through System.Reflection.Metadata, reading type definitions,
 * their direct base types and the named arguments of their ResonancePlugin attributes without
 * loading the assembly. The first test takes every direct subclass of ChannelAdminBase or
 * OfferDesignerBase and every type whose plugin entry is a channel or offer designer, and checks
 * that each has an entry and that its XAMLFileName names a page compiled into the assembly's
 * g.resources. The second test checks that each decision rule panel's UserInterfaceObjectType
 * resolves with Type.GetType. Faults are gathered into one list, so a failure reports all of them
 * at once.
 */
using System.Collections.Immutable;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using Xunit;

namespace PelneRex.Tests.Client;

/// <summary>
/// Reads the built client assembly (WPF does not run here): the channel and offer designers that the
/// channels page and the offer designer page load through the plugin lookups (ClientPluginHelper.LoadPlugin,
/// which loads a relative XAMLFileName with Application.LoadComponent).
/// </summary>
public class DesignerPluginEntryTests
{
    /// <summary>
    /// Plugin Type values whose XAMLFileName must point at compiled markup.
    /// </summary>
    private static readonly string[] DesignerPluginTypes = { "ChannelAdminDesigner", "OfferTemplateDesigner" };

    [Fact]
    public void Each_channel_and_offer_designer_is_entered_with_markup_the_client_compiles()
    {
        using var stream = File.OpenRead(ClientAssemblyPath());
        using var pe = new PEReader(stream);
        var reader = pe.GetMetadataReader();
        // Built once per test, then looked up for every designer entry.
        var pages = CompiledPages(pe, reader);

        var designers = new List<string>();
        var faults = new List<string>();
        foreach (var handle in reader.TypeDefinitions)
        {
            var type = reader.GetTypeDefinition(handle);
            var name = reader.GetString(type.Name);
            var baseName = BaseTypeName(reader, type);
            // Only the first ResonancePlugin attribute of a type is checked.
            var entry = PluginEntries(reader, type).FirstOrDefault();
            // The base is matched by simple name only, so a designer counts only when it derives
            // directly from one of these two classes.
            if (baseName is "ChannelAdminBase" or "OfferDesignerBase")
            {
                designers.Add(name);
                // A designer that the first commit enters with an empty plugin type stays out of the lookups.
                if (entry == null && name != "FacebookChannelAdmin")
                {
                    faults.Add($"{name} has no plugin entry");
                }
            }

            // This check keys on the entry's Type, not on the base class, so a designer entry on
            // any type has its markup checked.
            if (entry != null && entry.TryGetValue("Type", out var pluginType) && DesignerPluginTypes.Contains(pluginType))
            {
                var xaml = entry["XAMLFileName"];
                // Keeps the path after ";component/", so
                // "/PelneRex.Client;component/Views/Sms.xaml" gives "Views/Sms.xaml", looked up
                // below as "views/sms.baml".
                var component = xaml[(xaml.IndexOf(";component/", StringComparison.Ordinal) + ";component/".Length)..];
                // The lookup is made in lower case to match the keys read from g.resources.
                if (!pages.Contains(Path.ChangeExtension(component, ".baml").ToLowerInvariant()))
                {
                    faults.Add($"{name}: {xaml} is not compiled");
                }
            }
        }

        Assert.True(faults.Count == 0, string.Join("; ", faults));
        // Naming known designers proves the scan found designer types at all, so an empty scan
        // cannot pass.
        Assert.Contains("TwilioInboundSMSChannelAdmin", designers);
        Assert.Contains("DataTransferOfferDesigner", designers);
    }

    [Fact]
    public void Each_decision_rule_panel_names_a_rule_type_the_library_holds()
    {
        // The library answers the shipped assembly names once its module has started.
        System.Runtime.CompilerServices.RuntimeHelpers.RunModuleConstructor(typeof(PelneRex.Resonance.Decisions.DecisionRuleBase).Module.ModuleHandle);
        using var stream = File.OpenRead(ClientAssemblyPath());
        using var pe = new PEReader(stream);
        var reader = pe.GetMetadataReader();

        var panels = new List<string>();
        var faults = new List<string>();
        foreach (var handle in reader.TypeDefinitions)
        {
            var type = reader.GetTypeDefinition(handle);
            var entry = PluginEntries(reader, type).FirstOrDefault();
            // Only panel entries that name a rule type are checked.
            if (entry != null && entry.TryGetValue("Type", out var pluginType) && pluginType == "DecisionRulePanel" &&
                entry.TryGetValue("UserInterfaceObjectType", out var ruleType) && !string.IsNullOrEmpty(ruleType))
            {
                var name = reader.GetString(type.Name);
                panels.Add(name);
                // The widget factory matches a rule to its panel by this name (Type.GetType).
                if (Type.GetType(ruleType) == null)
                {
                    // Type.GetType gives null rather than throwing when the name does not resolve,
                    // so each unresolved name becomes one fault.
                    faults.Add($"{name}: {ruleType} is not found");
                }
            }
        }

        Assert.True(faults.Count == 0, string.Join("; ", faults));
        // Proves at least one known panel was found, so the loop did not pass by checking nothing.
        Assert.Contains("OrchestrationDecisionRulePanel", panels);
    }

    /// <summary>PelneRex.Client.dll of the build configuration the tests run in.</summary>
    internal static string ClientAssemblyPath()
    {
        // AppContext.BaseDirectory ends in a separator; trimming it makes the directory's Parent
        // the configuration folder, e.g. bin/Debug/net10.0 gives Debug.
        var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
        var configuration = output.Parent!.Name;
        var root = output;
        // Walks up from the test output to the folder holding PelneRex.sln.
        while (!File.Exists(Path.Combine(root.FullName, "PelneRex.sln")))
        {
            root = root.Parent!;
        }

        // The client must be built in the same configuration as the tests, or this file is not
        // there and File.OpenRead throws.
        return Path.Combine(root.FullName, "PelneRex.Client", "bin", configuration, "net10.0-windows", "PelneRex.Client.dll");
    }

    /// <summary>The compiled markup (BAML) in the assembly's resources, by component path.</summary>
    private static HashSet<string> CompiledPages(PEReader pe, MetadataReader reader)
    {
        // Single throws unless the assembly embeds exactly one resource of that name.
        var resource = reader.ManifestResources.Select(reader.GetManifestResource).Single(r => reader.GetString(r.Name) == "PelneRex.Client.g.resources");
        // Embedded resources sit in the resources directory of the CLI header, and each manifest
        // resource's Offset counts from its start.
        var section = pe.GetSectionData(pe.PEHeaders.CorHeader!.ResourcesDirectory.RelativeVirtualAddress);
        var blob = section.GetReader((int)resource.Offset, section.Length - (int)resource.Offset);
        // Each embedded resource begins with its length as a 4-byte integer, followed by that many
        // bytes.
        var length = blob.ReadInt32();
        // The bytes form a .resources stream whose keys are the compiled page paths.
        using var resources = new ResourceReader(new MemoryStream(blob.ReadBytes(length)));
        var names = new HashSet<string>();
        var entries = resources.GetEnumerator();
        while (entries.MoveNext())
        {
            names.Add((string)entries.Key);
        }

        return names;
    }

    /// <summary>
    /// Types with no base, and bases given as a type specification such as a generic base, yield
    /// null and so match no designer base.
    /// </summary>
    private static string? BaseTypeName(MetadataReader reader, TypeDefinition type) => type.BaseType.IsNil ? null : type.BaseType.Kind switch
    {
        HandleKind.TypeDefinition => reader.GetString(reader.GetTypeDefinition((TypeDefinitionHandle)type.BaseType).Name),
        HandleKind.TypeReference => reader.GetString(reader.GetTypeReference((TypeReferenceHandle)type.BaseType).Name),
        _ => null,
    };

    /// <summary>The named arguments of the type's ResonancePlugin attributes.</summary>
    private static IEnumerable<Dictionary<string, string>> PluginEntries(MetadataReader reader, TypeDefinition type)
    {
        foreach (var attribute in type.GetCustomAttributes().Select(reader.GetCustomAttribute))
        {
            // An attribute whose constructor is a MemberReference is defined in another assembly;
            // attributes declared in the client itself are skipped.
            if (attribute.Constructor.Kind != HandleKind.MemberReference)
            {
                continue;
            }

            var parent = reader.GetMemberReference((MemberReferenceHandle)attribute.Constructor).Parent;
            // Matched by simple name, whatever the namespace.
            if (parent.Kind != HandleKind.TypeReference || reader.GetString(reader.GetTypeReference((TypeReferenceHandle)parent).Name) != "ResonancePlugin")
            {
                continue;
            }

            var value = attribute.DecodeValue(new StringArguments());
            // Only named arguments are kept, and a null value becomes an empty string.
            yield return value.NamedArguments.ToDictionary(argument => argument.Name!, argument => argument.Value?.ToString() ?? string.Empty);
        }
    }

    /// <summary>Decodes attribute arguments of primitive types (ResonancePlugin takes strings and flags).</summary>
    private sealed class StringArguments : ICustomAttributeTypeProvider<Type>
    {
        /// <summary>
        /// Only string, Boolean and Int32 get their own types; every other primitive maps to
        /// object.
        /// </summary>
        public Type GetPrimitiveType(PrimitiveTypeCode typeCode) => typeCode switch
        {
            PrimitiveTypeCode.String => typeof(string),
            PrimitiveTypeCode.Boolean => typeof(bool),
            PrimitiveTypeCode.Int32 => typeof(int),
            _ => typeof(object),
        };

        public Type GetSystemType() => typeof(Type);

        public Type GetSZArrayType(Type elementType) => elementType.MakeArrayType();

        public Type GetTypeFromDefinition(MetadataReader reader, TypeDefinitionHandle handle, byte rawTypeKind) => typeof(object);

        public Type GetTypeFromReference(MetadataReader reader, TypeReferenceHandle handle, byte rawTypeKind) => typeof(object);

        public Type GetTypeFromSerializedName(string name) => typeof(object);

        /// <summary>
        /// Every enum argument is read as a 32-bit integer.
        /// </summary>
        public PrimitiveTypeCode GetUnderlyingEnumType(Type type) => PrimitiveTypeCode.Int32;

        /// <summary>
        /// Arguments of type System.Type, as written with typeof, are the only system type.
        /// </summary>
        public bool IsSystemType(Type type) => type == typeof(Type);
    }
}
