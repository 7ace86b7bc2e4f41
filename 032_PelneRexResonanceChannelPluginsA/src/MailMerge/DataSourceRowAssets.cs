/*
 * Links a row's Guid to its asset strings and merge outputs. The constructor keeps the given
 * dictionary and list references. Record equality compares those fields by reference.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed record DataSourceRowAssets
    {
        private readonly Dictionary<string, string> _assets;
        private readonly List<MailMergeOutput> _mailMergeOutputs;
        private readonly Guid _rowID;
        
        public DataSourceRowAssets(Guid rowID, Dictionary<string, string> assets, List<MailMergeOutput> mailMergeOutputs)
        {
            _rowID = rowID;
            _assets = assets;
            _mailMergeOutputs = mailMergeOutputs;
        }

        public Dictionary<string, string> Assets => _assets;

        public List<MailMergeOutput> MailMergeOutputs => _mailMergeOutputs;
        
        public Guid RowID => _rowID;
    }
}
