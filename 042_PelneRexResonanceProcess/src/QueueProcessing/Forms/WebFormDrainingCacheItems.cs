/*
 * Holds cached web forms and publish histories side by side; ClearCaches drops entries older than
 * sixty minutes from both lists.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.QueueProcessing.Forms
{
    internal class WebFormDrainingCacheItems
    {
        public List<WebFormCacheItem> WebForms { get; set; } = new List<WebFormCacheItem>();

        public List<PublishHistoryCacheItem> Histories { get; set; } = new List<PublishHistoryCacheItem>();

        public void ClearCaches()
        {
            // DateAdded must be in UTC for this cutoff to hold; an entry 61 minutes old is
            // removed, while one 59 minutes old stays.
            WebForms.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
            Histories.RemoveAll(a => a.DateAdded < DateTime.UtcNow.Subtract(TimeSpan.FromMinutes(60)));
        }
    }
}
