/*
 * Pairs a referenced list's Guid with the number of files counted against it.
 */
using System;

namespace PelneRex.Shared.DataModels.Client
{
    public class AttributeListUsageCount
    {
        public Guid ReferencedListID { get; set; }
        public int FileCount { get; set; }
    }
}
