// Stand-in for AvalonEdit: syntax highlighting definitions. Definitions are loaded from .xshd files and held by
// name; the stand-in's editor does not draw them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    /// <summary>A syntax highlighting definition.</summary>
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    /// <summary>Finds highlighting definitions by name.</summary>
    public interface IHighlightingDefinitionReferenceResolver
    {
        IHighlightingDefinition GetDefinition(string name);
    }

    /// <summary>A definition read from an .xshd file: its name, file extensions and keywords.</summary>
    public sealed class XshdHighlightingDefinition : IHighlightingDefinition
    {
        public XshdHighlightingDefinition(string name, IEnumerable<string> extensions, IEnumerable<string> keywords)
        {
            this.Name = name;
            this.Extensions = new List<string>(extensions).AsReadOnly();
            this.Keywords = new List<string>(keywords).AsReadOnly();
        }

        public string Name { get; }

        public IList<string> Extensions { get; }

        public IList<string> Keywords { get; }

        public override string ToString() => this.Name;
    }

    /// <summary>The highlighting definitions known to the editor, by name. HTML is there from the start.</summary>
    public sealed class HighlightingManager : IHighlightingDefinitionReferenceResolver
    {
        private readonly Dictionary<string, IHighlightingDefinition> _definitionsByName = new Dictionary<string, IHighlightingDefinition>();
        private readonly List<IHighlightingDefinition> _definitions = new List<IHighlightingDefinition>();

        private HighlightingManager()
        {
            this.Add(new XshdHighlightingDefinition("HTML", new[] { ".htm", ".html" }, Array.Empty<string>()));
        }

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public ReadOnlyCollection<IHighlightingDefinition> HighlightingDefinitions
        {
            get
            {
                lock (this._definitions)
                {
                    return this._definitions.ToList().AsReadOnly();
                }
            }
        }

        /// <summary>The definition of that name, or null.</summary>
        public IHighlightingDefinition GetDefinition(string name)
        {
            lock (this._definitions)
            {
                return name != null && this._definitionsByName.TryGetValue(name, out var definition) ? definition : null;
            }
        }

        private void Add(IHighlightingDefinition definition)
        {
            lock (this._definitions)
            {
                this._definitions.Add(definition);
                this._definitionsByName[definition.Name] = definition;
            }
        }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    /// <summary>Reads highlighting definitions from .xshd files.</summary>
    public static class HighlightingLoader
    {
        private const string Namespace = "http://icsharpcode.net/sharpdevelop/syntaxdefinition/2008";

        /// <summary>
        /// Reads an .xshd document (root element SyntaxDefinition): its name, its extensions (";"-separated) and the
        /// words of its Keywords elements. The resolver would find definitions that this one imports; the stand-in
        /// reads no imports.
        /// </summary>
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            if (reader == null)
            {
                throw new ArgumentNullException(nameof(reader));
            }
            var document = new XmlDocument();
            document.Load(reader);
            XmlElement root = document.DocumentElement;
            if (root == null || root.LocalName != "SyntaxDefinition" || (root.NamespaceURI.Length > 0 && root.NamespaceURI != Namespace))
            {
                throw new XmlException("An .xshd file must have a SyntaxDefinition root element.");
            }
            string extensions = root.GetAttribute("extensions");
            var keywords = new List<string>();
            foreach (XmlElement word in root.GetElementsByTagName("Word", root.NamespaceURI))
            {
                keywords.Add(word.InnerText.Trim());
            }
            return new XshdHighlightingDefinition(
                root.GetAttribute("name"),
                extensions.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
                keywords);
        }
    }
}
