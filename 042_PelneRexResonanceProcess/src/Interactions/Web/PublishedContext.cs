/*
 * Serializable context slot tied to a parent asset through the parent link. Setting the slot name
 * strips non-printable characters first, then compares, so a value differing only by such
 * characters raises nothing. A real change raises a property change and a validation update;
 * setting Name always triggers validation.
 */
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared.Serialization;
using System;
using System.Text.RegularExpressions;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class PublishedContext : SerializorBase
    {
        private string _ContextSlotName;

        [ParentSerializorObject]
        public ISmartAsset ParentAsset { get; set; }

        public override string Name
        {
            get => base.Name;
            set
            {
                base.Name = value;
                ValidationStateChanged();
            }
        }

        [SerializorProperty("sn")]
        public string ContextSlotName
        {
            get => _ContextSlotName;
            set
            {
                // For example, "slot\r\n" becomes "slot" before the comparison below.
                string trimmedValue = TrimNonPrintables(value);

                if (_ContextSlotName == trimmedValue)
                {
                    return;
                }

                _ContextSlotName = trimmedValue;
                RaisePropertyChanged(nameof(ContextSlotName));
                ValidationStateChanged();
            }
        }

        private string TrimNonPrintables(string val)
        {
            try
            {
                // Null, empty or whitespace-only input comes back unchanged, so a tab-only value
                // keeps its tab.
                if (string.IsNullOrWhiteSpace(val))
                {
                    return val;
                }

                // Keep all printable ASCII characters (32 - 126)
                // but discard line-breaks like vertical tabs or carriage returns
                return new Regex("[^ -~]+").Replace(val, "");
            }
            catch (Exception)
            {
                // If anything fails, the input is kept as given.
                return val;
            }
        }
    }
}
