/*
 * Bundles an optional template group identifier with three optional read-only lookups of known
 * template variables, kept separately for the HTML body, the text body and the subject.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    internal class OperationalDynamicContentArgs
    {        
        public string? TemplateGroupId { get; set; }        
        public IReadOnlyDictionary<string, string>? HtmlKnownTemplateVariables { get; set; }
        public IReadOnlyDictionary<string, string>? TextKnownTemplateVariables { get; set; }
        public IReadOnlyDictionary<string, string>? SubjectKnownTemplateVariables { get; set; }

    }
}
