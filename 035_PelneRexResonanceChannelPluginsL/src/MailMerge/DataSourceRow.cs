/*
 * Wraps one row of merge fields as a cached personalization record, giving each row a fresh Guid
 * and a seed flag.
 */
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;

namespace PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge
{
    public sealed class DataSourceRow : PersonalizeContentCachedRecord
    {
        public DataSourceRow(List<EmailData> data, bool isSeed = false)
            : base(data)
        {
            IsSeed = isSeed;
            RowId = Guid.NewGuid();
        }
        public bool IsSeed { get; }
        public Guid RowId { get; }
        public bool IsSetFormattingFunctions { get; private set; }

        /// <summary>
        /// A null or empty list returns early and leaves IsSetFormattingFunctions false; otherwise
        /// every cached EmailData field gets the list and precomputes its formatted text before the
        /// flag is set.
        /// </summary>
        public void SetReformattingFunctions(List<CustomFormattingFunc>? reformattingFunctions)
        {
            if (reformattingFunctions == null || !reformattingFunctions.Any())
            {
                return;
            }
            foreach (var cachedField in CachedFields.OfType<EmailData>())
            {
                cachedField.SetReformattingFunctions(reformattingFunctions);
            }
            IsSetFormattingFunctions = true;
        }
    }
}
