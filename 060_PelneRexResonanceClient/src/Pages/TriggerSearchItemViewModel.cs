/*
 * Wraps a TriggerSearchItem for display in a WPF list and adds a one-way converter that summarizes
 * a trigger-type filter as text. The view model copies every value from a source item into its own
 * inherited properties through ApplyTriggerSearchItem, and can be refreshed in place by calling it
 * again. It also keeps four UI-only flags (checked, expanded, selected, compared) that raise
 * PropertyChanged when they change. The converter counts the selected entries of a
 * List<TriggerType> and picks a localized label from that count.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process.WorkflowInteraction;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.Client.Pages
{
    public class TriggerSearchItemViewModel : TriggerSearchItem, INotifyPropertyChanged
    {
        /// <summary>
        /// UI-only state that is not copied from or back to the TriggerSearchItem, so
        /// ApplyTriggerSearchItem leaves these flags unchanged on refresh.
        /// </summary>
        private bool _isChecked;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _isCompared;

        /// <summary>
        /// At construction no handler can be attached yet, so the notifications raised by
        /// ApplyTriggerSearchItem here have no effect; only the copied values matter.
        /// </summary>
        public TriggerSearchItemViewModel(TriggerSearchItem innerObject)
        {
            ApplyTriggerSearchItem(innerObject);
        }

        /// <summary>
        /// Each of these setters returns early when the value is unchanged, so bindings get a
        /// notification only on a real change.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked == value)
                {
                    return;
                }
                _isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsCompared
        {
            get { return _isCompared; }
            set
            {
                if (_isCompared == value)
                {
                    return;
                }
                _isCompared = value;
                RaisePropertyChanged("IsCompared");
            }
        }

        /// <summary>
        /// All assignments run before any notification, so a handler that reads several properties
        /// sees the new item as a whole rather than a half-copied one.
        /// </summary>
        public void ApplyTriggerSearchItem(TriggerSearchItem searchItem)
        {
            ActivationDateUTC = searchItem.ActivationDateUTC;
            HasConstraints = searchItem.HasConstraints;
            HasFileAccess = searchItem.HasFileAccess;
            InteractionID = searchItem.InteractionID;
            InteractionName = searchItem.InteractionName;
            IsListener = searchItem.IsListener;
            IsTest = searchItem.IsTest;
            LastFiredUTC = searchItem.LastFiredUTC;
            LastRunStatus = searchItem.LastRunStatus;
            LastRunTimestampUTC = searchItem.LastRunTimestampUTC;
            LastRunWorkflowAssociationInstanceID = searchItem.LastRunWorkflowAssociationInstanceID;
            NextScheduledCheckUTC = searchItem.NextScheduledCheckUTC;
            NextTriggerTimeUTC = searchItem.NextTriggerTimeUTC;
            RecurrencePattern = searchItem.RecurrencePattern;
            TriggerExecutionID = searchItem.TriggerExecutionID;
            TriggerID = searchItem.TriggerID;
            TriggerName = searchItem.TriggerName;
            TriggerType = searchItem.TriggerType;
            WorkflowAssociationID = searchItem.WorkflowAssociationID;
            WorkflowType = searchItem.WorkflowType;

            RaisePropertyChanged("ActivationDate");
            RaisePropertyChanged("HasConstraints");
            RaisePropertyChanged("HasFileAccess");
            RaisePropertyChanged("InteractionID");
            RaisePropertyChanged("InteractionName");
            RaisePropertyChanged("IsListener");
            RaisePropertyChanged("IsTest");
            RaisePropertyChanged("LastFired");
            RaisePropertyChanged("LastRunStatus");
            RaisePropertyChanged("LastRunTimestamp");
            RaisePropertyChanged("LastRunWorkflowAssociationInstanceID");
            RaisePropertyChanged("NextScheduledCheck");
            RaisePropertyChanged("NextTriggerTime");
            RaisePropertyChanged("RecurrencePattern");
            RaisePropertyChanged("TriggerExecutionID");
            RaisePropertyChanged("TriggerName");
            RaisePropertyChanged("TriggerType");
            RaisePropertyChanged("WorkflowAssociationID");
            RaisePropertyChanged("WorkflowType");
        }

        #region Property Changed Event Raisers

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    [System.Windows.Data.ValueConversionAttribute(typeof(List<TriggerType>), typeof(System.String))]
    public class TriggerTypesConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Returns an empty string for anything that is not a List&lt;TriggerType&gt;. The checks
        /// run in order, so one selected entry always shows its name, even in a one-item list where
        /// it is also "all". Example: with 4 types, 2 selected gives TypesProperCase formatted with
        /// 2, 4 selected gives AllTypes, and 0 selected gives NoTypesProperCase. An empty list has
        /// 0 of 0 selected and so gives AllTypes.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string itReturns = string.Empty;
            if (value is List<TriggerType>)
            {
                // The Where query is lazy, so each Count() call below enumerates the list again.
                var selectedItems = (value as List<TriggerType>).Where((triggerType) => triggerType.IsSelected);

                if (selectedItems.Count() == 1)
                {
                    itReturns = selectedItems.First().Name;
                }
                else if (selectedItems.Count() == (value as List<TriggerType>).Count)
                {
                    itReturns = PelneRex.Client.Globalization.Shared.AllTypes;
                }
                else if (selectedItems.Count() > 1)
                {
                    itReturns = string.Format(PelneRex.Client.Globalization.Shared.TypesProperCase, selectedItems.Count());
                }
                else
                {
                    itReturns = PelneRex.Client.Globalization.Shared.NoTypesProperCase;
                }
            }
            return itReturns;
        }

        /// <summary>
        /// The binding is one-way; any attempt to write the label back throws.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
