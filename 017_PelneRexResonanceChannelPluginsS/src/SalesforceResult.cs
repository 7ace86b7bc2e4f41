/*
 * Pairs a collection of Salesforce field mappings with an exception, so data and error travel
 * together.
 */
using System;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.ChannelPlugins.Salesforce
{
    internal class SalesforceResult
    {
        public ObservableCollection<SalesforceFieldMapping> DataFields { get; set; }

        public Exception Error { get; set; }

    }
}
