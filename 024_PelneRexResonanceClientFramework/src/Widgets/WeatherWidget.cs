/*
 * Models a weather widget's user settings: location key, headline and unit choices,
 * constrained-width display mode and a list of world clocks. Each persisted property carries a
 * short SerializorProperty key, and each setter returns early on an unchanged value, otherwise it
 * raises a property-changed notification. LocationDetails is the one unkeyed property, and setting
 * it recomputes the default title through GetCurrentDefaultTitle. Clone gives the copy its own
 * clock entries, and ApplyConfiguration copies settings from another weather widget onto this one.
 */
using System;
using System.Windows;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WeatherWidget : Widget
    {
        private string _locationKey;
        private bool _isHeadlineVisible;
        private AccuWeatherLocationDetails _locationDetails;
        private bool _isUsingMetricValues;
        private OrderedCollection<WorldClockConfig> _worldClockConfigList;
        private WeatherWidgetConstrainedWidthDisplayMode _weatherWidgetConstrainedWidthDisplayMode;

        /// <summary>
        /// Properties are set through their setters, so each one that differs from its field
        /// default raises a notification. UpdateDefaultTitle runs while LocationDetails is still
        /// null, so the default title starts as the generic Weather string.
        /// </summary>
        public WeatherWidget()
        {
            IsTitleVisible = true;
            this.UseDefaultTitle = true;
            this.LocationKey = "338688";
            this.IsHeadlineVisible = true;
            this.IsUsingMetricValues = false;
            this.UpdateDefaultTitle();
            this.WidgetSize = WidgetSize.Wide;
            this.IsEditModeSupported = true;
            this.IsNameHeaderVisible = false;
            // Three clocks are seeded, and only the first is marked visible. The other two stay
            // hidden because WorldClockConfig's constructor sets IsVisible to false.
            this.WorldClockConfigList = new OrderedCollection<WorldClockConfig>()
            {
                new WorldClockConfig()
                {
                    // Read from the machine's local zone at construction time, so the stored ID
                    // depends on where the widget was first created.
                    TimeZoneID = System.TimeZoneInfo.Local.Id,
                    Title = PelneRex.Client.Globalization.Shared.Local,
                    IsVisible = true
                },
                new WorldClockConfig()
                {
                    TimeZoneID = "Eastern Standard Time",
                    Title = PelneRex.Client.Globalization.Shared.Boston
                },
                new WorldClockConfig()
                {
                    TimeZoneID = "GMT Standard Time",
                    Title = PelneRex.Client.Globalization.Shared.London
                }
            };
        }

        public override string SubTypeName
        {
            get
            {
                return "Weather";
            }
        }

        /// <summary>
        /// Persisted under key "lK"; string equality means reassigning an equal key raises no
        /// notification.
        /// </summary>
        [SerializorProperty("lK")]
        public string LocationKey
        {
            get
            {
                return _locationKey;
            }
            set
            {
                if (_locationKey == value)
                {
                    return;
                }
                _locationKey = value;
                RaisePropertyChanged(nameof(LocationKey));
            }
        }

        [SerializorProperty("iHV")]
        public bool IsHeadlineVisible
        {
            get
            {
                return _isHeadlineVisible;
            }
            set
            {
                if (_isHeadlineVisible == value)
                {
                    return;
                }
                _isHeadlineVisible = value;
                RaisePropertyChanged(nameof(IsHeadlineVisible));
            }
        }

        /// <summary>
        /// Has no SerializorProperty key. The default title is refreshed before the change is
        /// announced, so listeners of LocationDetails already see the new title.
        /// </summary>
        public AccuWeatherLocationDetails LocationDetails
        {
            get
            {
                return _locationDetails;
            }
            set
            {
                if (_locationDetails == value)
                {
                    return;
                }
                _locationDetails = value;
                this.UpdateDefaultTitle();
                RaisePropertyChanged(nameof(LocationDetails));
            }
        }

        [SerializorProperty("iUMV")]
        public bool IsUsingMetricValues
        {
            get
            {
                return _isUsingMetricValues;
            }
            set
            {
                if (_isUsingMetricValues == value)
                {
                    return;
                }
                _isUsingMetricValues = value;
                RaisePropertyChanged(nameof(IsUsingMetricValues));
            }
        }

        [SerializorProperty("wCCL")]
        public OrderedCollection<WorldClockConfig> WorldClockConfigList
        {
            get
            {
                return _worldClockConfigList;
            }
            set
            {
                // The check compares references only. Assigning a different collection with
                // identical contents still notifies, while adding to or removing from the current
                // collection never passes through this setter.
                if (ReferenceEquals(_worldClockConfigList, value))
                {
                    return;
                }
                _worldClockConfigList = value;
                RaisePropertyChanged(nameof(WorldClockConfigList));
            }
        }

        [SerializorProperty("wWCWDM")]
        public WeatherWidgetConstrainedWidthDisplayMode WeatherWidgetConstrainedWidthDisplayMode
        {
            get
            {
                return _weatherWidgetConstrainedWidthDisplayMode;
            }
            set
            {
                if (_weatherWidgetConstrainedWidthDisplayMode == value)
                {
                    return;
                }
                _weatherWidgetConstrainedWidthDisplayMode = value;
                RaisePropertyChanged(nameof(WeatherWidgetConstrainedWidthDisplayMode));
            }
        }

        /// <summary>
        /// Builds "City, Area, Country" only when all three localized names are non-empty. If any
        /// one is null or empty, for example a missing country, the whole title falls back to the
        /// Weather resource string.
        /// </summary>
        protected override string GetCurrentDefaultTitle()
        {
            if (string.IsNullOrEmpty(LocationDetails?.LocalizedName) == false)
            {
                if (string.IsNullOrEmpty(LocationDetails.AdministrativeArea?.LocalizedName) == false)
                {
                    if (string.IsNullOrEmpty(LocationDetails.Country?.LocalizedName) == false)
                    {
                        return LocationDetails.LocalizedName + ", " + LocationDetails.AdministrativeArea.LocalizedName + ", " + LocationDetails.Country.LocalizedName;
                    }
                }
            }
            return PelneRex.Client.Globalization.Shared.Weather;
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clock list is replaced with a new
        /// collection of cloned entries, letting the copy's clocks be edited without touching this
        /// widget's. LocationDetails is still shared by reference, and the loop requires
        /// WorldClockConfigList to be non-null.
        /// </summary>
        public override object Clone()
        {
            var result = (WeatherWidget)this.MemberwiseClone();
            result.WorldClockConfigList = new OrderedCollection<WorldClockConfig>();
            foreach (var wc in this.WorldClockConfigList)
            {
                result.WorldClockConfigList.Add((WorldClockConfig)wc.Clone());
            }
            return result;
        }

        /// <summary>
        /// Widgets that are not WeatherWidget are ignored. LocationDetails is not copied.
        /// </summary>
        public override void ApplyConfiguration(IWidget widget)
        {
            if (widget is WeatherWidget weather)
            {
                this.Title = weather.Title;
                this.UseDefaultTitle = weather.UseDefaultTitle;
                this.WidgetSize = weather.WidgetSize;
                this.IsTitleVisible = weather.IsTitleVisible;
                this.IsHeadlineVisible = weather.IsHeadlineVisible;
                this.LocationKey = weather.LocationKey;
                this.IsUsingMetricValues = weather.IsUsingMetricValues;
                // Assigns the other widget's collection itself, so after this both widgets hold
                // the same clock list instance.
                this.WorldClockConfigList = weather.WorldClockConfigList;
                this.WeatherWidgetConstrainedWidthDisplayMode = weather.WeatherWidgetConstrainedWidthDisplayMode;
            }
        }
    }
}
