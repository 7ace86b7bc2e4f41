/*
 * Builds the catalogue of attributes that a web-channel decision rule can test. The catalogue is a
 * tree of DecisionAttributeFactoryItem groups covering date and time, web events, geolocation with
 * weather, and visitor tracking, plus a separate flat list of event metadata attributes. The rule
 * holds an IWebAdaptor whose fulfillment states, metrics and event metadata feed the event-related
 * items. When no adaptor is set, default page events from WebTrackingHelper stand in for the
 * states and no metrics are added. Setting the adaptor pushes it recursively into nested web group
 * rules, and optional session configuration lists supply predefined values for page visits and
 * link clicks.
 */
namespace PelneRex.Resonance.Process.Interactions.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Interactions;
    using PelneRex.Resonance.Parameter;
    using PelneRex.Resonance.Process.Interactions.WebAnalytics;
    using PelneRex.Resonance.Shared.Lists;
    using PelneRex.Shared;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.SessionStorage;

    /// <summary>
    /// A decision rule that defines fields belonging to web events
    /// </summary>
    [Localizable(true)]
    public class WebDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// The adaptor containing the web events
        /// </summary>
        private IWebAdaptor _adaptor;

        /// <summary>
        /// List of geolocation related endpoint parameter IDs
        /// </summary>
        private List<Guid> _geolocationParameterIDs;

        /// <summary>
        /// The list of available weather summary options
        /// </summary>
        private List<string> _WeatherSummaryList;

        /// <summary>
        /// List of available country codes
        /// </summary>
        private List<string> _CountryCodes;

        /// <summary>
        /// Actually instantiate the clone
        /// </summary>
        /// <returns>A new clone instance</returns>
        protected override IDecisionRule CreateClone()
        {
            // Only the adaptor is carried over here. Assigning it through the Adaptor property
            // runs the setter on the clone, so its change notification, validation update and
            // propagation to nested groups happen on the new instance too. The clone and the
            // original refer to the same adaptor object.
            return new WebDecisionRule { Adaptor = _adaptor };
        }

        /// <summary>
        /// Gets or sets the adaptor containing the web events.
        /// </summary>
        [SerializorProperty("adpt", IsUpdatableFromSession = true)]
        public IWebAdaptor Adaptor
        {
            get
            {
                return _adaptor;
            }

            set
            {
                // On an interface type == compares references, so reassigning the same adaptor
                // instance returns early without notifications. This also keeps propagation from
                // repeating setter work when a nested group already holds the adaptor.
                if (_adaptor == value)
                {
                    return;
                }

                _adaptor = value;
                // The field is stored first so that listeners reacting to this notification, the
                // validation refresh and the nested-group propagation all read the new adaptor.
                RaisePropertyChanged("Adaptor");
                ValidationStateChanged();
                // Nested group rules receive the same adaptor; PropogateChangesToNestedGroups
                // handles the recursion through the tree.
                PropogateChangesToNestedGroups();
            }
        }

        /// <summary>
        /// Gets the subtype name
        /// </summary>
        public override string SubTypeName
        {
            get
            {
                // Fixed label returned for every web rule, whether or not an adaptor is set.
                return "Web";
            }
        }

        /// <summary>
        /// Propogate changes to the adaptor down to nested groups
        /// </summary>
        protected void PropogateChangesToNestedGroups()
        {
            // While IsDeserializing is true nothing is pushed down, so nested groups keep the
            // adaptor restored for them. Because the Adaptor setter calls this method, setting the
            // property during deserialization changes only this rule.
            if (IsDeserializing)
            {
                return;
            }

            // DecisionItems may be null, in which case there are no nested groups to update and
            // the method does nothing.
            if (DecisionItems != null)
            {
                // Selects only DecisionRuleAssociation entries flagged IsGroup whose DecisionRule
                // is itself a WebDecisionRule, and casts each back to WebDecisionRule. Plain
                // attributes and groups holding other rule types are left untouched.
                foreach (var group in DecisionItems.Where(i => i is DecisionRuleAssociation && ((DecisionRuleAssociation)i).IsGroup && ((DecisionRuleAssociation)i).DecisionRule is WebDecisionRule).Select(i => ((DecisionRuleAssociation)i).DecisionRule as WebDecisionRule))
                {
                    // Assigning through the property raises the nested group's own notifications.
                    // If its adaptor actually changed, its setter already recurses into that
                    // group's children.
                    group.Adaptor = _adaptor;
                    // Called explicitly because the setter returns early when the nested group
                    // already holds this adaptor; without this call, deeper groups under such a
                    // group would not be reached. When the setter did run, the subtree is visited
                    // a second time, which only repeats assignments that return early.
                    group.PropogateChangesToNestedGroups();
                }
            }
        }

        /// <summary>
        /// Gets the list of geolocation parameter IDs
        /// </summary>
        private List<Guid> GeolocationParameterIDs
        {
            get
            {
                // Built on first access and kept for the lifetime of the instance. Each of the
                // eight IDs equals the ID given to a geolocation or weather attribute in
                // GetChannelAvailableAttributes or AddWeatherAttributes, which is how
                // ContainsGeolocationRule recognises those attributes.
                if (_geolocationParameterIDs == null)
                {
                    _geolocationParameterIDs = new List<Guid> 
                    {
                        /*Country*/ Guid.Parse("c09126cb-9cfd-4a1e-be2a-a9390db9caf5"),
                        /*Locality*/ Guid.Parse("76cad3c3-0be5-429b-9a86-0fed89f1f59f"),
                        /*Drivetime*/ Guid.Parse("6126d9c6-02ca-40e9-9a50-e643a3eef457"),
                        /*Country code*/ Guid.Parse("3ff54dac-eced-4131-bbcd-440fe855f461"),
                        /*Geofence*/ Guid.Parse("1089592e-7181-4d28-bd8a-9d23ff0d8882"),
                        /*Observed weather summary*/ Guid.Parse("d237b354-593c-4eb3-9ff8-64fe66054fab"),
                        /*Latest daily forecast weather summary*/ Guid.Parse("f795bba6-e7ee-4b20-beb6-31a0b910864e"),
                        /*Latest daily forecast + 1 weather summary*/ Guid.Parse("3321e00f-b649-4496-86f0-255d0ab1d71e"),
                    };
                }

                return _geolocationParameterIDs;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this rule has decendent rules that are geolcation rules
        /// </summary>
        public bool ContainsGeolocationRule
        {
            get
            {
                // Looks only at this rule's own DecisionItems, not inside nested group rules. It
                // matches items implementing IDecisionAttribute whose ParameterID is one of the
                // geolocation IDs, and returns false for an empty list. Every weather attribute
                // carries its forecast group's ID, so a rule that tests any weather value, such as
                // the UV index, also counts.
                return DecisionItems.Where(i => i is IDecisionAttribute && GeolocationParameterIDs.Contains(((IDecisionAttribute)i).ParameterID)).Any();
            }
        }

        /// <summary>
        /// Gets all the available attributes
        /// </summary>
        /// <param name="session">Session instance</param>
        /// <returns>List of available attributes</returns>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            // attributeItems receives only the four top-level groups: date and time, events,
            // geolocation and tracking. Everything else is reached through their Children lists.
            var attributeItems = new List<DecisionAttributeFactoryItem>();
            // parentItem is named after this rule and is the Parent of the top-level groups. It is
            // neither returned nor given children, so callers see it only through those Parent
            // links.
            var parentItem = new DecisionAttributeFactoryItem()
            {
                Name = Name,
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>()
            };

            // Group items use Guid.Empty as ID and an empty ParameterNameOverride; only leaf
            // attributes carry real IDs.
            var dateTime = new DecisionAttributeFactoryItem()
            {
                Name = "Date and Time",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = parentItem
            };

            attributeItems.Add(dateTime);

            var eventsGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Events",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = parentItem
            };

            attributeItems.Add(eventsGroup);

            var geolocationGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Geolocation",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = parentItem
            };

            attributeItems.Add(geolocationGroup);

            // Weather is attached to Geolocation's Children, not to attributeItems, so its three
            // subgroups sit two levels below the returned list.
            var weatherGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Weather",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = geolocationGroup,
            };

            geolocationGroup.Children.Add(weatherGroup);

            var currentWeatherGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Current observations",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = weatherGroup,
            };

            // The three weather subgroups are left empty here and filled later by
            // AddWeatherAttributes, after the event items have been built.
            weatherGroup.Children.Add(currentWeatherGroup);

            var latestForecastGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Latest daily forecast",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = weatherGroup,
            };

            weatherGroup.Children.Add(latestForecastGroup);

            var latestForecastPlus1Group = new DecisionAttributeFactoryItem()
            {
                Name = "Latest daily forecast (+1 day)",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = weatherGroup,
            };

            weatherGroup.Children.Add(latestForecastPlus1Group);

            var trackingGroup = new DecisionAttributeFactoryItem()
            {
                Name = "Tracking",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Group,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = parentItem
            };

            attributeItems.Add(trackingGroup);

            // ApplyDefinedValueListOrder is set on the three list attributes whose values have a
            // natural sequence: day periods, weekdays and months.
            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.DayPeriod,
                Description = Shared.PeriodWithinTheDay,
                ID = new Guid("a9276b2a-c027-450d-91e6-f7304813d731"),
                ItemType = FactoryItemType.String,
                ApplyDefinedValueListOrder = true,
                Parent = dateTime,
                PreDefinedValues = new List<string> { Shared.Morning, Shared.Afternoon, Shared.Evening, Shared.Night }
            });

            // This item sets IsTimeOnly with IsDateTime false. The Date attribute below also sets
            // IsDateTime false but leaves IsTimeOnly unset.
            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.TimeOfDay,
                Description = Shared.TheTimeOfDay,
                ID = new Guid("2fbd85de-9b23-4397-b26d-02baa62f79fd"),
                ItemType = FactoryItemType.Date,
                IsTimeOnly = true,
                IsDateTime = false,
                Parent = dateTime
            });

            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.DayOfTheWeek,
                Description = Shared.TheDayOfTheWeek,
                ID = new Guid("d14bd4bc-d6e6-483d-a20a-bccf96e469d1"),
                ItemType = FactoryItemType.String,
                ApplyDefinedValueListOrder = true,
                Parent = dateTime,
                PreDefinedValues = new List<string> { Shared.Monday, Shared.Tuesday, Shared.Wednesday, Shared.Thursday, Shared.Friday, Shared.Saturday, Shared.Sunday }
            });

            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Date,
                Description = Shared.TheCurrentDate,
                ID = new Guid("183cba98-8e2a-4e5b-bce6-540622e7f75e"),
                ItemType = FactoryItemType.Date,
                IsDateTime = false,
                Parent = dateTime
            });

            // Whole numbers only (zero decimal places) from 1 to 31, defaulting to 1. With
            // AreRangeLimitsExclusive false, both 1 and 31 are themselves allowed.
            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.DayOfTheMonth,
                Description = Shared.TheDayOfTheMonth,
                ID = new Guid("fe84c94a-490a-415c-a73c-2fd52f41cf6b"),
                ItemType = FactoryItemType.Numeric,
                NumberOfDecimalPlaces = 0,
                DefaultValue = 1,
                Minimum = 1d,
                Maximum = 31d,
                AreRangeLimitsExclusive = false,
                Parent = dateTime
            });

            dateTime.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Month,
                Description = Shared.TheMonthOfTheYear,
                ID = new Guid("38c04bec-278b-4990-85a3-0d824a41cca3"),
                ItemType = FactoryItemType.String,
                ApplyDefinedValueListOrder = true,
                Parent = dateTime,
                PreDefinedValues = new List<string> { Shared.January, Shared.February, Shared.March, Shared.April, Shared.May, Shared.June, Shared.July, Shared.August, Shared.September, Shared.October, Shared.November, Shared.December }
            });

            // The empty list created here is always replaced by one of the two branches below.
            var eventList = new List<IFulfillmentMetric>();
            if (_adaptor == null)
            {
                // With no adaptor, WebTrackingHelper supplies default page events for this rule's
                // ID. The loop below treats them exactly like adaptor states.
                eventList = WebTrackingHelper.GetDefaultPageEvents(ID);
            }
            else
            {
                eventList = _adaptor.FulfillmentStates.GetAllStates();
            }

            // pageList starts empty. Without a session or a RulesWebPageVisits configuration, the
            // page-related attributes therefore get an empty predefined list rather than null.
            var pageList = new List<string>();
            if (session != null)
            {
                var pageListConfig = session.GetConfigRawValueOrDefault<ListConfigurationItem>("RulesWebPageVisits");
                if (pageListConfig != null)
                {
                    // Each configured entry's Value is turned into a string, and a null Value
                    // becomes a null entry. This same pageList is later given to the page-visit
                    // event, Pages visited and Number of visits to page.
                    pageList = pageListConfig.CurrentList.Select(i => i.Value?.ToString()).ToList();
                }
            }

            foreach (var eventState in eventList)
            {
                // parameterName stays null unless the state is one of the two types that expose a
                // ParameterName.
                string parameterName = null;
                var description = eventState.Description;
                // WebAnayticsFulfillmentMetric is tested first; ParameterizedWebFulfillmentState
                // is checked only when that test fails.
                if (eventState is WebAnayticsFulfillmentMetric)
                {
                    parameterName = (eventState as WebAnayticsFulfillmentMetric).ParameterName;
                }
                else if (eventState is ParameterizedWebFulfillmentState)
                {
                    parameterName = (eventState as ParameterizedWebFulfillmentState).ParameterName;
                }

                // A blank description is replaced by generated text naming the parameter if there
                // is one, otherwise the state's name. For example, a state named 'Checkout' with
                // no description and ParameterName 'chk' gets "Web event state with web parameter
                // name 'chk'"; with no ParameterName the text ends in 'Checkout'.
                if (string.IsNullOrWhiteSpace(eventState.Description) && !string.IsNullOrWhiteSpace(parameterName))
                {
                    description = string.Format("Web event state with web parameter name '{0}'", parameterName);
                }
                else if (string.IsNullOrWhiteSpace(eventState.Description))
                {
                    description = string.Format("Web event state with web parameter name '{0}'", eventState.Name);
                }

                // Every event state uses this one ID, and GetEventMetaAvailableAttributes uses it
                // as well. The entries differ in Name and ParameterNameOverride.
                var attributeItem = new DecisionAttributeFactoryItem()
                {
                    Name = eventState.Name,
                    Description = description,
                    ParameterNameOverride = parameterName,
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.TextValueWithList,
                    Parent = eventsGroup
                };

                // Predefined values are filled only when a session is given. Link clicks read the
                // RulesWebLinkClicks configuration list at this point, while page visits reuse
                // pageList read above. All other event states get no predefined values.
                if (session != null)
                {
                    if (eventState.ID == WebTrackingHelper.LinkClickID)
                    {
                        var linkListConfig = session.GetConfigRawValueOrDefault<ListConfigurationItem>("RulesWebLinkClicks");
                        if (linkListConfig != null)
                        {
                            attributeItem.PreDefinedValues = linkListConfig.CurrentList.Select(i => i.Value?.ToString()).ToList();
                        }
                    }
                    else if (eventState.ID == WebTrackingHelper.PageVisitID)
                    {
                        if (pageList != null)
                        {
                            attributeItem.PreDefinedValues = pageList;
                        }
                    }
                }

                // Each state item is added whether or not it received predefined values.
                eventsGroup.Children.Add(attributeItem);
            }

            // add extended metrics
            if (_adaptor != null)
            {
                // Extended metrics exist only on an adaptor, so with no adaptor the events group
                // holds just the default page events. Each metric becomes a numeric attribute with
                // two decimal places, under one ID shared by all metrics.
                foreach (var eventMetric in _adaptor.FulfillmentMetrics.GetAllStates())
                {
                    string parameterName = null;
                    var description = eventMetric.Description;
                    if (eventMetric is WebAnayticsFulfillmentMetric)
                    {
                        parameterName = (eventMetric as WebAnayticsFulfillmentMetric).ParameterName;
                    }
                    else if (eventMetric is ParameterizedWebFulfillmentState)
                    {
                        parameterName = (eventMetric as ParameterizedWebFulfillmentState).ParameterName;
                    }

                    // Same blank-description fallback as for states, except that the generated
                    // text says 'metric' instead of 'state'.
                    if (string.IsNullOrWhiteSpace(eventMetric.Description) && !string.IsNullOrWhiteSpace(parameterName))
                    {
                        description = string.Format("Web event metric with web parameter name '{0}'", parameterName);
                    }
                    else if (string.IsNullOrWhiteSpace(eventMetric.Description))
                    {
                        description = string.Format("Web event metric with web parameter name '{0}'", eventMetric.Name);
                    }

                    eventsGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = eventMetric.Name,
                        Description = description,
                        ParameterNameOverride = parameterName,
                        ID = new Guid("2e30727d-35d3-4419-922e-06ba01a7804e"),
                        ItemType = FactoryItemType.Numeric,
                        IsUserDefined = false,
                        NumberOfDecimalPlaces = 2,
                        Parent = eventsGroup
                    });
                }
            }

            // weather stuff
            AddWeatherAttributes(currentWeatherGroup, new Guid("d237b354-593c-4eb3-9ff8-64fe66054fab"), 0);
            // forecastIndex 0, 1 and 2 select the observation, latest forecast and forecast plus
            // one day variants in AddWeatherAttributes. Each call passes the ID listed for that
            // group in GeolocationParameterIDs.
            AddWeatherAttributes(latestForecastGroup, new Guid("f795bba6-e7ee-4b20-beb6-31a0b910864e"), 1);
            AddWeatherAttributes(latestForecastPlus1Group, new Guid("3321e00f-b649-4496-86f0-255d0ab1d71e"), 2);

            // geolocation stuff
            geolocationGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Country,
                Description = Shared.CountryVisitorIsIn,
                ID = new Guid("c09126cb-9cfd-4a1e-be2a-a9390db9caf5"),
                ItemType = FactoryItemType.String,
                DefaultValue = "United States",
                Parent = geolocationGroup,
                PreDefinedValues = new List<string> { "United States" }
            });

            // Locality is free text with no predefined values. By contrast, the Country item above
            // offers United States as both its only predefined value and its default.
            geolocationGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Locality,
                Description = Shared.TownCityOrAdministrativeRegionOfVisitor,
                ID = new Guid("76cad3c3-0be5-429b-9a86-0fed89f1f59f"),
                ItemType = FactoryItemType.String,
                Parent = geolocationGroup,
            });

            // The choices come from the lazily built CountryCodes property, which holds 50
            // two-letter codes.
            geolocationGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = "Country Code",
                Description = "Alpha-2 ISO country code",
                ID = new Guid("3ff54dac-eced-4131-bbcd-440fe855f461"),
                ItemType = FactoryItemType.String,
                Parent = geolocationGroup,
                PreDefinedValues = CountryCodes
            });

            // Drive time and geofence use their own FactoryItemType values, DriveTime and
            // Geofence, and set no predefined values or ranges.
            geolocationGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Drivetime,
                Description = Shared.IsWithinDrivingTimeOrDistanceOfALocation,
                ID = new Guid("6126d9c6-02ca-40e9-9a50-e643a3eef457"),
                ItemType = FactoryItemType.DriveTime,
                Parent = geolocationGroup,
            });

            geolocationGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = "Geofence",
                Description = "Is within a geofence",
                ID = new Guid("1089592e-7181-4d28-bd8a-9d23ff0d8882"),
                ItemType = FactoryItemType.Geofence,
                Parent = geolocationGroup,
            });

            // tracking stuff
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.PagesVisited,
                Description = Shared.LandingPagesVisitedByTheVisitor,
                ID = new Guid("9b262234-8900-4de1-b7a5-387bddc062cc"),
                ItemType = FactoryItemType.String,
                Parent = trackingGroup,
                PreDefinedValues = pageList
            });

            // The NumericSubRange item takes its page choices from the same pageList used by the
            // page-visit event and Pages visited.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.NumberOfVisitsToPage,
                Description = Shared.NumberOfTimesAPageHasBeenVisitedByTheVisitor,
                ID = new Guid("046f5b1f-1c37-45d9-9e26-f6355544b986"),
                ItemType = FactoryItemType.NumericSubRange,
                PreDefinedValues = pageList
            });

            // Zero decimal places limits the visit count to whole numbers; no minimum or maximum
            // is set.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.NumberOfVisits,
                Description = Shared.NumberOfVisitsToTheCurrentSiteRecordedForTheVisitor,
                ID = new Guid("fe7e61b1-dfc8-492a-a452-ed727a3f0c22"),
                ItemType = FactoryItemType.Numeric,
                NumberOfDecimalPlaces = 0,
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Referrer,
                Description = Shared.VisitorSReferringWebPage,
                ID = new Guid("eb68e02a-2f63-4191-8e51-c9dd56defedd"),
                ItemType = FactoryItemType.String,
                Parent = trackingGroup,
            });

            // Offers a fixed set of three social networks as predefined values.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.SocialReferrer,
                Description = Shared.SocialNetworkThatReferredTheVisitor,
                ID = new Guid("eb68e02a-2f63-4191-8e51-c9dd56defedd"),
                ItemType = FactoryItemType.String,
                PreDefinedValues = new List<string> { "Facebook", "Twitter", "LinkedIn" },
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Goal,
                Description = Shared.GoalsAttainedByTheVisitor,
                ID = new Guid("25eeb411-8e6c-4b1f-ab0f-3aa505a9392e"),
                ItemType = FactoryItemType.String,
                Parent = trackingGroup,
            });

            // Browser and platform offer fixed name lists, while browser version is numeric with
            // no decimal-place or range setting.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Browser,
                Description = Shared.VisitorSBrowser,
                ID = new Guid("f4d359fd-0933-4eae-a276-3d2492a05b54"),
                ItemType = FactoryItemType.String,
                PreDefinedValues = new List<string> { "InternetExplorer", "Chrome", "Firefox", "Safari", "Opera", "Edge" },
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.BrowserVersion,
                Description = Shared.VisitorSBrowserVersion,
                ID = new Guid("6882f14d-c643-413c-9881-2da0b55e2480"),
                ItemType = FactoryItemType.Numeric,
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Platform,
                Description = Shared.VisitorSOperatingSystemPlatform,
                ID = new Guid("fcefc329-b2c0-410d-826e-3501d5e3a7d0"),
                ItemType = FactoryItemType.String,
                PreDefinedValues = new List<string> { "Windows", "Mac", "iOS", "Android", "Windows Phone", "Chrome OS" },
                Parent = trackingGroup,
            });

            // The three visitor-identity attributes are two Boolean flags (Is known and Has master
            // key) and a free-text alternative key.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = "Is known",
                Description = "Indicates if the the visitor is known by the master or any alternative key",
                ID = new Guid("168deb98-c77f-4fec-a6a3-2a0ba3cc5def"),
                ItemType = FactoryItemType.Boolean,
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = "Has master key",
                Description = "Indicates if the the visitor has been identified by the master key",
                ID = new Guid("85850935-3754-405c-9bb2-04b5eec22ab0"),
                ItemType = FactoryItemType.Boolean,
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = "Alternative key",
                Description = "Alternative keys assigned to the visitor profile",
                ID = new Guid("4fb66db0-07e0-4381-8cdc-2bd32d31632b"),
                ItemType = FactoryItemType.String,
                Parent = trackingGroup,
            });

            // Region lists United States first, ahead of an otherwise alphabetical list of names.
            // Language below does the same with English, French, Portuguese and Spanish.
            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Region,
                Description = Shared.VisitorSCultureRegionSettings,
                ID = new Guid("1945768d-7970-4e6c-aa4c-91c336f784df"),
                ItemType = FactoryItemType.String,
                PreDefinedValues = new List<string>
                {
                  "United States", "Afghanistan", "Albania", "Algeria", "Argentina", "Armenia", "Australia", "Austria", "Azerbaijan", "Bahrain",
                  "Bangladesh", "Belarus", "Belgium", "Belize", "Bolivarian Republic of Venezuela", "Bolivia", "Bosnia and Herzegovina", "Brazil",
                  "Brunei Darussalam", "Bulgaria", "Cambodia", "Canada", "Caribbean", "Chile", "Colombia", "Costa Rica", "Croatia", "Czech Republic",
                  "Denmark", "Dominican Republic", "Ecuador", "Egypt", "El Salvador", "Estonia", "Ethiopia", "Faroe Islands", "Finland", "France",
                  "Georgia", "Germany", "Greece", "Greenland", "Guatemala", "Honduras", "Hong Kong S.A.R.", "Hungary", "Iceland", "India", "Indonesia", 
                  "Iran", "Iraq", "Ireland", "Islamic Republic of Pakistan", "Israel", "Italy", "Jamaica", "Japan", "Jordan", "Kazakhstan", "Kenya",
                  "Korea", "Kuwait", "Kyrgyzstan", "Lao P.D.R.", "Latvia", "Lebanon", "Libya", "Liechtenstein", "Lithuania", "Luxembourg", "Macao S.A.R.",
                  "Macedonia (FYROM)", "Malaysia", "Maldives", "Malta", "Mexico", "Mongolia", "Montenegro", "Morocco", "Nepal", "Netherlands",
                  "New Zealand", "Nicaragua", "Nigeria", "Norway", "Oman", "Panama", "Paraguay", "People's Republic of China", "Peru", "Philippines",
                  "Poland", "Portugal", "Principality of Monaco", "Puerto Rico", "Qatar", "Romania", "Russia", "Rwanda", "Saudi Arabia", "Senegal", 
                  "Serbia", "Serbia and Montenegro (Former)", "Singapore", "Slovakia", "Slovenia", "South Africa", "Spain", "Sri Lanka", "Sweden",
                  "Switzerland", "Syria", "Taiwan", "Tajikistan", "Thailand", "Trinidad and Tobago", "Tunisia", "Turkey", "Turkmenistan", "U.A.E.", 
                  "Ukraine", "United Kingdom", "Uruguay", "Uzbekistan", "Vietnam", "Yemen", "Zimbabwe"
                },
                Parent = trackingGroup,
            });

            trackingGroup.Children.Add(new DecisionAttributeFactoryItem()
            {
                Name = Shared.Language,
                Description = Shared.VisitorSLanguage,
                ID = new Guid("6930beb7-ce98-4b8a-a00b-2bfd8fe0757d"),
                ItemType = FactoryItemType.String,
                PreDefinedValues = new List<string> 
                {
                  "English", "French", "Portuguese", "Spanish", "Afrikaans", "Albanian", "Alsatian", "Amharic", "Arabic", "Armenian", "Assamese", "Azeri",
                  "Bashkir", "Basque", "Belarusian", "Bengali", "Bosnian", "Breton", "Bulgarian", "Catalan", "Chinese", "Corsican", "Croatian", "Czech",
                  "Danish", "Dari", "Divehi", "Dutch", "Estonian", "Faroese", "Filipino", "Finnish", "Frisian", "Galician", "Georgian", "German", 
                  "Greek", "Greenlandic", "Gujarati", "Hausa", "Hebrew", "Hindi", "Hungarian", "Icelandic", "Igbo", "Indonesian", "Inuktitut", "Irish", 
                  "isiXhosa", "isiZulu", "Italian", "Japanese", "Kannada", "Kazakh", "Khmer", "K'iche", "Kinyarwanda", "Kiswahili", "Konkani", "Korean", 
                  "Kyrgyz", "Lao", "Latvian", "Lithuanian", "Lower Sorbian", "Luxembourgish", "Macedonian", "Malay", "Malayalam", "Maltese", "Maori", 
                  "Mapudungun", "Marathi", "Mohawk", "Mongolian", "Nepali", "Norwegian, Bokmål", "Norwegian, Nynorsk", "Occitan", "Oriya", "Pashto", 
                  "Persian", "Polish", "Punjabi", "Quechua", "Romanian", "Romansh", "Russian", "Sami, Inari", "Sami, Lule", "Sami, Northern", 
                  "Sami, Skolt", "Sami, Southern", "Sanskrit", "Scottish Gaelic", "Serbian", "Sesotho sa Leboa", "Setswana", "Sinhala", "Slovak", 
                  "Slovenian", "Swedish", "Syriac", "Tajik", "Tamazight", "Tamil", "Tatar", "Telugu", "Thai", "Tibetan", "Turkish", "Turkmen", "Ukrainian",
                  "Upper Sorbian", "Urdu", "Uyghur", "Uzbek", "Vietnamese", "Welsh", "Wolof", "Yakut", "Yi", "Yoruba"
                },
                Parent = trackingGroup,
            });

            // The caller walks Children to reach the attributes. Weather items sit three levels
            // down, under Geolocation, Weather and a forecast group.
            return attributeItems;
        }

        /// <summary>
        /// Get all the meta items related to the event
        /// </summary>
        /// <returns>A list of event meta items</returns>
        public List<DecisionAttributeFactoryItem> GetEventMetaAvailableAttributes()
        {
            // _adaptor is dereferenced without a check, so Adaptor must be set before calling. Any
            // exception is logged through LoggerHelper and then rethrown.
            try
            {
                List<DecisionAttributeFactoryItem> result = new List<DecisionAttributeFactoryItem>();

                // With no EventMetadata the loop is skipped, but the five custom items below are
                // still returned.
                if (_adaptor.EventMetadata != null)
                {
                    foreach (var metaItem in _adaptor.EventMetadata)
                    {
                        // Each metadata item uses the same ID as the event states and custom
                        // items. Its DBFieldName becomes ParameterNameOverride, and a blank
                        // description gets a fixed fallback text. IsUserDefined false separates
                        // these entries from the custom ones.
                        var decisionAttribute = new DecisionAttributeFactoryItem()
                        {
                            Name = metaItem.Name,
                            Description = string.IsNullOrWhiteSpace(metaItem.Description) ? "Metadata defined at the web events adapter" : metaItem.Description,
                            ParameterNameOverride = metaItem.DBFieldName,
                            ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                            IsUserDefined = false
                        };

                        // Maps the column type to an attribute type and precision. Integer and
                        // BigInteger get 0 decimals, Money 2 and Double 4; Date, Time and DateTime
                        // set the date flags; Bool becomes Boolean; any other type falls back to
                        // String.
                        switch (metaItem.DataType)
                        {
                            case ColumnDataType.Integer:
                            case ColumnDataType.BigInteger:
                                decisionAttribute.ItemType = FactoryItemType.Numeric;
                                decisionAttribute.NumberOfDecimalPlaces = 0;
                                break;

                            case ColumnDataType.Double:
                                decisionAttribute.ItemType = FactoryItemType.Numeric;
                                decisionAttribute.NumberOfDecimalPlaces = 4;
                                break;

                            case ColumnDataType.Date:
                                decisionAttribute.ItemType = FactoryItemType.Date;
                                decisionAttribute.IsDateTime = false;
                                decisionAttribute.IsTimeOnly = false;
                                break;

                            case ColumnDataType.Time:
                                decisionAttribute.ItemType = FactoryItemType.Date;
                                decisionAttribute.IsDateTime = false;
                                decisionAttribute.IsTimeOnly = true;
                                break;

                            case ColumnDataType.DateTime:
                                decisionAttribute.ItemType = FactoryItemType.Date;
                                decisionAttribute.IsDateTime = true;
                                decisionAttribute.IsTimeOnly = false;
                                break;

                            case ColumnDataType.Bool:
                                decisionAttribute.ItemType = FactoryItemType.Boolean;
                                break;

                            case ColumnDataType.Money:
                                decisionAttribute.ItemType = FactoryItemType.Numeric;
                                decisionAttribute.NumberOfDecimalPlaces = 2;
                                break;

                            default:
                                decisionAttribute.ItemType = FactoryItemType.String;
                                break;
                        }

                        // A MetaItemBasic constrained by a list offers its constraint values, and
                        // null Values become null entries. Anything else, including a
                        // MetaItemBasic without a constraint, is tried as a MetaItemManagedList.
                        var constrainedList = metaItem as MetaItemBasic;
                        if (constrainedList != null && constrainedList.IsConstrainedByList)
                        {
                            foreach (var co in constrainedList.ConstrainedValueList)
                            {
                                decisionAttribute.PreDefinedValues.Add(co.Value?.ToString());
                            }
                        }
                        else
                        {
                            var managedList = metaItem as MetaItemManagedList;
                            if (managedList != null)
                            {
                                // A managed list contributes only once its list is loaded, and
                                // then only non-null values. An unloaded list adds nothing to
                                // PreDefinedValues.
                                if (managedList.IsListLoaded)
                                {
                                    foreach (var te in managedList.List.LatestList)
                                    {
                                        if (te.Value != null)
                                        {
                                            decisionAttribute.PreDefinedValues.Add(te.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }

                        result.Add(decisionAttribute);
                    }
                }

                // Five user-defined entries (string, integer, decimal, date and boolean) are
                // always appended after the adaptor's metadata. IsUserDefined true marks them
                // apart from adaptor-defined items that share the same ID.
                result.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Custom String",
                    Description = "User defined event metadata (string)",
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.String,
                    IsUserDefined = true
                });

                result.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Custom Integer",
                    Description = "User defined event metadata (integer)",
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.Numeric,
                    NumberOfDecimalPlaces = 0,
                    IsUserDefined = true
                });

                // Custom Decimal uses 4 places, matching the Double mapping above. Custom Date
                // sets IsDateTime true, matching the DateTime mapping.
                result.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Custom Decimal",
                    Description = "User defined event metadata (decimal)",
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.Numeric,
                    NumberOfDecimalPlaces = 4,
                    IsUserDefined = true
                });

                result.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Custom Date",
                    Description = "User defined event metadata (date)",
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.Date,
                    IsDateTime = true,
                    IsUserDefined = true
                });

                result.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Custom Boolean",
                    Description = "User defined event metadata (boolean)",
                    ID = new Guid("a5a71132-0176-4e9c-802c-552fd5637841"),
                    ItemType = FactoryItemType.Boolean,
                    IsUserDefined = true
                });

                return result;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // throw without an argument rethrows the original exception, keeping its stack
                // trace, after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Populates a weatherGroup with valid weather attributes
        /// </summary>
        /// <param name="weatherGroup">The parent group</param>
        /// <param name="parameterID">The ID of the closest parameter to the weatherGroup</param>
        /// <param name="forecastIndex">The index of the forecast</param>
        private void AddWeatherAttributes(DecisionAttributeFactoryItem weatherGroup, Guid parameterID, int forecastIndex)
        {
            try
            {
                // Picks the name prefix from forecastIndex: 1 gives 'Current forecast', 2 gives
                // 'Current day plus 1 forecast', and 0 or any other value keeps 'Current
                // observation'. For example, index 2 names the first item 'Current day plus 1
                // forecast summary'.
                string prefix = "Current observation";
                if(forecastIndex == 1)
                {
                    prefix = "Current forecast";
                }
                else if (forecastIndex == 2)
                {
                    prefix = "Current day plus 1 forecast";
                }
                
                // All items added here share parameterID and are told apart by
                // ParameterNameOverride (Summary, SunHours, ProbRain and so on). The summary
                // offers the cached WeatherSummaryList in all three groups.
                weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = prefix + " summary",
                    ParameterNameOverride = "Summary",
                    Description = "Summary of current weather",
                    ID = parameterID,
                    ItemType = FactoryItemType.String,
                    PreDefinedValues = WeatherSummaryList,
                    Parent = weatherGroup
                });

                // Observations (index 0) get an Is daytime flag whose name has no prefix.
                // Forecasts instead get sun and precipitation hours from 0 to 24 with one decimal,
                // and rain, snow and ice probabilities from 0 to 100 as whole numbers.
                if (forecastIndex == 0)
                {
                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = "Is daytime",
                        ParameterNameOverride = "IsDaytime",
                        Description = "Is it currently daytime",
                        ID = parameterID,
                        ItemType = FactoryItemType.Boolean,
                        Parent = weatherGroup
                    });
                }
                else
                {
                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = prefix + " hours of sun",
                        ParameterNameOverride = "SunHours",
                        Description = "Hours of sun",
                        ID = parameterID,
                        ItemType = FactoryItemType.Numeric,
                        NumberOfDecimalPlaces = 1,
                        Minimum = 0,
                        Maximum = 24,
                        Parent = weatherGroup
                    });

                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = prefix + " hours of precipitation",
                        ParameterNameOverride = "PrecipHours",
                        Description = "Hours of precipitation",
                        ID = parameterID,
                        ItemType = FactoryItemType.Numeric,
                        NumberOfDecimalPlaces = 1,
                        Minimum = 0,
                        Maximum = 24,
                        Parent = weatherGroup
                    });

                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = prefix + " probability of rain",
                        ParameterNameOverride = "ProbRain",
                        Description = "Probability of rain",
                        ID = parameterID,
                        ItemType = FactoryItemType.Numeric,
                        NumberOfDecimalPlaces = 0,
                        Minimum = 0,
                        Maximum = 100,
                        Parent = weatherGroup
                    });

                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = prefix + " probability of snow",
                        ParameterNameOverride = "ProbSnow",
                        Description = "Probability of snow",
                        ID = parameterID,
                        ItemType = FactoryItemType.Numeric,
                        NumberOfDecimalPlaces = 0,
                        Minimum = 0,
                        Maximum = 100,
                        Parent = weatherGroup
                    });

                    weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = prefix + " probability of ice",
                        ParameterNameOverride = "ProbIce",
                        Description = "Probability of ice",
                        ID = parameterID,
                        ItemType = FactoryItemType.Numeric,
                        NumberOfDecimalPlaces = 0,
                        Minimum = 0,
                        Maximum = 100,
                        Parent = weatherGroup
                    });
                }

                weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = prefix + " has precipitation",
                    Description = "Has precipitation",
                    ParameterNameOverride = "HasPrecipitation",
                    ID = parameterID,
                    ItemType = FactoryItemType.Boolean,
                    Parent = weatherGroup
                });

                // Only index 2 describes the temperature as the daily maximum; indexes 0 and 1 use
                // 'Current temperature'.
                weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = prefix + " temperature",
                    ParameterNameOverride = "Temperature",
                    Description = forecastIndex > 1 ? "Daily maximum" : "Current temperature",
                    ID = parameterID,
                    ItemType = FactoryItemType.Numeric,
                    NumberOfDecimalPlaces = 1,
                    Parent = weatherGroup
                });

                // Wind speed and UV index have no description or range. They differ only in
                // precision: one decimal for wind speed, whole numbers for the UV index.
                weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = prefix + " wind speed",
                    ParameterNameOverride = "WindSpeed",
                    ID = parameterID,
                    ItemType = FactoryItemType.Numeric,
                    NumberOfDecimalPlaces = 1,
                    Parent = weatherGroup
                });

                weatherGroup.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = prefix + " UV index",
                    ParameterNameOverride = "UVIndex",
                    ID = parameterID,
                    ItemType = FactoryItemType.Numeric,
                    NumberOfDecimalPlaces = 0,
                    Parent = weatherGroup
                });
            }
            catch (Exception)
            {
                // The catch only rethrows, so exceptions leave the method exactly as if there were
                // no try block.
                throw;
            }
        }

        /// <summary>
        /// Gets the list of available weather summary options
        /// </summary>
        public List<string> WeatherSummaryList
        {
            get
            {
                // Built once per instance on first read, after which the same list is returned
                // each time. The property is public, so callers outside this class read the same
                // list.
                if (_WeatherSummaryList == null)
                {
                    _WeatherSummaryList = new List<string> 
                    {
                        "Sunny",
                        "Mostly Sunny",
                        "Partly Sunny",
                        "Intermittent Clouds",
                        "Hazy Sunshine",
                        "Mostly Cloudy",
                        "Cloudy",
                        "Dreary (Overcast)",
                        "Fog",
                        "Showers",
                        "Mostly Cloudy with Showers",
                        "Partly Sunny with Showers",
                        "Thunderstorms",
                        "Mostly Cloudy with Thunderstorms",
                        "Partly Sunny with Thunderstorms",
                        "Rain",
                        "Flurries",
                        "Mostly Cloudy with Flurries",
                        "Partly Sunny with Flurries",
                        "Snow",
                        "Mostly Cloudy with Snow",
                        "Ice",
                        "Sleet",
                        "Freezing Rain",
                        "Rain and Snow",
                        "Hot",
                        "Cold",
                        "Windy"
                    };
                }

                return _WeatherSummaryList;
            }
        }

        /// <summary>
        /// Gets the list of available country codes
        /// </summary>
        private List<string> CountryCodes
        {
            get
            {
                // Built lazily like WeatherSummaryList, but private and used only for the Country
                // Code attribute.
                if (_CountryCodes == null)
                {
                    // The 50 codes are listed in alphabetical order.
                    _CountryCodes = new List<string> 
                    {
                        "AF","AR","BD","BR","CA","CD","CN","CO","DE","DZ","EG","ES","ET","FR","GB","GH","ID","IN","IQ","IR","IT","JP","KE","KP","KR",
                        "MA","MM","MX","MY","NG","NP","PE","PH","PK","PL","RU","SA","SD","TH","TR","TW","TZ","UA","UG","US","UZ","VE","VN","YE","ZA"
                    };
                }

                return _CountryCodes;
            }
        }
    }
}
