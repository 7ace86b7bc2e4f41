/*
 * Holds the settings for a Facebook custom-audience export and checks whether they are complete.
 * The settings cover the chosen channel, whether to create a new audience or add to an existing
 * one, optional page and app IDs, the mapped customer-data fields, and a text builder that formats
 * the new audience's name. Property setters return early on unchanged values, raise change
 * notifications, and mostly re-run validation. The customer-data collection and the name builder
 * are hooked so that edits inside them propagate edit status. After loading, a stored plain name
 * is turned into a builder part. ValidationIssues combines checks on mappings, mode, IDs and name
 * length, and GetContentAttributeList turns the mapped fields into export attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Interactions.Channels;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Configuration;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Order;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    [Localizable(true)]
    public class FacebookAudienceCustomAudienceTemplate : SerializorBase
    {
        #region Constructor

        /// <summary>
        /// The builder is assigned through the NameTextBuilder setter, so it is already monitored
        /// and given the "[Age range]" context before the part factory gets its templates.
        /// </summary>
        public FacebookAudienceCustomAudienceTemplate()
        {
            NameTextBuilder = new TextBuilder();
            PartFactory = new TextPartFactory();
            InitializeFactory(PartFactory);
        }

        /// <summary>
        /// Registers three part templates for composing names: a literal string, a date part that
        /// starts as day of the month, and a context value read from the "agerange" key that
        /// SetTextContext fills. An exception is logged and swallowed, which leaves the factory
        /// without templates.
        /// </summary>
        private static void InitializeFactory(TextPartFactory factory)
        {
            try
            {
                var templates = new List<ITextPart>
                {
                    new TextPartString { Name = "String", StringValue = string.Empty },
                    new TextPartDatePart { Name = "Date part", DatePart = DatePartType.DayOfTheMonth },
                    new TextPartContextValue { Name = "Age range", ContextKey = "agerange" }
                };

                factory.SetTextPartTemplates(templates);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }

        #endregion

        #region Private Fields

        private Guid _selectedChannelId;
        private string _selectedChannelName;
        private bool _useExisting;
        private CustomAudienceMode _customAudienceOperation;
        private List<CustomAudience> _customAudiences;
        private CustomAudience _customAudience;
        private string _customAudienceText;
        private string _customAudienceName;
        private string _pageIds;
        private string _appIds;
        private bool _isPageIdRequired;
        private bool _isAppIdRequired;
        private ObservableCollection<CustomAudienceData> _customerData;
        private TextBuilder _nameTextBuilder;

        #endregion

        #region Database Fields

        [SerializorProperty("sCid")]
        public Guid SelectedChannelId
        {
            get => _selectedChannelId;

            set
            {
                if (_selectedChannelId == value)
                {
                    return;
                }

                _selectedChannelId = value;
                RaisePropertyChanged(nameof(SelectedChannelId));
            }
        }

        [SerializorProperty("sCN")]
        public string SelectedChannelName
        {
            get => _selectedChannelName;

            set
            {
                if (_selectedChannelName == value)
                {
                    return;
                }

                _selectedChannelName = value;
                RaisePropertyChanged(nameof(SelectedChannelName));
            }
        }

        /// <summary>
        /// Setting true switches CustomAudienceOperation to Append and then resets the backing
        /// field, so the getter reads false again before the notification is raised. Setting false
        /// while already false returns early.
        /// </summary>
        [SerializorProperty("uEx")]
        public bool UseExisting
        {
            get => _useExisting;
            set
            {
                if (_useExisting == value)
                {
                    return;
                }

                _useExisting = value;

                if (_useExisting == true)
                {
                    CustomAudienceOperation = CustomAudienceMode.Append;
                    _useExisting = false;
                }

                RaisePropertyChanged(nameof(UseExisting));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any value other than New makes validation require CustomAudienceText to match an entry
        /// in CustomAudiences, and it skips the name-format checks.
        /// </summary>
        [SerializorProperty("cAa")]
        public CustomAudienceMode CustomAudienceOperation
        {
            get => _customAudienceOperation;
            set
            {
                if (_customAudienceOperation == value)
                {
                    return;
                }
                _customAudienceOperation = value;
                RaisePropertyChanged(nameof(CustomAudienceOperation));
            }
        }

        /// <summary>
        /// Compared by reference, so adding to or removing from the same list instance raises no
        /// notification.
        /// </summary>
        [SerializorProperty("cAu")]
        public List<CustomAudience> CustomAudiences
        {
            get => _customAudiences;

            set
            {
                if (_customAudiences == value)
                {
                    return;
                }


                _customAudiences = value;

                RaisePropertyChanged(nameof(CustomAudiences));
            }
        }

        /// <summary>
        /// On deserialization its AudienceName is copied into CustomAudienceText when that text is
        /// empty.
        /// </summary>
        [SerializorProperty("cAud")]
        public CustomAudience CustomAudience
        {
            get => _customAudience;

            set
            {
                if (_customAudience == value)
                {
                    return;
                }

                _customAudience = value;

                RaisePropertyChanged(nameof(CustomAudience));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// In non-New modes this is the string validation matches against CustomAudiences names,
        /// using an exact, case-sensitive Equals.
        /// </summary>
        [SerializorProperty("cAt")]
        public string CustomAudienceText
        {
            get => _customAudienceText;
            set
            {
                if (_customAudienceText == value)
                {
                    return;
                }

                _customAudienceText = value;

                RaisePropertyChanged(nameof(CustomAudienceText));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// A plain stored name; AfterObjectDeserialization moves it into a new NameTextBuilder as a
        /// single string part and then clears it.
        /// </summary>
        [SerializorProperty("cAn")]
        public string CustomAudienceName
        {
            get => _customAudienceName;
            set
            {
                if (_customAudienceName == value)
                {
                    return;
                }


                _customAudienceName = value;

                RaisePropertyChanged(nameof(CustomAudienceName));
                ValidationStateChanged();
            }
        }


        /// <summary>
        /// Kept as free text; when IsPageIdRequired is set, validation accepts only a value that
        /// parses as one long, so "123,456" is rejected.
        /// </summary>
        [SerializorProperty("pIds")]
        public string PageIds
        {
            get => _pageIds;
            set
            {
                if (_pageIds == value)
                {
                    return;
                }

                _pageIds = value;

                RaisePropertyChanged(nameof(PageIds));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Same rule as PageIds, applied only when IsAppIdRequired is set.
        /// </summary>
        [SerializorProperty("aIds")]
        public string AppIds
        {
            get => _appIds;
            set
            {
                if (_appIds == value)
                {
                    return;
                }

                _appIds = value;

                RaisePropertyChanged(nameof(AppIds));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Together with IsAppIdRequired, decides whether the ID checks in ValidationIssues run at
        /// all.
        /// </summary>
        [SerializorProperty("pIdsr")]
        public bool IsPageIdRequired
        {
            get => _isPageIdRequired;
            set
            {
                if (_isPageIdRequired == value)
                {
                    return;
                }

                _isPageIdRequired = value;

                RaisePropertyChanged(nameof(IsPageIdRequired));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("aIdsr")]
        public bool IsAppIdRequired
        {
            get => _isAppIdRequired;
            set
            {
                if (_isAppIdRequired == value)
                {
                    return;
                }

                _isAppIdRequired = value;

                RaisePropertyChanged(nameof(IsAppIdRequired));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// The setter moves the CollectionChanged handler from the old collection to the new one,
        /// so only the current collection drives edit-status propagation and revalidation.
        /// </summary>
        [SerializorProperty("cData", PropogateSaveStatus = true)]
        public ObservableCollection<CustomAudienceData> CustomerData
        {
            get => _customerData;

            set
            {
                if (_customerData == value)
                {
                    return;
                }

                if (_customerData != null)
                {
                    _customerData.CollectionChanged -= CustomerData_CollectionChanged;
                }

                _customerData = value;

                if (_customerData != null)
                {
                    _customerData.CollectionChanged += CustomerData_CollectionChanged;
                }

                RaisePropertyChanged(nameof(CustomerData));
            }
        }

        /// <summary>
        /// Only Add and Remove change which rows are monitored; Replace, Move and Reset still fall
        /// through to propagation and revalidation.
        /// </summary>
        private void CustomerData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Message all new items that we are their parent.
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (CustomAudienceData item in e.NewItems)
                {
                    MonitorChildObjectEditStatusEvents(item);
                }
            }

            // Remove all removed items from our parent listeners.
            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (CustomAudienceData item in e.OldItems)
                {
                    UnmonitorChildObjectEditStatusEvents(item);
                }
            }

            PropogateEditStatus();
            ValidationStateChanged();
        }

        /// <summary>
        /// Assigned once in the constructor and filled by InitializeFactory.
        /// </summary>
        public TextPartFactory PartFactory { get; }

        /// <summary>
        /// The formatted custom audience name.
        /// </summary>
        public string CustomAudienceFormattedName => _nameTextBuilder.Text;

        /// <summary>
        /// The user configurable name of Facebook audience.
        /// </summary>
        [SerializorProperty("fN")]
        public TextBuilder NameTextBuilder
        {
            get => _nameTextBuilder;
            // The old builder is unhooked before the swap so it stops reporting edits here. The
            // new one is then hooked and seeded with the literal "[Age range]" as the agerange
            // value, so its Text shows the placeholder that the length check later strips.
            // Assigning null skips the hooking and the context.
            set
            {
                if (_nameTextBuilder == value)
                {
                    return;
                }

                if (_nameTextBuilder != null)
                {
                    UnmonitorChildObjectEditStatusEvents(_nameTextBuilder);
                    _nameTextBuilder.PropertyChanged -= NameTextBuilder_PropertyChanged;
                }

                _nameTextBuilder = value;


                if (_nameTextBuilder != null)
                {
                    MonitorChildObjectEditStatusEvents(_nameTextBuilder);
                    _nameTextBuilder.PropertyChanged += NameTextBuilder_PropertyChanged;

                    SetTextContext("[Age range]");
                }

                RaisePropertyChanged(nameof(NameTextBuilder));
            }
        }

        #endregion

        /// <summary>
        /// Takes the non-null FieldAttribute of each CustomerData row, in collection order, and
        /// passes them to ExportTemplate.AddNewExportAttributes. When CustomerData is null the
        /// result is an empty collection. Errors are logged and rethrown.
        /// </summary>
        public OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
        {
            try
            {
                var result = new OrderedCollection<ExportAttribute>();

                if (CustomerData != null)
                {
                    var fieldAttributes = CustomerData
                    .Where(cdata => cdata.FieldAttribute != null)
                    .Select(cdata => cdata.FieldAttribute)
                    .ToList();

                    ExportTemplate.AddNewExportAttributes(result, fieldAttributes);
                }

                return result;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Only Text changes are relayed, as a change of CustomAudienceFormattedName plus
        /// revalidation, because the emptiness and length checks read that text.
        /// </summary>
        private void NameTextBuilder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == nameof(TextBuilder.Text))
                {
                    RaisePropertyChanged(nameof(CustomAudienceFormattedName));
                    ValidationStateChanged();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new context holding only the agerange parameter and replaces the builder's
        /// context. Nothing happens when there is no builder.
        /// </summary>
        public void SetTextContext(string ageRange)
        {
            try
            {
                var context = new TextContext();

                context.SetParameter("agerange", ageRange);

                _nameTextBuilder?.SetContext(context);
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <inheritdoc />
        protected override void AfterObjectDeserialization()
        {
            // The text fill runs first, so a loaded selection shows its name. Assigning
            // NameTextBuilder goes through the setter, which rehooks events and reapplies the
            // age-range context. Clearing CustomAudienceName stops the conversion from repeating
            // on the next load. Exceptions are logged and not rethrown, so loading continues.
            try
            {
                if(!string.IsNullOrEmpty(CustomAudience?.AudienceName) && 
                   string.IsNullOrEmpty(CustomAudienceText))
                {
                    CustomAudienceText = CustomAudience.AudienceName;
                }
                if (!string.IsNullOrEmpty(CustomAudienceName))
                {
                    NameTextBuilder = new TextBuilder();
                    NameTextBuilder.TextParts.Add(new TextPartString
                    {
                        Name = "String",
                        StringValue = CustomAudienceName
                    });
                    CustomAudienceName = string.Empty;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
            }
        }


        /// <inheritdoc />
        public override List<string> ValidationIssues
        {
            get
            {
                // Issues from the base class come first, and the checks below append to that list.
                var issues = base.ValidationIssues;
                // An empty collection also counts, because All returns true with no rows. A null
                // collection yields false and adds no issue.
                if(CustomerData?.All(rec => rec.FieldAttribute == null) == true)
                {
                    issues.Add(PluginValidationIssue.PleaseProvideAtLeastOneAttributeWithSpace());
                }

                if(CustomAudienceOperation != CustomAudienceMode.New)
                {
                    // A null CustomAudiences gives false through the ?? operator, so the issue is
                    // reported when no list exists as well as when no name matches.
                    var customAudience = CustomAudiences?.Exists(rec => rec.AudienceName.Equals(CustomAudienceText)) ?? false;
                    if (customAudience != true)
                        issues.Add(PluginValidationIssue.PleaseProvideAnExistingCustomAudience());
                }

                if (IsAppIdRequired && string.IsNullOrWhiteSpace(AppIds))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheFacebookAppID());
                }

                if (IsPageIdRequired && string.IsNullOrWhiteSpace(PageIds))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheFacebookPageID());
                }

                // Blank input is already reported above and is excluded here, so one value never
                // gets both issues. "12 34" passes the blank test, fails TryParse, and gets only
                // this issue.
                if (IsAppIdRequired && !string.IsNullOrWhiteSpace(AppIds) && !long.TryParse(AppIds, out _))
                {
                    issues.Add(PluginValidationIssue.FacebookRequiresOnlyOneAndValidAppID());
                }

                if (IsPageIdRequired && !string.IsNullOrWhiteSpace(PageIds) && !long.TryParse(PageIds, out _))
                {
                    issues.Add(PluginValidationIssue.FacebookRequiresOnlyOneAndValidPageID());
                }

                // Modes other than New stop here, because the name format matters only when
                // creating an audience.
                if (CustomAudienceOperation != CustomAudienceMode.New)
                {
                    return issues;
                }

                // Covers both a builder with no parts and one whose parts render to empty text. A
                // null builder makes the first test null rather than false, so only the second
                // test reports it.
                if (NameTextBuilder?.TextParts?.Any() == false || string.IsNullOrEmpty(NameTextBuilder?.Text))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideTheCustomAudienceNameFormat());
                }

                if (NameTextBuilder?.TextParts?.Any() == true && CustomerData != null)
                {
                    // The age-range part is usable only when a year-of-birth row has a mapped
                    // attribute.
                    var hasAge = CustomerData.Any(rec =>
                        rec.FieldName == Plugins.Globalization.Shared.YearOfBirth && rec.FieldAttribute != null);
                    var hasAgeRange = NameTextBuilder.TextParts.Any(rec =>
                        rec is TextPartContextValue val && val.ContextKey.Equals("agerange",
                            StringComparison.InvariantCultureIgnoreCase));

                    if (hasAgeRange && !hasAge)
                        issues.Add(PluginValidationIssue.PleaseProvideTheYearOfBirthAttributeToUseTheAgeRangeFormat());

                    // Measured on the preview text, which contains the "[Age range]" placeholder
                    // when that part is present.
                    var textLength = CustomAudienceFormattedName.Length;

                    // Every placeholder occurrence is removed and 5 is added once. For example,
                    // "Buyers [Age range]" (18 characters) becomes "Buyers " (7), and 7 + 5 = 12.
                    if (hasAgeRange)
                        textLength = CustomAudienceFormattedName.Replace("[Age range]", string.Empty).Length + 5;

                    // The limit comes from application configuration, and the same value is passed
                    // into the issue message.
                    if (textLength > AppSettingsConfig.Plugins.Facebook.CustomAudienceMaxCharacters)
                    {
                        issues.Add(PluginValidationIssue.CustomAudienceNameExceeds0Characters(AppSettingsConfig.Plugins.Facebook.CustomAudienceMaxCharacters));
                    }
                }

                return issues;
            }
        }
    }
}
