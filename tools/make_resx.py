#!/usr/bin/env python3
"""Writes the .resx behind strongly-typed resource classes (the *.Designer.cs files), in their plainest working form.

  make_resx.py A.Designer.cs [A.2.Designer.cs ...] [--src DIR ...]
      Reads the resource class(es) in the given Designer files (pieces of one class may be given together) and writes,
      beside the first file of each class, `<Namespace>.<Class>.resx` with one entry per key the class reads.
  make_resx.py --new Namespace.Class --keys K1,K2,...|@keyfile --out DIR [--public] [--src DIR ...]
      Writes DIR/<Class>.Designer.cs, a generated resource class with those string keys (no duplicates), then its .resx.
      Re-running with more keys rewrites both.

Text of an entry: the Designer's "Looks up a localized string similar to ..." text where it is given whole; otherwise
the key's words followed by the placeholders {0}..{n-1}, n being the most format arguments that any caller under the
--src folders (default: the whole checkout) passes with that key.
Embed with: <EmbeddedResource Include="../PART/src/**/*.resx" LogicalName="%(Filename).resources" WithCulture="false" />
"""
import argparse, html, os, re, sys, subprocess
from xml.sax.saxutils import escape

TOP = subprocess.run(["git", "rev-parse", "--show-toplevel"], capture_output=True, text=True).stdout.strip() or os.getcwd()

RESX_HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <resheader name="resmimetype">
    <value>text/microsoft-resx</value>
  </resheader>
  <resheader name="version">
    <value>2.0</value>
  </resheader>
  <resheader name="reader">
    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
  <resheader name="writer">
    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
'''

PROP = re.compile(
    r'(?P<doc>(?:[ \t]*///[^\n]*\n)*)[ \t]*(?:\[[^\n]*\]\s*)*(?:public|internal)\s+static\s+string\??\s+(?P<prop>\w+)\s*'
    r'(?:\{\s*get\s*\{\s*return|=>)\s+ResourceManager\.GetString\(\s*(?P<key>"(?:[^"\\]|\\.)*"(?:\s*\+\s*"(?:[^"\\]|\\.)*")*|nameof\(\s*[\w.]+\s*\))', re.S)
BASENAME = re.compile(r'ResourceManager\(\s*("[^"]*"(?:\s*\+\s*"[^"]*")*)')
NS = re.compile(r'^\s*namespace\s+([\w.]+)', re.M)
CLS = re.compile(r'^\s*(?:\w+\s+)*class\s+(\w+)', re.M)
SIMILAR = re.compile(r'Looks up a localized string similar to (.*)', re.S)


def literal(expr):
    """The value of one C# string literal, of literals joined with +, or of nameof(X)."""
    m = re.match(r'nameof\(\s*(?:[\w]+\.)*(\w+)\s*\)', expr)
    if m:
        return m.group(1)
    return ''.join(re.findall(r'"((?:[^"\\]|\\.)*)"', expr)).encode().decode('unicode_escape')


def words(key):
    parts = re.sub(r'(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])|_', ' ', key).split()
    return ' '.join(parts) if parts else key


def doc_text(doc):
    lines = [re.sub(r'^\s*///\s?', '', l) for l in doc.splitlines()]
    body = ' '.join(l.strip() for l in lines if l.strip() and not l.strip().startswith('<'))
    m = SIMILAR.search(body)
    if not m:
        return None
    text = m.group(1).strip()
    if 'rest of string was truncated' in text:
        return None
    if text.endswith('.'):
        text = text[:-1]
    return html.unescape(text)


_index = {}


def arg_counts(class_name, roots):
    """Most format arguments passed with Class.Key (or GetString("Key")) anywhere under roots."""
    if (class_name, tuple(roots)) in _index:
        return _index[(class_name, tuple(roots))]
    counts = {}
    ref = re.compile(r'\b' + re.escape(class_name) + r'\s*\.\s*(?:(\w+)\b(?!\s*\()|ResourceManager\s*\.\s*GetString\(\s*"(\w+)"[^)]*\))\s*,')
    for root in roots:
        for dp, dn, fn in os.walk(root):
            dn[:] = [d for d in dn if d not in ('bin', 'obj', '.git')]
            for f in fn:
                if not f.endswith('.cs'):
                    continue
                try:
                    text = open(os.path.join(dp, f), encoding='utf-8-sig', errors='replace').read()
                except OSError:
                    continue
                if class_name not in text:
                    continue
                for m in ref.finditer(text):
                    key = m.group(1) or m.group(2)
                    before = text[max(0, m.start() - 200):m.start()]
                    if not re.search(r'Format\(\s*(?:[\w.]+\s*,\s*)?(?:global::)?[\w.]*$', before):
                        continue
                    # count the top-level arguments after the key, up to the closing parenthesis
                    i, depth, n, instr = m.end(), 0, 1, False
                    while i < len(text):
                        c = text[i]
                        if instr:
                            if c == '\\':
                                i += 1
                            elif c == '"':
                                instr = False
                        elif c == '"':
                            instr = True
                        elif c in '([{':
                            depth += 1
                        elif c in ')]}':
                            if depth == 0:
                                break
                            depth -= 1
                        elif c == ',' and depth == 0:
                            n += 1
                        elif c == ';':
                            break
                        i += 1
                    counts[key] = max(counts.get(key, 0), n)
    _index[(class_name, tuple(roots))] = counts
    return counts


def value_for(key, text, nargs):
    if text is not None:
        return text
    return ' '.join([words(key)] + ['{%d}' % i for i in range(nargs)])


def write_resx(path, entries):
    out = [RESX_HEAD]
    for key, value in entries:
        out.append('  <data name="%s" xml:space="preserve">\n    <value>%s</value>\n  </data>\n' % (escape(key, {'"': '&quot;'}), escape(value)))
    out.append('</root>\n')
    with open(path, 'w', encoding='utf-8') as f:
        f.write(''.join(out))


def from_designers(files, roots):
    classes = {}
    for p in files:
        text = open(p, encoding='utf-8-sig').read()
        bm = BASENAME.search(text)
        if bm:
            base = literal(bm.group(1))
        else:
            ns, cls = NS.search(text), CLS.search(text)
            if not (ns and cls):
                print('skipped (no resource class found):', p)
                continue
            base = ns.group(1) + '.' + cls.group(1)
        entry = classes.setdefault(base, {'dir': os.path.dirname(p), 'keys': {}})
        for m in PROP.finditer(text):
            key = literal(m.group('key'))
            t = doc_text(m.group('doc'))
            if key not in entry['keys'] or (entry['keys'][key] is None and t is not None):
                entry['keys'][key] = t
        for other in re.findall(r'static\s+(?:global::)?System\.(?:Drawing\.\w+|IO\.UnmanagedMemoryStream|Byte\[\]|byte\[\])\s+(\w+)', text):
            print('note: non-string resource %s in %s is not written' % (other, p))
    for base, entry in classes.items():
        counts = arg_counts(base.rsplit('.', 1)[1], roots)
        entries = [(k, value_for(k, t, counts.get(k, 0))) for k, t in sorted(entry['keys'].items())]
        path = os.path.join(entry['dir'], base + '.resx')
        write_resx(path, entries)
        print('wrote %s (%d keys)' % (os.path.relpath(path), len(entries)))


DESIGNER = '''namespace {ns} {{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    {acc} class {cls} {{
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal {cls}() {{
        }}
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        {acc} static global::System.Resources.ResourceManager ResourceManager {{
            get {{
                if (object.ReferenceEquals(resourceMan, null)) {{
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("{ns}.{cls}", typeof({cls}).Assembly);
                    resourceMan = temp;
                }}
                return resourceMan;
            }}
        }}
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        {acc} static global::System.Globalization.CultureInfo Culture {{
            get {{
                return resourceCulture;
            }}
            set {{
                resourceCulture = value;
            }}
        }}
{props}    }}
}}
'''

PROPERTY = '''        
        /// <summary>
        ///   Looks up a localized string similar to {text}.
        /// </summary>
        {acc} static string {key} {{
            get {{
                return ResourceManager.GetString("{key}", resourceCulture);
            }}
        }}
'''


def new_class(full, keys, out, public, roots):
    ns, cls = full.rsplit('.', 1)
    acc = 'public' if public else 'internal'
    counts = arg_counts(cls, roots)
    keys = sorted(set(k for k in keys if k))
    values = [(k, value_for(k, None, counts.get(k, 0))) for k in keys]
    props = ''.join(PROPERTY.format(text=escape(v), acc=acc, key=k) for k, v in values)
    os.makedirs(out, exist_ok=True)
    path = os.path.join(out, cls + '.Designer.cs')
    with open(path, 'w', encoding='utf-8') as f:
        f.write(DESIGNER.format(ns=ns, cls=cls, acc=acc, props=props))
    print('wrote %s (%d keys)' % (os.path.relpath(path), len(keys)))
    write_resx(os.path.join(out, full + '.resx'), values)
    print('wrote %s' % os.path.relpath(os.path.join(out, full + '.resx')))


def main():
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument('designers', nargs='*')
    ap.add_argument('--new')
    ap.add_argument('--keys', default='')
    ap.add_argument('--out')
    ap.add_argument('--public', action='store_true')
    ap.add_argument('--src', action='append')
    a = ap.parse_args()
    roots = a.src or [TOP]
    if a.new:
        keys = a.keys
        if keys.startswith('@'):
            keys = open(keys[1:]).read().replace('\n', ',')
        new_class(a.new, [k.strip() for k in keys.split(',')], a.out or '.', a.public, roots)
    if a.designers:
        from_designers(a.designers, roots)


if __name__ == '__main__':
    main()
