using PelneRex.Resonance.Attribute;
using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable

namespace PelneRex.Resonance.ChannelPlugins.LuxSci
{
    internal sealed class AttributeSwitchNames
    {
        /// <summary>
        /// PlainName is the requested name before any suffix was added.
        /// </summary>
        private sealed record Entry(string PlainName, string Name);

        /// <summary>
        /// One <see cref="Entry"/> per switch attribute we've named, so
        /// later lookups reuse the same name and the distinct-name check
        /// (<see cref="IsTaken"/>) sees every name handed out so far.
        /// </summary>
        private readonly Dictionary<Guid, Entry> _byAttribute = new Dictionary<Guid, Entry>();

        public string NameFor(IAttribute attributeSwitch, string reformattedName)
        {
            // A null switch or blank name is returned as is and not recorded, so it never reserves
            // a name.
            if (attributeSwitch == null
                || string.IsNullOrWhiteSpace(reformattedName))
            {
                return reformattedName;
            }

            // The first name recorded for an attribute wins, so a later call with a different
            // reformattedName still gets the old name.
            if (_byAttribute.TryGetValue(attributeSwitch.AttributeStaticID,
                out var existing))
            {
                return existing.Name;
            }

            var name = reformattedName;
            var modifier = 1;
            while (IsTaken(name))
            {
                // Suffixes count up from 1 until a name is free. For example, if "Email" and
                // "Email_1" are both taken, this yields "Email_2". The check ignores case, so
                // "email" clashes with "EMAIL".
                name = $"{reformattedName}_{modifier++}";
            }

            _byAttribute.Add(attributeSwitch.AttributeStaticID,
                new Entry(reformattedName, name));
            return name;
        }

        /// <summary>
        /// Reports whether <paramref name="attribute"/> was actually renamed,
        /// and if so returns the switch's name. Non-switch attributes are
        /// never renamed.
        /// </summary>
        public bool TryGetRenamed(IAttribute? attribute, out string? name)
        {
            name = null;
            if (attribute != null
                && _byAttribute.TryGetValue(attribute.AttributeStaticID, out var entry)
                && !string.Equals(entry.Name, entry.PlainName, StringComparison.OrdinalIgnoreCase))
            {
                name = entry.Name;
            }

            return name != null;
        }

        public IEnumerable<string> SwitchNamesFor(IAttribute? attribute, string fieldName)
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (attribute != null
                && _byAttribute.TryGetValue(attribute.AttributeStaticID, out var switchEntry))
            {
                // Switch-sourced: only this column's switch makes it text-valued.
                if (!string.Equals(switchEntry.Name, fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(switchEntry.Name);
                }

                // A known switch returns here even with an empty set. It never falls through to
                // the name scan below.
                return names;
            }

            // No switch attribute to pin this column to: any switch
            // with this same name makes its values text-valued.
            foreach (var entry in _byAttribute.Values)
            {
                // Matching on PlainName finds every switch that asked for this name. The second
                // test skips the one that kept it.
                if (string.Equals(entry.PlainName, fieldName, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(entry.Name, fieldName, StringComparison.OrdinalIgnoreCase))
                {
                    names.Add(entry.Name);
                }
            }

            return names;
        }

        private bool IsTaken(string name)
        {
            return _byAttribute.Values.Any(entry => string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
