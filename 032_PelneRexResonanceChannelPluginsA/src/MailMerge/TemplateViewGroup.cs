using System;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    /// <summary>
    /// This is record is used as the view for data to group by how a template's content would look after rendering.
    /// Rows that result in the same output hash will look identical.  
    /// </summary>
    internal sealed record TemplateViewGroup
    {
        /// <param name="rowID"></param>
        /// <param name="outputHash"></param>
        public TemplateViewGroup(Guid rowID, string? outputHash)
        {
            RowID = rowID;
            OutputHash = outputHash;
        }

        /// <summary>
        /// Rows with the same hash render identically. A null hash compares equal to another null.
        /// </summary>
        public string? OutputHash { get; }

        public Guid RowID { get; }
    }
}
