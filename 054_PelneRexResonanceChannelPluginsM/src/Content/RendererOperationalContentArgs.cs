/*
 * Carries an optional template group identifier, content parts keyed by GUID, as TokenizeContent
 * returns them, and known template variables.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    internal class RendererOperationalContentArgs
    {
        public string? TemplateGroupId { get; set; }
        public IReadOnlyDictionary<Guid, string>? ContentParts { get; set; }
        public IReadOnlyDictionary<string, string>? KnownTemplateVariables { get; set; }
    }
}
