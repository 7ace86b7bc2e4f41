/*
 * Carries one workspace or domain load request from the designer panel to its background worker:
 * adaptor Id, request name, optional value, context and page host.
 */
using PelneRex.Resonance.ClientFramework;
using System;

namespace PelneRex.Resonance.WebAdapters.RebrandlyClient
{
    internal class LoadItemsArgs
    {
        public Guid Id { get; set; }
        public string Request { get; set; }
        public string Value { get; set; }
        public string Context { get; set; }
        public IClientPageHost PageHost { get; set; }
    }
}
