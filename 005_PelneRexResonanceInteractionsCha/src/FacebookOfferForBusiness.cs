/*
 * Holds the editable settings of one Facebook offer: channel and page, title, details, expiry,
 * claim limit, coupon, barcode and discount, each in a private field behind a property tagged with
 * a short SerializorProperty key. Setters compare the new value with the stored one and return
 * early on a match, except BarcodeType's; they then raise a change notice, and most also call
 * ValidationStateChanged. ValidationIssues rebuilds its message list from the current values on
 * every read, labelling each message with TemplateName. The constructor seeds the coupon type and
 * the expiry date.
 */
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Facebook.OfferOption;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Gets RaisePropertyChanged, ValidationStateChanged and the overridable ValidationIssues from
    /// SerializorBase.
    /// </summary>
    public class FacebookOfferForBusiness : SerializorBase
    {
        /// <summary>
        /// Kept apart from _facebookChannel: the list's setter never touches the selected channel,
        /// so replacing the list leaves FacebookChannel as it was.
        /// </summary>
        private List<ChannelFacebook> _facebookChannels;

        private ChannelFacebook _facebookChannel;

        /// <summary>
        /// The same split applies here: replacing _facebookPages leaves _facebookPage unchanged,
        /// and only the single page's setter revalidates.
        /// </summary>
        private List<FacebookPage> _facebookPages;

        private FacebookPage _facebookPage;

        private string _title;

        private DateTime _expirationDate;

        private string _terms;

        /// <summary>
        /// Held as text rather than a number; ValidationIssues accepts it when it is blank or when
        /// int.TryParse succeeds.
        /// </summary>
        private string _claimLimit;

        private CouponType _couponType;

        private string _redemptionLink;

        private string _redemptionCode;

        private string _templateName;

        private BarcodeType _barcodeType;

        private string _barcodeValue;

        private bool _blockReshares;

        private string _details;

        private string _inStoreCode;

        private string _locationType;

        /// <summary>
        /// Held as text and, unlike _claimLimit, never parsed or checked in this class.
        /// </summary>
        private string _maxSaveCount;

        private string _onlineCode;

        private DiscountType _discountType;

        private string _text;

        private string _value1;

        private string _value2;

        private string _currency;

        private string _override;

        /// <summary>
        /// _percentValue and _discountValue are decimals, so their setters compare numeric value
        /// regardless of scale.
        /// </summary>
        private decimal _percentValue;

        private decimal _discountValue;

        private int _buyOne;

        private int _getOne;

        [SerializorProperty("fbCs")]
        public List<ChannelFacebook> FacebookChannels
        {
            get
            {
                return _facebookChannels;
            }
            set
            {
                // List<T> does not overload ==, so this is a reference check. Assigning a new list
                // with the same items still notifies, while editing the current list in place
                // raises nothing.
                if (_facebookChannels == value)
                {
                    return;
                }

                _facebookChannels = value;
                RaisePropertyChanged(nameof(FacebookChannels));
            }
        }

        [SerializorProperty("fbC")]
        public ChannelFacebook FacebookChannel
        {
            get
            {
                return _facebookChannel;
            }
            set
            {
                if (_facebookChannel == value)
                {
                    return;
                }

                _facebookChannel = value;
                RaisePropertyChanged(nameof(FacebookChannel));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("fbPs")]
        public List<FacebookPage> FacebookPages
        {
            get
            {
                return _facebookPages;
            }
            set
            {
                if (_facebookPages == value)
                {
                    return;
                }

                _facebookPages = value;
                RaisePropertyChanged(nameof(FacebookPages));
            }
        }

        [SerializorProperty("fbP")]
        public FacebookPage FacebookPage
        {
            get
            {
                return _facebookPage;
            }
            set
            {
                if (_facebookPage == value)
                {
                    return;
                }

                _facebookPage = value;
                RaisePropertyChanged(nameof(FacebookPage));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tl")]
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                // String == compares contents, so assigning a different string instance with the
                // same text, such as a second "Spring sale", returns here without notifying.
                if (_title == value)
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("exD")]
        public DateTime ExpirationDate
        {
            get
            {
                return _expirationDate;
            }
            set
            {
                if (_expirationDate == value)
                {
                    return;
                }

                _expirationDate = value;
                RaisePropertyChanged(nameof(ExpirationDate));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tm")]
        public string Terms
        {
            get
            {
                return _terms;
            }
            set
            {
                if (_terms == value)
                {
                    return;
                }

                _terms = value;
                RaisePropertyChanged(nameof(Terms));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cL")]
        public string ClaimLimit
        {
            get
            {
                return _claimLimit;
            }
            set
            {
                if (_claimLimit == value)
                {
                    return;
                }

                _claimLimit = value;
                RaisePropertyChanged(nameof(ClaimLimit));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cT")]
        public CouponType CouponType
        {
            get
            {
                return _couponType;
            }
            set
            {
                if (_couponType == value)
                {
                    return;
                }

                _couponType = value;
                RaisePropertyChanged(nameof(CouponType));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("rL")]
        public string RedemptionLink
        {
            get
            {
                return _redemptionLink;
            }
            set
            {
                if (_redemptionLink == value)
                {
                    return;
                }

                _redemptionLink = value;
                RaisePropertyChanged(nameof(RedemptionLink));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("rC")]
        public string RedemptionCode
        {
            get
            {
                return _redemptionCode;
            }
            set
            {
                if (_redemptionCode == value)
                {
                    return;
                }

                _redemptionCode = value;
                RaisePropertyChanged(nameof(RedemptionCode));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tpN")]
        public string TemplateName
        {
            get
            {
                return _templateName;
            }
            set
            {
                // ReferenceEquals compares instances, not text. A new string equal to the current
                // name still gets past this check and raises PropertyChanged, while null over null
                // returns early.
                if (ReferenceEquals(_templateName, value))
                {
                    return;
                }

                _templateName = value;
                // TemplateName only labels the validation messages, and this setter does not call
                // ValidationStateChanged.
                RaisePropertyChanged(nameof(TemplateName));
            }
        }

        /// <summary>
        /// Unlike the other setters this one always notifies, even when the value is unchanged, and
        /// it revalidates because ValidationIssues depends on it.
        /// </summary>
        [SerializorProperty("bCT")]
        public BarcodeType BarcodeType
        {
            get
            {
                return _barcodeType;
            }
            set
            {
                _barcodeType = value;
                RaisePropertyChanged(nameof(BarcodeType));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Required when BarcodeType is not None; editing it triggers revalidation.
        /// </summary>
        [SerializorProperty("bCV")]
        public string BarcodeValue
        {
            get
            {
                return _barcodeValue;
            }
            set
            {
                // This uses the same reference comparison as TemplateName, so equal text in a new
                // string instance still notifies and revalidates.
                if (ReferenceEquals(_barcodeValue, value))
                {
                    return;
                }

                _barcodeValue = value;
                RaisePropertyChanged(nameof(BarcodeValue));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("bRS")]
        public bool BlockReshares
        {
            get
            {
                return _blockReshares;
            }
            set
            {
                // BlockReshares is not read by ValidationIssues, and its setter does not
                // revalidate.
                if (_blockReshares == value)
                {
                    return;
                }

                _blockReshares = value;
                RaisePropertyChanged(nameof(BlockReshares));
            }
        }
        /// <summary>
        /// Required by validation, so changing it calls ValidationStateChanged.
        /// </summary>
        [SerializorProperty("dtls")]
        public string Details
        {
            get
            {
                return _details;
            }
            set
            {
                if (ReferenceEquals(_details, value))
                {
                    return;
                }

                _details = value;
                RaisePropertyChanged(nameof(Details));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// InStoreCode, LocationType, MaxSaveCount and OnlineCode share one pattern: a reference
        /// comparison and a change notice with no revalidation. ValidationIssues checks none of
        /// them.
        /// </summary>
        [SerializorProperty("iSC")]
        public string InStoreCode
        {
            get
            {
                return _inStoreCode;
            }
            set
            {
                if (ReferenceEquals(_inStoreCode, value))
                {
                    return;
                }

                _inStoreCode = value;
                RaisePropertyChanged(nameof(InStoreCode));
            }
        }

        [SerializorProperty("lT")]
        public string LocationType
        {
            get
            {
                return _locationType;
            }
            set
            {
                if (ReferenceEquals(_locationType, value))
                {
                    return;
                }

                _locationType = value;
                RaisePropertyChanged(nameof(LocationType));
            }
        }

        [SerializorProperty("mSC")]
        public string MaxSaveCount
        {
            get
            {
                return _maxSaveCount;
            }
            set
            {
                if (ReferenceEquals(_maxSaveCount, value))
                {
                    return;
                }

                _maxSaveCount = value;
                RaisePropertyChanged(nameof(MaxSaveCount));
            }
        }

        [SerializorProperty("oC")]
        public string OnlineCode
        {
            get
            {
                return _onlineCode;
            }
            set
            {
                if (ReferenceEquals(_onlineCode, value))
                {
                    return;
                }

                _onlineCode = value;
                RaisePropertyChanged(nameof(OnlineCode));
            }
        }

        [SerializorProperty("dT")]
        public DiscountType DiscountType
        {
            get
            {
                return _discountType;
            }
            set
            {
                // Changing the type switches which of PercentValue, DiscountValue or BuyOne/GetOne
                // ValidationIssues examines, so the messages can change even though no number
                // changed.
                if (_discountType == value)
                {
                    return;
                }

                _discountType = value;
                RaisePropertyChanged(nameof(DiscountType));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("tx")]
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (_text == value)
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged(nameof(Text));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("v1")]
        public string Value1
        {
            get
            {
                return _value1;
            }
            set
            {
                if (_value1 == value)
                {
                    return;
                }

                _value1 = value;
                RaisePropertyChanged(nameof(Value1));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("v2")]
        public string Value2
        {
            get
            {
                return _value2;
            }
            set
            {
                if (_value2 == value)
                {
                    return;
                }

                _value2 = value;
                RaisePropertyChanged(nameof(Value2));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("cu")]
        public string Currency
        {
            get
            {
                return _currency;
            }
            set
            {
                if (_currency == value)
                {
                    return;
                }

                _currency = value;
                RaisePropertyChanged(nameof(Currency));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("or")]
        public string Override
        {
            get
            {
                return _override;
            }
            set
            {
                if (_override == value)
                {
                    return;
                }

                _override = value;
                RaisePropertyChanged(nameof(Override));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Only checked when DiscountType is percentage_off; must then be greater than zero.
        /// </summary>
        [SerializorProperty("pV")]
        public decimal PercentValue
        {
            get
            {
                return _percentValue;
            }
            set
            {
                // Decimal equality ignores scale: with 10.0 stored, assigning 10.00 returns here,
                // and the stored value keeps its single decimal digit.
                if (_percentValue == value)
                {
                    return;
                }

                _percentValue = value;
                RaisePropertyChanged(nameof(PercentValue));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("dV")]
        public decimal DiscountValue
        {
            get
            {
                return _discountValue;
            }
            set
            {
                if (_discountValue == value)
                {
                    return;
                }

                _discountValue = value;
                RaisePropertyChanged(nameof(DiscountValue));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("bO")]
        public int BuyOne
        {
            get
            {
                return _buyOne;
            }
            set
            {
                if (_buyOne == value)
                {
                    return;
                }

                _buyOne = value;
                RaisePropertyChanged(nameof(BuyOne));
                ValidationStateChanged();
            }
        }

        [SerializorProperty("gO")]
        public int GetOne
        {
            get
            {
                return _getOne;
            }
            set
            {
                if (_getOne == value)
                {
                    return;
                }

                _getOne = value;
                RaisePropertyChanged(nameof(GetOne));
                ValidationStateChanged();
            }
        }

        /// <summary>
        /// Both assignments go through the property setters, so the change notice and
        /// ValidationStateChanged run during construction. If InStoreOnly happens to equal the
        /// enum's default value, the CouponType setter returns early instead.
        /// </summary>
        public FacebookOfferForBusiness()
        {
            CouponType = CouponType.InStoreOnly;
            // DateTime.Now is local time. Thirty days ahead keeps a new offer inside the 365-day
            // window that ValidationIssues checks, and the setter cannot short-circuit because the
            // field starts at DateTime.MinValue.
            ExpirationDate = DateTime.Now.AddDays(30);
        }

        public override List<string> ValidationIssues
        {
            get
            {
                // A new list is built on each read, so the messages reflect the values at that
                // moment and appear in the order of the checks below; nothing is cached.
                var issues = new List<string>();

                if (string.IsNullOrWhiteSpace(Title))
                {
                    issues.Add(PluginValidationIssue.NoOfferTitleHasBeenProvided(TemplateName));
                }
                else if (Title.Contains('\''))
                {
                    issues.Add(PluginValidationIssue.OfferTitleCannotContain(TemplateName, "'"));
                }

                if (string.IsNullOrWhiteSpace(Details))
                {
                    issues.Add(PluginValidationIssue.NoDetailsHaveBeenProvided(TemplateName));
                }

                // TimeSpan.Days truncates toward zero, and Abs makes the limit two-sided. An
                // expiry 400 days ahead or 400 days ago gives 400 > 365 and fails, while 365 days
                // and 23 hours ahead gives 365 and passes.
                var date = this.ExpirationDate - DateTime.Now;
                if (Math.Abs(date.Days) > 365)
                {
                    issues.Add(PluginValidationIssue.ExpirationDateMustNotBeMoreThanOneYear(TemplateName));
                }

                int claimValue;
                // Only non-blank text is parsed. " 25 " and "-5" pass under int.TryParse's default
                // integer style, while "2.5" and "3000000000" (beyond Int32) fail.
                if (!string.IsNullOrWhiteSpace(ClaimLimit) && !int.TryParse(this.ClaimLimit, out claimValue))
                {
                    issues.Add(PluginValidationIssue.ClaimLimitIsInvalid(TemplateName));
                }

                // The link is required for every CouponType, including the one the constructor
                // sets.
                if (string.IsNullOrWhiteSpace(RedemptionLink))
                {
                    issues.Add(PluginValidationIssue.RedemptionLinkIsRequired(TemplateName));
                }


                // Exactly one branch runs, and values for the kinds not selected are ignored; for
                // example, a zero DiscountValue raises nothing while percentage_off is chosen. Any
                // other DiscountType adds no discount message.
                if (this.DiscountType == DiscountType.percentage_off)
                {
                    if (this.PercentValue <= 0)
                    {
                        issues.Add(PluginValidationIssue.PercentValueIsInvalid(TemplateName));
                    }
                }
                else if (this.DiscountType == DiscountType.cash_discount)
                {
                    if (this.DiscountValue <= 0)
                    {
                        issues.Add(PluginValidationIssue.DiscountValueIsInvalid(TemplateName));
                    }
                } else if (this.DiscountType == DiscountType.bogo)
                {
                    // The two counts are checked independently, so BuyOne = 0 with GetOne = 0
                    // produces two messages; negative numbers fail the same way.
                    if (this.BuyOne <= 0)
                    {
                        issues.Add(PluginValidationIssue.BuyValueIsInvalid(TemplateName));
                    }

                    if (this.GetOne <= 0)
                    {
                        issues.Add(PluginValidationIssue.GetValueIsInvalid(TemplateName));
                    }
                }

                // BarcodeValue is only read inside this branch, so a value left over from an
                // earlier barcode type raises nothing once the type is NoCode.
                if (this.BarcodeType != BarcodeType.NoCode)
                {
                    if (string.IsNullOrWhiteSpace(this.BarcodeValue))
                    {
                        issues.Add(PluginValidationIssue.InStorePromoCodeValueIsRequired(this.TemplateName));
                    }
                }

                return issues;
            }
        }
    }
}
