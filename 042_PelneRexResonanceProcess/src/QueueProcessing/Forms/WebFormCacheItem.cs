/*
 * Wraps web form content with the time it was added, so cached entries can be aged out.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using System;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal record WebFormCacheItem
    {
        public DateTime DateAdded { get; set; }
        public WebFormContent WebForm { get; set; }
    }
}
