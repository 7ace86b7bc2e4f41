/*
 * Links a web-analytics adaptor to the Google Analytics Data API and reports metric values for
 * each channel execution. Serialized properties hold the OAuth client settings, the refresh token,
 * the chosen metrics, key-event goals, UTM parameters and meta tags. Authorization has two steps:
 * GetAuthenticationURL sends the user to Google's consent page, then CreateRefreshToken trades the
 * returned code for a refresh token, and each later report call exchanges that token for an access
 * token. GetURLCampaignAttributes writes utm_* values into tracked links, and
 * RetrieveAnalyticResult filters the report on the same campaign value. The collection-changed
 * handler keeps _stateFlow in step with metrics and goals, and GetMetricResults matches report
 * headers to those states by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PelneRex.Plugins;
using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Extensions;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.HealthCheck;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
	public class GoogleAnalyticsAdaptor : WebAdaptorBase
	{
		/// <summary>
		/// Holds one WebAnayticsFulfillmentMetric per metric, goal or UTM parameter passed to
		/// AddMetric. It is exposed as FulfillmentMetrics and emptied in UpdateObject.
		/// </summary>
		private readonly FulfillmentStateFlow _stateFlow = new FulfillmentStateFlow();

		public override string Name
		{
			get => base.Name;
			set
			{
				base.Name = value;
				// Copies the stored base field _Name rather than the incoming value, so the state
				// flow shows whatever the base setter kept.
				if (this._stateFlow != null)
				{
					this._stateFlow.Name = this._Name;
				}
            }
		}
		public override string TypeName => "Google Analytics adapter";
		public override bool IsURLShortener => false;

		#region Serialization

		private string _profileId;
		private string _webPropertyId;
		/// <summary>
		/// A new adaptor starts with two metrics, sessions and bounceRate. Because this field is
		/// set directly, the collection-changed handler is attached only when the Metrics setter
		/// assigns a collection.
		/// </summary>
		private ObservableCollection<GoogleMetric> _metrics = new ObservableCollection<GoogleMetric>(){new GoogleMetric(){
			Name = global::PelneRex.Plugins.Globalization.Shared.Visits,
			GoogleAnalyticsName = "sessions"
		},
		new GoogleMetric
		{
			Name = global::PelneRex.Plugins.Globalization.Shared.Bounces,
			GoogleAnalyticsName = "bounceRate"
		}
		};
		private ObservableCollection<GoogleGoal> _goals = new ObservableCollection<GoogleGoal>();
		/// <summary>
		/// Unlike the other collections this one has no default and stays null until the
		/// UTMParameters setter runs.
		/// </summary>
		private ObservableCollection<GoogleUTMParameters> _utmParameters;
		private bool _isWaitingToken;
		private string _refreshToken;
		private string _clientId;
		private PasswordEncryptor _clientSecret;
		private string _redirectURL;
		private string _googlePin;
		private bool _isWaitingAuthorization;
		/// <summary>
		/// Joins meta-tag values when UpdateUtmParametersValue builds a UTM value.
		/// </summary>
		private string _separator = "%%%";
		private ObservableCollection<GoogleMetaTags> _metaTags = new ObservableCollection<GoogleMetaTags>();
		/// <summary>
		/// Created on first use by HttpClientInstance and reused for every token and report
		/// request.
		/// </summary>
		private RetryableHttpClient _client;
		/// <summary>
		/// Gets and sets the Profile ID
		/// </summary>
		[SerializorProperty("pI")]
		public string ProfileID
		{
			get => this._profileId;
			set
			{
				if (this._profileId == value)
				{
					return;
				}
				this._profileId = value;
				this.RaisePropertyChanged("ProfileID");
			}
		}

		/// <summary>
		/// Gets and sets the Web Property ID
		/// </summary>
		[SerializorProperty("webPID")]
		public string WebPropertyID
		{
			get => this._webPropertyId;
			set
			{
				if (this._webPropertyId == value)
				{
					return;
				}
				this._webPropertyId = value;
				this.RaisePropertyChanged("WebPropertyID");
			}
		}

		[SerializorProperty("gM", PropogateSaveStatus = true)]
		public ObservableCollection<GoogleMetric> Metrics
		{
			get => this._metrics;
			set
			{
				if (this._metrics == value)
				{
					return;
				}

				// Unhooks the old collection before swapping, so changes to a replaced collection
				// no longer reach the handler or the state flow.
				if (this._metrics != null)
				{
					this._metrics.CollectionChanged -= this.observableCollection_CollectionChanged;
				}

				this._metrics = value;

				if (this._metrics != null)
				{
					this._metrics.CollectionChanged += this.observableCollection_CollectionChanged;
				}

				this.RaisePropertyChanged("Metrics");
			}
		}

		[SerializorProperty("gls", PropogateSaveStatus = true)]
		public ObservableCollection<GoogleGoal> Goals
		{
			get => this._goals;
			set
			{
				if (this._goals == value)
				{
					return;
				}

				if (this._goals != null)
				{
					this._goals.CollectionChanged -= this.observableCollection_CollectionChanged;
				}

				this._goals = value;

				if (this._goals != null)
				{
					this._goals.CollectionChanged += this.observableCollection_CollectionChanged;
				}

				this.RaisePropertyChanged("Goals");
			}
		}

		[SerializorProperty("gUtm", PropogateSaveStatus = true)]
		public ObservableCollection<GoogleUTMParameters> UTMParameters
		{
			get => this._utmParameters;
			set
			{
				if (this._utmParameters == value)
				{
					return;
				}

				if (this._utmParameters != null)
				{
					this._utmParameters.CollectionChanged -= this.observableCollection_CollectionChanged;
				}

				this._utmParameters = value;

				if (this._utmParameters != null)
				{
					this._utmParameters.CollectionChanged += this.observableCollection_CollectionChanged;
				}

				this.RaisePropertyChanged("UTMParameters");
			}
		}

		[SerializorProperty("iWT")]
		public bool IsWaitingToken
		{
			get => this._isWaitingToken;
			set
			{
				if (this._isWaitingToken == value)
				{
					return;
				}
				this._isWaitingToken = value;
				this.RaisePropertyChanged("IsWaitingToken");
			}
		}

		[SerializorProperty("rTK")]
		public string RefreshToken
		{
			get => this._refreshToken;
			set
			{
				if (this._refreshToken == value)
				{
					return;
				}
				this._refreshToken = value;
				this.RaisePropertyChanged("RefreshToken");
			}
		}

		[SerializorProperty("cID")]
		public string ClientID
		{
			get => this._clientId;
			set
			{
				if (this._clientId == value)
				{
					return;
				}
				this._clientId = value;
				this.RaisePropertyChanged("ClientID");
			}
		}

		[SerializorProperty("cS", IsEncryptionRequired = true, Order = 2)]
		public string ClientSecret_LegacyUpgrade
		{
			get => null; // getter needs to be unused but present for backwards compatibility
			set
			{
				// A null from the serializer leaves the current secret untouched, so a missing
				// "cS" entry cannot wipe a secret loaded from "pcS".
				if (value == null)
				{
					return;
				}

				this.ClientSecret.ClearTextPassword = value;
				this.ClientSecret.IsEncryptionRequired = false; // so the adaptor will be re-saved and the encryption will be enforced
			}
		}

		[SerializorProperty("pcS", Order = 1)]
		public PasswordEncryptor ClientSecret
		{
			// Created lazily with this adaptor as Parent, so reading ClientSecret yields an object
			// even after the setter stored null.
			get => this._clientSecret ?? (this._clientSecret = new PasswordEncryptor { Parent = this });
            set
			{
				if (this._clientSecret == value)
				{
					return;
				}
				// Detaches the previous encryptor from this adaptor before attaching the new one,
				// so only one encryptor is ever parented here.
				if (this._clientSecret != null)
				{
					this._clientSecret.Parent = null;
                }
                this._clientSecret = value;
                if (this._clientSecret != null)
				{
					this._clientSecret.Parent = this;
                }
                this.RaisePropertyChanged("ClientSecret");
			}
		}

		[SerializorProperty("wrURL")]
		public string RedirectURL
		{
			get => this._redirectURL;
			set
			{
				if (this._redirectURL == value)
				{
					return;
				}
				this._redirectURL = value;
				this.RaisePropertyChanged("RedirectURL");
			}
		}

		/// <summary>
		/// GooglePin and IsWaitingAuthorization carry no SerializorProperty, so they live only in
		/// memory.
		/// </summary>
		public string GooglePin
		{
			get => this._googlePin;
			set
			{
				if (this._googlePin == value)
				{
					return;
				}
				this._googlePin = value;
				this.RaisePropertyChanged("GooglePin");
			}
		}
		public bool IsWaitingAuthorization
		{
			get => this._isWaitingAuthorization;
			set
			{
				if (this._isWaitingAuthorization == value)
				{
					return;
				}
				this._isWaitingAuthorization = value;
				this.RaisePropertyChanged("IsWaitingAuthorization");
			}
		}

		[SerializorProperty("sr")]
		public string Separator
		{
			get => this._separator;
			set
			{
				if (this._separator == value)
				{
					return;
				}
				this._separator = value;
				this.RaisePropertyChanged("Separator");
			}
		}

		[SerializorProperty("mts", PropogateSaveStatus = true)]
		public ObservableCollection<GoogleMetaTags> MetaTags
		{
			get => this._metaTags;
			set
			{
				if (this._metaTags == value)
				{
					return;
				}

				if (this._metaTags != null)
				{
					this._metaTags.CollectionChanged -= this.observableCollection_CollectionChanged;
				}

				this._metaTags = value;

				if (this._metaTags != null)
				{
					this._metaTags.CollectionChanged += this.observableCollection_CollectionChanged;
				}

				this.RaisePropertyChanged("MetaTags");
			}
		}

		#endregion

		#region Runetime Properties

		/// <summary>
		/// When true, DoRetrieveAnalyticResult skips the quota back-off and fails at once.
		/// GetURLCampaignAttributes uses its own isTest argument instead.
		/// </summary>
		public bool IsTest { get; set; }

		/// <summary>
		/// Built once on first access, with the arguments passed through unchanged.
		/// </summary>
		protected RetryableHttpClient HttpClientInstance => this._client ?? (this._client = RetryableHttpClient.Create(false, 5, "Google Analytics Web Adaptor", null));
		#endregion

		#region Abstract Reporting Methods

		/// <summary>
		/// Calls the runReport API for the execution and turns the first result row into one result
		/// per fulfillment metric state. An empty list comes back when the call was skipped, or
		/// when the report has no rows, headers or values.
		/// </summary>
		public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
		{
			try
			{
				var results = new List<FulfillmentMetricResult>();
				using (var stream = this.RetrieveAnalyticResult(channelExecution))
				{
					if (stream == null)
					{
						return results;
					}

					using (var reader = new StreamReader(stream))
					{
						var json = reader.ReadToEnd();
						var report = JsonConvert.DeserializeObject<GoogleAnalyticsRunReportResult>(json, new JsonSerializerSettings
						{
							ContractResolver = new CamelCasePropertyNamesContractResolver()
						});
						if (report.Rows == null || report.Rows.Count == 0 || report.MetricHeaders == null || report.Rows[0].MetricValues == null)
						{
							// No results
							return results;
						}

						// Example: headers [sessions, bounceRate, keyEvents:Signup] with row
						// values ["120", "0.45", "3"]. A state whose ParameterName is "bounceRate"
						// finds index 1 and yields 0.45.
						foreach (var item in FulfillmentMetrics.GetAllStates())
						{
							var gaMetric = (WebAnayticsFulfillmentMetric)item;

							var index = report.MetricHeaders.FindIndex(e => e.Name.Equals(gaMetric.ParameterName, StringComparison.InvariantCultureIgnoreCase));

							// A state with no matching header, or a value that does not parse as
							// decimal, produces no entry rather than a zero.
							if (index > -1 && decimal.TryParse(report.Rows[0].MetricValues[index].Value, out var result))
							{
								results.Add(new FulfillmentMetricResult { FulfillmentMetric = item, Result = result });
							}
						}
						return results;
					}
				}
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}

		public override void UpdateObject(ISerializor updateObject, PelneRex.Shared.SessionStorage.SessionObjects cloud)
		{
			try
			{
				// Drops every fulfillment metric state before the base class applies updateObject,
				// so states from before the update do not linger.
				this._stateFlow.InitialStates.Clear();
				base.UpdateObject(updateObject, cloud);
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}

		public override bool IsWebTrackingSupported => true;

		public override bool CanRewriteURLWithHashtag => true;

		public override WebTracker CreateWebTracker()
		{
			try
			{
				// The tracking-code insert carries this adaptor's ID so the tracker can be tied
				// back to it.
				return new WebTracker
				{
					WebAdaptor = this,
					TrackingCodeInsert = new GoogleAnalyticsCodeInsert
					{
						WebAdaptorID = this.ID
					}
				};
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Returns one URL attribute per recognized UTM parameter, in the order of UTMParameters.
		/// An enabled parameter sends its configured value; a disabled one falls back to a value
		/// taken from the execution or channel. Unknown names are skipped, and a disabled utm_term
		/// adds nothing.
		/// </summary>
		public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution,
			IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest)
		{
            try
            {
				// Build out the new UTM parametes into URL Attributes
				var result = new List<URLAttribute>();
				foreach (var utmParameter in this.UTMParameters)
				{
					switch (utmParameter.Name)
					{
						case "utm_id":
							if (utmParameter.IsEnabled)
							{
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(utmParameter.GoogleUTMParamValue)
								});
							}
							else
							{
								// A test run sends "0". Otherwise the execution ID is sent, which
								// is the value RetrieveAnalyticResult filters campaignId on when
								// utm_id is not enabled.
								var exeId = "0";
								if (!isTest)
								{
									exeId = channelExecution.ChannelExecutionID.ToString();
								}

								result.Add(new URLAttribute
								{
									ParameterName = "utm_id",
									Attribute = new AttributeConstant(exeId)
								});
							}
							break;
						case "utm_source":
							if (utmParameter.IsEnabled)
							{
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(utmParameter.GoogleUTMParamValue)
								});
							}
							else
							{
								// With utm_source disabled, every link carries the same fixed
								// source constant.
								result.Add(new URLAttribute
								{
									ParameterName = "utm_source",
									Attribute = new AttributeConstant("NORTALIA")
								});
							}
							break;
						case "utm_medium":
							if (utmParameter.IsEnabled)
							{
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(utmParameter.GoogleUTMParamValue)
								});
							}
							else
							{
								// Example: a delivery method of "Direct Mail" becomes
								// "Direct_Mail" before URL encoding.
								result.Add(new URLAttribute
								{
									ParameterName = "utm_medium",
									Attribute = new AttributeConstant(HttpUtility.UrlEncode(channel.DeliveryMethod.Replace(' ', '_')))
								});
							}
							break;
						case "utm_campaign":
							if (utmParameter.IsEnabled)
							{
								// Among the enabled values, only the campaign value is URL-encoded
								// here.
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(HttpUtility.UrlEncode(utmParameter.GoogleUTMParamValue))
								});
							}
							else
							{
								// Example: "Spring Sale's" becomes "Spring_Sales". A null activity
								// name becomes "_na_".
								var campaignName = channelExecution.OfferActivityName?.Replace(' ', '_').Replace("'", "") ?? "_na_";
								result.Add(new URLAttribute
								{
									ParameterName = "utm_campaign",
									Attribute = new AttributeConstant(HttpUtility.UrlEncode(campaignName))
								});
							}
							break;
						case "utm_content":
							if (utmParameter.IsEnabled)
							{
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(utmParameter.GoogleUTMParamValue)
								});
							}
							else
							{
								// Same fallback as utm_id: "0" in tests, otherwise the execution
								// ID.
								var uac = "0";
								if (!isTest)
								{
									uac = channelExecution.ChannelExecutionID.ToString();
								}

								result.Add(new URLAttribute
								{
									ParameterName = "utm_content",
									Attribute = new AttributeConstant(uac)
								});
							}
							break;
						case "utm_term":
							if (utmParameter.IsEnabled)
							{
								result.Add(new URLAttribute
								{
									ParameterName = utmParameter.Name,
									Attribute = new AttributeConstant(utmParameter.GoogleUTMParamValue)
								});
							}
							break;
					}
				}

				return result;
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}
		#region Not supported since the above GetURLCampaignAttributes will get the required data for tracking url campaign attributes

		public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel,
			IAttribute attrRPContactID)
		{
		}
		#endregion

		#region Testing

		public override bool IsConnectivityTestSupported => true;
		/// <summary>
		/// Returns a tester wrapping this adaptor, so it sees the adaptor's current credentials.
		/// </summary>
		public override IConnectivityTester GetConnectivityTester()
		{
			try
			{
				return new ConnectivityTesterGoogleAnalytics(this);
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}

		#endregion

		public override FulfillmentStateFlow FulfillmentMetrics => this._stateFlow;

		public override FulfillmentStateFlow FulfillmentStates => null;

		#endregion

		#region Validation

		public override bool HasDependentObject(ISerializationCollectionItem depObj)
		{
			return false;
		}

		/// <summary>
		/// Starts from the base class issues and appends each failed rule. For ProfileID and
		/// WebPropertyID the checks are chained, so only the first failure for each ID is reported.
		/// </summary>
		public override List<string> ValidationIssues
		{
			get
			{
				var issues = base.ValidationIssues;

				if (string.IsNullOrEmpty(this.ProfileID))
				{
					issues.Add(PluginValidationIssue.PleaseProvideTheGoogleAnalyticsAccountProfileID());
				}
				else if (this.ProfileID.Length > 100)
				{
					issues.Add(PluginValidationIssue.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan100CharactersInLength());
				}

				// Matches any non-digit character. Example: "123456" passes, while "UA-123" is
				// flagged.
				var regex = new Regex("[^0-9]");
				if (string.IsNullOrEmpty(this.WebPropertyID))
				{
					issues.Add(PluginValidationIssue.PleaseProvideTheGoogleAnalyticsWebPropertyID());
				}
				else if (this.WebPropertyID.Length > 20)
				{
					issues.Add(PluginValidationIssue.GoogleAnalyticsAccountProfileIdShouldBeNoMoreThan20CharactersInLength());
				}
				else if (regex.IsMatch(this.WebPropertyID))
				{
					issues.Add(PluginValidationIssue.WebPropertyIDValueMustBeNumericCharacters());
				}

				// An empty refresh token means the consent and CreateRefreshToken steps have not
				// been done.
				if (string.IsNullOrEmpty(this.RefreshToken))
				{
					issues.Add(PluginValidationIssue.GoogleAnalyticsAdapterRequiresAuthorization());
				}
				if (!string.IsNullOrEmpty(this.WebSiteURL))
				{
					if (this.WebSiteURL.Length > 1000)
					{
						issues.Add(PluginValidationIssue.WebSiteURLShouldBeNoMoreThan1000CharactersInLength());
					}
					// The website URL may not contain '?', '&' or a space.
					if (this.WebSiteURL.IndexOfAny(new[] { '?', '&', ' ' }) >= 0)
					{
						issues.Add(PluginValidationIssue.WebSiteURLCannotContainOrSpaces());
					}
				}
				if (string.IsNullOrEmpty(this.ClientID))
				{
					issues.Add(PluginValidationIssue.PleaseProvideGoogleAnalyticsClientID());
				}
				// Checks the stored encrypted form, so a secret set only in clear text does not
				// count yet.
				if (string.IsNullOrEmpty(this.ClientSecret.EncryptedPassword))
				{
					issues.Add(PluginValidationIssue.PleaseProvideGoogleAnalyticsClientSecret());
				}
				if (string.IsNullOrEmpty(this.RedirectURL))
				{
					issues.Add("Please provide the Google Analytics redirect URL");
				}
				else if (Uri.TryCreate(this.RedirectURL, UriKind.Absolute, out _) == false)
				{
					issues.Add("Please provide a valid Google Analytics redirect URL");
				}

				if ((this._metrics == null || (this._metrics?.Count == 0)) && (this._goals == null || (this._goals?.Count == 0)))
				{
					issues.Add(PluginValidationIssue.PleaseProvideAtLeastOneMetricOrGoal());
				}

				// Each duplicated name is reported once, however many times it appears.
				var duplicateMetricNamesList = this._metrics.GroupBy(item => item.Name).Where(itemG => itemG.Count() > 1).Select(itemG => itemG.Key).ToList();
				foreach (var dupMetricName in duplicateMetricNamesList)
				{
					issues.Add(PluginValidationIssue.MetricNameIsUsedMoreThanOnce(dupMetricName));
				}

				var duplicateMetricGANameList = this._metrics.GroupBy(item => item.GoogleAnalyticsName).Where(itemG => itemG.Count() > 1).Select(itemG => itemG.Key).ToList();
				foreach (var dupMetricGAName in duplicateMetricGANameList)
				{
					issues.Add(PluginValidationIssue.MetricSGoogleAnalyticsNameIsReferencedMoreThanOnce(dupMetricGAName));
				}

				var duplicateGoalNameList = this._goals.GroupBy(item => item.Name).Where(itemG => itemG.Count() > 1).Select(itemG => itemG.Key).ToList();
				foreach (var dupGoalName in duplicateGoalNameList)
				{
					issues.Add(PluginValidationIssue.GoalName0IsUsedMoreThanOnce(dupGoalName));
				}

				if (this._metrics != null)
				{
					foreach (var item in this._metrics)
					{
						if (item.ValidationIssues != null)
						{
							issues.AddRange(item.ValidationIssues);
						}
					}
				}
				if (this._goals != null)
				{
					foreach (var item in this._goals)
					{
						if (item.ValidationIssues != null)
						{
							issues.AddRange(item.ValidationIssues);
						}
					}
				}

				var googleMetricAndGoalLimit = 9;
				// Example: 6 metrics and 4 goals total 10, which exceeds 9. If either collection
				// is null the sum is null, the comparison is false, and no issue is added.
				if (((this._metrics?.Count + this._goals?.Count) > googleMetricAndGoalLimit))
				{
					issues.Add(PluginValidationIssue.MetricsAndKeyEventsHaveATotalLimitOfArgs(googleMetricAndGoalLimit));
				}

				// Only enabled UTM parameters contribute their own issues.
				foreach (var utmParameter in this.UTMParameters)
				{
					if (utmParameter?.ValidationIssues != null && utmParameter.IsEnabled)
					{
						issues.AddRange(utmParameter.ValidationIssues);
					}
				}

				// Without meta tags only the meta-tag checks below are skipped; every earlier
				// issue is already in the list.
				if (this._metaTags == null)
				{
					return issues;
				}
				foreach (var item in this.MetaTags)
				{
					if (item.ValidationIssues != null)
					{
						issues.AddRange(item.ValidationIssues);
					}
				}
				var duplicateMetaTagList = this._metaTags.GroupBy(metaTag => metaTag.MetaTag).Where(metaTagG => metaTagG.Count() > 1).Select(metaTagG => metaTagG.Key).ToList();
				foreach (var dupMetricName in duplicateMetaTagList)
				{
					issues.Add(PluginValidationIssue.MetaTagUsedMoreThanOnce(dupMetricName));
				}

				return issues;
			}
		}

		#endregion

		#region Authentication
		/// <summary>
		/// Checks credentials first, throwing one user exception that lists every problem. It then
		/// builds Google's consent URL with offline access and a forced approval prompt, so the
		/// code returned can be exchanged for a refresh token, and requests read-only analytics
		/// scope.
		/// </summary>
		public string GetAuthenticationURL()
		{
            try
            {
				this.ValidateCredentials();
				return $"https://accounts.google.com/o/oauth2/auth?response_type=code&client_id={this.ClientID}&redirect_uri={HttpUtility.UrlEncode(this.RedirectURL)}&access_type=offline&approval_prompt=force&state=state_parameter_passthrough_value&scope={HttpUtility.UrlEncode("https://www.googleapis.com/auth/analytics.readonly")}";
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}
		/// <summary>
		/// Posts the authorization code from the consent redirect to the token endpoint and returns
		/// the refresh token. The token is not stored, so the caller must assign RefreshToken.
		/// </summary>
		public string CreateRefreshToken(string accessCode)
		{
			string refreshToken;
			try
			{
				using var request = new HttpRequestMessage(HttpMethod.Post, "https://www.googleapis.com/oauth2/v4/token");
				var content = new StringContent(
						 $"code={accessCode}&client_id={this.ClientID}&client_secret={this.ClientSecret.GetDecryptedPassword()}&redirect_uri={HttpUtility.UrlEncode(this.RedirectURL)}&grant_type=authorization_code");
                content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				request.Content = content;
				using var stream = this.HttpClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
				if (stream == null)
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken();
				}

				using var reader = new StreamReader(stream);
				var response = reader.ReadToEnd();
				if (string.IsNullOrEmpty(response))
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken();
				}

				// Splits the JSON text by hand. Braces are trimmed, the text is split on commas,
				// and the entry beginning with "refresh_token" is kept. Example: "refresh_token":
				// "abc" yields abc after taking the part after the last colon and trimming quotes.
				var tokenString = response.Trim(' ', '{', '}').Replace("\n","").Split(',').Where(rt => rt.Trim().StartsWith("\"refresh_token\"")).FirstOrDefault();
				if (string.IsNullOrEmpty(tokenString))
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken();
				}

				refreshToken = tokenString.Split(':').Last().Trim(' ', '"');
			}
			catch (RetryableHttpClientPelneRexException exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				// Only HTTP client failures are caught here; any other exception propagates
				// unchanged. An error body that can't be read gives an empty message and rethrows
				// the original exception, while known OAuth error codes map to specific
				// exceptions.
				var message = GetAuthErrorMessage(exception.Content);

				if (string.IsNullOrEmpty(message))
				{
					throw;
				}

				if ("invalid_grant".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset();
				}

				if ("unauthorized_client".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset();
				}

				if ("invalid_client".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidClientEitherClientIdOrClientSecretIsInvalid();
				}

				if ("invalid_request".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing();
				}

				throw GoogleAnalyticsPelneRexException.WithMessage(message);
			}

			return refreshToken;
		}
		#endregion

		#region Serialization Events

		protected override void AfterObjectDeserialization()
		{
			// A saved adaptor without a redirect URL takes its website URL, so ValidationIssues
			// and ValidateCredentials see a value.
			if (string.IsNullOrWhiteSpace(RedirectURL))
			{
				RedirectURL = WebSiteURL;
			}
		}

		#endregion
		/// <summary>
		/// Gathers every missing or malformed credential, one per line, and throws once. Unlike
		/// ValidationIssues it ignores the web property and refresh token, which consent does not
		/// need.
		/// </summary>
		private void ValidateCredentials()
		{
			var errorMessage = new StringBuilder(128);
			if (string.IsNullOrEmpty(this.ProfileID))
			{
				errorMessage.AppendLine(PluginValidationIssue.PleaseProvideTheGoogleAnalyticsAccountProfileID());
			}

			if (string.IsNullOrEmpty(this.ClientID))
			{
				errorMessage.AppendLine(PluginValidationIssue.PleaseProvideGoogleAnalyticsClientID());
			}

			if (string.IsNullOrEmpty(this.ClientSecret.EncryptedPassword))
			{
				errorMessage.AppendLine(PluginValidationIssue.PleaseProvideGoogleAnalyticsClientSecret());
			}

			if (string.IsNullOrEmpty(this.RedirectURL))
			{
				errorMessage.AppendLine("Please provide the Google Analytics redirect URL");
			}
			else if (Uri.TryCreate(this.RedirectURL, UriKind.Absolute, out _) == false)
			{
				errorMessage.AppendLine("Please provide a valid Google Analytics redirect URL");
			}

			if (errorMessage.Length > 0)
			{
				throw GoogleAnalyticsUserException.WithMessage(errorMessage.ToString());
			}
		}
		#region PrivateMethods

		/// <summary>
		/// Added and removed items from all four collections have their edit and validation events
		/// hooked up or unhooked and their fulfillment state kept in step; Reset and Replace actions only
		/// propagate the edit status.
		/// </summary>
		private void observableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					if (e.NewItems == null)
					{
						return;
					}
					// Every added item is hooked and offered to AddMetric; AddMetric ignores types
					// it has no case for.
					foreach (ISerializor item in e.NewItems)
					{
						this.MonitorChildObjectEditStatusEvents(item);
						this.MonitorChildObjectValidationStatusEvents(item);
						this.AddMetric(item);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					if (e.OldItems == null)
					{
						return;
					}
					foreach (ISerializor item in e.OldItems)
					{
						this.UnmonitorChildObjectEditStatusEvents(item);
						this.UnmonitorChildObjectValidationStatusEvents(item);
						RemoveMetric(item);
					}
					break;
			}
            // Runs for every action, including Reset, Replace and Move. The early returns above on
            // a null item list skip it.
            this.PropogateEditStatus();
        }

		[Localizable(false)]
		private Stream RetrieveAnalyticResult(ChannelExecution channelExecution)
		{
			// The property ID is placed in the path, so WebPropertyID must hold the numeric ID
			// that ValidationIssues enforces.
			var uri = "https://analyticsdata.googleapis.com/v1beta/properties/" + this.WebPropertyID + ":runReport";
			Stream stream = null;
			var content = new StringBuilder(uri);
			try
			{
                // The checker is keyed by the credential hash, and DoRetrieveAnalyticResult
                // records a key when retries run out. Until the checker allows calls again, no
                // request is sent and null is returned.
                if (GoogleAnalyticsAPICallChecker.CanPerformCall(GetApiCallId()))
                {
					var metricsList = new List<string>();
					// Metric names are de-duplicated. Goals are requested as "keyEvents:" plus the
					// goal name, the same parameter name AddMetric gives their states, so
					// GetMetricResults can match the headers.
					foreach (var metric in this.Metrics)
					{
						if (!metricsList.Contains(metric.GoogleAnalyticsName))
						{
							metricsList.Add(metric.GoogleAnalyticsName);
						}
					}

					foreach (var goal in this.Goals)
					{
						if (!metricsList.Contains("keyEvents:" + goal.Name))
						{
							metricsList.Add("keyEvents:" + goal.Name);
						}
					}

					var metrics = metricsList.Select(metric => new JObject(new JProperty("name", metric))).ToList();
					// The campaignId filter uses the enabled utm_id value, otherwise the execution
					// ID, matching the utm_id that GetURLCampaignAttributes puts in links.
					var utmId = this.UTMParameters.FirstOrDefault(e => e.Name == "utm_id");
					var requestContent = new JObject
					{
						{
							"dimensions",
							new JArray(
								new JObject(
									new JProperty("name", "campaignId")
								)
							)
						},
						{
							"dimensionFilter",
							new JObject(
								new JProperty("filter", new JObject(
									new JProperty("fieldName", "campaignId"),
									new JProperty("stringFilter", new JObject(
										new JProperty("value", utmId != null && utmId.IsEnabled ? utmId.GoogleUTMParamValue : channelExecution.ChannelExecutionID.ToString())
									))
								)
							)
						)
						},
						{
							"metrics",
							new JArray(
								metrics
						        )
						},
						{
							"dateRanges",
							new JArray(
							new JObject(
								new JProperty("startDate", $"{channelExecution.ExecutionDate.Subtract(new TimeSpan(1, 0, 0, 0)):yyyy-MM-dd}"),
								new JProperty("endDate", $"{DateTime.Now.AddDays(1):yyyy-MM-dd}")
							)
						)
						}
					};
					var requestBody = requestContent.ToString();
					// A fresh access token is fetched for every report call; none is cached.
					var accessToken = this.RequestAccessToken();
					stream = this.DoRetrieveAnalyticResult(content.ToString(), accessToken, requestBody, 1);
				}
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}

			return stream;
		}

		/// <summary>
		/// errorRetryAttempt starts at 1. A 401 on the first attempt fetches a new access token and
		/// retries once as attempt 2. Quota errors back off and retry up to attempt 10; beyond that
		/// the credentials are logged with the call checker and null is returned.
		/// </summary>
		private Stream DoRetrieveAnalyticResult(string uri, string accessToken, string contentBody, int errorRetryAttempt)
		{
			try
			{
				using var request = new HttpRequestMessage(HttpMethod.Post, uri);
				request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
				var content = new StringContent(contentBody);
                content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
				request.Content = content;
				return this.HttpClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
			}
			catch (RetryableHttpClientPelneRexException exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				if (exception.StatusCode == HttpStatusCode.Unauthorized && errorRetryAttempt <= 1)
				{
					// Retry Refresh Token
					LogMessage("Google Analytics returned 401 Unauthorized. Refreshing access token and retrying.");
					var newAccessToken = this.RequestAccessToken();
					return DoRetrieveAnalyticResult(uri, newAccessToken, contentBody, errorRetryAttempt + 1);
				}

				var hasRetryReason = false;
				var currentErrorReason = string.Empty;
				GARequestStatus status = null;
				try
				{
					// Any exception in this block, including the one thrown just below, is caught
					// and only traced. The method then falls through to the generic failure
					// exceptions.
					status = GetGAError(exception.Content);
					if (status?.Error == null)
					{
						throw GoogleAnalyticsPelneRexException.FailedToRetrieveMetrics(exception.Message);
					}

					if (status.Error.ResponseErrors != null)
					{
						foreach (var error in status.Error.ResponseErrors)
						{
							// Only the first error whose reason is in ErrorReasons is used.
							if (error == null || !ErrorReasons.Contains(error.Reason))
							{
								// We do not track other errors currently
								continue;
							}

							currentErrorReason = error.Reason;
							hasRetryReason = true;
							break;
						}
					}
				}
				catch (Exception ex)
				{
					Trace.TraceError(ex.ToString());
				}

				// In test mode quota errors are not retried and surface as exceptions.
				if (hasRetryReason && !this.IsTest)
				{
					if (errorRetryAttempt > 10)
					{
						LogMessage($"Error retrieving Google Analytics results. Error status code: '{currentErrorReason}'. Retry has reached its maximum attempt limit. Google Analytics results will be available after midnight Pacific Standard Time");
                        GoogleAnalyticsAPICallChecker.AddCallLog(GetApiCallId());
                        return null;
					}
					// Delay is 2^attempt seconds plus 1 to 999 ms of jitter. Example: attempt 3
					// waits 8000 to 8999 ms. Attempts 1 to 10 add up to about 2046 seconds of
					// sleep. The Random is seeded from a new GUID so separate calls don't draw the
					// same jitter.
					var retryIn = (int)Math.Pow(2, errorRetryAttempt) * 1000 + new Random(Guid.NewGuid().GetHashCode()).Next(1, 1000);
					LogMessage($"Error retrieving Google Analytics results. Error status code: '{currentErrorReason}'. Attempt {errorRetryAttempt}. Will retry in {retryIn} milliseconds");
					Thread.Sleep(retryIn);
					return DoRetrieveAnalyticResult(uri, accessToken, contentBody, errorRetryAttempt + 1);
				}

				// Detailed text together with a message gives the detailed exception, detail alone
				// gives the plain one, and neither gives a generic failure.
				var message = this.GetGAErrorMessage(status, out var fullStackTrace);
				if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(fullStackTrace))
				{
					throw GoogleAnalyticsPelneRexException.FailedToRetrieveMetricsWithDetails(message, Environment.NewLine, fullStackTrace);
				}

				if (!string.IsNullOrEmpty(fullStackTrace))
				{
					throw GoogleAnalyticsPelneRexException.FailedToRetrieveMetrics(fullStackTrace);
				}

				throw GoogleAnalyticsPelneRexException.FailedToRetrieveMetricsMessage();
			}
		}

		/// <summary>
		/// A failure while logging is written to trace instead, so it can't hide the error being
		/// handled.
		/// </summary>
		private static void LogMessage(string message)
		{
			try
			{
				LoggerHelper.Log(message, TraceEventType.Information, "Business Error");
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.ToString());
			}
		}

		/// <summary>
		/// Built anew on each access. Reasons listed here are treated as quota or rate limits and
		/// retried with back-off.
		/// </summary>
		private static List<string> ErrorReasons =>
			new List<string>
			{
				"dailyLimitExceeded",
				"usageLimits.userRateLimitExceededUnreg",
				"userRateLimitExceeded",
				"rateLimitExceeded",
				"quotaExceeded",
				"RESOURCE_EXHAUSTED AnalyticsDefaultGroupCLIENT_PROJECT-1d",
				"RESOURCE_EXHAUSTED AnalyticsDefaultGroupCLIENT_PROJECT-100s",
				"RESOURCE_EXHAUSTED DiscoveryGroupCLIENT_PROJECT-100s",
			};
		/// <summary>
		/// Maps each item kind to a state of (ID, display name, report parameter name). A UTM
		/// parameter uses its configured value as its parameter name.
		/// </summary>
		public void AddMetric(ISerializor obj)
		{
			switch (obj)
			{
				case GoogleMetric metric:
					AddMetric(metric.ID, metric.Name, metric.GoogleAnalyticsName);
					break;
				case GoogleGoal goal:
					AddMetric(goal.ID, goal.Name, "keyEvents:" + goal.Name);
					break;
				case GoogleUTMParameters utmParameters:
					AddMetric(utmParameters.ID, utmParameters.Name, utmParameters.GoogleUTMParamValue);
					break;
			}
		}

		/// <summary>
		/// Only top-level states are removed, and a goal's state is looked up by its StartID. Other
		/// item kinds leave their states in place.
		/// </summary>
		public void RemoveMetric(ISerializor obj)
		{
			switch (obj)
			{
				case GoogleMetric metric:
					{
						var state = this._stateFlow.GetState(metric.ID);
						if (state != null)
						{
							this._stateFlow.InitialStates.Remove(state);
						}

						break;
					}
				case GoogleGoal goal:
					{
						var state = this._stateFlow.GetState(goal.StartID);
						if (state != null)
						{
							this._stateFlow.InitialStates.Remove(state);
						}

						break;
					}
			}
		}

		/// <summary>
		/// Works as an upsert. An existing state with this ID is renamed in place; a new one
		/// becomes an initial state, or follows previousState when one is given.
		/// </summary>
		private WebAnayticsFulfillmentMetric AddMetric(Guid id, string name, string paramName, WebAnayticsFulfillmentMetric previousState = null)
		{
			var gaMetric = (WebAnayticsFulfillmentMetric)this._stateFlow.GetState(id);
			if (gaMetric == null)
			{
				gaMetric = new WebAnayticsFulfillmentMetric
				{
					Name = name,
                    ParameterName = paramName,
                    ID = id
				};
				if (previousState == null)
				{
					this._stateFlow.InitialStates.Add(gaMetric);
				}
				else
				{
					previousState.FollowingStates.Add(gaMetric);
				}
			}
			else
			{
				gaMetric.Name = name;
                gaMetric.ParameterName = paramName;
            }

			return gaMetric;
		}

		[Localizable(false)]
		private string RequestAccessToken()
		{
			string accessToken;
			try
			{
				if (string.IsNullOrEmpty(this.RefreshToken))
				{
					throw GoogleAnalyticsPelneRexException.RefreshTokenIsInvalidOrMissingAuthorizationTokenMustBeReset();
				}

				if (string.IsNullOrEmpty(this.ClientID) || string.IsNullOrEmpty(this.ClientSecret.EncryptedPassword))
				{
					throw GoogleAnalyticsPelneRexException.MissingClientIdOrClientSecret();
				}

				using var request = new HttpRequestMessage(HttpMethod.Post, "https://www.googleapis.com/oauth2/v4/token");
				var content = new StringContent($"refresh_token={this.RefreshToken}&client_id={this.ClientID}&client_secret={this.ClientSecret.GetDecryptedPassword()}&grant_type=refresh_token");
                content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
				request.Content = content;
				using var stream = this.HttpClientInstance.ProcessRequestAsync(request).ConfigureAwait(false).GetAwaiter().GetResult();
				if (stream == null)
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated();
				}

				using var reader = new StreamReader(stream);
				var response = reader.ReadToEnd();
				if (string.IsNullOrEmpty(response))
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoRefreshToken();
				}

				// Same hand splitting as in CreateRefreshToken. Example: "access_token": "xyz"
				// yields xyz after splitting on the last colon and trimming spaces and quotes.
				accessToken = response.Trim(' ', '{', '}').Replace("\n", "").Split(',').Where(val => val.Trim().StartsWith("\"access_token\"")).First();
				accessToken = accessToken.Split(':').LastOrDefault();
				if (!string.IsNullOrEmpty(accessToken))
				{
					accessToken = accessToken.Trim().Trim('"');
				}

				if (string.IsNullOrEmpty(accessToken))
				{
					throw GoogleAnalyticsPelneRexException.UnexpectedResponseFromGoogleAuthenticationNoAccessTokenHasBeenGenerated();
				}
			}
			catch (RetryableHttpClientPelneRexException exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				// An error body that can't be read rethrows the original HTTP exception; known
				// OAuth error codes become specific exceptions.
				var message = GetAuthErrorMessage(exception.Content);

				if (string.IsNullOrEmpty(message))
				{
					throw;
				}

				if ("invalid_grant".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidGrantInvalidRefreshTokenAuthorizationTokenMustBeReset();
				}

				if ("unauthorized_client".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.UnauthorizedClientUnauthorizedClientAuthorizationTokenMustBeReset();
				}

				if ("invalid_client".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidClientEitherClientIdOrClientSecretIsInvalid();
				}

				if ("invalid_request".Equals(message, StringComparison.InvariantCultureIgnoreCase))
				{
					throw GoogleAnalyticsPelneRexException.InvalidRequestEitherClientIdClientSecretOrRefreshTokenIsMissing();
				}

				throw GoogleAnalyticsPelneRexException.WithMessage(message);
			}
			catch (Exception exception)
			{
				throw GoogleAnalyticsPelneRexException.FailedToRequestAccessToken(exception);
			}

			return accessToken;
		}

		/// <summary>
		/// Gives the call checker a stable key per credential pair without using the raw secret. It
		/// is a SHA-256 of the client ID, "|" and the decrypted secret, which encodes as a
		/// 44-character Base64 string.
		/// </summary>
		private string GetApiCallId()
		{
			try
			{
				using var api = SHA256.Create();
				var calldata = Encoding.ASCII.GetBytes(this._clientId + "|" + this._clientSecret.GetDecryptedPassword());
				return Convert.ToBase64String(api.ComputeHash(calldata));
			}
			catch (Exception exception)
			{
				LoggerHelper.HandleException(exception, "Business Error");
				throw;
			}
		}

		/// <summary>
		/// Returns Google's top-level error message and puts the code, message and each detail
		/// entry, separated by rule lines, into fullStackTrace. With no error object, or if
		/// formatting throws, both stay empty.
		/// </summary>
		private string GetGAErrorMessage(GARequestStatus status, out string fullStackTrace)
		{
			fullStackTrace = string.Empty;
			try
			{
				if (status?.Error == null)
				{
					return string.Empty;
				}

				var message = new StringBuilder($"GA error code {status.Error.ErrorCode} - '{status.Error.ErrorMessage}'");
				if (status.Error.ResponseErrors?.Any() == true)
				{
					message.AppendLine();
					message.AppendLine(" Details - ");
					var details = new StringBuilder(128);
					foreach (var error in status.Error.ResponseErrors)
					{
						if (details.Length > 0)
						{
							details.AppendLine(" =====================================================");
						}

						// Each detail block lists domain, reason, message, location type and
						// location, one per line.
						details.AppendFormat(" Domain: '{0}'", error.Domain).AppendLine();
						details.AppendFormat(" Reason: '{0}'", error.Reason).AppendLine();
						details.AppendFormat(" Message: '{0}'", error.Message).AppendLine();
						details.AppendFormat(" Location Type: '{0}'", error.LocationType).AppendLine();
						details.AppendFormat(" Location: '{0}'", error.Location).AppendLine();
					}

					message.Append(details);
				}

				fullStackTrace = message.ToString();
				return status.Error.ErrorMessage;
			}
			catch (Exception ex)
			{
				Trace.TraceError(ex.ToString());
			}

			return string.Empty;
		}

		/// <summary>
		/// Reads the error body as GARequestStatus. Any parse failure yields null, which the caller
		/// treats as an unknown error.
		/// </summary>
		private static GARequestStatus GetGAError(Stream content)
		{
			try
			{
				return new DataContractJsonSerializer(typeof(GARequestStatus)).ReadObject(content) as GARequestStatus;
			}
			catch (Exception)
			{
				//eat it
			}

			return null;
		}

		/// <summary>
		/// An empty string means the body could not be read as an OAuth error, which makes callers
		/// rethrow the original exception.
		/// </summary>
		private static string GetAuthErrorMessage(Stream content)
		{
			try
			{
				var status = new DataContractJsonSerializer(typeof(AuthRequestStatus)).ReadObject(content) as AuthRequestStatus;
				if (status == null)
				{
					return string.Empty;
				}

				return status.ErrorMessage ?? string.Empty;
			}
			catch (Exception)
			{
				//eat it
			}

			return string.Empty;
		}

        /// <summary>
        /// Rebuilds the value of every UTM parameter that has meta tags. GoogleUTMParamValue joins
        /// the matching meta-tag values and the temp value joins the tag names, using Separator.
        /// Example: tags [Region, Tier] with Region=EU and Tier=Gold give "EU%%%Gold" and
        /// "Region%%%Tier". Parameters without meta tags keep their value.
        /// </summary>
        public void UpdateUtmParametersValue()
        {
			foreach (var utmParameter in this.UTMParameters)
			{
                if (utmParameter.UtmParameterMetaTags.Any())
				{
					utmParameter.GoogleUTMParamValue = string.Empty;
                    utmParameter.GoogleUTMParameterTempValue = string.Empty;
                    foreach (var utmParameterUtmParameterMetaTag in utmParameter.UtmParameterMetaTags)
                    {
                        // The separator is added only once something has been appended, so there
                        // is no leading separator. A tag with no matching meta tag adds nothing.
                        if (!string.IsNullOrEmpty(utmParameter.GoogleUTMParamValue))
                        {
                            utmParameter.GoogleUTMParamValue += this.Separator;
                            utmParameter.GoogleUTMParameterTempValue += this.Separator;
                        }

                        utmParameter.GoogleUTMParamValue += this.MetaTags.FirstOrDefault(s => s.MetaTag.Equals(utmParameterUtmParameterMetaTag.MetaTag))?.Value;
                        utmParameter.GoogleUTMParameterTempValue += this.MetaTags.FirstOrDefault(s => s.MetaTag.Equals(utmParameterUtmParameterMetaTag.MetaTag))?.MetaTag;
                    }
                }
            }
        }
        #endregion
    }
}
