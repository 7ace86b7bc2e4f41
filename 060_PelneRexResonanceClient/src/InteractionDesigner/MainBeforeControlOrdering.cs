using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Puts each control-group row ("X" + suffix, e.g. "Offer A_CTRL") right after its main row ("Offer A");
    /// the main rows, and control rows whose main row is absent, keep their order.
    /// </summary>
    public static class MainBeforeControlOrdering
    {
        public static List<T> OrderMainBeforeControl<T>(this IEnumerable<T> rows, Func<T, string> label, string controlSuffix)
        {
            var list = rows.ToList();
            string MainLabelOf(T row)
            {
                string text = label(row) ?? string.Empty;
                return text.Length > controlSuffix.Length && text.EndsWith(controlSuffix, StringComparison.OrdinalIgnoreCase)
                    ? text.Substring(0, text.Length - controlSuffix.Length)
                    : null;
            }

            var mainLabels = new HashSet<string>(list.Select(row => label(row) ?? string.Empty), StringComparer.OrdinalIgnoreCase);
            var controls = list.Where(row => MainLabelOf(row) is string main && mainLabels.Contains(main)).ToList();
            var ordered = new List<T>(list.Count);
            foreach (var row in list.Except(controls))
            {
                ordered.Add(row);
                ordered.AddRange(controls.Where(control => string.Equals(MainLabelOf(control), label(row), StringComparison.OrdinalIgnoreCase)));
            }
            return ordered;
        }
    }
}
