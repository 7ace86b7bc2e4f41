/*
 * One merge data row built from EmailData fields, with a fresh Guid per instance and a seed flag.
 * It pushes the row's formatting functions down to every EmailData field it caches.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed class DataSourceRow : PersonalizeContentCachedRecord
    {
        public Guid RowId { get; } = Guid.NewGuid();
        
        public DataSourceRow(List<EmailData> data, bool isSeed = false) : base(data)
        {
            IsSeed = isSeed;
        }

        public bool IsSeed { get; }

        public bool IsSetFormattingFunctions { get; private set; }

        public void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
        {
            // A null or empty list returns at once and leaves IsSetFormattingFunctions false. Only
            // fields of type EmailData receive the functions.
            if (reformattingFunctions is not {Count: > 0}) return;
            foreach (var field in CachedFields.OfType<EmailData>())
            {
                field.SetReformattingFunctions(reformattingFunctions);
            }

            IsSetFormattingFunctions = true;
        }
    }
}
