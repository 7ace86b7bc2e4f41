/*
 * Describes one ad set's targeting, budget, bidding, scheduling and frequency settings as
 * observable properties. Each setter compares with the stored value and, only on a real change,
 * stores it, calls RaisePropertyChanged with the property name and then calls
 * ValidationStateChanged; Optimization is the one exception and skips the validation call.
 * Properties with a JsonProperty attribute map to snake_case fields for Newtonsoft, and every
 * property has a short SerializorProperty key. Nullable properties use a two-part comparison so
 * that switching between null and a value is still detected as a change.
 */
using Newtonsoft.Json;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class AdSet : SerializorBase
    {
        /// <summary>
        /// Maps to the JSON id field; like the editable settings, an id change also calls
        /// ValidationStateChanged.
        /// </summary>
        [SerializorProperty("asID")]
        [JsonProperty("id")]
        public string AdSetID
        {
            get
            {
                return this._adSetId;
            }
            set
            {
                if (this._adSetId == value)
                {
                    return;
                }
                this._adSetId = value;
                this.RaisePropertyChanged("AdSetID");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("asN")]
        [JsonProperty("name")]
        public string AdSetName
        {
            get
            {
                return this._adSetName;
            }
            set
            {
                if (this._adSetName == value)
                {
                    return;
                }
                this._adSetName = value;
                this.RaisePropertyChanged("AdSetName");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// MobilePlatform, Location, Gender and Interests have no JsonProperty attribute, unlike
        /// the neighbouring id, name and age properties.
        /// </summary>
        [SerializorProperty("mPF")]
        public ReachMobile MobilePlatform
        {
            get
            {
                return this._mobilePlatform;
            }
            set
            {
                if (this._mobilePlatform == value)
                {
                    return;
                }
                this._mobilePlatform = value;
                this.RaisePropertyChanged("MobilePlatform");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// Location and Interests are each held as a single string; the setter does not parse,
        /// split or trim them.
        /// </summary>
        [SerializorProperty("loc")]
        public string Location
        {
            get
            {
                return this._location;
            }
            set
            {
                if (this._location == value)
                {
                    return;
                }
                this._location = value;
                this.RaisePropertyChanged("Location");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// The setter accepts any int, including negatives or a value above MaxAge; it checks
        /// neither the range nor the order of MinAge and MaxAge.
        /// </summary>
        [SerializorProperty("miA")]
        [JsonProperty("age_min")]
        public int MinAge
        {
            get
            {
                return this._minAge;
            }
            set
            {
                if (this._minAge == value)
                {
                    return;
                }
                this._minAge = value;
                this.RaisePropertyChanged("MinAge");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("mxA")]
        [JsonProperty("age_max")]
        public int MaxAge
        {
            get
            {
                return this._maxAge;
            }
            set
            {
                if (this._maxAge == value)
                {
                    return;
                }
                this._maxAge = value;
                this.RaisePropertyChanged("MaxAge");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// Gender is an enum compared by value, so assigning the same member again raises nothing.
        /// </summary>
        [SerializorProperty("gnd")]
        public ReachGender Gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                if (this._gender == value)
                {
                    return;
                }
                this._gender = value;
                this.RaisePropertyChanged("Gender");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("int")]
        public string Interests
        {
            get
            {
                return this._interests;
            }
            set
            {
                if (this._interests == value)
                {
                    return;
                }
                this._interests = value;
                this.RaisePropertyChanged("Interests");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// BudgetType and BudgetAmount are set independently; nothing here ties the amount to the
        /// chosen type or rejects zero or negative amounts.
        /// </summary>
        [SerializorProperty("bgT")]
        [JsonProperty("budget_type")]
        public BudgetType BudgetType
        {
            get
            {
                return this._budgetType;
            }
            set
            {
                if (this._budgetType == value)
                {
                    return;
                }
                this._budgetType = value;
                this.RaisePropertyChanged("BudgetType");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// Decimal equality compares numeric value, not scale, so changing 10.0 to 10.00 counts as
        /// no change and raises no notification.
        /// </summary>
        [SerializorProperty("bgA")]
        [JsonProperty("budget_amount")]
        public decimal BudgetAmount
        {
            get
            {
                return this._budgetAmount;
            }
            set
            {
                if (this._budgetAmount == value)
                {
                    return;
                }
                this._budgetAmount = value;
                this.RaisePropertyChanged("BudgetAmount");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("eD")]
        public DateTime? EndDate
        {
            get
            {
                return this._endDate;
            }
            set
            {
                // The condition is true when the dates differ, or when they are equal after
                // GetValueOrDefault but exactly one side is null. For example, a stored null and a
                // new DateTime.MinValue both give MinValue from GetValueOrDefault, but HasValue is
                // false on one side and true on the other, so the value is stored and notified.
                // Null to null matches on both checks, so nothing happens.
                DateTime? dateTime = this._endDate;
                DateTime? nullable = value;
                if ((dateTime.GetValueOrDefault() == nullable.GetValueOrDefault() ? dateTime.HasValue != nullable.HasValue : true))
                {
                    this._endDate = value;
                    this.RaisePropertyChanged("EndDate");
                    this.ValidationStateChanged();
                    return;
                }
                else
                {
                    // Reached only when both sides are null or both hold the same date.
                    return;
                }
            }
        }

        [SerializorProperty("bT")]
        [JsonProperty("bid_type")]
        public BidType BidType
        {
            get
            {
                return this._bidType;
            }
            set
            {
                if (this._bidType == value)
                {
                    return;
                }
                this._bidType = value;
                this.RaisePropertyChanged("BidType");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// IsAutoBid is kept independently of BidType and BidStrategy; setting it changes neither
        /// of them.
        /// </summary>
        [SerializorProperty("iAB")]
        public bool IsAutoBid
        {
            get
            {
                return this._isAutoBid;
            }
            set
            {
                if (this._isAutoBid == value)
                {
                    return;
                }
                this._isAutoBid = value;
                this.RaisePropertyChanged("IsAutoBid");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("bSt")]
        [JsonProperty("bid_strategy")]
        public BidStrategy BidStrategy
        {
            get
            {
                return this._bidStrategy;
            }
            set
            {
                if (this._bidStrategy == value)
                {
                    return;
                }
                this._bidStrategy = value;
                this.RaisePropertyChanged("BidStrategy");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// MaxBidValue maps to bid_max and MinReturnOnAdvertiserSpend to roas_average_floor. Both
        /// are stored as given, with no check against BidStrategy or BidType.
        /// </summary>
        [SerializorProperty("mbv")]
        [JsonProperty("bid_max")]
        public decimal MaxBidValue
        {
            get
            {
                return this._maxBidValue;
            }
            set
            {
                if (this._maxBidValue == value)
                {
                    return;
                }
                this._maxBidValue = value;
                this.RaisePropertyChanged("MaxBidValue");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("mROAS")]
        [JsonProperty("roas_average_floor")]
        public int MinReturnOnAdvertiserSpend
        {
            get
            {
                return this._minReturnOnAdvertiserSpend;
            }
            set
            {
                if (this._minReturnOnAdvertiserSpend == value)
                {
                    return;
                }
                this._minReturnOnAdvertiserSpend = value;
                this.RaisePropertyChanged("MinReturnOnAdvertiserSpend");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// CampaignGroupID and PromotedObject are plain strings with no JSON mapping attribute.
        /// Null and the empty string are different values for the equality check, so switching
        /// between them raises notifications.
        /// </summary>
        [SerializorProperty("cGID")]
        public string CampaignGroupID
        {
            get
            {
                return this._campaignGroupId;
            }
            set
            {
                if (this._campaignGroupId == value)
                {
                    return;
                }
                this._campaignGroupId = value;
                this.RaisePropertyChanged("CampaignGroupID");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("pO")]
        public string PromotedObject
        {
            get
            {
                return this._promotedObject;
            }
            set
            {
                if (this._promotedObject == value)
                {
                    return;
                }
                this._promotedObject = value;
                this.RaisePropertyChanged("PromotedObject");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// Same null-aware comparison as EndDate: changing from null to 0 is a change, because
        /// HasValue differs even though GetValueOrDefault gives 0 on both sides.
        /// </summary>
        [SerializorProperty("fCI")]
        public int? FrequencyCapImpression
        {
            get
            {
                return this._frequencyCapImpression;
            }
            set
            {
                int? _frequencyCapImpression = this._frequencyCapImpression;
                int? nullable = value;
                if ((_frequencyCapImpression.GetValueOrDefault() == nullable.GetValueOrDefault() ? _frequencyCapImpression.HasValue != nullable.HasValue : true))
                {
                    this._frequencyCapImpression = value;
                    this.RaisePropertyChanged("FrequencyCapImpression");
                    this.ValidationStateChanged();
                    return;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Stored independently of FrequencyCapImpression; the setter does not require both caps to
        /// be set together or both to be null.
        /// </summary>
        [SerializorProperty("fCD")]
        public int? FrequencyCapDays
        {
            get
            {
                return this._frequencyCapDays;
            }
            set
            {
                int? _frequencyCapDays = this._frequencyCapDays;
                int? nullable = value;
                if ((_frequencyCapDays.GetValueOrDefault() == nullable.GetValueOrDefault() ? _frequencyCapDays.HasValue != nullable.HasValue : true))
                {
                    this._frequencyCapDays = value;
                    this.RaisePropertyChanged("FrequencyCapDays");
                    this.ValidationStateChanged();
                    return;
                }
                else
                {
                    return;
                }
            }
        }

        [SerializorProperty("oG")]
        public OptimizationGoal Optimization
        {
            get
            {
                return this._optimization;
            }
            set
            {
                if (this._optimization == value)
                {
                    return;
                }
                this._optimization = value;
                this.RaisePropertyChanged("Optimization");
                return;
            }
        }

        /// <summary>
        /// AdvertiserBasedInTheUS and AdTargetedToTheUS are two separate flags, and neither setter
        /// updates the other.
        /// </summary>
        [SerializorProperty("aBITUS")]
        public bool AdvertiserBasedInTheUS
        {
            get
            {
                return this._advertiserBasedInTheUS;
            }
            set
            {
                if (this._advertiserBasedInTheUS == value)
                {
                    return;
                }
                this._advertiserBasedInTheUS = value;
                this.RaisePropertyChanged("AdvertiserBasedInTheUS");
                this.ValidationStateChanged();
                return;
            }
        }

        [SerializorProperty("aTTTUS")]
        public bool AdTargetedToTheUS
        {
            get
            {
                return this._adTargetedToTheUS;
            }
            set
            {
                if (this._adTargetedToTheUS == value)
                {
                    return;
                }
                this._adTargetedToTheUS = value;
                this.RaisePropertyChanged("AdTargetedToTheUS");
                this.ValidationStateChanged();
                return;
            }
        }

        /// <summary>
        /// All fields start at their type defaults: null strings and nullables, zero numbers and
        /// ages, false flags, and the zero value of each enum.
        /// </summary>
        public AdSet()
        {
        }

        private string _adSetId;
        private string _adSetName;
        private ReachMobile _mobilePlatform;
        private string _location;
        private int _minAge;
        private int _maxAge;
        private ReachGender _gender;
        private string _interests;
        private BudgetType _budgetType;
        private decimal _budgetAmount;
        private DateTime? _endDate;
        private BidType _bidType;
        private bool _isAutoBid;
        private BidStrategy _bidStrategy;
        private decimal _maxBidValue;
        private int _minReturnOnAdvertiserSpend;
        private string _campaignGroupId;
        private string _promotedObject;
        private int? _frequencyCapImpression;
        private int? _frequencyCapDays;
        private OptimizationGoal _optimization;
        private bool _advertiserBasedInTheUS;
        private bool _adTargetedToTheUS;
    }
}
