/*
 * Holds the settings for creating a lookalike audience from a custom audience on a Facebook
 * broadcast channel, and turns them into a JSON spec string. Every property setter does nothing
 * when the value is unchanged; otherwise it raises a property-changed notification, and the fields
 * that affect validity also call ValidationStateChanged. SelectedCountries hooks its collection's
 * change events, so countries added or removed from the selection are monitored for edit status
 * and each change re-runs edit-status propagation and validation. GetLookalikeSpec and
 * ValidationIssues both read the selected countries, StartRatio and Ratio, which are whole
 * percentages divided by 100 when the spec is built.
 */
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using PelneRex.Plugins.Globalization;
    using PelneRex.Plugins.Validation;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;

    public class FacebookBroadcastLookalikeTemplate : SerializorBase
    {
        private Guid _selectedChannelId;
        private string _selectedChannelName;
        private ChannelFacebookBroadcast _channel;
        private List<CustomAudience> _customAudiences;
        private CustomAudience _customAudience;
        private ObservableCollection<Country> _countries;
        private ObservableCollection<Country> _selectedCountries;
        private string _lookalikeName;
        private bool _allowInternationalSeed;
        private int _ratio;
        private int _startRatio;

        /// <summary>
        /// The collections are assigned through their setters, so the SelectedCountries change
        /// handler is attached from the start. StartRatio 0 and Ratio 1 satisfy both ratio checks
        /// in ValidationIssues, since 1 is above 0 and within 1 to 10.
        /// </summary>
        public FacebookBroadcastLookalikeTemplate()
        {
            Countries = new ObservableCollection<Country>();
            SelectedCountries = new ObservableCollection<Country>();
            StartRatio = 0;
            Ratio = 1;
        }

        public string TemplateName { get; set; }

        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get
            {
                return _selectedChannelId;
            }

            set
            {
                if (_selectedChannelId != value)
                {
                    _selectedChannelId = value;
                    RaisePropertyChanged(nameof(SelectedChannelId));
                }
            }
        }

        [SerializorProperty("sCN")]
        public string SelectedChannelName
        {
            get
            {
                return _selectedChannelName;
            }

            set
            {
                if (_selectedChannelName != value)
                {
                    _selectedChannelName = value;
                    RaisePropertyChanged(nameof(SelectedChannelName));
                }
            }
        }

        [SerializorProperty("fbOC", IsDynamic = true)]
        public ChannelFacebookBroadcast Channel
        {
            get
            {
                return _channel;
            }

            set
            {
                if (_channel != value)
                {
                    _channel = value;
                    // The name is written to the backing field rather than through
                    // SelectedChannelName, so its change is raised explicitly just below; a null
                    // channel sets the name to null. SelectedChannelId is left as it was, and it
                    // is the id, not the channel, that ValidationIssues checks.
                    _selectedChannelName = _channel?.Name;
                    RaisePropertyChanged(nameof(Channel));
                    RaisePropertyChanged(nameof(SelectedChannelName));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("cAu")]
        public List<CustomAudience> CustomAudiences
        {
            get
            {
                return _customAudiences;
            }

            set
            {
                if (_customAudiences != value)
                {
                    _customAudiences = value;
                    RaisePropertyChanged(nameof(CustomAudiences));
                }
            }
        }

        [SerializorProperty("cAud")]
        public CustomAudience CustomAudience
        {
            get
            {
                return _customAudience;
            }

            set
            {
                if (_customAudience != value)
                {
                    _customAudience = value;
                    RaisePropertyChanged(nameof(CustomAudience));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("cTrs")]
        public ObservableCollection<Country> Countries
        {
            get
            {
                return _countries;
            }

            set
            {
                if (_countries != value)
                {
                    _countries = value;
                    RaisePropertyChanged(nameof(Countries));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("sCtr")]
        public ObservableCollection<Country> SelectedCountries
        {
            get
            {
                return _selectedCountries;
            }
            set
            {
                // The handler is detached from the old collection before the swap, so edits to a
                // replaced collection no longer reach this template. A null value leaves no
                // collection subscribed.
                if (_selectedCountries != value)
                {
                    if (_selectedCountries != null)
                    {
                        _selectedCountries.CollectionChanged -= _SelectedCountries_CollectionChanged;
                    }
                    _selectedCountries = value;
                    if (_selectedCountries != null)
                    {
                        _selectedCountries.CollectionChanged += _SelectedCountries_CollectionChanged;
                    }
                    RaisePropertyChanged(nameof(SelectedCountries));
                }
            }
        }

        [SerializorProperty("lAn")]
        public string LookalikeName
        {
            get
            {
                return _lookalikeName;
            }

            set
            {
                if (_lookalikeName != value)
                {
                    _lookalikeName = value;
                    RaisePropertyChanged(nameof(LookalikeName));
                    ValidationStateChanged();
                }
            }
        }

        [SerializorProperty("aIs")]
        public bool AllowInternationalSeed
        {
            get
            {
                return _allowInternationalSeed;
            }

            set
            {
                if (_allowInternationalSeed != value)
                {
                    _allowInternationalSeed = value;
                    RaisePropertyChanged(nameof(AllowInternationalSeed));
                }
            }
        }

        /// <summary>
        /// Holds a percentage, where 5 means 0.05 in the spec. ValidationIssues requires it to be
        /// from 1 to 10 and above StartRatio; this setter and StartRatio's raise no validation
        /// change themselves.
        /// </summary>
        [SerializorProperty("rTo")]
        public int Ratio
        {
            get
            {
                return _ratio;
            }

            set
            {
                if (_ratio != value)
                {
                    _ratio = value;
                    RaisePropertyChanged(nameof(Ratio));
                }
            }
        }

        [SerializorProperty("sRt")]
        public int StartRatio
        {
            get
            {
                return _startRatio;
            }

            set
            {
                if (_startRatio != value)
                {
                    _startRatio = value;
                    RaisePropertyChanged(nameof(StartRatio));
                }
            }
        }

        /// <summary>
        /// Only Add and Remove change which countries are monitored; actions such as Replace, Move
        /// or Reset skip both loops but still reach the edit-status and validation calls at the
        /// end.
        /// </summary>
        private void _SelectedCountries_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (Country added in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(added);
                }
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (Country added in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(added);
                }
            }
            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Builds the spec from the current selection. For example, StartRatio 0, Ratio 5,
        /// AllowInternationalSeed false and countries with codes US and CA give
        /// {"type":"custom_ratio","starting_ratio":0.0,"ratio":0.05,"location_spec":{"geo_locations":{"countries":["US","CA"]}}}.
        /// Country codes are copied in selection order, with duplicates kept.
        /// </summary>
        public string GetLookalikeSpec()
        {
            try
            {
                List<string> selectedCountryCodes = new List<string>();
                foreach (var country in SelectedCountries)
                {
                    selectedCountryCodes.Add(country.CountryCode);
                }

                var location_spec = new JObject
                {
                    {"geo_locations", new JObject{
                            { "countries", new JArray(selectedCountryCodes) } }
                    }
                };

                var lookalikeSpec = new JObject
                {
                    {"type","custom_ratio"},
                    {"starting_ratio",(StartRatio==0? 0.0 : (StartRatio/100.0))},
                    {"ratio",(Ratio/100.0)},
                    {"location_spec",location_spec},
                };

                // The key is added only when the flag is true; when false it is left out of the
                // spec rather than written as false.
                if (AllowInternationalSeed)
                    lookalikeSpec.Add("allow_international_seeds", true);

                return JsonConvert.SerializeObject(lookalikeSpec);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with its original stack trace, so
                // callers still see the failure.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the issues reported by the base class and appends to that list. Each
                // message carries the template name, or the unnamed-template text formatted with
                // "Facebook" when the name is empty or whitespace.
                List<string> validationIssue = base.ValidationIssues;
                string name = TemplateName;
                if (string.IsNullOrWhiteSpace(TemplateName))
                    name = string.Format(Shared.UnnamedTemplate, "Facebook");

                if (_selectedChannelId == Guid.Empty)
                    validationIssue.Add(PluginValidationIssue.NoFacebookChannelHasBeenSelected(name));

                // IsNullOrEmpty accepts a name of only spaces here, unlike the whitespace check
                // used for the template name above.
                if (string.IsNullOrEmpty(LookalikeName))
                    validationIssue.Add(PluginValidationIssue.PleaseProvideTheLookalikeName(name));

                if (CustomAudience == null)
                    validationIssue.Add(PluginValidationIssue.NoCustomAudienceHasBeenSelected(name));

                // Equal values fail, so Ratio 3 with StartRatio 3 adds this issue. One value can
                // trip several checks: Ratio 0 with StartRatio 0 adds both this issue and the
                // range issue below.
                if (Ratio <= StartRatio)
                    validationIssue.Add(PluginValidationIssue.StartRatioMustBeLowerThanRatio(name));

                if (Ratio < 1 || Ratio > 10)
                    validationIssue.Add(PluginValidationIssue.RatioMustBeBetween1And10(name));

                // An empty selection adds an issue here, while GetLookalikeSpec would still build
                // a spec with an empty countries array.
                if (!SelectedCountries.Any())
                    validationIssue.Add(PluginValidationIssue.PleaseSelectAtLeastOneCountryToCreateALookalike(name));

                return validationIssue;
            }
        }
    }
}
