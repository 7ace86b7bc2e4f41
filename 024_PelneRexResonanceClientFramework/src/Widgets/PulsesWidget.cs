/*
 * Holds the saved settings of a pulses message widget: whether to show only mentions, whether and
 * over how many days to limit messages by age, an optional related file ID, and whether to include
 * system messages. Each setting is a change-notifying property tagged with a short
 * SerializorProperty key. Its setter raises a change only when the value really differs. A control
 * listens for those notices to reload its message list, and ApplyConfiguration copies every
 * setting from another widget of the same type.
 */
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Serialization;
using System;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class PulsesWidget : Widget
    {
        private bool _showOnlyMentions;
        private bool _filterOnDuration;
        private int _filterDurationDays;
        private Guid? _relatedFileIDFilter;
        private bool _showSystemMessages;

        public PulsesWidget()
        {
            // The title comes from the localized shared resources, so it follows the client's
            // language.
            this.DefaultTitle = PelneRex.Client.Globalization.Shared.Pulses;
            FilterOnDuration = false;
            // One day is the starting window length, stored apart from the duration switch that is
            // set off just above.
            FilterDurationDays = 1;
            ShowSystemMessages = false;
            ShowOnlyMentions = false;
            RelatedFileIDFilter = null;
            this.IsEditModeSupported = true;
            this.IsNameHeaderVisible = false;
        }

        public override string SubTypeName
        {
            get
            {
                return "Pulses";
            }
        }

        protected override string GetCurrentDefaultTitle()
        {
            return PelneRex.Client.Globalization.Shared.Pulses;
        }

        /// <summary>
        /// The attribute key labels this setting for the serializor, so the property name can
        /// change while the key stays fixed.
        /// </summary>
        [SerializorProperty("sOM")]
        public bool ShowOnlyMentions
        {
            get
            {
                return _showOnlyMentions;
            }
            set
            {
                // Returning early on an equal value keeps ApplyConfiguration and repeated bindings
                // from raising PropertyChanged, which the control would otherwise answer with a
                // message reload.
                if (_showOnlyMentions == value)
                {
                    return;
                }

                _showOnlyMentions = value;
                this.RaisePropertyChanged(nameof(ShowOnlyMentions));
            }
        }

        [SerializorProperty("fOD")]
        public bool FilterOnDuration
        {
            get
            {
                return _filterOnDuration;
            }
            set
            {
                if (_filterOnDuration == value)
                {
                    return;
                }

                _filterOnDuration = value;
                this.RaisePropertyChanged(nameof(FilterOnDuration));
            }
        }

        /// <summary>
        /// Any int is accepted, including zero or negatives; no range is enforced here.
        /// </summary>
        [SerializorProperty("fDD")]
        public int FilterDurationDays
        {
            get
            {
                return _filterDurationDays;
            }
            set
            {
                if (_filterDurationDays == value)
                {
                    return;
                }

                _filterDurationDays = value;
                this.RaisePropertyChanged(nameof(FilterDurationDays));
            }
        }

        [SerializorProperty("rFIDF")]
        public Guid? RelatedFileIDFilter
        {
            get
            {
                return _relatedFileIDFilter;
            }
            set
            {
                // For nullable Guids, null equals null, so clearing an already empty filter raises
                // nothing, while a Guid compared with null counts as a change.
                if (_relatedFileIDFilter == value)
                {
                    return;
                }

                _relatedFileIDFilter = value;
                this.RaisePropertyChanged(nameof(RelatedFileIDFilter));
            }
        }

        [SerializorProperty("sSM")]
        public bool ShowSystemMessages
        {
            get
            {
                return _showSystemMessages;
            }
            set
            {
                if (_showSystemMessages == value)
                {
                    return;
                }

                _showSystemMessages = value;
                this.RaisePropertyChanged(nameof(ShowSystemMessages));
            }
        }

        public override void ApplyConfiguration(IWidget widget)
        {
            // Input of any other widget type is ignored and leaves this widget unchanged. Settings
            // are copied one by one through the setters, so only those that differ raise change
            // notices.
            if (widget is PulsesWidget notebookWidget)
            {
                Title = notebookWidget.Title;
                UseDefaultTitle = notebookWidget.UseDefaultTitle;
                WidgetSize = notebookWidget.WidgetSize;
                IsTitleVisible = notebookWidget.IsTitleVisible;
                FilterOnDuration = notebookWidget.FilterOnDuration;
                FilterDurationDays = notebookWidget.FilterDurationDays;
                ShowOnlyMentions = notebookWidget.ShowOnlyMentions;
                RelatedFileIDFilter = notebookWidget.RelatedFileIDFilter;
                ShowSystemMessages = notebookWidget.ShowSystemMessages;
            }
        }
    }
}
