/*
 * Lets the user choose how a process trigger recurs, using tabs for daily, weekly, monthly and
 * manual schedules and radio options inside the daily and monthly tabs, and exposes the choice
 * through the bindable RecurrenceType and RecurrencePattern dependency properties. Control events
 * flow into the properties: each Checked handler writes RecurrenceType with SetCurrentValue, swaps
 * in a fresh default pattern when AutoGeneratePattern is set, and then re-syncs the controls.
 * Properties flow back into the controls through UpdateControlFromProperties, which runs on every
 * RecurrencePattern change and picks the tab and option from RecurrenceType. The shared
 * _suppressChecked flag is raised during that re-sync so the Checked events it provokes are
 * ignored instead of looping back into the properties. UpdatePropertiesFromControls gives the
 * opposite mapping to callers that ask for it.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    /// <summary>
    /// Interaction logic for RecurrenceEditor.xaml
    /// </summary>
    public partial class RecurrenceEditor : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// True only while UpdateControlFromProperties is moving the controls. Every Checked
        /// handler tests it first, so selections made by code do not feed back into RecurrenceType
        /// and start another re-sync.
        /// </summary>
        private bool _suppressChecked;

        /// <summary>
        /// Defaults to false and is not read by any method in this class.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(RecurrenceEditor),
                new UIPropertyMetadata(false));

        /// <summary>
        /// Binds two-way by default, so the SetCurrentValue calls in the handlers reach a bound
        /// source without the binding declaring Mode=TwoWay. It has no change callback, so changing
        /// it alone does not redraw the controls; only a RecurrencePattern change or a direct
        /// UpdateControlFromProperties call does.
        /// </summary>
        public static readonly DependencyProperty RecurrenceTypeProperty =
            DependencyProperty.Register(
                nameof(RecurrenceType),
                typeof(eRecurrenceType),
                typeof(RecurrenceEditor),
                new FrameworkPropertyMetadata(
                    eRecurrenceType.Daily,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The registered default is null, but the constructor replaces it with a RecurrenceDaily.
        /// A value that differs from the old one, such as a new instance from GeneratePattern,
        /// raises OnRecurrencePatternChanged and so re-syncs the controls.
        /// </summary>
        public static readonly DependencyProperty RecurrencePatternProperty =
            DependencyProperty.Register(
                nameof(RecurrencePattern),
                typeof(IRecurrencePattern),
                typeof(RecurrenceEditor),
                new FrameworkPropertyMetadata(
                    null, 
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    new PropertyChangedCallback(OnRecurrencePatternChanged)));

        /// <summary>
        /// Defaults to true. Changing it tells bindings to re-read AvailableDailyFrequencies, which
        /// is computed on each read rather than stored.
        /// </summary>
        public static readonly DependencyProperty AreSecondsAvailableProperty = DependencyProperty.Register("AreSecondsAvailable", typeof(bool), typeof(RecurrenceEditor), new UIPropertyMetadata(true, new PropertyChangedCallback(OnAreSecondsAvailableChanged)));

        /// <summary>
        /// Defaults to false. In that case the Checked handlers change only RecurrenceType and
        /// leave the current RecurrencePattern in place.
        /// </summary>
        public static readonly DependencyProperty AutoGeneratePatternProperty = DependencyProperty.Register("AutoGeneratePattern", typeof(bool), typeof(RecurrenceEditor), new UIPropertyMetadata(false));

        /// <summary>
        /// Registered with a null default; the constructor fills it with the machine's system time
        /// zones.
        /// </summary>
        public static readonly DependencyProperty AvailableTimeZonesProperty = DependencyProperty.Register("AvailableTimeZones", typeof(IReadOnlyCollection<TimeZoneInfo>), typeof(RecurrenceEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty ShowInfoIconsProperty = DependencyProperty.Register("ShowInfoIcons", typeof(bool), typeof(RecurrenceEditor), new PropertyMetadata(false));

        public static readonly DependencyProperty IsManualRecurrenceTypeAvailableProperty = DependencyProperty.Register("IsManualRecurrenceTypeAvailable", typeof(bool), typeof(RecurrenceEditor), new PropertyMetadata(true));

        public RecurrenceEditor()
        {
            // InitializeComponent must run first, because setting RecurrencePattern below fires
            // OnRecurrencePatternChanged, and that touches the named tab and option controls
            // created here.
            InitializeComponent();

            this.SetCurrentValue(AvailableTimeZonesProperty, TimeZoneInfo.GetSystemTimeZones());
            // SetCurrentValue changes the effective value without replacing its value source, so
            // it does not override a binding or style the way SetValue would. The type is set
            // before the pattern so that the pattern-change callback shows the daily tab with the
            // once-a-day option.
            this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.Daily);
            this.SetCurrentValue(RecurrencePatternProperty, new RecurrenceDaily());
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public eRecurrenceType RecurrenceType
        {
            get { return (eRecurrenceType)GetValue(RecurrenceTypeProperty); }
            set { SetValue(RecurrenceTypeProperty, value); }
        }
        public IRecurrencePattern RecurrencePattern
        {
            get { return (IRecurrencePattern)GetValue(RecurrencePatternProperty); }
            set { SetValue(RecurrencePatternProperty, value); }
        }

        /// <summary>
        /// Sends every pattern change, whether it comes from a binding, a caller or
        /// GeneratePattern, into UpdateControlFromProperties. Any failure, including the wrapped
        /// exception that method throws, is reported through AppMessageExceptionHandler instead of
        /// escaping from the property system.
        /// </summary>
        private static void OnRecurrencePatternChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // this updates controls from this.RecurrencePattern.

                RecurrenceEditor l = (RecurrenceEditor)sender;

                l.UpdateControlFromProperties();
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool AreSecondsAvailable
        {
            get { return (bool)GetValue(AreSecondsAvailableProperty); }
            set { SetValue(AreSecondsAvailableProperty, value); }
        }

        /// <summary>
        /// Only raises PropertyChanged for AvailableDailyFrequencies; the type test skips any
        /// sender that is not a RecurrenceEditor.
        /// </summary>
        private static void OnAreSecondsAvailableChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is RecurrenceEditor l)
                {
                    l.RaisePropertyChanged(nameof(AvailableDailyFrequencies));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool AutoGeneratePattern
        {
            get { return (bool)GetValue(AutoGeneratePatternProperty); }
            set { SetValue(AutoGeneratePatternProperty, value); }
        }

        public IReadOnlyCollection<TimeZoneInfo> AvailableTimeZones
        {
            get { return (IReadOnlyCollection<TimeZoneInfo>)GetValue(AvailableTimeZonesProperty); }
            set { SetValue(AvailableTimeZonesProperty, value); }
        }

        public bool ShowInfoIcons
        {
            get { return (bool)GetValue(ShowInfoIconsProperty); }
            set { SetValue(ShowInfoIconsProperty, value); }
        }

        public bool IsManualRecurrenceTypeAvailable
        {
            get { return (bool)GetValue(IsManualRecurrenceTypeAvailableProperty); }
            set { SetValue(IsManualRecurrenceTypeAvailableProperty, value); }
        }

        /// <summary>
        /// Builds a new list on each read, so there is no cached copy to keep in step. With
        /// AreSecondsAvailable true the order is Seconds, Minutes, Hours; otherwise it is Minutes,
        /// Hours.
        /// </summary>
        public List<eRecurrenceMultipleDailyFrequency> AvailableDailyFrequencies
        {
            get
            {
                // Because the scheduled task stuff only has a one minute granularity, and even that isn't exactly 
                // reliable, seconds don't even make sense for some of these frequencies. 
                if (this.AreSecondsAvailable)
                {
                    return new List<eRecurrenceMultipleDailyFrequency>
                    {
                        eRecurrenceMultipleDailyFrequency.Seconds,
                        eRecurrenceMultipleDailyFrequency.Minutes,
                        eRecurrenceMultipleDailyFrequency.Hours
                    };
                }
                else
                {
                    return new List<eRecurrenceMultipleDailyFrequency>
                    {
                        eRecurrenceMultipleDailyFrequency.Minutes,
                        eRecurrenceMultipleDailyFrequency.Hours,
                    };
                }
            }
        }

        /// <summary>
        /// Maps the selected tab and option back onto RecurrenceType, the reverse of
        /// UpdateControlFromProperties, and writes only when the value differs. For example, the
        /// monthly tab with weekdayOfMonthOption checked yields TheNthDayOfEveryMonth. If no branch
        /// matches, such as the daily tab with neither option checked, RecurrenceType keeps its old
        /// value. RecurrencePattern is not touched here, and a null IsChecked makes .Value throw
        /// into the wrapping catch.
        /// </summary>
        public void UpdatePropertiesFromControls()
        {
            try
            {
                // this updates this.RecurrencePattern
                if (dailyTabItem.IsSelected && onceDayOption.IsChecked.Value)
                {
                    if (RecurrenceType != eRecurrenceType.Daily)
                    {
                        RecurrenceType = eRecurrenceType.Daily;
                    }
                }
                else if (dailyTabItem.IsSelected && multiDayOption.IsChecked.Value)
                {
                    if (RecurrenceType != eRecurrenceType.MultipleDaily)
                    {
                        RecurrenceType = eRecurrenceType.MultipleDaily;
                    }
                }
                else if (weeklyTabItem.IsSelected)
                {
                    if (RecurrenceType != eRecurrenceType.DaysOfTheWeek)
                    {
                        RecurrenceType = eRecurrenceType.DaysOfTheWeek;
                    }

                }
                else if (monthlyTabItem.IsSelected && dayOfMonthOption.IsChecked.Value)
                {
                    if (RecurrenceType != eRecurrenceType.DayOfTheMonth)
                    {
                        RecurrenceType = eRecurrenceType.DayOfTheMonth;
                    }
                }
                else if (monthlyTabItem.IsSelected && weekdayOfMonthOption.IsChecked.Value)
                {
                    if (RecurrenceType != eRecurrenceType.TheNthDayOfEveryMonth)
                    {
                        RecurrenceType = eRecurrenceType.TheNthDayOfEveryMonth;
                    }
                }
                else if (manualTabItem.IsSelected)
                {
                    if (RecurrenceType != eRecurrenceType.Manual)
                    {
                        RecurrenceType = eRecurrenceType.Manual;
                    }
                }
            }
            catch (UserException)
            {
                // UserException is rethrown unchanged, keeping its type and stack trace; every
                // other exception is wrapped, with the original passed in.
                throw;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToUpdateRecurrenceEditorPropertiesBasedOnCurrentControls(ex);
            }
        }
        /// <summary>
        /// Selects the tab and option that match RecurrenceType. Only the type is read, not the
        /// pattern's contents, so details such as EveryNPeriods are not pushed into any control by
        /// this method.
        /// </summary>
        public void UpdateControlFromProperties()
        {
            try
            {
                // Raised before Clear and the switch because setting IsChecked raises Checked
                // events synchronously. The finally block lowers the flag even when an exception
                // is thrown; otherwise every later user click would be ignored.
                _suppressChecked = true;

                // this updates controls from this.RecurrencePattern.
                this.Clear();

                // Clear has just reset both option groups to their first choice, so for Manual or
                // DaysOfTheWeek the daily and monthly options stay at once-a-day and day-of-month.
                switch (this.RecurrenceType)
                {
                    case eRecurrenceType.Manual:
                        this.manualTabItem.IsSelected = true;
                        break;
                    case eRecurrenceType.Daily:
                        this.dailyTabItem.IsSelected = true;
                        this.onceDayOption.IsChecked = true;
                        break;
                    case eRecurrenceType.MultipleDaily:
                        this.dailyTabItem.IsSelected = true;
                        this.multiDayOption.IsChecked = true;
                        break;
                    case eRecurrenceType.DaysOfTheWeek:
                        // We don't have the days selected control, so if the user has Weekdays or
                        // Weekends selected we lose that fidelity. I'm not sure it matters.
                        this.weeklyTabItem.IsSelected = true;
                        break;
                    case eRecurrenceType.DayOfTheMonth:
                        this.monthlyTabItem.IsSelected = true;
                        this.dayOfMonthOption.IsChecked = true;
                        break;
                    case eRecurrenceType.TheNthDayOfEveryMonth:
                        this.monthlyTabItem.IsSelected = true;
                        this.weekdayOfMonthOption.IsChecked = true;
                        break;
                    // Any value not listed above falls back to the same view as Daily.
                    default:
                        this.dailyTabItem.IsSelected = true;
                        this.onceDayOption.IsChecked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToUpdateControlFromCurrentProperties(ex);
            }
            finally
            {
                _suppressChecked = false;
            }
        }

        /// <summary>
        /// Replaces RecurrencePattern with a default instance of the class matching RecurrenceType,
        /// discarding any settings held by the old pattern. MultipleDaily starts at every 1 hour,
        /// and unlisted types get a RecurrenceDaily.
        /// </summary>
        private void GeneratePattern()
        {
            IRecurrencePattern pattern = this.RecurrenceType switch
            {
                eRecurrenceType.MultipleDaily => new RecurrenceMultipleDaily
                {
                    EveryNPeriods = 1,
                    RecurrenceFrequency = eRecurrenceMultipleDailyFrequency.Hours
                },
                eRecurrenceType.Daily => new RecurrenceDaily(),
                eRecurrenceType.DaysOfTheWeek => new RecurrenceDaysOfTheWeek(),
                eRecurrenceType.DayOfTheMonth => new RecurrenceDayOfTheMonth(),
                eRecurrenceType.TheNthDayOfEveryMonth => new RecurrenceNthWeekdayOfTheMonth(),
                eRecurrenceType.Manual => new RecurrenceManual(),
                _ => new RecurrenceDaily(),
            };
            // SetCurrentValue keeps a two-way binding on RecurrencePattern in place so the new
            // pattern reaches the source, and the change callback then re-syncs the controls.
            this.SetCurrentValue(RecurrencePatternProperty, pattern);
        }
        /// <summary>
        /// Resets the daily group to once-a-day and the monthly group to day-of-month.
        /// UpdateControlFromProperties calls it while _suppressChecked is raised; a call from
        /// anywhere else leaves suppression off, so any Checked handlers attached to these options
        /// act on the change and can rewrite RecurrenceType.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.onceDayOption.IsChecked = true;
                this.dayOfMonthOption.IsChecked = true;
            }
            catch (Exception ex)
            {
                throw InteractionDesignerPelneRexException.FailedToClearRecurrenceEditorControls(ex);
            }
        }

        #region INotifyPropertyChanged INotifyPropertyChanged Members

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Copies the delegate into a local first, so a handler removed between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            var pc = this.PropertyChanged;
            pc?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// Shared flow of the option handlers: write the type, regenerate the pattern if asked,
        /// then re-sync. With AutoGeneratePattern on, the new pattern already triggers one re-sync
        /// through OnRecurrencePatternChanged, so the explicit call repeats the same selection;
        /// with it off, the explicit call is the only one. Errors are reported rather than thrown
        /// because these methods run from UI events.
        /// </summary>
        private void onceDayOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.Daily);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern(); 
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void multiDayOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.MultipleDaily);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Chooses between Daily and MultipleDaily from whichever sub-option is already checked, so
        /// coming back to the daily tab keeps the earlier choice. The HasValue tests keep .Value
        /// from throwing on a null state.
        /// </summary>
        private void dailyRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    if (this.onceDayOption.IsChecked.HasValue && this.onceDayOption.IsChecked.Value)
                    {
                        this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.Daily);
                    }
                    else if (this.multiDayOption.IsChecked.HasValue && this.multiDayOption.IsChecked.Value)
                    {
                        this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.MultipleDaily);
                    }
                    else
                    {
                        // With neither option checked, RecurrenceType is not set in this method.
                        // Checking onceDayOption raises its Checked event with suppression off,
                        // and a handler attached to it can then set Daily.
                        this.onceDayOption.IsChecked = true;
                    }

                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The weekly tab has no sub-options in this code, so it maps straight to DaysOfTheWeek.
        /// </summary>
        private void weeklyRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.DaysOfTheWeek);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Mirrors dailyRadioButton_Checked for the monthly pair: it picks DayOfTheMonth or
        /// TheNthDayOfEveryMonth from the checked option, or checks dayOfMonthOption when neither
        /// is set, leaving the type to that option's own Checked event.
        /// </summary>
        private void monthlyRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    if (this.dayOfMonthOption.IsChecked.HasValue && this.dayOfMonthOption.IsChecked.Value)
                    {
                        this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.DayOfTheMonth);
                    }
                    else if (this.weekdayOfMonthOption.IsChecked.HasValue && this.weekdayOfMonthOption.IsChecked.Value)
                    {
                        this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.TheNthDayOfEveryMonth);
                    }
                    else
                    {
                        this.dayOfMonthOption.IsChecked = true;
                    }

                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Selecting manual sets Manual; with AutoGeneratePattern on, the pattern becomes a new
        /// RecurrenceManual.
        /// </summary>
        private void manualRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.Manual);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Example: with AutoGeneratePattern on, checking this option sets DayOfTheMonth and
        /// installs a new RecurrenceDayOfTheMonth, and the re-sync selects the monthly tab with
        /// this option checked.
        /// </summary>
        private void dayOfMonthOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.DayOfTheMonth);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        /// <summary>
        /// Same flow for TheNthDayOfEveryMonth, whose generated pattern class is
        /// RecurrenceNthWeekdayOfTheMonth.
        /// </summary>
        private void weekdayOfMonthOption_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_suppressChecked)
                {
                    this.SetCurrentValue(RecurrenceTypeProperty, eRecurrenceType.TheNthDayOfEveryMonth);
                    if (AutoGeneratePattern)
                    {
                        GeneratePattern();
                    }
                    this.UpdateControlFromProperties();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
